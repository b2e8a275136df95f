/*
 * Code-behind for the order picking page. It links two scan entry controls to the event aggregator
 * in both directions: focus changes on the entries are published as ControlFocusEvent with the
 * control's id, and RequestControlFocusEvent messages received while the page is visible move
 * focus back onto them. Initialize builds the secondary toolbar menu from the navigation
 * parameters and the company picking configuration, and each menu item forwards to a command on
 * the bound OrderItemPickingPageViewModel. The back button asks the user to confirm before
 * discarding the session, then logs the session using the values Initialize recorded.
 */
using Prism.Navigation;
using System;
using Xamarin.Forms;
using Prism.Events;
using Prism.Common;
using MisaVio.ViewModels;
using MisaVio.Events;
using MisaVio.Services;
using MisaVio.Common;
using System.Linq;
using System.Collections.Generic;
using BrisaRex.DataObjects;
using BrisaRex.ConfigurationObjects;

namespace MisaVio.Views
{
	public partial class OrderItemPickingPage : ContentPage, IInitialize
	{
		/// <summary>
		/// Set in Initialize from whether a "TotesToOrders" parameter exists, and read only when
		/// building the analytics event.
		/// </summary>
		bool totePicking;
		/// <summary>
		/// Number of distinct order numbers. It is set only on the "OrdersToPick" path with more
		/// than one order, so it stays 0 for saved sessions and single orders.
		/// </summary>
		int orderCount;
		private readonly IConfigurationService configurationService;
		private readonly IEventAggregator eventAggregator;

		/// <summary>
		/// Kept as a string because it is sent as-is as the "Wave" analytics value.
		/// </summary>
		private string wavePick = "false";

		public OrderItemPickingPage (IConfigurationService configurationService, IEventAggregator eventAggregator)
		{
			InitializeComponent ();
			this.configurationService = configurationService;
			this.eventAggregator = eventAggregator;
			// The DataId values are the same enum members that SetControlFocus switches on and the
			// focus handlers publish, so each event can be matched to its control.
			BinEntryControl.DataId = (int)PageCommon.OrderItemPickingPageControls.BinEntryControl;
			ItemEntryControl.DataId = (int)PageCommon.OrderItemPickingPageControls.ItemEntryControl;
			// Focused and Unfocused share one handler, which uses e.IsFocused to tell them apart.
			BinEntryControl.EntryElement.Focused += this.BinEntryControl_Focus;
			BinEntryControl.EntryElement.Unfocused += this.BinEntryControl_Focus;
			ItemEntryControl.EntryElement.Focused += this.ItemEntryControl_Focus;
			ItemEntryControl.EntryElement.Unfocused += this.ItemEntryControl_Focus;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// The Contains check prevents a second subscription when OnAppearing runs again.
			// Unsubscribing in OnDisappearing means focus requests reach only a visible page.
			if(!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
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
			PromptForGoBack();
			// Returning true cancels the default back navigation. The page is left only if the
			// user confirms in PromptForGoBack.
			return true;
		}

		void SetControlFocus((int dataId, bool isFocused) eventData)
		{
			// Ids that match neither enum member fall through the switch and are ignored.
			switch ((PageCommon.OrderItemPickingPageControls)eventData.dataId)
			{
				case PageCommon.OrderItemPickingPageControls.BinEntryControl:
					if(eventData.isFocused)
					{
						BinEntryControl.EntryElement.Focus();
					}
					else
					{
						BinEntryControl.EntryElement.Unfocus();
					}
					break;
				case PageCommon.OrderItemPickingPageControls.ItemEntryControl:
					if(eventData.isFocused)
					{
						ItemEntryControl.EntryElement.Focus();
					}
					else
					{
						ItemEntryControl.EntryElement.Unfocus();
					}
					break;
			}
		}

		/// <summary>
		/// Hands the item list to the view model, which has it redraw its rows after a scan.
		/// </summary>
		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			if (BindingContext is OrderItemPickingPageViewModel viewModel)
			{
				viewModel.ItemsListView = ItemsListView;
			}
		}

