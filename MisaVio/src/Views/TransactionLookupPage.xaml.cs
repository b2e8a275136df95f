/*
 * Links a transaction search page's single text entry to a Prism event aggregator so other code
 * can track and drive its focus. Focus changes and completion of the entry are published as events
 * tagged with the entry's numeric id. Incoming focus requests carrying that id focus or unfocus
 * it. The request subscription exists only while the page is showing.
 */
using MisaVio.Events;
using Prism.Events;
using System;
using Xamarin.Forms;
using MisaVio.Common;

namespace MisaVio.Views
{
    public partial class TransactionLookupPage : ContentPage
    {
        readonly IEventAggregator eventAggregator;

        public TransactionLookupPage(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.eventAggregator = eventAggregator;

            // This id tags every event the entry publishes and must match incoming focus requests.
            SearchDataEntryControl.DataId = (int)PageCommon.TransactionLookupPageControls.SearchDataEntryControl;

            // Focused and Unfocused share one handler, which publishes e.IsFocused: true on focus,
            // false on blur.
            SearchDataEntryControl.EntryElement.Unfocused += SearchDataEntryControl_Focused;
            SearchDataEntryControl.EntryElement.Focused += SearchDataEntryControl_Focused;
            SearchDataEntryControl.EntryElement.Completed += SearchDataEntryControl_Completed;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The Contains check stops a repeated appearance from adding a second subscription,
            // which would handle each request twice.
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
            (this.BindingContext as ViewModels.ViewModelBase).BackCommand.Execute();

            // Returning true marks the press handled, so the platform does not pop the page
            // itself.
            return true;
        }

        void SetControlFocus((int DataId, bool ShouldFocus) eventData)
        {
            // Requests for any other id are ignored.
            if (eventData.DataId == (int)PageCommon.TransactionLookupPageControls.SearchDataEntryControl)
            {
                if (eventData.ShouldFocus)
                    SearchDataEntryControl.EntryElement.Focus();
                else
                    SearchDataEntryControl.EntryElement.Unfocus();
            }
        }

        void SearchDataEntryControl_Focused(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.TransactionLookupPageControls.SearchDataEntryControl, e.IsFocused));
        }

        void SearchDataEntryControl_Completed(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.TransactionLookupPageControls.SearchDataEntryControl);
        }
    }
}
