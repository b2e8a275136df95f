/*
 * Code-behind for a manufacturing issue page that connects the back button, focus on the item
 * entry and the overflow menu to the page's view model. A hardware back press is swallowed and
 * replaced by a discard prompt; confirming it returns to the root page and logs an incomplete
 * session with its duration. Focus changes on the item entry are published through the event
 * aggregator, tagged with id 1. Menu items are added in Initialize, and each one forwards to a
 * command on the WorkOrderIssuePageViewModel held in BindingContext.
 */
using MisaVio.Common;
using MisaVio.Events;
using MisaVio.Services;
using MisaVio.ViewModels;
using Prism.Events;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WorkOrderIssuePage : ContentPage, IInitialize
    {
        private readonly IConfigurationService configurationService;
        private readonly IEventAggregator eventAggregator;
        public WorkOrderIssuePage(IConfigurationService configurationService, IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.configurationService = configurationService;
            this.eventAggregator = eventAggregator;

            // This id matches the 1 published in ItemEntryControl_Focus, which ties the focus
            // events to this control.
            ItemEntryControl.DataId = 1;
            ItemEntryControl.EntryElement.Focused += ItemEntryControl_Focus;
            // Both events share one handler, and e.IsFocused tells gaining focus from losing it.
            ItemEntryControl.EntryElement.Unfocused += ItemEntryControl_Focus;
        }

        protected override bool OnBackButtonPressed()
        {
            PromptForGoBack();
            // Returning true cancels the default back navigation, so the page only leaves if the
            // user confirms in the prompt.
            return true;
        }

        private async void PromptForGoBack()
        {
            var discard = await DisplayAlert("Discard Pick", "Do you want to discard your current picking session and return to the main menu?", "Yes", "No");

            if (discard)
            {
                await Navigation.PopToRootAsync();

                // The duration is measured from ApplicationCommon.SessionStartTime; 1 h 5 m 9 s
                // elapsed gives 01:05:09, and whole days are not part of the format.
                ApplicationCommon.LogAppCenterEvent("ManufacturingSessionResults", new Dictionary<string, string> {
                    {"Completed", "false" },
                    {"Duration", (DateTime.Now.Subtract(ApplicationCommon.SessionStartTime)).ToString("hh':'mm':'ss") },
                    {"Operation", "Issue" } });
            }
        }

        private void ItemEntryControl_Focus(object sender, FocusEventArgs e)
        {
            // Subscribers receive the tuple (control id, focused), e.g. (1, true) on focus.
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((1, e.IsFocused));
        }

        /// <summary>
        /// Each Invoke method runs the matching command on the view model in BindingContext.
        /// </summary>
        private void InvokeForwardWalkRouteCommand()
        {
            var viewModel = BindingContext as WorkOrderIssuePageViewModel;
            viewModel.ForwardWalkRouteCommand.Execute();
        }

        private void InvokeReverseWalkRouteCommand()
        {
            var viewModel = BindingContext as WorkOrderIssuePageViewModel;
            viewModel.ReverseWalkRouteCommand.Execute();
        }

        private void InvokeGroupByBinWalkRouteCommand()
        {
            var viewModel = BindingContext as WorkOrderIssuePageViewModel;
            viewModel.GroupByBinWalkRouteCommand.Execute();
        }

        private void InvokePrintCommand()
        {
            var viewModel = BindingContext as WorkOrderIssuePageViewModel;
            viewModel.PrintCommand.Execute();
        }

        public void Initialize(INavigationParameters parameters)
        {
            // Secondary order places these items in the overflow menu, not on the toolbar itself.
            ToolbarItems.Add(new ToolbarItem("Forward Walk Route", null, InvokeForwardWalkRouteCommand, ToolbarItemOrder.Secondary));
            ToolbarItems.Add(new ToolbarItem("Reverse Walk Route", null, InvokeReverseWalkRouteCommand, ToolbarItemOrder.Secondary));
            ToolbarItems.Add(new ToolbarItem("Group By Bin Walk Route", null, InvokeGroupByBinWalkRouteCommand, ToolbarItemOrder.Secondary));

            // Print is offered only when AvailableLabels is non-null and has at least one entry.
            if (configurationService.CompanyConfiguration.ManufactureConfiguration.AvailableLabels != null &&
                configurationService.CompanyConfiguration.ManufactureConfiguration.AvailableLabels.Count() > 0)
            {
                ToolbarItems.Add(new ToolbarItem("Print", null, InvokePrintCommand, ToolbarItemOrder.Secondary));
            }
        }
    }
}
