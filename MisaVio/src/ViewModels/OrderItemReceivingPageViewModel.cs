/*
 * Drives the order receiving screen. Initialize turns the receivable orders passed in by
 * navigation into OrderReceivingModel objects, and GroupByItems or GroupByOrder rebuilds
 * ItemsToReceive from them after every change in quantities. Scans and list taps go through
 * BarcodeItemCheck, AutoReceiveItem and ReceiveItem, which either record a one-unit receive in
 * place or open the item receiving page with the matching line models. An optional license plate
 * panel, shown in place of the item summary, collects and validates a plate number, bin and
 * location that later receive operations carry. Submit turns received operations into
 * ReceivedOrder records and sends them; ReceiptSubmitResult then completes tasks, queues workflow
 * labels, builds license plates and, when no order failed, returns to the root page.
 */
namespace MisaVio.ViewModels {
    using MisaVio.Common;
    using MisaVio.Services;
    using MisaVio.DataObjects;
    using MisaVio.Events;
    using MisaVio.Models;
    using Prism.Commands;
    using Prism.Common;
    using BrisaRex.DataObjects;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using Prism.Navigation;
    using Prism.Services.Dialogs;
    using Prism.Services;
    using BrisaRex.ResponseMessageObjects;
    using BrisaRex.Services;
    using Newtonsoft.Json;
    using BrisaRex.RequestMessageObjects;
    using Prism;
    using Prism.Events;
    using MelnoVan.DataObjects;
    using System.ComponentModel;
    using BrisaRex.ConfigurationObjects;
    using Xamarin.Forms;

    public class OrderItemReceivingPageViewModel : ViewModelBase, IInitialize {
        #region Private Variables

        /// <summary>
        /// Starts true and is cleared once the user agrees to set up a printer. After that, neither
        /// OnNavigatedTo nor PrintLicensePlateNumber asks the printer setup question again for this
        /// view model.
        /// </summary>
        private bool printerSetupPrompt;
        /// <summary>
        /// Greater than zero only when Initialize received SelectedJobAndTasks.
        /// GetReceivedOrderData, CancelReceive and ReceiptSubmitResult test it to flag job
        /// workflows and to update job and task statuses on the server.
        /// </summary>
        private int assignedJobInternalID;
        /// <summary>
        /// True while ScannedItem holds search text. ReceiveItem then matches the selected row
        /// across every order instead of following the current grouping. OnNavigatedTo sets it back
        /// to false on each arrival.
        /// </summary>
        private bool itemListFiltered;
        /// <summary>
        /// Id of the input that has focus, as reported by ControlFocused or by a scan's source
        /// control; -1 means none. BarcodeScanned treats 1 as the plate number entry and 3 as the
        /// plate bin entry.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// Set to Items by Initialize and changed by the grouping commands. Every refresh switches
        /// on it to call GroupByItems or GroupByOrder.
        /// </summary>
        private ApplicationCommon.ReceivingItemGrouping itemGrouping;
        /// <summary>
        /// Backing text for ScannedItem. BarcodeScanned writes this field directly, so the property
        /// setter's filtering does not run for scans.
        /// </summary>
        private string scannedItem;
        /// <summary>
        /// Holds an operation that could not run because the connection was closed. ServerReconnect
        /// repeats it once and then resets it to None.
        /// </summary>
        private ServerOperation lastServerOperation;
        /// <summary>
        /// Receiving mode read in Initialize. It chooses the bin rules for plates, whether a walk
        /// route is built, and the staging flag sent with the submit.
        /// </summary>
        private ApplicationCommon.ReceivingOperation receivingOperation;
        /// <summary>
        /// Backing field for SelectedItem. PromptForItemToReceive and BarcodeItemCheck write the
        /// field directly, which avoids the setter's automatic call to ReceiveItem.
        /// </summary>
        private ItemReceivingListViewModel selectedItem;
        /// <summary>
        /// Pickable default for new plates. It comes from Initialize or from the settings page
        /// through OnNavigatedTo.
        /// </summary>
        private bool defaultIsPickableForLicensePlate;
        /// <summary>
        /// Created at the end of Initialize. ReceiveItem refills it from the plate properties
        /// before each navigation when receiving to a plate.
        /// </summary>
        private ReceivingLicensePlateData receivingLicensePlateData;
        private bool orderReceiveToLP;
        /// <summary>
        /// Reset by Submit. GetReceivedOrderData adds each plate number whose operation has no bin.
        /// The list goes to the server with the receipt and is checked again in BuildLicensePlates.
        /// </summary>
        private List<string> binlessLicensePlates;
        /// <summary>
        /// Orders whose operations BuildLicensePlates turns into plates. After a partial failure
        /// these are the orders that succeeded; after full success, all orders.
        /// </summary>
        private List<OrderReceivingModel> lpOrderReceivingModels;
        /// <summary>
        /// Session printing settings. Initialize fills them with new OrderPrintOption objects
        /// copied from the Receiving entry of the app settings. They are passed to the settings,
        /// item receiving and label flows.
        /// </summary>
        private WorkflowPrintingSettings sessionWorkflowPrintingSettings;
        /// <summary>
        /// Lookups from Initialize, filtered per item in BarcodeItemCheck. The empty list from the
        /// constructor is replaced by TryGetValue, even when the parameter is absent.
        /// </summary>
        private IEnumerable<AlternateLookup> allAlternateLookups;
        /// <summary>
        /// Updated by AutoReceiveItem with the latest one-unit receive. It is passed to the print
        /// label and item receiving pages.
        /// </summary>
        private LastReceivedItem lastReceivedItem;
        private List<AssignedTask> assignedTasks;
        /// <summary>
        /// Location data passed in with the orders, or an empty list when none was given. It is
        /// used for bin lookups in Print, workflow label data, walk route building and
        /// GetBinInternalID.
        /// </summary>
        private List<Location> itemLocations;
        private List<OrderReceivingModel> orderReceivingModels;
        /// <summary>
        /// The location or location group, bin and OzReceivingBin flag that new receive operations
        /// use. The plate confirm, bin validation and staging defaults in OnNavigatedTo overwrite
        /// its bin fields.
        /// </summary>
        private CurrentReceivingLocation currentReceivingLocation;
        private IEnumerable<InventoryStatus> inventoryStatuses;
        /// <summary>
        /// Built only for ToBin receiving in Initialize, and passed to the item receiving page only
        /// when present.
        /// </summary>
        private WalkRouteGenerator walkRouteGenerator;
        /// <summary>
        /// Shows the running received and remaining totals after each automatic one-unit receive.
        /// </summary>
        private readonly IMessageService messageService;

        /// <summary>
        /// Operations that ServerReconnect can retry: a receipt submit or a license plate existence
        /// check. None means there is nothing to retry.
        /// </summary>
        private enum ServerOperation : int {
            None,
            ReceiveSubmit,
            LicensePlateCheck
        }

        #endregion

        #region Constructor

        public OrderItemReceivingPageViewModel(INavigationService navigationService,
            IDialogService dialogService, IPageDialogService pageDialogService,
            IDataCommunicationService dataCommunicationService,
            IConfigurationService configurationService,
            IEventAggregator eventAggregator,
            IMessageService messageService,
            ILoggingService loggingService) :
            base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService,
                dataCommunicationService, loggingService) {
            // Sets up session state that Initialize and OnNavigatedTo later rely on. The location
            // mode is fixed here from ApplicationCommon and does not change for the life of this
            // view model.
            this.messageService = messageService;
            // ReceivingWorkflowCommon holds this queue statically. Replacing it here makes every
            // new receiving page start with no pending serial number checks.
            ReceivingWorkflowCommon.QueuedInventoryNumberValidations = new Queue<ValidateInventoryNumberRequestMessage>();
            this.controlWithFocus = -1;
            this.printerSetupPrompt = true;
            this.sessionWorkflowPrintingSettings = new WorkflowPrintingSettings();
            this.lastReceivedItem = new LastReceivedItem();

            // With a working location group, receiving targets the whole group; otherwise it
            // targets the single working location.
            if (ApplicationCommon.WorkingLocationGroup != null) {
                this.currentReceivingLocation = new CurrentReceivingLocation(ApplicationCommon.WorkingLocationGroup);
            } else {
                this.currentReceivingLocation = new CurrentReceivingLocation(ApplicationCommon.WorkingLocation);
            }

            // AvailableLocations is set only for a location group. Elsewhere a null
            // AvailableLocations means single-location mode, which hides the location picker on
            // the plate panel.
            if (ApplicationCommon.WorkingLocationGroup != null) {
                var locations = new List<Location>();
                foreach (var location in ApplicationCommon.WorkingLocationGroup.Locations) {
                    locations.Add(location);
                }
                this.AvailableLocations = locations;
            }
            this.allAlternateLookups = new List<AlternateLookup>();

            SettingsCommand = new DelegateCommand(ShowReceivingSettings);
            PrintCommand = new DelegateCommand(Print);
            ItemsToReceive = new ObservableCollection<ItemReceivingModelGroup>();

            // Submit and Cancel get CanExecute checks because both must be disabled while the
            // license plate panel is shown.
            SubmitCommand = new DelegateCommand(Submit, CanExecuteSubmitCommand);
            CancelCommand = new DelegateCommand(CancelReceive, CanExecuteCancelCommand);

            ItemSummaryCommand = new DelegateCommand(ShowItemSummaryCommand, CanExecuteItemSummaryCommand);
            LicensePlateCommand = new DelegateCommand(ShowLicensePlateCommand, CanExecuteLicensePlateCommand);

            // The plate commands are wired here, while the grouping commands are created in
            // Initialize only when more than one order is loaded.
            GenerateLicensePlateNumberCommand = new DelegateCommand(GenerateLicensePlateNumber);
            UseNewLicensePlateCommand = new DelegateCommand(UseNewLicensePlate);
            ConfirmLicensePlateCommand = new DelegateCommand(ConfirmLicensePlate, CanExecuteConfirmLicensePlateCommand);
            this.enableResizeContentForInputUI = true;
        }

        #endregion

        #region Public Properties

        public bool ShowLPGenerateButton { get; set; }

        public bool ShowItemSummary { get; set; }

        public bool ShowLicensePlate { get; set; }

        public DelegateCommand ItemSummaryCommand { get; private set; }

        public DelegateCommand LicensePlateCommand { get; private set; }

        public DelegateCommand ConfirmLicensePlateCommand { get; private set; }

        public bool OrderReceiveToLP {
            get {
                return this.orderReceiveToLP;
            }
            set {
                this.orderReceiveToLP = value;
                RaisePropertyChanged(nameof(OrderReceiveToLP));
                // Turning plate receiving on with no plate number opens the plate panel so that a
                // number can be entered before anything is received.
                if (value && string.IsNullOrWhiteSpace(this.LicensePlateNumber)) {
                    this.LicensePlateCommand.Execute();
                } else if (value && this.receivingOperation == ApplicationCommon.ReceivingOperation.ToStaging) {
                    // Null when the staging settings have no entry for the plate's location name,
                    // which also counts as a mismatch below.
                    var stagingLocation = this.configurationService.AppSettings.StagingLocations.FirstOrDefault(l => l.LocationName == this.LicensePlateLocation.LocationName)?.StagingBin;
                    if (this.currentReceivingLocation.Bin != stagingLocation || this.currentReceivingLocation.UseOzReceivingBin != this.configurationService.AppSettings.Receiving.UseOzReceivingBin) {
                        this.LicensePlateCommand.Execute();
                        this.UseNewLicensePlateCommand.Execute();
                    }
                } else {
                    this.ShowItemSummary = true;
                    this.ShowLicensePlate = false;
                    RaisePropertyChanged(nameof(ShowItemSummary));
                    RaisePropertyChanged(nameof(ShowLicensePlate));
                }

                // Both panel commands depend on ShowItemSummary and ShowLicensePlate, so they are
                // re-evaluated after any change made above.
                this.ItemSummaryCommand.RaiseCanExecuteChanged();
                this.LicensePlateCommand.RaiseCanExecuteChanged();
            }
        }

        public IEnumerable<Location> AvailableLocations { get; private set; }

        public Location LicensePlateLocation { get; set; }

        public bool ShowLocations { get; set; }

        public bool ShowLicensePlateBin { get; set; }

        public bool CanEnterLicensePlateBin { get; set; }

        public bool CanChangeLocation { get; private set; }

        public bool CanEnterLicensePlate { get; private set; }

        public bool ShowNewLicensePlateButton { get; private set; }

        public bool IsNewLicensePlate { get; private set; }

        public string LicensePlateNumber { get; set; }

        public string LicensePlateBin { get; set; }

        public string LicensePlateMemo { get; set; }

        public bool LicensePlateIsPickable { get; set; }

        public DelegateCommand GenerateLicensePlateNumberCommand { get; private set; }

        public DelegateCommand UseNewLicensePlateCommand { get; private set; }

        public DelegateCommand SettingsCommand { get; private set; }

        public DelegateCommand PrintCommand { get; private set; }

        public string ScannedItem {
            get {
                return this.scannedItem;
            }
            set {
                this.scannedItem = value;
                // Any non-blank text filters the list into one Search Result group. Clearing it
                // restores the grouped view chosen by itemGrouping.
                if (!string.IsNullOrWhiteSpace(this.scannedItem)) {
                    this.itemListFiltered = true;
                    FilterItemList();
                } else {
                    this.itemListFiltered = false;
                    switch (this.itemGrouping) {
                        case ApplicationCommon.ReceivingItemGrouping.Items:
                            GroupByItems();
                            break;
                        case ApplicationCommon.ReceivingItemGrouping.Orders:
                            GroupByOrder();
                            break;
                    }
                }
            }
        }

        public ObservableCollection<ItemReceivingModelGroup> ItemsToReceive { get; private set; }

        public ItemReceivingListViewModel SelectedItem {
            get {
                return this.selectedItem;
            }
            set {
                // Selecting a row starts receiving it at once. Setting null only clears the
                // selection, which OnNavigatedFrom and ReceiveItem rely on.
                this.selectedItem = value;
                if (this.selectedItem != null) {
                    // A list tap carries no barcode data or alternate lookup, so both are passed
                    // as null.
                    ReceiveItem(null, null);
                }
            }
        }

        public DelegateCommand SubmitCommand { get; private set; }

        public DelegateCommand CancelCommand { get; private set; }

        public DelegateCommand GroupByItemsCommand { get; private set; }

        public DelegateCommand GroupByOrdersCommand { get; private set; }

        #endregion

        #region Button Commands

