/*
 * Code-behind for a receiving page that connects its entry controls to a Prism event aggregator,
 * adds overflow toolbar commands, and confirms before leaving. Focus changes and entry completions
 * go out as events keyed by a numeric control id (0 item, 1 license plate, 2 memo, 3 bin). While
 * the page is visible it listens for focus requests using the same ids, so another component can
 * move focus by id. Initialize reads the navigation parameters and configuration to decide which
 * toolbar items to add. It also records the order count and operation mode, which the back-button
 * prompt logs when a session is discarded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prism.Events;
using Xamarin.Forms;
using Prism.Navigation;
using BrisaRex.DataObjects;
using MisaVio.Common;
using MisaVio.Events;
using MisaVio.Services;
using MisaVio.ViewModels;

namespace MisaVio.Views
{
    public partial class OrderItemReceivingPage : ContentPage, IInitialize
    {
        private readonly IConfigurationService configurationService;
        private readonly IEventAggregator eventAggregator;
        /// <summary>
        /// Set only in Initialize from the ReceivingOperation parameter and stays false if that
        /// parameter is absent; used only to label the logged operation.
        /// </summary>
        private bool toStaging;
        /// <summary>
        /// Number of orders passed in on navigation; stays 0 when the orders parameter is missing,
        /// and is reported in the discard log.
        /// </summary>
        private int orderCount;

        public  OrderItemReceivingPage(IConfigurationService configurationService, IEventAggregator eventAggregator)
        {
            InitializeComponent ();
            this.configurationService = configurationService;
            this.eventAggregator = eventAggregator;
            
            // These ids match the case labels in SetControlFocus and the ids the focus handlers
            // publish, so a request for id 3 reaches the bin entry. The memo control is a plain
            // entry with no DataId, but it still uses id 2 in both directions.
            ItemEntryControl.DataId = 0;
            LicensePlateEntryControl.DataId = 1;
            LPBinEntryControl.DataId = 3;
            
            //Focus events
            ItemEntryControl.EntryElement.Focused += ItemEntryControl_Focus;
            // Focused and Unfocused share one handler, which tells them apart through
            // FocusEventArgs.IsFocused.
            ItemEntryControl.EntryElement.Unfocused += ItemEntryControl_Focus;
            LicensePlateEntryControl.EntryElement.Focused += LicensePlateEntryControl_Focus;
            LicensePlateEntryControl.EntryElement.Unfocused += LicensePlateEntryControl_Focus;
            LPMemoEntryControl.Focused += LPMemoEntryControl_Focus;
            LPMemoEntryControl.Unfocused += LPMemoEntryControl_Focus;
            LPBinEntryControl.EntryElement.Focused += LPBinEntryControl_Focus;
            LPBinEntryControl.EntryElement.Unfocused += LPBinEntryControl_Focus;
            
            //Complete Events
            LicensePlateEntryControl.EntryElement.Completed += LicensePlateEntryControl_EntryComplete;
            LPMemoEntryControl.Completed += LPMemoEntryControl_Completed;
            LPBinEntryControl.EntryElement.Completed += LPBinEntryControl_EntryComplete;
        }

        protected override void OnAppearing()
        {
	        base.OnAppearing();
	        // OnAppearing can run again when the page reappears, and the Contains check stops a
	        // second subscription that would run SetControlFocus twice per request.
	        if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus)){
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
	        }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Unsubscribing while hidden stops focus requests from acting on a page that is off
            // screen.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            PromptForGoBack();
            // Returning true cancels the default back navigation, so the page is left only through
            // the confirmation in PromptForGoBack.
            return true;
        }
        
        async void PromptForGoBack()
        {
            bool answer = await DisplayAlert("Discard Receive", "Do you want to discard your current receiving session and return to the main menu?", "Yes", "No");     
            if (answer)
            {
                // Logging happens after the pop completes, and only when the user chose Yes. For
                // example, a session started 1 hour 5 minutes 3 seconds earlier is logged with a
                // Duration of "01:05:03".
                await Navigation.PopToRootAsync();
                ApplicationCommon.LogAppCenterEvent("ReceiveSessionResults", new Dictionary<string,string>
                {
	                {"Completed", "false"}, 
	                {"Duration", DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString(@"hh\:mm\:ss")},
	                {"OrderCount", orderCount.ToString()},
	                {"Operation", toStaging  ? "To Staging" : "To Bin"}
                });
            }
        }
        
        /// <summary>
        /// Maps an id to its control and focuses or unfocuses it as requested; an id outside 0 to 3
        /// matches no case and does nothing.
        /// </summary>
        private void SetControlFocus((int controlId, bool isFocused) eventData)
        {
	        switch (eventData.controlId) {
				case 0:
					if (eventData.isFocused) {
						ItemEntryControl.EntryElement.Focus();
				    }
					else {
						ItemEntryControl.EntryElement.Unfocus();
					}
					break;
				case 1:
					if (eventData.isFocused) {
						LicensePlateEntryControl.EntryElement.Focus();
				    }
					else {
						LicensePlateEntryControl.EntryElement.Unfocus();
					}
					break;
				case 2:
					if (eventData.isFocused) {
						LPMemoEntryControl.Focus();
				    }
					else {
						LPMemoEntryControl.Unfocus();
					}
					break;
				case 3:
					if (eventData.isFocused) {
						LPBinEntryControl.EntryElement.Focus();
				    }
					else {
						LPBinEntryControl.EntryElement.Unfocus();
					}
					break;
	        }        
        }

        private void ItemEntryControl_Focus(object sender, FocusEventArgs e)
        {
	        // Publishes an (id, focused) tuple so listeners can track which control currently has
	        // focus.
	        this.eventAggregator.GetEvent<ControlFocusEvent>().Publish((0, e.IsFocused));
        }

        private void LicensePlateEntryControl_Focus(object sender, FocusEventArgs e)
        {
	        this.eventAggregator.GetEvent<ControlFocusEvent>().Publish((1, e.IsFocused));
        }

        private void LPMemoEntryControl_Focus(object sender, FocusEventArgs e)
        {
	        this.eventAggregator.GetEvent<ControlFocusEvent>().Publish((2, e.IsFocused));
        }

        private void LPBinEntryControl_Focus(object sender, FocusEventArgs e)
        {
	        this.eventAggregator.GetEvent<ControlFocusEvent>().Publish((3, e.IsFocused));
        }
        
        /// <summary>
        /// Announces which control the user finished entering data in, again using the shared
        /// numeric ids.
        /// </summary>
        private void LicensePlateEntryControl_EntryComplete(object sender, EventArgs e)
        {
	        eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(1);
        }

        private void LPMemoEntryControl_Completed(object sender, EventArgs e)
        {
	        eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(2);
        }

        private void LPBinEntryControl_EntryComplete(object sender, EventArgs e)
        {
	        eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(3);
        }
        
        private void InvokeGroupByItemsCommand()
        {
	        // Each Invoke method checks CanExecute before calling Execute, so a disabled view
	        // model command does nothing when its menu item is tapped.
	        OrderItemReceivingPageViewModel viewModel = BindingContext as OrderItemReceivingPageViewModel;
	        if (viewModel.GroupByItemsCommand.CanExecute())
	        {
		        viewModel.GroupByItemsCommand.Execute();
	        }
        }
        
        private void InvokeGroupByOrderCommand()
        {
	        OrderItemReceivingPageViewModel viewModel = BindingContext as OrderItemReceivingPageViewModel;
	        if (viewModel.GroupByOrdersCommand.CanExecute())
	        {
		        viewModel.GroupByOrdersCommand.Execute();
	        }
        }
        
        private void InvokePrintCommand()
        {
	        OrderItemReceivingPageViewModel viewModel = BindingContext as OrderItemReceivingPageViewModel;
	        if (viewModel.PrintCommand.CanExecute())
	        {
		        viewModel.PrintCommand.Execute();
	        }
        }
        
        public void Initialize(INavigationParameters parameters)
        {
	        if (parameters.TryGetValue("ReceivableOrdersToReceive", out IEnumerable<ReceivableOrder> receivableOrders))
	        {
		        // The grouping items appear only for multi-order sessions. For example, one order
		        // gives orderCount 1 and no grouping items, while three orders add both Group By
		        // items.
		        orderCount = receivableOrders.Count();
                if (receivableOrders.Count() > 1)
                {
	                ToolbarItems.Add(new ToolbarItem
	                {
		                Text = "Group By Items",
		                Order = ToolbarItemOrder.Secondary,
		                Command = new Command(InvokeGroupByItemsCommand)
	                });				
	                ToolbarItems.Add(new ToolbarItem
	                {
		                Text = "Group By Order",
		                Order = ToolbarItemOrder.Secondary,
		                Command = new Command(InvokeGroupByOrderCommand)
	                });				
                }
	        }
	        
            // Print is offered only when the configuration lists at least one available label; a
            // null or empty list means no Print item is added.
            if (configurationService.CompanyConfiguration.ReceivingConfiguration.AvailableLabels != null && configurationService.CompanyConfiguration.ReceivingConfiguration.AvailableLabels.Count() > 0)
            {
	            ToolbarItems.Add(new ToolbarItem
	            {
		            Text = "Print",
		            Order = ToolbarItemOrder.Secondary,
		            Command = new Command(InvokePrintCommand)
	            });			
            }
	        
            if (parameters.TryGetValue("ReceivingOperation", out ApplicationCommon.ReceivingOperation receivingOperation))
            {
	            // ToStaging sets the flag, and any other operation value clears it.
	            if (receivingOperation == ApplicationCommon.ReceivingOperation.ToStaging)
	            {
		            this.toStaging = true;
	            }
	            else
	            {
		            this.toStaging = false;

	            }
            }
        }
    }
}
