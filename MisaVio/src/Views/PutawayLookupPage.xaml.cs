/*
 * Connects the staging bin entry on the putaway lookup screen to the view model through Prism
 * events, so neither holds a reference to the other. Focus changes and entry completion are
 * published with the control's numeric id. Incoming focus requests that carry that id move focus
 * to or away from the entry. The focus-request subscription is removed when the page disappears
 * and added again when it reappears.
 */
using MisaVio.Events;
using MisaVio.ViewModels;
using Prism.Events;
using System;
using Xamarin.Forms;
using MisaVio.Common;

namespace MisaVio.Views
{
    public partial class PutawayLookupPage : ContentPage
    {
        private readonly IEventAggregator eventAggregator;

        public PutawayLookupPage(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.eventAggregator = eventAggregator;

            // This subscription covers the first appearance, and OnAppearing checks Contains first
            // so the handler is not registered twice.
            this.eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);

            StagingBinEntryControl.DataId = (int)PageCommon.PutawayLookupPageControls.StagingBinEntryControl;
            StagingBinEntryControl.EntryElement.Focused += StagingBinEntryControl_Focus;
            // Focus and unfocus share one handler, which uses IsFocused to tell them apart.
            StagingBinEntryControl.EntryElement.Unfocused += StagingBinEntryControl_Focus;
            StagingBinEntryControl.EntryElement.Completed += StagingBinEntryControl_EntryComplete;
        }

		protected override void OnAppearing()
		{
			base.OnAppearing();

            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // With the subscription removed, focus requests do not reach the page while it is
            // hidden.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            // Returning true marks the press as handled, so going back is left to the view model's
            // BackCommand.
            return true;
        }

        private void StagingBinEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.PutawayLookupPageControls.StagingBinEntryControl, (e.IsFocused)));
        }

        private void StagingBinEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.PutawayLookupPageControls.StagingBinEntryControl);
        }

        private void SetControlFocus((int ControlId, bool IsFocused) eventData)
        {
            // Ids for other controls match no case and are ignored.
            switch ((PageCommon.PutawayLookupPageControls)eventData.ControlId)
            {
                case PageCommon.PutawayLookupPageControls.StagingBinEntryControl:
                    if (eventData.IsFocused)
                        StagingBinEntryControl.EntryElement.Focus();
                    else
                        StagingBinEntryControl.EntryElement.Unfocus();
                    break;
            }
        }
    }
}
