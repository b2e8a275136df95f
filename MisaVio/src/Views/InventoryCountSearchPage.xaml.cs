/*
 * Relays focus changes and completion of the page's one count entry to view models through the
 * event aggregator, tagging each message with id 0. It also moves focus onto that entry when a
 * focus request with id 0 arrives. The request subscription is added on appearing and removed on
 * disappearing.
 */
using System;
using MisaVio.Events;
using MisaVio.ViewModels;
using Prism.Events;
using Xamarin.Forms;

namespace MisaVio.Views
{
    public partial class InventoryCountSearchPage : ContentPage
    {
        private readonly IEventAggregator eventAggregator;
        public InventoryCountSearchPage(IEventAggregator eventAggregator)
        {
            InitializeComponent();
            this.eventAggregator = eventAggregator;
            
            CountEntryControl.DataId = 0;
            CountEntryControl.EntryElement.Focused += CountEntryControl_Focused; ;
            // Focused and Unfocused share one handler, which publishes e.IsFocused, so subscribers
            // get both true and false through the same event.
            CountEntryControl.EntryElement.Unfocused += CountEntryControl_Focused; ;
            CountEntryControl.EntryElement.Completed += CountEntryControl_EntryComplete;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // This check keeps repeated appearances from subscribing the same handler twice.
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            (this.BindingContext as ViewModelBase).BackCommand.Execute();
            // Returning true stops the platform's default back navigation and leaves it to the
            // view model's command.
            return true;
        }

        private void SetControlFocus((int DataId, bool FocusStatus) eventData)
        {
            // Requests for any other id are ignored.
            if (eventData.DataId == 0)
            {
                if (eventData.FocusStatus)
                {
                    CountEntryControl.EntryElement.Focus();
                }
                else
                {
                    CountEntryControl.EntryElement.Unfocus();
                }
            }
        }

        private void CountEntryControl_Focused(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((0, e.IsFocused));
        }

        private void CountEntryControl_EntryComplete(object sender, System.EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(0);
        }
    }
}
