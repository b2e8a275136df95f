/*
 * Drives a picking order search screen. It builds the order type and filter choices from the
 * company picking configuration, sends searches to the data communication service, and lists the
 * returned orders either flat or grouped by wave iteration. Selected rows become load requests
 * that PickingWorkflowCommon loads; alternate lookup data for their items is then fetched and
 * everything is passed to OrderItemPickingPage. A search starts from the search command, a barcode
 * scan, a completed entry on control 0, or a server reconnect that replays a search that could not
 * be sent. Wave mode is set in Initialize and reconciled with the app setting in OnNavigatedTo.
 */
using Prism.Common;
using Prism.Navigation;
using Prism.Services.Dialogs;
using System.Linq;
using Prism.Events;
using MisaVio.Common;
using Prism.Commands;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Prism.Services;
using Xamarin.Forms;

using BrisaRex.DataObjects;
using BrisaRex.Services;
using MisaVio.Models;
using MisaVio.Services;
using MisaVio.DataObjects;
using MisaVio.Events;
using BrisaRex.ResponseMessageObjects;

namespace MisaVio.ViewModels
{
	public class PickingOrderSearchPageViewModel : OrderSearchCommonViewModel
	{
		/// <summary>
		/// Records whether ShowFilterControls last showed or hid the filters. It starts true to
		/// match the "Hide Filter Controls" caption set in the constructor.
		/// </summary>
		private bool filterControlsVisible = true;

		/// <summary>
		/// Identifies a request that could not be sent because the connection was closed, so that
		/// ServerReconnect can repeat it once.
		/// </summary>
		private enum ServerOperation
		{
			None,
			OrderSearch,
			OrderLoad
		}
		/// <summary>
		/// Set only by SearchForOrders when the connection is closed, and reset to None by
		/// ServerReconnect after the replay.
		/// </summary>
		private ServerOperation lastServerOperation = ServerOperation.None;

		public DelegateCommand SearchForOrdersCommand { get; private set; }
		public DelegateCommand LoadOrderCommand { get; private set; }
		public DelegateCommand ShowFilterControlsCommand { get; private set; }
		public DelegateCommand SettingsCommand { get; private set; }
		/// <summary>
		/// Caption for the filter toggle button. The auto property raises nothing itself, so
		/// ShowFilterControls raises its change explicitly.
		/// </summary>
		public string ShowFilterControlsText { get; private set; }

		public PickingOrderSearchPageViewModel(INavigationService navigationService, IConfigurationService configurationService, ILoggingService loggingService, IEventAggregator eventAggregator, IDialogService dialogService, IPageDialogService pageDialogService, IDataCommunicationService dataCommunicationService)
			: base(navigationService, configurationService, loggingService, dataCommunicationService, eventAggregator, dialogService, pageDialogService)
		{
			// Holds the raw OrderInformation behind each displayed row. LoadOrder reads the order
			// type and sales system extra data from it, and SearchForOrders checks it for
			// duplicates.
			orderInfoList = new List<OrderInformation>();
			SourceHeader = "Company";
			RaisePropertyChanged("SourceHeader");

			SearchForOrdersCommand = new DelegateCommand(SearchForOrders);
			LoadOrderCommand = new DelegateCommand(LoadOrder);
			ShowFilterControlsCommand = new DelegateCommand(ShowFilterControls);
			SettingsCommand = new DelegateCommand(ShowPickingSettings);

			// Fills OrderTypesList, OrderTypeVisible and SelectedOrderType before the filter list
			// is built.
			SetupOrderTypes();

			// "None" is always the first entry, so a FiltersList count above 1 means at least one
			// real filter exists; ShowFilterControls relies on this.
			FiltersList = new List<string>();
			FiltersList.Add("None");

			ShowSearchFilters = false;
			// Standard filters are listed only when enabled, while every custom filter is listed.
			// Either kind makes the filter picker visible.
			foreach (StandardSearchFilter standardFilter in configurationService.CompanyConfiguration.PickingConfiguration.StandardSearchFilters)
			{
				if (standardFilter.Enabled == true)
				{
					FiltersList.Add(standardFilter.FilterName);
					ShowSearchFilters = true;
				}
			}

			foreach (CustomSearchFilter customFilter in configurationService.CompanyConfiguration.PickingConfiguration.CustomSearchFilters)
			{
				FiltersList.Add(customFilter.FilterName);
				ShowSearchFilters = true;
			}

			SelectedFilter = "None";

			ShowFilterControlsText = "Hide Filter Controls";
		}

