/*
 * Code-behind for a license plate split screen that links two entry controls to other code through
 * a Prism event aggregator instead of direct calls. Each entry's focus changes and completions are
 * published as events keyed by an integer control ID, and the page in turn listens for focus
 * requests that carry the same ID and a focus flag. The page subscribes to focus requests when it
 * appears and unsubscribes when it disappears, so requests sent while it is off screen have no
 * effect here. Settings and Print toolbar items are added only when the company configuration
 * supplies printing options or labels, and the back button asks before discarding the split.
 */
using System;
using System.Linq;
using MisaVio.CustomRenderers;
using MisaVio.Events;
using MisaVio.ViewModels;
using Prism.Events;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MisaVio.Common;

namespace MisaVio.Views
{
	public partial class LicensePlateSplitPage : ContentPage
	{
        private readonly IEventAggregator eventAggregator;

		public LicensePlateSplitPage (IEventAggregator eventAggregator, Services.IConfigurationService configurationService)
		{
			InitializeComponent();
            this.eventAggregator = eventAggregator;

            // Assign control focus IDs, so we can capture the focus events
            NewLPNumberEntryControl.DataId = (int)PageCommon.LicensePlateSplitPageControls.NewLPNumberEntryControl;
            // These IDs are the same enum values matched in SetControlFocus and published by the
            // handlers below, so any change must keep all three places in step.
            NewLPBinEntryControl.DataId = (int)PageCommon.LicensePlateSplitPageControls.NewLPBinEntryControl;

            // Focused and Unfocused share one handler, which tells them apart by reading
            // e.IsFocused.
            this.NewLPNumberEntryControl.EntryElement.Focused += NewLPNumberEntryControl_Focus;
            this.NewLPNumberEntryControl.EntryElement.Unfocused += NewLPNumberEntryControl_Focus;

            this.NewLPBinEntryControl.EntryElement.Focused += NewLPBinEntryControl_Focus;
            this.NewLPBinEntryControl.EntryElement.Unfocused += NewLPBinEntryControl_Focus;

            this.NewLPNumberEntryControl.EntryElement.Completed += NewLPNumberEntryControl_EntryComplete;
            this.NewLPBinEntryControl.EntryElement.Completed += NewLPBinEntryControl_EntryComplete;

            // The null test comes first so Count is only read on an existing list; a null or empty
            // list leaves out the Settings item.
            if (configurationService.CompanyConfiguration.LicensePlateConfiguration.WorkflowPrintingOptions != null
                && configurationService.CompanyConfiguration.LicensePlateConfiguration.WorkflowPrintingOptions.Count > 0)
            {
                ToolbarItems.Add(new ToolbarItem("Settings", null, InvokeShowSettingsCommand, ToolbarItemOrder.Secondary));
            }

            // Both conditions test the same label count, so the Print item is added whenever at
            // least one label is available.
            if (configurationService.CompanyConfiguration.LicensePlateConfiguration.AvailableLabels.Count > 0
                && configurationService.CompanyConfiguration.LicensePlateConfiguration.AvailableLabels.Count() > 0)
            {
                ToolbarItems.Add(new ToolbarItem("Print", null, InvokePrintCommand, ToolbarItemOrder.Secondary));
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The Contains check stops repeated appearances from subscribing SetControlFocus more
            // than once, which would run each focus request several times.
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Unsubscribing here keeps a hidden page from moving focus in response to requests
            // meant for other screens.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            PromptForGoBack();
            // Returning true cancels the default back navigation; the page only leaves if the user
            // confirms in PromptForGoBack.
            return true;
        }

        /// <summary>
        /// On Yes, logs the session as not completed with the time since SessionStartTime, for
        /// example a start 90 minutes earlier gives "01:30:00", and then returns to the root page.
        /// </summary>
        async void PromptForGoBack()
        {
            if (await DisplayAlert("Discard Split", "Do you want to discard your current license plate split and return to the main menu?", "Yes", "No"))
            {
                ApplicationCommon.LogAppCenterEvent("LicensePlateSplitSessionResults", new System.Collections.Generic.Dictionary<string, string>()
                {
                    { "Completed", "false" },
                    { "Duration",  DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString(@"hh\:mm\:ss") }
                });

                await Navigation.PopToRootAsync();
            }
        }

        private void InvokeShowSettingsCommand()
        {
            // Execute runs only when CanExecute allows it, so the toolbar item does nothing while
            // the view model has the command disabled.
            if ((this.BindingContext as LicensePlateSplitPageViewModel).ShowSettingsCommand.CanExecute())
            {
                (this.BindingContext as LicensePlateSplitPageViewModel).ShowSettingsCommand.Execute();
            }
        }

        private void InvokePrintCommand()
        {
            // Same guard as the settings command, applied to printing.
            if ((this.BindingContext as LicensePlateSplitPageViewModel).PrintCommand.CanExecute())
            {
                (this.BindingContext as LicensePlateSplitPageViewModel).PrintCommand.Execute();
            }
        }

        /// <summary>
        /// Item1 is the control ID and Item2 says whether to focus (true) or unfocus (false); an ID
        /// matching neither case is ignored.
        /// </summary>
        private void SetControlFocus(ValueTuple<int, bool> eventData)
        {
            switch (eventData.Item1)
            {
                case (int)PageCommon.LicensePlateSplitPageControls.NewLPNumberEntryControl:
                    if (eventData.Item2)
                    {
                        this.NewLPNumberEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        this.NewLPNumberEntryControl.EntryElement.Unfocus();
                    }

                    break;

                case (int)PageCommon.LicensePlateSplitPageControls.NewLPBinEntryControl:
                    if (eventData.Item2)
                    {
                        this.NewLPBinEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        this.NewLPBinEntryControl.EntryElement.Unfocus();
                    }

                    break;
            }
        }

        private void NewLPNumberEntryControl_Focus(object sender, FocusEventArgs e)
        {
            // When the user taps into this entry the tuple is (NewLPNumberEntryControl, true), and
            // (NewLPNumberEntryControl, false) when focus leaves.
            this.eventAggregator.GetEvent<ControlFocusEvent>().Publish(new ValueTuple<int, bool>((int)PageCommon.LicensePlateSplitPageControls.NewLPNumberEntryControl, e.IsFocused));
        }

        private void NewLPBinEntryControl_Focus(object sender, FocusEventArgs e)
        {
            this.eventAggregator.GetEvent<ControlFocusEvent>().Publish(new ValueTuple<int, bool>((int)PageCommon.LicensePlateSplitPageControls.NewLPBinEntryControl, e.IsFocused));
        }

        private void NewLPNumberEntryControl_EntryComplete(object sender, EventArgs e)
        {
            // Only the control ID is published, so subscribers learn which field the user
            // finished.
            this.eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.LicensePlateSplitPageControls.NewLPNumberEntryControl);
        }

        private void NewLPBinEntryControl_EntryComplete(object sender, EventArgs e)
        {
            // Same as above, identifying the bin entry instead.
            this.eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.LicensePlateSplitPageControls.NewLPBinEntryControl);
        }
    }
}
