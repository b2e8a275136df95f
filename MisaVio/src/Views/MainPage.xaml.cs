using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using MisaVio.Services;
using Prism.Events;
using MisaVio.Events;
using BrisaRex.ConfigurationObjects;
using BrisaRex.DataObjects;

namespace MisaVio.Views
{
    public partial class MainPage : ContentPage
    {
        private bool initialPageSetup;

        private readonly IConfigurationService configurationService;
        private readonly IEventAggregator eventAggregator;

        private Dictionary<Guid, CustomWorkflow> customWorkflowButtonMappings;
        private List<View> customWorkflowButtons;

        public MainPage(IConfigurationService configurationService, IEventAggregator eventAggregator)
        {
            InitializeComponent();
            this.configurationService = configurationService;
            this.eventAggregator = eventAggregator;
            initialPageSetup = true;
            eventAggregator.GetEvent<UserLogoutEvent>().Subscribe(UserLoggedOut);

            customWorkflowButtonMappings = new Dictionary<Guid, CustomWorkflow>();
            customWorkflowButtons = new List<View>();
        }

        /// <summary>
        /// When doing setup for page, add buttons for the custom workflows
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // OnAppearing runs every time the page comes back into view, so this flag keeps the
            // workflow buttons from being added again on each return.
            if(initialPageSetup)
            {
                initialPageSetup = false;

                //If the user has available custom workflows, create a button for each one
                if (configurationService.UserConfiguration.AvailableWorkflows.CustomWorkflows.Count > 0)
                {
                    //For each custom workflow
                    foreach (CustomWorkflow customWorkflow in configurationService.UserConfiguration.AvailableWorkflows.CustomWorkflows)
                    {
                        //If we haven't already added this custom workflow button
                        if (!customWorkflowButtonMappings.ContainsValue(customWorkflow))
                        {
                            //Create the custom workflow button
                            Button button = new Button()
                            {
                                Text = customWorkflow.WorkflowName,
                            };

                            button.Clicked += CustomWorkflowButton_Clicked;

                            ButtonStackLayout.Children.Add(button);
                            // The map is keyed by the button's Element Id so the click handler can
                            // find the workflow from the sender alone.
                            customWorkflowButtonMappings.Add(button.Id, customWorkflow);
                            customWorkflowButtons.Add(button);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returning true swallows the hardware back button, so the user cannot leave the main menu
        /// that way.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            //Do nothing.
            return true;
        }

        /// <summary>
        /// Custom workflow button clicked. If there are no menu items, then the page full layout. 
        /// If there are menu items, show a selection dialog and then send the user to that page.
        /// </summary>
        private async void CustomWorkflowButton_Clicked(object sender, EventArgs e)
        {
            // Only buttons created in OnAppearing are wired to this handler, so the sender is one
            // of them.
            Button button = sender as Button;

            //Get the workflow this button represents
            if(customWorkflowButtonMappings.TryGetValue(button.Id, out CustomWorkflow customWorkflow))
            {
                CustomPageLayout customPageLayout = null;
                // A workflow with no menu items goes straight to its own PageName without showing
                // a choice.
                if(customWorkflow.MenuItems.Count == 0)
                {
                    //If there are no menu items in the workflow, go to the page defined by this workflow
                    customPageLayout = configurationService.CustomPages.FirstOrDefault(x => x.Name.Equals(customWorkflow.PageName));
                }
                else
                {
                    //If there are menu items in the workflow, display the selection dialog
                    var actionSheetMapping = new Dictionary<string, string>();
                    foreach(WorkflowMenuItem newOption in customWorkflow.MenuItems)
                    {
                        // Dictionary.Add throws if two menu items share the same DisplayText.
                        actionSheetMapping.Add(newOption.DisplayText, newOption.PageName);
                    }

                    // Picking Cancel returns "Cancel", which is not a key in the map, so nothing
                    // opens. A null result from dismissing the sheet is caught by the whitespace
                    // check below.
                    string actionResult = await DisplayActionSheet(customWorkflow.WorkflowName, "Cancel", null, actionSheetMapping.Keys.ToArray());
                    if(!String.IsNullOrWhiteSpace(actionResult))
                    {
                        //If sheet returned with something selected
                        if (actionSheetMapping.TryGetValue(actionResult, out string pageName))
                        {
                            // If no configured page has this name, the layout stays null and
                            // nothing is published.
                            customPageLayout = configurationService.CustomPages.FirstOrDefault(x => x.Name.Equals(pageName));
                        }
                    }
                }

                if(customPageLayout != null)
                {
                    // This page does not navigate itself. Whatever subscribes to this event must
                    // open the layout.
                    eventAggregator.GetEvent<PassCustomPageLayoutEvent>().Publish(customPageLayout);
                }
            }
        }

        private void UserLoggedOut()
        {
            foreach (View button in customWorkflowButtons)
            {
                customWorkflowButtonMappings.Remove(button.Id);
                ButtonStackLayout.Children.Remove(button);
            }

            // After the first logout this page stops listening, so later logouts do not reach this
            // instance.
            eventAggregator.GetEvent<UserLogoutEvent>().Unsubscribe(UserLoggedOut);
        }
    }
}
