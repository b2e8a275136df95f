/*
 * Connects one bin entry control on this page to the event aggregator. Focus changes and
 * completion on the entry are published with id 0. While the page is visible, it listens for focus
 * requests with that id and moves focus onto or off the entry. The hardware back button runs the
 * view model's back command instead.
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
    public partial class SetPreferredBin : ContentPage
    {
        private readonly IEventAggregator eventAggregator;
        public SetPreferredBin(IEventAggregator eventAggregator)
        {
            InitializeComponent();
            this.eventAggregator = eventAggregator;
            // Id 0 must match the id published in the handlers below and checked in
            // SetControlFocus.
            BinEntryControl.DataId = 0; // Set identifier
            // Setup to handle focus
            BinEntryControl.EntryElement.Focused += BinEntryControl_Focus;
            // One handler serves both events, telling them apart by IsFocused.
            BinEntryControl.EntryElement.Unfocused += BinEntryControl_Focus;
            BinEntryControl.EntryElement.Completed += BinEntryControl_EntryComplete;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Only subscribe once since these are not our events
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }
        }

        protected override void OnDisappearing()
        {
            // This pairs with the subscription in OnAppearing, so focus requests are ignored while
            // the page is hidden.
            base.OnDisappearing();
            // Unsubscribe from the aggregator events
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            (this.BindingContext as ViewModelBase).BackCommand.Execute();
            return true;// Never allow back without going through the page logic
        }

        private void BinEntryControl_Focus(object sender, FocusEventArgs e)
        {
            // For example, gaining focus publishes (0, true).
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((0, e.IsFocused));
        }

        private void BinEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(0);
        }

        private void SetControlFocus((int Id, bool Focus) eventData)
        {
            // Requests for any other id are left to other listeners.
            if (eventData.Id == 0)
            {
                if (eventData.Focus) BinEntryControl.EntryElement.Focus();
                else BinEntryControl.EntryElement.Unfocus();
            }
        }
    }
}