		/// <summary>
		/// async void because it is started from the synchronous back-button override, which
		/// returns before the dialog is answered.
		/// </summary>
		async void PromptForGoBack()
		{
			if(await DisplayAlert("Discard Pick", "Do you want to discard your current picking session and return to the main menu?", "Yes", "No"))
			{
				//back button pressed, abort operation
				await Navigation.PopToRootAsync();
				string operation;
				if(totePicking)
				{
					operation = "Tote";
				}
				else
				{
					operation = "Non-Tote";
				}
				// Duration uses the hours, minutes and seconds parts of the elapsed time and drops
				// whole days. For example, 1 h 2 min 5 s since SessionStartTime gives "01:02:05".
				ApplicationCommon.LogAppCenterEvent("PickSessionResults", new Dictionary<string, string>
				{
					{"Completed", "false"},
					{"Duration", (DateTime.Now - ApplicationCommon.SessionStartTime).ToString(@"hh\:mm\:ss")},
					{"OrderCount", orderCount.ToString()},
					{"Operation", operation},
					{"Wave", wavePick }
				});
			}
		}

		void BinEntryControl_Focus(object sender, FocusEventArgs e)
		{
			eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.OrderItemPickingPageControls.BinEntryControl, e.IsFocused));
		}

		void ItemEntryControl_Focus(object sender, FocusEventArgs e)
		{
			eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.OrderItemPickingPageControls.ItemEntryControl, e.IsFocused));
		}

		private void InvokeForwardWalkRouteCommand()
		{
			// Each Invoke helper expects BindingContext to be an OrderItemPickingPageViewModel and
			// runs the matching command without arguments.
			var viewModel = BindingContext as OrderItemPickingPageViewModel;
			viewModel.ForwardWalkRouteCommand.Execute();
		}

		private void InvokeReverseWalkRouteCommand()
		{
			var viewModel = BindingContext as OrderItemPickingPageViewModel;
			viewModel.ReverseWalkRouteCommand.Execute();
		}

		private void InvokeGroupByItemsCommand()
		{
			var viewModel = BindingContext as OrderItemPickingPageViewModel;
			viewModel.GroupByItemsCommand.Execute();
		}

		private void InvokeGroupByKitCommand()
		{
			var viewModel = BindingContext as OrderItemPickingPageViewModel;
			viewModel.GroupByKitCommand.Execute();
		}

		private void InvokeGroupByOrderCommand()
		{
			var viewModel = BindingContext as OrderItemPickingPageViewModel;
			viewModel.GroupByOrderCommand.Execute();
		}

		private void InvokeArrivalScanGlobalPaperTapeCommand()
		{
			var viewModel = BindingContext as OrderItemPickingPageViewModel;
			viewModel.ArrivalScanGlobalPaperTapeCommand.Execute();
		}

		private void InvokePrintCommand()
		{
			var viewModel = BindingContext as OrderItemPickingPageViewModel;
			viewModel.PrintCommand.Execute();
		}

		private void InvokeOrderDataCommand()
		{
			var viewModel = BindingContext as OrderItemPickingPageViewModel;
			viewModel.OrderDataCommand.Execute();
		}


		/// <summary>
		/// Toolbar items are added only when navigation passes "OrdersToPick" or "SavedSession".
		/// Without either key the page gets no menu, and totePicking keeps its default of false.
		/// </summary>
		public void Initialize(INavigationParameters parameters)
		{
			if (parameters.ContainsKey("OrdersToPick") || parameters.ContainsKey("SavedSession"))
			{
				ToolbarItems.Add(new ToolbarItem("Forward Walk Route", null, InvokeForwardWalkRouteCommand, ToolbarItemOrder.Secondary));
				ToolbarItems.Add(new ToolbarItem("Reverse Walk Route", null, InvokeReverseWalkRouteCommand, ToolbarItemOrder.Secondary));

				// Set ItemPickingMode logic
				if(configurationService.CompanyConfiguration.PickingConfiguration.ItemPickingMode == PickingConfiguration.StandardItemPickingMode)
				{
					//do this only for the itempickingmode = ItemsFirst

					if (parameters.TryGetValue("SavedSession", out SaveSessionInfo savedSession))
					{
						// Grouping items appear only when more than one distinct order number
						// exists. For example, three saved entries that all belong to order "A"
						// give one distinct order and no grouping items. When both keys are
						// present, this SavedSession branch wins over OrdersToPick.
						if (savedSession.SaveSessionObjectInfos.Count() > 1)
						{
							//find out how many different orders we have
							List<string> orders = new List<string>();
							foreach (var order in savedSession.SaveSessionObjectInfos)
							{
								if (!orders.Contains(order.SavedOrder.OrderNumber))
								{
									orders.Add(order.SavedOrder.OrderNumber);
								}
							}

							if (orders.Count > 1)
							{
								//add commands for group by item and group by order to the action
								ToolbarItems.Add(new ToolbarItem("Group By Items", null, InvokeGroupByItemsCommand, ToolbarItemOrder.Secondary));
								ToolbarItems.Add(new ToolbarItem("Group By Order", null, InvokeGroupByOrderCommand, ToolbarItemOrder.Secondary));
							}
						}

					}
					else
					{

						// This path runs only when there is no saved session.
						if (parameters.TryGetValue("OrdersToPick", out IEnumerable<PickableOrder> ordersToPick))
						{
							if (ordersToPick.Count() > 1)
							{
								//find out how many different orders we have
								List<string> orders = new List<string>();
								foreach (var order in ordersToPick)
								{
									if (!orders.Contains(order.OrderNumber))
									{
										orders.Add(order.OrderNumber);
									}
									// Any order with at least one wave iteration marks the whole
									// session as a wave pick. This check runs only inside the
									// more-than-one-order block.
									if (order.WaveIterations.Count > 0)
									{
										wavePick = "true";
									}
								}

								if (orders.Count > 1)
								{
									//add commands for group by item and group by order to the action
									ToolbarItems.Add(new ToolbarItem("Group By Items", null, InvokeGroupByItemsCommand, ToolbarItemOrder.Secondary));
									ToolbarItems.Add(new ToolbarItem("Group By Order", null, InvokeGroupByOrderCommand, ToolbarItemOrder.Secondary));
								}
								orderCount = orders.Count;
							}
						}
					}
				}



				//do this only for the itempickingmode = Arrival
				else if(configurationService.CompanyConfiguration.PickingConfiguration.ItemPickingMode == PickingConfiguration.ArrivalScanItemPickingMode)
                {
					// The text comes from a binding to the view model's GlobalPaperTapeMenuText
					// property instead of a fixed string, so the label can change while the page
					// is open.
					var globalPaperTapeItem = new ToolbarItem(null, null, this.InvokeArrivalScanGlobalPaperTapeCommand, ToolbarItemOrder.Secondary);
					globalPaperTapeItem.SetBinding(MenuItem.TextProperty, nameof(OrderItemPickingPageViewModel.GlobalPaperTapeMenuText));
					ToolbarItems.Add(globalPaperTapeItem);
				}

				// The null check must come before Count(), because AvailableLabels may be unset.
				if (this.configurationService.CompanyConfiguration.PickingConfiguration.AvailableLabels != null && 
					this.configurationService.CompanyConfiguration.PickingConfiguration.AvailableLabels.Count() > 0)
				{
					ToolbarItems.Add(new ToolbarItem("Print", null, InvokePrintCommand, ToolbarItemOrder.Secondary));
				}

				if(this.configurationService.CompanyConfiguration.PickingConfiguration.CustomControls.Count > 0)
				{
					// "Order Data" is offered only when some custom control is configured for the
					// page named "Order Picking".
					if(this.configurationService.CompanyConfiguration.PickingConfiguration.CustomControls.Any(x => x.Page.Equals("Order Picking")))
					{
						ToolbarItems.Add(new ToolbarItem("Order Data", null, InvokeOrderDataCommand, ToolbarItemOrder.Secondary));
					}
				}

				// Only the presence of the key matters here, not its value.
				if (parameters.ContainsKey("TotesToOrders"))
				{
					totePicking = true;
				}
				else
				{
					totePicking = false;
				}
			}
		}
	}
}