        /// <summary>
        /// The summary button is disabled while the summary is already shown. In the plate panel it
        /// also stays disabled until a plate number exists.
        /// </summary>
        private bool CanExecuteItemSummaryCommand() {
            if (this.ShowItemSummary) {
                return false;
            }

            if (this.ShowLicensePlate && string.IsNullOrWhiteSpace(this.LicensePlateNumber)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Disabled while the plate panel is already open.
        /// </summary>
        private bool CanExecuteLicensePlateCommand() {
            if (this.ShowLicensePlate) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A blank plate number cannot be confirmed. Callers raise CanExecuteChanged after any
        /// change to the number.
        /// </summary>
        private bool CanExecuteConfirmLicensePlateCommand() {
            if (string.IsNullOrWhiteSpace(this.LicensePlateNumber)) {
                return false;
            }

            return true;
        }

        private void ConfirmLicensePlate() {
            // The panel's location and bin become the receiving target, so later receive
            // operations land in that bin. The OzReceivingBin flag is recorded so the
            // OrderReceiveToLP setter can detect a later settings change.
            this.currentReceivingLocation.Location = this.LicensePlateLocation;
            this.currentReceivingLocation.Bin = this.LicensePlateBin;
            this.currentReceivingLocation.UseOzReceivingBin = this.configurationService.AppSettings.Receiving.UseOzReceivingBin;
            ApplicationCommon.LogAppCenterEvent("ReceiveToLicensePlate", new Dictionary<string, string>());
            // The summary command is re-evaluated before it runs, because its state depends on the
            // plate number that has just been confirmed.
            this.ItemSummaryCommand.RaiseCanExecuteChanged();
            this.ItemSummaryCommand.Execute();
        }

        private void ShowItemSummaryCommand() {
            // Switches from the plate panel to the item list. It refreshes the four commands whose
            // state depends on which panel is shown.
            this.ShowItemSummary = true;
            this.ShowLicensePlate = false;
            RaisePropertyChanged(nameof(ShowItemSummary));
            RaisePropertyChanged(nameof(ShowLicensePlate));
            this.ItemSummaryCommand.RaiseCanExecuteChanged();
            this.LicensePlateCommand.RaiseCanExecuteChanged();
            this.SubmitCommand.RaiseCanExecuteChanged();
            this.CancelCommand.RaiseCanExecuteChanged();
        }

        private void ShowLicensePlateCommand() {
            // Opens the plate panel. With no plate number, it prepares a new plate: entry enabled,
            // memo cleared, pickable flag from the session default, and the bin chosen by
            // receiving mode. With an existing plate, the fields are locked and the New button
            // lets the user start another.
            this.ShowItemSummary = false;
            this.ShowLicensePlate = true;
            if (string.IsNullOrWhiteSpace(this.LicensePlateNumber)) {
                this.LicensePlateNumber = "";
                this.CanEnterLicensePlate = true;
                this.LicensePlateMemo = "";
                this.LicensePlateIsPickable = this.defaultIsPickableForLicensePlate;
                this.ShowNewLicensePlateButton = false;
                this.IsNewLicensePlate = true;
                this.ShowLPGenerateButton = true;

                // ToBin lets the user type or scan any bin. ToStaging fixes the bin: a literal
                // label when OzReceivingBin is on, or else the staging bin configured for the
                // default location.
                switch (this.receivingOperation) {
                    case ApplicationCommon.ReceivingOperation.ToBin:
                        this.CanEnterLicensePlateBin = true;
                        this.ShowLicensePlateBin = true;
                        break;
                    case ApplicationCommon.ReceivingOperation.ToStaging:
                        this.CanEnterLicensePlateBin = false;
                        if (this.configurationService.AppSettings.Receiving.UseOzReceivingBin) {
                            // A fixed display text with the bin field hidden; the user cannot
                            // enter a bin in this case.
                            this.LicensePlateBin = "Valnolin Receiving Bin";
                            this.ShowLicensePlateBin = false;
                        } else {
                            string locationName;
                            // For a location group, locations without a configured staging bin are
                            // dropped from AvailableLocations, so the picker offers only locations
                            // that can be staged to. The loop walks a ToList copy because
                            // modifiedLocations itself changes inside it.
                            if (this.AvailableLocations != null) {
                                var modifiedLocations = new List<Location>(AvailableLocations);
                                modifiedLocations.ToList().ForEach(l => {
                                    var defaultStagingLocation = this.configurationService.AppSettings.StagingLocations.FirstOrDefault(sl => sl.LocationName == l.LocationName);
                                    if (defaultStagingLocation == null || string.IsNullOrWhiteSpace(defaultStagingLocation.StagingBin)) {
                                        modifiedLocations.Remove(l);
                                    }
                                });
                                AvailableLocations = modifiedLocations;
                                // The first remaining location supplies the default staging bin
                                // and, further below, the default plate location.
                                locationName = this.AvailableLocations.First().LocationName;
                            } else {
                                locationName = ApplicationCommon.WorkingLocation.LocationName;
                            }
                            // First needs a staging entry for this location name. OnNavigatedTo
                            // sends the user to the settings page when any line location lacks
                            // one.
                            this.LicensePlateBin = this.configurationService.AppSettings.StagingLocations.First(l => l.LocationName == locationName).StagingBin;
                            this.ShowLicensePlateBin = true;
                        }
                        break;
                }

                // For a group, the plate location defaults to the first available location and can
                // be changed. Otherwise it is the working location, and the picker is hidden.
                if (this.AvailableLocations != null) {
                    this.LicensePlateLocation = this.AvailableLocations.First();
                    this.ShowLocations = true;
                    this.CanChangeLocation = true;
                } else {
                    this.LicensePlateLocation = ApplicationCommon.WorkingLocation;
                    this.ShowLocations = false;
                    this.CanChangeLocation = false;
                }
            } else {
                // The plate number already exists, so entry, bin and location are locked and the
                // New button is shown. The bin field is hidden only when no bin was set.
                this.CanEnterLicensePlate = false;
                this.CanEnterLicensePlateBin = false;
                this.CanChangeLocation = false;
                this.ShowNewLicensePlateButton = true;
                this.IsNewLicensePlate = false;
                this.ShowLPGenerateButton = false;
                if (string.IsNullOrWhiteSpace(this.LicensePlateBin)) {
                    this.ShowLicensePlateBin = false;
                }
            }
            // Every bound property is raised here because the values above were assigned without
            // notification.
            RaisePropertyChanged(nameof(LicensePlateLocation));
            RaisePropertyChanged(nameof(ShowLocations));
            RaisePropertyChanged(nameof(CanChangeLocation));
            RaisePropertyChanged(nameof(LicensePlateNumber));
            RaisePropertyChanged(nameof(CanEnterLicensePlate));
            RaisePropertyChanged(nameof(LicensePlateMemo));
            RaisePropertyChanged(nameof(LicensePlateIsPickable));
            RaisePropertyChanged(nameof(ShowNewLicensePlateButton));
            RaisePropertyChanged(nameof(IsNewLicensePlate));
            RaisePropertyChanged(nameof(CanEnterLicensePlateBin));
            RaisePropertyChanged(nameof(ShowLicensePlateBin));
            RaisePropertyChanged(nameof(LicensePlateBin));
            RaisePropertyChanged(nameof(ShowLPGenerateButton));
            RaisePropertyChanged(nameof(ShowItemSummary));
            RaisePropertyChanged(nameof(ShowLicensePlate));

            // All five commands depend on which panel is shown or on the plate number, so each is
            // re-evaluated.
            this.LicensePlateCommand.RaiseCanExecuteChanged();
            this.ItemSummaryCommand.RaiseCanExecuteChanged();
            this.ConfirmLicensePlateCommand.RaiseCanExecuteChanged();
            this.SubmitCommand.RaiseCanExecuteChanged();
            this.CancelCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Submit is enabled only outside the plate panel, and only when at least one order has a
        /// line with a nonzero Received quantity. Example: order A with every line at 0 and order B
        /// with one line at 2 give true, and the loop stops at B.
        /// </summary>
        private bool CanExecuteSubmitCommand() {
            var retVal = false;
            if (this.ShowLicensePlate) {
                retVal = false;
            } else if (this.orderReceivingModels != null) {
                foreach (var orderModel in this.orderReceivingModels) {
                    if (orderModel.ItemReceivingModels.All(x => x.Received == 0.0)) {
                        retVal = false;
                    } else {
                        retVal = true;
                        break;
                    }
                }
            }
            return retVal;
        }

        private bool CanExecuteCancelCommand() {
            if (this.ShowLicensePlate) {
                return false;
            }

            return true;
        }

        private async void ShowReceivingSettings() {
            // Passes the mode, plate defaults and the session printing settings object to the
            // settings page. OnNavigatedTo reads DefaultIsPickableForLP and OrderReceiveToLP back
            // on return.
            var navParameters = new NavigationParameters {
                {"ReceivingOperation", this.receivingOperation},
                {"DefaultIsPickableForLP", this.defaultIsPickableForLicensePlate},
                {"OrderReceiveToLP", this.orderReceiveToLP},
                {"SessionWorkflowPrintingSettings", this.sessionWorkflowPrintingSettings}
            };

            await NavigateToNewPage("ReceivingSettingsPage", navParameters);
        }

        private async void Print() {
            // Builds manual label data from every receive operation so far, then opens the print
            // label page with the company's available and default labels. The working location and
            // bin variables carry over between operations as described below.
            Location itemLocationWorkingLocation = null;
            Bin itemLocationWorkingBin = null;
            InventoryNumber itemLocationWorkingInventoryNumber = null;
            var navParameters = new NavigationParameters();
            var orderPrintDataList = new List<TransactionPrintData>();
            var itemPrintDataList = new List<InventoryItemPrintData>();
            var inventoryNumberPrintDataList = new List<InventoryNumberPrintData>();
            var binPrintDataList = new List<BinPrintData>();

            foreach (var orderModel in this.orderReceivingModels) {
                // Order entries are keyed by order number, so a repeated number reuses the first
                // entry and its data.
                var orderPrintData = orderPrintDataList.FirstOrDefault(x => x.TransactionNumber.Equals(orderModel.OrderNumber));
                if (orderPrintData == null) {
                    orderPrintData = new TransactionPrintData {
                        TransactionNumber = orderModel.OrderNumber,
                        Company = orderModel.OrderSource,
                        CustomFields = orderModel.OrderCustomFields
                    };
                    // Only purchase and transfer orders get a type text here; any other type
                    // leaves TransactionType unset.
                    switch (orderModel.OrderType) {
                        case ReceivableOrder.ReceivableOrderType.PurchaseOrder:
                            orderPrintData.TransactionType = "Purchase Order";
                            break;
                        case ReceivableOrder.ReceivableOrderType.TransferOrder:
                            orderPrintData.TransactionType = "Transfer Order";
                            break;
                    }

                    orderPrintDataList.Add(orderPrintData);
                }

                foreach (var itemModel in orderModel.ItemReceivingModels) {
                    // itemLocationWorkingLocation is only reassigned when itemLocations is
                    // non-empty, and the bin variables are reset for every operation. A
                    // non-binned item uses the location's bin for non-binned items.
                    if (this.itemLocations != null && this.itemLocations.Count > 0) {
                        itemLocationWorkingLocation = this.itemLocations.FirstOrDefault(x => x.InternalID == itemModel.LocationID);
                    }
                    foreach (var operationModel in itemModel.ReceiveOperations) {
                        itemLocationWorkingBin = null;
                        itemLocationWorkingInventoryNumber = null;
                        // One item entry per receive operation, not per line. A line received in
                        // three operations gives three entries.
                        var itemPrintData = new InventoryItemPrintData {
                            OrderNumber = itemModel.OrderNumber,
                            Name = itemModel.InventoryItem.Name,
                            Description = itemModel.InventoryItem.Description,
                            UPC = itemModel.InventoryItem.UPC,
                            InventoryStatus = operationModel.InventoryStatusText,
                            Quantity = operationModel.Quantity,
                            CustomFields = itemModel.InventoryItem.CustomFields
                        };

                        // Unit of measure data is set only when both the operation and the line
                        // have a unit. Precision comes from the company receiving configuration.
                        if (operationModel.UnitOfMeasure != null && itemModel.LineItemUnitOfMeasure != null) {
                            itemPrintData.UnitOfMeasure = operationModel.UnitOfMeasure;
                            itemPrintData.LineItemUnitOfMeasure = itemModel.LineItemUnitOfMeasure;
                            itemPrintData.UnitOfMeasurePrecision = this.configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision;
                        }

                        itemPrintDataList.Add(itemPrintData);

                        // Binned items look up their bin by name among the item's bins in the
                        // working location. One bin entry is kept per distinct bin name, with the
                        // bin's custom fields when the bin was found.
                        if (itemModel.InventoryItem.IsBinnedItem) {
                            if (itemLocationWorkingLocation != null) {
                                itemLocationWorkingBin = itemLocationWorkingLocation.GetBinsForItem(itemModel.InventoryItem.InternalID).FirstOrDefault(x => x.BinName.Equals(operationModel.Bin));
                            }
                            if (!binPrintDataList.Any(x => x.Name.Equals(operationModel.Bin))) {
                                if (itemLocationWorkingLocation != null) {
                                    binPrintDataList.Add(new BinPrintData {
                                        Name = operationModel.Bin,
                                        Location = itemLocationWorkingLocation.LocationName,
                                        ItemName = itemModel.InventoryItem.Name,
                                        CustomFields = itemLocationWorkingBin?.CustomFields
                                    });
                                } else {
                                    binPrintDataList.Add(new BinPrintData {
                                        Name = operationModel.Bin,
                                        Location = operationModel.LocationName,
                                        ItemName = itemModel.InventoryItem.Name
                                    });
                                }
                            }
                        } else {
                            if (itemLocationWorkingLocation != null) {
                                itemLocationWorkingBin = itemLocationWorkingLocation.GetBinsForItem(itemModel.InventoryItem.InternalID).FirstOrDefault(x => x.IsBinForNonBinnedItems);
                            }
                        }

                        // Lot entries merge by lot number and item name and sum their quantities.
                        // Serial entries match by serial number alone, and a repeat adds nothing.
                        // Example: two operations of lot L1 for item X, with quantities 3 and 2,
                        // give one entry with quantity 5.
                        if (itemModel.InventoryItem.IsLotItem || itemModel.InventoryItem.IsSerialItem) {
                            InventoryNumberPrintData inventoryNumberPrintData = null;
                            if (itemModel.InventoryItem.IsLotItem) {
                                inventoryNumberPrintData = inventoryNumberPrintDataList.FirstOrDefault(x => x.Number.Equals(operationModel.LotNumber) && x.ItemName.Equals(itemModel.InventoryItem.Name));
                                if (itemLocationWorkingBin != null) {
                                    // BinData is indexed by item id. When the lot already exists
                                    // in that bin, its stored dates and custom fields are used.
                                    // Otherwise the operation's expiration date and today's date
                                    // are used.
                                    itemLocationWorkingInventoryNumber = itemLocationWorkingBin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operationModel.LotNumber));
                                }
                                if (inventoryNumberPrintData == null) {
                                    inventoryNumberPrintData = new InventoryNumberPrintData();
                                    inventoryNumberPrintData.ItemName = itemModel.InventoryItem.Name;
                                    inventoryNumberPrintData.Number = operationModel.LotNumber;
                                    inventoryNumberPrintData.UnitOfMeasure = operationModel.UnitOfMeasureName;
                                    inventoryNumberPrintData.InventoryStatus = operationModel.InventoryStatusText;
                                    inventoryNumberPrintData.Quantity = operationModel.Quantity;
                                    if (itemModel.InventoryItem.IsBinnedItem) {
                                        inventoryNumberPrintData.BinName = operationModel.Bin;
                                    }
                                    if (itemLocationWorkingInventoryNumber != null) {
                                        inventoryNumberPrintData.ExpirationDate = itemLocationWorkingInventoryNumber.ExpirationDate.ToShortDateString();
                                        inventoryNumberPrintData.ReceiptDate = itemLocationWorkingInventoryNumber.ReceiptDate.ToShortDateString();
                                        inventoryNumberPrintData.CustomFields = itemLocationWorkingInventoryNumber.CustomFields;
                                    } else {
                                        inventoryNumberPrintData.ExpirationDate = operationModel.ExpirationDate;
                                        // No stored record exists, so the receipt date is today in
                                        // the device's short date form.
                                        inventoryNumberPrintData.ReceiptDate = DateTime.Now.ToShortDateString();
                                    }
                                    inventoryNumberPrintDataList.Add(inventoryNumberPrintData);
                                } else {
                                    inventoryNumberPrintData.Quantity += operationModel.Quantity;
                                }
                            }

                            if (itemModel.InventoryItem.IsSerialItem) {
                                // The serial number's stored receipt date and custom fields are
                                // used when the bin holds it. Serial entries carry no expiration
                                // date.
                                inventoryNumberPrintData = inventoryNumberPrintDataList.FirstOrDefault(x => x.Number.Equals(operationModel.SerialNumber));
                                if (itemLocationWorkingBin != null) {
                                    itemLocationWorkingInventoryNumber = itemLocationWorkingBin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operationModel.SerialNumber));
                                }
                                if (inventoryNumberPrintData == null) {
                                    inventoryNumberPrintData = new InventoryNumberPrintData();
                                    inventoryNumberPrintData.ItemName = itemModel.InventoryItem.Name;
                                    inventoryNumberPrintData.Number = operationModel.SerialNumber;
                                    inventoryNumberPrintData.UnitOfMeasure = operationModel.UnitOfMeasureName;
                                    inventoryNumberPrintData.InventoryStatus = operationModel.InventoryStatusText;
                                    inventoryNumberPrintData.Quantity = operationModel.Quantity;
                                    if (itemModel.InventoryItem.IsBinnedItem) {
                                        inventoryNumberPrintData.BinName = operationModel.Bin;
                                    }
                                    if (itemLocationWorkingInventoryNumber != null) {
                                        inventoryNumberPrintData.ReceiptDate = itemLocationWorkingInventoryNumber.ReceiptDate.ToShortDateString();
                                        inventoryNumberPrintData.CustomFields = itemLocationWorkingInventoryNumber.CustomFields;
                                    } else {
                                        inventoryNumberPrintData.ReceiptDate = DateTime.Now.ToShortDateString();
                                    }
                                    inventoryNumberPrintDataList.Add(inventoryNumberPrintData);
                                }
                            }
                        }
                    }
                }
            }

            // The label choices and the supported data kinds tell the label page what it may
            // print. LastReceivedItem lets it offer the most recent one-unit receive.
            navParameters.Add("AvailableLabels", this.configurationService.CompanyConfiguration.ReceivingConfiguration.AvailableLabels);
            navParameters.Add("DefaultLabel", this.configurationService.CompanyConfiguration.ReceivingConfiguration.DefaultLabel);
            navParameters.Add("SupportedPrintingData", new List<ApplicationCommon.PrintingDataSupport> { ApplicationCommon.PrintingDataSupport.Order, ApplicationCommon.PrintingDataSupport.InventoryItem, ApplicationCommon.PrintingDataSupport.InventoryNumber, ApplicationCommon.PrintingDataSupport.SubmitResult });
            navParameters.Add("AvailableOrderPrintData", orderPrintDataList);
            navParameters.Add("AvailableInventoryItemPrintData", itemPrintDataList);
            navParameters.Add("AvailableInventoryNumberPrintData", inventoryNumberPrintDataList);
            navParameters.Add("LastReceivedItem", this.lastReceivedItem);
            await NavigateToNewPage("PrintLabelPage", navParameters);
        }