		/// <summary>
		/// For example, a configuration of only SalesOrder gives ["Sales Order"], a hidden picker
		/// and "Sales Order" selected. Both types give ["Sales Order", "Transfer Order", "All"]
		/// with "All" selected. A non-empty configuration holding neither type leaves the list
		/// empty and SelectedOrderType unchanged.
		/// </summary>
		private void SetupOrderTypes()
		{
			OrderTypesList = new List<string>();

			//If no order type support has been defined, default to enabling all order types.
			if (configurationService.CompanyConfiguration.PickingConfiguration.SupportedOrderTypes.Count() > 0)
			{
				if (configurationService.CompanyConfiguration.PickingConfiguration.SupportedOrderTypes.Contains(OrderInformation.OrderInformationType.SalesOrder))
				{
					OrderTypesList.Add("Sales Order");
				}

				if (configurationService.CompanyConfiguration.PickingConfiguration.SupportedOrderTypes.Contains(OrderInformation.OrderInformationType.TransferOrder))
				{
					OrderTypesList.Add("Transfer Order");
				}

				if (OrderTypesList.Count > 1)
				{
					OrderTypesList.Add("All");
					OrderTypeVisible = true;
					SelectedOrderType = "All";
				}
				else if (OrderTypesList.Count == 1)
				{
					OrderTypeVisible = false;
					SelectedOrderType = OrderTypesList[0];
				}
			}
			else
			{
				OrderTypesList.Add("All");
				OrderTypesList.Add("Sales Order");
				OrderTypesList.Add("Transfer Order");
				OrderTypeVisible = true;
				SelectedOrderType = "All";
			}
		}

		/// <summary>
		/// Passes TempDisableWavePicking to the settings page only while wave picking is
		/// temporarily off here.
		/// </summary>
		private async void ShowPickingSettings()
		{
			var navParams = new NavigationParameters();

			if (tempDisableWavePicking)
			{
				navParams.Add("TempDisableWavePicking", true);
			}

			await NavigateToNewPage("PickingSettingsPage", navParams);
		}


		/// <summary>
		/// Flips between wave mode and flat mode. The order type picker is hidden in wave mode.
		/// Only the three display properties are raised; isUsingWaves has no change notification.
		/// </summary>
		private void ToggleWavePicking()
		{
			if (isUsingWaves == true)
			{
				isUsingWaves = false;
				ShowWaveOrders = false;
				ShowWaveDefinitionFilter = false;
				OrderTypeVisible = true;
			}
			else
			{
				isUsingWaves = true;
				ShowWaveOrders = true;
				ShowWaveDefinitionFilter = true;
				OrderTypeVisible = false;
			}

			RaisePropertyChanged("ShowWaveOrders");
			RaisePropertyChanged("ShowWaveDefinitionFilter");
			RaisePropertyChanged("OrderTypeVisible");
		}

