/*
 * Ties one bin entry control, tagged with id 0, to Prism focus events. While the page is shown, it
 * listens for focus requests and focuses or unfocuses the entry when a request targets id 0. Each
 * time the entry gains or loses focus, the page publishes that with the same id. The back button
 * opens a discard prompt, and answering yes returns to the root page and logs an analytics event.
 */
using MisaVio.Common;
using MisaVio.CustomRenderers;
using MisaVio.Events;
using System;
using System.Collections.Generic;
using Prism.Events;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    public partial class InventoryCountBinPage : ContentPage
    {
        private readonly IEventAggregator eventAggregator;

        public InventoryCountBinPage(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.eventAggregator = eventAggregator;

            // Id 0 is the value that SetControlFocus matches and BinEntryControl_Focused
            // publishes.
            BinEntryControl.DataId = 0;
            BinEntryControl.EntryElement.Focused += BinEntryControl_Focused;
            // Both events share one handler, which tells them apart through IsFocused.
            BinEntryControl.EntryElement.Unfocused += BinEntryControl_Focused;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The Contains check keeps a repeat appearance from subscribing twice, so each request
            // acts only once.
            if (eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus) == false)
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Unsubscribing while the page is hidden stops requests from moving focus on a page
            // that is off screen.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        private void SetControlFocus((int dataId, bool setFocus) eventData)
        {
            if (eventData.dataId == 0)
            {
                if (eventData.setFocus == true)
                    BinEntryControl.EntryElement.Focus();
                else
                    BinEntryControl.EntryElement.Unfocus();
            }
        }

        private void BinEntryControl_Focused(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((0, e.IsFocused));
        }

        protected override bool OnBackButtonPressed()
        {
            PromptForGoBack();

            // Returning true cancels the default back navigation; PromptForGoBack decides whether
            // the page is left.
            return true;
        }

        private async void PromptForGoBack()
        {
            bool result = await DisplayAlert("Discard Count", "Do you want to discard your current count session and return to the main menu?", "Yes", "No");

            if (result == true)
            {
                // Go back
                await Navigation.PopToRootAsync();

                Dictionary<string, string> analyticData = new Dictionary<string, string>()
                {
                    { "Operation", "Inventory Count" },
                    { "Completed", "false" },
                    { "Duration", DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString(@"hh\:mm\:ss") }
                };

                ApplicationCommon.LogAppCenterEvent("CountSessionResults", analyticData);
            }
        }
    }
}
