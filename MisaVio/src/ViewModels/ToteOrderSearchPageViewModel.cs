/*
 * Searches the server for pickable orders, lets the user give each listed order a tote number, and
 * then loads the chosen orders and opens the picking page. Orders appear either as one flat list
 * or grouped by wave iteration; isUsingWaves picks the mode, which Initialize sets and
 * OnNavigatedTo re-checks against the app settings. Input arrives through bound commands and
 * through event-aggregator events (barcode scans, focus changes, entry completion, server
 * reconnect) that OnNavigatedTo subscribes. orderInfoList keeps the full server record behind
 * every row shown, so PickOrder can build load requests from it. The usual order of use is search,
 * then assign totes, then pick.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Xamarin.Essentials;
using Xamarin.Forms;

using BrisaRex;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;

using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Implements IInitialize so that Initialize can choose the wave mode from the navigation
    /// parameters and configuration, separately from the event wiring done in OnNavigatedTo.
    /// </summary>
    public class ToteOrderSearchPageViewModel : ViewModelBase, IInitialize
    {
        #region Member Variables

        /// <summary>
        /// Records which server request to rerun when ServerReconnect fires; None means there is
        /// nothing to retry.
        /// </summary>
        private enum ServerOperation
        {
            None = 0,
            OrderSearch = 1,
            OrderLoad = 2
        }

        /// <summary>
        /// Id of the entry control that last reported focus, taken from
        /// PageCommon.ToteOrderSearchPageControls, or -1 when none has it; BarcodeScanned routes
        /// scan data by this value.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// Set to OrderSearch when a search could not be sent because the connection was closed,
        /// and reset to None after ServerReconnect reruns it.
        /// </summary>
        private ServerOperation lastServerOperation;

        /// <summary>
        /// Chooses between the flat RetrievedOrders list and the grouped RetrievedWaveOrders in
        /// searching, tote assignment and picking.
        /// </summary>
        private bool isUsingWaves;
        // Some error states, like if no wave definitions are retrieved, will disallow running waves regardless of user setting
        // This will allow a page to work around that issue by temporarily disabling waves (such as by adding search filter to retrieved orders)
        private bool tempDisableWavePicking;

        /// <summary>
        /// Backing field for SelectedOrder; AssignToteNumber and PickOrder write it directly and
        /// raise PropertyChanged themselves, which skips the setter's copy of the tote number.
        /// </summary>
        private ToteOrderListViewModel selectedOrder;

        /// <summary>
        /// Full server record for every order added to the visible lists; PickOrder looks rows up
        /// here to get OrderType and SalesSystemExtraData. The reference is readonly, so the list
        /// is cleared and never replaced.
        /// </summary>
        private readonly List<OrderInformation> orderInfoList;
        /// <summary>
        /// Source groups that the SelectedWaveDefinition setter filters into RetrievedWaveOrders;
        /// OnNavigatedFrom clears it.
        /// </summary>
        private List<WaveToteOrderModelGroup> currentRetrievedWaveOrders;
        /// <summary>
        /// Its InternalId goes to the server with each search; 0 stands for the "All" entry that
        /// OnNavigatedTo inserts.
        /// </summary>
        private WaveDefinitionFilterData selectedWaveDefinition;
        #endregion

        #region Constructors

        /// <summary>
        /// Builds the empty collections and commands and fills the search filter list from the
        /// company picking configuration.
        /// </summary>
        public ToteOrderSearchPageViewModel(INavigationService navigationService,
                                            IEventAggregator eventAggregator,
                                            IDialogService dialogService,
                                            IPageDialogService pageDialogService,
                                            IDataCommunicationService dataCommunicationService,
                                            IConfigurationService configurationService,
                                            ILoggingService loggingService)
            : base(eventAggregator, navigationService, configurationService, dialogService, 
                   pageDialogService, dataCommunicationService, loggingService)
        {
            // With -1, a scan that arrives before any focus event falls to the default branch in
            // BarcodeScanned and shows the alert.
            this.controlWithFocus = -1;
            this.orderInfoList = new List<OrderInformation>();
            this.RetrievedOrders = new ObservableCollection<ToteOrderListViewModel>();
            this.RetrievedWaveOrders = new ObservableCollection<WaveToteOrderModelGroup>();
            this.currentRetrievedWaveOrders = new List<WaveToteOrderModelGroup>();
            this.WaveDefinitionsList = new ObservableCollection<WaveDefinitionFilterData>();
            this.SearchForOrdersCommand = new DelegateCommand(this.SearchForOrders);
            // Enabled only while an order is selected; the SelectedOrder setter and
            // AssignToteNumber call RaiseCanExecuteChanged to refresh it.
            this.AssignToteNumberCommand = new DelegateCommand(this.AssignToteNumber, this.CanAssignToteNumber);
            this.PickOrderCommand = new DelegateCommand(this.PickOrder);
            this.SettingsCommand = new DelegateCommand(this.ShowPickingSettings);
            this.ShowFilterControlsCommand = new DelegateCommand(this.ShowFilterControls);

            // "None" is always the first entry; SearchForOrders treats it as no filter, and
            // ShowFilterControls uses a count above 1 to know that a real filter exists.
            this.FiltersList = new List<string>();
            this.FiltersList.Add("None");
            this.ShowSearchFilters = false;
            // Standard filters are added only when enabled. Custom filters below have no Enabled
            // check, so any configured custom filter makes the filter controls visible.
            foreach (StandardSearchFilter ssf in this.configurationService.CompanyConfiguration.PickingConfiguration.StandardSearchFilters)
            {
                if (ssf.Enabled)
                {
                    this.FiltersList.Add(ssf.FilterName);
                    this.ShowSearchFilters = true;
                }
            }
            foreach (CustomSearchFilter csf in this.configurationService.CompanyConfiguration.PickingConfiguration.CustomSearchFilters)
            {
                this.FiltersList.Add(csf.FilterName);
                this.ShowSearchFilters = true;
            }
            // The selected filter name is also sent to the server as the search filter.
            this.SelectedFilter = "None";
            // Matches filterControlsVisible starting as true, so the button first offers to hide
            // the controls.
            this.ShowFilterControlsText = "Hide Filter Controls";
        }

        #endregion

        #region Properties

        /// <summary>
        /// These properties raise no change notification themselves; the methods that change them
        /// call RaisePropertyChanged by name afterwards.
        /// </summary>
        public List<string> FiltersList { get; set; }
        public string SelectedFilter { get; set; }
        public bool ShowSearchFilters { get; set; }
        /// <summary>
        /// Tracks whether the filter controls are shown; only ShowFilterControls flips it.
        /// </summary>
        private bool filterControlsVisible = true;
        public DelegateCommand ShowFilterControlsCommand { get; private set; }
        public string ShowFilterControlsText { get; private set; }

        public DelegateCommand SettingsCommand { get; private set; }

        public DelegateCommand SearchForOrdersCommand { get; private set; }
        public DelegateCommand AssignToteNumberCommand { get; private set; }
        public DelegateCommand PickOrderCommand { get; private set; }
        /// <summary>
        /// Rows shown when wave picking is off.
        /// </summary>
        public ObservableCollection<ToteOrderListViewModel> RetrievedOrders { get; }
        /// <summary>
        /// One group per wave definition name and iteration id. An order that belongs to several
        /// iterations sits in several groups as the same ToteOrderListViewModel instance, so its
        /// selection and tote number are shared across those groups.
        /// </summary>
        public ObservableCollection<WaveToteOrderModelGroup> RetrievedWaveOrders { get; private set; }

        /// <summary>
        /// Blank means search for all available orders; otherwise it is the order value sent to the
        /// server with the selected filter.
        /// </summary>
        public string OrdersToSearchFor { get; set; }
        public string ToteNumber { get; set; }

        /// <summary>
        /// Setting a non-null order copies its tote number into the ToteNumber entry so that it can
        /// be seen or replaced. Setting null leaves ToteNumber unchanged.
        /// </summary>
        public ToteOrderListViewModel SelectedOrder
        {
            get
            {
                return this.selectedOrder;
            }
            set
            {
                this.selectedOrder = value;
                if (this.selectedOrder != null)
                {
                    this.ToteNumber = this.selectedOrder.ToteNumber;
                    RaisePropertyChanged("ToteNumber");
                }

                // Raised on every set, including null, so the assign button disables when the
                // selection is cleared.
                this.AssignToteNumberCommand.RaiseCanExecuteChanged();
            }
        }

        public bool ShowWaveOrders { get; set; }

        public ObservableCollection<WaveDefinitionFilterData> WaveDefinitionsList { get; set; }

        /// <summary>
        /// The setter rebuilds RetrievedWaveOrders from currentRetrievedWaveOrders. Id 0 ("All")
        /// shows every stored group; any other id keeps only groups whose DefinitionId matches. For
        /// a null value or no stored groups the visible groups are left as they are.
        /// </summary>
        public WaveDefinitionFilterData SelectedWaveDefinition
        {
            get
            {
                return this.selectedWaveDefinition;
            }
            set
            {
                this.selectedWaveDefinition = value;

                if (this.selectedWaveDefinition != null && this.currentRetrievedWaveOrders.Any())
                {
                    this.RetrievedWaveOrders.Clear();

                    // 0 is the id of the "All" entry added in OnNavigatedTo.
                    if (this.selectedWaveDefinition.InternalId == 0)
                    {
                        foreach (WaveToteOrderModelGroup waveGroup in this.currentRetrievedWaveOrders)
                        {
                            this.RetrievedWaveOrders.Add(waveGroup);
                        }
                    }
                    else
                    {
                        foreach (WaveToteOrderModelGroup waveGroup in this.currentRetrievedWaveOrders.Where(x => x.DefinitionId == selectedWaveDefinition.InternalId))
                        {
                            this.RetrievedWaveOrders.Add(waveGroup);
                        }
                    }
                }
            }
        }
        #endregion


        #region Public Methods

        /// <summary>
        /// Used as the CanExecute of AssignToteNumberCommand, and checked before a scan or
        /// completed entry in the tote field triggers an assignment.
        /// </summary>
        public bool CanAssignToteNumber()
        {
            if (this.selectedOrder != null)
            {
                return true;
            }

            return false;
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// When showing, search filters appear only if the list holds more than "None", and wave
        /// orders only if waves are on and WaveDefinitionsList is non-empty. When hiding, both are
        /// turned off. All three names are raised at the end because the properties do not notify.
        /// </summary>
        private void ShowFilterControls()
        {
            if (!this.filterControlsVisible)
            { 
                if (this.FiltersList.Count() > 1)
                {
                    this.ShowSearchFilters = true;
                }
                else
                {
                    this.ShowSearchFilters = false;
                }
                if(this.isUsingWaves)
                {
                    if(this.WaveDefinitionsList.Count > 0)
                    {
                        this.ShowWaveOrders = true;
                    }
                    else
                    {
                        this.ShowWaveOrders = false;
                    }
                }
                else
                {
                    this.ShowWaveOrders = false;
                }
                this.filterControlsVisible = true;
                this.ShowFilterControlsText = "Hide Filter Controls";
            }
            else
            {
                this.ShowWaveOrders = false;
                this.ShowSearchFilters = false;
                this.filterControlsVisible = false;
                this.ShowFilterControlsText = "Show Filter Controls";
            }

            RaisePropertyChanged("ShowSearchFilters");
            RaisePropertyChanged("ShowFilterControlsText");
            RaisePropertyChanged("ShowWaveOrders");
        }

        /// <summary>
        /// The flag is added only when set; otherwise the settings page is opened with empty
        /// parameters.
        /// </summary>
        private async void ShowPickingSettings()
        {
            NavigationParameters navParams = new NavigationParameters();

            if (this.tempDisableWavePicking)
            {
                navParams.Add("TempDisableWavePicking", true);
            }

            await NavigateToNewPage("PickingSettingsPage", navParams);
        }

        /// <summary>
        /// Checks a custom filter's required value, verifies the connection, calls the server and
        /// merges the results into the visible lists. A blank search replaces all results. A
        /// specific search appends to the earlier results and skips order numbers already held.
        /// Server task exceptions are caught and logged rather than thrown out of this async void
        /// handler.
        /// </summary>
        private async void SearchForOrders()
        {
            bool taskError = false;

            if(this.ShowSearchFilters && this.SelectedFilter != "None")
            {
                // Only custom filters carry SearchValueRequired; a standard filter name finds no
                // match here, so sf is null and the check is skipped.
                CustomSearchFilter sf = this.configurationService.CompanyConfiguration.PickingConfiguration.CustomSearchFilters.FirstOrDefault(x => x.FilterName == this.SelectedFilter);
                if (sf != null)
                {
                    if (sf.SearchValueRequired && String.IsNullOrWhiteSpace(this.OrdersToSearchFor))
                    {
                        //alert if no order # is provided when searching with a new filter
                        await ShowAlertDialog("Invalid Search", 
                            $"A search value must be provided when search filter {this.SelectedFilter} is selected.", "OK");
                        return;
                    }
                }
            }

            // When a request cannot be sent and the connection is closed, the search is remembered
            // so ServerReconnect can rerun it.
            if (CanSendNetworkRequest() == true)
            {
                if (String.IsNullOrWhiteSpace(this.OrdersToSearchFor))
                {
                    // Lists are cleared only for a blank search, so repeated specific searches
                    // (such as scanning orders one at a time) build up a combined list.
                    this.orderInfoList.Clear();
                    this.RetrievedOrders.Clear();
                    this.RetrievedWaveOrders.Clear();
                }

                if (String.IsNullOrWhiteSpace(this.OrdersToSearchFor))
                {
                    this.loggingService.LogDebugEvent("PickingOrderSearchPageViewModel", "Searching for all available orders", ApplicationCommon.MinorDebugLogEvent);
                }
                else
                {
                    this.loggingService.LogDebugEvent("PickingOrderSearchPageViewModel", $"Searching for {this.OrdersToSearchFor} using the selected filter of {this.SelectedFilter}", ApplicationCommon.MinorDebugLogEvent);
                }

                // The status dialog stays open during the request and is closed through
                // CloseStatusDialogEvent before any alert is shown.
                ShowDialog("StatusDialog");

                OrderInformationResponseMessage orderInformationResponseMessage;
                // When no wave definition is selected, the definition id falls back to 0.
                Task<OrderInformationResponseMessage> orderInformationResponseMessageTask =
                    this.dataCommunicationService.GetPickableOrderInformationAsync(this.OrdersToSearchFor, string.Empty, this.SelectedFilter, this.SelectedWaveDefinition?.InternalId ?? 0, this.isUsingWaves);

                // If awaiting throws, the response becomes null and taskError is set, so the user
                // gets no "No response" alert and the error is only logged.
                try
                {
                    orderInformationResponseMessage = await orderInformationResponseMessageTask;
                }
                catch (Exception ex)
                {
                    this.loggingService.LogEvent("ToteOrderSearchPageViewModel.SearchForOrders",
                        $"Exception occured during task execution of sending get order information request. caught exception: {ex.Message} task exception: {orderInformationResponseMessageTask.Exception?.Message}",
                        BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                    orderInformationResponseMessage = null;
                }

                // Published on every path, including after an exception.
                this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (orderInformationResponseMessage != null)
                {
                    if (orderInformationResponseMessage.Error == false)
                    {
                        // A null or empty OrderInformation collection is handled the same as no
                        // matching orders.
                        if (orderInformationResponseMessage.OrderInformation != null && orderInformationResponseMessage.OrderInformation.Count() > 0)
                        {
                            foreach (OrderInformation orderInfo in orderInformationResponseMessage.OrderInformation)
                            {
                                bool addOrder = false;
                                // Don't allow duplicate orders
                                if (!String.IsNullOrWhiteSpace(this.OrdersToSearchFor))
                                {
                                    // Matching is by OrderNumber against everything already in
                                    // orderInfoList, including earlier searches. For example,
                                    // searching A100 twice adds it once, and the second search
                                    // adds nothing and shows no alert.
                                    if (this.orderInfoList.FirstOrDefault(x => x.OrderNumber.Equals(orderInfo.OrderNumber)) == null)
                                    {
                                        addOrder = true;
                                    }
                                }
                                else
                                {
                                    //allow duplicate orders when searching for all
                                    addOrder = true;
                                }

                                if (addOrder == true)
                                {
                                    //Add the full order info to a list in case we need it later on
                                    this.orderInfoList.Add(orderInfo);

                                    // A blank search cleared the lists first, so every record in
                                    // the response is kept, even records with a repeated order
                                    // number. PickOrder later tells such rows apart by their extra
                                    // data.
                                    ToteOrderListViewModel orderModel = new ToteOrderListViewModel();

                                    orderModel.OrderInternalId = orderInfo.InternalId;
                                    orderModel.OrderNumber = orderInfo.OrderNumber;
                                    orderModel.OrderSource = orderInfo.Source;
                                    orderModel.LineItemCount = orderInfo.LineItemCount;
                                    orderModel.ItemCount = orderInfo.ItemCount;

                                    // Requesting extra data items?
                                    string displayText;
                                    // The "MobileExtraDataDisplayText" value becomes the row's
                                    // ExtraData; PickOrder matches it back to its record with
                                    // ContainsValue.
                                    if (orderInfo.SalesSystemExtraData.TryGetValue("MobileExtraDataDisplayText", out displayText) == true)
                                    {
                                        orderModel.ExtraData = displayText;
                                    }

                                    if (this.isUsingWaves == true)
                                    {
                                        // The order model is added to a group for each wave
                                        // iteration. A group is created the first time its
                                        // definition name and iteration id pair appears.
                                        foreach (WaveIterationData waveIteration in orderInfo.WaveIterations)
                                        {
                                            WaveToteOrderModelGroup modelGroup = this.RetrievedWaveOrders
                                                .FirstOrDefault(x => x.DefinitionName == waveIteration.DefinitionName &&
                                                                     x.IterationId == waveIteration.IterationId);

                                            if (modelGroup == null)
                                            {
                                                // The header is the definition name, two spaces,
                                                // then the iteration's local creation time in
                                                // 12-hour form with AM/PM.
                                                modelGroup = new WaveToteOrderModelGroup($"{waveIteration.DefinitionName}  {waveIteration.IterationCreationDateTime.ToLocalTime().ToString("MM/dd/yy hh:mmtt")}", "",
                                                                                          waveIteration.DefinitionName,
                                                                                          waveIteration.DefinitionId,
                                                                                          waveIteration.IterationId,
                                                                                          waveIteration.IterationCreationDateTime.ToLocalTime());
                                                this.RetrievedWaveOrders.Add(modelGroup);
                                            }
                                            // The shared model ends up with the ItemCount of the
                                            // last iteration in the loop; for iterations with 5
                                            // and then 3 items, every group shows 3.
                                            orderModel.LineItemCount = waveIteration.ItemCount;
                                            modelGroup.Add(orderModel);
                                        }
                                    }
                                    else
                                    {
                                        this.RetrievedOrders.Add(orderModel);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // On no results, the user is alerted, the search text is cleared and
                            // focus goes back to the order entry field.
                            if (String.IsNullOrWhiteSpace(this.OrdersToSearchFor))
                            {
                                await ShowAlertDialog("Order(s) Not Found", "No orders could be found when searching for all orders.", "OK");
                            }
                            else
                            {
                                await ShowAlertDialog("Order(s) Not Found", $"No orders could be found when searching for {this.OrdersToSearchFor}.", "OK");
                            }
                            this.OrdersToSearchFor = "";
                            RaisePropertyChanged("OrdersToSearchFor");
                            this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>((int)PageCommon.ToteOrderSearchPageControls.OrderEntryControl, true));
                        }
                    }
                    else
                    {
                        // The server answered with Error set; the response is passed along so the
                        // error dialog can show its details.
                        await ShowErrorDialog("Request Error", "Error occured while processing request for orders.", orderInformationResponseMessage);

                        this.OrdersToSearchFor = "";
                        RaisePropertyChanged("OrdersToSearchFor");
                        this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>((int)PageCommon.ToteOrderSearchPageControls.OrderEntryControl, true));
                    }
                }
                else
                {
                    // A null response without an exception means the server gave no reply, so the
                    // "No response" alert is shown.
                    if (!taskError)
                    {
                        await ShowAlertDialog("Submit Error", "No response received from server.", "OK");
                    }

                    this.OrdersToSearchFor = "";
                    RaisePropertyChanged("OrdersToSearchFor");
                    this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>((int)PageCommon.ToteOrderSearchPageControls.OrderEntryControl, true));
                }
            }
            else
            {
                if (this.dataCommunicationService.ConnectionClosed == true)
                {
                    // Only a closed connection is remembered for retry; other reasons for
                    // CanSendNetworkRequest failing just show the status.
                    this.lastServerOperation = ServerOperation.OrderSearch;
                }

                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// Rejects a tote number already assigned to any listed order, the selected one included,
        /// then stores it on the selected order. The row is removed and reinserted at the same
        /// index so the ObservableCollection signals a change and the view redraws it.
        /// </summary>
        private async void AssignToteNumber()
        {
            bool saveAllowed = true;

            if (this.isUsingWaves)
            {
                // The break leaves only the current group. Because ToteNumber is cleared after the
                // first match, later groups cannot match again, so the alert appears once and
                // saveAllowed blocks the save.
                foreach (WaveToteOrderModelGroup waveGroup in this.RetrievedWaveOrders)
                {
                    foreach (ToteOrderListViewModel orderModel in waveGroup)
                    {
                        if (String.IsNullOrWhiteSpace(orderModel.ToteNumber) == false && orderModel.ToteNumber.Equals(this.ToteNumber))
                        {
                            await ShowAlertDialog("Invalid Tote Number", $"Tote number {this.ToteNumber} already exists in the list of totes.", "OK");

                            this.ToteNumber = "";
                            RaisePropertyChanged("ToteNumber");
                            this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>((int)PageCommon.ToteOrderSearchPageControls.ToteEntryControl, true));
                            saveAllowed = false;
                            break;
                        }
                    }
                }

                if (saveAllowed && String.IsNullOrWhiteSpace(this.ToteNumber) == false &&
                    this.selectedOrder != null)
                {
                    // Matching is by OrderNumber in every group, so an order found in several wave
                    // groups is updated in each one.
                    foreach (WaveToteOrderModelGroup waveGroup in this.RetrievedWaveOrders)
                    {
                        ToteOrderListViewModel foundOrderModel =
                            waveGroup.FirstOrDefault(x => x.OrderNumber == this.selectedOrder.OrderNumber);

                        if (foundOrderModel != null)
                        {
                            var index = waveGroup.IndexOf(foundOrderModel);
                            foundOrderModel.ToteNumber = this.ToteNumber;
                            waveGroup.Remove(foundOrderModel);
                            waveGroup.Insert(index, foundOrderModel);
                        }
                    }

                    // Clears the backing field instead of the setter, then raises SelectedOrder,
                    // ToteNumber and the command state so the page resets for the next order.
                    this.selectedOrder = null;
                    this.ToteNumber = "";
                    RaisePropertyChanged("SelectedOrder");
                    RaisePropertyChanged("ToteNumber");
                    this.AssignToteNumberCommand.RaiseCanExecuteChanged();
                }
            }
            else
            {
                // In flat mode the same duplicate-tote check runs over RetrievedOrders.
                foreach (ToteOrderListViewModel orderModel in this.RetrievedOrders)
                {
                    if (String.IsNullOrWhiteSpace(orderModel.ToteNumber) == false && orderModel.ToteNumber.Equals(this.ToteNumber))
                    {
                        await ShowAlertDialog("Invalid Tote Number", $"Tote number {this.ToteNumber} already exists in the list of totes.", "OK");

                        this.ToteNumber = "";
                        RaisePropertyChanged("ToteNumber");
                        this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>((int)PageCommon.ToteOrderSearchPageControls.ToteEntryControl, true));
                        saveAllowed = false;
                        break;
                    }
                }

                if (saveAllowed && String.IsNullOrWhiteSpace(this.ToteNumber) == false &&
                    this.selectedOrder != null)
                {
                    // Remove and insert at the same index keep the row's position and make the
                    // list refresh it.
                    var index = this.RetrievedOrders.IndexOf(this.selectedOrder);
                    this.selectedOrder.ToteNumber = this.ToteNumber;
                    this.RetrievedOrders.Remove(this.selectedOrder);
                    this.RetrievedOrders.Insert(index, this.selectedOrder);
                    this.selectedOrder = null;
                    this.ToteNumber = "";
                    RaisePropertyChanged("SelectedOrder");
                    RaisePropertyChanged("ToteNumber");
                    this.AssignToteNumberCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Turns every selected row that has a matching record into a load request, and maps order
        /// number plus extra data to the row's tote. The first selected order without a tote is
        /// selected, an alert is shown and nothing is loaded. Otherwise the orders are loaded
        /// through PickingWorkflowCommon.LoadOrdersToPick, given their wave iteration ids, and
        /// passed to the picking page.
        /// </summary>
        private async void PickOrder()
        {
            List<OrderLoadRequestData> ordersToLoad = new List<OrderLoadRequestData>();
            // The key's dictionary part is compared by reference under ValueTuple equality, so
            // rows for one order number with different extra-data dictionaries become separate
            // entries.
            Dictionary<(string OrderNumber, Dictionary<string, string> OrderExtraData), string> toteNumbersToOrders = new Dictionary<(string OrderNumber, Dictionary<string, string> OrderExtraData), string>();

            if (this.isUsingWaves)
            {
                foreach (WaveToteOrderModelGroup waveGroup in this.RetrievedWaveOrders)
                {
                    foreach (ToteOrderListViewModel orderModel in waveGroup)
                    {
                        if (orderModel.IsSelected == true)
                        {
                            OrderInformation foundOrderInfo = null;

                            // Rows with extra data also match on that value, so records that share
                            // an InternalId but differ in extra data resolve to the correct one;
                            // other rows take the first record with the id.
                            if (orderModel.HasExtraData == true)
                            {
                                foundOrderInfo = this.orderInfoList.FirstOrDefault(x => x.InternalId.Equals(orderModel.OrderInternalId) &&
                                                                                        x.SalesSystemExtraData.ContainsValue(orderModel.ExtraData));
                            }
                            else
                            {
                                foundOrderInfo = this.orderInfoList.FirstOrDefault(x => x.InternalId.Equals(orderModel.OrderInternalId));
                            }

                            // A selected row with no matching record is skipped without any
                            // message.
                            if (foundOrderInfo != null)
                            {
                                // A shared order model can be met in several groups while
                                // selected, so requests and tote entries are de-duplicated by
                                // order number and each order loads once.
                                if (ordersToLoad.Any(x => x.OrderNumber == orderModel.OrderNumber) == false)
                                {
                                    ordersToLoad.Add(new OrderLoadRequestData(orderModel.OrderInternalId, orderModel.OrderNumber, foundOrderInfo.OrderType, foundOrderInfo.SalesSystemExtraData, 0));
                                }

                                if (String.IsNullOrWhiteSpace(orderModel.ToteNumber) == false)
                                {
                                    if (toteNumbersToOrders.Any(x => x.Key.OrderNumber == orderModel.OrderNumber) == false)
                                    {
                                        toteNumbersToOrders.Add((orderModel.OrderNumber, foundOrderInfo.SalesSystemExtraData), orderModel.ToteNumber);
                                    }
                                }
                                else
                                {
                                    // Selects the offending order for the user; the requests
                                    // gathered so far are dropped.
                                    this.selectedOrder = orderModel;
                                    RaisePropertyChanged("SelectedOrder");
                                    await ShowAlertDialog("No Tote Assigned", $"A tote number must be assigned to order {orderModel.OrderNumber}.", "OK");
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (ToteOrderListViewModel orderModel in this.RetrievedOrders)
                {
                    if (orderModel.IsSelected == true)
                    {
                        OrderInformation foundOrderInfo = null;

                        if (orderModel.HasExtraData == true)
                        {
                            foundOrderInfo = this.orderInfoList.FirstOrDefault(x => x.InternalId.Equals(orderModel.OrderInternalId) &&
                                                                                    x.SalesSystemExtraData.ContainsValue(orderModel.ExtraData));
                        }
                        else
                        {
                            foundOrderInfo = this.orderInfoList.FirstOrDefault(x => x.InternalId.Equals(orderModel.OrderInternalId));
                        }

                        if (foundOrderInfo != null)
                        {
                            // Flat mode has no de-duplication; each selected row adds its own
                            // request.
                            ordersToLoad.Add(new OrderLoadRequestData(orderModel.OrderInternalId, orderModel.OrderNumber, foundOrderInfo.OrderType, foundOrderInfo.SalesSystemExtraData, 0));

                            if (String.IsNullOrWhiteSpace(orderModel.ToteNumber) == false)
                            {
                                toteNumbersToOrders.Add((orderModel.OrderNumber, foundOrderInfo.SalesSystemExtraData), orderModel.ToteNumber);
                            }
                            else
                            {
                                this.selectedOrder = orderModel;
                                RaisePropertyChanged("SelectedOrder");
                                await ShowAlertDialog("No Tote Assigned", $"A tote number must be assigned to order {orderModel.OrderNumber}.", "OK");
                                return;
                            }
                        }
                    }
                }
            }

            if (ordersToLoad.Count > 0)
            {
                ShowDialog("StatusDialog");

                // Returns the pickable orders, their item locations and the license plates to pick
                // from; the status dialog opened above is closed on both outcomes below.
                var (pickableOrdersInformation, itemLocations, licensePlatesToPickFrom) = await PickingWorkflowCommon.LoadOrdersToPick(ordersToLoad, this.configurationService, this.dataCommunicationService, 
                                                                                                                                      this.pageDialogService, this.loggingService);

                if (pickableOrdersInformation.Count > 0)
                {
                    if (this.isUsingWaves)
                    {
                        // For each loaded order, every group that holds it contributes its
                        // IterationId; the break stops after the first match within a group.
                        foreach (PickableOrder pickableOrder in pickableOrdersInformation)
                        {
                            //add the wave iterations here before navigating to the next page
                            foreach (WaveToteOrderModelGroup waveGroup in this.RetrievedWaveOrders)
                            {
                                foreach (ToteOrderListViewModel orderModel in waveGroup)
                                {
                                    if (pickableOrder.OrderNumber == orderModel.OrderNumber)
                                    {
                                        pickableOrder.WaveIterations.Add(waveGroup.IterationId);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // These keys carry the loaded data and tote map to the picking page.
                    NavigationParameters navoParams = new NavigationParameters();
                    navoParams.Add("OrdersToPick", pickableOrdersInformation);
                    navoParams.Add("ItemLocations", itemLocations);
                    navoParams.Add("TotesToOrders", toteNumbersToOrders);
                    navoParams.Add("LicensePlatesToPickFrom", licensePlatesToPickFrom);

                    await NavigateToNewPage("OrderItemPickingPage", navoParams);

                    // The status dialog is closed only after navigation has been awaited.
                    this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                }
                else
                {
                    this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                    await ShowAlertDialog("Order Load Error", "Unable to proceed with any of the selected orders for picking.", "OK");
                }
            }
            else
            {
                // Shown when nothing was selected or no selected row matched a stored record.
                await ShowAlertDialog("No Orders Selected", "At least one sales order must be selected for picking.", "OK");
            }
        }

        /// <summary>
        /// Flips the wave mode and its visibility together. OnNavigatedTo calls it when the current
        /// mode differs from the app setting.
        /// </summary>
        private void ToggleWavePicking()
        {
            if (this.isUsingWaves == true)
            {
                this.isUsingWaves = false;
                this.ShowWaveOrders = false;
            }
            else
            {
                this.isUsingWaves = true;
                this.ShowWaveOrders = true;
            }

            RaisePropertyChanged("ShowWaveOrders");
        }

        #endregion


        #region Private Event Methods

        /// <summary>
        /// Scans are ignored while a dialog is open, and action-key barcodes take priority. A scan
        /// into the order field starts a search. A scan into the tote field assigns only when an
        /// order is selected, and is otherwise dropped without a message. Any other focus shows an
        /// alert.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (this.DialogShown || this.pageDialogShown) return; //don't process barcode scans on this page if we are in a Dialog screen

            string actionKeyID;
            bool actionTriggered = TriggerButtonActionForBarcodeScan(barcodeScanData, out actionKeyID);

            if (actionTriggered == true)
            {
                // An action key was pressed, don't process anything further
                return;
            }

            // When the scan carries its source control, that control overrides the tracked focus.
            if (barcodeScanData.UseSourceControlID == true)
            {
                this.controlWithFocus = barcodeScanData.SourceControlID;
            }

            switch (this.controlWithFocus)
            {
                case (int)PageCommon.ToteOrderSearchPageControls.OrderEntryControl:
                    this.OrdersToSearchFor = barcodeScanData.BarcodeData;
                    // The focus request and search are queued with Device.BeginInvokeOnMainThread.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>((int)PageCommon.ToteOrderSearchPageControls.OrderEntryControl, false));
                        SearchForOrders();
                    });
                    break;
                case (int)PageCommon.ToteOrderSearchPageControls.ToteEntryControl:
                    // With no order selected, the scanned tote number is not stored at all.
                    if (CanAssignToteNumber() == true)
                    {
                        this.ToteNumber = barcodeScanData.BarcodeData;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>((int)PageCommon.ToteOrderSearchPageControls.ToteEntryControl, false));
                            AssignToteNumber();
                        });
                    }
                    break;
                default:
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await ShowAlertDialog("Invalid Barcode Scan", "Order # or Tote # entry field must have focus to receive barcode scan data.", "OK");
                    });
                    break;
            }
        }

        /// <summary>
        /// Item1 is the control id and Item2 is true when it gained focus; any loss of focus resets
        /// to -1 whichever control lost it.
        /// </summary>
        private void ControlFocused((int, bool) eventData)
        {
            if (eventData.Item2 == true)
            {
                this.controlWithFocus = eventData.Item1;
            }
            else
            {
                this.controlWithFocus = -1;
            }
        }

        /// <summary>
        /// Runs the action for the field whose entry was completed; ids other than the two entry
        /// controls are ignored.
        /// </summary>
        private void ControlEntryComplete(int controlID)
        {
            switch (controlID)
            {
                case (int)PageCommon.ToteOrderSearchPageControls.OrderEntryControl:

                    SearchForOrders();
                    break;
                case (int)PageCommon.ToteOrderSearchPageControls.ToteEntryControl:
                    if (CanAssignToteNumber() == true)
                    {
                        AssignToteNumber();
                    }
                    break;
            }
        }

        /// <summary>
        /// Reruns the remembered request after the connection returns, then resets to None; None
        /// and any other value do nothing.
        /// </summary>
        private void ServerReconnect()
        {
            switch (this.lastServerOperation)
            {
                case ServerOperation.OrderSearch:
                    SearchForOrders();
                    this.lastServerOperation = ServerOperation.None;
                    break;
                case ServerOperation.OrderLoad:
                    PickOrder();
                    this.lastServerOperation = ServerOperation.None;
                    break;
            }
        }

        #endregion


        #region Protected Methods

        /// <summary>
        /// Camera scans come back from a dialog marked "ScanComplete" and go through the same
        /// BarcodeScanned path as hardware scans.
        /// </summary>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            if (result.Parameters.ContainsKey("ScanComplete") == true)
            {
                BarcodeScanData workingData = GetCameraScanResults(result);

                if (workingData != null)
                {
                    BarcodeScanned(workingData);
                }
            }
        }

        #endregion


        #region Navigation Methods

        /// <summary>
        /// The presence of "TempDisableWavePicking", whatever its value, turns waves off and stores
        /// that value in tempDisableWavePicking. Otherwise waves are on only when the company
        /// feature and the app's picking setting are both enabled.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            if (parameters.TryGetValue<bool>("TempDisableWavePicking", out this.tempDisableWavePicking) == true)
            {
                this.isUsingWaves = false;
                this.ShowWaveOrders = false;
            }
            else
            {
                if (this.configurationService.CompanyConfiguration.EnabledFeatures.Waves &&
                    this.configurationService.AppSettings.Picking.EnableWavePicking)
                {
                    this.isUsingWaves = true;
                    this.ShowWaveOrders = true;
                }
                else
                {
                    this.isUsingWaves = false;
                    this.ShowWaveOrders = false;
                }
            }

            RaisePropertyChanged("ShowWaveOrders");
        }

        /// <summary>
        /// Clears all results whenever the page is left, including when going on to picking, so the
        /// page is empty on return; filters and wave definitions remain.
        /// </summary>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            this.orderInfoList.Clear();
            this.RetrievedOrders.Clear();
            this.RetrievedWaveOrders.Clear();
            this.currentRetrievedWaveOrders.Clear();
        }

        /// <summary>
        /// Events are subscribed only on navigations marked ForwardNav or BackNav, and the tokens
        /// are queued in ApplicationCommon.ViewModelEventSubscriptionTokens. The barcode event is
        /// skipped while the camera scanner is enabled because camera results arrive through
        /// DialogClosed.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            //NOTE: In this app, only the order search page should hook these events and only pages that AREN'T there will unsubscribe from them, triggering the order search page to navigate to it
            if (parameters.ContainsKey("ForwardNav") == true || parameters.ContainsKey("BackNav") == true)
            {
                if (CameraScannerEnabled == false)
                {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned)); //used to receive barcode scan data from code-behind
                }
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
            }

            List<WaveDefinitionFilterData> waveDefinitionFilters;
            // Receiving definitions clears the temporary disable and rebuilds the list with an
            // "All" entry (id 0) first.
            if (parameters.TryGetValue<List<WaveDefinitionFilterData>>("WaveDefinitionFilters", out waveDefinitionFilters) == true)
            {
                this.tempDisableWavePicking = false;
                this.WaveDefinitionsList.Clear();
                this.WaveDefinitionsList.Add(new WaveDefinitionFilterData() { InternalId = 0, Name = "All" });
                foreach (WaveDefinitionFilterData filter in waveDefinitionFilters)
                {
                    this.WaveDefinitionsList.Add(filter);
                }

                // Assigning through the property runs the setter's filtering; it is raised by name
                // because the setter does not notify.
                this.SelectedWaveDefinition = this.WaveDefinitionsList.FirstOrDefault();
                RaisePropertyChanged("SelectedWaveDefinition");
            }

            // Brings the mode back in line with the app setting after the settings page. For
            // example, if waves are on and EnableWavePicking is now false, the values differ and
            // ToggleWavePicking turns waves off. Nothing changes while temporarily disabled or
            // when the company feature is off.
            if (this.tempDisableWavePicking == false &&
                this.configurationService.CompanyConfiguration.EnabledFeatures.Waves)
            {
                if (this.isUsingWaves != this.configurationService.AppSettings.Picking.EnableWavePicking)
                {
                    ToggleWavePicking();
                }
            }
        }

        #endregion
    }
}
