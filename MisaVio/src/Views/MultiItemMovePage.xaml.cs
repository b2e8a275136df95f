/*
 * Drives one item entry field's focus both ways through Prism's event aggregator: while visible,
 * the page takes focus requests and acts only on those tagged with id 0, and it publishes the
 * entry's own focus changes with that same id. The back button is intercepted so the user confirms
 * before the page pops to the root.
 */
using MisaVio.Events;
using Prism.Events;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class MultiItemMovePage : ContentPage
  {
    private readonly IEventAggregator eventAggregator;

    public MultiItemMovePage(IEventAggregator eventAggregator)
    {
      InitializeComponent();

      this.eventAggregator = eventAggregator;

      // Id 0 matches the filter in SetControlFocus and the id published by
      // ItemEntryControl_Focused.
      ItemEntryControl.DataId = 0;
      this.ItemEntryControl.EntryElement.Focused += this.ItemEntryControl_Focused;
      // Gain and loss share one handler, which forwards e.IsFocused, so subscribers see true on
      // focus and false on unfocus.
      this.ItemEntryControl.EntryElement.Unfocused += this.ItemEntryControl_Focused;
    }

    protected override void OnAppearing()
    {
      base.OnAppearing();

      // We need to subscribe to the global focus event here since we controlling the focus call from the VM
      if (!this.eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(this.SetControlFocus))
      {
        this.eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(this.SetControlFocus);
      }
    }

    protected override void OnDisappearing()
    {
      base.OnDisappearing();

      // Paired with the Contains check on appearing, so a page shown again keeps a single
      // subscription.
      this.eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(this.SetControlFocus);
    }

    protected override bool OnBackButtonPressed()
    {
      this.PromptForGoBack();
      return true;    // prevent the base method from processing
    }

    private async void PromptForGoBack()
    {
      var answer = await this.DisplayAlert("Discard Move", "Do you want to discard your current item move session and return to the main menu?", "Yes", "No");

      if (answer)
      {
        await this.Navigation.PopToRootAsync();
      }
    }

    private void SetControlFocus((int dataId, bool focus) eventData)
    {
      // Ignore any events not intended for us
      if (eventData.dataId != 0)
      {
        return;
      }

      if (eventData.focus)
      {
        this.ItemEntryControl.EntryElement.Focus();
      }
      else
      {
        this.ItemEntryControl.EntryElement.Unfocus();
      }
    }

    private void ItemEntryControl_Focused(object sender, FocusEventArgs e)
    {
      this.eventAggregator.GetEvent<ControlFocusEvent>().Publish((0, e.IsFocused));
    }
  }
}
