/*
 * Code-behind for a page whose item entry control is tied to the event aggregator under control id
 * 0. The entry's focus changes go out as ControlFocusEvent and its completion as
 * UserDataEntryCompleteEvent. Incoming RequestControlFocusEvent messages focus or unfocus the
 * entry. The focus-request subscription exists only while the page is showing.
 */
using MisaVio.Events;
using Prism.Events;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemLookupPage : ContentPage
    {
        private readonly IEventAggregator eventAggregator;

        public ItemLookupPage(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.eventAggregator = eventAggregator;
            // Id 0 matches the control id this page publishes and accepts in focus requests.
            ItemEntryControl.DataId = 0;
            // Focus and unfocus share one handler, which reads IsFocused to tell them apart.
            ItemEntryControl.EntryElement.Focused += ItemEntryControl_FocuseEvent;
            ItemEntryControl.EntryElement.Unfocused += ItemEntryControl_FocuseEvent;
            ItemEntryControl.EntryElement.Completed += ItemEntryControl_EntryComplete;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The Contains check stops repeated appearances from adding duplicate subscriptions.
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModels.ViewModelBase).BackCommand.Execute();

            // Returning true suppresses default back navigation, leaving it to BackCommand.
            return true;
        }

        private void SetControlFocus((int controlId, bool focused) eventData)
        {
            // Requests for any other control id are ignored.
            if (eventData.controlId == 0)
            {
                if (eventData.focused)
                    ItemEntryControl.EntryElement.Focus();
                else
                    ItemEntryControl.EntryElement.Unfocus();
            }
        }

        private void ItemEntryControl_FocuseEvent(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((0, e.IsFocused));
        }

        private void ItemEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(0);
        }
    }
}