		/// <summary>
		/// An empty search text starts over. The Selected handlers are detached before the rows are
		/// cleared, so that discarded rows stop calling OrderModel_Selected. A non-empty search
		/// adds its results to the existing lists.
		/// </summary>
		private async void SearchForOrders()
		{
			if (string.IsNullOrWhiteSpace(OrdersToSearchFor))
			{
				foreach (OrderListViewModel orderModel in RetrievedOrders)
				{
					orderModel.Selected -= OrderModel_Selected;
				}
				orderInfoList.Clear();
				RetrievedOrders.Clear();
				RetrievedWaveOrders.Clear();
			}

			// The required value check applies only to custom filters. A standard filter name
			// finds no custom entry, so selectedFilterData is null and no check is made.
			if (ShowSearchFilters && SelectedFilter != "None")
			{
				CustomSearchFilter selectedFilterData = configurationService.CompanyConfiguration.PickingConfiguration.CustomSearchFilters.FirstOrDefault(x => x.FilterName == SelectedFilter);

				if (selectedFilterData != null && selectedFilterData.SearchValueRequired == true && string.IsNullOrWhiteSpace(OrdersToSearchFor) == true)
				{
					await ShowAlertDialog("Invalid Search", $"A search value must be provided when search filter {SelectedFilter} is selected.", "OK");
					return;
				}
			}

			// When no request can be sent and the connection is closed, the search is remembered
			// so that ServerReconnect can rerun it.
			if (CanSendNetworkRequest() == true)
			{
				if (string.IsNullOrWhiteSpace(OrdersToSearchFor))
				{
					loggingService.LogDebugEvent(nameof(PickingOrderSearchPageViewModel), $"Searching for all available orders of type {SelectedOrderType}", ApplicationCommon.MinorDebugLogEvent);
				}
				else
				{
					loggingService.LogDebugEvent(nameof(PickingOrderSearchPageViewModel), $"Searching for {OrdersToSearchFor} for order of type {SelectedOrderType} using the selected filter of {SelectedFilter}", ApplicationCommon.MinorDebugLogEvent);
				}

				ShowDialog("StatusDialog");

				bool exceptionCaught = false;

				// A wave definition id of 0 is sent when nothing is selected. The "All" entry
				// added in OnNavigatedTo also has id 0.
				Task<OrderInformationResponseMessage> task = dataCommunicationService.GetPickableOrderInformationAsync(OrdersToSearchFor, SelectedOrderType, SelectedFilter, SelectedWaveDefinition?.InternalId ?? 0, isUsingWaves);

				OrderInformationResponseMessage message = null;
				// A thrown exception is logged and flagged, which later suppresses the "No
				// response received" alert so that the user does not get a second message.
				try
				{
					message = await task;
				}
				catch (Exception ex)
				{
					loggingService.LogEvent(nameof(PickingOrderSearchPageViewModel) + ".SearchForOrders", $"Exception occured during task execution of sending get order information request. caught exception: {ex.Message} task exception: {task.Exception?.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
					exceptionCaught = true;
					message = null;
				}

				// The status dialog is closed before any result handling, so later alerts are not
				// shown behind it.
				eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

				if (message != null)
				{
					if (message.Error == false)
					{
						if (message.OrderInformation != null && message.OrderInformation.Count() > 0)
						{
							foreach (OrderInformation orderInfo in message.OrderInformation)
							{
								// Duplicate filtering applies only to a specific search. An
								// existing entry with the same order number and no extra data
								// blocks the new one. Otherwise the new one is blocked if any
								// extra data key and value pair matches. For example, existing
								// {A:1, B:2} blocks new {A:1, B:3} but not {A:9}. Entries added
								// earlier in this same response are checked too.
								bool canDisplay = true;

								//If searching for a specific order and multiple are present in the response, ensure we don't add
								//duplicates for the same order that may be returned when additional order information is required
								//by the sales system (ambiguous sales orders).
								if (string.IsNullOrWhiteSpace(OrdersToSearchFor) == false)
								{
									foreach (OrderInformation orderInfoEntry in orderInfoList)
									{
										if (orderInfoEntry.OrderNumber.Equals(orderInfo.OrderNumber))
										{
											if (orderInfoEntry.SalesSystemExtraData.Count == 0)
											{
												canDisplay = false;
											}
											else
											{
												foreach (KeyValuePair<string, string> extraDataEntry in orderInfoEntry.SalesSystemExtraData)
												{
													if (orderInfo.SalesSystemExtraData.ContainsKey(extraDataEntry.Key) == true &&
														orderInfo.SalesSystemExtraData[extraDataEntry.Key].Equals(extraDataEntry.Value) == true)
													{
														canDisplay = false;
														break;
													}
												}
											}
										}
										if (canDisplay == false)
										{
											break;
										}
									}
								}
								else
								{
									canDisplay = true;
								}

								if (canDisplay == true)
								{
									orderInfoList.Add(orderInfo);

									var orderModel = new OrderListViewModel();
									orderModel.OrderInternalId = orderInfo.InternalId;
									orderModel.OrderNumber = orderInfo.OrderNumber;
									orderModel.OrderSource = orderInfo.Source;
									orderModel.LineItemCount = orderInfo.LineItemCount;
									orderModel.ItemCount = orderInfo.ItemCount;
									string extraDataDisplay;

									// This extra data value becomes the row text. LoadOrder
									// matches it with ContainsValue to tell apart entries that
									// share an InternalId.
									if (orderInfo.SalesSystemExtraData.TryGetValue("MobileExtraDataDisplayText", out extraDataDisplay))
									{
										orderModel.ExtraData = extraDataDisplay;
									}

									// Rows get the Selected handler only in single order picking.
									if (pickingOperation == ApplicationCommon.OrderPickingOperation.SingleOrder)
									{
										orderModel.Selected += OrderModel_Selected;
									}

									// In wave mode an order appears once for each wave iteration
									// that holds it. Rows are grouped by definition name and
									// iteration id, and each row is a shallow copy whose
									// LineItemCount is the iteration's ItemCount. A group title is
									// the name, two spaces and the local creation time.
									if(isUsingWaves == true)
									{
										foreach(WaveIterationData waveIteration in orderInfo.WaveIterations)
										{
											var waveOrderModelGroup = RetrievedWaveOrders.FirstOrDefault(x => x.DefinitionName == waveIteration.DefinitionName && x.IterationId == waveIteration.IterationId);
											if(waveOrderModelGroup == null)
											{
												waveOrderModelGroup = new WaveOrderModelGroup($"{waveIteration.DefinitionName}  {waveIteration.IterationCreationDateTime.ToLocalTime().ToString("MM/dd/yy hh:mmtt")}",
																							  "",
																							  waveIteration.DefinitionName,
																							  waveIteration.DefinitionId,
																							  waveIteration.IterationId,
																							  waveIteration.IterationCreationDateTime.ToLocalTime());
												RetrievedWaveOrders.Add(waveOrderModelGroup);
											}

											var waveOrderModel = orderModel.ShallowCopy();
											waveOrderModel.LineItemCount = waveIteration.ItemCount;
											waveOrderModelGroup.Add(waveOrderModel);
										}
									}
									else
									{
										RetrievedOrders.Add(orderModel);
									}
								}
							}

							// Auto-load needs exactly one row in total; in wave mode that means
							// one group holding one row. Rows kept from earlier specific searches
							// count toward this.
							if (configurationService.CompanyConfiguration.PickingConfiguration.AutoLoadSingleOrder == true)
							{
								if(isUsingWaves == true)
								{
									if(RetrievedWaveOrders.Count == 1 && RetrievedWaveOrders[0].Count == 1)
									{
										RetrievedWaveOrders[0][0].IsSelected = true;
										LoadOrder();
									}
								}
								else
								{
									//Auto-select the order for the user if only one was returned.
									if (RetrievedOrders.Count == 1)
									{
										RetrievedOrders[0].IsSelected = true;
										LoadOrder();
									}
								}
							}
						}
						else
						{
							// An empty result shows an alert, clears the search text and returns
							// focus to control 0 so the user can scan or type again.
							if (string.IsNullOrWhiteSpace(OrdersToSearchFor))
							{
								await ShowAlertDialog("Order(s) Not Found", $"No orders could be found when searching for {SelectedOrderType} orders.", "OK");
							}
							else
							{
								await ShowAlertDialog("Order(s) Not Found", $"No orders could be found when searching for {OrdersToSearchFor}.", "OK");
							}

							OrdersToSearchFor = "";
							RaisePropertyChanged("OrdersToSearchFor");
							eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
						}
					}
					else
					{
						await ShowErrorDialog("Request Error", "Error occured while processing request for orders.", message);
						OrdersToSearchFor = "";
						RaisePropertyChanged("OrdersToSearchFor");
						eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
					}
				}
				else
				{
					if (exceptionCaught == false)
					{
						await ShowAlertDialog("Request Error", "No response received from server.", "OK");
					}
					OrdersToSearchFor = "";
					RaisePropertyChanged("OrdersToSearchFor");
					eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
				}
			}
			else
			{
				if (dataCommunicationService.ConnectionClosed == true)
				{
					lastServerOperation = ServerOperation.OrderSearch;
				}

				DisplayConnectionStatus();
			}
		}

		/// <summary>
		/// Builds one OrderLoadRequestData per selected row that has a matching OrderInformation.
		/// In wave mode an order number is added only once, carrying the iteration id of the first
		/// group it was found in. Flat mode does no such check and always uses iteration 0.
		/// </summary>
		private async void LoadOrder()
		{
			var orderLoadData = new List<OrderLoadRequestData>();

			if (isUsingWaves) {
				foreach (WaveOrderModelGroup waveOrders in RetrievedWaveOrders) {
					foreach (OrderListViewModel orderModel in waveOrders) {
						if (orderModel.IsSelected) {
							OrderInformation orderInfo = null;
							if (orderModel.HasExtraData) {
								orderInfo = orderInfoList.FirstOrDefault(x => x.InternalId.Equals(orderModel.OrderInternalId) && x.SalesSystemExtraData.ContainsValue(orderModel.ExtraData));
							} else {
								orderInfo = orderInfoList.FirstOrDefault(x => x.InternalId.Equals(orderModel.OrderInternalId));
							}

							if (orderInfo != null) {
								loggingService.LogDebugEvent(nameof(PickingOrderSearchPageViewModel), $"Order {orderModel.OrderNumber} selected for wave picking. Internal ID: {orderModel.OrderInternalId}", ApplicationCommon.MinorDebugLogEvent);

								if (!orderLoadData.Any(x => x.OrderNumber == orderModel.OrderNumber)) {
									orderLoadData.Add(new OrderLoadRequestData(orderModel.OrderInternalId, orderModel.OrderNumber, orderInfo.OrderType, orderInfo.SalesSystemExtraData, waveOrders.IterationId));
								}
							}
						}
					}
				}
			} else {
				foreach (OrderListViewModel orderModel in RetrievedOrders) {
					if (orderModel.IsSelected) {
						OrderInformation orderInfo = null;
						if (orderModel.HasExtraData) {
							orderInfo = orderInfoList.FirstOrDefault(x => x.InternalId.Equals(orderModel.OrderInternalId) && x.SalesSystemExtraData.ContainsValue(orderModel.ExtraData));
						} else {
							orderInfo = orderInfoList.FirstOrDefault(x => x.InternalId.Equals(orderModel.OrderInternalId));
						}

						if (orderInfo != null) {
							loggingService.LogDebugEvent(nameof(PickingOrderSearchPageViewModel), $"Order {orderModel.OrderNumber} selected for picking. Internal ID: {orderModel.OrderInternalId}", ApplicationCommon.MinorDebugLogEvent);

							orderLoadData.Add(new OrderLoadRequestData(orderModel.OrderInternalId, orderModel.OrderNumber, orderInfo.OrderType, orderInfo.SalesSystemExtraData, 0));
						}
					}
				}
			}

			// An empty selection only shows an alert; no request is sent.
			if (orderLoadData.Count > 0)
			{
				loggingService.LogDebugEvent(nameof(PickingOrderSearchPageViewModel), $"Attempting to loading selected orders for picking", ApplicationCommon.MinorDebugLogEvent);

				ShowDialog("StatusDialog");

				//Retrieve order details and inventory locations for items to pick.
				(List<PickableOrder> orders, List<Location> inventoryData, IEnumerable<LicensePlate> licensePlates) = await PickingWorkflowCommon.LoadOrdersToPick(orderLoadData, configurationService, dataCommunicationService, pageDialogService, loggingService);

				//Load alternate lookup data after the orders have been loaded.  While unlikely to happen, computing this data
				//after the orders load from the server helps account for ordering picking across multiple application instances.
				if (orders.Count > 0)
				{
					// Collects distinct item ids for the alternate lookup request. A kit item
					// contributes its component ids in place of its own inventory item, which the
					// continue skips.
					var itemIDList = new List<int>();

					foreach (PickableOrder order in orders)
					{
						foreach (PickableOrderItem orderItem in order.Items)
						{
							if (orderItem.KitItem != null)
							{
								foreach (KitComponent component in orderItem.KitItem.Components)
								{
									if (!itemIDList.Contains(component.Item.InternalID))
									{
										itemIDList.Add(component.Item.InternalID);
									}
								}

								continue;
							}

							if (!itemIDList.Contains(orderItem.InventoryItem.InternalID))
							{
								itemIDList.Add(orderItem.InventoryItem.InternalID);
							}
						}
					}

					// Any failure here closes the status dialog and returns without navigating,
					// even though the orders have already loaded.
					LoadAlternateLookupDataResponseMessage alternateLookupResponse;
					try
					{
						alternateLookupResponse = await dataCommunicationService.LoadAlternateLookupData(itemIDList);
					}
					catch (Exception ex)
					{
						loggingService.LogEvent(nameof(PickingOrderSearchPageViewModel) + ".LoadOrder", "Exception occured during task execution of sending load alternate lookup data request. caught exception: " + ex.Message);
						alternateLookupResponse = null;
					}
					IEnumerable<AlternateLookup> alternateLookupList;

					if (alternateLookupResponse != null)
					{
						if (alternateLookupResponse.Error == false)
						{
							alternateLookupList = alternateLookupResponse.AlternateLookups;
						}
						else
						{
							eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
							await ShowErrorDialog("Order Load Error", "Error loading alternate lookup data for items.", alternateLookupResponse);
							return;
						}
					}
					else
					{
						eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
						await ShowAlertDialog("Order Load Error", "No response received from loading alternate lookup data.", "OK");
						return;
					}

					// Each loaded order gets the iteration id of every group that has a row with
					// its order number. The inner break stops at the first match within a group.
					if (isUsingWaves)
					{
						foreach (PickableOrder order in orders)
						{
							foreach (WaveOrderModelGroup orderIteration in RetrievedWaveOrders)
							{
								foreach (OrderListViewModel orderData in orderIteration)
								{
									if (order.OrderNumber == orderData.OrderNumber)
									{
										order.WaveIterations.Add(orderIteration.IterationId);
										break;
									}
								}
							}
						}
					}

					// Passes the loaded locations, orders and license plates to
					// OrderItemPickingPage. The lookup list is added only when the response held
					// one.
					var navParams = new NavigationParameters();
					navParams.Add("ItemLocations", inventoryData);
					navParams.Add("OrdersToPick", orders);
					navParams.Add("LicensePlatesToPickFrom", licensePlates);

					if (alternateLookupList != null)
					{
						navParams.Add("AlternateLookupsList", alternateLookupList);
					}

					eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

					//Move to the OrderItemPickingPage to move through the pick lines for the order.
					await NavigateToNewPage("OrderItemPickingPage", navParams);
				}
				else
				{
					eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
					await ShowAlertDialog("Order Load Error", "Unable to proceed with any of the selected orders for picking.", "OK");
				}
			}
			else
			{
				await ShowAlertDialog("No Orders Selected", "At least one sales order must be selected for picking.", "OK");
			}
		}

		/// <summary>
		/// When showing the filters, each control is made visible only if it has choices.
		/// FiltersList always holds "None", so its threshold is above 1. The order type picker
		/// stays hidden in wave mode. Hiding sets all three controls invisible.
		/// </summary>
		private void ShowFilterControls()
		{
			if (!filterControlsVisible)
			{
				//Show the filter controls from the current settings.
				if (FiltersList.Count() > 1)
				{
					ShowSearchFilters = true;
				}
				else
				{
					ShowSearchFilters = false;
				}

				if (OrderTypesList.Count() > 0)
				{
					OrderTypeVisible = true;
				}
				else
				{
					OrderTypeVisible = false;
				}

				if(isUsingWaves)
				{
					OrderTypeVisible = false;
					
					if(WaveDefinitionsList.Count > 0)
					{
						ShowWaveDefinitionFilter = true;
					}
					else
					{
						ShowWaveDefinitionFilter = false;
					}
				}
				else
				{
					ShowWaveDefinitionFilter = false;
				}

				filterControlsVisible = true;
				ShowFilterControlsText = "Hide Filter Controls";
			}
			else
			{
				//Disable filter controls from being shown when searching for orders.
				OrderTypeVisible = false;
				ShowWaveDefinitionFilter = false;
				ShowSearchFilters = false;
				filterControlsVisible = false;
				ShowFilterControlsText = "Show Filter Controls";
			}

			RaisePropertyChanged("OrderTypeVisible");
			RaisePropertyChanged("ShowSearchFilters");
			RaisePropertyChanged("ShowFilterControlsText");
			RaisePropertyChanged("ShowWaveDefinitionFilter");
		}

		/// <summary>
		/// Scans are ignored while any dialog is shown. They are processed only when
		/// TriggerButtonActionForBarcodeScan returns false. The switch has only a default case, so
		/// any focused control leads to a search with the scanned text. This runs on the main
		/// thread because it updates bound properties.
		/// </summary>
		private void BarcodeScanned(BarcodeScanData barcodeScanData)
		{
			if (DialogShown == false && pageDialogShown == false)
			{
				if (TriggerButtonActionForBarcodeScan(barcodeScanData, out string triggerValue) == false)
				{
					if (barcodeScanData.UseSourceControlID == true)
					{
						controlWithFocus = barcodeScanData.SourceControlID;
					}

					switch (controlWithFocus)
					{
						default:
							Device.BeginInvokeOnMainThread(() =>
							{
								//Remove the control focus when a barcode scan is processed.
								eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, false));

								OrdersToSearchFor = barcodeScanData.BarcodeData;
								RaisePropertyChanged(nameof(OrdersToSearchFor));
								SearchForOrders();
							});
							break;
					}
				}
			}
		}

