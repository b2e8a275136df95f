/*
 * Page that links one order entry field to the Prism event aggregator. The entry's focus changes
 * and completion go out as events tagged with its control id. Incoming focus requests carrying
 * that id move focus onto or off the entry. The request subscription is added in OnAppearing and
 * removed in OnDisappearing, so it is active only while the page is showing.
 */
using MisaVio.Events;
using MisaVio.ViewModels;
using Prism.Events;
using System;
using Xamarin.Forms;
using MisaVio.Common;

namespace MisaVio.Views
{
    public partial class PickingOrderSearchPage : ContentPage
    {
        private readonly IEventAggregator eventAggregator;

        public PickingOrderSearchPage(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.eventAggregator = eventAggregator;

            // PageCommon.OrderSearchPageControls.OrderEntryControl tags the entry, and the same id goes out in every event this page
            // publishes.
            CommonContent.OrderEntryControl.DataId = (int)PageCommon.OrderSearchPageControls.OrderEntryControl;
            // Both events share one handler, and FocusEventArgs.IsFocused tells gain from loss.
            CommonContent.OrderEntryControl.EntryElement.Focused += OrderEntryControl_Focus;
            CommonContent.OrderEntryControl.EntryElement.Unfocused += OrderEntryControl_Focus;

            CommonContent.OrderEntryControl.EntryElement.Completed += OrderEntryControl_EntryComplete;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Without the Contains check, a repeated OnAppearing would add a second subscription
            // and run SetControlFocus twice per request.
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // While the page is not showing, it does not react to focus requests.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();

            return true;
        }

        private void SetControlFocus((int TabId, bool HasFocus) eventData)
        {
            // Requests carrying any other control id are ignored.
            if (eventData.TabId == (int)PageCommon.OrderSearchPageControls.OrderEntryControl)
            {
                if (eventData.HasFocus)
                {
                    CommonContent.OrderEntryControl.EntryElement.Focus();
                }
                else { CommonContent.OrderEntryControl.EntryElement.Unfocus(); }
            }
        }

        private void OrderEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((tabId: (int)PageCommon.OrderSearchPageControls.OrderEntryControl, e.IsFocused));
        }

        private void OrderEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.OrderSearchPageControls.OrderEntryControl);
        }
    }
}
