using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    public class ManufactureOrderSearchPageViewModel : ViewModelBase
    {
        protected int controlWithFocus;
        protected List<OrderInformation> orderInfoList;
        private enum ServerOperation { None, OrderSearch, LoadWorkOrder, PickToBuildOrder }
        private ServerOperation lastServerOperation;

        #region Public Constructor
        public ManufactureOrderSearchPageViewModel(INavigationService navigationService, IConfigurationService configurationService, ILoggingService loggingService, IEventAggregator eventAggregator, IDataCommunicationService dataCommunicationService, IDialogService dialogService, IPageDialogService pageDialogService) :
            base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            // -1 means no control has focus, and scanned data then falls to the default handling.
            controlWithFocus = -1;
            orderInfoList = new List<OrderInformation>();

            //Create the orders retrieval list
            RetrievedOrders = new ObservableCollection<ManufactureOrderListViewModel>();

            //Create our commands
            SearchForOrdersCommand = new DelegateCommand(SearchForOrders);
            LoadWorkOrderCommand = new DelegateCommand(LoadWorkOrder);
            PickToBuildCommand = new DelegateCommand(PickToBuildOrder);
            SettingsCommand = new DelegateCommand(ShowManufactureSettings);

            //Set the filter options for the company configuration
            FiltersList = new List<string>();
            // "None" is always the first entry and means no custom filter; the filter picker is
            // shown only if the company configuration defines at least one custom filter.
            FiltersList.Add("None");
            ShowSearchFilters = false;
            foreach (var filter in configurationService.CompanyConfiguration.ManufactureConfiguration.CustomSearchFilters)
            {
                FiltersList.Add(filter.FilterName);
                ShowSearchFilters = true;
            }
            SelectedFilter = "None";
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets retrieved orders list
        /// </summary>
        public ObservableCollection<ManufactureOrderListViewModel> RetrievedOrders { get; private set; }

        /// <summary>
        /// Gets or sets the orders to search for
        /// </summary>
        public string OrdersToSearchFor { get; set; }

        public List<string> FiltersList { get; set; }

        public string SelectedFilter { get; set; }

        public bool ShowSearchFilters { get; set; }

        /// <summary>
        /// Gets the search for orders command
        /// </summary>
        public DelegateCommand SearchForOrdersCommand { get; private set; }

        /// <summary>
        /// Gets the pick to build command
        /// </summary>
        public DelegateCommand PickToBuildCommand { get; private set; }

        /// <summary>
        /// Gets the load order command
        /// </summary>
        public DelegateCommand LoadWorkOrderCommand { get; private set; }

        /// <summary>
        /// Gets the settings command
        /// </summary>
        public DelegateCommand SettingsCommand { get; private set; }

        /// <summary>
        /// Gets whether an orders selected in the search results has a WIP status (not a WIP order)
        /// </summary>
        public bool IsNotWIPOrder
        {
            get
            {
                if (RetrievedOrders.Count > 0)
                {
                    var selectedOrder = RetrievedOrders.FirstOrDefault(x => x.IsSelected);
                    if (selectedOrder != null)
                    {
                        // Reaching this point means a selected item exists, so the repeated lookup
                        // cannot return null.
                        if (!RetrievedOrders.FirstOrDefault(x => x.IsSelected).IsWIP)
                        {
                            return true; // IsWIP is not visible but triggers from subscription event. XAML binding uses IsNotWIPOrder
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Gets whether an orders selected in the search results has a WIP status (is a WIP order)
        /// </summary>
        public bool IsWIPOrder
        {
            get
            {
                if (RetrievedOrders.Count > 0)
                {
                    var selectedOrder = RetrievedOrders.FirstOrDefault(x => x.IsSelected);
                    if (selectedOrder != null)
                    {
                        if (RetrievedOrders.FirstOrDefault(x => x.IsSelected).IsWIP)
                        {
                            return true; // IsWIP is not visible but triggers from subscription event. XAML binding uses IsNotWIPOrder
                        }
                    }
                }
                return false;
            }
        }
        #endregion

        #region Command Handlers
        private async void ShowManufactureSettings()
        {
            await NavigateToNewPage("ManufactureSettingsPage");
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Sends a request to the server to retrieve orders information for the provided search parameters
        /// </summary>
        private async void SearchForOrders()
        {
            //If this is a fresh search, clear the orders retrieval list
            if (string.IsNullOrWhiteSpace(OrdersToSearchFor))
            {
                //Remove the event handler for each model item
                foreach (var orderModel in RetrievedOrders)
                    orderModel.Selected -= OrderModel_Selected;
                // The list is cleared only for an empty search value, which means "all orders"; a
                // typed or scanned number appends to the current results instead.
                orderInfoList.Clear();
                RetrievedOrders.Clear();
            }

            //Validate our search filter is valid
            if (ShowSearchFilters && SelectedFilter != "None")
            {
                var filterObj = configurationService.CompanyConfiguration.ManufactureConfiguration.CustomSearchFilters.FirstOrDefault(x => x.FilterName == SelectedFilter);
                if (filterObj != null && filterObj.SearchValueRequired && string.IsNullOrWhiteSpace(OrdersToSearchFor))
                {
                    await ShowAlertDialog("Invalid Search", $"A search value must be provided when search filter {SelectedFilter} is selected.", "OK");
                    return;
                }
            }

            //Verify we can send network requests
            if (CanSendNetworkRequest())
            {
                bool taskError = false;
                OrderInformationResponseMessage responseMessage = null;
                Task<OrderInformationResponseMessage> task = null;

                if (string.IsNullOrWhiteSpace(OrdersToSearchFor))
                    loggingService.LogDebugEvent(nameof(ManufactureOrderSearchPageViewModel), "Searching for work orders", ApplicationCommon.MinorDebugLogEvent);
                else
                    loggingService.LogDebugEvent(nameof(ManufactureOrderSearchPageViewModel), "Searching for work order " + OrdersToSearchFor+ " using the selected filter of " + SelectedFilter, ApplicationCommon.MinorDebugLogEvent);

                //Create the task that will be run to get the orders information
                ShowDialog("StatusDialog");
                task = dataCommunicationService.GetManufactureOrderInformationAsync(OrdersToSearchFor, SelectedFilter);

                //Create task that handles the result of sending the request and then send subsequent requests as neccessary
                try
                {
                    responseMessage = await task;
                }
                catch (Exception ex)
                {
                    loggingService.LogEvent(nameof(ManufactureOrderSearchPageViewModel) + ".SearchForOrders", "Exception occured during task execution of sending get order information request. caught exception: " + ex.Message + " task exception: " + task.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                    responseMessage = null;
                }
                // The status dialog is closed on every path, including a thrown exception, before
                // any alert is shown, so the alert does not stack behind it.
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                if (responseMessage != null)
                {
                    if (!responseMessage.Error)
                    {
                        // A null or empty order list is treated as "not found" rather than as an
                        // error.
                        if (responseMessage.OrderInformation != null && responseMessage.OrderInformation.Count() > 0)
                        {
                            foreach (OrderInformation orderInfo in responseMessage.OrderInformation)
                            {
                                bool includeResult = false;
                                // A non-empty search value adds to the existing results instead of
                                // replacing them, so orders already in the list are skipped to
                                // avoid duplicates, matched by order number.
                                if (!string.IsNullOrWhiteSpace(OrdersToSearchFor))
                                {
                                    //This is not a new search. The orders number the user selected for load may be part of a prefix search that could include order numbers they don't want to be loaded.
                                    //Add them to our search list only if they are new to our list.
                                    if (orderInfoList.FirstOrDefault(x => x.OrderNumber.Equals(orderInfo.OrderNumber)) == null)
                                        includeResult = true;
                                }
                                else
                                    includeResult = true;
                                if (includeResult)
                                {
                                    orderInfoList.Add(orderInfo);
                                    ManufactureOrderListViewModel orderModel = new ManufactureOrderListViewModel();
                                    orderModel.OrderInternalId = orderInfo.InternalId;
                                    orderModel.OrderNumber = orderInfo.OrderNumber;
                                    orderModel.AssemblyName = orderInfo.AssemblyName;
                                    orderModel.Quantity = orderInfo.Quantity;
                                    orderModel.Built = orderInfo.Built;
                                    orderModel.IsWIP = orderInfo.IsWIP;
                                    // The display text is optional extra data from the sales
                                    // system; when the key is absent, ExtraData is left unset.
                                    if (orderInfo.SalesSystemExtraData.TryGetValue("MobileExtraDataDisplayText", out string salesSystemData))
                                        orderModel.ExtraData = salesSystemData;
                                    orderModel.Selected += OrderModel_Selected;
                                    RetrievedOrders.Add(orderModel);
                                }
                            }
                        }
                        else
                        {
                            if (string.IsNullOrWhiteSpace(OrdersToSearchFor))
                                await ShowAlertDialog("Order(s) Not Found", "No orders could be found when searching for all orders.", "OK");
                            else
                                await ShowAlertDialog("Order(s) Not Found", $"No orders could be found when searching for {OrdersToSearchFor}.", "OK");

                            //Clear our the search orders entry and set our focus to it after no results
                            OrdersToSearchFor = "";
                            RaisePropertyChanged(nameof(OrdersToSearchFor));
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                        }
                    }
                    else
                    {
                        await ShowErrorDialog("Request Error", "Error occurred while processing request for orders.", responseMessage);

                        //Clear our the search orders entry and set our focus to it after error
                        OrdersToSearchFor = "";
                        RaisePropertyChanged(nameof(OrdersToSearchFor));
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                    }
                }
                else
                {
                    // When the request threw, the exception has already been logged, so the user
                    // is not also told that no response arrived.
                    if (!taskError)
                        await ShowAlertDialog("Submit Error", "No response received from server.", "OK");

                    //Clear our the search orders entry and set our focus to it after no reponse
                    OrdersToSearchFor = "";
                    RaisePropertyChanged(nameof(OrdersToSearchFor));
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                }
            }
            else
            {
                if (dataCommunicationService.ConnectionClosed)
                    lastServerOperation = ServerOperation.OrderSearch;
                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// Attempts to load the selected work order
        /// </summary>
        private async void LoadWorkOrder()
        {
            //Get our selected orders
            OrderLoadRequestData selectedOrder = null;
            foreach (ManufactureOrderListViewModel orderModel in RetrievedOrders)
            {
                if (orderModel.IsSelected)
                {
                    // Matched by internal id rather than order number, because orderInfoList holds
                    // the full OrderInformation, which carries the order type and extra data the
                    // load request needs.
                    OrderInformation orderInfo = orderInfoList.FirstOrDefault(x => x.InternalId.Equals(orderModel.OrderInternalId));
                    if (orderInfo != null)
                    {
                        loggingService.LogDebugEvent(nameof(ManufactureOrderSearchPageViewModel), "Order " + orderModel.OrderNumber + " selected for manufacturing. Internal ID: "+orderModel.OrderInternalId.ToString(), ApplicationCommon.MinorDebugLogEvent);
                        selectedOrder = new OrderLoadRequestData(orderModel.OrderInternalId, orderModel.OrderNumber, orderInfo.OrderType, orderInfo.SalesSystemExtraData);
                        // Only the first selected order with matching order information is loaded;
                        // the selection handler keeps at most one selected anyway.
                        break;
                    }
                }
            }

            //Verify we have selected an order
            if (selectedOrder != null)
            {
                loggingService.LogDebugEvent(nameof(ManufactureOrderSearchPageViewModel), "Attempting to loading selected orders for manufacturing", ApplicationCommon.MinorDebugLogEvent);
                bool taskError = false;
                ShowDialog("StatusDialog");

                ManufactureOrderResponseMessage responseMessage = null;
                Task<ManufactureOrderResponseMessage> task = dataCommunicationService.GetManufactureOrderAsync(selectedOrder);
                try
                {
                    responseMessage = await task;
                }
                catch (Exception ex)
                {
                    loggingService.LogEvent(nameof(ManufactureOrderSearchPageViewModel) + ".LoadWorkOrder", "Exception occured during task execution of sending get manufacture order request. caught exception: " + ex.Message + " task exception: " + task.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                    responseMessage = null;
                    // The status dialog is closed here because the null-response branch below
                    // skips closing it when taskError is set.
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                }
                if (responseMessage != null)
                {
                    if (!responseMessage.Error)
                    {
                        // Get components and load alternate lookup data for scanned items.
                        List<int> items = new List<int>(); // Create a list of item IDs in the manufacture order
                        // Duplicate item ids are dropped so that each item's alternate lookups are
                        // requested only once, even when it appears on several assembly lines.
                        foreach (ManufacturingItem mi in responseMessage.Order.AssemblyItems)
                        {
                            if (!items.Contains(mi.InventoryItem.InternalID))
                            {
                                items.Add(mi.InventoryItem.InternalID);
                            }
                        }

                        // Get alternate lookup data for the items on the manufacture order and navigate to manufacture workflow
                        LoadAlternateLookupDataResponseMessage responseMessage2 = null;
                        try
                        {
                            responseMessage2 = await dataCommunicationService.LoadAlternateLookupData(items);
                        }
                        catch (Exception ex)
                        {
                            loggingService.LogEvent(nameof(ManufactureOrderSearchPageViewModel) + ".LoadWorkOrder", "Exception occured during task execution of sending load alternate lookup data request. caught exception: " + ex.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                            responseMessage2 = null;
                        }
                        if(responseMessage2 != null)
                        {
                            if(!responseMessage2.Error)
                            {
                                IEnumerable<AlternateLookup> alternateLookupsList = responseMessage2.AlternateLookups;
                                var parameter = new NavigationParameters();

                                // Pass the Alternate Lookups to the work order status page
                                if (alternateLookupsList != null)
                                {
                                    // Use same parameter name as used elsewhere in the app
                                    parameter.Add("AlternateLookupsList", alternateLookupsList);
                                }

                                // Pass the Item Locations to the work order status page
                                parameter.Add("ItemLocations", responseMessage.InventoryData);

                                // Pass the Manufacturing Order to the work order status page
                                parameter.Add("ManufacturingOrder", responseMessage.Order);

                                // A new, empty validation queue is set before navigating, so the
                                // workflow session never starts with validations left from an
                                // earlier order.
                                ManufactureWorkflowCommon.QueuedInventoryNumberValidations = new Queue<ValidateInventoryNumberRequestMessage>();

                                // Navigate to manufacture workflow page
                                await NavigateToNewPage("WorkOrderStatusPage", parameter);

                                // Close Loading manufacturing order Dialog (Startaing the Manufacturing Session)
                                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            }                           
                            else
                            {
                                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                await ShowErrorDialog("Request Error", "Error loading alternate lookup data for items.", responseMessage2);
                            }
                        }
                        else
                        {
                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            await ShowAlertDialog("Request Error", "No response received from loading alternate lookup data.", "OK");
                        }
                    }
                    else
                    {
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                        await ShowErrorDialog("Request Error", "Request error occurred loading selected order(s).", responseMessage);
                    }
                }
                else if (!taskError)
                {
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    await ShowAlertDialog("Request Error", "No response received from server.", "OK");
                }
            }
            else
            {
                await ShowAlertDialog("No Orders Selected", "At least one order must be selected for manufacturing.", "OK");
            }
        }

        /// <summary>
        /// Attempts to pick to build the selected order
        /// </summary>
        private async void PickToBuildOrder()
        {
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// This method listens for barcode scan events and handles them as available.
        /// </summary>
        /// <param name="barcodeScanData">The barcode scan data that was scanned.</param>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            //Ignore this if we are already displaying a dialog.
            if (DialogShown || pageDialogShown)
                return;

            //Set the control with focus if a control id was sent as the item with focus otherwise keep our current control focus
            if (barcodeScanData.UseSourceControlID == true)
                controlWithFocus = barcodeScanData.SourceControlID;

            //Using the control id specified in the scan data, handle the scanned data
            switch (controlWithFocus)
            {
                // Every control id ends up here, so any scan is treated as an order number and
                // starts a search.
                default:
                    //Update the order number to search for entry with scanned data
                    OrdersToSearchFor = barcodeScanData.BarcodeData;
                    RaisePropertyChanged(nameof(OrdersToSearchFor));

                    //Send request on main thread and do not request focus on the control after
                    Device.BeginInvokeOnMainThread(() => { eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, false)); SearchForOrders(); });
                    break;
            }
        }

        /// <summary>
        /// Event handler for when a user has completed data entry for a control
        /// </summary>
        /// <param name="controlID">The control that has completed its entry</param>
        private void ControlEntryComplete(int controlID)
        {
            //Using the control id specified in the arguments, handle the entered data
            switch (controlID)
            {
                // Control 0 is the order number entry, the same id that the focus requests in
                // SearchForOrders target.
                case 0:
                    //Search for orders request
                    SearchForOrders();
                    break;
            }
        }

        /// <summary>
        /// Replays the one operation that was deferred when the connection was closed, then clears
        /// it so a second reconnect event does not repeat it. Only the order search path ever
        /// records an operation, so the other cases run only if something else sets
        /// lastServerOperation.
        /// </summary>
        private void ServerReconnect()
        {
            switch (lastServerOperation)
            {
                case ServerOperation.OrderSearch:
                    SearchForOrders();
                    lastServerOperation = ServerOperation.None;
                    break;
                case ServerOperation.LoadWorkOrder:
                    LoadWorkOrder();
                    lastServerOperation = ServerOperation.None;
                    break;
                case ServerOperation.PickToBuildOrder:
                    PickToBuildOrder();
                    lastServerOperation = ServerOperation.None;
                    break;
            }
        }

        /// <summary>
        /// Handles the control focus event
        /// </summary>
        /// <param name="eventData">The event data</param>
        protected virtual void ControlFocused((int, bool) eventData)
        {
            // Item1 is the control id and Item2 says whether it gained focus; losing focus resets
            // to -1.
            if (eventData.Item2)
                controlWithFocus = eventData.Item1;
            else
                controlWithFocus = -1;
        }

        /// <summary>
        /// Event handler for when the selection is changed on an order item
        /// </summary>
        protected virtual void OrderModel_Selected(object sender, EventArgs e)
        {
            //Disable the selection on all other items other than the item the selection was set on
            for (int i = RetrievedOrders.Count - 1; i >= 0; i--)
            {
                if (!RetrievedOrders[i].Equals(sender))
                {
                    //Reset the selected flag on the model
                    ManufactureOrderListViewModel tempItem = RetrievedOrders[i];
                    tempItem.SetSelected(false);

                    //Remove the item from the list and then re-add it so it will update its display
                    RetrievedOrders.Remove(tempItem);
                    RetrievedOrders.Insert(i, tempItem);
                }
            }

            //Raise binding updates for the IsWIP options
            RaisePropertyChanged(nameof(IsNotWIPOrder));
            RaisePropertyChanged(nameof(IsWIPOrder));
        }
        #endregion

        #region Dialog Handlers
        /// <summary>
        /// Event handler for the closing of a dialog being shown
        /// </summary>
        /// <param name="result">The result of the dialog being shown</param>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            // Camera scan results come back as dialog parameters and take the same path as
            // hardware scans.
            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                BarcodeScanData cameraScanResults = GetCameraScanResults(result);
                if (cameraScanResults != null)
                    BarcodeScanned(cameraScanResults);
            }
        }
        #endregion

        #region Interface Implementation
        /// <summary>
        /// Handles clean up actions when navigating away from this page to another page.
        /// </summary>
        /// <param name="parameters">The navigation parameters.</param>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // The results are dropped when the page is left, so a return shows an empty list. Item
            // Selected handlers are not detached here.
            orderInfoList.Clear();
            RetrievedOrders.Clear();
        }

        /// <summary>
        /// Handles actions when this page is navigated to.
        /// </summary>
        /// <param name="parameters">The navigation parameters.</param>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            //Only wire up events if we are going forward or back, the other pages being navigated to will manage the cleanup and wiring up of subscriptions as needed if we are pushing/popping new pages
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                //Subscribe to the action required events that can occur. If the camera scanner is enabled, the event will be subscribed from the base class and will prevent subscribing the event here.
                if (!CameraScannerEnabled)
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
            }
        }
        #endregion
    }
}