		/// <summary>
		/// Replays the remembered operation once, then clears it after the call returns.
		/// </summary>
		private void ServerReconnect()
		{
			switch (lastServerOperation)
			{
				case ServerOperation.None:
					break;
				case ServerOperation.OrderSearch:
					SearchForOrders();
					lastServerOperation = ServerOperation.None;
					break;
				case ServerOperation.OrderLoad:
					LoadOrder();
					lastServerOperation = ServerOperation.None;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Control 0 is the search entry, the same id that SearchForOrders refocuses. Completed
		/// entries on other controls are ignored.
		/// </summary>
		private void ControlEntryComplete(int controlID)
		{
			if (controlID == 0)
			{
				SearchForOrders();
			}
		}

		/// <summary>
		/// The base handler runs first. Camera scan results from a dialog closed with
		/// "ScanComplete" then go through the same path as hardware scans.
		/// </summary>
		protected override void DialogClosed(IDialogResult result)
		{
			base.DialogClosed(result);

			if (result.Parameters.ContainsKey("ScanComplete"))
			{
				BarcodeScanData barcodeScanData = GetCameraScanResults(result);

				if (barcodeScanData != null)
				{
					BarcodeScanned(barcodeScanData);
				}
			}
		}

		/// <summary>
		/// If TempDisableWavePicking is present, flat mode is forced whatever its value, and the
		/// value is stored in tempDisableWavePicking. Otherwise wave mode needs both the company
		/// Waves feature and the app's EnableWavePicking setting.
		/// </summary>
		public override void Initialize(INavigationParameters parameters)
		{
			base.Initialize(parameters);

			if (parameters.TryGetValue("TempDisableWavePicking", out tempDisableWavePicking) == true)
			{
				isUsingWaves = false;
				ShowWaveOrders = false;
				ShowWaveDefinitionFilter = false;
			}
			else
			{
				if(configurationService.CompanyConfiguration.EnabledFeatures.Waves == true && configurationService.AppSettings.Picking.EnableWavePicking == true)
				{
					isUsingWaves = true;
					ShowWaveOrders = true;
					ShowWaveDefinitionFilter = true;
					OrderTypeVisible = false;
					RaisePropertyChanged("OrderTypeVisible");
				}
				else
				{
					isUsingWaves = false;
					ShowWaveOrders = false;
					ShowWaveDefinitionFilter = false;
				}
			}

			RaisePropertyChanged("ShowWaveOrders");
			RaisePropertyChanged("ShowWaveDefinitionFilter");
		}

		/// <summary>
		/// ignoreNavigatedTo skips exactly one call and then clears itself.
		/// </summary>
		public override void OnNavigatedTo(INavigationParameters parameters)
		{
			if (ignoreNavigatedTo)
			{
				ignoreNavigatedTo = false;
				return;
			}

			base.OnNavigatedTo(parameters);

			// Subscriptions are made only on forward or back navigation, and their tokens are
			// queued in ApplicationCommon. Hardware scan events are subscribed only when the
			// camera scanner is off, since camera results arrive through DialogClosed.
			if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
			{
				if (CameraScannerEnabled == false)
				{
					ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
				}

				ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));

				ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
			}

			// A new wave definition list clears the temporary disable. The list is rebuilt with
			// "All" (id 0) first, and "All" is selected.
			if (parameters.TryGetValue("WaveDefinitionFilters", out List<BrisaRex.DataObjects.WaveDefinitionFilterData> waveDefinitionFilters) == true)
			{
				tempDisableWavePicking = false;

				WaveDefinitionsList.Clear();
				WaveDefinitionsList.Add(new BrisaRex.DataObjects.WaveDefinitionFilterData()
				{
					InternalId = 0,
					Name = "All"
				});

				foreach (WaveDefinitionFilterData waveConfig in waveDefinitionFilters)
				{
					WaveDefinitionsList.Add(waveConfig);
				}

				SelectedWaveDefinition = WaveDefinitionsList.FirstOrDefault();
				RaisePropertyChanged("SelectedWaveDefinition");
			}

			// Realigns the mode with the app setting when the Waves feature is on and the mode is
			// not temporarily disabled. For example, turning EnableWavePicking off in settings
			// leaves isUsingWaves true, which differs from the setting, so the page switches to
			// flat mode.
			if(tempDisableWavePicking == false && 
				configurationService.CompanyConfiguration.EnabledFeatures.Waves == true && 
				isUsingWaves != configurationService.AppSettings.Picking.EnableWavePicking)
			{
				ToggleWavePicking();
			}
		}
	}
}
