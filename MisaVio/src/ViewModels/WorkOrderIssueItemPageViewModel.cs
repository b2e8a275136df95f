/*
 * Runs a screen that issues one inventory item against one or more work order lines. Initialize
 * receives the picking models and location data, and the user or a scanner then fills in bin,
 * status, lot, serial, quantity and unit. Issue validates that input, deducts it from the
 * in-memory bin and inventory-number availability, and spreads it over the models in list order.
 * Distribution and totals follow two parallel paths: UpdatePickingModels with UpdateUIQuantities,
 * or the ForUnitOfMeasure pair, chosen by whether the first model has a line unit. Leftover
 * quantity goes to OverPickItem; for several orders it opens a dialog whose answer comes back
 * through DialogClosed into OverPickAssignment. Focus moves between numbered controls through
 * published events, and scan and entry-complete handlers call Issue once SetControlFocus finds no
 * empty required field.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.ConfigurationObjects;
using BrisaRex.DataObjects;
using BrisaRex.Services;
using Prism.Commands;
using Prism.Common;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using MelnoVan.DataObjects;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    public class WorkOrderIssueItemPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Index of the entry control last reported focused, or -1 when none. SetControlFocus shows
        /// the mapping the page uses: 1 bin, 2 status, 3 lot, 4 serial, 5 quantity. BarcodeScanned
        /// writes scanned text into the field that matches this index. A scan carrying its own
        /// source control ID replaces the value before routing, so a scan can target a control
        /// without any focus event.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// Bin name proposed by the walk route generator for this item and location. It is shown in
        /// PickingSuggestion. It is replaced by a fresh walk route result whenever the suggestion
        /// loop finds nothing to take from the current name.
        /// </summary>
        private string suggestedBinName;
        /// <summary>
        /// Amount proposed for suggestedBinName. Each quantity refresh rebuilds it from zero and
        /// caps it at quantityRemaining. Issue reads it only together with quantityRemaining when
        /// deciding whether to leave the page.
        /// </summary>
        private double suggestedAmount;
        /// <summary>
        /// Numeric totals behind the QuantityPicked and QuantityRemaining strings. On the
        /// unit-of-measure path they are in the selected unit; on the plain path they are in the
        /// models' own quantities. Issue compares quantityToPick against quantityRemaining in
        /// whichever unit was last computed.
        /// </summary>
        private double quantityPicked;
        private double quantityRemaining;
        /// <summary>
        /// Numeric entry behind QuantityToPick. Zero means nothing has been entered: the property
        /// then reads as empty text, which SetControlFocus and Issue treat as a missing quantity.
        /// </summary>
        private double quantityToPick;
        /// <summary>
        /// Bin, lot and serial copied just before the over-commit dialog opens.
        /// UpdatePickingOperations prefers any non-blank value here over the live entry fields, so
        /// operations created from the dialog's assignments carry the scan that caused the
        /// over-pick.
        /// </summary>
        private string overPickedBin;
        private string overPickedLotNumber;
        private string overPickedSerialNumber;
        private InventoryStatus selectedStatus;
        private string selectedLocation;
        /// <summary>
        /// Alternate lookup passed in by navigation. When present, it fixes the starting unit of
        /// measure and the prefilled quantity in Initialize. It is also passed to the item barcode
        /// check in fast scan mode.
        /// </summary>
        private AlternateLookup alternateLookup;
        private IEnumerable<AlternateLookup> allAlternateLookups;
        /// <summary>
        /// Location data for the item. Issue subtracts picked amounts from the BinData and
        /// inventory numbers held in these objects, so later lookups on this page see the reduced
        /// availability without contacting the server.
        /// </summary>
        private List<BrisaRex.DataObjects.Location> itemLocations;
        /// <summary>
        /// One picking model per order line of the same inventory item. The first element supplies
        /// the item, location ID and line unit used across the page. The list order decides which
        /// line is filled first.
        /// </summary>
        private List<ManufactureItemPickingModel> itemsToPick;
        private PickingContainer pickingContainer;
        private UnitOfMeasure selectedUnitOfMeasure;
        /// <summary>
        /// Walk route helper taken from navigation. It supplies suggested bins and receives the
        /// current location and bin after each binned issue. The suggestion loops call it without a
        /// null check, so binned items depend on it being passed.
        /// </summary>
        private WalkRouteGenerator walkRouteGenerator;
        /// <summary>
        /// Validation service taken from navigation parameters rather than the constructor. Issue
        /// calls it for lot items, plain items, and serial items when real-time validation is off.
        /// </summary>
        private IValidationService validationService;

        private readonly IMessageService messageService;

        /// <summary>
        /// The data-entry controls and the operation list are shown alternately.
        /// ToggleOperationListVisibility and EditPickOperation keep this flag the opposite of
        /// ShowOperationList.
        /// </summary>
        public bool ShowDataCollectionControls { get; private set; } = true;
        public string HideShowImageMenuText { get; private set; } = "Hide Image";
        
        /// <summary>
        /// Stores the message service and creates the collections and commands. No item data exists
        /// yet, so anything that reads itemsToPick or itemLocations has to wait until Initialize
        /// has run.
        /// </summary>
        public WorkOrderIssueItemPageViewModel(INavigationService navigationService,
            IEventAggregator eventAggregator,
            IDialogService dialogService,
            IPageDialogService pageDialogService,
            IConfigurationService configurationService,
            IDataCommunicationService dataCommunicationService,
            ILoggingService loggingService,
            IMessageService messageService) : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            this.messageService = messageService;

            // No control counts as focused until a ControlFocusEvent arrives. Until then a scan
            // lands in a field only if it carries its own source control ID.
            controlWithFocus = -1;

            // The collections are created once and afterwards only cleared, added to or removed
            // from, so bindings keep the same instances for the page's lifetime.
            PickingOperations = new ObservableCollection<ManufacturePickOperationModel>();
            AvailableInventoryStatuses = new ObservableCollection<InventoryStatus>();

            ShowOperationListCommand = new DelegateCommand(ToggleOperationListVisibility);
            HideShowImageCommand = new DelegateCommand(ToggleImageVisibilty);
            ShowItemDetailCommand = new DelegateCommand(ShowItemDetail);
            PrintCommand = new DelegateCommand(Print);
            IssueCommand = new DelegateCommand(Issue);
            CancelCommand = new DelegateCommand(Cancel);
            EditPickOperationCommand = new DelegateCommand(EditPickOperation);
            RemovePickOperationCommand = new DelegateCommand(RemovePickOperation);
        }

        public int ItemImageWidth { get; private set; }
        public int ItemImageHeight { get; private set; }
        public string PickingSuggestion { get; private set; }
        public string ItemName { get; private set; }
        public string ItemDescription { get; private set; }
        public ImageSource ItemImageSource { get; private set; }
        public bool ImageVisible { get; private set; }
        public bool IsBinnedItem { get; private set; }
        public string QuantityPicked { get; private set; }
        public string QuantityRemaining { get; private set; }
        public bool IsNonSerial { get; private set; }
        public bool CanEnterQuantityToPick { get; private set; }

        /// <summary>
        /// Text view of quantityToPick; zero reads as empty text. Blank or whitespace input is
        /// ignored and keeps the previous number. Any other text is parsed, and a failed parse
        /// stores 0 because TryParse always writes its out value. Example: "2.5" stores 2.5; "abc"
        /// stores 0 and reads back as empty; "" then leaves the existing value in place.
        /// </summary>
        public string QuantityToPick
        {
            get
            {
                if (quantityToPick == 0)
                {
                    return "";
                }

                return quantityToPick.ToString();
            }
            set
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    _ = double.TryParse(value, out quantityToPick);
                }
            }
        }

        /// <summary>
        /// True exactly when a working location group is active. In that case Issue requires
        /// SelectedLocation before it resolves a location.
        /// </summary>
        public bool ShowLocationControls
        {
            get
            {
                if (ApplicationCommon.WorkingLocationGroup != null)
                {
                    return true;
                }

                return false;
            }
        }

        public IEnumerable<string> AvailableLocations { get; private set; }
        /// <summary>
        /// Setting a location name rebuilds the inventory status choices from that location's bins
        /// for the item. A null value is stored and nothing else happens. The status picker is
        /// enabled only when more than one distinct status is found.
        /// </summary>
        public string SelectedLocation
        {
            get
            {
                return selectedLocation;
            }
            set
            {
                selectedLocation = value;

                if (selectedLocation != null)
                {
                    BrisaRex.DataObjects.Location selectedLocationModel = null;

                    AvailableInventoryStatuses.Clear();

                    // A working location replaces the name match. With a working location set, the
                    // statuses come from the location with that internal ID, whatever name was
                    // chosen.
                    selectedLocationModel = itemLocations.FirstOrDefault(x => x.LocationName == selectedLocation);

                    if (ApplicationCommon.WorkingLocation != null)
                    {
                        selectedLocationModel = itemLocations.FirstOrDefault(x => x.InternalID == ApplicationCommon.WorkingLocation.InternalID);
                    }

                    if (selectedLocationModel != null)
                    {
                        // Only bins whose name equals the current Bin contribute, and each status
                        // is added once by internal ID. With Bin unset, no bin matches and the
                        // list stays empty. Example: bins B1/Good, B1/Damaged and B2/Good with Bin
                        // "B1" yield Good and Damaged. Calling First on itemsToPick requires
                        // Initialize to have stored a non-empty list.
                        foreach (var bin in selectedLocationModel.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                        {
                            if (bin.BinName.Equals(Bin) && !AvailableInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID))
                            {
                                AvailableInventoryStatuses.Add(bin.InventoryStatus);
                            }
                        }

                        // A single status is written to the field rather than the property, so the
                        // SelectedStatus setter's focus move does not run. The change is announced
                        // by hand instead.
                        if (AvailableInventoryStatuses.Count == 1)
                        {
                            selectedStatus = AvailableInventoryStatuses.First();
                            CanChangeInventoryStatus = false;
                            RaisePropertyChanged("SelectedStatus");
                            RaisePropertyChanged("CanChangeInventoryStatus");
                        }
                        else if (AvailableInventoryStatuses.Count > 1)
                        {
                            CanChangeInventoryStatus = true;
                            RaisePropertyChanged("CanChangeInventoryStatus");
                        }
                        else
                        {
                            CanChangeInventoryStatus = false;
                            RaisePropertyChanged("CanChangeInventoryStatus");
                        }
                    }
                }
            }
        }

        public string Bin { get; set; }
        public bool CanEnterBin { get; set; }
        public bool InventoryStatusEnabled { get; private set; }
        public bool CanChangeInventoryStatus { get; private set; }
        public ObservableCollection<InventoryStatus> AvailableInventoryStatuses { get; private set; }

        /// <summary>
        /// Assigning a non-null status asks SetControlFocus to move to the next empty required
        /// control. Its result is discarded, so selecting a status never starts an issue by itself.
        /// </summary>
        public InventoryStatus SelectedStatus
        {
            get
            {
                return selectedStatus;
            }
            set
            {
                selectedStatus = value;

                if (selectedStatus != null)
                {
                    _ = SetControlFocus();
                }
            }
        }

        public bool IsLotItem { get; private set; }
        public bool CanEnterLot { get; private set; }
        public string LotNumber { get; set; }
        public string SerialNumber { get; set; }
        public bool CanEnterSerialNumber { get; private set; }
        public bool IsSerialItem { get; private set; }
        public bool HasUnitOfMeasure { get; private set; }
        public List<UnitOfMeasure> AvailableUnitsOfMeasure { get; private set; }

        /// <summary>
        /// Changing the unit recomputes the picked and remaining totals and the bin suggestion in
        /// that unit. Initialize and EditPickOperation write the field directly, which skips this
        /// recomputation.
        /// </summary>
        public UnitOfMeasure SelectedUnitOfMeasure
        {
            get
            {
                return selectedUnitOfMeasure;
            }
            set
            {
                selectedUnitOfMeasure = value;

                if (selectedUnitOfMeasure != null)
                {
                    var selectedLocationModel = itemLocations.FirstOrDefault(x => x.InternalID == itemsToPick[0].LocationID);

                    if (IsBinnedItem)
                    {
                        var selectedBinData = selectedLocationModel.Bins.FirstOrDefault(x => x.BinName.Equals(suggestedBinName));
                    }
                    else
                    {
                        var selectedBinData = selectedLocationModel.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                    }

                    UpdateUIQuantitiesForUnitOfMeasure();
                }
            }
        }

        public bool ShowOperationList { get; private set; }
        public DelegateCommand ShowOperationListCommand { get; private set; }
        public bool CanSelectUnitOfMeasure { get; private set; }
        public ObservableCollection<ManufacturePickOperationModel> PickingOperations { get; private set; }
        public ManufacturePickOperationModel SelectedPickingOperation { get; set; }
        public DelegateCommand HideShowImageCommand { get; private set; }
        public DelegateCommand ShowItemDetailCommand { get; private set; }
        public DelegateCommand PrintCommand { get; private set; }
        public DelegateCommand IssueCommand { get; private set; }
        public DelegateCommand EditPickOperationCommand { get; private set; }
        public DelegateCommand RemovePickOperationCommand { get; private set; }
        public DelegateCommand CancelCommand { get; private set; }

        /// <summary>
        /// Validates the entry, deducts it from local availability and records the pick. Checks run
        /// in a fixed order: over-pick limit, location, bin, inventory status, then the lot, serial
        /// or quantity rules for the item type. Each failure shows an alert, may clear a field and
        /// request focus, and returns before local availability or the picking models are touched.
        /// Because the method is async void, callers cannot await it.
        /// </summary>
        private async void Issue()
        {
            BrisaRex.DataObjects.Location issueLocation = null;
            BrisaRex.DataObjects.Bin issueBin = null;
            InventoryNumber inventoryNumber = null;

            string message;

            // The log message has twelve shapes: unit selected or not, lot or serial or neither,
            // status or not. A filled lot wins over a filled serial. Example: unit Each, no lot or
            // serial, no status, quantity 3 and item X give "Attempting to pick 3 of item X in
            // units of Each". A binned item then has " from bin " and the bin appended.
            if (SelectedUnitOfMeasure != null)
            {
                if (!string.IsNullOrWhiteSpace(LotNumber))
                {
                    if (SelectedStatus != null)
                    {
                        message = "Attempting to pick " + quantityToPick.ToString() + " of lot " + LotNumber + " with a status of " + SelectedStatus.Name + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName;
                    }
                    else
                    {
                        message = "Attempting to pick " + quantityToPick.ToString() + " of lot " + LotNumber + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(SerialNumber))
                {
                    if (SelectedStatus != null)
                    {
                        message = "Attempting to pick serial number " + SerialNumber + " with a status of " + SelectedStatus.Name + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName;
                    }
                    else
                    {
                        message = "Attempting to pick serial number " + SerialNumber + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName + " from bin " + Bin;
                    }
                }
                else
                {
                    if (SelectedStatus != null)
                    {
                        message = "Attempting to pick " + quantityToPick.ToString() + " of item " + ItemName + " with a status of " + SelectedStatus.Name + " in units of " + SelectedUnitOfMeasure.UnitName;
                    }
                    else
                    {
                        message = "Attempting to pick " + quantityToPick.ToString() + " of item " + ItemName + " in units of " + SelectedUnitOfMeasure.UnitName;
                    }
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(LotNumber))
                {
                    if (SelectedStatus != null)
                    {
                        message = "Attempting to pick " + quantityToPick.ToString() + " of lot " + LotNumber + " with a status of " + SelectedStatus.Name + " for item " + ItemName;
                    }
                    else
                    {
                        message = "Attempting to pick " + quantityToPick.ToString() + " of lot " + LotNumber + " for item " + ItemName;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(SerialNumber))
                {
                    if (SelectedStatus != null)
                    {
                        message = "Attempting to pick serial number " + SerialNumber + " with a status of " + SelectedStatus.Name + " for item " + ItemName;
                    }
                    else
                    {
                        message = "Attempting to pick serial number " + SerialNumber + " for item " + ItemName;
                    }
                }
                else
                {
                    if (SelectedStatus != null)
                    {
                        message = "Attempting to pick " + quantityToPick.ToString() + " of item " + ItemName + " with a status of " + SelectedStatus.Name;
                    }
                    else
                    {
                        message = "Attempting to pick " + quantityToPick.ToString() + " of item " + ItemName;
                    }
                }
            }

            if (IsBinnedItem)
            {
                message += " from bin " + Bin;
            }

            loggingService.LogEvent("WorkOrderIssuePageViewModel", message, 0);

            // The over-pick limit is checked first, against quantityRemaining from the last
            // refresh. Example: with remaining 4, entry 5 and over-picking disabled, an alert
            // shows, the entry resets to empty and focus returns to the quantity control (index
            // 5). With over-picking enabled, the excess is handled later by OverPickItem.
            if (!configurationService.CompanyConfiguration.ManufactureConfiguration.AllowOverPicking && quantityToPick > quantityRemaining)
            {
                await ShowAlertDialog("Invalid Pick", "Over picking is not enabled, you cannot pick more than the remaining quantity.", "OK");

                quantityToPick = 0;
                RaisePropertyChanged("QuantityToPick");

                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((5, true));

                return;
            }

            // With a location group, the issue location is looked up by the selected name. A blank
            // name stops the issue before any bin lookup.
            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                if (string.IsNullOrWhiteSpace(SelectedLocation))
                {
                    await ShowAlertDialog("Invalid Pick", "A location must be selected for the item.", "OK");

                    return;
                }

                issueLocation = itemLocations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
            }

            // A working location overrides the name lookup with the first model's location ID.
            // When both a group and a working location are set, the ID wins.
            if (ApplicationCommon.WorkingLocation != null)
            {
                issueLocation = itemLocations.FirstOrDefault(x => x.InternalID == itemsToPick[0].LocationID);
            }

            // Bin resolution differs by item type. A binned item needs a bin named Bin and, when a
            // status is selected, that status too. A non-binned item uses the location's bin
            // flagged for non-binned items, again filtered by status when one is selected. Without
            // a status, the first bin with a matching name or flag is taken, whatever its status.
            if (issueLocation != null)
            {
                if (IsBinnedItem)
                {
                    if (SelectedStatus != null)
                    {
                        foreach (var bin in issueLocation.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                        {
                            if (bin.BinName.Equals(Bin) && bin.InventoryStatus.InternalID == SelectedStatus.InternalID)
                            {
                                issueBin = bin;
                                break;
                            }
                        }
                    }
                    else
                    {
                        issueBin = issueLocation.Bins.FirstOrDefault(x => x.BinName.Equals(Bin));
                    }
                }
                else
                {
                    if (SelectedStatus != null)
                    {
                        issueBin = issueLocation.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == SelectedStatus.InternalID);
                    }
                    else
                    {
                        issueBin = issueLocation.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                    }
                }

                // A missing bin ends the issue. For binned items, Bin is cleared and focus returns
                // to the bin control (index 1) for a rescan. For non-binned items only the alert
                // is shown, naming the location when one was selected.
                if (issueBin == null)
                {
                    if (IsBinnedItem)
                    {
                        await ShowAlertDialog("Invalid Pick", "Item " + ItemName + " doesn't exist in bin " + Bin + ".", "OK");

                        Bin = "";
                        RaisePropertyChanged("Bin");

                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(SelectedLocation))
                        {
                            await ShowAlertDialog("Invalid Pick", "Item " + ItemName + " doesn't exist in location " + SelectedLocation + ".", "OK");
                        }
                        else
                        {
                            await ShowAlertDialog("Invalid Pick", "Item " + ItemName + " doesn't exist in location called for at the item line level.", "OK");
                        }
                    }

                    return;
                }
            }
            else
            {
                // Reaching here means the location data holds no entry for the item's location.
                // The case is logged as an error as well as shown to the user.
                await ShowAlertDialog("Invalid Pick", "No location data received for item " + ItemName + ".", "OK");

                loggingService.LogEvent("WorkOrderIssueItemPageViewModel", "Issue(...) - Item " + ItemName + " doesn't exist in provided location data.", BrisaRex.LoggingEnums.LogLevel.Error);

                return;
            }

            // The status requirement is checked only after the bin lookup. A binned item without a
            // status has therefore already matched a bin by name alone before this check rejects
            // it.
            if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled && SelectedStatus == null)
            {
                await ShowAlertDialog("Invalid Pick", "An inventory status must be selected when picking this item.", "OK");

                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));

                return;
            }

            // Lot items need a lot number and a positive quantity. The validation service then
            // checks availability for that lot, bin, unit and status, and supplies the reason text
            // on failure.
            if (IsLotItem)
            {
                if (string.IsNullOrWhiteSpace(LotNumber))
                {
                    await ShowAlertDialog("Missing Information", "A lot number must be provided when picking this item.", "OK");

                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));

                    return;
                }

                if (quantityToPick <= 0)
                {
                    await ShowAlertDialog("Missing Information", "A quantity must be provided when picking this item.", "OK");

                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((5, true));

                    return;
                }

                if (!validationService.ValidateQuantityAvailable(itemsToPick[0].LocationID, ItemName, Bin, LotNumber, selectedUnitOfMeasure, SelectedStatus, quantityToPick, out string reason))
                {
                    await ShowAlertDialog("Invalid Pick", reason, "OK");

                    return;
                }
            }
            else if (IsSerialItem)
            {
                // Serial items always issue exactly one unit. Any typed quantity is replaced
                // before the checks and before the later deduction.
                quantityToPick = 1;

                if (string.IsNullOrWhiteSpace(SerialNumber))
                {
                    await ShowAlertDialog("Missing Information", "A serial number must be provided when picking this item.", "OK");

                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((4, true));

                    return;
                }

                // A serial may appear only once across the pick operations of every line,
                // including operations loaded with the models. Matching uses string Equals, which
                // is ordinal and case-sensitive, so "sn1" and "SN1" count as different serials.
                foreach (var itemModel in itemsToPick)
                {
                    foreach (var operationModel in itemModel.PickingOperations)
                    {
                        if (operationModel.SerialNumber.Equals(SerialNumber))
                        {
                            await ShowAlertDialog("Invalid Pick", "Serial number " + SerialNumber + " has already been picked.", "OK");

                            SerialNumber = "";
                            RaisePropertyChanged("SerialNumber");

                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((4, true));

                            return;
                        }
                    }
                }

                // With real-time serial validation enabled, the local bins are searched first.
                // serialNumberFound stays true only when no bin of the item holds this serial with
                // available quantity above zero, and only then is ValidateSerialNumberExists
                // awaited. With real-time validation off, the validation service is asked instead.
                if (configurationService.CompanyConfiguration.GeneralConfiguration.RealTimeSerialNumberValidation)
                {
                    var serialNumberFound = true;

                    foreach (var bin in issueLocation.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                    {
                        // BinData is indexed directly by item ID, so every bin returned by
                        // GetBinsForItem is expected to carry an entry for this item.
                        inventoryNumber = bin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name == SerialNumber);

                        if (inventoryNumber != null && inventoryNumber.QuantityAvailable > 0)
                        {
                            serialNumberFound = false;
                            break;
                        }
                    }

                    if (serialNumberFound)
                    {
                        if (itemsToPick.First().InventoryItem.IsBinnedItem)
                        {
                            // For a binned item, the bin is taken by name alone and its internal
                            // ID is sent with the request. issueBin has to be found here because
                            // its InternalID is read directly.
                            issueBin = issueLocation.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID)?.FirstOrDefault(x => x.BinName == Bin);
                            var validationResult = await ValidateSerialNumberExists(itemsToPick.First().InventoryItem.InternalID,
                                                                                    itemsToPick.First().InventoryItem.ItemType,
                                                                                    issueBin.InternalID,
                                                                                    SerialNumber,
                                                                                    itemsToPick.First().InventoryItem.IsBinnedItem,
                                                                                    ManufactureWorkflowCommon.QueuedInventoryNumberValidations);

                            // Only results that report a request sent to the server change
                            // anything. If the result's error flag is set, the bin is re-resolved
                            // by name and, when statuses are enabled, by the status in the result.
                            // The returned inventory number, the tuple's fourth element, is then
                            // added to that bin so the lookup below can find it. If the flag is
                            // clear, the serial is cleared, focus goes to control 7 and the issue
                            // stops.
                            if (validationResult.sendingRequestToServer)
                            {
                                if (validationResult.error)
                                {
                                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                    {
                                        issueBin = issueLocation.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID)?.FirstOrDefault(x => x.BinName == Bin
                                                                                                                                                    && x.InventoryStatus.InternalID == validationResult.inventoryNumberValidationBinResult.StatusId);
                                    }

                                    issueBin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.Add(validationResult.Item4);
                                }
                                else
                                {
                                    SerialNumber = "";
                                    RaisePropertyChanged("SerialNumber");

                                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((7, true));

                                    return;
                                }
                            }
                        }
                        else
                        {
                            issueBin = issueLocation.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID)?.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                            // The non-binned request passes 0 where the binned request passes a
                            // bin ID. The bin used afterwards is the one flagged for non-binned
                            // items.
                            var validationResult = await ValidateSerialNumberExists(itemsToPick.First().InventoryItem.InternalID,
                                                                                    itemsToPick.First().InventoryItem.ItemType,
                                                                                    0,
                                                                                    SerialNumber,
                                                                                    itemsToPick.First().InventoryItem.IsBinnedItem,
                                                                                    ManufactureWorkflowCommon.QueuedInventoryNumberValidations);

                            if (validationResult.sendingRequestToServer)
                            {
                                // Same handling as the binned branch, except that the status
                                // filter is applied to the bin flagged for non-binned items.
                                if (validationResult.error)
                                {
                                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                    {
                                        issueBin = issueLocation.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID)?.FirstOrDefault(x => x.IsBinForNonBinnedItems
                                                                                                                                                    && x.InventoryStatus.InternalID == validationResult.inventoryNumberValidationBinResult.StatusId);
                                    }

                                    issueBin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.Add(validationResult.Item4);
                                }
                                else
                                {
                                    SerialNumber = "";
                                    RaisePropertyChanged("SerialNumber");

                                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((7, true));

                                    return;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With real-time validation off, the serial goes to the validation service in
                    // the lot argument's place, together with the quantity of 1 set above.
                    if (!validationService.ValidateQuantityAvailable(itemsToPick[0].LocationID, ItemName, Bin, SerialNumber, selectedUnitOfMeasure, SelectedStatus, quantityToPick, out string reason))
                    {
                        await ShowAlertDialog("Invalid Pick", reason, "OK");

                        return;
                    }
                }
            }
            else
            {
                // Plain items need a positive quantity. Because QuantityToPick reads zero as empty
                // text, both a typed 0 and unparseable text produce the Missing Information alert.
                // Only a negative number reaches the positive numeric message. Example: "-2"
                // parses to -2, reads back as "-2" and gets the Invalid Pick alert.
                if (quantityToPick <= 0)
                {
                    if (string.IsNullOrWhiteSpace(QuantityToPick))
                    {
                        await ShowAlertDialog("Missing Information", "A quantity must be provided when picking this item.", "OK");
                    }
                    else
                    {
                        await ShowAlertDialog("Invalid Pick", "A positive numeric quantity must be provided when picking this item.", "OK");
                    }

                    quantityToPick = 0;
                    RaisePropertyChanged("QuantityToPick");

                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((5, true));

                    return;
                }

                // Plain items pass an empty number argument, so availability is checked for the
                // bin, unit and status only.
                if (!validationService.ValidateQuantityAvailable(itemsToPick.First().LocationID, ItemName, Bin, "", selectedUnitOfMeasure, SelectedStatus, quantityToPick, out string reason))
                {
                    await ShowAlertDialog("Invalid Pick", reason, "OK");

                    return;
                }
            }

            // The bin is resolved again using the same rules as before. The serial validation
            // branch may have replaced issueBin with a bin matched by name only, or by the status
            // returned from the server.
            if (IsBinnedItem)
            {
                if (SelectedStatus != null)
                {
                    foreach (var bin in issueLocation.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                    {
                        if (bin.BinName.Equals(Bin) && bin.InventoryStatus.InternalID == SelectedStatus.InternalID)
                        {
                            issueBin = bin;
                            break;
                        }
                    }
                }
                else
                {
                    issueBin = issueLocation.Bins.FirstOrDefault(x => x.BinName.Equals(Bin));
                }
            }
            else
            {
                if (SelectedStatus != null)
                {
                    issueBin = issueLocation.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == SelectedStatus.InternalID);
                }
                else
                {
                    issueBin = issueLocation.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                }
            }

            // Chooses the inventory-number record to deduct from: the lot or serial of this pick
            // in the resolved bin, or none for plain items. A bin without an entry for the item is
            // logged here rather than stopping the issue.
            if (issueBin.BinData.ContainsKey(itemsToPick.First().InventoryItem.InternalID))
            {
                if (IsLotItem)
                {
                    inventoryNumber = issueBin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(LotNumber));
                }
                else if (IsSerialItem)
                {
                    inventoryNumber = issueBin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(SerialNumber));
                }
                else
                {
                    inventoryNumber = null;
                }
            }
            else
            {
                loggingService.LogEvent("WorkOrderIssueItemPageViewModel", "Issue(...) - Bin data dictionary doesn't contain key for item " + itemsToPick.First().InventoryItem.Name, BrisaRex.LoggingEnums.LogLevel.Error);
            }

            // Deducts from local availability. Without a unit, or with the stock unit selected,
            // the quantity is subtracted as entered. Otherwise it is converted with
            // CalculateUOMQty between the stock and selected units, and both sides are rounded to
            // UnitOfMeasurePrecision before subtracting. Example with precision 2: available 7.456
            // and a converted 2.333 give 7.46 - 2.33 = 5.13.
            if (selectedUnitOfMeasure == null)
            {
                if (inventoryNumber != null)
                {
                    inventoryNumber.QuantityAvailable -= quantityToPick;
                }

                if (issueBin != null)
                {
                    issueBin.BinData[itemsToPick.First().InventoryItem.InternalID].QuantityAvailable -= quantityToPick;
                }
            }
            else
            {
                if (selectedUnitOfMeasure.InternalID == itemsToPick.First().InventoryItem.StockUnitOfMeasure.InternalID)
                {
                    if (inventoryNumber != null)
                    {
                        inventoryNumber.QuantityAvailable -= quantityToPick;
                    }

                    if (issueBin != null)
                    {
                        issueBin.BinData[itemsToPick.First().InventoryItem.InternalID].QuantityAvailable -= quantityToPick;
                    }
                }
                else
                {
                    if (inventoryNumber != null)
                    {
                        inventoryNumber.QuantityAvailable = Math.Round(inventoryNumber.QuantityAvailable, configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision) -
                                                            Math.Round(ApplicationCommon.CalculateUOMQty(quantityToPick, itemsToPick.First().InventoryItem.StockUnitOfMeasure, selectedUnitOfMeasure), configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision);
                    }

                    if (issueBin != null)
                    {
                        issueBin.BinData[itemsToPick.First().InventoryItem.InternalID].QuantityAvailable = Math.Round(issueBin.BinData[itemsToPick.First().InventoryItem.InternalID].QuantityAvailable, configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision) -
                                                                                                           Math.Round(ApplicationCommon.CalculateUOMQty(quantityToPick, itemsToPick.First().InventoryItem.StockUnitOfMeasure, selectedUnitOfMeasure), configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision);
                    }
                }
            }

            // For binned items, the walk route generator is told the issue location and bin as its
            // current position.
            if (IsBinnedItem)
            {
                walkRouteGenerator.CurrentLocation = issueLocation.InternalID;

                walkRouteGenerator.CurrentBin = Bin;
            }

            // The first model's line unit decides which distribution path runs. Both paths end by
            // refreshing totals and showing the picked message, or by handing leftovers to
            // OverPickItem.
            if (itemsToPick.First().LineItemUnitOfMeasure == null)
            {
                UpdatePickingModels();
            }
            else
            {
                UpdatePickingModelsForUnitOfMeasure();
            }

            // In standard scanning mode the bin, lot and quantity are cleared after every issue. In other
            // modes they carry over to the next scan, and only the serial is always cleared
            // because a serial can be picked only once.
            if (configurationService.CompanyConfiguration.ManufactureConfiguration.ScanningMode == ManufactureConfiguration.StandardScanningMode)
            {
                Bin = ""; 
                LotNumber = "";
                quantityToPick = 0;
            }

            SerialNumber = "";

            RaisePropertyChanged("Bin");
            RaisePropertyChanged("LotNumber");
            RaisePropertyChanged("SerialNumber");
            RaisePropertyChanged("QuantityToPick");
            RaisePropertyChanged("QuantityPicked");
            RaisePropertyChanged("QuantityRemaining");

            // Focus moves to the first empty required control. After a standard-mode reset, that
            // is the bin control for binned items.
            _ = SetControlFocus();

            // The page closes only when nothing remains and over-picking is off. Example: if
            // remaining drops to 0 with over-picking enabled, the page stays open so more units
            // can be over-picked. A zero suggestedAmount while quantity still remains does not
            // close it.
            if (quantityRemaining == 0 || suggestedAmount == 0)
            {
                if (quantityRemaining == 0 && !configurationService.CompanyConfiguration.ManufactureConfiguration.AllowOverPicking)
                {
                    Cancel();
                }
            }
        }

        /// <summary>
        /// Builds the key for a pick and merges it into the picking model's operation list.
        /// Non-blank over-pick snapshot values replace the live Bin, LotNumber and SerialNumber,
        /// and a blank SelectedLocation becomes an empty location name. The operation joins the
        /// on-screen list only if it is not already there, because CreateOrUpdatePickOperation can
        /// return an existing operation whose quantity was just increased.
        /// </summary>
        private void UpdatePickingOperations(ManufactureItemPickingModel itemPickingModel, double quantity)
        {
            string bin;

            if (string.IsNullOrWhiteSpace(overPickedBin))
            {
                bin = Bin;
            }
            else
            {
                bin = overPickedBin;
            }

            string lotNumber;

            if (string.IsNullOrWhiteSpace(overPickedLotNumber))
            {
                lotNumber = LotNumber;
            }
            else
            {
                lotNumber = overPickedLotNumber;
            }

            string serialNumber;

            if (string.IsNullOrWhiteSpace(overPickedSerialNumber))
            {
                serialNumber = SerialNumber;
            }
            else
            {
                serialNumber = overPickedSerialNumber;
            }

            ManufacturePickOperationModel pickOperationModel;

            if (!string.IsNullOrWhiteSpace(SelectedLocation))
            {
                pickOperationModel = CreateOrUpdatePickOperation(itemPickingModel, SelectedStatus, selectedUnitOfMeasure, SelectedLocation, bin, lotNumber, serialNumber, quantity);
            }
            else
            {
                pickOperationModel = CreateOrUpdatePickOperation(itemPickingModel, SelectedStatus, selectedUnitOfMeasure, "", bin, lotNumber, serialNumber, quantity);
            }

            if (!PickingOperations.Contains(pickOperationModel))
            {
                PickingOperations.Add(pickOperationModel);
            }
        }

        /// <summary>
        /// Finds an operation on the picking model with the same key and adds the quantity to it,
        /// or appends a new one. The key is made of the unit when one is given, the location name,
        /// the bin (or the non-binned flag), the lot for lot items, and the status when one is
        /// given. Serial items have no matching branch, so each serial pick gets a new operation.
        /// Example: picks of 3 and 2 from bin A with the same status and unit give one operation of
        /// 5.
        /// </summary>
        public ManufacturePickOperationModel CreateOrUpdatePickOperation(ManufactureItemPickingModel itemPickingModel, InventoryStatus inventoryStatus, UnitOfMeasure unitOfMeasure, string location, string bin, string lotNumber, string serialNumber, double quantity)
        {
            ManufacturePickOperationModel pickOperationModel = null;

            if (itemPickingModel.PickingOperations.Count > 0)
            {
                if (unitOfMeasure != null)
                {
                    if (itemPickingModel.InventoryItem.IsLotItem)
                    {
                        if (itemPickingModel.InventoryItem.IsBinnedItem)
                        {
                            if (inventoryStatus != null)
                            {
                                // Bin and lot comparisons use ordinal string Equals, so a bin
                                // scanned in a different letter case starts a new operation
                                // instead of merging.
                                pickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault(x => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location)
                                                                                                            && x.Bin.Equals(bin) && x.LotNumber.Equals(lotNumber) && x.Status.InternalID == inventoryStatus.InternalID);
                            }
                            else
                            {
                                pickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault(x => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location)
                                                                                                            && x.Bin.Equals(bin) && x.LotNumber.Equals(lotNumber));
                            }
                        }
                        else
                        {
                            if (inventoryStatus != null)
                            {
                                pickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault(x => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location)
                                                                                                            && !x.IsBinnedItem && x.LotNumber.Equals(lotNumber) && x.Status.InternalID == inventoryStatus.InternalID);
                            }
                            else
                            {
                                pickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault(x => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location)
                                                                                                            && !x.IsBinnedItem && x.LotNumber.Equals(lotNumber));
                            }
                        }
                    }
                    else if (!itemPickingModel.InventoryItem.IsSerialItem)
                    {
                        if (itemPickingModel.InventoryItem.IsBinnedItem)
                        {
                            if (inventoryStatus != null)
                            {
                                pickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault(x => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location)
                                                                                                            && x.Bin.Equals(bin) && x.Status.InternalID == inventoryStatus.InternalID);
                            }
                            else
                            {
                                pickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault(x => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location)
                                                                                                            && x.Bin.Equals(bin));
                            }
                        }
                        else
                        {
                            if (inventoryStatus != null)
                            {
                                pickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault(x => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location)
                                                                                                            && !x.IsBinnedItem && x.Status.InternalID == inventoryStatus.InternalID);
                            }
                            else
                            {
                                pickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault(x => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location)
                                                                                                            && !x.IsBinnedItem);
                            }
                        }
                    }
                }
                else
                {
                    if (itemPickingModel.InventoryItem.IsLotItem)
                    {
                        if (itemPickingModel.InventoryItem.IsBinnedItem)
                        {
                            if (inventoryStatus != null)
                            {
                                pickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault(x => x.LocationName.Equals(location) && x.Bin.Equals(bin)
                                                                                                            && x.LotNumber.Equals(lotNumber) && x.Status.InternalID == inventoryStatus.InternalID);
                            }
                            else
                            {
                                pickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault(x => x.LocationName.Equals(location) && x.Bin.Equals(bin) && x.LotNumber.Equals(lotNumber));
                            }
                        }
                        else
                        {
                            if (inventoryStatus != null)
                            {
                                pickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault(x => x.LocationName.Equals(location) && !x.IsBinnedItem
                                                                                                            && x.LotNumber.Equals(lotNumber) && x.Status.InternalID == inventoryStatus.InternalID);
                            }
                            else
                            {
                                pickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault(x => x.LocationName.Equals(location) && !x.IsBinnedItem && x.LotNumber.Equals(lotNumber));
                            }
                        }
                    }
                    else if (!itemPickingModel.InventoryItem.IsSerialItem)
                    {
                        if (itemPickingModel.InventoryItem.IsBinnedItem)
                        {
                            if (inventoryStatus != null)
                            {
                                pickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault(x => x.LocationName.Equals(location) && x.Bin.Equals(bin) && x.Status.InternalID == inventoryStatus.InternalID);
                            }
                            else
                            {
                                pickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault(x => x.LocationName.Equals(location) && x.Bin.Equals(bin));
                            }
                        }
                        else
                        {
                            if (inventoryStatus != null)
                            {
                                pickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault(x => x.LocationName.Equals(location) && !x.IsBinnedItem && x.Status.InternalID == inventoryStatus.InternalID);
                            }
                            else
                            {
                                pickOperationModel = itemPickingModel.PickingOperations.FirstOrDefault(x => x.LocationName.Equals(location) && !x.IsBinnedItem);
                            }
                        }
                    }
                }
            }

            if (pickOperationModel != null)
            {
                // The quantity is added as given, in the caller's unit, with no conversion. The
                // unit is part of the key only when a unit was passed.
                pickOperationModel.Quantity += quantity;
            }
            else
            {
                // A new operation copies the picking model's order number, which Print later uses
                // to label each item line.
                pickOperationModel = new ManufacturePickOperationModel
                {
                    LocationName = location,
                    Bin = bin,
                    OrderNumber = itemPickingModel.PickableOrderNumber,
                    Status = inventoryStatus,
                    PickedUnitOfMeasure = unitOfMeasure,
                    LotNumber = lotNumber,
                    SerialNumber = serialNumber,
                    Quantity = quantity
                };

                itemPickingModel.PickingOperations.Add(pickOperationModel);
            }

            return pickOperationModel;
        }

        /// <summary>
        /// Handles a barcode from the scanner event or from a camera scan. Scans are dropped while
        /// a dialog is open. Configured trigger barcodes act as the Cancel or Complete buttons.
        /// Otherwise the data is routed into the focused field on the main thread, and an issue
        /// starts when SetControlFocus finds no empty required field and the scanning-mode rules
        /// allow it.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (DialogShown || pageDialogShown)
                return;

            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out string buttonAction))
            {
                switch (buttonAction)
                {
                    case "Cancel":
                        Cancel();

                        break;

                    case "Complete":
                        Issue();

                        break;
                }

                return;
            }

            // A scan tied to a control retargets the focus index before routing, so the value
            // lands in that control's field.
            if (barcodeScanData.UseSourceControlID)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            // Field updates and any resulting issue run on the UI thread, where property changes
            // are raised and dialogs are shown.
            Device.BeginInvokeOnMainThread(() =>
            {
                string itemId;
                string lot;
                string serial;

                // Multi-part barcodes carry separate item, lot and serial parts. Their lot or
                // serial fills the matching field only when that field is blank and the item is of
                // that type, and this happens before the focused-control routing below. A
                // single-part barcode is offered as item, lot and serial at once.
                if (barcodeScanData.MultiPartData != null)
                {
                    itemId = barcodeScanData.MultiPartData.ItemIdentifier;
                    lot = barcodeScanData.MultiPartData.LotNumber;
                    serial = barcodeScanData.MultiPartData.SerialNumber;

                    if (IsLotItem && !string.IsNullOrWhiteSpace(barcodeScanData.MultiPartData.LotNumber))
                    {
                        if (string.IsNullOrWhiteSpace(LotNumber))
                        {
                            LotNumber = barcodeScanData.MultiPartData.LotNumber;

                            RaisePropertyChanged("LotNumber");
                        }
                    }
                    else if (IsSerialItem && !string.IsNullOrWhiteSpace(barcodeScanData.MultiPartData.SerialNumber))
                    {
                        if (string.IsNullOrWhiteSpace(SerialNumber))
                        {
                            SerialNumber = barcodeScanData.MultiPartData.SerialNumber;

                            RaisePropertyChanged("SerialNumber");
                        }
                    }
                }
                else
                {
                    itemId = barcodeScanData.BarcodeData;
                    lot = barcodeScanData.BarcodeData;
                    serial = barcodeScanData.BarcodeData;
                }

                // Routes the scanned value by focused control. The bin takes the raw barcode even
                // for multi-part data, while lot and serial take the parsed parts; control 2
                // (status) has no case. Example: with the quantity control focused, "abc" fails to
                // parse, the quantity becomes 0 and reads as empty, so SetControlFocus treats it
                // as missing.
                switch (controlWithFocus)
                {
                    case 1:
                        Bin = barcodeScanData.BarcodeData;

                        RaisePropertyChanged("Bin");

                        break;

                    case 3:
                        if (LotNumber != lot)
                        {
                            LotNumber = lot;

                            RaisePropertyChanged("LotNumber");
                        }

                        break;

                    case 4:
                        if (SerialNumber != serial)
                        {
                            SerialNumber = serial;

                            RaisePropertyChanged("SerialNumber");
                        }

                        break;

                    case 5:
                        if (!double.TryParse(barcodeScanData.BarcodeData, out quantityToPick))
                        {
                            quantityToPick = 0;
                        }

                        RaisePropertyChanged("QuantityToPick");

                        break;
                }

                if (!SetControlFocus())
                {
                    // In fast scan mode a non-serial item is issued only when the scan matches
                    // the item, the entered bin or the entered lot, so an unrelated barcode does
                    // not trigger a pick.
                    if (configurationService.CompanyConfiguration.ManufactureConfiguration.ScanningMode == ManufactureConfiguration.FastScanScanningMode)
                    {
                        if (IsNonSerial)
                        {
                            // A non-serial item is issued only when the scan is the item itself
                            // (checked against the item, location and alternate lookup), equals
                            // the entered bin, or equals the entered lot. With single-part data
                            // the lot candidate is the whole barcode, so a barcode just routed
                            // into the lot field matches itself.
                            if (ApplicationCommon.ValidateInventoryItemBarcodeScan(itemId, itemsToPick[0].LocationID, itemsToPick[0].InventoryItem, alternateLookup) ||
                                barcodeScanData.BarcodeData.Equals(Bin) || LotNumber == lot)
                            {
                                // Both fast scan branches apply the same gates: with over-picking
                                // off, quantity must still remain, and with inventory statuses
                                // enabled, a status must be selected.
                                if (configurationService.CompanyConfiguration.ManufactureConfiguration.AllowOverPicking)
                                {
                                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                    {
                                        if (SelectedStatus != null)
                                        {
                                            Issue();
                                        }
                                    }
                                    else
                                    {
                                        Issue();
                                    }
                                }
                                else
                                {
                                    if (quantityRemaining > 0)
                                    {
                                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                        {
                                            if (SelectedStatus != null)
                                            {
                                                Issue();
                                            }
                                        }
                                        else
                                        {
                                            Issue();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Serial items in fast scan mode issue without the item match; only
                            // the over-pick and status gates apply.
                            if (configurationService.CompanyConfiguration.ManufactureConfiguration.AllowOverPicking)
                            {
                                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                {
                                    if (SelectedStatus != null)
                                    {
                                        Issue();
                                    }
                                }
                                else
                                {
                                    Issue();
                                }
                            }
                            else
                            {
                                if (quantityRemaining > 0)
                                {
                                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                    {
                                        if (SelectedStatus != null)
                                        {
                                            Issue();
                                        }
                                    }
                                    else
                                    {
                                        Issue();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Outside fast scan mode an automatic issue happens only when inventory
                        // statuses are disabled.
                        if (!configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                        {
                            if (configurationService.CompanyConfiguration.ManufactureConfiguration.AllowOverPicking)
                            {
                                Issue();
                            }
                            else
                            {
                                if (quantityRemaining > 0)
                                {
                                    Issue();
                                }
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Recomputes totals from the picking models and, for binned items, the bin suggestion.
        /// Picked and remaining are plain sums over every model. A suggestion is built only when
        /// some bin in the item's location has available quantity; otherwise the text says nothing
        /// is available. Non-binned items with quantity remaining keep their previous suggestion
        /// text.
        /// </summary>
        private void UpdateUIQuantities()
        {
            var validLocation = false;
            quantityPicked = 0;
            quantityRemaining = 0;
            suggestedAmount = 0;

            foreach (var itemModel in itemsToPick)
            {
                quantityPicked += itemModel.Picked;
                quantityRemaining += itemModel.Remaining;
            }

            QuantityPicked = quantityPicked.ToString();
            QuantityRemaining = quantityRemaining.ToString();

            if (quantityRemaining > 0)
            {
                if (itemsToPick.First().InventoryItem.IsBinnedItem)
                {
                    var selectedLocationModel = itemLocations.FirstOrDefault(x => x.InternalID == itemsToPick.First().LocationID);

                    if (selectedLocationModel != null)
                    {
                        foreach (var bin in selectedLocationModel.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                        {
                            if (bin.BinData[itemsToPick.First().InventoryItem.InternalID].QuantityAvailable > 0)
                            {
                                validLocation = true;

                                break;
                            }
                        }

                        if (validLocation)
                        {
                            // Adds up what the suggested bin can give, capped at
                            // quantityRemaining; bins sharing the name, such as one per status,
                            // are summed. When the amount is zero, the walk route is regenerated,
                            // a new bin name is fetched and the loop repeats. Example: remaining
                            // 10 and two bins named B holding 3 and 4 give "Pick 7 of X @ bin: B";
                            // a single bin holding 15 gives 10.
                            do
                            {
                                foreach (var bin in selectedLocationModel.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                                {
                                    if (bin.BinName.Equals(suggestedBinName))
                                    {
                                        if (quantityRemaining > bin.BinData[itemsToPick.First().InventoryItem.InternalID].QuantityAvailable)
                                        {
                                            suggestedAmount += bin.BinData[itemsToPick.First().InventoryItem.InternalID].QuantityAvailable;
                                        }
                                        else
                                        {
                                            suggestedAmount += quantityRemaining;
                                        }

                                        if (suggestedAmount >= quantityRemaining)
                                        {
                                            suggestedAmount = quantityRemaining;

                                            break;
                                        }
                                    }
                                }

                                if (suggestedAmount != 0)
                                {
                                    PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + ItemName + " @ bin: " + suggestedBinName;
                                }
                                else
                                {
                                    // The loop relies on the walk route eventually naming a bin
                                    // with available quantity. The earlier check only ensures that
                                    // some bin of the location has stock.
                                    walkRouteGenerator.GenerateItemGatherWalkRoute();

                                    suggestedBinName = walkRouteGenerator.GetLocationForItem(itemsToPick.First().InventoryItem.Name, itemsToPick.First().LocationID);
                                }
                            }
                            while (suggestedAmount == 0);
                        }
                        else
                        {
                            PickingSuggestion = "No available quantity remaining for item";
                        }
                    }
                    else
                    {
                        loggingService.LogEvent("WorkOrderIssueItemPageViewModel", "UpdateUIQuantities(...) - Location object not found for item " + itemsToPick[0].InventoryItem.Name, BrisaRex.LoggingEnums.LogLevel.Error);
                    }
                }
            }
            else
            {
                PickingSuggestion = "Finished picking item";
            }

            RaisePropertyChanged("QuantityPicked");
            RaisePropertyChanged("QuantityRemaining");
            RaisePropertyChanged("PickingSuggestion");
        }

        /// <summary>
        /// Spreads quantityToPick over the picking models in list order, skipping lines with
        /// nothing remaining. A line is filled when the pick covers its full quantity or exceeds
        /// what it still needs. Otherwise the pick is booked to that line partially and the loop
        /// stops. Leftover quantity goes to OverPickItem; only a fully placed pick refreshes totals
        /// and shows the confirmation.
        /// </summary>
        private void UpdatePickingModels()
        {
            var remainingQuantityToPick = quantityToPick;

            foreach (var itemModel in itemsToPick)
            {
                if (IsNonSerial)
                {
                    if (remainingQuantityToPick == 0)
                    {
                        break;
                    }

                    if (itemModel.Remaining == 0)
                    {
                        continue;
                    }

                    // Example: lines with remaining 2 (of 2) and 5. Picking 4 fills the first line
                    // (leftover 2); 2 is neither at least 5 nor above 5, so the second line gets 2
                    // and keeps 3. Picking 9 fills both and hands 2 to OverPickItem. A line of 5
                    // with 3 remaining and a pick of 5 passes the first test, books 3 and leaves 2
                    // for the next line.
                    if (remainingQuantityToPick >= itemModel.Quantity || remainingQuantityToPick > itemModel.Remaining)
                    {
                        remainingQuantityToPick -= itemModel.Remaining;

                        UpdatePickingOperations(itemModel, itemModel.Remaining);

                        itemModel.Picked = itemModel.Quantity;
                        itemModel.Remaining = 0;
                    }
                    else
                    {
                        UpdatePickingOperations(itemModel, remainingQuantityToPick);

                        itemModel.Picked += remainingQuantityToPick;
                        itemModel.Remaining -= remainingQuantityToPick;

                        remainingQuantityToPick = 0;

                        break;
                    }
                }
                else
                {
                    // Serial picks book one unit to the first line that still needs one. If every
                    // line is complete, remainingQuantityToPick keeps the 1 set by Issue, and that
                    // unit goes to OverPickItem.
                    if (itemModel.Remaining != 0)
                    {
                        UpdatePickingOperations(itemModel, 1);

                        itemModel.Picked += 1;
                        itemModel.Remaining -= 1;

                        remainingQuantityToPick = 0;

                        break;
                    }
                }
            }

            if (remainingQuantityToPick > 0)
            {
                OverPickItem(remainingQuantityToPick);
            }
            else
            {
                UpdateUIQuantities();

                messageService.Show("Item Picked");

                if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
                {
                    // Debug logging runs on a background task so the UI path does not wait for it;
                    // it may read the models after this method has returned.
                    _ = Task.Run(() =>
                      {
                          foreach (var item in itemsToPick)
                          {
                              loggingService.LogDebugEvent("WorkOrderIssueItemPageViewModel", "Quantities for item " + item.InventoryItem.Name + " from order " + item.PickableOrderNumber + " after picking the item. Picked: " + item.Picked.ToString()
                                                          + " Remaining: " + item.Remaining.ToString(), ApplicationCommon.MajorDebugLogEvent);
                          }
                      });
                }
            }
        }

        /// <summary>
        /// Unit-of-measure version of UpdateUIQuantities: totals are shown in the selected unit,
        /// and selectedUnitOfMeasure must be set. Before any pick operation exists, the models' own
        /// Picked and Remaining are converted. Once operations exist, picked is summed from them
        /// and remaining is the ordered total minus picked, never below zero. Serial quantities are
        /// never converted.
        /// </summary>
        private void UpdateUIQuantitiesForUnitOfMeasure()
        {
            var validLocation = false;
            quantityPicked = 0;
            quantityRemaining = 0;
            suggestedAmount = 0;

            if (PickingOperations.Count == 0)
            {
                foreach (var itemModel in itemsToPick)
                {
                    if (itemModel.InventoryItem.IsSerialItem)
                    {
                        quantityPicked += itemModel.Picked;
                        quantityRemaining += itemModel.Remaining;
                    }
                    else
                    {
                        if (selectedUnitOfMeasure.InternalID == itemModel.LineItemUnitOfMeasure.InternalID)
                        {
                            quantityPicked += itemModel.Picked;
                            quantityRemaining += itemModel.Remaining;
                        }
                        else
                        {
                            // Each side is rounded to UnitOfMeasurePrecision before adding, so the
                            // running total carries no more decimals than the configured
                            // precision.
                            quantityPicked = Math.Round(quantityPicked, configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision) +
                                             Math.Round(ApplicationCommon.CalculateUOMQty(itemModel.Picked, selectedUnitOfMeasure, itemModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision);

                            quantityRemaining = Math.Round(quantityRemaining, configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision) +
                                                Math.Round(ApplicationCommon.CalculateUOMQty(itemModel.Remaining, selectedUnitOfMeasure, itemModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision);
                        }
                    }
                }
            }
            else
            {
                double remainingToPick = 0;

                foreach (var operationModel in PickingOperations)
                {
                    if (IsSerialItem)
                    {
                        quantityPicked += operationModel.Quantity;
                    }
                    else
                    {
                        if (selectedUnitOfMeasure.InternalID == operationModel.PickedUnitOfMeasure.InternalID)
                        {
                            quantityPicked += operationModel.Quantity;
                        }
                        else
                        {
                            quantityPicked = Math.Round(quantityPicked, configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision) +
                                             Math.Round(ApplicationCommon.CalculateUOMQty(operationModel.Quantity, selectedUnitOfMeasure, operationModel.PickedUnitOfMeasure), configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision);
                        }
                    }
                }

                foreach (var itemModel in itemsToPick)
                {
                    if (IsSerialItem)
                    {
                        remainingToPick += itemModel.Quantity;
                    }
                    else
                    {
                        if (selectedUnitOfMeasure.InternalID == itemModel.LineItemUnitOfMeasure.InternalID)
                        {
                            remainingToPick += itemModel.Quantity;
                        }
                        else
                        {
                            remainingToPick = Math.Round(remainingToPick, configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision) +
                                              Math.Round(ApplicationCommon.CalculateUOMQty(itemModel.Quantity, selectedUnitOfMeasure, itemModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision);
                        }
                    }
                }

                // Example: lines ordering 10 in the selected unit, with operations of 4 and 7,
                // give picked 11 and remaining -1, which is clamped to 0.
                quantityRemaining = remainingToPick - quantityPicked;

                if (quantityRemaining < 0)
                {
                    quantityRemaining = 0;
                }
            }

            QuantityPicked = quantityPicked.ToString() + " " + selectedUnitOfMeasure.UnitName;
            QuantityRemaining = quantityRemaining.ToString() + " " + selectedUnitOfMeasure.UnitName;

            if (quantityRemaining > 0)
            {
                if (itemsToPick[0].InventoryItem.IsBinnedItem)
                {
                    var selectedLocationModel = itemLocations.FirstOrDefault(x => x.InternalID == itemsToPick[0].LocationID);

                    if (selectedLocationModel != null)
                    {
                        foreach (var bin in selectedLocationModel.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                        {
                            if (bin.BinData[itemsToPick.First().InventoryItem.InternalID].QuantityAvailable > 0)
                            {
                                validLocation = true;

                                break;
                            }
                        }

                        if (validLocation)
                        {
                            // Same suggestion loop as UpdateUIQuantities, working from
                            // quantityRemaining in the selected unit.
                            do
                            {
                                foreach (var bin in selectedLocationModel.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                                {
                                    if (bin.BinName.Equals(suggestedBinName))
                                    {
                                        if (quantityRemaining > bin.BinData[itemsToPick.First().InventoryItem.InternalID].QuantityAvailable)
                                        {
                                            suggestedAmount += bin.BinData[itemsToPick.First().InventoryItem.InternalID].QuantityAvailable;
                                        }
                                        else
                                        {
                                            suggestedAmount += quantityRemaining;
                                        }

                                        if (suggestedAmount >= quantityRemaining)
                                        {
                                            suggestedAmount = quantityRemaining;

                                            break;
                                        }
                                    }
                                }

                                if (suggestedAmount != 0)
                                {
                                    PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + ItemName + " @ bin: " + suggestedBinName;
                                }
                                else
                                {
                                    walkRouteGenerator.GenerateItemGatherWalkRoute();

                                    suggestedBinName = walkRouteGenerator.GetLocationForItem(itemsToPick.First().InventoryItem.Name, itemsToPick.First().LocationID);
                                }
                            }
                            while (suggestedAmount == 0);
                        }
                        else
                        {
                            PickingSuggestion = "No available quantity remaining for item";
                        }
                    }
                    else
                    {
                        loggingService.LogEvent("WorkOrderIssueItemPageViewModel", "UpdateUIQuantitiesForUnitOfMeasure(...) - Location object not found for item " + itemsToPick[0].InventoryItem.Name, BrisaRex.LoggingEnums.LogLevel.Error);
                    }
                }
            }
            else
            {
                PickingSuggestion = "Finished picking item";
            }

            RaisePropertyChanged("QuantityPicked");
            RaisePropertyChanged("QuantityRemaining");
            RaisePropertyChanged("PickingSuggestion");
        }

        /// <summary>
        /// Unit-of-measure version of UpdatePickingModels. The pick stays in the selected unit,
        /// while each line's quantity and remaining are converted into it and rounded for the
        /// comparisons. The models' own Picked and Remaining stay in their line unit, and
        /// operations are booked in the selected unit.
        /// </summary>
        private void UpdatePickingModelsForUnitOfMeasure()
        {
            var remainingQuantityToPick = quantityToPick;
            double quantityPerModel;
            double remainingPerModel;

            foreach (var itemModel in itemsToPick)
            {
                if (IsNonSerial)
                {
                    quantityPerModel = Math.Round(ApplicationCommon.CalculateUOMQty(itemModel.Quantity, selectedUnitOfMeasure, itemModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision);
                    remainingPerModel = Math.Round(ApplicationCommon.CalculateUOMQty(itemModel.Remaining, selectedUnitOfMeasure, itemModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision);

                    if (remainingQuantityToPick == 0)
                    {
                        break;
                    }

                    if (itemModel.Remaining == 0)
                    {
                        continue;
                    }

                    // Example with precision 2: a line needing 3.333 after conversion rounds to
                    // 3.33. A pick of 5 exceeds it, so the line is filled, its operation gets
                    // 3.33, and 5 - 3.33 = 1.67 moves on to the next line or to OverPickItem.
                    if (remainingQuantityToPick >= quantityPerModel || remainingQuantityToPick > remainingPerModel)
                    {
                        remainingQuantityToPick = Math.Round(remainingQuantityToPick, configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision) -
                                                  Math.Round(remainingPerModel, configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision);

                        UpdatePickingOperations(itemModel, Math.Round(ApplicationCommon.CalculateUOMQty(itemModel.Remaining, selectedUnitOfMeasure, itemModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision));

                        itemModel.Picked = itemModel.Quantity;
                        itemModel.Remaining = 0;
                    }
                    else
                    {
                        // A partial pick is booked to the operation in the selected unit. The
                        // amount added to Picked and taken from Remaining is converted with the
                        // unit arguments in the reverse order.
                        UpdatePickingOperations(itemModel, remainingQuantityToPick);

                        itemModel.Picked = Math.Round(itemModel.Picked, configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision) +
                                           Math.Round(ApplicationCommon.CalculateUOMQty(remainingQuantityToPick, itemModel.LineItemUnitOfMeasure, selectedUnitOfMeasure), configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision);

                        itemModel.Remaining = Math.Round(itemModel.Remaining, configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision) -
                                              Math.Round(ApplicationCommon.CalculateUOMQty(remainingQuantityToPick, itemModel.LineItemUnitOfMeasure, selectedUnitOfMeasure), configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision);

                        remainingQuantityToPick = 0;

                        break;
                    }
                }
                else
                {
                    if (itemModel.Remaining != 0)
                    {
                        UpdatePickingOperations(itemModel, 1);

                        itemModel.Picked += 1;
                        itemModel.Remaining -= 1;

                        remainingQuantityToPick = 0;

                        break;
                    }
                }
            }

            if (remainingQuantityToPick > 0)
            {
                OverPickItem(remainingQuantityToPick);
            }
            else
            {
                UpdateUIQuantitiesForUnitOfMeasure();

                messageService.Show("Item Picked");

                if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
                {
                    _ = Task.Run(() =>
                    {
                        foreach (var item in itemsToPick)
                        {
                            loggingService.LogDebugEvent("WorkOrderIssueItemPageViewModel", "Quantities for item " + item.InventoryItem.Name + " from order " + item.PickableOrderNumber + " after picking the item. Picked: " + item.Picked.ToString()
                                                        + " Remaining: " + item.Remaining.ToString(), ApplicationCommon.MajorDebugLogEvent);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Handles quantity left over after every line was filled, and only acts when over-picking
        /// is enabled. Two or more distinct order numbers open the over-commit dialog with the
        /// orders and the leftover, and booking continues in DialogClosed. A single order books the
        /// leftover straight to the first line. Example: two lines that both belong to order A
        /// count as one order and take the direct path.
        /// </summary>
        private void OverPickItem(double quantityLeft)
        {
            var multipleOrders = false;
            List<string> relatedOrders = null;

            if (itemsToPick.Count > 1)
            {
                relatedOrders = new List<string>();

                foreach (var itemModel in itemsToPick)
                {
                    if (!relatedOrders.Contains(itemModel.PickableOrderNumber))
                    {
                        relatedOrders.Add(itemModel.PickableOrderNumber);
                    }
                }

                if (relatedOrders.Count > 1)
                {
                    multipleOrders = true;
                }
                else
                {
                    multipleOrders = false;
                }
            }
            else
            {
                multipleOrders = false;
            }

            if (configurationService.CompanyConfiguration.ManufactureConfiguration.AllowOverPicking)
            {
                if (multipleOrders)
                {
                    // The current bin, lot and serial are kept for the dialog's later callback,
                    // where UpdatePickingOperations prefers them over the live fields.
                    overPickedBin = Bin;
                    overPickedLotNumber = LotNumber;
                    overPickedSerialNumber = SerialNumber;

                    var dialogParameters = new DialogParameters
                    {
                        { "OverCommitType", ApplicationCommon.OverCommitType.Picking },
                        { "OverCommitOrders", relatedOrders },
                        { "OverCommitQuantity", quantityLeft },
                    };

                    ShowDialog("OverCommitQuantityDialog", dialogParameters);
                }
                else
                {
                    messageService.Show("Item Picked");

                    // Only Picked grows here; Remaining is already zero for a filled line, so the
                    // line reads as picked beyond its quantity.
                    if (IsNonSerial)
                    {
                        if (selectedUnitOfMeasure != null)
                        {
                            // When the selected unit's conversion rate differs from the line
                            // unit's, the leftover is converted and rounded before being added to
                            // Picked. The operation below still records the unconverted amount in
                            // the selected unit.
                            if (selectedUnitOfMeasure.ConversionRate != itemsToPick[0].LineItemUnitOfMeasure.ConversionRate)
                            {
                                itemsToPick[0].Picked = Math.Round(itemsToPick[0].Picked, configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision) +
                                                        Math.Round(ApplicationCommon.CalculateUOMQty(quantityLeft, itemsToPick[0].LineItemUnitOfMeasure, selectedUnitOfMeasure), configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision);
                            }
                            else
                            {
                                itemsToPick[0].Picked += quantityLeft;
                            }
                        }
                        else
                        {
                            itemsToPick[0].Picked += quantityLeft;
                        }
                    }
                    else
                    {
                        itemsToPick[0].Picked += 1;
                    }

                    if (IsNonSerial)
                    {
                        UpdatePickingOperations(itemsToPick[0], quantityLeft);
                    }
                    else
                    {
                        UpdatePickingOperations(itemsToPick[0], 1);
                    }

                    if (itemsToPick[0].LineItemUnitOfMeasure == null)
                    {
                        UpdateUIQuantities();
                    }
                    else
                    {
                        UpdateUIQuantitiesForUnitOfMeasure();
                    }

                    if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
                    {
                        _ = Task.Run(() =>
                        {
                            foreach (var item in itemsToPick)
                            {
                                loggingService.LogDebugEvent("WorkOrderIssueItemPageViewModel", "Quantities for item " + item.InventoryItem.Name + " from order " + item.PickableOrderNumber + " after over picking the item. Picked: " + item.Picked.ToString()
                                                            + " Remaining: " + item.Remaining.ToString(), ApplicationCommon.MajorDebugLogEvent);
                            }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Applies the per-order amounts chosen in the over-commit dialog. Amounts of zero or less,
        /// and order numbers not among the lines, are skipped; when several lines share an order
        /// number, the first one takes the amount. Non-serial amounts are added to Picked
        /// (converted when conversion rates differ) and recorded as operations. Serial lines get
        /// one unit per positive amount. Totals are refreshed once at the end.
        /// </summary>
        private void OverPickAssignment(Dictionary<string, double> assignments)
        {
            foreach (var assignment in assignments)
            {
                if (assignment.Value > 0)
                {
                    var itemModel = itemsToPick.FirstOrDefault(x => x.PickableOrderNumber.Equals(assignment.Key));

                    if (itemModel != null)
                    {
                        if (IsNonSerial)
                        {
                            if (selectedUnitOfMeasure != null)
                            {
                                if (selectedUnitOfMeasure.ConversionRate != itemModel.LineItemUnitOfMeasure.ConversionRate)
                                {
                                    itemModel.Picked = Math.Round(itemModel.Picked, configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision) +
                                                       Math.Round(ApplicationCommon.CalculateUOMQty(assignment.Value, itemsToPick[0].LineItemUnitOfMeasure, selectedUnitOfMeasure), configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision);
                                }
                                else
                                {
                                    itemModel.Picked += assignment.Value;
                                }
                            }
                            else
                            {
                                itemModel.Picked += assignment.Value;
                            }
                        }
                        else
                        {
                            itemModel.Picked += 1;
                        }

                        if (IsNonSerial)
                        {
                            UpdatePickingOperations(itemModel, assignment.Value);
                        }
                        else
                        {
                            UpdatePickingOperations(itemModel, 1);
                        }
                    }
                }
            }

            if (itemsToPick[0].LineItemUnitOfMeasure == null)
            {
                UpdateUIQuantities();
            }
            else
            {
                UpdateUIQuantitiesForUnitOfMeasure();
            }

            if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
            {
                _ = Task.Run(() =>
                {
                    foreach (var item in itemsToPick)
                    {
                        loggingService.LogDebugEvent("WorkOrderIssueItemPageViewModel", "Quantities for item " + item.InventoryItem.Name + " from order " + item.PickableOrderNumber + " after over picking the item. Picked: " + item.Picked.ToString()
                                                    + " Remaining: " + item.Remaining.ToString(), ApplicationCommon.MajorDebugLogEvent);
                    }
                });
            }
        }

        /// <summary>
        /// Navigates back. Issue also calls it to leave the page once nothing remains and
        /// over-picking is off.
        /// </summary>
        private async void Cancel()
        {
            await NavigateToPreviousPage();
        }

        /// <summary>
        /// The operation list and the data-entry controls are never shown together.
        /// </summary>
        private void ToggleOperationListVisibility()
        {
            if (ShowOperationList)
            {
                ShowOperationList = false;
                ShowDataCollectionControls = true;
            }
            else
            {
                ShowOperationList = true;
                ShowDataCollectionControls = false;
            }

            RaisePropertyChanged("ShowOperationList");
            RaisePropertyChanged("ShowDataCollectionControls");
        }

        /// <summary>
        /// Does nothing when the item has no image, so the menu text then stays "Hide Image".
        /// </summary>
        private void ToggleImageVisibilty()
        {
            if (ItemImageSource != null)
            {
                if (ImageVisible)
                {
                    HideShowImageMenuText = "Show Image";
                    ImageVisible = false;
                }
                else
                {
                    HideShowImageMenuText = "Hide Image";
                    ImageVisible = true;
                }

                RaisePropertyChanged("ImageVisible");
                RaisePropertyChanged("HideShowImageMenuText");
            }
        }

        /// <summary>
        /// Opens the item detail page read-only for this item, passing the location data and, when
        /// available, the alternate lookups.
        /// </summary>
        private async void ShowItemDetail()
        {
            var navigationParameters = new NavigationParameters
            {
                { "SelectedItem", itemsToPick.First().InventoryItem },
                { "CanEditItemInventory", false },
                { "ItemLocations", itemLocations },
                { "CanLookupNewItem", false }
            };

            if (allAlternateLookups != null)
            {
                navigationParameters.Add("AlternateLookupsList", allAlternateLookups);
            }

            await NavigateToNewPage("ItemDetailPage", navigationParameters);
        }

        /// <summary>
        /// Builds label data from every pick operation of every line and opens the print page. Each
        /// operation yields one item entry. Binned items add one bin entry per distinct bin name,
        /// and lot and serial items add one number entry per distinct number, with lot quantities
        /// summed. Inventory-number labels are offered only for lot or serial items.
        /// </summary>
        private async void Print()
        {
            BrisaRex.DataObjects.Location printingLocaton;
            BrisaRex.DataObjects.Bin orderBin = null;
            InventoryNumber inventoryNumber;

            var navigationParameters = new NavigationParameters();

            InventoryItemPrintData inventoryItemPrintData;
            var inventoryItemPrintDataToPopulate = new List<InventoryItemPrintData>();
            var inventoryNumberAndBinAddedToPrintDataList = new List<InventoryNumberPrintData>();
            var binAddedToPrintDataList = new List<BinPrintData>();

            foreach (var itemModel in itemsToPick)
            {
                printingLocaton = itemLocations.FirstOrDefault(x => x.InternalID == itemModel.LocationID);

                foreach (var operationModel in itemModel.PickingOperations)
                {
                    inventoryItemPrintData = new InventoryItemPrintData
                    {
                        OrderNumber = itemModel.PickableOrderNumber,
                        Name = itemModel.InventoryItem.Name,
                        Description = itemModel.InventoryItem.Description,
                        UPC = itemModel.InventoryItem.UPC,
                        UnitOfMeasure = operationModel.PickedUnitOfMeasure,
                        InventoryStatus = operationModel.StatusName,
                        Quantity = operationModel.Quantity,
                        CustomFields = itemModel.InventoryItem.CustomFields
                    };

                    inventoryItemPrintDataToPopulate.Add(inventoryItemPrintData);

                    if (itemModel.InventoryItem.IsBinnedItem)
                    {
                        // Bin entries are de-duplicated by name across all lines, so a bin picked
                        // for two orders prints once.
                        if (!binAddedToPrintDataList.Any(x => x.Name.Equals(operationModel.Bin)))
                        {
                            orderBin = printingLocaton.GetBinsForItem(itemModel.InventoryItem.InternalID).FirstOrDefault(x => x.BinName.Equals(operationModel.Bin));

                            binAddedToPrintDataList.Add(new BinPrintData()
                            {
                                Name = operationModel.Bin,
                                ItemName = itemModel.InventoryItem.Name,
                                CustomFields = orderBin.CustomFields
                            });
                        }
                    }
                    else
                    {
                        orderBin = printingLocaton.GetBinsForItem(itemModel.InventoryItem.InternalID).FirstOrDefault(x => x.IsBinForNonBinnedItems);
                    }

                    if (itemModel.InventoryItem.IsLotItem || itemModel.InventoryItem.IsSerialItem)
                    {
                        InventoryNumberPrintData inventoryNumberPrintData = null;

                        if (itemModel.InventoryItem.IsLotItem)
                        {
                            // Lot entries are keyed by number alone. Example: operations of lot L1
                            // for 2 and 3 become one entry of 5, keeping the first operation's
                            // bin, unit and status.
                            inventoryNumberPrintData = inventoryNumberAndBinAddedToPrintDataList.FirstOrDefault(x => x.Number.Equals(operationModel.LotNumber));
                            inventoryNumber = orderBin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operationModel.LotNumber));

                            if (inventoryNumberPrintData == null)
                            {
                                inventoryNumberPrintData = new InventoryNumberPrintData()
                                {
                                    ItemName = itemModel.InventoryItem.Name,
                                    Number = operationModel.LotNumber,
                                    UnitOfMeasure = operationModel.UnitOfMeasureName,
                                    InventoryStatus = operationModel.StatusName,

                                    Quantity = operationModel.Quantity
                                };

                                // Dates and custom fields are copied only when the bin still holds
                                // a record for this number.
                                if (inventoryNumber != null)
                                {
                                    inventoryNumberPrintData.ExpirationDate = inventoryNumber.ExpirationDate.ToShortDateString();
                                    inventoryNumberPrintData.ReceiptDate = inventoryNumber.ReceiptDate.ToShortDateString();
                                    inventoryNumberPrintData.CustomFields = inventoryNumber.CustomFields;
                                }

                                if (itemModel.InventoryItem.IsBinnedItem)
                                {
                                    inventoryNumberPrintData.BinName = operationModel.Bin;
                                }

                                inventoryNumberAndBinAddedToPrintDataList.Add(inventoryNumberPrintData);
                            }
                            else
                            {
                                inventoryNumberPrintData.Quantity += operationModel.Quantity;
                            }
                        }

                        if (itemModel.InventoryItem.IsSerialItem)
                        {
                            // Serial entries are also keyed by number, but a repeated serial adds
                            // no quantity.
                            inventoryNumberPrintData = inventoryNumberAndBinAddedToPrintDataList.FirstOrDefault(x => x.Number.Equals(operationModel.SerialNumber));
                            inventoryNumber = orderBin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operationModel.SerialNumber));

                            if (inventoryNumberPrintData == null)
                            {
                                inventoryNumberPrintData = new InventoryNumberPrintData()
                                {
                                    ItemName = itemModel.InventoryItem.Name,
                                    Number = operationModel.SerialNumber,
                                    UnitOfMeasure = operationModel.UnitOfMeasureName,
                                    InventoryStatus = operationModel.StatusName,

                                    Quantity = operationModel.Quantity
                                };

                                if (inventoryNumber != null)
                                {
                                    inventoryNumberPrintData.ReceiptDate = inventoryNumber.ReceiptDate.ToShortDateString();
                                    inventoryNumberPrintData.CustomFields = inventoryNumber.CustomFields;
                                }

                                if (itemModel.InventoryItem.IsBinnedItem)
                                {
                                    inventoryNumberPrintData.BinName = operationModel.Bin;
                                }

                                inventoryNumberAndBinAddedToPrintDataList.Add(inventoryNumberPrintData);
                            }
                        }
                    }
                }
            }

            navigationParameters.Add("AvailableLabels", configurationService.CompanyConfiguration.ManufactureConfiguration.AvailableLabels);
            navigationParameters.Add("DefaultLabel", configurationService.CompanyConfiguration.ManufactureConfiguration.DefaultLabel);

            if (IsLotItem || IsSerialItem)
            {
                navigationParameters.Add("SupportedPrintingData", new List<ApplicationCommon.PrintingDataSupport>
                {
                    ApplicationCommon.PrintingDataSupport.InventoryItem,
                    ApplicationCommon.PrintingDataSupport.InventoryNumber,
                    ApplicationCommon.PrintingDataSupport.Bin
                });
            }
            else
            {
                navigationParameters.Add("SupportedPrintingData", new List<ApplicationCommon.PrintingDataSupport>
                {
                    ApplicationCommon.PrintingDataSupport.InventoryItem,
                    ApplicationCommon.PrintingDataSupport.Bin
                });
            }

            navigationParameters.Add("AvailableInventoryItemPrintData", inventoryItemPrintDataToPopulate);
            navigationParameters.Add("AvailableInventoryNumberPrintData", inventoryNumberAndBinAddedToPrintDataList);
            navigationParameters.Add("AvailableBinPrintData", binAddedToPrintDataList);

            await NavigateToNewPage("PrintLabelPage", navigationParameters);
        }

        /// <summary>
        /// Takes an editable pick operation back into the entry fields. The operation is undone
        /// through ManufactureWorkflowCommon.RemoveIssueOperation on the line that owns it, removed
        /// from the on-screen list, and the totals are refreshed. Its bin, status, quantity, lot,
        /// serial and unit are then loaded so the user can change them and issue again. Operations
        /// restored from a saved session are refused.
        /// </summary>
        private async void EditPickOperation()
        {
            var lotNumber = "";

            if (SelectedPickingOperation != null)
            {
                if (SelectedPickingOperation.CanEdit)
                {
                    var issueLocation = itemLocations.FirstOrDefault(x => x.InternalID == itemsToPick.First().LocationID);

                    // The lot for lot items, or the serial for serial items, is passed to
                    // RemoveIssueOperation as its number argument; plain items pass an empty
                    // string.
                    if (IsLotItem)
                    {
                        lotNumber = SelectedPickingOperation.LotNumber;
                    }
                    else if (IsSerialItem)
                    {
                        lotNumber = SelectedPickingOperation.SerialNumber;
                    }

                    ShowOperationList = false;
                    ShowDataCollectionControls = true;

                    foreach (var itemModel in itemsToPick)
                    {
                        if (itemModel.PickingOperations.Contains(SelectedPickingOperation))
                        {
                            ManufactureWorkflowCommon.RemoveIssueOperation(lotNumber, issueLocation, itemModel, SelectedPickingOperation, configurationService, loggingService);

                            break;
                        }
                    }

                    PickingOperations.Remove(SelectedPickingOperation);

                    if (itemsToPick[0].LineItemUnitOfMeasure == null)
                    {
                        UpdateUIQuantities();
                    }
                    else
                    {
                        UpdateUIQuantitiesForUnitOfMeasure();
                    }

                    Bin = SelectedPickingOperation.Bin;
                    // Status is set through the property, so SetControlFocus runs. The unit is set
                    // through the field, so the unit setter's recomputation is skipped and the
                    // totals stay in the unit used above.
                    SelectedStatus = SelectedPickingOperation.Status;
                    quantityToPick = SelectedPickingOperation.Quantity;
                    LotNumber = SelectedPickingOperation.LotNumber;
                    SerialNumber = SelectedPickingOperation.SerialNumber;
                    selectedUnitOfMeasure = SelectedPickingOperation.PickedUnitOfMeasure;

                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                    {
                        // Status choices are rebuilt from bins whose name matches the restored bin
                        // in every item location, not just the issue location. With one status, it
                        // is selected and locked; with several, the operation's status is
                        // reselected; with none, the picker stays changeable.
                        AvailableInventoryStatuses.Clear();

                        foreach (var location in itemLocations)
                        {
                            foreach (var bin in location.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                            {
                                if (bin.BinName.Equals(Bin) && !AvailableInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID))
                                {
                                    AvailableInventoryStatuses.Add(bin.InventoryStatus);
                                }
                            }
                        }

                        if (AvailableInventoryStatuses.Count == 1)
                        {
                            SelectedStatus = AvailableInventoryStatuses.First();
                            CanChangeInventoryStatus = false;
                        }
                        else if (AvailableInventoryStatuses.Count > 1)
                        {
                            SelectedStatus = AvailableInventoryStatuses.FirstOrDefault(x => x.InternalID == SelectedPickingOperation.Status.InternalID);
                            CanChangeInventoryStatus = true;
                        }
                        else
                        {
                            CanChangeInventoryStatus = true;
                        }

                        RaisePropertyChanged("SelectedStatus");
                        RaisePropertyChanged("CanChangeInventoryStatus");
                    }

                    RaisePropertyChanged("ShowOperationList");
                    RaisePropertyChanged("ShowDataCollectionControls");
                    RaisePropertyChanged("QuantityPicked");
                    RaisePropertyChanged("QuantityRemaining");
                    RaisePropertyChanged("Bin");
                    RaisePropertyChanged("QuantityToPick");
                    RaisePropertyChanged("LotNumber");
                    RaisePropertyChanged("SelectedUnitOfMeasure");
                    RaisePropertyChanged("SerialNumber");
                }
                else
                {
                    await ShowAlertDialog("Cannot Edit", "This pick operation cannot be edited due to being restored " +
                                                            "from a saved picking session.", "OK");
                }
            }
        }

        /// <summary>
        /// Undoes an editable pick operation the same way EditPickOperation does, but leaves the
        /// entry fields and status choices unchanged.
        /// </summary>
        private async void RemovePickOperation()
        {
            var lotNumber = "";

            if (SelectedPickingOperation != null)
            {
                if (SelectedPickingOperation.CanEdit)
                {
                    var issueLocation = itemLocations.FirstOrDefault(x => x.InternalID == itemsToPick.First().LocationID);

                    if (IsLotItem)
                    {
                        lotNumber = SelectedPickingOperation.LotNumber;
                    }
                    else if (IsSerialItem)
                    {
                        lotNumber = SelectedPickingOperation.SerialNumber;
                    }

                    foreach (var itemModel in itemsToPick)
                    {
                        if (itemModel.PickingOperations.Contains(SelectedPickingOperation))
                        {
                            ManufactureWorkflowCommon.RemoveIssueOperation(lotNumber, issueLocation, itemModel, SelectedPickingOperation, configurationService, loggingService);

                            break;
                        }
                    }

                    PickingOperations.Remove(SelectedPickingOperation);

                    if (itemsToPick[0].LineItemUnitOfMeasure == null)
                    {
                        UpdateUIQuantities();
                    }
                    else
                    {
                        UpdateUIQuantitiesForUnitOfMeasure();
                    }

                    RaisePropertyChanged("QuantityPicked");
                    RaisePropertyChanged("QuantityRemaining");
                }
                else
                {
                    await ShowAlertDialog("Cannot Edit", "This pick operation cannot be removed due to being restored " +
                                                            "from a saved picking session.", "OK");
                }
            }
        }

        /// <summary>
        /// Any focus loss clears the index, so a scan that arrives between two controls is routed
        /// only by its own source control ID.
        /// </summary>
        private void ControlFocused((int controlIndex, bool focused) eventData)
        {
            if (eventData.focused)
            {
                controlWithFocus = eventData.controlIndex;
            }
            else
            {
                controlWithFocus = -1;
            }
        }

        /// <summary>
        /// Called when the user finishes an entry in a control. When no required field is empty, an
        /// issue starts, subject to the gates used on the scan path: a selected status when
        /// statuses are enabled, and quantity still remaining when over-picking is off.
        /// </summary>
        private void ControlEntryComplete(int controlID)
        {
            if (!SetControlFocus())
            {
                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                {
                    if (SelectedStatus != null)
                    {
                        if (configurationService.CompanyConfiguration.ManufactureConfiguration.AllowOverPicking)
                        {
                            Issue();
                        }
                        else
                        {
                            if (quantityRemaining > 0)
                            {
                                Issue();
                            }
                        }
                    }
                }
                else
                {
                    if (configurationService.CompanyConfiguration.ManufactureConfiguration.AllowOverPicking)
                    {
                        Issue();
                    }
                    else
                    {
                        if (quantityRemaining > 0)
                        {
                            Issue();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Requests focus for the first empty required control in the order bin (1), status (2),
        /// lot (3), serial (4), quantity (5), and returns whether it requested one. False means the
        /// entry is complete and callers may issue. Quantity counts as empty when it is zero.
        /// Example: with statuses enabled, a binned lot item with bin B1 and a status but no lot
        /// sends index 3 and returns true.
        /// </summary>
        private bool SetControlFocus()
        {
            var focusSet = false;

            if (string.IsNullOrWhiteSpace(Bin) && IsBinnedItem)
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));

                focusSet = true;
            }

            if (!focusSet && configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled && SelectedStatus == null)
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));

                focusSet = true;
            }

            if (!focusSet && string.IsNullOrWhiteSpace(LotNumber) && IsLotItem)
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));

                focusSet = true;
            }

            if (!focusSet && string.IsNullOrWhiteSpace(SerialNumber) && IsSerialItem)
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((4, true));

                focusSet = true;
            }

            if (!focusSet && string.IsNullOrWhiteSpace(QuantityToPick) && IsNonSerial)
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((5, true));

                focusSet = true;
            }

            return focusSet;
        }

        /// <summary>
        /// Handles the two dialogs this page relies on. Over-commit results go to
        /// OverPickAssignment, and camera scan results take the same path as scanner events through
        /// BarcodeScanned.
        /// </summary>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            if (result.Parameters.TryGetValue("OverCommitQuantityDialogClosed", out Dictionary<string, double> assignments))
            {
                OverPickAssignment(assignments);
            }

            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                var scanData = GetCameraScanResults(result);

                if (scanData != null)
                {
                    BarcodeScanned(scanData);
                }
            }
        }

        /// <summary>
        /// Loads the page from navigation parameters. Item-related setup happens only when both
        /// ItemsToPick and ItemLocations are present. The container, parsed barcode, validation
        /// service, CanPickItem flag and scanning-mode settings are read either way, and property
        /// changes for all bound values are raised at the end.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            List<ManufactureItemPickingModel> itemList;

            InventoryStatusEnabled = configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled;

            _ = parameters.TryGetValue("AlternateLookup", out alternateLookup);
            _ = parameters.TryGetValue("AlternateLookupsList", out allAlternateLookups);

            if (parameters.TryGetValue("ItemsToPick", out itemList) && parameters.TryGetValue("ItemLocations", out itemLocations))
            {
                // The walk route generator seeds suggestedBinName from the first line's item and
                // location, and enables bin entry whatever the item type.
                if (parameters.TryGetValue("WalkRouteGenerator", out WalkRouteGenerator walkRouteGenerator))
                {
                    this.walkRouteGenerator = walkRouteGenerator;

                    suggestedBinName = this.walkRouteGenerator.GetLocationForItem(itemList.First().InventoryItem.Name, itemList.First().LocationID);

                    CanEnterBin = true;
                }

                itemsToPick = itemList;

                // With a location group, the location list holds only the first line's location,
                // and assigning it through SelectedLocation runs the status rebuild. Bin is still
                // unset at that point, so no bin matches and the status picker stays disabled
                // until later steps fill it.
                if (ApplicationCommon.WorkingLocationGroup != null)
                {
                    var selectedLocation = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == itemList.First().LocationID);

                    if (selectedLocation != null)
                    {
                        AvailableLocations = new List<string>()
                        {
                            selectedLocation.LocationName
                        };

                        SelectedLocation = AvailableLocations.First();
                    }

                    RaisePropertyChanged("AvailableLocations");
                    RaisePropertyChanged("SelectedLocation");
                }

                ItemName = itemsToPick[0].InventoryItem.Name;
                ItemDescription = itemsToPick[0].InventoryItem.Description;

                var (itemImageSource, itemImageWidth, itemImageHeight) = ApplicationCommon.GetImageSourceFromInventoryItem(itemsToPick[0].InventoryItem, loggingService);

                if (itemImageSource != null)
                {
                    ItemImageSource = itemImageSource;

                    ItemImageWidth = itemImageWidth;

                    ItemImageHeight = itemImageHeight;

                    ImageVisible = true;
                }
                else
                {
                    ImageVisible = false;
                }

                IsBinnedItem = itemsToPick[0].InventoryItem.IsBinnedItem;

                IsLotItem = itemsToPick[0].InventoryItem.IsLotItem;

                IsSerialItem = itemsToPick[0].InventoryItem.IsSerialItem;

                if (IsBinnedItem)
                {
                    CanEnterBin = true;
                }

                if (IsLotItem)
                {
                    CanEnterLot = true;
                }

                if (IsSerialItem)
                {
                    CanEnterSerialNumber = true;
                }

                // Lot items count as non-serial, so they use the quantity entry and the
                // proportional distribution.
                if (!IsSerialItem)
                {
                    IsNonSerial = true;
                }

                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                {
                    if (IsBinnedItem)
                    {
                        // Statuses are gathered once each from every bin of the item in every
                        // location. The one-or-many check runs inside the location loop, so the
                        // last pass decides. Example: the first location has only Good, which is
                        // selected and locked; a second location adds Damaged, which unlocks the
                        // picker while Good stays selected.
                        if (ApplicationCommon.WorkingLocation != null || AvailableLocations.Count() == 1)
                        {
                            foreach (var itemLocation in itemLocations)
                            {
                                var selectedLocationBins = itemLocation.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID);

                                foreach (var bin in selectedLocationBins)
                                {
                                    if (!AvailableInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID))
                                    {
                                        AvailableInventoryStatuses.Add(bin.InventoryStatus);
                                    }
                                }

                                if (AvailableInventoryStatuses.Count == 1)
                                {
                                    selectedStatus = AvailableInventoryStatuses.First();
                                    CanChangeInventoryStatus = false;

                                    RaisePropertyChanged("SelectedStatus");
                                    RaisePropertyChanged("CanChangeInventoryStatus");
                                }
                                else if (AvailableInventoryStatuses.Count > 1)
                                {
                                    CanChangeInventoryStatus = true;

                                    RaisePropertyChanged("CanChangeInventoryStatus");
                                }
                                else
                                {
                                    CanChangeInventoryStatus = false;

                                    RaisePropertyChanged("CanChangeInventoryStatus");
                                }
                            }
                        }
                    }
                }

                // Unit selection follows the company setting, except that a serial item with a
                // line unit cannot change unit.
                CanSelectUnitOfMeasure = configurationService.CompanyConfiguration.ManufactureConfiguration.CanSelectUnitOfMeasure;

                if (CanSelectUnitOfMeasure)
                {
                    if (!itemsToPick[0].InventoryItem.IsSerialItem)
                    {
                        CanSelectUnitOfMeasure = true;
                    }
                    else
                    {
                        if (itemsToPick[0].LineItemUnitOfMeasure == null)
                        {
                            CanSelectUnitOfMeasure = true;
                        }
                        else
                        {
                            CanSelectUnitOfMeasure = false;
                        }
                    }
                }

                // Starting totals count only lines without a line unit. Every line's saved
                // operations are copied into the on-screen list.
                foreach (var itemModel in itemsToPick)
                {
                    if (itemModel.LineItemUnitOfMeasure == null)
                    {
                        quantityPicked += itemModel.Picked;
                        quantityRemaining += itemModel.Remaining;

                        if (itemModel.LineItemUnitOfMeasure != null)
                        {
                            if (IsNonSerial)
                            {
                                QuantityPicked = quantityPicked.ToString() + " " + itemModel.LineItemUnitOfMeasure.UnitName;
                                QuantityRemaining = quantityRemaining.ToString() + " " + itemModel.LineItemUnitOfMeasure.UnitName;
                            }
                            else
                            {
                                QuantityPicked = quantityPicked.ToString() + " " + itemModel.BaseUnitOfMeasure.UnitName;
                                QuantityRemaining = quantityRemaining.ToString() + " " + itemModel.BaseUnitOfMeasure.UnitName;
                            }
                        }
                        else
                        {
                            QuantityPicked = quantityPicked.ToString();
                            QuantityRemaining = quantityRemaining.ToString();
                        }
                    }

                    foreach (var operationModel in itemModel.PickingOperations)
                    {
                        PickingOperations.Add(operationModel);
                    }
                }

                // The starting suggestion for binned items without a line unit makes one pass over
                // the suggested bin and does not regenerate the walk route. Example: remaining 5
                // and a bin holding 8 give "Pick 5 of X @ bin: B"; a bin with no stock gives
                // "Finished at bin: B".
                if (itemsToPick.First().LineItemUnitOfMeasure == null)
                {
                    if (quantityRemaining > 0)
                    {
                        if (itemsToPick.First().InventoryItem.IsBinnedItem)
                        {
                            var selectedLocationModel = itemLocations.FirstOrDefault(x => x.InternalID == itemsToPick.First().LocationID);

                            if (selectedLocationModel != null)
                            {
                                foreach (var bin in selectedLocationModel.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                                {
                                    if (bin.BinName.Equals(suggestedBinName))
                                    {
                                        if (quantityRemaining > bin.BinData[itemsToPick.First().InventoryItem.InternalID].QuantityAvailable)
                                        {
                                            suggestedAmount += bin.BinData[itemsToPick.First().InventoryItem.InternalID].QuantityAvailable;
                                        }
                                        else
                                        {
                                            suggestedAmount += quantityRemaining;
                                        }

                                        if (suggestedAmount >= quantityRemaining)
                                        {
                                            suggestedAmount = quantityRemaining;

                                            break;
                                        }
                                    }
                                }

                                if (suggestedAmount != 0)
                                {
                                    PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + ItemName + " @ bin: " + suggestedBinName;
                                }
                                else
                                {
                                    PickingSuggestion = "Finished at bin: " + suggestedBinName;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (itemsToPick.First().InventoryItem.IsBinnedItem)
                        {
                            PickingSuggestion = "Finished at bin: " + suggestedBinName;
                        }
                    }
                }

                // A line unit turns on the unit picker. The starting unit is the alternate
                // lookup's unit when one was passed. Otherwise non-serial items take the unit
                // matching the line unit's ID and parent type, and serial items take the base
                // unit, with the last match winning in both loops. The field is set directly, so
                // no totals are recomputed here.
                if (itemsToPick[0].LineItemUnitOfMeasure != null)
                {
                    HasUnitOfMeasure = true;

                    AvailableUnitsOfMeasure = new List<UnitOfMeasure>(itemsToPick[0].InventoryItem.AvailableUnitOfMeasures);

                    if (alternateLookup == null)
                    {
                        if (IsNonSerial)
                        {
                            foreach (var unitOfMeasurement in AvailableUnitsOfMeasure)
                            {
                                if (unitOfMeasurement.InternalID == itemsToPick[0].LineItemUnitOfMeasure.InternalID && unitOfMeasurement.ParentUnitType == itemsToPick[0].LineItemUnitOfMeasure.ParentUnitType)
                                {
                                    selectedUnitOfMeasure = unitOfMeasurement;
                                }
                            }
                        }
                        else
                        {
                            foreach (var unitOfMeasurement in AvailableUnitsOfMeasure)
                            {
                                if (unitOfMeasurement.IsBaseUnit)
                                {
                                    selectedUnitOfMeasure = unitOfMeasurement;
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (var unitOfMeasure in AvailableUnitsOfMeasure)
                        {
                            if (unitOfMeasure.InternalID == alternateLookup.UnitOfMeasure.InternalID)
                            {
                                selectedUnitOfMeasure = unitOfMeasure;

                                break;
                            }
                        }
                    }
                }
            }

            if (parameters.TryGetValue("SelectedContainer", out PickingContainer pickingContainer))
            {
                this.pickingContainer = pickingContainer;
            }

            // Lot and serial parsed from a barcode are passed in through navigation and prefill
            // the fields, so SetControlFocus then skips them.
            if (parameters.TryGetValue("ParsedBarcodeData", out ParsedBarcodeData parsedBarcodeData))
            {
                LotNumber = parsedBarcodeData.LotNumber;

                SerialNumber = parsedBarcodeData.SerialNumber;
            }

            // Issue calls this service for lot and plain items, so navigation must pass it for
            // those.
            if (parameters.TryGetValue("ValidationService", out IValidationService validationService))
            {
                this.validationService = validationService;
            }

            // Only the presence of CanPickItem matters: any value, true or false, locks the bin,
            // lot, serial and unit entries.
            if (parameters.TryGetValue("CanPickItem", out bool canPickItem))
            {
                CanEnterBin = false;
                CanEnterLot = false;
                CanEnterSerialNumber = false;
                CanSelectUnitOfMeasure = false;
                CanEnterQuantityToPick = false;
            }

            if (HasUnitOfMeasure)
            {
                RaisePropertyChanged("AvailableUnitsOfMeasure");
                RaisePropertyChanged("SelectedUnitOfMeasure");
            }

            // A quantity from the alternate lookup is prefilled, capped at the remaining quantity
            // when over-picking is off. Example: lookup quantity 12 and remaining 5 give 5. The
            // remaining figure here comes only from lines without a line unit.
            if (alternateLookup != null)
            {
                if (configurationService.CompanyConfiguration.ManufactureConfiguration.AllowOverPicking)
                {
                    quantityToPick = alternateLookup.Quantity;
                }
                else
                {
                    if (alternateLookup.Quantity > quantityRemaining)
                    {
                        quantityToPick = quantityRemaining;
                    }
                    else
                    {
                        quantityToPick = alternateLookup.Quantity;
                    }
                }
            }

            // In fast scan and single scan modes the quantity field cannot be edited, overriding the
            // CanPickItem lock in either direction.
            if (configurationService.CompanyConfiguration.ManufactureConfiguration.ScanningMode == ManufactureConfiguration.FastScanScanningMode || configurationService.CompanyConfiguration.ManufactureConfiguration.ScanningMode == ManufactureConfiguration.SingleScanScanningMode)
            {
                CanEnterQuantityToPick = false;
            }
            else
            {
                CanEnterQuantityToPick = true;
            }

            RaisePropertyChanged("PickingSuggestion");
            RaisePropertyChanged("InventoryStatusEnabled");
            RaisePropertyChanged("IsBinnedItem");
            RaisePropertyChanged("ItemName");
            RaisePropertyChanged("ItemDescription");
            RaisePropertyChanged("ItemImageSource");
            RaisePropertyChanged("ImageVisible");
            RaisePropertyChanged("QuantityPicked");
            RaisePropertyChanged("QuantityRemaining");
            RaisePropertyChanged("IsNonSerial");
            RaisePropertyChanged("IsLotItem");
            RaisePropertyChanged("Bin");
            RaisePropertyChanged("SerialNumber");
            RaisePropertyChanged("LotNumber");
            RaisePropertyChanged("QuantityToPick");
            RaisePropertyChanged("CanEnterBin");
            RaisePropertyChanged("CanEnterLot");
            RaisePropertyChanged("IsSerialItem");
            RaisePropertyChanged("CanEnterSerialNumber");
            RaisePropertyChanged("CanEnterQuantityToPick");
            RaisePropertyChanged("HasUnitOfMeasure");
            RaisePropertyChanged("SelectedUnitOfMeasure");
            RaisePropertyChanged("ItemImageWidth");
            RaisePropertyChanged("ItemImageHeight");
        }

        /// <summary>
        /// Subscribes the scan, focus and entry-complete handlers only when navigation carries
        /// ForwardNav or BackNav, queuing each token in the shared subscription queue. The scanner
        /// event is skipped when the camera scanner is enabled, because camera scans arrive through
        /// DialogClosed. Focus is then placed on the first empty required control.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                if (!CameraScannerEnabled)
                {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
            }

            _ = SetControlFocus();
        }
    }
}
