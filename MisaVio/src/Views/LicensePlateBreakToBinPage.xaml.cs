/*
 * Code-behind for a page with two entry controls that passes focus and completion between the view
 * and its view model through Prism's event aggregator. Focus changes and completion on the bin
 * entry are published tagged with data id 1. While the page is shown, incoming focus requests are
 * routed by id to the location entry (0) or the bin entry (1). Back presses go to the bound view
 * model's BackCommand.
 */
using MisaVio.Events;
using MisaVio.ViewModels;
using Prism.Events;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LicensePlateBreakToBinPage : ContentPage
    {
        /// <summary>
        /// Held so the focus subscription made in OnAppearing can be removed in OnDisappearing.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        public LicensePlateBreakToBinPage(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.eventAggregator = eventAggregator;

            // Wire up entry behaviors/events.
            BreakToBinEntryControl.DataId = 1;
            // Focused and Unfocused share one handler, which publishes e.IsFocused, so subscribers
            // see both transitions as a single event.
            BreakToBinEntryControl.EntryElement.Focused += BreakToBinEntryControl_Focus;
            BreakToBinEntryControl.EntryElement.Unfocused += BreakToBinEntryControl_Focus;
            BreakToBinEntryControl.EntryElement.Completed += BreakToBinEntryControl_EntryComplete;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Subscribing here and unsubscribing in OnDisappearing means focus requests reach this
            // page only while it is on screen.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            // We need to block the default back action, so execute our custom command.
            var viewModelBase = (BindingContext as ViewModelBase);
            viewModelBase.BackCommand.Execute();
            // Returning true marks the back press as handled, so Xamarin.Forms skips its default
            // navigation.
            return true;
        }

        private void SetControlFocus((int dataId, bool isFocused) eventData)
        {
            // Ids other than 0 and 1 are ignored; for example, (1, false) unfocuses the bin
            // entry's inner Entry.
            switch (eventData.dataId)
            {
                case 0:
                    if (eventData.isFocused)
                        BreakToLocationEntryControl.Focus();
                    else
                        BreakToLocationEntryControl.Unfocus();
                    break;
                case 1:
                    if (eventData.isFocused)
                        BreakToBinEntryControl.EntryElement.Focus();
                    else
                        BreakToBinEntryControl.EntryElement.Unfocus();
                    break;
            }
        }

        private void BreakToBinEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((1, e.IsFocused));
        }

        private void BreakToBinEntryControl_EntryComplete(object sender, EventArgs e)
        {
            // Only the id is published; the entered text is not carried with the event.
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(1);
        }
    }
}
