using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Prism.Navigation;
using Prism.Events;
using MisaVio.Services;
using BrisaRex.Services;
using Prism.Services.Dialogs;
using Prism.Services;
using BrisaRex.DataObjects;
using MisaVio.Models;
using MisaVio.Common;
using MisaVio.DataObjects;
using Prism.Commands;
using MisaVio.Events;
using Xamarin.Forms;
using System.Linq;
using BrisaRex.ResponseMessageObjects;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Class providing functionality for the Receiving Order Search view.
    /// </summary>
    public class ReceivingOrderSearchPageViewModel : OrderSearchCommonViewModel
    {
        #region Constructors

        /// <summary>
        /// Constructor for the ReceivingOrderSearchPageViewModel class.
        /// </summary>
        /// <param name="navigationService">NavigationService instance used to provide navigation services to the view model.</param>
        /// <param name="configurationService">ConfigurationService instance used to provide application configuration info.</param>
        /// <param name="loggingService">LoggingService instance used to provide logging services.</param>
        /// <param name="eventAggregator">EventAggregator instance used for event publish/subscribe support.</param>
        /// <param name="dataCommunicationService">DataCommunicationService instance used for sending/receiving data.</param>
        /// <param name="dialogService">DialogService instance used for showing application dialogs.</param>
        /// <param name="pageDialogService">PageDialogService instance used for showing application pop-up dialogs.</param>
        public ReceivingOrderSearchPageViewModel(INavigationService navigationService,
            IConfigurationService configurationService, ILoggingService loggingService,
            IEventAggregator eventAggregator, IDataCommunicationService dataCommunicationService,
            IDialogService dialogService, IPageDialogService pageDialogService)
            :base(navigationService, configurationService, loggingService, dataCommunicationService, eventAggregator, dialogService, pageDialogService)
        {
            // orderInfoList keeps the raw OrderInformation behind each row of RetrievedOrders;
            // LoadOrder looks orders up here by internal ID, so the two lists must be added to and
            // cleared together.
            orderInfoList = new List<OrderInformation>();
            SourceHeader = "Vendor";

            // Let the binding engine know about the changes to SourceHeader
            RaisePropertyChanged("SourceHeader");
            // LoadOrderText is raised without being set here, so bindings pick up whatever value
            // it already has.
            RaisePropertyChanged("LoadOrderText");

            SearchForOrdersCommand = new DelegateCommand(SearchForOrders);
            LoadOrderCommand = new DelegateCommand(LoadOrder);
            SettingsCommand = new DelegateCommand(ShowReceivingSettings);

            // Set up the order types list
            SetupOrderTypes();

            // Add the "None" option to the filters first
            FiltersList = new List<string>();
            // "None" must be the first entry and the default; SearchForOrders treats it as meaning
            // no custom filter is applied.
            FiltersList.Add("None");

            // Set the flag to hide the filters and assume that it will be hidden
            ShowSearchFilters = false;

            // Check to see if any custom search filters have been configured
            foreach (CustomSearchFilter searchFilter in configurationService.CompanyConfiguration.ReceivingConfiguration.CustomSearchFilters)
            {
                // ShowSearchFilters becomes true only when at least one custom filter is
                // configured; with none, the list holds only "None".
                FiltersList.Add(searchFilter.FilterName);
                
                // A filter has been configured so indicate that the filters should be shown
                ShowSearchFilters = true;
            }

            // SelectedFilter is passed to the server on every search, so it must always name an
            // entry of FiltersList.
            SelectedFilter = "None";

            // Set the flag to indicate whether the pickable flag should be checked when constructing new license plates
            defaultIsPickableForLicensePlate = configurationService.CompanyConfiguration.LicensePlateConfiguration.DefaultIsPickableFlag;
        }

        #endregion

        #region Public properties
        /// <summary>
        /// Returns the command to retrieve order information for the search terms.
        /// </summary>
        public DelegateCommand SearchForOrdersCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns the command to load the order corresponding to the provided information.
        /// </summary>
        public DelegateCommand LoadOrderCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns the command used to show the receiving settings page.
        /// </summary>
        public DelegateCommand SettingsCommand
        {
            get;
            private set;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Shows the receiving settings configuration page.
        /// </summary>
        private async void ShowReceivingSettings()
        {
            NavigationParameters parameters = new NavigationParameters();
            parameters.Add("ReceivingOperation", receivingOperation);
            parameters.Add("DefaultIsPickableForLP", defaultIsPickableForLicensePlate);
            await NavigateToNewPage("ReceivingSettingsPage", parameters);
        }

        /// <summary>
        /// Sets up the supported order types.
        /// </summary>
        private void SetupOrderTypes()
        {
            // With one configured type the selector is hidden and that type is forced; with two or
            // three, "All" is appended and chosen. The "All" entry's position therefore differs
            // from the unconfigured case, where it comes first.
            OrderTypesList = new List<string>();
            if (configurationService.CompanyConfiguration.ReceivingConfiguration.SupportedOrderTypes.Count() > 0)
            {
                if (configurationService.CompanyConfiguration.ReceivingConfiguration.SupportedOrderTypes.Contains(OrderInformation.OrderInformationType.PurchaseOrder))
                {
                    OrderTypesList.Add("Purchase Order");
                }

                if (configurationService.CompanyConfiguration.ReceivingConfiguration.SupportedOrderTypes.Contains(OrderInformation.OrderInformationType.TransferOrder))
                {
                    OrderTypesList.Add("Transfer Order");
                }

                if (configurationService.CompanyConfiguration.ReceivingConfiguration.SupportedOrderTypes.Contains(OrderInformation.OrderInformationType.ReturnAuthorization))
                {
                    OrderTypesList.Add("Return Authorization");
                }

                // A configuration that lists only types other than these three leaves the list
                // empty and SelectedOrderType unset.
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
                // With no configured types the default omits Return Authorization, so return
                // orders are only searchable when configured.
                OrderTypesList.Add("All");
                OrderTypesList.Add("Purchase Order");
                OrderTypesList.Add("Transfer Order");
                OrderTypeVisible = true;
                SelectedOrderType = "All";
            }
        }

        /// <summary>
        /// Sends a request to the server to get information about orders that meet the provided search criteria.
        /// </summary>
        private async void SearchForOrders()
        {
            // Set only when the awaited request throws, to tell a thrown failure, already logged,
            // from a plain null reply, which gets its own alert.
            var networkError = false;

            // If no search value was provided clear the previously retrieved orders
            if (string.IsNullOrWhiteSpace(OrdersToSearchFor))
            {
                // Clear the list of OrderInformation objects.
                foreach (OrderListViewModel orderModel in RetrievedOrders)
                {
                    // Handlers are detached before the rows are dropped so discarded rows no
                    // longer call back into this view model.
                    orderModel.Selected -= OrderModel_Selected;
                }

                // A blank search resets the results, so a blank search lists all receivable orders
                // instead of appending to earlier results.
                orderInfoList.Clear();

                // Clear the list of order information.
                RetrievedOrders.Clear();
            }

            // If filters are used then check the configuration to see if the search value is required
            if (ShowSearchFilters && SelectedFilter != "None")
            {
                // An unknown filter name yields null and is treated as not requiring a search
                // value.
                CustomSearchFilter filter = configurationService.CompanyConfiguration.ReceivingConfiguration.CustomSearchFilters.FirstOrDefault(x => x.FilterName == SelectedFilter);
                if (filter != null && filter.SearchValueRequired)
                {
                    if (string.IsNullOrWhiteSpace(OrdersToSearchFor))
                    {
                        await ShowAlertDialog("Invalid Search", $"A search value must be provided when search filter {SelectedFilter} is selected.", "OK");
                        return;
                    }
                }
            }

            // When this is false no request is sent and no status dialog is shown.
            if (CanSendNetworkRequest())
            {
                Task<OrderInformationResponseMessage> retrieveOrderInfoTask;
                OrderInformationResponseMessage orderInfoResponseMessage;

                if (string.IsNullOrWhiteSpace(OrdersToSearchFor))
                {
                    loggingService.LogDebugEvent("ReceivingOrderSearchPageViewModel", $"Searching for all available orders of type {SelectedOrderType}", ApplicationCommon.MinorDebugLogEvent);
                }
                else
                {
                    loggingService.LogDebugEvent("ReceivingOrderSearchPageViewModel", $"Searching for {OrdersToSearchFor} for order of type {SelectedOrderType} using the selected filter of {SelectedFilter}", ApplicationCommon.MinorDebugLogEvent);
                }

                ShowDialog("StatusDialog", null);
                // Blank OrdersToSearchFor is still sent; the server receives it together with the
                // type and filter, and the results are handled as an all-orders search.
                retrieveOrderInfoTask = dataCommunicationService.GetReceivableOrderInformationAsync(OrdersToSearchFor, SelectedOrderType, SelectedFilter);
                
                try
                {
                    orderInfoResponseMessage = await retrieveOrderInfoTask;
                }
                catch (Exception e)
                {
                    loggingService.LogEvent("ReceivingOrderSearchPageViewModel.SearchForOrders", $"Exception occured during task execution of sending get order information request. caught exception: {e.Message} task exception: {retrieveOrderInfoTask.Exception?.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
                    orderInfoResponseMessage = null;
                    networkError = true;
                }

                // Hide the status dialog
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                // Every failure path below clears the entry text and requests focus for control 0
                // so the next scan starts from an empty field.
                if (orderInfoResponseMessage != null)
                {
                    if (!orderInfoResponseMessage.Error)
                    {
                        if (orderInfoResponseMessage.OrderInformation != null && orderInfoResponseMessage.OrderInformation.Count() > 0)
                        {
                            foreach (OrderInformation orderInfo in orderInfoResponseMessage.OrderInformation)
                            {
                                var addToList = false;

                                // If the user has performed a search...
                                if (!string.IsNullOrWhiteSpace(OrdersToSearchFor))
                                {
                                    // Typed or scanned searches accumulate results, so an order
                                    // number already listed is skipped. Searching "PO1" twice
                                    // shows it once, while a blank search adds every returned
                                    // order because the lists were just cleared.
                                    if (orderInfoList.FirstOrDefault(x => x.OrderNumber.Equals(orderInfo.OrderNumber)) == null)
                                    {
                                        addToList = true;
                                    }
                                }
                                else
                                {
                                    addToList = true;
                                }

                                // If the order number isn't represented in the list yet, add it
                                if (addToList)
                                {
                                    orderInfoList.Add(orderInfo);

                                    // Add the order to the list of retrieved orders
                                    OrderListViewModel orderModel = new OrderListViewModel();
                                    orderModel.OrderInternalId = orderInfo.InternalId;
                                    orderModel.OrderNumber = orderInfo.OrderNumber;
                                    orderModel.OrderSource = orderInfo.Source;
                                    orderModel.LineItemCount = orderInfo.LineItemCount;
                                    orderModel.ItemCount = orderInfo.ItemCount;

                                    // The key must exist in SalesSystemExtraData; rows without it
                                    // simply show no extra data.
                                    if (orderInfo.SalesSystemExtraData.TryGetValue("MobileExtraDataDisplayText", out string extraData))
                                    {
                                        orderModel.ExtraData = extraData;
                                    }

                                    // Only subscribe to the selected event for receiving operation types where order selection is allowed
                                    if (receivingOperation == ApplicationCommon.ReceivingOperation.CheckIn ||
                                        receivingOperation == ApplicationCommon.ReceivingOperation.Invoice ||
                                        receivingOperation == ApplicationCommon.ReceivingOperation.Inventory)
                                    {
                                        // For other receiving operations rows are listed without a
                                        // Selected handler, so OrderModel_Selected never runs for
                                        // them.
                                        orderModel.Selected += OrderModel_Selected;
                                    }

                                    RetrievedOrders.Add(orderModel);
                                }
                            }
                        }
                        else
                        {
                            // No orders were found so display an alert dialog
                            if (string.IsNullOrWhiteSpace(OrdersToSearchFor))
                            {
                                await ShowAlertDialog("Order(s) Not Found", $"No orders could be found when searching for {SelectedOrderType} orders.", "OK");
                            }
                            else
                            {
                                await ShowAlertDialog("Order(s) Not Found", $"No orders could be found when searching for {OrdersToSearchFor}.", "OK");
                            }

                            // Clear the text and indicate success so that the entry retains focus
                            OrdersToSearchFor = "";
                            RaisePropertyChanged("OrdersToSearchFor");
                            // The tuple holds control ID 0, the order entry, and true, the success
                            // flag the existing comment mentions.
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                        }
                    }
                    else
                    {
                        var dialogResult = await ShowErrorDialog("Request Error", "Error occurred while processing request for orders.", orderInfoResponseMessage);

                        // Clear the text and indicate success so that the entry retains focus
                        OrdersToSearchFor = "";
                        RaisePropertyChanged("OrdersToSearchFor");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                    }
                }
                else
                {
                    // It's possible that the task reports completion prior to the actual run of all of the statements so check the network error flag
                    if (!networkError)
                    {
                        await ShowAlertDialog("Submit Error", "No response received from server.", "OK");
                    }

                    // Clear the text and indicate success so that the entry retains focus
                    OrdersToSearchFor = "";
                    RaisePropertyChanged("OrdersToSearchFor");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                }
            }
            else
            {
                // If there is a communication problem save the operation so the order can be resent
                if (dataCommunicationService.ConnectionClosed)
                {
                    // Only a closed connection is remembered for replay; ServerReconnect re-runs
                    // the search once the server comes back.
                    lastServerOperation = ServerOperation.OrderSearch;
                }

                // Display the connection status
                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// Sends a request to load the selected order and if the order is loaded successfully navigation
        /// to the page for receiving order items.
        /// </summary>
        private async void LoadOrder()
        {
            OrderLoadRequestData orderLoadRequestData;
            List<OrderLoadRequestData> selectedOrderLoadRequests = new List<OrderLoadRequestData>();
            IEnumerable<AlternateLookup> alternateLookups;

            // Find the selected order or orders. There should only be one order selection allowed.
            foreach (OrderListViewModel orderModel in RetrievedOrders)
            {
                if (orderModel.IsSelected)
                {
                    // Rows are matched to stored orders by internal ID; a selected row with no
                    // stored order is silently left out.
                    OrderInformation orderInfo = orderInfoList.FirstOrDefault(x => x.InternalId.Equals(orderModel.OrderInternalId));

                    if (orderInfo != null)
                    {
                        loggingService.LogDebugEvent("ReceivingOrderSearchPageViewModel", $"Order {orderModel.OrderNumber} selected for receiving. Internal ID: {orderModel.OrderInternalId.ToString()}", ApplicationCommon.MinorDebugLogEvent);
                        orderLoadRequestData = new OrderLoadRequestData(orderModel.OrderInternalId, orderModel.OrderNumber, orderInfo.OrderType, orderInfo.SalesSystemExtraData);

                        // Only request inventory data is used by certain receiving operations
                        if (receivingOperation == ApplicationCommon.ReceivingOperation.Invoice)
                        {
                            // Only Invoice loads inventory data; other operations pass the
                            // inventoryData returned for their request without asking for it.
                            orderLoadRequestData.LoadInventoryData = true;
                        }

                        selectedOrderLoadRequests.Add(orderLoadRequestData);
                    }
                }
            }

            // Check for a valid order being returned
            if (selectedOrderLoadRequests.Count > 0)
            {
                loggingService.LogDebugEvent("ReceivingOrderSearchPageViewModel", "Attempting to loading selected orders for receiving", ApplicationCommon.MinorDebugLogEvent);

                // Show the status dialog
                ShowDialog("StatusDialog", null);

                // Request the order and inventory data to be received
                (List<ReceivableOrder> orders, List<Location> inventoryData) = await ReceivingWorkflowCommon.LoadOrdersToReceive(selectedOrderLoadRequests,
                    configurationService, dataCommunicationService, pageDialogService, eventAggregator, loggingService);

                // LoadOrdersToReceive may reject some selected orders; the next page receives only
                // those it returned.
                if (orders.Count > 0)
                {
                    // Get any alternate lookup data for the order item
                    List<int> itemIds = new List<int>();

                    foreach (ReceivableOrder order in orders)
                    {
                        foreach (ReceivableOrderItem item in order.OrderItems)
                        {
                            // Item IDs are de-duplicated so an item on several orders or lines is
                            // requested once; two orders sharing item 7 send [7].
                            if (!itemIds.Contains(item.InventoryItem.InternalID))
                            {
                                itemIds.Add(item.InventoryItem.InternalID);
                            }
                        }
                    }

                    // Request the alternate lookup data for the items in the order
                    LoadAlternateLookupDataResponseMessage alternateLookupsResponse;
                    try
                    {
                        alternateLookupsResponse = await dataCommunicationService.LoadAlternateLookupData(itemIds);
                    }
                    catch (Exception ex)
                    {
                        loggingService.LogEvent("ReceivingOrderSearchPageViewModel.LoadOrder", "Exception occured during task execution of sending load alternate lookup data request. caught exception: " + ex.Message);
                        alternateLookupsResponse = null;
                    }
                    // A null reply or an error aborts the navigation after closing the status
                    // dialog, leaving the selection intact for another try.
                    if (alternateLookupsResponse != null)
                    {
                        if (!alternateLookupsResponse.Error)
                        {
                            alternateLookups = alternateLookupsResponse.AlternateLookups;
                        }
                        else
                        {
                            // Hide the status dialog
                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                            await ShowErrorDialog("Order Load Error", "Error loading alternate lookup data for items.", alternateLookupsResponse);
                            return;
                        }
                    }
                    else
                    {
                        // Hide the status dialog
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                        await ShowAlertDialog("Order Load Error", "No response received from loading alternate lookup data.", "OK");
                        return;
                    }

                    // Build parameters to send to the next page
                    NavigationParameters parameters = new NavigationParameters();
                    // These keys are read by name on OrderItemReceivingPage, so renaming one
                    // breaks the hand-off.
                    parameters.Add("ItemLocations", inventoryData);
                    parameters.Add("ReceivableOrdersToReceive", orders);
                    parameters.Add("ReceivingOperation", receivingOperation);
                    parameters.Add("DefaultIsPickableForLP", defaultIsPickableForLicensePlate);

                    // Only add the alternate lookups if they were returned
                    if (alternateLookups != null)
                    {
                        parameters.Add("AlternateLookupsList", alternateLookups);
                    }

                    // Hide the status dialog
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                    // Navigate to the next page to receive the order
                    await NavigateToNewPage("OrderItemReceivingPage", parameters);
                }
                else
                {
                    // No orders were returned so remain on the page to search for another order

                    // Hide the status dialog
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                    await ShowAlertDialog("Order Load Error", "Unable to proceed with any of the selected orders for receiving.", "OK");
                }
            }
            else
            {
                // No orders were selected, show an alert
                await ShowAlertDialog("No Orders Selected", "At least one order must be selected for receiving.", "OK");
            }
        }

        #endregion

        #region Event handlers
        /// <summary>
        /// Barcode scan received event handler.
        /// </summary>
        /// <param name="barcodeScanData">BarcodeScanData instance containing the barcode information.</param>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (DialogShown || pageDialogShown)
            {
                return;
            }

            // Check for any button actions
            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out string buttonAction))
            {
                // A scan that maps to a button action is consumed and never used as search text.
                return;
            }

            if (barcodeScanData.UseSourceControlID)
            {
                // Recording the source control keeps focus tracking in line with the control the
                // scan came from.
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            OrdersToSearchFor = barcodeScanData.BarcodeData;
            RaisePropertyChanged("OrdersToSearchFor");

            // The search touches bound collections and dialogs, so it runs on the UI thread; focus
            // is requested with false before the search result is known.
            Device.BeginInvokeOnMainThread(() =>
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, false));
                SearchForOrders();
            });
        }

        /// <summary>
        /// Method triggered when user input has been completed.
        /// </summary>
        /// <param name="controlID">Specifies the control that triggered the event.</param>
        private void ControlEntryComplete(int controlID)
        {
            // If the ticket number entry scenario condition exists start the order search
            if (controlID == 0)
            {
                // Control 0 is the order entry, the same ID used in the focus requests.
                SearchForOrders();
            }
        }

        /// <summary>
        /// Handles the event that is raised when the AppServer reconnects after being disconnected.
        /// </summary>
        private void ServerReconnect()
        {
            // Each replay clears lastServerOperation so a later reconnect cannot resend it;
            // OrderLoad is never set in the shown code.
            switch (lastServerOperation)
            {
                case ServerOperation.OrderSearch:
                    SearchForOrders();

                    // Clear the last server operation so the operation isn't resent again if the server disconnects again
                    lastServerOperation = ServerOperation.None;
                    return;
                case ServerOperation.OrderLoad:
                    LoadOrder();

                    // Clear the last server operation so the operation isn't resent again if the server disconnects again
                    lastServerOperation = ServerOperation.None;
                    return;
            }
        }
        #endregion

        #region Overriden methods
        /// <summary>
        /// Performs the processing required when a dialog that was shown is closed.
        /// </summary>
        /// <param name="result">DialogResult instance containing the result of the dialog.</param>
        protected override void DialogClosed(IDialogResult result)
        {
            // Let the base class clear the flag
            base.DialogClosed(result);

            // Check for the camera dialog being closed
            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                // Check to see if any scan data was returned
                BarcodeScanData barcodeScanData = GetCameraScanResults(result);
                // A camera scan is handed to BarcodeScanned, so it follows the same dialog and
                // button checks as a hardware scan.
                if (barcodeScanData != null)
                {
                    BarcodeScanned(barcodeScanData);
                }
            }
        }
        #endregion

        #region IInitialize implementation

        /// <summary>
        /// Performs initialization tasks for the view model.
        /// </summary>
        /// <param name="parameters">Navigation parameters.</param>
        public override void Initialize(INavigationParameters parameters)
        {
            // If the parameter is absent, receivingOperation keeps its default value, which may
            // not match any operation allowing row selection.
            base.Initialize(parameters);

            // Get the receiving operation
            parameters.TryGetValue("ReceivingOperation", out receivingOperation);
        }

        #endregion

        #region INavigationAware implementation

        /// <summary>
        /// This method executes when the view is navigated to and provides the navigation parameters.
        /// </summary>
        /// <param name="parameters">NavigationParameters instance containing the parameters.</param>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            // If hitting back then skip this method
            if (ignoreNavigatedTo)
            {
                // The flag skips exactly one navigation and resets, so subscriptions are not added
                // twice.
                ignoreNavigatedTo = false;
                return;
            }

            base.OnNavigatedTo(parameters);

            // If this is a backward or forward navigation...
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                // If the camera scanner is not being used then subscribe to the barcode scanner events
                if (!CameraScannerEnabled)
                {
                    // Subscribe to the BarcodeScanEvent event
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }

                // Subscribe to the UserDataEntryCompleteEvent event
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));

                // Subscribe to the server reconnect event
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
            }

            // Check for the flag to indicate whether the pickable flag should be checked when constructing new license plates
            if (parameters.TryGetValue("DefaultIsPickableForLP", out bool defaultIsPickableForLP))
            {
                // Values coming back from the settings page override the company default for later
                // order loads.
                defaultIsPickableForLicensePlate = defaultIsPickableForLP;
            }
        }

        #endregion

        #region Private fields
        /// <summary>
        /// Holds the one operation to replay on reconnect; None means nothing is pending.
        /// </summary>
        private ServerOperation lastServerOperation = ServerOperation.None;
        private ApplicationCommon.ReceivingOperation receivingOperation;
        private bool defaultIsPickableForLicensePlate;
        #endregion

        private enum ServerOperation
        {
            None = 0,
            OrderSearch = 1,
            OrderLoad = 2
        }
    }
}