        private void CreateWorkflowDrivenPrintingData(OrderSubmitResponseMessage responseMessage, WorkflowPrintingSettings workflowPrintingSettings) {
            // After a successful submit, builds one WorkflowDrivenPrintData per created record for
            // orders whose type has label printing on and whose option fires on Receipt Submit.
            // Each one is queued through CreateWorkflowDrivenPrintEventData, and
            // ReceiptSubmitResult later runs the queue.
            OrderPrintOption orderWorkflowPrintingSetting = null;

            // ResultingRecordData is keyed by order number, and each key maps to the records the
            // submit created for that order.
            foreach (var recordDataPair in responseMessage.ResultingRecordData) {
                foreach (var resultingData in recordDataPair.Value) {
                    var orderModel = this.orderReceivingModels.FirstOrDefault(x => x.OrderNumber.Equals(recordDataPair.Key));
                    // The settings key is the order type name. TryGetValue leaves the setting null
                    // when that type has no entry.
                    switch (orderModel.OrderType) {
                        case ReceivableOrder.ReceivableOrderType.PurchaseOrder:
                            workflowPrintingSettings.OrderPrintOptions.TryGetValue("PurchaseOrder", out orderWorkflowPrintingSetting);
                            break;
                        case ReceivableOrder.ReceivableOrderType.TransferOrder:
                            workflowPrintingSettings.OrderPrintOptions.TryGetValue("TransferOrder", out orderWorkflowPrintingSetting);
                            break;
                        case ReceivableOrder.ReceivableOrderType.ReturnAuthorization:
                            workflowPrintingSettings.OrderPrintOptions.TryGetValue("ReturnAuthorization", out orderWorkflowPrintingSetting);
                            break;
                    }

                    if (orderWorkflowPrintingSetting != null && orderWorkflowPrintingSetting.LabelPrintEnabled) {
                        var itemPrintDataList = new List<InventoryItemPrintData>();
                        var inventoryNumberPrintDataList = new List<InventoryNumberPrintData>();

                        // The order's print option is matched by name against the company's
                        // workflow printing options. Only options for the Receipt Submit event
                        // apply here.
                        var receivingOption = this.configurationService.CompanyConfiguration.ReceivingConfiguration.WorkflowPrintingOptions.FirstOrDefault(x => x.OptionName.Equals(orderWorkflowPrintingSetting.WorkflowOptionToPrint));
                        if (receivingOption != null && receivingOption.WorkflowEvent.Equals("Receipt Submit")) {
                            if (this.configurationService.CompanyConfiguration.PrintingConfiguration.LabelTemplates.TryGetValue(receivingOption.Label, out var labelTemplate)) {
                                var tagDetails = "";
                                var analyticsData = new Dictionary<string, string>();
                                // Used only for analytics. Each template tag is logged with a
                                // comma-separated list of its custom fields, or its own name when
                                // it has none. Example: fields A and B give "A, B" once the
                                // trailing separator is cut.
                                foreach (var tagPair in labelTemplate.GetTemplateTags(labelTemplate.Label, this.configurationService.CompanyConfiguration.SalesSystemConfiguration.CustomFields)) {
                                    tagDetails = "";
                                    if (tagPair.Value.Count > 0) {
                                        foreach (var customField in tagPair.Value) {
                                            tagDetails += $"{customField}, ";
                                        }
                                        // Removes the last ", " that the loop appended.
                                        tagDetails = tagDetails.Substring(0, tagDetails.Length - 2);
                                    } else {
                                        tagDetails = tagPair.Key;
                                    }
                                    analyticsData.Add(tagPair.Key, tagDetails);
                                }
                                analyticsData.Add("Workflow", "Receiving");
                                analyticsData.Add("PrintTrigger", "Workflow Driven");
                                ApplicationCommon.LogAppCenterEvent("PrintedLabelTemplateTags", analyticsData);

                                var submitResultPrintDataList = new List<SubmitResultPrintData>();
                                // One submit result entry describes the created item receipt.
                                // Response custom fields are keyed by the record's internal id and
                                // are attached when present.
                                var submitResultPrintData = new SubmitResultPrintData {
                                    RecordInternalID = resultingData.InternalID.ToString(),
                                    ReferenceNumber = resultingData.ReferenceNumber,
                                    SubmitType = "Item Receipt"
                                };
                                if (responseMessage.CustomFields.TryGetValue(resultingData.InternalID, out var customFields)) {
                                    submitResultPrintData.CustomFields = customFields;
                                }
                                submitResultPrintDataList.Add(submitResultPrintData);

                                var transactionPrintData = new TransactionPrintData {
                                    TransactionNumber = orderModel.OrderNumber,
                                    Company = orderModel.OrderSource,
                                    CustomFields = orderModel.OrderCustomFields
                                };

                                switch (orderModel.OrderType) {
                                    case ReceivableOrder.ReceivableOrderType.PurchaseOrder:
                                        transactionPrintData.TransactionType = "Purchase Order";
                                        break;
                                    case ReceivableOrder.ReceivableOrderType.TransferOrder:
                                        transactionPrintData.TransactionType = "Transfer Order";
                                        break;
                                    case ReceivableOrder.ReceivableOrderType.ReturnAuthorization:
                                        transactionPrintData.TransactionType = "Return Authorization";
                                        break;
                                }

                                // Item data is included only when the option prints item data.
                                // Lines flagged to be ignored, or with nothing received, are
                                // skipped.
                                if (receivingOption.DataToPrint.Equals("Item Data")) {
                                    foreach (var itemModel in orderModel.ItemReceivingModels) {
                                        if (itemModel.InventoryItem.IgnoreForWorkflowDrivenPrinting || itemModel.Received <= 0) {
                                            continue;
                                        }

                                        foreach (var operationModel in itemModel.ReceiveOperations) {
                                            var inventoryItemPrintData = new InventoryItemPrintData();
                                            inventoryItemPrintData.OrderNumber = itemModel.OrderNumber;
                                            inventoryItemPrintData.Name = itemModel.InventoryItem.Name;
                                            inventoryItemPrintData.Description = itemModel.InventoryItem.Description;
                                            inventoryItemPrintData.UPC = itemModel.InventoryItem.UPC;
                                            inventoryItemPrintData.UnitOfMeasure = operationModel.UnitOfMeasure;
                                            inventoryItemPrintData.InventoryStatus = operationModel.InventoryStatusText;
                                            inventoryItemPrintData.Quantity = operationModel.Quantity;
                                            inventoryItemPrintData.CustomFields = itemModel.InventoryItem.CustomFields;
                                            itemPrintDataList.Add(inventoryItemPrintData);

                                            // Inventory number entries merge per lot or serial
                                            // number and item name. A new entry takes dates and
                                            // custom fields from the first bin, in any item
                                            // location, that already holds that number.
                                            if (receivingOption.PrintItemInventoryNumbers) {
                                                if (itemModel.InventoryItem.IsLotItem || itemModel.InventoryItem.IsSerialItem) {
                                                    InventoryNumberPrintData inventoryNumberPrintData;
                                                    if (itemModel.InventoryItem.IsLotItem) {
                                                        inventoryNumberPrintData = inventoryNumberPrintDataList.FirstOrDefault(x => x.Number.Equals(operationModel.LotNumber) && x.ItemName.Equals(itemModel.InventoryItem.Name));
                                                    } else {
                                                        inventoryNumberPrintData = inventoryNumberPrintDataList.FirstOrDefault(x => x.Number.Equals(operationModel.SerialNumber) && x.ItemName.Equals(itemModel.InventoryItem.Name));
                                                    }
                                                    if (inventoryNumberPrintData == null) {
                                                        InventoryNumber inventoryNumber = null;
                                                        // Searches locations in list order, then the item's
                                                        // bins, and stops at the first bin that has the
                                                        // number.
                                                        if (this.itemLocations != null && this.itemLocations.Count > 0) {
                                                            foreach (var itemLocation in this.itemLocations) {
                                                                foreach (var itemBin in itemLocation.GetBinsForItem(itemModel.InventoryItem.InternalID)) {
                                                                    if (itemModel.InventoryItem.IsLotItem) {
                                                                        inventoryNumber = itemBin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operationModel.LotNumber));
                                                                    }
                                                                    if (itemModel.InventoryItem.IsSerialItem) {
                                                                        inventoryNumber = itemBin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operationModel.SerialNumber));
                                                                    }
                                                                    if (inventoryNumber != null) {
                                                                        break;
                                                                    }
                                                                }
                                                                if (inventoryNumber != null) {
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        inventoryNumberPrintData = new InventoryNumberPrintData();
                                                        inventoryNumberPrintData.ItemName = itemModel.InventoryItem.Name;
                                                        inventoryNumberPrintData.UnitOfMeasure = operationModel.UnitOfMeasureName;
                                                        inventoryNumberPrintData.InventoryStatus = operationModel.InventoryStatusText;
                                                        inventoryNumberPrintData.Quantity = operationModel.Quantity;
                                                        // Bin names are left off operations that went to the
                                                        // OzReceivingBin.
                                                        if (itemModel.InventoryItem.IsBinnedItem && !operationModel.UseOzReceivingBin) {
                                                            inventoryNumberPrintData.BinName = operationModel.Bin;
                                                        }
                                                        if (itemModel.InventoryItem.IsLotItem) {
                                                            inventoryNumberPrintData.Number = operationModel.LotNumber;
                                                        }
                                                        if (itemModel.InventoryItem.IsSerialItem) {
                                                            inventoryNumberPrintData.Number = operationModel.SerialNumber;
                                                        }
                                                        if (inventoryNumber != null) {
                                                            inventoryNumberPrintData.ExpirationDate = inventoryNumber.ExpirationDate.ToShortDateString();
                                                            inventoryNumberPrintData.ReceiptDate = inventoryNumber.ReceiptDate.ToShortDateString();
                                                            inventoryNumberPrintData.CustomFields = inventoryNumber.CustomFields;
                                                        } else {
                                                            inventoryNumberPrintData.ExpirationDate = operationModel.ExpirationDate;
                                                            inventoryNumberPrintData.ReceiptDate = DateTime.Now.ToShortDateString();
                                                        }
                                                        inventoryNumberPrintDataList.Add(inventoryNumberPrintData);
                                                    } else {
                                                        // A repeated lot or serial for the same item
                                                        // adds this operation's quantity to the
                                                        // existing quantity.
                                                        inventoryNumberPrintData.Quantity += operationModel.Quantity;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                var workflowPrintData = new WorkflowDrivenPrintData();
                                workflowPrintData.TransactionData = transactionPrintData;
                                workflowPrintData.SubmitResultData = submitResultPrintDataList;
                                workflowPrintData.InventoryItemData = itemPrintDataList;
                                workflowPrintData.InventoryNumberData = inventoryNumberPrintDataList;
                                workflowPrintData.PrintOption = receivingOption;
                                workflowPrintData.Template = labelTemplate;
                                // IsInventoryNumberControlled records, once per item name, whether
                                // that item is lot or serial controlled. Names found in several
                                // entries are added only the first time.
                                foreach (var itemPrintData in itemPrintDataList) {
                                    var receivingModel = orderModel.ItemReceivingModels.FirstOrDefault(x => x.InventoryItem.Name.Equals(itemPrintData.Name));
                                    if (receivingModel != null) {
                                        if (!workflowPrintData.IsInventoryNumberControlled.ContainsKey(receivingModel.InventoryItem.Name)) {
                                            if (receivingModel.InventoryItem.IsLotItem || receivingModel.InventoryItem.IsSerialItem) {
                                                workflowPrintData.IsInventoryNumberControlled.Add(receivingModel.InventoryItem.Name, true);
                                            } else {
                                                workflowPrintData.IsInventoryNumberControlled.Add(receivingModel.InventoryItem.Name, false);
                                            }
                                        }
                                    }
                                }
                                CreateWorkflowDrivenPrintEventData(workflowPrintData);
                            }
                        }
                    }
                }
            }
        }

        private async void PrintLicensePlateNumber() {
            // When workflow printing is on, prints a label for the plate number. This happens only
            // if the session's option fires on License Plate Number Assignment and its template
            // exists. Without a printer for the current user, the user may first be asked to set
            // one up. Agreeing navigates away and skips the print.
            if (this.sessionWorkflowPrintingSettings.WorkflowPrintingEnabled) {
                if (!this.configurationService.AppSettings.UserSelectedPrinters.ContainsKey(ApplicationCommon.CurrentUser) && this.printerSetupPrompt) {
                    var result = await ShowAlertDialog("Setup Printer", "Workflow printing options are available for the receiving workflow and no printer is setup. Do you want to setup a printer?", "Yes", "No");
                    if (result) {
                        this.printerSetupPrompt = false;
                        await NavigateToNewPage("PrinterSetupPage", null);
                        return;
                    }
                }

                // Printing proceeds only with a printer saved for the current user, whether it was
                // set before or the user declined the setup prompt.
                if (this.configurationService.AppSettings.UserSelectedPrinters.ContainsKey(ApplicationCommon.CurrentUser)) {
                    var receivingOption = this.configurationService.CompanyConfiguration.ReceivingConfiguration.WorkflowPrintingOptions.FirstOrDefault(x => x.OptionName.Equals(this.sessionWorkflowPrintingSettings.WorkflowOptionToPrint));
                    if (receivingOption != null && receivingOption.WorkflowEvent.Equals("License Plate Number Assignment")) {
                        if (this.configurationService.CompanyConfiguration.PrintingConfiguration.LabelTemplates.TryGetValue(receivingOption.Label, out var labelTemplate)) {
                            // The label carries only the plate number and the bin currently in the
                            // panel.
                            var licensePlatePrintData = new LicensePlatePrintData {
                                LicensePlateNumber = this.LicensePlateNumber,
                                Bin = this.LicensePlateBin
                            };

                            var workflowPrintData = new WorkflowDrivenPrintData();
                            workflowPrintData.LicensePlateData = licensePlatePrintData;
                            workflowPrintData.PrintOption = receivingOption;
                            workflowPrintData.Template = labelTemplate;
                            CreateWorkflowDrivenPrintEventData(workflowPrintData);

                            // These base flags are set before the queued print runs. Here
                            // navigateToRootPage is false, and ReceiptSubmitResult sets it true
                            // only after a fully successful submit.
                            this.navigateToRootPage = false;
                            this.processingWorkflowDrivenPrintData = true;
                            await this.GetUserDataForPrintEvent(this.workflowDrivenPrintData.FirstOrDefault());
                            ExecuteWorkflowDrivenPrint();
                        }
                    }
                }
            }
        }

        private void FilterItemList() {
            // Collects lines whose item name or UPC contains the scanned text, across all orders,
            // and shows them in one Search Result group. Lines for the same item name merge into
            // one row with summed quantities, keeping the first line's order number and unit.
            // Example: item X at received 2, remaining 3 on one order and 1, 4 on another shows 3
            // received and 7 remaining.
            var itemList = new List<ItemReceivingModel>();
            foreach (var orderModel in this.orderReceivingModels) {
                foreach (var itemModel in orderModel.ItemReceivingModels) {
                    // String.Contains here is ordinal and case-sensitive.
                    if (itemModel.InventoryItem.Name.Contains(this.scannedItem) || itemModel.InventoryItem.UPC.Contains(this.scannedItem)) {
                        itemList.Add(itemModel);
                    }
                }
            }

            var filteredItemGroup = new ItemReceivingModelGroup("Search Result", "Search Result");
            // The list is cleared before the group is filled, so the search result replaces
            // whatever grouping was shown.
            this.ItemsToReceive.Clear();
            foreach (var itemReceivingModel in itemList) {
                var foundItemModel = filteredItemGroup.FirstOrDefault(x => x.ItemID.Equals(itemReceivingModel.InventoryItem.Name));
                if (foundItemModel == null) {
                    foundItemModel = new ItemReceivingListViewModel();
                    foundItemModel.OrderNumber = itemReceivingModel.OrderNumber;
                    foundItemModel.ItemID = itemReceivingModel.InventoryItem.Name;
                    foundItemModel.ItemDescription = itemReceivingModel.InventoryItem.Description;
                    foundItemModel.RemainingQuantity = itemReceivingModel.Remaining;
                    foundItemModel.ReceivedQuantity = itemReceivingModel.Received;
                    foundItemModel.QuantityOrdered = itemReceivingModel.QuantityOrdered;
                    if (itemReceivingModel.LineItemUnitOfMeasure != null) {
                        foundItemModel.ParentUnitOfMeasureType = itemReceivingModel.LineItemUnitOfMeasure.ParentUnitType;
                        foundItemModel.UnitOfMeasureInternalID = itemReceivingModel.LineItemUnitOfMeasure.InternalID;
                        foundItemModel.UnitOfMeasureName = itemReceivingModel.LineItemUnitOfMeasure.UnitName;
                    }
                    filteredItemGroup.Add(foundItemModel);
                } else {
                    foundItemModel.ReceivedQuantity += itemReceivingModel.Received;
                    foundItemModel.RemainingQuantity += itemReceivingModel.Remaining;
                    foundItemModel.QuantityOrdered += itemReceivingModel.QuantityOrdered;
                }
            }
            filteredItemGroup.Sort();
            this.ItemsToReceive.Add(filteredItemGroup);
        }

        public async void ReceiveItem(ParsedBarcodeData parsedBarcodeData, AlternateLookup alternateLookup) {
            // Gathers every line model that matches the selected row and opens the item receiving
            // page with them, their orders and the session context. With search filtering or item
            // grouping, matching covers all orders; with order grouping, it covers only the
            // selected row's order. Rows that carry a location must also match on LocationID.
            var itemReceivingModels = new List<ItemReceivingModel>();
            var selectedOrderReceivingModels = new List<OrderReceivingModel>();

            if (this.itemListFiltered) {
                foreach (var orderReceivingModel in this.orderReceivingModels) {
                    foreach (ItemReceivingModel itemReceivingModel in orderReceivingModel.ItemReceivingModels) {
                        // A blank ItemLocation means the rows were not split by location, so the
                        // item name alone decides a match.
                        if (string.IsNullOrWhiteSpace(this.selectedItem.ItemLocation)) {
                            if (itemReceivingModel.InventoryItem.Name.Equals(this.selectedItem.ItemID)) {
                                itemReceivingModels.Add(itemReceivingModel);
                                // Each order is added once, even when several of its lines match.
                                if (!selectedOrderReceivingModels.Any(x => x.OrderNumber == orderReceivingModel.OrderNumber)) {
                                    selectedOrderReceivingModels.Add(orderReceivingModel);
                                }
                            }
                        } else {
                            if (itemReceivingModel.InventoryItem.Name.Equals(this.selectedItem.ItemID) && itemReceivingModel.LocationID == this.selectedItem.LocationID) {
                                itemReceivingModels.Add(itemReceivingModel);
                                if (!selectedOrderReceivingModels.Any(x => x.OrderNumber == orderReceivingModel.OrderNumber)) {
                                    selectedOrderReceivingModels.Add(orderReceivingModel);
                                }
                            }
                        }
                    }
                }
            } else if (this.itemGrouping == ApplicationCommon.ReceivingItemGrouping.Items) {
                foreach (var orderReceivingModel in this.orderReceivingModels) {
                    foreach (var itemReceivingModel in orderReceivingModel.ItemReceivingModels) {
                        if (string.IsNullOrWhiteSpace(this.selectedItem.ItemLocation)) {
                            if (itemReceivingModel.InventoryItem.Name.Equals(this.selectedItem.ItemID)) {
                                itemReceivingModels.Add(itemReceivingModel);
                                if (!selectedOrderReceivingModels.Any(x => x.OrderNumber == orderReceivingModel.OrderNumber)) {
                                    selectedOrderReceivingModels.Add(orderReceivingModel);
                                }
                            }
                        } else {
                            if (itemReceivingModel.InventoryItem.Name.Equals(this.selectedItem.ItemID) && itemReceivingModel.LocationID == this.selectedItem.LocationID) {
                                itemReceivingModels.Add(itemReceivingModel);
                                if (!selectedOrderReceivingModels.Any(x => x.OrderNumber == orderReceivingModel.OrderNumber)) {
                                    selectedOrderReceivingModels.Add(orderReceivingModel);
                                }
                            }
                        }
                    }
                }
            } else if (this.itemGrouping == ApplicationCommon.ReceivingItemGrouping.Orders) {
                foreach (var orderReceivingModel in this.orderReceivingModels) {
                    // Order grouping restricts matching to the row's own order number.
                    if (orderReceivingModel.OrderNumber.Equals(this.selectedItem.OrderNumber)) {
                        foreach (var itemReceivingModel in orderReceivingModel.ItemReceivingModels) {
                            if (string.IsNullOrWhiteSpace(this.selectedItem.ItemLocation)) {
                                if (itemReceivingModel.InventoryItem.Name.Equals(this.selectedItem.ItemID)) {
                                    itemReceivingModels.Add(itemReceivingModel);
                                    if (!selectedOrderReceivingModels.Any(x => x.OrderNumber == orderReceivingModel.OrderNumber)) {
                                        selectedOrderReceivingModels.Add(orderReceivingModel);
                                    }
                                }
                            } else {
                                if (itemReceivingModel.InventoryItem.Name.Equals(this.selectedItem.ItemID) && itemReceivingModel.LocationID == this.selectedItem.LocationID) {
                                    itemReceivingModels.Add(itemReceivingModel);
                                    if (!selectedOrderReceivingModels.Any(x => x.OrderNumber == orderReceivingModel.OrderNumber)) {
                                        selectedOrderReceivingModels.Add(orderReceivingModel);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Nothing matched, so no navigation happens and the method ends quietly.
            if (itemReceivingModels.Count > 0) {
                // When lines must be received to their own location, a plate in a different
                // location cannot take them. The user is told, the selection is cleared, and a
                // fresh plate panel opens.
                if (this.OrderReceiveToLP && this.configurationService.CompanyConfiguration.ReceivingConfiguration.ReceiveToLineItemLocation && itemReceivingModels.First().LocationID != this.LicensePlateLocation.InternalID) {
                    await ShowAlertDialog("Invalid License Plate", "The current license plate cannot be used for this line item because the location doesn't match. You will need to use a different license plate.", "OK");
                    // Setting the property to null does not trigger another ReceiveItem.
                    this.SelectedItem = null;
                    RaisePropertyChanged(nameof(SelectedItem));
                    UseNewLicensePlate();
                    this.LicensePlateCommand.Execute();
                    return;
                }

                // If the item has a store image id but no image data yet, the image is fetched
                // first. ignoreNavigatedTo is set so that the next OnNavigatedTo returns without
                // its usual refresh.
                if (itemReceivingModels.First().InventoryItem.StoreDisplayImageID > 0 && string.IsNullOrWhiteSpace(itemReceivingModels.First().InventoryItem.EncodedStoreDisplayImage)) {
                    this.ignoreNavigatedTo = true;
                    // The field is cleared directly so the setter does not start another receive.
                    this.selectedItem = null;
                    RaisePropertyChanged(nameof(SelectedItem));
                    await GetImageContent(itemReceivingModels.First().InventoryItem, false, true);
                    if (!string.IsNullOrWhiteSpace(itemReceivingModels.First().InventoryItem.EncodedStoreDisplayImage)) {
                        // The fetched image is copied to every matching line model, since each one
                        // holds its own InventoryItem reference.
                        foreach (var itemReceivingModel in itemReceivingModels) {
                            itemReceivingModel.InventoryItem.EncodedStoreDisplayImage = itemReceivingModels.First().InventoryItem.EncodedStoreDisplayImage;
                        }
                    }
                }

                this.loggingService.LogEvent("OrderItemReceivingPageViewModel", $"Attempting to receive item {itemReceivingModels.First().InventoryItem.Name}", 0);
                // The page gets the selected orders, the matching lines and every item location.
                // The entries below are added only when they apply.
                var navParameters = new NavigationParameters {
                    {"ReceivableOrdersToReceive", selectedOrderReceivingModels},
                    {"ItemsToReceive", itemReceivingModels},
                    {"ItemLocations", this.itemLocations}
                };
                if (this.walkRouteGenerator != null) {
                    navParameters.Add("WalkRouteGenerator", this.walkRouteGenerator);
                }
                // Inventory statuses are passed only when inventory status is enabled for the
                // company.
                if (this.configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled) {
                    navParameters.Add("AvailableInventoryStatuses", this.inventoryStatuses);
                }
                if (this.currentReceivingLocation != null) {
                    navParameters.Add("CurrentReceivingLocation", this.currentReceivingLocation);
                }
                if (parsedBarcodeData != null) {
                    navParameters.Add("ParsedBarcodeData", parsedBarcodeData);
                }
                if (alternateLookup != null) {
                    navParameters.Add("AlternateLookup", alternateLookup);
                }
                navParameters.Add("ReceivingOperation", this.receivingOperation);
                navParameters.Add("OrderReceiveToLP", this.orderReceiveToLP);
                // The shared receivingLicensePlateData object is refreshed from the current plate
                // fields before each navigation.
                if (this.OrderReceiveToLP) {
                    this.receivingLicensePlateData.LicensePlateNumber = this.LicensePlateNumber;
                    this.receivingLicensePlateData.LicensePlateBin = this.LicensePlateBin;
                    this.receivingLicensePlateData.Memo = this.LicensePlateMemo;
                    this.receivingLicensePlateData.IsPickable = this.LicensePlateIsPickable;
                    this.receivingLicensePlateData.LocationName = this.LicensePlateLocation.LocationName;
                    navParameters.Add("ReceivingLicensePlateData", this.receivingLicensePlateData);
                }
                navParameters.Add("SessionWorkflowPrintingSettings", this.sessionWorkflowPrintingSettings);
                navParameters.Add("LastReceivedItem", this.lastReceivedItem);
                await NavigateToNewPage("ItemReceivingPage", navParameters);
            }
        }

        private ReceivedOrder GetReceivedOrderData(OrderReceivingModel orderReceivingModel, ReceivingWorkflowCommon.RestockType restockType) {
            // Builds the submit record for one order and one restock type, or returns null when no
            // line has anything received. Each line with Received above 0 contributes a
            // ReceivedInventoryItem made from its operations of that restock type. Return
            // authorizations call this twice, once for NoRestock and once for Restock.
            var receivedOrders = new List<SkippedReason>();
            ReceivedOrder receivedOrder = null;
            foreach (var itemReceivingModel in orderReceivingModel.ItemReceivingModels) {
                ReceivedInventoryItem receivedInventoryItem = null;
                if (itemReceivingModel.Received > 0) {
                    // The order record is created lazily, at the first line with a received
                    // quantity.
                    if (receivedOrder == null) {
                        receivedOrder = new ReceivedOrder();
                        if (this.assignedJobInternalID > 0) {
                            receivedOrder.AssignedJobWorkflow = true;
                        }
                        receivedOrder.ReceivedItems = new List<ReceivedInventoryItem>();
                        receivedOrder.InternalId = orderReceivingModel.InternalID;
                        receivedOrder.OrderNumber = itemReceivingModel.OrderNumber;
                        receivedOrder.OrderType = itemReceivingModel.OrderType;
                        receivedOrder.Location = new Location { InternalID = orderReceivingModel.LocationID };
                        receivedOrder.RestockItem = false;
                        // The order counts as complete only when no line on it, received or not,
                        // has anything remaining.
                        receivedOrder.IsComplete = true;
                        foreach (var item in orderReceivingModel.ItemReceivingModels) {
                            if (item.Remaining > 0) {
                                receivedOrder.IsComplete = false;
                            }
                        }
                        // Restock records get a -Restock suffix and the RestockItem flag, so they
                        // go out as their own record. Example: order RA100 becomes RA100-Restock.
                        if (restockType == ReceivingWorkflowCommon.RestockType.Restock) {
                            receivedOrder.OrderNumber += "-Restock";
                            receivedOrder.RestockItem = true;
                        }
                    }
                    foreach (var receiveOperationModel in itemReceivingModel.ReceiveOperations) {
                        if (receiveOperationModel.RestockType == restockType) {
                            if (receivedInventoryItem == null) {
                                receivedInventoryItem = new ReceivedInventoryItem();
                                receivedInventoryItem.InternalID = itemReceivingModel.InventoryItem.InternalID;
                                receivedInventoryItem.ItemName = itemReceivingModel.InventoryItem.Name;
                                receivedInventoryItem.ItemReceiptData = new List<InventoryItemReceiptData>();
                                receivedInventoryItem.LineNumber = itemReceivingModel.LineNumber;
                                receivedInventoryItem.ItemType = itemReceivingModel.InventoryItem.ItemType;
                                receivedInventoryItem.LineItemUnitOfMeasure = itemReceivingModel.LineItemUnitOfMeasure;
                                receivedInventoryItem.IsLotItem = itemReceivingModel.InventoryItem.IsLotItem;
                                // Skip reasons are copied once per item, when its first matching
                                // operation is seen. Bin names become internal ids through
                                // GetBinInternalID, and the order id is left 0.
                                if (itemReceivingModel.SkipReasonList.Count > 0) {
                                    foreach (var (_, binName, reason) in itemReceivingModel.SkipReasonList) {
                                        receivedOrders.Add(new SkippedReason { 
                                            ItemInternalID = itemReceivingModel.InventoryItem.InternalID, 
                                            BinInternalID = GetBinInternalID(binName),
                                            OrderInternalID = 0, 
                                            Reason = reason 
                                        });
                                    }
                                }
                            }

                            var receivedData = new InventoryItemReceiptData();
                            receivedData.ReceivedUnitOfMeasure = receiveOperationModel.UnitOfMeasure;
                            receivedData.ReceivedInventoryStatus = receiveOperationModel.InventoryStatus;
                            // Binned items also carry the bin name, bin id and OzReceivingBin
                            // flag. For both kinds, a lot fills the inventory number with a parsed
                            // expiration date, a serial fills it with none, and otherwise the
                            // plain quantity is used.
                            if (itemReceivingModel.InventoryItem.IsBinnedItem) {
                                receivedData.BinName = receiveOperationModel.Bin;
                                receivedData.UseOzReceivingBin = receiveOperationModel.UseOzReceivingBin;
                                receivedData.Location = receiveOperationModel.ReceiveLocation;
                                receivedData.BinInternalID = receiveOperationModel.BinId;
                                if (!string.IsNullOrWhiteSpace(receiveOperationModel.LotNumber)) {
                                    receivedData.ReceivedInventoryNumber = receiveOperationModel.LotNumber;
                                    // A blank or unparsable expiration date leaves
                                    // ReceivedExpirationDate unset.
                                    if (DateTime.TryParse(receiveOperationModel.ExpirationDate, out var expirationDate)) {
                                        receivedData.ReceivedExpirationDate = expirationDate;
                                    }
                                    receivedData.InventoryNumberQuantityReceived = receiveOperationModel.Quantity;
                                } else if (!string.IsNullOrWhiteSpace(receiveOperationModel.SerialNumber)) {
                                    receivedData.ReceivedInventoryNumber = receiveOperationModel.SerialNumber;
                                    receivedData.InventoryNumberQuantityReceived = receiveOperationModel.Quantity;
                                } else {
                                    receivedData.QuantityReceived = receiveOperationModel.Quantity;
                                }
                            } else {
                                receivedData.Location = receiveOperationModel.ReceiveLocation;
                                if (!string.IsNullOrWhiteSpace(receiveOperationModel.LotNumber)) {
                                    receivedData.ReceivedInventoryNumber = receiveOperationModel.LotNumber;
                                    if (DateTime.TryParse(receiveOperationModel.ExpirationDate, out var expirationDate)) {
                                        receivedData.ReceivedExpirationDate = expirationDate;
                                    }
                                    receivedData.InventoryNumberQuantityReceived = receiveOperationModel.Quantity;
                                } else if (!string.IsNullOrWhiteSpace(receiveOperationModel.SerialNumber)) {
                                    receivedData.ReceivedInventoryNumber = receiveOperationModel.SerialNumber;
                                    receivedData.InventoryNumberQuantityReceived = receiveOperationModel.Quantity;
                                } else {
                                    receivedData.QuantityReceived = receiveOperationModel.Quantity;
                                }
                            }

                            // Plate operations carry the plate number and whether it has a bin.
                            // Each binless plate number is collected once for the submit call.
                            if (receiveOperationModel.ReceiveToLicensePlate) {
                                receivedData.LicensePlateNumber = receiveOperationModel.LicensePlateNumber;
                                receivedData.LicensePlateIsBinned = receiveOperationModel.HasBin;
                                if (!receiveOperationModel.HasBin && !this.binlessLicensePlates.Contains(receiveOperationModel.LicensePlateNumber)) {
                                    this.binlessLicensePlates.Add(receiveOperationModel.LicensePlateNumber);
                                }
                            }

                            receivedInventoryItem.ItemReceiptData.Add(receivedData);
                        }

                        // The item is added to the order only once; the Contains check guards the
                        // repeat adds after each of its operations.
                        if (receivedInventoryItem != null && !receivedOrder.ReceivedItems.Contains(receivedInventoryItem)) {
                            receivedOrder.ReceivedItems.Add(receivedInventoryItem);
                        }
                    }
                }
            }

            // Skip reasons gathered across all lines are attached only when a record was built.
            if (receivedOrder != null) {
                receivedOrder.SkipReasonList = receivedOrders;
            }
            return receivedOrder;
        }

        private int GetBinInternalID(string binName) {
            // Returns the id of the first bin named binName, searching itemLocations in list
            // order, or 0 when no bin matches.
            var returnValue = 0;
            foreach (var itemLocation in this.itemLocations) {
                var checkBin = itemLocation.Bins.FirstOrDefault(x => x.BinName.Equals(binName));
                if (checkBin != null) {
                    returnValue = checkBin.InternalID; 
                    break;
                }
            }

            return returnValue;
        }

        private async void Submit() {
            // Checks the partial receiving rules, runs any queued serial validations, builds
            // ReceivedOrder records, sends them and passes the response to ReceiptSubmitResult.
            // Each early return leaves the session unchanged so receiving can continue.
            var proceedWithSubmit = true;
            var receivedOrderList = new List<ReceivedOrder>();
            // Both lists are reset on every attempt. GetReceivedOrderData fills
            // binlessLicensePlates, and ReceiptSubmitResult fills lpOrderReceivingModels.
            this.lpOrderReceivingModels = new List<OrderReceivingModel>();
            this.binlessLicensePlates = new List<string>();

            // Without partial receiving, any remaining quantity on any line blocks the submit.
            if (!this.configurationService.CompanyConfiguration.ReceivingConfiguration.AllowPartialReceiving) {
                foreach (var orderModel in this.orderReceivingModels) {
                    if (orderModel.ItemReceivingModels.Any(x => x.Remaining > 0)) {
                        await ShowAlertDialog("Cannot Submit", "Partial receiving isn’t allowed. All items must be received to completion to submit receipt.", "OK");
                        return;
                    }
                }
            } else {
                // With confirmation on, lines received below their ordered quantity are listed by
                // item name, and the user decides whether to continue. With nothing to list, the
                // submit proceeds without asking.
                if (this.configurationService.CompanyConfiguration.ReceivingConfiguration.ConfirmPartialReceiveSubmitMessage) {
                    var itemListSubmitMessage = "";
                    var generalSubmitMessage = "These items have quantity remaining to receive. Do you want to continue and submit the item receipt?";
                    foreach (var orderModel in this.orderReceivingModels) {
                        foreach (var itemModel in orderModel.ItemReceivingModels) {
                            // The check against the text built so far keeps each item name to one
                            // entry in the message.
                            if (itemModel.Received < itemModel.QuantityOrdered && !itemListSubmitMessage.Contains(itemModel.InventoryItem.Name)) {
                                itemListSubmitMessage += $"{itemModel.InventoryItem.Name} {Environment.NewLine}";
                            }
                        }
                    }
                    if (!itemListSubmitMessage.Equals("")) {
                        generalSubmitMessage = $"{generalSubmitMessage}{Environment.NewLine}{Environment.NewLine}{itemListSubmitMessage}";
                        proceedWithSubmit = await ShowAlertDialog("Continue With Submit", generalSubmitMessage, "Yes", "No");
                    }
                }
            }

            if (proceedWithSubmit) {
                // Pending serial validations must finish first. A failure stops the submit and
                // offers the connection status page.
                if (ReceivingWorkflowCommon.QueuedInventoryNumberValidations.Count > 0) {
                    var validationData = await CheckQueuedSerialNumberValidation(true);
                    if (!validationData.Success) {
                        var response = await ShowAlertDialog("Cannot Submit", "Unable to process serial numbers that needed validation, receipt submit cannot be performed. Do you want to view the connection status page to verify the connection with the server?", "Yes", "No");
                        if (response) {
                            await NavigateToNewPage("ConnectionStatusPage", null);
                        }
                        return;
                    } else {
                        // RefreshScreen is false only when the user declined to continue after
                        // operations were removed. The list is redrawn so the removed operations
                        // disappear, and the submit stops.
                        if (!validationData.RefreshScreen) {
                            switch (this.itemGrouping) {
                                case ApplicationCommon.ReceivingItemGrouping.Items:
                                    GroupByItems();
                                    break;
                                case ApplicationCommon.ReceivingItemGrouping.Orders:
                                    GroupByOrder();
                                    break;
                            }
                            return;
                        }
                    }
                }

                // Return authorizations split into a no-restock record and a restock record; other
                // orders use RestockType.None. Records with no items are dropped. When nothing
                // remains, no request is sent.
                foreach (var orderModel in this.orderReceivingModels) {
                    ReceivedOrder orderReceivingData = null;
                    if (orderModel.OrderType == ReceivableOrder.ReceivableOrderType.ReturnAuthorization) {
                        orderReceivingData = GetReceivedOrderData(orderModel, ReceivingWorkflowCommon.RestockType.NoRestock);
                        if (orderReceivingData != null && orderReceivingData.ReceivedItems.Count > 0) {
                            receivedOrderList.Add(orderReceivingData);
                        }
                        orderReceivingData = GetReceivedOrderData(orderModel, ReceivingWorkflowCommon.RestockType.Restock);
                        if (orderReceivingData != null && orderReceivingData.ReceivedItems.Count > 0) {
                            receivedOrderList.Add(orderReceivingData);
                        }
                    } else {
                        orderReceivingData = GetReceivedOrderData(orderModel, ReceivingWorkflowCommon.RestockType.None);
                        if (orderReceivingData != null && orderReceivingData.ReceivedItems.Count > 0) {
                            receivedOrderList.Add(orderReceivingData);
                        }
                    }
                }

                if (receivedOrderList.Count > 0) {
                    if (CanSendNetworkRequest()) {
                        var executeTaskError = false;
                        // The full submit payload is serialized to the log only at the minor debug
                        // level or above.
                        if (this.loggingService.DebugLevel >= ApplicationCommon.MinorDebugLogEvent) {
                            this.loggingService.LogDebugEvent("OrderItemReceivingPageViewModel", $"Receive submit data: {JsonConvert.SerializeObject(receivedOrderList)}", ApplicationCommon.MinorDebugLogEvent);                            
                        }
                        ShowDialog("StatusDialog");
                        Task<OrderSubmitResponseMessage> task;
                        // The first argument tells the service whether this is a staging receive.
                        // The plate workflow flag comes from the user's available workflows.
                        if (this.receivingOperation == ApplicationCommon.ReceivingOperation.ToStaging) {
                            task = this.dataCommunicationService.SubmitReceivingSessionResultsAsync(true, this.configurationService.UserConfiguration.AvailableWorkflows.LicensePlateEnabled, receivedOrderList, this.binlessLicensePlates);
                        } else {
                            task = this.dataCommunicationService.SubmitReceivingSessionResultsAsync(false, this.configurationService.UserConfiguration.AvailableWorkflows.LicensePlateEnabled, receivedOrderList, this.binlessLicensePlates);
                        }
                        OrderSubmitResponseMessage responseMessage;
                        // An exception is logged and treated as no response. The generic
                        // no-response alert is shown only when no exception occurred.
                        try {
                            responseMessage = await task;
                        } catch (Exception e) {
                            this.loggingService.LogEvent("OrderItemReceivingPageViewModel.Submit", $"Exception occured during task execution of sending submit receiving session results request. caught exception: {e.Message} task exception: {task.Exception?.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
                            executeTaskError = true;
                            responseMessage = null;
                        }

                        // The status dialog is closed before any result or error dialog is shown.
                        this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                        if (responseMessage != null) {
                            ReceiptSubmitResult(responseMessage);
                        } else {
                            if (!executeTaskError) {
                                await ShowAlertDialog("Submit Error", "No response received from server for the receipt submit.", "OK");
                            }
                        }
                    } else {
                        // When the connection is closed, the submit is remembered so that
                        // ServerReconnect can retry it.
                        if (this.dataCommunicationService.ConnectionClosed) {
                            this.lastServerOperation = ServerOperation.ReceiveSubmit;
                        }
                        DisplayConnectionStatus();
                    }
                }
            }
        }

        private async void ReceiptSubmitResult(OrderSubmitResponseMessage responseMessage) {
            // Handles the submit response. On success it first undoes operations for plates whose
            // virtual bin failed, completes finished assigned tasks and queues workflow labels. It
            // then either keeps the failed orders on screen or logs the session and goes to root,
            // building license plates on both paths. An error response only shows the error.
            var executeTaskError = false;
            var licensePlates = new List<string>();
            string operation;
            // The mode text is used only in the analytics event.
            if (this.receivingOperation == ApplicationCommon.ReceivingOperation.ToStaging) {
                operation = "To Staging";
            } else {
                operation = "To Bin";
            }

            if (!responseMessage.Error) {
                // Operations on a failed binless plate are undone: the quantity moves from
                // Received back to Remaining, the lot or serial number is dropped from the line,
                // and the operation is deleted. The index runs backwards because operations are
                // removed from the list being walked.
                if (responseMessage.FailedBinlessLicensePlates.Any()) {
                    foreach (var failedLicensePlate in responseMessage.FailedBinlessLicensePlates) {
                        foreach (var orderModel in this.orderReceivingModels) {
                            foreach (var itemModel in orderModel.ItemReceivingModels) {
                                for (var i = itemModel.ReceiveOperations.Count - 1; i > -1; i--) {
                                    var receiveOperation = itemModel.ReceiveOperations[i];
                                    if (receiveOperation.LicensePlateNumber == failedLicensePlate) {
                                        itemModel.Received -= receiveOperation.Quantity;
                                        itemModel.Remaining += receiveOperation.Quantity;
                                        if (receiveOperation.IsLotItem) {
                                            itemModel.ReceivedInventoryNumbers.Remove(receiveOperation.LotNumber);
                                        } else if (receiveOperation.IsSerialItem) {
                                            itemModel.ReceivedInventoryNumbers.Remove(receiveOperation.SerialNumber);
                                        }
                                        itemModel.ReceiveOperations.Remove(receiveOperation);
                                    }
                                }
                            }
                        }
                    }
                    await ShowAlertDialog("Receiving Errors", $"The following license plates did not receive any items because a virtual bin could not be created:{Environment.NewLine}{string.Join($",{Environment.NewLine}", responseMessage.FailedBinlessLicensePlates)}", "OK");
                }

                // Distinct successful plate numbers are collected, and only their count is logged.
                foreach (var orderModel in this.orderReceivingModels) {
                    foreach (var itemModel in orderModel.ItemReceivingModels) {
                        foreach (var receiveOperation in itemModel.ReceiveOperations) {
                            if (!string.IsNullOrWhiteSpace(receiveOperation.LicensePlateNumber) && !responseMessage.FailedBinlessLicensePlates.Contains(receiveOperation.LicensePlateNumber)) {
                                if (!licensePlates.Contains(receiveOperation.LicensePlateNumber)) {
                                    licensePlates.Add(receiveOperation.LicensePlateNumber);
                                }
                            }
                        }
                    }
                }

                // A task counts as complete when its order is loaded, had no submit error and has
                // no line with anything remaining. The completed ids are sent in one request.
                if (this.assignedTasks != null) {
                    var completedTaskIDs = new List<int>();
                    foreach (var task in this.assignedTasks) {
                        var orderModel = this.orderReceivingModels.FirstOrDefault(x => x.InternalID == task.TaskOrderInformation.InternalId);
                        if (orderModel != null && !responseMessage.OrderSubmitErrors.ContainsKey(task.TaskOrderInformation.OrderNumber)) {
                            var itemResult = true;
                            foreach (var itemModel in orderModel.ItemReceivingModels) {
                                if (itemModel.Remaining > 0) {
                                    itemResult = false;
                                    break;
                                }
                            }
                            if (itemResult) {
                                completedTaskIDs.Add(task.InternalID);
                            }
                        }
                    }
                    if (completedTaskIDs.Count > 0) {
                        if (CanSendNetworkRequest()) {
                            executeTaskError = false;
                            // The request is started before the status dialog opens. Its errors
                            // are shown without stopping the rest of the result handling.
                            var requestTask = this.dataCommunicationService.SubmitCompletedTasksAsync(this.assignedJobInternalID, completedTaskIDs);
                            ShowDialog("StatusDialog");
                            this.eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage { Message = "Updating assigned task statuses" });
                            ResponseMessage submitTasksResponseMessage;
                            try {
                                submitTasksResponseMessage = await requestTask;
                            } catch (Exception e) {
                                this.loggingService.LogEvent("OrderItemReceivingPageViewModel.ReceiptSubmitResult", $"Exception occured during task execution of sending submit completed task request. caught exception: {e.Message} task exception: {requestTask.Exception?.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
                                executeTaskError = true;
                                submitTasksResponseMessage = null;
                            }

                            this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                            if (submitTasksResponseMessage != null) {
                                if (submitTasksResponseMessage.Error) {
                                    await ShowErrorDialog("Submit Error", "Error occured when processing task completion submit message.", submitTasksResponseMessage);
                                }
                            } else {
                                if (!executeTaskError) {
                                    await ShowAlertDialog("Submit Error", "No response received from server for the task completion submit message.", "OK");
                                }
                            }
                        } else {
                            DisplayConnectionStatus("Unable to submit task completion message");
                        }
                    }
                }

                // Workflow label data is queued only with printing on and a printer chosen for the
                // current user.
                if (this.sessionWorkflowPrintingSettings != null && this.sessionWorkflowPrintingSettings.WorkflowPrintingEnabled && this.configurationService.AppSettings.UserSelectedPrinters.ContainsKey(ApplicationCommon.CurrentUser)) {
                    CreateWorkflowDrivenPrintingData(responseMessage, this.sessionWorkflowPrintingSettings);
                }

                // Partial failure: the message lists each failing order with its errors, and
                // orders that succeeded leave the screen.
                if (responseMessage.OrderSubmitErrors.Count > 0) {
                    var errorMessage = "";
                    foreach (var recordDataPair in responseMessage.OrderSubmitErrors) {
                        errorMessage += $"Order: {recordDataPair.Key}{Environment.NewLine}";
                        foreach (var recordError in recordDataPair.Value) {
                            errorMessage += $"Error: {recordError.ErrorMessage}{Environment.NewLine}";
                        }
                    }

                    // Walks backwards because orders are removed from the list inside the loop.
                    // Succeeded orders move to lpOrderReceivingModels for plate building.
                    for (var i = this.orderReceivingModels.Count - 1; i > -1; i--) {
                        var orderModel = this.orderReceivingModels[i];
                        if (!responseMessage.OrderSubmitErrors.ContainsKey(orderModel.OrderNumber)) {
                            this.lpOrderReceivingModels.Add(orderModel);
                            this.orderReceivingModels.Remove(orderModel);
                        }
                    }

                    await ShowAlertDialog("Receipt Errors", $"Receipt was successfully submitted but a receipt wasn't created for the following order(s).{Environment.NewLine}{Environment.NewLine}{errorMessage}", "OK");
                    // Plates are built only from the orders that succeeded, and the list is then
                    // redrawn with the failed orders left to resubmit.
                    await BuildLicensePlates(responseMessage);
                    switch (this.itemGrouping) {
                        case ApplicationCommon.ReceivingItemGrouping.Items:
                            GroupByItems();
                            break;
                        case ApplicationCommon.ReceivingItemGrouping.Orders:
                            GroupByOrder();
                            break;
                    }

                    // Queued labels print without going to root, because the failed orders are
                    // still on screen. When GetUserDataForWorkflowDrivenPrint returns false, the
                    // print runs at once.
                    if (this.sessionWorkflowPrintingSettings != null && this.sessionWorkflowPrintingSettings.WorkflowPrintingEnabled && this.workflowDrivenPrintData.Count > 0) {
                        this.navigateToRootPage = false;
                        this.processingWorkflowDrivenPrintData = true;
                        var printData = await GetUserDataForWorkflowDrivenPrint();
                        if (!printData) {
                            ExecuteWorkflowDrivenPrint();
                        }
                    }
                } else {
                    // Full success logs the session duration since Initialize, the order count,
                    // the plate count and the mode.
                    ApplicationCommon.LogAppCenterEvent("ReceiveSessionResults", new Dictionary<string, string> {
                        {"Completed", $"true"},
                        {"Duration", (DateTime.Now.Subtract(ApplicationCommon.SessionStartTime)).ToString(@"hh\:mm\:ss")},
                        {"OrderCount", this.orderReceivingModels.Count.ToString()},
                        { "LicensePlateCount", licensePlates.Count.ToString() },
                        { "Operation", operation }
                    });
                    // Every order now feeds license plate building.
                    this.lpOrderReceivingModels = this.orderReceivingModels;

                    // Each assigned task is sent with InProgress null and IsLoaded false. An
                    // exception is logged and otherwise ignored.
                    if (this.assignedJobInternalID > 0) {
                        var jobStatusData = new List<AssignedTaskStatus>();
                        foreach (var task in this.assignedTasks) {
                            jobStatusData.Add(new AssignedTaskStatus {
                                TaskID = task.InternalID,
                                InProgress = null,
                                IsLoaded = false
                            });
                        }

                        var requestTask = this.dataCommunicationService.UpdateAssignedJobStatus(this.assignedJobInternalID, false, null, jobStatusData);
                        ShowDialog("StatusDialog");
                        this.eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage { Message = "Updating assigned job and task statuses" });
                        try {
                            await requestTask;
                        } catch (Exception e) {
                            this.loggingService.LogEvent("OrderItemReceivingPageViewModel.ReceiptSubmitResult", $"Exception occured during task execution of sending update assigned job status request. caught exception: {e.Message} task exception: {requestTask.Exception?.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
                        }
                        this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    }

                    await ShowAlertDialog("Receipt Submitted", "Receipt was successfully submitted.", "OK");
                    await BuildLicensePlates(responseMessage);

                    // Goes to root unless workflow labels are queued. In that case
                    // navigateToRootPage is set true for the print flow instead of navigating
                    // here.
                    if (this.sessionWorkflowPrintingSettings != null) {
                        if (this.sessionWorkflowPrintingSettings.WorkflowPrintingEnabled) {
                            if (this.workflowDrivenPrintData.Count > 0) {
                                this.navigateToRootPage = true;
                                this.processingWorkflowDrivenPrintData = true;
                                var printData = await GetUserDataForWorkflowDrivenPrint();
                                if (!printData) {
                                    ExecuteWorkflowDrivenPrint();
                                }
                            } else {
                                await NavigateToRoot(null);
                            }
                        } else {
                            await NavigateToRoot(null);
                        }
                    } else {
                        await NavigateToRoot(null);
                    }
                }
            } else {
                await ShowErrorDialog("Submit Error", "Error occured while submitting the receipt.", responseMessage);
            }
        }

        private async Task BuildLicensePlates(OrderSubmitResponseMessage orderSubmitResponse) {
            // Groups every plate operation of lpOrderReceivingModels by plate number, merges
            // matching entries and submits each plate in turn. Bins come from the virtual bins the
            // submit created, or else from the operation. Inventory number ids come from the
            // response. Failures are reported together at the end.
            var licensePlatesToBuild = new Dictionary<string, (string LPNumber, bool IsPickable, string Memo, int LocationId, List<LicensePlateItemData> ItemDataList)>();
            var failedLicensePlates = new List<string>();

            foreach (var orderModel in this.lpOrderReceivingModels) {
                foreach (var itemModel in orderModel.ItemReceivingModels) {
                    foreach (var operationModel in itemModel.ReceiveOperations) {
                        if (operationModel.ReceiveToLicensePlate) {
                            if (!licensePlatesToBuild.ContainsKey(operationModel.LicensePlateNumber)) {
                                // A plate's pickable flag, memo and location come from its first
                                // operation.
                                var value = (operationModel.LicensePlateNumber, operationModel.LicensePlateIsPickable, operationModel.LicensePlateMemo, operationModel.ReceiveLocation.InternalID, new List<LicensePlateItemData>());
                                licensePlatesToBuild.Add(operationModel.LicensePlateNumber, value);
                            }

                            var newItem = true;
                            foreach (var item in licensePlatesToBuild[operationModel.LicensePlateNumber].ItemDataList) {
                                // An entry merges only when the item object, item id, status,
                                // unit, lot and serial all match. Example: two operations of 1
                                // unit each with the same item, status, unit and lot become one
                                // entry with quantity 2.
                                if (item.Item == itemModel.InventoryItem && item.InternalID == itemModel.InventoryItem.InternalID && item.InventoryStatus == operationModel.InventoryStatus && item.SelectedUnitOfMeasure == operationModel.UnitOfMeasure && item.LotNumber == operationModel.LotNumber && item.SerialNumber == operationModel.SerialNumber) {
                                    item.Quantity += operationModel.Quantity;
                                    newItem = false;
                                    break;
                                }
                            }

                            if (newItem) {
                                string bin;
                                int binID;
                                var invNumberID = 0;
                                // A plate that was given a virtual bin by the submit uses it
                                // instead of the operation's bin.
                                if (orderSubmitResponse.ReceivedVirtualBinsForLicensePlates.TryGetValue(operationModel.LicensePlateNumber, out var licenseInfo)) {
                                    bin = licenseInfo.virtualBin;
                                    binID = licenseInfo.virtualBinID;
                                } else {
                                    bin = operationModel.Bin;
                                    binID = operationModel.BinId;
                                }
                                // Finds the id of the operation's lot or serial number within this
                                // item's entries. invNumberID stays 0 when it is not found.
                                foreach (var itemInvNumberPair in orderSubmitResponse.LicensePlateItemInventoryNumbers) {
                                    if (itemModel.InventoryItem.InternalID == itemInvNumberPair.Key) {
                                        if (!string.IsNullOrWhiteSpace(operationModel.LotNumber)) {
                                            if (itemInvNumberPair.Value.TryGetValue(operationModel.LotNumber, out invNumberID)) {
                                                break;
                                            }
                                        } else if (!string.IsNullOrWhiteSpace(operationModel.SerialNumber)) {
                                            if (itemInvNumberPair.Value.TryGetValue(operationModel.SerialNumber, out invNumberID)) {
                                                break;
                                            }
                                        }
                                    }
                                }
                                licensePlatesToBuild[operationModel.LicensePlateNumber].ItemDataList.Add(new LicensePlateItemData { 
                                    Item = itemModel.InventoryItem,
                                    InternalID = itemModel.InventoryItem.InternalID,
                                    InventoryStatus = operationModel.InventoryStatus,
                                    Quantity = operationModel.Quantity,
                                    SelectedUnitOfMeasure = operationModel.UnitOfMeasure,
                                    LotNumber = operationModel.LotNumber,
                                    SerialNumber = operationModel.SerialNumber,
                                    InventoryNumberInternalID = invNumberID,
                                    Bin = bin,
                                    BinInternalID = binID
                                });
                            }
                        }
                    }
                }
            }

            // One status dialog covers all plate submits, with a status message per plate.
            if (licensePlatesToBuild.Any()) {
                if (CanSendNetworkRequest()) {
                    ShowDialog("StatusDialog");
                    this.eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage { Message = "Building license plate(s) for the received items" });
                    foreach (var lpPair in licensePlatesToBuild.Values) {
                        var lpNumber = lpPair.LPNumber;
                        var lpIsPickable = lpPair.IsPickable;
                        var lpMemo = lpPair.Memo;
                        var activeLPLocationID = lpPair.LocationId;
                        var lpItemData = lpPair.ItemDataList;
                        // The plate's bin is taken from its first item entry.
                        var firstItem = lpItemData.First();
                        var bin = false;
                        // The flag is true exactly for plates that GetReceivedOrderData collected
                        // as binless.
                        if (this.binlessLicensePlates.Contains(lpNumber)) {
                            bin = true;
                        }
                        this.eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage { Message = $"Submitting the license plate {lpNumber}" });
                        var task = this.dataCommunicationService.SubmitLicensePlateData(lpNumber, activeLPLocationID, firstItem.Bin, firstItem.BinInternalID, lpMemo, lpIsPickable, false, bin, lpItemData);
                        ResponseMessage submitResponse;
                        try {
                            submitResponse = await task;
                        } catch (Exception e) {
                            this.loggingService.LogEvent("LicensePlateBuildPageViewModel.BuildLicensePlates", $"Exception occured during task execution of license plate build submit. caught exception: {e.Message} task exception: {task.Exception?.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
                            submitResponse = null;
                        }
                        // An error response and a missing response both count as failures. Each is
                        // reported as it happens, and the summary follows the loop.
                        if (submitResponse != null) {
                            if (submitResponse.Error) {
                                failedLicensePlates.Add(lpNumber);
                                await ShowErrorDialog("License Plate Error", $"License Plate {lpNumber} had errors and did not get created.", submitResponse);
                            }
                        } else {
                            failedLicensePlates.Add(lpNumber);
                            await ShowAlertDialog("License Plate Error", $"License Plate {lpNumber} did not get created because no response was received after submitting the license plate data.", "OK");
                        }
                    }
                    this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    // One summary at the end: all succeeded, all failed, or only some failed, with
                    // failed plates listed by number.
                    if (!failedLicensePlates.Any()) {
                        await ShowAlertDialog("License Plate(s) Created", "Received items were successfully added to the license plate(s).", "OK");
                    } else {
                        if (failedLicensePlates.Count == licensePlatesToBuild.Count) {
                            await ShowAlertDialog("License Plate Errors", $"The following license plates had errors and did not get created:{Environment.NewLine}{string.Join($",{Environment.NewLine}", failedLicensePlates)}", "OK");
                        } else {
                            await ShowAlertDialog("License Plate Errors", $"Some license plates were successful but the following had errors and did not get created:{Environment.NewLine}{string.Join($",{Environment.NewLine}", failedLicensePlates)}", "OK");
                        }
                    }
                } else {
                    DisplayConnectionStatus();
                }
            }
        }
        
        private async void CancelReceive() {
            // After the user confirms, unlocks the loaded orders when orders are locked, and
            // resets task statuses when part of a job. It then returns to root and logs an
            // incomplete session. Request failures are only logged. When no request can be sent,
            // the server calls are skipped and the cancel still completes.
            var cancelResult = await ShowAlertDialog("Discard Receive", "Do you want to discard your current receiving session and return to the main menu?", "Yes", "No");
            if (cancelResult) {
                var cancelledOrderIDs = new List<int>();
                if (this.configurationService.CompanyConfiguration.ReceivingConfiguration.LockOrders || this.assignedJobInternalID > 0) {
                    if (CanSendNetworkRequest()) {
                        ShowDialog("StatusDialog");
                        if (this.configurationService.CompanyConfiguration.ReceivingConfiguration.LockOrders) {
                            this.eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage { Message = "Unlocking loaded orders" });
                            foreach (var orderModel in this.orderReceivingModels) {
                                cancelledOrderIDs.Add(orderModel.InternalID);
                            }
                            var task = this.dataCommunicationService.CancelRequest(cancelledOrderIDs);
                            try {
                                await task;
                            } catch (Exception e) {
                                this.loggingService.LogEvent("OrderItemReceivingPageViewModel.CancelReceive", $"Exception occured during task execution of sending update cancel request. caught exception: {e.Message} task exception: {task.Exception?.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
                            }
                        }

                        if (this.assignedJobInternalID > 0) {
                            var jobStatusData = new List<AssignedTaskStatus>();
                            // Each assigned task is sent with InProgress null and IsLoaded false,
                            // the same way as after a full submit.
                            foreach (var task in this.assignedTasks) {
                                jobStatusData.Add(new AssignedTaskStatus {
                                    TaskID = task.InternalID,
                                    InProgress = null,
                                    IsLoaded = false
                                });
                            }
                            this.eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage { Message = "Updating assigned job and task statuses" });
                            var requestTask = this.dataCommunicationService.UpdateAssignedJobStatus(this.assignedJobInternalID, false, null, jobStatusData);
                            try {
                                await requestTask;
                            } catch (Exception e) {
                                this.loggingService.LogEvent("OrderItemReceivingPageViewModel.CancelReceive", $"Exception occured during task execution of sending update assigned job status request. caught exception: {e.Message} task exception: {requestTask.Exception?.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
                            }
                        }

                        this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    }
                }

                string operation;
                if (this.receivingOperation == ApplicationCommon.ReceivingOperation.ToStaging) {
                    operation = "To Staging";
                } else {
                    operation = "To Bin";
                }

                // The analytics event is logged after navigation and reads the order models still
                // held here.
                await NavigateToRoot(null);
                ApplicationCommon.LogAppCenterEvent("ReceiveSessionResults", new Dictionary<string, string> {
                        {"Completed", $"false"},
                        {"Duration", (DateTime.Now.Subtract(ApplicationCommon.SessionStartTime)).ToString(@"hh\:mm\:ss")},
                        {"OrderCount", this.orderReceivingModels.Count.ToString()},
                        { "Operation", operation }
                    });
            }
        }

        private void GroupByItems() {
            // Rebuilds ItemsToReceive as one All Items group with one row per item name, or per
            // item name and location in a location group. Quantities from matching lines are
            // summed. Example: item X on two orders in the same location, ordered 5 and 3, gives
            // one row with 8 ordered.
            Location itemLocation = null;

            var groupList = new ItemReceivingModelGroup("All Items", "All Items");
            this.ItemsToReceive.Clear();
            foreach (var orderModel in this.orderReceivingModels) {
                foreach (var itemReceivingModel in orderModel.ItemReceivingModels) {
                    // Without a location group, itemLocation stays null, so rows are keyed by item
                    // name only and show no location.
                    if (ApplicationCommon.WorkingLocationGroup != null) {
                        itemLocation = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == itemReceivingModel.LocationID);
                    }

                    ItemReceivingListViewModel foundItemModel;
                    if (itemLocation == null) {
                        foundItemModel = groupList.FirstOrDefault(x => x.ItemID.Equals(itemReceivingModel.InventoryItem.Name));
                    } else {
                        foundItemModel = groupList.FirstOrDefault(x => x.ItemID.Equals(itemReceivingModel.InventoryItem.Name) && x.ItemLocation.Equals(itemLocation.LocationName));
                    }
                    if (foundItemModel == null) {
                        foundItemModel = new ItemReceivingListViewModel();
                        // A merged row keeps the first line's order number, location id and unit
                        // of measure.
                        foundItemModel.OrderNumber = orderModel.OrderNumber;
                        foundItemModel.ItemLocation = itemLocation?.LocationName;
                        foundItemModel.LocationID = itemReceivingModel.LocationID;
                        foundItemModel.ItemID = itemReceivingModel.InventoryItem.Name;
                        foundItemModel.ItemDescription = itemReceivingModel.InventoryItem.Description;
                        foundItemModel.RemainingQuantity = itemReceivingModel.Remaining;
                        foundItemModel.ReceivedQuantity = itemReceivingModel.Received;
                        foundItemModel.QuantityOrdered = itemReceivingModel.QuantityOrdered;
                        if (itemReceivingModel.LineItemUnitOfMeasure != null) {
                            foundItemModel.ParentUnitOfMeasureType = itemReceivingModel.LineItemUnitOfMeasure.ParentUnitType;
                            foundItemModel.UnitOfMeasureInternalID = itemReceivingModel.LineItemUnitOfMeasure.InternalID;
                            foundItemModel.UnitOfMeasureName = itemReceivingModel.LineItemUnitOfMeasure.UnitName;
                        }
                        groupList.Add(foundItemModel);
                    } else {
                        foundItemModel.ReceivedQuantity += itemReceivingModel.Received;
                        foundItemModel.RemainingQuantity += itemReceivingModel.Remaining;
                        foundItemModel.QuantityOrdered += itemReceivingModel.QuantityOrdered;
                    }
                }
            }
            groupList.Sort();
            this.ItemsToReceive.Add(groupList);
        }

        private void GroupByOrder() {
            // Builds the same rows as GroupByItems, but one group per order, titled with its order
            // number. Lines merge only within an order.
            Location itemLocation = null;

            this.ItemsToReceive.Clear();
            foreach (var orderModel in this.orderReceivingModels) {
                // Title and short name are the same text, and PromptForItemToReceive shows the
                // title on its buttons.
                ItemReceivingModelGroup orderGroup = new ItemReceivingModelGroup($"Order: {orderModel.OrderNumber}", $"Order: {orderModel.OrderNumber}");
                foreach (var itemReceivingModel in orderModel.ItemReceivingModels) {
                    if (ApplicationCommon.WorkingLocationGroup != null) {
                        itemLocation = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == itemReceivingModel.LocationID);
                    }

                    ItemReceivingListViewModel foundItemModel;
                    if (itemLocation == null) {
                        foundItemModel = orderGroup.FirstOrDefault(x => x.ItemID.Equals(itemReceivingModel.InventoryItem.Name));
                    } else {
                        foundItemModel = orderGroup.FirstOrDefault(x => x.ItemID.Equals(itemReceivingModel.InventoryItem.Name) && x.ItemLocation.Equals(itemLocation.LocationName));
                    }
                    if (foundItemModel == null) {
                        foundItemModel = new ItemReceivingListViewModel();
                        foundItemModel.OrderNumber = orderModel.OrderNumber;
                        foundItemModel.ItemLocation = itemLocation?.LocationName;
                        foundItemModel.LocationID = itemReceivingModel.LocationID;
                        foundItemModel.ItemID = itemReceivingModel.InventoryItem.Name;
                        foundItemModel.ItemDescription = itemReceivingModel.InventoryItem.Description;
                        foundItemModel.RemainingQuantity = itemReceivingModel.Remaining;
                        foundItemModel.ReceivedQuantity = itemReceivingModel.Received;
                        foundItemModel.QuantityOrdered = itemReceivingModel.QuantityOrdered;
                        if (itemReceivingModel.LineItemUnitOfMeasure != null) {
                            foundItemModel.ParentUnitOfMeasureType = itemReceivingModel.LineItemUnitOfMeasure.ParentUnitType;
                            foundItemModel.UnitOfMeasureInternalID = itemReceivingModel.LineItemUnitOfMeasure.InternalID;
                            foundItemModel.UnitOfMeasureName = itemReceivingModel.LineItemUnitOfMeasure.UnitName;
                        }
                        orderGroup.Add(foundItemModel);
                    } else {
                        foundItemModel.ReceivedQuantity += itemReceivingModel.Received;
                        foundItemModel.RemainingQuantity += itemReceivingModel.Remaining;
                        foundItemModel.QuantityOrdered += itemReceivingModel.QuantityOrdered;
                    }
                }
                orderGroup.Sort();
                this.ItemsToReceive.Add(orderGroup);
            }
        }

        /// <summary>
        /// Shows an action sheet of every list row for this item. Each button's text includes the
        /// order, unit of measure or location as needed so the buttons differ; buttonToItemMap is
        /// keyed on that text, and a repeated label gets a number such as " (2)". On a match the
        /// choice is written straight to the selectedItem field. Returns false on cancel.
        /// </summary>
        private async Task<bool> PromptForItemToReceive(string itemID) {
            // Returns true only when a button was chosen that maps to a row, which the map lookup
            // writes into selectedItem.
            var retVal = false;
            var inputMessage = new List<string>();
            var buttonToItemMap = new Dictionary<string, ItemReceivingListViewModel>();
            foreach (var group in this.ItemsToReceive) {
                foreach (var itemModel in group) {
                    if (itemModel.ItemID.Equals(itemID)) {
                        var itemString = itemModel.ItemID;

                        if (this.itemGrouping == ApplicationCommon.ReceivingItemGrouping.Orders && !string.IsNullOrWhiteSpace(itemModel.UnitOfMeasureName)) {
                            itemString += $"{Environment.NewLine}{group.Title}";
                            itemString += $"{Environment.NewLine}Unit Of Measure: {itemModel.UnitOfMeasureName}";
                        } else if (this.itemGrouping == ApplicationCommon.ReceivingItemGrouping.Orders && string.IsNullOrWhiteSpace(itemModel.UnitOfMeasureName)) {
                            itemString += $"{Environment.NewLine}{group.Title}";
                        } else if (this.itemGrouping == ApplicationCommon.ReceivingItemGrouping.Items && !string.IsNullOrWhiteSpace(itemModel.UnitOfMeasureName)) {
                            itemString += $"{Environment.NewLine}Unit Of Measure: {itemModel.UnitOfMeasureName}";
                        } else if (ApplicationCommon.WorkingLocationGroup != null) {
                            if (!string.IsNullOrWhiteSpace(itemModel.UnitOfMeasureName)) {
                                itemString += $"{Environment.NewLine}Location: {itemModel.ItemLocation}";
                                itemString += $"{Environment.NewLine} Unit Of Measure: {itemModel.UnitOfMeasureName}";
                            } else {
                                itemString += $"{Environment.NewLine}Location: {itemModel.ItemLocation}";
                            }
                        }

                        // Example: two rows labelled X give the buttons X and X (2), and a third
                        // gives X (3).
                        var baseItemString = itemString;
                        var displayIndex = 2;
                        while (buttonToItemMap.ContainsKey(itemString)) {
                            itemString = $"{baseItemString} ({displayIndex++})";
                        }

                        inputMessage.Add(itemString);
                        buttonToItemMap.Add(itemString, itemModel);
                    }
                }
            }
            var result = await ShowActionSheetDialog("Select Item", "Cancel", null, inputMessage.ToArray());
            if (!result.Equals("Cancel")) {
                if (buttonToItemMap.TryGetValue(result, out this.selectedItem)) {
                    retVal = true;
                }
            }
            return retVal;
        }

        private async Task<bool> AutoReceiveItem(string itemName, ParsedBarcodeData parsedBarcodeData) {
            // Fast scan path: tries to receive one unit of the named item without opening the item
            // page. It takes the first line with remaining quantity, in the selected row's order
            // when one is selected. Then it resolves location and bin, may validate the serial
            // live, records the operation and updates totals. It returns false whenever something
            // is missing, so the caller opens the item page.
            string lotNumber = "";
            string expirationDate = "";
            string serialNumber = "";
            bool retVal = false;
            var useOzReceivingBin = false;
            var validateQuantity = false;
            InventoryStatus inventoryStatus = null;
            ItemReceivingModel receivingModel = null;
            ReceiveOperationModel receiveOperation = null;
            OrderPrintOption printOption = null;

            // The OzReceivingBin setting applies only to staging receives.
            if (this.receivingOperation == ApplicationCommon.ReceivingOperation.ToStaging) {
                useOzReceivingBin = this.configurationService.AppSettings.Receiving.UseOzReceivingBin;
            }

            if (this.configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled) {
                // The default inventory status is used for automatic receives.
                inventoryStatus = this.inventoryStatuses.FirstOrDefault(x => x.IsDefault);
            }

            // Barcode parts replace the empty defaults only when present.
            if (parsedBarcodeData != null) {
                if (!string.IsNullOrWhiteSpace(parsedBarcodeData.LotNumber)) {
                    lotNumber = parsedBarcodeData.LotNumber;
                }
                if (!string.IsNullOrWhiteSpace(parsedBarcodeData.ExpirationDate)) {
                    expirationDate = parsedBarcodeData.ExpirationDate;
                }
                if (!string.IsNullOrWhiteSpace(parsedBarcodeData.SerialNumber)) {
                    serialNumber = parsedBarcodeData.SerialNumber;
                }
            }

            foreach (var order in this.orderReceivingModels) {
                foreach (var item in order.ItemReceivingModels) {
                    if (item.InventoryItem.Name.Equals(itemName)) {
                        // A lot or serial item scanned from parsed barcode data that lacks its
                        // number cannot be auto received. The break leaves this order's lines and
                        // moves the search to the next order.
                        if (item.InventoryItem.IsLotItem && parsedBarcodeData != null && string.IsNullOrWhiteSpace(lotNumber)) {
                            break;
                        } else if (item.InventoryItem.IsSerialItem && parsedBarcodeData != null && string.IsNullOrWhiteSpace(serialNumber)) {
                            break;
                        }

                        // Lot and serial items are auto received only with barcode data; plain
                        // items always are. Once set, validateQuantity stays true for later lines.
                        if (item.InventoryItem.IsLotItem || item.InventoryItem.IsSerialItem) {
                            if (parsedBarcodeData != null) {
                                validateQuantity = true;
                            }
                        } else {
                            validateQuantity = true;
                        }

                        if (validateQuantity) {
                            Location location;
                            // A line with its own location uses that location when
                            // ReceiveToLineItemLocation is on. Otherwise it uses the current
                            // receiving location or group, then the working ones.
                            if (item.LocationID > 0) {
                                if (this.configurationService.CompanyConfiguration.ReceivingConfiguration.ReceiveToLineItemLocation) {
                                    if (ApplicationCommon.WorkingLocationGroup != null) {
                                        location = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == item.LocationID);
                                    } else {
                                        location = ApplicationCommon.WorkingLocation;
                                    }
                                } else if (this.currentReceivingLocation != null) {
                                    if (this.currentReceivingLocation.LocationGroup != null) {
                                        location = this.currentReceivingLocation.LocationGroup.Locations.FirstOrDefault(x => x.InternalID == item.LocationID);
                                    } else {
                                        location = this.currentReceivingLocation.Location;
                                    }
                                } else if (ApplicationCommon.WorkingLocationGroup != null) {
                                    location = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == item.LocationID);
                                } else {
                                    location = ApplicationCommon.WorkingLocation;
                                }
                            } else {
                                // A line without a location falls back to the order's location
                                // within a group. With no order location either, the method
                                // returns false.
                                if (this.currentReceivingLocation != null) {
                                    if (this.currentReceivingLocation.LocationGroup != null) {
                                        if (order.LocationID > 0) {
                                            location = this.currentReceivingLocation.LocationGroup.Locations.FirstOrDefault(x => x.InternalID == order.LocationID);
                                        } else {
                                            return false;
                                        }
                                    } else {
                                        location = this.currentReceivingLocation.Location;
                                    }
                                } else if (ApplicationCommon.WorkingLocationGroup != null) {
                                    if (order.LocationID > 0) {
                                        location = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == order.LocationID);
                                    } else {
                                        return false;
                                    }
                                } else {
                                    location = ApplicationCommon.WorkingLocation;
                                }
                            }

                            // With a row selected, only lines from that row's order are used.
                            if (this.selectedItem != null) {
                                if (this.selectedItem.OrderNumber.Equals(item.OrderNumber) && item.Remaining > 0) {
                                    var bin = "";
                                    var binId = 0;
                                    // Binned items need both the current bin name and its id;
                                    // without them nothing is received.
                                    if (item.InventoryItem.IsBinnedItem && !useOzReceivingBin) {
                                        bin = this.currentReceivingLocation.Bin;
                                        binId = this.currentReceivingLocation.BinId;
                                        if (string.IsNullOrWhiteSpace(bin) || binId == 0) {
                                            return false;
                                        }
                                    }

                                    // With live validation, the serial must have been sent, return
                                    // no error and not already exist. Otherwise the serial is
                                    // cleared from the barcode data and this order's lines are
                                    // left.
                                    if (this.configurationService.CompanyConfiguration.GeneralConfiguration.RealTimeSerialNumberValidation) {
                                        if (item.InventoryItem.IsSerialItem && !string.IsNullOrWhiteSpace(serialNumber)) {
                                            var serialNumberPassedValidation = await ValidateSerialNumberDoesNotExist(item.InventoryItem.InternalID, item.InventoryItem.ItemType, binId, serialNumber, item.InventoryItem.IsBinnedItem, ReceivingWorkflowCommon.QueuedInventoryNumberValidations);
                                            if (!(serialNumberPassedValidation.sendingRequestToServer && !serialNumberPassedValidation.error && !serialNumberPassedValidation.exists)) {
                                                parsedBarcodeData.SerialNumber = "";
                                                break;
                                            }
                                        }
                                    }

                                    // One unit is recorded with the current plate fields and
                                    // RestockType.None, and it also becomes the last received
                                    // item.
                                    receiveOperation = ReceivingWorkflowCommon.CreateOrUpdateReceiveOperation(useOzReceivingBin, item, inventoryStatus, item.LineItemUnitOfMeasure, location, bin, binId, lotNumber, expirationDate, serialNumber, 1, ReceivingWorkflowCommon.RestockType.None, this.LicensePlateNumber, this.LicensePlateMemo, this.LicensePlateIsPickable);
                                    this.lastReceivedItem.ItemName = item.InventoryItem.Name;
                                    this.lastReceivedItem.ReceiveOperation = receiveOperation;

                                    // Example: Received 0 and Remaining 5 become Received 1 and
                                    // Remaining 4.
                                    item.Received += 1;
                                    item.Remaining -= 1;
                                    receivingModel = item;
                                    this.messageService.Show($"Received Item: {item.InventoryItem.Name}{Environment.NewLine}Total Received: {item.Received.ToString()}{Environment.NewLine}Total Remaining: {item.Remaining.ToString()}");
                                    retVal = true;
                                    break;
                                }
                            } else {
                                // With no row selected, any order's line for the item may be used,
                                // under the same bin and serial rules as above.
                                if (item.Remaining > 0) {
                                    var bin = "";
                                    var binId = 0;
                                    if (item.InventoryItem.IsBinnedItem && !useOzReceivingBin) {
                                        bin = this.currentReceivingLocation.Bin;
                                        binId = this.currentReceivingLocation.BinId;
                                        if (string.IsNullOrWhiteSpace(bin) || binId == 0) {
                                            return false;
                                        }
                                    }

                                    if (this.configurationService.CompanyConfiguration.GeneralConfiguration.RealTimeSerialNumberValidation) {
                                        if (item.InventoryItem.IsSerialItem && !string.IsNullOrWhiteSpace(serialNumber)) {
                                            var serialNumberPassedValidation = await ValidateSerialNumberDoesNotExist(item.InventoryItem.InternalID, item.InventoryItem.ItemType, binId, serialNumber, item.InventoryItem.IsBinnedItem, ReceivingWorkflowCommon.QueuedInventoryNumberValidations);
                                            if (!(serialNumberPassedValidation.sendingRequestToServer && !serialNumberPassedValidation.error && !serialNumberPassedValidation.exists)) {
                                                parsedBarcodeData.SerialNumber = "";
                                                break;
                                            }
                                        }
                                    }

                                    receiveOperation = ReceivingWorkflowCommon.CreateOrUpdateReceiveOperation(useOzReceivingBin, item, inventoryStatus, item.LineItemUnitOfMeasure, location, bin, binId, lotNumber, expirationDate, serialNumber, 1, ReceivingWorkflowCommon.RestockType.None, this.LicensePlateNumber, this.LicensePlateMemo, this.LicensePlateIsPickable);
                                    this.lastReceivedItem.ItemName = item.InventoryItem.Name;
                                    this.lastReceivedItem.ReceiveOperation = receiveOperation;

                                    item.Received += 1;
                                    item.Remaining -= 1;
                                    receivingModel = item;
                                    this.messageService.Show($"Received Item: {item.InventoryItem.Name}{Environment.NewLine}Total Received: {item.Received.ToString()}{Environment.NewLine}Total Remaining: {item.Remaining.ToString()}");
                                    retVal = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                // Stops at the first order where a unit was received.
                if (retVal) {
                    break;
                }
            }

            // After a receive, the log, the Submit state and the list refresh, and an Item Receipt
            // label may then print for that unit.
            if (retVal) {
                this.loggingService.LogEvent("OrderItemReceivingPageViewModel", $"Auto received item {itemName}", 0);
                LogCurrentReceivingModelInfo();
                this.SubmitCommand.RaiseCanExecuteChanged();
                switch (this.itemGrouping) {
                    case ApplicationCommon.ReceivingItemGrouping.Items:
                        GroupByItems();
                        break;
                    case ApplicationCommon.ReceivingItemGrouping.Orders:
                        GroupByOrder();
                        break;
                }
                // A label prints only for an item not ignored by workflow printing, when the order
                // type's option is on, fires on Item Receipt, has a template, and the user has a
                // printer.
                if (!receivingModel.InventoryItem.IgnoreForWorkflowDrivenPrinting && this.sessionWorkflowPrintingSettings != null && this.sessionWorkflowPrintingSettings.WorkflowPrintingEnabled) {
                    switch (receivingModel.OrderType) {
                        case ReceivableOrder.ReceivableOrderType.PurchaseOrder:
                            this.sessionWorkflowPrintingSettings.OrderPrintOptions.TryGetValue("PurchaseOrder", out printOption);
                            break;
                        case ReceivableOrder.ReceivableOrderType.ReturnAuthorization:
                            this.sessionWorkflowPrintingSettings.OrderPrintOptions.TryGetValue("ReturnAuthorization", out printOption);
                            break;
                        case ReceivableOrder.ReceivableOrderType.TransferOrder:
                            this.sessionWorkflowPrintingSettings.OrderPrintOptions.TryGetValue("TransferOrder", out printOption);
                            break;
                    }

                    if (printOption != null && printOption.LabelPrintEnabled) {
                        var receivingOption = this.configurationService.CompanyConfiguration.ReceivingConfiguration.WorkflowPrintingOptions.FirstOrDefault(x => x.OptionName.Equals(printOption.WorkflowOptionToPrint));
                        if (receivingOption != null && receivingOption.WorkflowEvent.Equals("Item Receipt")) {
                            if (this.configurationService.CompanyConfiguration.PrintingConfiguration.LabelTemplates.TryGetValue(receivingOption.Label, out var labelTemplate)) {
                                if (this.configurationService.AppSettings.UserSelectedPrinters.ContainsKey(ApplicationCommon.CurrentUser)) {
                                    // The operation's order number finds the owning order for the
                                    // label data.
                                    var orderModel = this.orderReceivingModels.FirstOrDefault(x => x.OrderNumber == receiveOperation.OrderNumber);
                                    CreateWorkflowDrivenPrintEventData(ReceivingWorkflowCommon.GenerateItemWorkflowDrivenPrintData(receivingModel.InventoryItem, receiveOperation, 1, receivingOption, labelTemplate, orderModel));
                                    this.processingWorkflowDrivenPrintData = true;
                                    this.navigateToRootPage = false;
                                    await this.GetUserDataForPrintEvent(this.workflowDrivenPrintData.FirstOrDefault());
                                    ExecuteWorkflowDrivenPrint();
                                }
                            }
                        }
                    }
                }
            }
            return retVal;
        }

        private void BarcodeScanned(BarcodeScanData barcodeScanData) {
            // Handles a scan from the scanner event or the camera dialog, and ignores it while any
            // dialog is open. In the item summary it becomes the search text for BarcodeItemCheck.
            // In the plate panel it fills the focused plate number or bin field and validates it.
            if (this.DialogShown || this.pageDialogShown) {
                return;
            }

            // Scans mapped to a button run Submit or Cancel only when that command may execute.
            // Other mapped scans do nothing.
            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out var buttonCommand)) {
                switch (buttonCommand) {
                    case "Submit":
                        if (this.SubmitCommand.CanExecute()) {
                            Submit();
                        }
                        return;
                    case "Cancel":
                        if (this.CancelCommand.CanExecute()) {
                            CancelReceive();
                        }
                        return;
                }
                return;
            }

            // A scan tied to a control moves focus tracking to that control before routing.
            if (barcodeScanData.UseSourceControlID) {
                this.controlWithFocus = barcodeScanData.SourceControlID;
            }

            if (ShowItemSummary) {
                // For a multi-part barcode, only its item identifier is matched, and a scan
                // without one is dropped.
                if (barcodeScanData.MultiPartData != null) {
                    this.scannedItem = barcodeScanData.MultiPartData.ItemIdentifier;
                    if (string.IsNullOrWhiteSpace(this.scannedItem)) {
                        return;
                    }
                } else {
                    this.scannedItem = barcodeScanData.BarcodeData;
                }

                // The check runs on the main thread because it shows dialogs and changes the bound
                // list.
                Device.BeginInvokeOnMainThread(() => {
                    BarcodeItemCheck(barcodeScanData);
                });
            } else {
                // Multi-part barcodes are ignored in the plate fields. Other focus values do
                // nothing.
                switch (this.controlWithFocus) {
                    case 1:
                        if (barcodeScanData.MultiPartData == null) {
                            this.LicensePlateNumber = barcodeScanData.BarcodeData;
                            RaisePropertyChanged(nameof(LicensePlateNumber));
                            Device.BeginInvokeOnMainThread(() => {
                                this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, false));
                                ValidateLicensePlate();
                            });
                        }
                        break;
                    case 3:
                        if (barcodeScanData.MultiPartData == null) {
                            this.LicensePlateBin = barcodeScanData.BarcodeData;
                            RaisePropertyChanged(nameof(LicensePlateBin));
                            Device.BeginInvokeOnMainThread(() => {
                                this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, false));
                                ValidateBin();
                            });
                        }
                        break;
                }
            }
        }

        private async void BarcodeItemCheck(BarcodeScanData barcodeScanData) {
            // Finds the lines the scanned text identifies, directly or through an alternate
            // lookup, and narrows them to one item. It then counts list rows for that item:
            // several rows prompt for a choice, one row is used directly. Fast scan mode tries
            // AutoReceiveItem first and falls back to ReceiveItem.
            var listViewCount = 0;
            AlternateLookup alternateLookup = null;
            ItemReceivingModel item = null;
            var itemModels = new List<ItemReceivingModel>();
            var alternateLookups = new List<AlternateLookup>();
            foreach (var order in this.orderReceivingModels) {
                foreach (var itemModel in order.ItemReceivingModels) {
                    // Only the lookups for this line's item are passed. A match made through a
                    // lookup returns it in alternateLookup.
                    if (ApplicationCommon.ValidateInventoryItemBarcodeScan(this.scannedItem, itemModel.LocationID, itemModel.InventoryItem, this.allAlternateLookups?.Where(x => x.ItemID == itemModel.InventoryItem.InternalID), out alternateLookup)) {
                        itemModels.Add(itemModel);
                        if (alternateLookup != null) {
                            alternateLookups.Add(alternateLookup);
                        }
                    }
                }
            }

            if (itemModels.Count > 0) {
                if (alternateLookups.Count > 0) {
                    // Several matching lookups give one button per item name. Cancelling leaves
                    // item null, so nothing is received.
                    if (alternateLookups.Count > 1) {
                        var selection = "";
                        var sheetButtons = new Dictionary<string, AlternateLookup>();
                        foreach (var alternateLookup1 in alternateLookups) {
                            if (!sheetButtons.Keys.Contains(itemModels.FirstOrDefault(x => x.InventoryItem.InternalID == alternateLookup1.ItemID).InventoryItem.Name)) {
                                sheetButtons.Add(itemModels.FirstOrDefault(x => x.InventoryItem.InternalID == alternateLookup1.ItemID).InventoryItem.Name, alternateLookup1);
                            }
                        }
                        selection = await ShowActionSheetDialog("Select Item", "Cancel", null, sheetButtons.Keys.ToArray());
                        if (sheetButtons.TryGetValue(selection, out alternateLookup)) {
                            itemModels.RemoveAll(x => x.InventoryItem.Name != selection);
                            item = itemModels.FirstOrDefault(x => x.InventoryItem.Name.Equals(selection));
                        }
                    } else {
                        // A single lookup narrows the lines to its item.
                        itemModels.RemoveAll(x => x.InventoryItem.InternalID != alternateLookups.First().ItemID);
                        item = itemModels.FirstOrDefault(x => x.InventoryItem.InternalID == alternateLookups.First().ItemID);
                    }
                } else {
                    item = itemModels.FirstOrDefault();
                }

                if (item != null) {
                    // The lookup passed on is the one named exactly like the scanned text, or
                    // null.
                    alternateLookup = alternateLookups.FirstOrDefault(x => x.LookupName.Equals(this.scannedItem));
                    foreach (var group in this.ItemsToReceive) {
                        foreach (var itemModel in group) {
                            if (itemModel.ItemID.Equals(item.InventoryItem.Name)) {
                                listViewCount++;
                            }
                        }
                    }
                    // listViewCount counts visible rows for this item name across all groups.
                    // Example: an item on two orders under order grouping gives 2, which triggers
                    // the prompt.
                    if (listViewCount > 1) {
                        var result = await PromptForItemToReceive(item.InventoryItem.Name);
                        if (result) {
                            // Fast scan mode tries an automatic one-unit receive first and falls
                            // back to the item page when that is not possible.
                            if (this.configurationService.CompanyConfiguration.ReceivingConfiguration.ScanningMode == ReceivingConfiguration.FastScanScanningMode) {
                                var autoReceiveResult = await AutoReceiveItem(item.InventoryItem.Name, barcodeScanData.MultiPartData);
                                if (!autoReceiveResult) {
                                    ReceiveItem(barcodeScanData.MultiPartData, alternateLookup);
                                }
                            } else {
                                ReceiveItem(barcodeScanData.MultiPartData, alternateLookup);
                            }
                        }
                    } else if (listViewCount == 1) {
                        // The single row becomes the selection through the field, so no extra
                        // receive starts from the setter.
                        ItemReceivingListViewModel listViewModel = null;
                        foreach (var group in this.ItemsToReceive) {
                            foreach (var itemModel in group) {
                                if (itemModel.ItemID.Equals(item.InventoryItem.Name)) {
                                    listViewModel = itemModel;
                                    break;
                                }
                            }
                            if (listViewModel != null) {
                                break;
                            }
                        }
                        if (this.configurationService.CompanyConfiguration.ReceivingConfiguration.ScanningMode == ReceivingConfiguration.FastScanScanningMode) {
                            var autoReceiveResult = await AutoReceiveItem(item.InventoryItem.Name, barcodeScanData.MultiPartData);
                            if (!autoReceiveResult) {
                                this.selectedItem = listViewModel;
                                ReceiveItem(barcodeScanData.MultiPartData, alternateLookup);
                            }
                        } else {
                            this.selectedItem = listViewModel;
                            ReceiveItem(barcodeScanData.MultiPartData, alternateLookup);
                        }
                    }
                }
            } else {
                // No line matched: the search text is cleared and focus goes back to control 0.
                await ShowAlertDialog("Item Not Found", $"Item {this.scannedItem} is not on any of the orders you are receiving.", "OK");
                this.scannedItem = "";
                RaisePropertyChanged(nameof(ScannedItem));
                this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
            }
        }

        private void ControlFocused((int ControlID, bool HasFocus) eventData) {
            // Focus ids come from the view's events; losing focus on any control resets tracking
            // to -1.
            if (eventData.HasFocus) {
                this.controlWithFocus = eventData.ControlID;
            } else {
                this.controlWithFocus = -1;
            }
        }

        private void ControlEntryComplete(int controlID) {
            // Finishing entry in control 1 validates the plate number, and control 3 validates the
            // bin.
            if (controlID == 1) {
                ValidateLicensePlate();
            } else if (controlID == 3) {
                ValidateBin();
            }
        }

        private async void ValidateBin() {
            // Asks the server whether LicensePlateBin is a bin, then checks that it belongs to the
            // plate's chosen location. On success, the bin name and id become the current
            // receiving bin. Every failure clears the bin field and refocuses it.
            var taskError = false;
            if (CanSendNetworkRequest()) {
                ShowDialog("StatusDialog");
                var task = this.dataCommunicationService.ValidateBinAsync(this.LicensePlateBin);
                ValidateBinResponseMessage validateBinResponse;
                try {
                    validateBinResponse = await task;
                } catch (Exception e) {
                    this.loggingService.LogEvent("ReceivingSettingsPageViewModel.ValidateBin", $"Exception occured during task execution of sending validate bin request. caught exception: {e.Message} task exception: {task.Exception?.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                    validateBinResponse = null;
                }
                this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                if (validateBinResponse != null) {
                    if (!validateBinResponse.Error) {
                        if (validateBinResponse.IsValid) {
                            // The bin must be found by name inside the returned location whose
                            // name matches LicensePlateLocation.
                            var location = validateBinResponse.LocationList.FirstOrDefault(location => location.LocationName == this.LicensePlateLocation.LocationName);
                            var validBin = location?.Bins.FirstOrDefault(bin => bin.BinName == this.LicensePlateBin);
                            if (validBin != null) {
                                this.currentReceivingLocation.Bin = validBin.BinName;
                                this.currentReceivingLocation.BinId = validBin.InternalID;
                            } else {
                                await ShowAlertDialog("Bin Validation Error", "Provided bin doesn't exist in the selected location.", "OK");
                                this.LicensePlateBin = "";
                                RaisePropertyChanged(nameof(LicensePlateBin));
                                this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
                            }
                        } else {
                            await ShowAlertDialog("Bin Validation Error", "Provided bin isn't a valid bin.", "OK");
                            this.LicensePlateBin = "";
                            RaisePropertyChanged(nameof(LicensePlateBin));
                            this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
                        }
                    } else {
                        await ShowErrorDialog("Request Error", "Error occurred while validating the bin.", validateBinResponse);
                        this.LicensePlateBin = "";
                        RaisePropertyChanged(nameof(LicensePlateBin));
                        this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
                    }
                } else {
                    // The no-response alert is skipped after an exception, which was already
                    // logged.
                    if (!taskError) {
                        await ShowAlertDialog("Request Error", "No response received from server for bin validation.", "OK");
                    }
                    this.LicensePlateBin = "";
                    RaisePropertyChanged(nameof(LicensePlateBin));
                    this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
                }
            } else {
                DisplayConnectionStatus();
            }
        }

        private void ServerReconnect() {
            // Retries the remembered operation after reconnecting and clears it; None does
            // nothing.
            switch (this.lastServerOperation) {
                case ServerOperation.ReceiveSubmit:
                    Submit();
                    this.lastServerOperation = ServerOperation.None;
                    break;
                case ServerOperation.LicensePlateCheck:
                    ValidateLicensePlate();
                    this.lastServerOperation = ServerOperation.None;
                    break;
            }
        }

        private void LogCurrentReceivingModelInfo() {
            // With debug or live logging and at least the major debug level, serializes every
            // order model to the log on a thread pool task.
            if (this.loggingService.DebugLogging || this.loggingService.LiveLogging) {
                if (this.loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent) {
                    Task.Run(() => {
                        var evaluation = "Current receiving model data";
                        foreach (var orderModel in this.orderReceivingModels) {
                            evaluation += Environment.NewLine + JsonConvert.SerializeObject(orderModel);
                        }
                        this.loggingService.LogDebugEvent("OrderItemReceivingPageViewModel", evaluation, ApplicationCommon.MajorDebugLogEvent);
                    });
                }
            }
        }

        protected override void DialogClosed(IDialogResult result) {
            // Camera scans come back through a dialog. Results marked ScanComplete take the same
            // BarcodeScanned path as hardware scans.
            base.DialogClosed(result);
            if (result.Parameters.ContainsKey("ScanComplete")) {
                var barcodeScanData = GetCameraScanResults(result);
                if (barcodeScanData != null) {
                    BarcodeScanned(barcodeScanData);
                }
            }
        }

        private void GenerateLicensePlateNumber() {
            // Builds the number from the local time. hh is the 12-hour hour, so 15:05:09 gives the
            // suffix -030509 after the date part. The number is then printed when a plate label
            // option applies.
            this.LicensePlateNumber = $"LP{DateTime.Now.ToString("yyyyMMdd-hhmmss")}";
            this.ShowLPGenerateButton = false;
            RaisePropertyChanged(nameof(ShowLPGenerateButton));
            RaisePropertyChanged(nameof(LicensePlateNumber));
            this.ConfirmLicensePlateCommand.RaiseCanExecuteChanged();
            PrintLicensePlateNumber();
        }

        private void UseNewLicensePlate() {
            // Resets the plate panel for a new plate with the same defaults that
            // ShowLicensePlateCommand uses for an empty number, and also clears the bin. Focus
            // moves to the plate number field, control 1.
            this.LicensePlateNumber = "";
            this.CanEnterLicensePlate = true;
            this.LicensePlateMemo = "";
            this.LicensePlateBin = "";
            this.LicensePlateIsPickable = this.defaultIsPickableForLicensePlate;
            this.ShowNewLicensePlateButton = false;
            this.IsNewLicensePlate = true;
            this.ShowLPGenerateButton = true;

            switch (this.receivingOperation) {
                case ApplicationCommon.ReceivingOperation.ToBin:
                    this.CanEnterLicensePlateBin = true;
                    this.ShowLicensePlateBin = true;
                    break;
                case ApplicationCommon.ReceivingOperation.ToStaging:
                    this.CanEnterLicensePlateBin = false;
                    if (this.configurationService.AppSettings.Receiving.UseOzReceivingBin) {
                        this.LicensePlateBin = "Valnolin Receiving Bin";
                        this.ShowLicensePlateBin = false;
                    } else {
                        string locationName;
                        // AvailableLocations is used here as it stands, without the staging bin
                        // filtering that ShowLicensePlateCommand applies.
                        if (this.AvailableLocations != null) {
                            locationName = this.AvailableLocations.First().LocationName;
                        } else {
                            locationName = ApplicationCommon.WorkingLocation.LocationName;
                        }
                        this.LicensePlateBin = this.configurationService.AppSettings.StagingLocations.First(l => l.LocationName == locationName).StagingBin;
                        this.ShowLicensePlateBin = true;
                    }
                    break;
            }

            if (this.AvailableLocations != null) {
                this.LicensePlateLocation = this.AvailableLocations.First();
                this.ShowLocations = true;
                this.CanChangeLocation = true;
            } else {
                this.LicensePlateLocation = ApplicationCommon.WorkingLocation;
                this.ShowLocations = false;
                this.CanChangeLocation = false;
            }
            RaisePropertyChanged(nameof(ShowLicensePlateBin));
            RaisePropertyChanged(nameof(CanEnterLicensePlateBin));
            RaisePropertyChanged(nameof(LicensePlateBin));
            RaisePropertyChanged(nameof(CanChangeLocation));
            RaisePropertyChanged(nameof(LicensePlateNumber));
            RaisePropertyChanged(nameof(CanEnterLicensePlate));
            RaisePropertyChanged(nameof(LicensePlateMemo));
            RaisePropertyChanged(nameof(LicensePlateIsPickable));
            RaisePropertyChanged(nameof(ShowNewLicensePlateButton));
            RaisePropertyChanged(nameof(IsNewLicensePlate));
            RaisePropertyChanged(nameof(ShowLPGenerateButton));
            this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));

            this.ItemSummaryCommand.RaiseCanExecuteChanged();
            this.ConfirmLicensePlateCommand.RaiseCanExecuteChanged();
            this.CancelCommand.RaiseCanExecuteChanged();
        }

        private async void ValidateLicensePlate() {
            // Requires a plate number, then asks the server whether it already exists. A new
            // number hides the generate button and may print a label. An existing number, an error
            // response or no response clears the field and refocuses it.
            var taskError = false;
            if (string.IsNullOrWhiteSpace(this.LicensePlateNumber)) {
                await ShowAlertDialog("License Plate Number Required", "You must provide a license plate number.", "OK");
                this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                this.ConfirmLicensePlateCommand.RaiseCanExecuteChanged();
                return;
            }

            if (CanSendNetworkRequest()) {
                ShowDialog("StatusDialog");
                this.eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage { Message = "Check for license plate number already existing" }); 
                var task = this.dataCommunicationService.LicensePlateValidateAsync(this.LicensePlateNumber);
                LicensePlateValidateResponseMessage validateLPResponse;
                try {
                    validateLPResponse = await task;
                } catch (Exception e) {
                    this.loggingService.LogEvent("LicensePlateBuildPageViewModel.ValidateLicensePlate", $"Exception occured during task execution of license plate validation request. caught exception: {e.Message} task exception: {task.Exception?.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                    validateLPResponse = null;
                }
                this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                if (validateLPResponse != null) {
                    if (!validateLPResponse.Error) {
                        if (validateLPResponse.LicensePlateExists) {
                            await ShowAlertDialog("License Plate Exists", $"License Plate {this.LicensePlateNumber} already exists. Provide a number that doesn't already exist or use the generate option.", "OK");
                            this.LicensePlateNumber = "";
                            RaisePropertyChanged(nameof(LicensePlateNumber));
                            this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                        } else {
                            this.ShowLPGenerateButton = false;
                            RaisePropertyChanged(nameof(ShowLPGenerateButton));
                            PrintLicensePlateNumber();
                        }
                    } else {
                        await ShowErrorDialog("Request Error", "Error occurred when checking for the license plate number already existing.", validateLPResponse);
                        this.LicensePlateNumber = "";
                        RaisePropertyChanged(nameof(LicensePlateNumber));
                        this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                    }
                } else {
                    if (!taskError) {
                        await ShowAlertDialog("Request Error", "Failed to validate license number doesn't already exist, no response from server.", "OK");
                    }
                    this.LicensePlateNumber = "";
                    RaisePropertyChanged(nameof(LicensePlateNumber));
                    this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                }
            } else {
                // With a closed connection, the check is remembered for ServerReconnect.
                if (this.dataCommunicationService.ConnectionClosed) {
                    this.lastServerOperation = ServerOperation.LicensePlateCheck;
                }
                DisplayConnectionStatus("Failed to validate license plate number doesn't already exist");
            }
            // Confirm is re-evaluated because the plate number may have been cleared above.
            this.ConfirmLicensePlateCommand.RaiseCanExecuteChanged();
        }

        private async Task<(bool Success, bool RefreshScreen)> CheckQueuedSerialNumberValidation(bool promptForContinue) {
            (bool Success, bool RefreshScreen) result = (false, true);
            // Sends the queued serial checks and removes every operation whose serial failed.
            // Success is true only when responses came back. RefreshScreen is false only when,
            // with promptForContinue set, the user declines to continue after removals.
            if (ReceivingWorkflowCommon.QueuedInventoryNumberValidations.Count > 0) {
                var responseData = await ProcessQueuedSerialNumberValidationRequest(ReceivingWorkflowCommon.QueuedInventoryNumberValidations);
                if (responseData != null && responseData.Any()) {
                    var failedSerialNumbers = new List<string>();
                    foreach (var responsePair in responseData) {
                        var serialNumber = responsePair.parameter;
                        var responseMessage = responsePair.validationResult;
                        foreach (var order in this.orderReceivingModels) {
                            foreach (var itemModel in order.ItemReceivingModels) {
                                // Walks the operations from the end, which keeps the indexes valid
                                // when an operation is removed.
                                for (var receiveOpIndex = itemModel.ReceiveOperations.Count - 1; receiveOpIndex >= 0; receiveOpIndex--) {
                                    if (itemModel.InventoryItem.IsSerialItem && itemModel.ReceiveOperations[receiveOpIndex].SerialNumber == serialNumber) {
                                        if (responseMessage.Error) {
                                            failedSerialNumbers.Add(serialNumber);
                                            ReceivingWorkflowCommon.RemoveReceivingOperation(serialNumber, itemModel, itemModel.ReceiveOperations[receiveOpIndex], this.configurationService, this.loggingService);
                                        } else if (responseMessage.IsValid) {
                                            // A valid response that shows any quantity available
                                            // or on hand counts as a failure.
                                            if (responseMessage.TotalQuantityAvailable > 0 || responseMessage.TotalQuantityOnHand > 0) {
                                                failedSerialNumbers.Add(serialNumber);
                                                ReceivingWorkflowCommon.RemoveReceivingOperation(serialNumber, itemModel, itemModel.ReceiveOperations[receiveOpIndex], this.configurationService, this.loggingService);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (failedSerialNumbers.Count > 0) {
                        var batchStatusMessage = "Validation of the following inventory numbers failed, receiving operations in relation to these inventory numbers have been removed.";
                        batchStatusMessage = batchStatusMessage + Environment.NewLine;
                        foreach (var serialNumber in failedSerialNumbers) {
                            batchStatusMessage = batchStatusMessage + Environment.NewLine + serialNumber;
                        }
                        // Without a prompt the user is only told. With one, answering No sets
                        // RefreshScreen false.
                        if (!promptForContinue) {
                            await ShowAlertDialog("Operations Removed", batchStatusMessage, "OK");
                        } else {
                            var response = await ShowAlertDialog("Operations Removed", $"{batchStatusMessage}{Environment.NewLine}{Environment.NewLine}Do you wish to continue with the submit?", "Yes", "No");
                            result.RefreshScreen = response;
                        }
                        
                    }
                    result.Success = true;
                }
            }
            return result;
        }

        #endregion

        #region Page Life Cycle Methods

        public void Initialize(INavigationParameters parameters) {
            // Runs once on first navigation. It reads lookups, job data, orders, item locations
            // and mode, builds the order models and, for ToBin, a walk route. It then applies the
            // plate and workflow printing settings and starts the session clock.
            parameters.TryGetValue<IEnumerable<AlternateLookup>>("AlternateLookupsList", out this.allAlternateLookups);

            // Present only when receiving for an assigned job.
            if (parameters.TryGetValue<(int JobID, List<AssignedTask> Tasks)>("SelectedJobAndTasks", out var jobWorkflowData)) {
                this.assignedJobInternalID = jobWorkflowData.JobID;
                this.assignedTasks = jobWorkflowData.Tasks;
            }

            if (parameters.TryGetValue<IEnumerable<ReceivableOrder>>("ReceivableOrdersToReceive", out var orders)) {
                this.orderReceivingModels = new List<OrderReceivingModel>();

                if (this.configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled && this.inventoryStatuses == null) {
                    this.inventoryStatuses = ApplicationCommon.InventoryStatuses;
                }

                // Without ItemLocations the list is empty, so later bin and location lookups find
                // nothing.
                if (!parameters.TryGetValue<List<Location>>("ItemLocations", out this.itemLocations)) {
                    this.itemLocations = new List<Location>();
                }

                // Grouping commands exist only with more than one order; with a single order they
                // stay null.
                if (orders.Count() > 1) {
                    GroupByItemsCommand = new DelegateCommand(() => {
                        this.itemGrouping = ApplicationCommon.ReceivingItemGrouping.Items;
                        ApplicationCommon.LogAppCenterEvent("ItemGroupingChange", new Dictionary<string, string> { { "Workflow", "Receiving" }, { "Grouping", "Items" } });
                        GroupByItems();
                    });
                    GroupByOrdersCommand = new DelegateCommand(() => {
                        this.itemGrouping = ApplicationCommon.ReceivingItemGrouping.Orders;
                        ApplicationCommon.LogAppCenterEvent("ItemGroupingChange", new Dictionary<string, string> { { "Workflow", "Receiving" }, { "Grouping", "Orders" } });
                        GroupByOrder();
                    });
                }

                foreach (var order in orders) {
                    var orderReceivingModel = new OrderReceivingModel(order);
                    if (this.loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent) {
                        this.loggingService.LogDebugEvent("OrderItemReceivingPageViewModel", $"Contents of OrderReceivingModel after creation: {JsonConvert.SerializeObject(orderReceivingModel)}", ApplicationCommon.MajorDebugLogEvent);
                    }
                    this.orderReceivingModels.Add(orderReceivingModel);
                }
                // Item grouping is the starting view.
                this.itemGrouping = ApplicationCommon.ReceivingItemGrouping.Items;
            }

            if (parameters.TryGetValue<ApplicationCommon.ReceivingOperation>("ReceivingOperation", out this.receivingOperation)) {
                // ToBin receiving builds a walk route from binned items that have bins for them.
                // It uses every item location in a group, or the item location named like the
                // working location.
                if (this.receivingOperation == ApplicationCommon.ReceivingOperation.ToBin) {
                    walkRouteGenerator = new WalkRouteGenerator(this.configurationService.CompanyConfiguration, this.loggingService);
                    foreach (var orderModel in this.orderReceivingModels) {
                        foreach (var itemModel in orderModel.ItemReceivingModels) {
                            if (ApplicationCommon.WorkingLocationGroup != null) {
                                foreach (var itemLocation in this.itemLocations) {
                                    if (itemLocation.GetBinsForItem(itemModel.InventoryItem.InternalID) != null && itemModel.InventoryItem.IsBinnedItem) {
                                        this.walkRouteGenerator.AddItem(itemModel.InventoryItem, itemLocation.InternalID, itemLocation.GetZonesForItem(itemModel.InventoryItem.InternalID), itemLocation.GetBinsForItem(itemModel.InventoryItem.InternalID), new List<PreAssignedInventoryNumber>());
                                    }
                                }
                            } else if (ApplicationCommon.WorkingLocation != null) {
                                var itemLocation = this.itemLocations.FirstOrDefault(x => x.LocationName.Equals(ApplicationCommon.WorkingLocation.LocationName));
                                if (itemLocation != null && itemLocation.GetBinsForItem(itemModel.InventoryItem.InternalID) != null && itemModel.InventoryItem.IsBinnedItem) {
                                    this.walkRouteGenerator.AddItem(itemModel.InventoryItem, itemLocation.InternalID, itemLocation.GetZonesForItem(itemModel.InventoryItem.InternalID), itemLocation.GetBinsForItem(itemModel.InventoryItem.InternalID), new List<PreAssignedInventoryNumber>());
                                }
                            }
                        }
                    }
                    // The route is sorted forward once, after every item has been added.
                    this.walkRouteGenerator.SortWalkRoute(ApplicationCommon.WalkRouteDirection.ForwardWalkRoute);
                }
            }

            if (parameters.TryGetValue<bool>("DefaultIsPickableForLP", out var defaultIsPickableForLP)) {
                this.defaultIsPickableForLicensePlate = defaultIsPickableForLP;
            }

            // Setting the property, not the field, runs the setter, which opens the plate panel
            // when plate receiving is on and no number exists.
            this.OrderReceiveToLP = this.configurationService.AppSettings.Receiving.ReceiveToLicensePlate;

            // New OrderPrintOption objects are created, so changes to the session options leave
            // the app settings' objects untouched.
            if (this.configurationService.AppSettings.WorkflowDrivenPrinting.TryGetValue("Receiving", out var workflowPrintingSettings)) {
                this.sessionWorkflowPrintingSettings.WorkflowPrintingEnabled = workflowPrintingSettings.WorkflowPrintingEnabled;
                this.sessionWorkflowPrintingSettings.WorkflowOptionToPrint = workflowPrintingSettings.WorkflowOptionToPrint;
                foreach (var orderWorkflowSetting in workflowPrintingSettings.OrderPrintOptions) {
                    var tempOrderWorkflowSetting = new OrderPrintOption {
                        LabelPrintEnabled = orderWorkflowSetting.Value.LabelPrintEnabled,
                        WorkflowOptionToPrint = orderWorkflowSetting.Value.WorkflowOptionToPrint
                    };
                    this.sessionWorkflowPrintingSettings.OrderPrintOptions.Add(orderWorkflowSetting.Key, tempOrderWorkflowSetting);
                }
            }

            this.receivingLicensePlateData = new ReceivingLicensePlateData();
            // The session start time feeds the Duration in the analytics events of
            // ReceiptSubmitResult and CancelReceive.
            ApplicationCommon.SessionStartTime = DateTime.Now;
        }

        public override void OnNavigatedFrom(INavigationParameters parameters) {
            // Clears the search text and the selection when leaving. Assigning SelectedItem null
            // does not start a receive.
            base.OnNavigatedFrom(parameters);

            this.scannedItem = "";
            this.SelectedItem = null;
            RaisePropertyChanged(nameof(ScannedItem));
            RaisePropertyChanged(nameof(SelectedItem));
        }

        public override async void OnNavigatedTo(INavigationParameters parameters) {
            // Runs on every arrival: applies values returned from settings, subscribes to events,
            // runs pending serial validations and redraws the list. It then checks staging bins
            // and printer setup before setting the first focus. One arrival right after an image
            // fetch in ReceiveItem is skipped.
            if (this.ignoreNavigatedTo) {
                this.ignoreNavigatedTo = false;
                return;
            }

            base.OnNavigatedTo(parameters);
            if (parameters.TryGetValue<bool>("DefaultIsPickableForLP", out var defaultIsPickableForLP)) {
                this.defaultIsPickableForLicensePlate = defaultIsPickableForLP;
            }
            if (parameters.TryGetValue<bool>("OrderReceiveToLP", out var orderReceiveToLP)) {
                this.OrderReceiveToLP = orderReceiveToLP;
            }
            this.itemListFiltered = false;
            // Subscription tokens go into ApplicationCommon's shared queue. The scanner event is
            // used only when camera scanning is off, because camera scans arrive through
            // DialogClosed.
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav")) {
                if (!CameraScannerEnabled) {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(this.eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
            }
            LogCurrentReceivingModelInfo();
            // Run without a prompt: any removals are only reported before the list is redrawn.
            await CheckQueuedSerialNumberValidation(false);

            switch (this.itemGrouping) {
                case ApplicationCommon.ReceivingItemGrouping.Items:
                    GroupByItems();
                    break;
                case ApplicationCommon.ReceivingItemGrouping.Orders:
                    GroupByOrder();
                    break;
            }

            this.SubmitCommand.RaiseCanExecuteChanged();

            // Staging to real bins needs a staging bin for every line's location. If any is
            // missing, the user is sent to the settings page and the rest is skipped.
            if (this.receivingOperation == ApplicationCommon.ReceivingOperation.ToStaging && !this.configurationService.AppSettings.Receiving.UseOzReceivingBin) {
                var noStagingDefaultMessages = new List<string>();
                foreach (var orderModel in this.orderReceivingModels) {
                    foreach (var itemModel in orderModel.ItemReceivingModels) {
                        var lineLocationName = ApplicationCommon.WorkingLocation.LocationName;
                        if (ApplicationCommon.WorkingLocationGroup != null) {
                            // First needs each line's LocationID to be in the working group.
                            lineLocationName = ApplicationCommon.WorkingLocationGroup.Locations.First(location => location.InternalID == itemModel.LocationID).LocationName;
                        }

                        var defaultStagingLocation = this.configurationService.AppSettings.StagingLocations.FirstOrDefault(location => location.LocationName == lineLocationName);
                        if (defaultStagingLocation == null || string.IsNullOrWhiteSpace(defaultStagingLocation.StagingBin)) {
                            if (!noStagingDefaultMessages.Any(name => name == lineLocationName)) {
                                noStagingDefaultMessages.Add(lineLocationName);
                            }
                        }
                    }
                }

                if (noStagingDefaultMessages.Any()) {
                    await ShowAlertDialog("No Staging Bin Set", $"No staging bin is set for the following location(s):{Environment.NewLine}{string.Join($",{Environment.NewLine}", noStagingDefaultMessages)}.{Environment.NewLine}{Environment.NewLine}This is required for Order Receiving functionality. You will now be taken to the receiving settings page.", "OK");
                    ShowReceivingSettings();
                    return;
                } else {
                    // Otherwise the current bin and id start at the staging bin of the group's
                    // first location, or of the working location.
                    var defaultLocationName = "";
                    if (ApplicationCommon.WorkingLocationGroup != null) {
                        defaultLocationName = ApplicationCommon.WorkingLocationGroup.Locations.First().LocationName;
                    } else {
                        defaultLocationName = ApplicationCommon.WorkingLocation.LocationName;
                    }

                    var nextDefaultLocation = this.configurationService.AppSettings.StagingLocations.FirstOrDefault(location => location.LocationName == defaultLocationName);
                    if (nextDefaultLocation != null) {
                        this.currentReceivingLocation.Bin = nextDefaultLocation.StagingBin;
                        this.currentReceivingLocation.BinId = nextDefaultLocation.StagingBinId;
                    }
                }
            }

            // The same printer setup question as in PrintLicensePlateNumber. Agreeing navigates
            // away and ends this arrival.
            if (this.sessionWorkflowPrintingSettings.WorkflowPrintingEnabled) {
                if (!this.configurationService.AppSettings.UserSelectedPrinters.ContainsKey(ApplicationCommon.CurrentUser) && this.printerSetupPrompt) {
                    var result = await ShowAlertDialog("Setup Printer", "Workflow printing options are available for the receiving workflow and no printer is setup. Do you want to setup a printer?", "Yes", "No");
                    if (result) {
                        this.printerSetupPrompt = false;
                        await NavigateToNewPage("PrinterSetupPage", null);
                        return;
                    }
                }
            }

            // When ExecutePrint is passed, the queued workflow print runs.
            if (parameters.ContainsKey("ExecutePrint")) {
                ExecuteWorkflowDrivenPrint();
            }

            // Focus goes to the plate number field (1) when receiving to a plate, else to the item
            // scan field (0), unless LabelTemplateToPrint or ExecutePrint was passed.
            if (!parameters.ContainsKey("LabelTemplateToPrint") && !parameters.ContainsKey("ExecutePrint")) {
                if (this.OrderReceiveToLP) {
                    this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                } else {
                    this.eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                }
            }
        }

        #endregion
    }
}
