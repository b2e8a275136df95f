/*
 * Drives a put-away screen for one inventory item. Stock leaves a source bin for destination bins,
 * one recorded operation at a time, until nothing remains. Initialize loads the item, the cached
 * locations and bins, units of measure, statuses and license-plate balances from navigation
 * parameters. SetControlFocus then leads the user through the required fields in a fixed order.
 * Field entries, barcode scans and the command all end in PutAway. PutAway validates against the
 * cached bins and, when needed, the server, records the operation and moves the item's counters.
 * The shared itemLocations cache and itemToPutAway model are changed in place by PutAway, the edit
 * and remove handlers, and OnNavigatedTo.
 */
using Newtonsoft.Json;

using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex;
using BrisaRex.DataObjects;

using Prism.Commands;
using Prism.Common;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Xamarin.Forms;
using Page = Xamarin.Forms.Page;
using BrisaRex.ConfigurationObjects;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Prism calls Initialize through IInitialize with the navigation parameters. OnNavigatedTo
    /// then subscribes this view model to the scanner, focus, entry-complete and reconnect events
    /// and requests focus.
    /// </summary>
    public class ItemPutawayPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Records which server step failed for lack of a connection, so ServerReconnect knows to
        /// rerun PutAway. None means nothing is pending.
        /// </summary>
        private enum ServerOperation
        {
            None,
            ValidateInventoryNumber,
            ValidateBin
        }

        /// <summary>
        /// Menu label flipped by ToggleImageVisibilty. It starts as Hide Image because Initialize
        /// makes the image visible whenever the item has one.
        /// </summary>
        public string HideShowImageMenuText { get; private set; } = "Hide Image";
        /// <summary>
        /// Kept opposite to ShowPutawayOperationList by ToggleOperationListVisibility and
        /// EditPutAwayOperation, so the entry fields and the operation list are never both shown.
        /// </summary>
        public bool ShowDataCollectionControls { get; private set; } = true;

        /// <summary>
        /// ID of the entry control that has focus, as reported to ControlFocused, or -1 when none.
        /// BarcodeScanned uses it to route scanned data. The IDs this class uses are 0 bin, 1 lot,
        /// 2 serial, 3 from-status, 4 to-status, 5 quantity and 6 license plate.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// Bin named in the suggestion text. It comes from BinToPutAwayTo in Initialize or from a
        /// preferred bin returned to OnNavigatedTo. While it is empty, UpdateSuggestion writes no
        /// put-away hint.
        /// </summary>
        private string suggestedBinName;
        /// <summary>
        /// Location whose cached bins are searched for the destination bin and for from-status
        /// choices. It is matched against Location.InternalID in itemLocations.
        /// </summary>
        private int locationID;
        /// <summary>
        /// InternalID of the source bin that stock is taken from. PutAway refuses it as a
        /// destination. The status, lot, serial and quantity checks only look at cached bins
        /// carrying this ID.
        /// </summary>
        private int putAwayBinInternalID;
        private string lotNumber;
        /// <summary>
        /// Set to ValidateBin when PutAway could not reach the server and the connection is
        /// reported closed. ServerReconnect reads it and resets it to None.
        /// </summary>
        private ServerOperation lastServerOperation;
        /// <summary>
        /// Cache of locations and bins that hold the item. PutAway adds server-validated bins and
        /// validated serial numbers to it. OnNavigatedTo changes preferred flags and may add a
        /// location or bin. Later validations therefore see earlier changes.
        /// </summary>
        private List<Location> itemLocations;
        /// <summary>
        /// Item model being put away. PutAway, RemovePutAwayOperation and EditPutAwayOperation
        /// change its PutAway and Remaining totals and its per-lot, per-serial and per-plate
        /// counters. Most properties and methods here dereference it, so Initialize must have set
        /// it first.
        /// </summary>
        private ItemPutAwayModel itemToPutAway;
        private UnitOfMeasure selectedUnitOfMeasure;
        private InventoryStatus selectedPutAwayStatus;
        private InventoryStatus selectedToStatus;
        private ItemLocationListViewModel selectedInventoryData;
        /// <summary>
        /// Supplied through navigation parameters. PutAway and OnNavigatedTo register newly cached
        /// bins with it, and PutAway moves its current location and bin for binned items.
        /// </summary>
        private WalkRouteGenerator walkRouteGenerator;
        private readonly IMessageService messageService;
        /// <summary>
        /// Bin types passed to ValidateEnteredBin whenever a destination bin has to be checked with
        /// the server because it is not in the cache.
        /// </summary>
        private string[] binTypesToExclude;
        /// <summary>
        /// Alternate lookup the item was reached through, if any. Initialize uses it for the
        /// starting unit of measure and the default quantity. BarcodeScanned passes it when
        /// checking item scans in fast-scan mode.
        /// </summary>
        private AlternateLookup alternateLookup;
        private IEnumerable<AlternateLookup> allAlternateLookups;

        /// <summary>
        /// Gate for SetControlFocus. The status setters call SetControlFocus, so code that assigns
        /// several statuses in a row clears this first, restores it afterwards and then requests
        /// focus once.
        /// </summary>
        private bool setAutoFocus = true;

        /// <summary>
        /// Creates the bound collections before Initialize or any setter can use them, and wires
        /// each command. PutAwayCommand is gated by CanExecutePutAwayCommand, so
        /// RaiseCanExecuteChanged has to follow every change to Remaining.
        /// </summary>
        public ItemPutawayPageViewModel(INavigationService navigationService, IEventAggregator eventAggregator, IDialogService dialogService, IPageDialogService pageDialogService, IConfigurationService configurationService, ILoggingService loggingService, BrisaRex.Services.IDataCommunicationService dataCommunicationService, IMessageService messageService) : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            this.messageService = messageService;

            PutAwayInventoryStatuses = new ObservableCollection<InventoryStatus>();
            AvailableInventoryStatuses = new ObservableCollection<InventoryStatus>();
            PutAwayOperations = new ObservableCollection<PutAwayOperationModel>();
            InventoryData = new ObservableCollection<ItemLocationListViewModel>();

            binTypesToExclude = new string[] { "Virtual", "SavedSession", "LicensePlate", "Ignore" };

            ShowPutawayOperationListCommand = new DelegateCommand(ToggleOperationListVisibility);
            HideShowImageCommand = new DelegateCommand(ToggleImageVisibilty);
            ShowItemDetailCommand = new DelegateCommand(ShowItemDetail);
            PutAwayCommand = new DelegateCommand(PutAway, CanExecutePutAwayCommand);
            EditPutAwayOperationCommand = new DelegateCommand(EditPutAwayOperation);
            RemovePutAwayOperationCommand = new DelegateCommand(RemovePutAwayOperation);
            DoneCommand = new DelegateCommand(Done);
            SetPreferredBinCommand = new DelegateCommand(SetPreferredBin);
        }

        public int ItemImageWidth { get; private set; }
        public int ItemImageHeight { get; private set; }
        public bool CanEnterQuantity { get; set; }
        public bool LicensePlateRequired { get; set; }
        public bool ShowLicensePlateNumber { get; set; }
        public bool CanEnterLicensePlateNumber { get; set; }
        public string LicensePlateNumber { get; set; }
        public string PutAwaySuggestion { get; private set; }
        public string ItemName { get; private set; }
        public string ItemDescription { get; private set; }

        public ImageSource ItemImageSource { get; private set; }
        public bool ImageVisible { get; private set; }

        /// <summary>
        /// Display text for the quantity already put away. With no unit selected it is the bare
        /// number: 24 gives "24", and null is returned before an item is loaded. When the item has
        /// a put-away unit, the stored number is shown as is with the selected unit's name.
        /// Otherwise the stored figure goes through CalculateUOMQty with the selected and stock
        /// units before the name is added. That is the reverse argument order of the one PutAway
        /// uses when adding to the counter.
        /// </summary>
        public string QuantityPutAway
        {
            get
            {
                if (SelectedUnitOfMeasure == null)
                {
                    return itemToPutAway?.PutAway.ToString();
                }
                else
                {
                    if (itemToPutAway.PutAwayUnitOfMeasure != null)
                    {
                        return itemToPutAway.PutAway.ToString() + " " + SelectedUnitOfMeasure.UnitName;
                    }
                    else
                    {
                        return string.Format("{0} {1}", ApplicationCommon.CalculateUOMQty(itemToPutAway.PutAway, SelectedUnitOfMeasure, itemToPutAway.StockUnitOfMeasure), SelectedUnitOfMeasure.UnitName);
                    }
                }
            }
        }

        /// <summary>
        /// Same three cases as QuantityPutAway, applied to Remaining. Its text is also embedded in
        /// the generic suggestion built by the SelectedUnitOfMeasure setter and by
        /// UpdateSuggestion.
        /// </summary>
        public string QuantityRemaining
        {
            get
            {
                if (SelectedUnitOfMeasure == null)
                {
                    return itemToPutAway?.Remaining.ToString();
                }
                else
                {
                    if (itemToPutAway.PutAwayUnitOfMeasure != null)
                    {
                        return itemToPutAway.Remaining.ToString() + " " + SelectedUnitOfMeasure.UnitName;
                    }
                    else
                    {
                        return string.Format("{0} {1}", ApplicationCommon.CalculateUOMQty(itemToPutAway.Remaining, SelectedUnitOfMeasure, itemToPutAway.StockUnitOfMeasure), SelectedUnitOfMeasure.UnitName);
                    }
                }
            }
        }

        /// <summary>
        /// Destination bin name, typed, scanned into control 0, or copied from a tapped row of
        /// InventoryData. PutAway resolves it against the cached bins of locationID and falls back
        /// to server validation.
        /// </summary>
        public string EnteredBin { get; set; }

        public bool ShowInventoryStatusControls { get; private set; }
        public bool CanChangeInventoryStatus { get; private set; }
        public ObservableCollection<InventoryStatus> PutAwayInventoryStatuses { get; private set; }
        /// <summary>
        /// Status the stock currently has in the source bin. PutAway uses it both to pick the
        /// source bin and to prefer a destination bin with the same status. A non-null value moves
        /// focus to the next empty field unless setAutoFocus is off.
        /// </summary>
        public InventoryStatus SelectedPutAwayStatus
        {
            get { return selectedPutAwayStatus; }
            set
            {
                selectedPutAwayStatus = value;

                if (selectedPutAwayStatus != null)
                {
                    SetControlFocus();
                }
            }
        }

        public bool ShowToInventoryStatusControls { get; private set; }
        public ObservableCollection<InventoryStatus> AvailableInventoryStatuses { get; private set; }
        /// <summary>
        /// Status the stock should have after the put-away. PutAway requires it whenever
        /// ShowToInventoryStatusControls is true. Setting a non-null value has the same focus
        /// behaviour as SelectedPutAwayStatus.
        /// </summary>
        public InventoryStatus SelectedToStatus
        {
            get { return selectedToStatus; }
            set
            {
                selectedToStatus = value;

                if (selectedToStatus != null)
                {
                    SetControlFocus();
                }
            }
        }

        public bool IsLotItem { get; private set; }
        /// <summary>
        /// Writes are dropped unless the item is lot-tracked. When status controls are shown and
        /// the item has no fixed status, a non-blank lot is looked up in every bin of this location
        /// that holds the item. If any bin lists the lot, the from-status list is rebuilt. If none
        /// does, the list is emptied and locked, which SetControlFocus later treats as an invalid
        /// lot. Writing the lotNumber field directly, as several methods do, skips this lookup.
        /// </summary>
        public string LotNumber
        {
            get
            {
                return lotNumber;
            }
            set
            {
                if (IsLotItem == true)
                {
                    bool lotNumberFound = false;
                    lotNumber = value;

                    if (!string.IsNullOrWhiteSpace(lotNumber) && ShowInventoryStatusControls == true && itemToPutAway.Status == null)
                    {
                        Location location = itemLocations.FirstOrDefault(x => x.InternalID == locationID);

                        if (location != null)
                        {
                            // The search stops at the first bin listing the lot.
                            // UpdateAvailableInventoryStatuses then rebuilds the choices from the
                            // source bin, not from the bin found here.
                            foreach (Bin bin in location.GetBinsForItem(itemToPutAway.InventoryItem.InternalID))
                            {
                                if (bin.BinData[itemToPutAway.InventoryItem.InternalID].InventoryNumbers.Any(x => x.Name.Equals(lotNumber)))
                                {
                                    lotNumberFound = true;
                                    UpdateAvailableInventoryStatuses();

                                    break;
                                }
                            }

                            if (lotNumberFound == false)
                            {
                                PutAwayInventoryStatuses.Clear();
                                CanChangeInventoryStatus = false;
                                RaisePropertyChanged("CanChangeInventoryStatus");
                            }
                        }
                    }
                }
            }
        }

        public bool IsSerialItem { get; private set; }
        public string SerialNumber { get; set; }

        public bool HasUnitOfMeasure { get; private set; }
        public bool CanSelectUnitOfMeasure { get; set; }
        public List<UnitOfMeasure> AvailableUnitsOfMeasure { get; private set; }
        /// <summary>
        /// Changing the unit rebuilds the suggestion and refreshes both quantity texts, since all
        /// three render in the selected unit. Assigning null stores null but raises nothing. The
        /// suggestion written here is the generic remaining-quantity one and ignores pre-assigned
        /// lots or serials, unlike UpdateSuggestion.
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
                    if (itemToPutAway != null)
                    {
                        if (itemToPutAway.Remaining > 0)
                        {
                            PutAwaySuggestion = @"Put Away " + QuantityRemaining + " of " + ItemName + " in bin: " + suggestedBinName;
                        }
                        else
                        {
                            PutAwaySuggestion = "Finished putting item " + itemToPutAway.InventoryItem.Name + " away.";
                        }
                    }

                    RaisePropertyChanged("QuantityPutAway");
                    RaisePropertyChanged("QuantityRemaining");
                    RaisePropertyChanged("PutAwaySuggestion");
                }
            }
        }

        public bool IsNonSerial { get; private set; }
        public string QuantityToPutAway { get; set; }

        public DelegateCommand PutAwayCommand { get; set; }
        public DelegateCommand DoneCommand { get; set; }

        public ObservableCollection<ItemLocationListViewModel> InventoryData { get; private set; }
        /// <summary>
        /// Row tapped in the list of other bins holding the item. With TouchAndFillInBin on, the
        /// row's LocationName becomes the destination bin; Initialize fills that field with a bin
        /// name.
        /// </summary>
        public ItemLocationListViewModel SelectedInventoryData
        {
            get
            {
                return selectedInventoryData;
            }
            set
            {
                selectedInventoryData = value;

                if (selectedInventoryData != null && configurationService.CompanyConfiguration.PutAwayConfiguration.TouchAndFillInBin == true)
                {
                    EnteredBin = selectedInventoryData.LocationName;
                    RaisePropertyChanged("EnteredBin");
                }
            }
        }

        public DelegateCommand EditPutAwayOperationCommand { get; private set; }
        public DelegateCommand RemovePutAwayOperationCommand { get; private set; }
        public DelegateCommand HideShowImageCommand { get; private set; }
        public DelegateCommand ShowItemDetailCommand { get; private set; }
        public ObservableCollection<PutAwayOperationModel> PutAwayOperations { get; private set; }
        public PutAwayOperationModel SelectedPutAwayOperation { get; set; }
        public DelegateCommand SetPreferredBinCommand { get; private set; }
        public DelegateCommand ShowPutawayOperationListCommand { get; private set; }
        public bool ShowPutawayOperationList { get; private set; }

        /// <summary>
        /// Enabled only when an item is loaded and its Remaining is above zero. A Remaining of 0,
        /// or a negative one, disables the command.
        /// </summary>
        private bool CanExecutePutAwayCommand()
        {
            if (itemToPutAway != null)
            {
                if (itemToPutAway.Remaining > 0)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Leaves the page without parameters. BarcodeScanned also reaches it through the Cancel
        /// and Complete trigger barcodes.
        /// </summary>
        private async void Done()
        {
            await NavigateToPreviousPage(null);
        }

        /// <summary>
        /// Drops the selected operation. The lot or serial name is chosen by item type and stays
        /// empty for plain items. It is passed with the cached location, the source bin ID, the
        /// item and the operation to PutAwayWorkflowCommon.RemovePutAwayOperation. Afterwards the
        /// suggestion, the command state, the quantity texts and the license-plate fields are
        /// refreshed, since the item's totals and plate balances may have changed.
        /// </summary>
        private void RemovePutAwayOperation()
        {
            string inventoryNumberName = "";

            if (SelectedPutAwayOperation != null)
            {
                Location location = itemLocations.FirstOrDefault(x => x.InternalID == locationID);

                if (IsLotItem)
                {
                    inventoryNumberName = SelectedPutAwayOperation.LotNumber;
                }
                else if (IsSerialItem)
                {
                    inventoryNumberName = SelectedPutAwayOperation.SerialNumber;
                }

                PutAwayOperations.Remove(SelectedPutAwayOperation);
                PutAwayWorkflowCommon.RemovePutAwayOperation(inventoryNumberName, location, putAwayBinInternalID, itemToPutAway, SelectedPutAwayOperation, loggingService);
                UpdateSuggestion();
                PutAwayCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged("QuantityPutAway");
                RaisePropertyChanged("QuantityRemaining");
                RaisePropertyChanged("PutAwaySuggestion");
                UpdateUIForRemainingOnLP();
            }
        }

        /// <summary>
        /// Removes the selected operation exactly as RemovePutAwayOperation does. It then copies
        /// the operation's values back into the entry fields so the user can change and resubmit
        /// it, switching from the list back to the entry controls.
        /// </summary>
        private void EditPutAwayOperation()
        {
            string inventoryNumberName = "";

            if (SelectedPutAwayOperation != null)
            {
                ShowPutawayOperationList = false;
                ShowDataCollectionControls = true;
                Location location = itemLocations.FirstOrDefault(x => x.InternalID == locationID);

                if (IsLotItem)
                {
                    inventoryNumberName = SelectedPutAwayOperation.LotNumber;
                }
                else if (IsSerialItem)
                {
                    inventoryNumberName = SelectedPutAwayOperation.SerialNumber;
                }

                PutAwayOperations.Remove(SelectedPutAwayOperation);
                PutAwayWorkflowCommon.RemovePutAwayOperation(inventoryNumberName, location, putAwayBinInternalID, itemToPutAway, SelectedPutAwayOperation, loggingService);

                // The unit and lot are written through their fields. This skips the unit setter's
                // suggestion rebuild, which UpdateSuggestion replaces below, and the lot setter's
                // status lookup. The operation can still be read after removal because
                // SelectedPutAwayOperation keeps referring to it until it is cleared.
                selectedUnitOfMeasure = SelectedPutAwayOperation.PutAwayUnitOfMeasure;
                EnteredBin = SelectedPutAwayOperation.BinName;
                QuantityToPutAway = SelectedPutAwayOperation.Quantity.ToString();
                LicensePlateNumber = SelectedPutAwayOperation.SourceLicensePlate;

                if (SelectedPutAwayOperation.IsLotItem)
                {
                    lotNumber = SelectedPutAwayOperation.LotNumber;
                }
                else if (SelectedPutAwayOperation.IsSerialItem)
                {
                    SerialNumber = SelectedPutAwayOperation.SerialNumber;
                }

                // These setters call SetControlFocus when setAutoFocus is on, so focus may already
                // move while the fields are being restored.
                if (ShowInventoryStatusControls == true)
                {
                    SelectedPutAwayStatus = SelectedPutAwayOperation.FromStatus;
                }

                if (ShowToInventoryStatusControls == true)
                {
                    SelectedToStatus = SelectedPutAwayOperation.ToStatus;
                }

                // Cleared only after every value has been copied out of it. The long list of
                // notifications that follows tells the view about the restored fields in one pass.
                SelectedPutAwayOperation = null;
                UpdateSuggestion();
                PutAwayCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged("ShowPutawayOperationList");
                RaisePropertyChanged("ShowDataCollectionControls");
                RaisePropertyChanged("EnteredBin");
                RaisePropertyChanged("QuantityToPutAway");
                RaisePropertyChanged("LotNumber");
                RaisePropertyChanged("SerialNumber");
                RaisePropertyChanged("SelectedPutAwayStatus");
                RaisePropertyChanged("SelectedToStatus");
                RaisePropertyChanged("LicensePlateNumber");
                RaisePropertyChanged("QuantityPutAway");
                RaisePropertyChanged("QuantityRemaining");
                RaisePropertyChanged("SelectedPutAwayOperation");
                RaisePropertyChanged("PutAwaySuggestion");
                UpdateUIForRemainingOnLP();
            }
        }

        /// <summary>
        /// Validates the current entry and records one put-away operation. The steps run in order:
        /// plate and bin presence, quantity parsing, logging, destination lookup (cache, then
        /// server), source bin and status checks, then quantity checks for lot, serial or plain
        /// stock, with or without a plate, and finally the bookkeeping. A failed check shows an
        /// alert and returns, usually clearing the bad field and focusing its control. Before the
        /// bookkeeping, the only changes made are server-validated bins and serials added to the
        /// cache.
        /// </summary>
        private async void PutAway()
        {
            bool available = true;
            double remainingQuantity = 0;
            var inventoryNumberInternalID = 0;
            bool ignoreValidation = false;
            Bin destinationBin = null;
            Bin sourceBin = null;
            PutAwayOperationModel putAwayOperation;
            InventoryNumber inventoryNumber = null;
            PreAssignedInventoryNumber preAssignedInventoryNumber = null;
            (bool validated, bool available, InventoryNumberValidationBinData validationData, InventoryNumber inventoryNumber)lotOrSerialValidationData;

            // The plate is checked first, matching the order SetControlFocus uses. Control 6 is
            // the plate entry.
            if (LicensePlateRequired == true)
            {
                if (String.IsNullOrWhiteSpace(LicensePlateNumber))
                {
                    await ShowAlertDialog("Validation Error", "Source license plate required.", "OK");

                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((6, true));
                    return;
                }
            }

            // No focus request is made here; the bin entry is what SetControlFocus would pick next
            // anyway.
            if (String.IsNullOrWhiteSpace(EnteredBin))
            {
                await ShowAlertDialog("Validation Error", "Destination bin required.", "OK");

                return;
            }

            double quantityToPutAway;

            // A non-serial quantity must parse as a double and be above zero: "2.5" passes, while
            // "0", "-1" and "abc" are refused. Serial items always move exactly one unit.
            if (IsNonSerial == true)
            {
                if (!double.TryParse(QuantityToPutAway, out quantityToPutAway))
                {
                    await ShowAlertDialog("Validation Error", "A valid numeric value must be provided for the quantity to put away.", "OK");

                    return;
                }
                else
                {
                    if (quantityToPutAway <= 0)
                    {
                        await ShowAlertDialog("Validation Error", "A positive numeric value must be provided for the quantity to put away.", "OK");

                        return;
                    }
                }
            }
            else
            {
                quantityToPutAway = 1;
            }

            // Text for the event log only. The twelve branches cover a unit present or not, a lot,
            // a serial or neither, and a from-status present or not. Nothing later reads the
            // message.
            string message;

            if (SelectedUnitOfMeasure != null)
            {
                if (!string.IsNullOrWhiteSpace(LotNumber))
                {
                    if (SelectedPutAwayStatus != null)
                    {
                        message = "Attempting to put away " + quantityToPutAway + " of lot " + LotNumber + " with a status of " + SelectedPutAwayStatus.Name + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName + " in bin " + EnteredBin;
                    }
                    else
                    {
                        message = "Attempting to put away " + quantityToPutAway + " of lot " + LotNumber + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName + " in bin " + EnteredBin;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(SerialNumber))
                {
                    if (SelectedPutAwayStatus != null)
                    {
                        message = "Attempting to put away serial number " + SerialNumber + " with a status of " + SelectedPutAwayStatus.Name + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName + " in bin " + EnteredBin;
                    }
                    else
                    {
                        message = "Attempting to put away serial number " + SerialNumber + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName + " in bin " + EnteredBin;
                    }
                }
                else
                {
                    if (SelectedPutAwayStatus != null)
                    {
                        message = "Attempting to put away " + quantityToPutAway + " of item " + ItemName + " with a status of " + SelectedPutAwayStatus.Name + " in units of " + SelectedUnitOfMeasure.UnitName + " in bin " + EnteredBin;
                    }
                    else
                    {
                        message = "Attempting to put away " + quantityToPutAway + " of item " + ItemName + " in units of " + SelectedUnitOfMeasure.UnitName + " in bin " + EnteredBin;
                    }
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(LotNumber))
                {
                    if (SelectedPutAwayStatus != null)
                    {
                        message = "Attempting to put away " + quantityToPutAway + " of lot " + LotNumber + " with a status of " + SelectedPutAwayStatus.Name + " for item " + ItemName + " in bin " + EnteredBin;
                    }
                    else
                    {
                        message = "Attempting to put away " + quantityToPutAway + " of lot " + LotNumber + " for item " + ItemName + " in bin " + EnteredBin;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(SerialNumber))
                {
                    if (SelectedPutAwayStatus != null)
                    {
                        message = "Attempting to put away serial number " + SerialNumber + " with a status of " + SelectedPutAwayStatus.Name + " for item " + ItemName + " in bin " + EnteredBin;
                    }
                    else
                    {
                        message = "Attempting to put away serial number " + SerialNumber + " for item " + ItemName + " in bin " + EnteredBin;
                    }
                }
                else
                {
                    if (SelectedPutAwayStatus != null)
                    {
                        message = "Attempting to put away " + quantityToPutAway + " of item " + ItemName + " with a status of " + SelectedPutAwayStatus.Name + " in bin " + EnteredBin;
                    }
                    else
                    {
                        message = "Attempting to put away " + quantityToPutAway + " of item " + ItemName + " in bin " + EnteredBin;
                    }
                }
            }

            loggingService.LogEvent("ItemPutawayPageViewModel", message, 0);

            // Destination lookup in the cache. With a from-status, a bin with the entered name and
            // that status is preferred, otherwise the first bin with the name. Names are compared
            // with string.Equals, so case matters. A location missing from the cache leaves
            // destinationBin null.
            Location location = itemLocations.FirstOrDefault(x => x.InternalID == locationID);

            if (location != null)
            {
                if (SelectedPutAwayStatus != null)
                {
                    destinationBin = location.Bins.FirstOrDefault(x => x.BinName.Equals(EnteredBin) && x.InventoryStatus.InternalID == SelectedPutAwayStatus.InternalID);

                    if (destinationBin == null)
                    {
                        destinationBin = location.Bins.FirstOrDefault(x => x.BinName.Equals(EnteredBin));
                    }
                }
                else
                {
                    destinationBin = location.Bins.FirstOrDefault(x => x.BinName.Equals(EnteredBin));
                }
            }

            // Not in the cache, so the server is asked when a request can be sent. A valid bin
            // gets the selected status and a new BinData holding this item with the entered
            // quantity. It is then added to the cache and to the walk route so later entries find
            // it locally.
            if (destinationBin == null)
            {
                if (CanSendNetworkRequest() == true)
                {
                    var validationResults = await ValidateEnteredBin(EnteredBin, false, location.LocationName, true, binTypesToExclude);

                    if (validationResults.bin != null)
                    {
                        destinationBin = validationResults.bin;
                        destinationBin.InventoryStatus = SelectedPutAwayStatus;
                        destinationBin.BinData = new Dictionary<int, BinData>();
                        destinationBin.BinData.Add(itemToPutAway.InventoryItem.InternalID, new BinData { InventoryNumbers = new List<InventoryNumber>(), QuantityAvailable = quantityToPutAway });
                        location.Bins.Add(destinationBin);
                        walkRouteGenerator.AddItemBin(itemToPutAway.InventoryItem, locationID, "", destinationBin);
                    }
                    else
                    {
                        // The server refused the bin. Its message is shown, the entry is cleared
                        // and focus returns to control 0.
                        await ShowAlertDialog("Bin Validation Error", validationResults.message, "OK");

                        EnteredBin = "";
                        RaisePropertyChanged("EnteredBin");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                        return;
                    }
                }
                else
                {
                    // Offline. The attempt is remembered only when the connection is reported
                    // closed, so ServerReconnect can rerun PutAway with the same field values once
                    // the link returns.
                    if (dataCommunicationService.ConnectionClosed == true)
                    {
                        lastServerOperation = ServerOperation.ValidateBin;
                    }

                    DisplayConnectionStatus("Unable to validate bin");
                    return;
                }
            }

            if (destinationBin == null)
            {
                return;
            }

            // Stock cannot go into the bin it is taken from. Internal IDs are compared rather than
            // names.
            if (destinationBin.InternalID == putAwayBinInternalID)
            {
                await ShowAlertDialog("Validation Error", @"Cannot put the item away in " + destinationBin.BinName + @" as it's the bin the item is being put away from.", "OK");

                EnteredBin = "";
                RaisePropertyChanged("EnteredBin");
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                return;
            }

            // With inventory status enabled, a non-serial item needs a from-status (control 3).
            // Serial items take their status from the source bin later, so for them the check is
            // instead that the serial does not already appear in one of this item's operations.
            if (!IsSerialItem)
            {
                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled == true)
                {
                    if (SelectedPutAwayStatus == null)
                    {
                        await ShowAlertDialog("Validation Error", "An inventory status that the item currently exists in must be selected for putting this item away.", "OK");

                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
                        return;
                    }
                }
            }
            else
            {
                foreach (PutAwayOperationModel po in itemToPutAway.PutAwayOperations)
                {
                    if (po.SerialNumber.Equals(SerialNumber))
                    {
                        await ShowAlertDialog("Validation Error", @"Serial number " + SerialNumber + @" has already been put away.", "OK");

                        return;
                    }
                }
            }

            // A to-status is required whenever its picker is shown (control 4).
            if (ShowToInventoryStatusControls == true)
            {
                if (SelectedToStatus == null)
                {
                    await ShowAlertDialog("Validation Error", "A new inventory status for the item must be selected for putting this item away.", "OK");

                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((4, true));
                    return;
                }
            }

            // Searches every cached location, not only locationID. Among bins with the source bin
            // ID, a serial item needs the bin that lists the serial, and a selected from-status
            // must match the bin's status; otherwise the first match wins. The status comparison
            // lets cached entries sharing one bin ID be told apart.
            foreach (Location itemLocation in itemLocations)
            {
                foreach (Bin bin in itemLocation.GetBinsForItem(itemToPutAway.InventoryItem.InternalID))
                {
                    if (bin.InternalID == putAwayBinInternalID)
                    {
                        if (itemToPutAway.InventoryItem.IsSerialItem == true)
                        {
                            if (bin.BinData[itemToPutAway.InventoryItem.InternalID].InventoryNumbers.Any(x => x.Name.Equals(SerialNumber)))
                            {
                                sourceBin = bin;
                                break;
                            }
                        }
                        else if (SelectedPutAwayStatus != null)
                        {
                            if (bin.InventoryStatus.InternalID == SelectedPutAwayStatus.InternalID)
                            {
                                sourceBin = bin;
                                break;
                            }
                        }
                        else
                        {
                            sourceBin = bin;
                            break;
                        }
                    }
                }

                if (sourceBin != null)
                {
                    break;
                }
            }

            // No source bin was found. For serial items with real-time validation the server is
            // asked about the serial in the source bin. If it is available, the returned inventory
            // number is added to the cached bin whose status matches the returned StatusId, or to
            // any bin with the ID when statuses are off. If it is unavailable, the serial is
            // cleared and control 2 focused. If validated is false, ignoreValidation lets the
            // put-away continue.
            if (sourceBin == null)
            {
                if (itemToPutAway.InventoryItem.IsSerialItem == true && configurationService.CompanyConfiguration.GeneralConfiguration.RealTimeSerialNumberValidation == true)
                {
                    lotOrSerialValidationData = await ValidateSerialNumberExists(itemToPutAway.InventoryItem.InternalID, itemToPutAway.InventoryItem.ItemType, putAwayBinInternalID, SerialNumber, itemToPutAway.InventoryItem.IsBinnedItem, PutAwayWorkflowCommon.QueuedInventoryNumberValidations);

                    if (lotOrSerialValidationData.validated == true)
                    {
                        if (lotOrSerialValidationData.available == true)
                        {
                            foreach (Location itemLocation in itemLocations)
                            {
                                foreach (Bin bin in itemLocation.GetBinsForItem(itemToPutAway.InventoryItem.InternalID))
                                {
                                    if (bin.InternalID == putAwayBinInternalID)
                                    {
                                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled == true)
                                        {
                                            if (bin.InventoryStatus.InternalID == lotOrSerialValidationData.validationData.StatusId)
                                            {
                                                sourceBin = bin;
                                                sourceBin.BinData[itemToPutAway.InventoryItem.InternalID].InventoryNumbers.Add(lotOrSerialValidationData.inventoryNumber);
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            sourceBin = bin;
                                            sourceBin.BinData[itemToPutAway.InventoryItem.InternalID].InventoryNumbers.Add(lotOrSerialValidationData.inventoryNumber);
                                            break;
                                        }
                                    }
                                }

                                if (sourceBin != null)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            SerialNumber = "";
                            RaisePropertyChanged("SerialNumber");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                            return;
                        }
                    }
                    else
                    {
                        ignoreValidation = true;
                    }
                }
                else
                {
                    // Any other item with no cached source bin cannot be put away.
                    await ShowAlertDialog("Current Bin Not Found", "The data for current bin that the item is being put away from could not be found, item cannot be put away from the provided bin.", "OK");
                    return;
                }
            }

            // Plate path. The plate must be a key of RemainingOnLicensePlates; otherwise the valid
            // plate names are listed, the entry is cleared and control 6 focused. On success,
            // quantity holds the plate's remaining balance for the plain-item check below.
            if (!string.IsNullOrWhiteSpace(LicensePlateNumber))
            {
                bool plateFound = false;
                double quantity = 0;

                if (itemToPutAway.RemainingOnLicensePlates.TryGetValue(LicensePlateNumber, out quantity))
                {
                    plateFound = true;
                }

                if (plateFound == false)
                {
                    await ShowAlertDialog("Validation Error", "You can only put away items from one of the following license plates:" + Environment.NewLine + Environment.NewLine + string.Join(", ", itemToPutAway.RemainingOnLicensePlates.Select(x => x.Key)), "OK");

                    LicensePlateNumber = "";
                    RaisePropertyChanged("LicensePlateNumber");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((6, true));
                    return;
                }
                else
                {
                    // A lot must be one of the numbers pre-assigned to the plate. What it still
                    // allows is its assigned quantity minus its counter. With 10 assigned and 7
                    // already put away, 3 remain, so an entry of 4 is refused.
                    if (itemToPutAway.InventoryItem.IsLotItem == true)
                    {
                        PreAssignedInventoryNumber pIVN = itemToPutAway.InventoryNumbersOnLicensePlatesToPutAway[LicensePlateNumber].Keys.FirstOrDefault(x => x.Name == LotNumber);

                        if (pIVN == null)
                        {
                            await ShowAlertDialog("Validation Error", @"Lot number " + LotNumber + @" does not exist on the source license plate.", "OK");

                            LotNumber = "";
                            RaisePropertyChanged("LotNumber");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                            return;
                        }

                        double quantityRemaining = pIVN.Quantity - itemToPutAway.InventoryNumbersOnLicensePlatesToPutAway[LicensePlateNumber][pIVN];

                        if (quantityToPutAway > quantityRemaining)
                        {
                            await ShowAlertDialog("Validation Error", string.Format(@"The quantity to put away for lot {0} cannot be greater than what remains. The remaining quantity for the lot is {1}.", LotNumber, quantityRemaining), "OK");

                            return;
                        }

                        inventoryNumberInternalID = pIVN.InternalID;
                    }
                    else if (itemToPutAway.InventoryItem.IsSerialItem == true)
                    {
                        PreAssignedInventoryNumber pIVN = itemToPutAway.InventoryNumbersOnLicensePlatesToPutAway[LicensePlateNumber].Keys.FirstOrDefault(x => x.Name == SerialNumber);

                        if (pIVN == null)
                        {
                            await ShowAlertDialog("Validation Error", @"Serial number " + SerialNumber + " does not exist on the source license plate.", "OK");

                            SerialNumber = "";
                            RaisePropertyChanged("SerialNumber");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                            return;
                        }
                        else
                        {
                            if (itemToPutAway.InventoryNumbersOnLicensePlatesToPutAway[LicensePlateNumber][pIVN] == 1)
                            {
                                await ShowAlertDialog("Validation Error", @"Serial number " + SerialNumber + " has already been put away.", "OK");

                                SerialNumber = "";
                                RaisePropertyChanged("SerialNumber");
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                                return;
                            }
                        }

                        inventoryNumberInternalID = pIVN.InternalID;
                    }
                    else
                    {
                        if (SelectedUnitOfMeasure == null)
                        {
                            if (quantityToPutAway > quantity)
                            {
                                available = false;
                            }
                        }
                        else
                        {
                            if ((Math.Round(ApplicationCommon.CalculateUOMQty(quantityToPutAway, itemToPutAway.InventoryItem.StockUnitOfMeasure, SelectedUnitOfMeasure), 6)) > quantity)
                            {
                                quantity = Math.Round(ApplicationCommon.CalculateUOMQty(quantity, SelectedUnitOfMeasure, itemToPutAway.InventoryItem.StockUnitOfMeasure), 6);
                                available = false;
                            }
                        }

                        if (available == false)
                        {
                            await ShowAlertDialog("Validation Error", string.Format(@"The quantity to put away cannot be greater than what remains on the source license plate. The remaining quantity on the license plate is {0}.", quantity), "OK");
                            return;
                        }
                    }
                }
            }

            // No-plate path for lots. If the item has pre-assigned numbers, the lot must be one of
            // them. The entry must then fit in the assigned quantity minus the counter, and on
            // overflow the quantity field is cleared. Otherwise the lot must appear in
            // AvailableInventoryNumbers when that list exists, and must be listed among the source
            // bin's cached inventory numbers.
            if (string.IsNullOrWhiteSpace(LicensePlateNumber))
            {
                if (itemToPutAway.InventoryItem.IsLotItem == true)
                {
                    string lotNumbers = "";

                    if (itemToPutAway.InventoryNumbersToPutAway.Count > 0)
                    {
                        preAssignedInventoryNumber = itemToPutAway.InventoryNumbersToPutAway.Keys.FirstOrDefault(x => x.Name.Equals(LotNumber));

                        if (preAssignedInventoryNumber != null)
                        {
                            inventoryNumberInternalID = preAssignedInventoryNumber.InternalID;

                            if (quantityToPutAway > (preAssignedInventoryNumber.Quantity - itemToPutAway.InventoryNumbersToPutAway[preAssignedInventoryNumber]))
                            {
                                await ShowAlertDialog("Validation Error", @"Attempting to put away more quantity than is available for lot " + LotNumber + ". Remaining quantity to put away for lot is " + (preAssignedInventoryNumber.Quantity - itemToPutAway.InventoryNumbersToPutAway[preAssignedInventoryNumber]) + ".", "OK");

                                QuantityToPutAway = "";
                                RaisePropertyChanged("QuantityToPutAway");
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((5, true));
                                return;
                            }
                        }
                        else
                        {
                            // The refusal lists every pre-assigned lot, one per line, so the user
                            // can pick a valid one.
                            foreach (PreAssignedInventoryNumber n in itemToPutAway.InventoryNumbersToPutAway.Keys)
                            {
                                lotNumbers = lotNumbers + n.Name + Environment.NewLine;
                            }

                            await ShowAlertDialog("Validation Error", @"You must put away one of the following lot numbers." + Environment.NewLine + Environment.NewLine + lotNumbers, "OK");

                            lotNumber = "";
                            RaisePropertyChanged("LotNumber");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                            return;
                        }
                    }
                    else
                    {
                        if (itemToPutAway.AvailableInventoryNumbers != null)
                        {
                            if (!itemToPutAway.AvailableInventoryNumbers.Contains(LotNumber))
                            {
                                foreach (string n in itemToPutAway.AvailableInventoryNumbers)
                                {
                                    lotNumbers = lotNumbers + n + Environment.NewLine;
                                }

                                await ShowAlertDialog("Validation Error", @"You must put away one of the following lot numbers." + Environment.NewLine + lotNumbers, "OK");

                                lotNumber = "";
                                RaisePropertyChanged("LotNumber");
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                                return;
                            }

                            inventoryNumber = sourceBin.BinData[itemToPutAway.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(LotNumber));
                        }
                        else
                        {
                            inventoryNumber = sourceBin.BinData[itemToPutAway.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(LotNumber));
                        }

                        // Stock of this lot held on plates in the bin cannot be taken without a
                        // plate. If all of the lot's bin stock is on plates, the lot is refused
                        // outright; otherwise the entry must fit in the rest. For example, 12
                        // available with 8 on plates allows up to 4, and an entry of 5 reports 4.
                        if (inventoryNumber != null)
                        {
                            inventoryNumberInternalID = inventoryNumber.InternalID;

                            var licensePlateQuantity = 0.0;
                            itemToPutAway.InventoryNumberQuantityOnLicensePlatesInBin.TryGetValue(inventoryNumber.Name, out licensePlateQuantity);

                            if (inventoryNumber.QuantityAvailable == licensePlateQuantity)
                            {
                                await ShowAlertDialog("Validation Error", "Lot number " + LotNumber + " only exists on a license plate.", "OK");

                                lotNumber = "";
                                RaisePropertyChanged("LotNumber");
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                                return;
                            }

                            if (SelectedUnitOfMeasure == null)
                            {
                                if (quantityToPutAway > (inventoryNumber.QuantityAvailable - licensePlateQuantity))
                                {
                                    remainingQuantity = inventoryNumber.QuantityAvailable - licensePlateQuantity;
                                    available = false;
                                }
                            }
                            else
                            {
                                if ((Math.Round(ApplicationCommon.CalculateUOMQty(quantityToPutAway, itemToPutAway.InventoryItem.StockUnitOfMeasure, SelectedUnitOfMeasure), 6)) > (inventoryNumber.QuantityAvailable - licensePlateQuantity))
                                {
                                    // With a unit selected, the free quantity is converted back
                                    // into that unit for the message.
                                    remainingQuantity = Math.Round(ApplicationCommon.CalculateUOMQty(inventoryNumber.QuantityAvailable - licensePlateQuantity, SelectedUnitOfMeasure, itemToPutAway.InventoryItem.StockUnitOfMeasure));
                                    available = false;
                                }
                            }

                            if (available == false)
                            {
                                if (SelectedPutAwayStatus == null)
                                {
                                    await ShowAlertDialog("Validation Error", "Quantity to put away is greater than the remaining quantity to put away. Remaining quantity of the item to put away is " + remainingQuantity + ".", "OK");
                                }
                                else
                                {
                                    await ShowAlertDialog("Validation Error", "Quantity to put away is greater than the remaining quantity to put away in a status of " + SelectedPutAwayStatus.Name + ". Remaining quantity of the item to put away in the selected status is " + remainingQuantity + ".", "OK");
                                }

                                lotNumber = "";
                                RaisePropertyChanged("LotNumber");
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                                return;
                            }
                        }
                        else
                        {
                            if (SelectedPutAwayStatus != null)
                            {
                                await ShowAlertDialog("Validation Error", "Lot " + LotNumber + " doesn't exist in bin " + sourceBin.BinName + " with an inventory status of " + SelectedPutAwayStatus.Name + ".", "OK");
                            }
                            else
                            {
                                await ShowAlertDialog("Validation Error", "Lot " + LotNumber + " doesn't exist in bin " + sourceBin.BinName + ".", "OK");
                            }

                            lotNumber = "";
                            RaisePropertyChanged("LotNumber");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                            return;
                        }
                    }
                }
                else if (itemToPutAway.InventoryItem.IsSerialItem == true)
                {
                    string serialNumbers = "";

                    if (itemToPutAway.InventoryNumbersToPutAway.Count > 0)
                    {
                        preAssignedInventoryNumber = itemToPutAway.InventoryNumbersToPutAway.Keys.FirstOrDefault(x => x.Name.Equals(SerialNumber));

                        if (preAssignedInventoryNumber != null)
                        {
                            inventoryNumberInternalID = preAssignedInventoryNumber.InternalID;

                            if (itemToPutAway.InventoryNumbersToPutAway[preAssignedInventoryNumber] == 1)
                            {
                                await ShowAlertDialog("Validation Error", @"Serial number " + SerialNumber + " has already been put away.", "OK");

                                SerialNumber = "";
                                RaisePropertyChanged("SerialNumber");
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                                return;
                            }
                        }
                        else
                        {
                            foreach (PreAssignedInventoryNumber n in itemToPutAway.InventoryNumbersToPutAway.Keys)
                            {
                                serialNumbers = serialNumbers + n.Name + Environment.NewLine;
                            }

                            await ShowAlertDialog("Validation Error", @"You must put away one of the following serial numbers." + Environment.NewLine + Environment.NewLine + serialNumbers, "OK");

                            SerialNumber = "";
                            RaisePropertyChanged("SerialNumber");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                            return;
                        }
                    }
                    else
                    {
                        if (itemToPutAway.AvailableInventoryNumbers != null)
                        {
                            if (!itemToPutAway.AvailableInventoryNumbers.Contains(SerialNumber))
                            {
                                foreach (string n in itemToPutAway.AvailableInventoryNumbers)
                                {
                                    serialNumbers = serialNumbers + n + Environment.NewLine;
                                }

                                await ShowAlertDialog("Validation Error", @"You must put away one of the following serial numbers." + Environment.NewLine + serialNumbers, "OK");
                                return;
                            }
                        }

                        // Skipped when the server could not validate the serial. In that case no
                        // cached source bin was found, so there is no bin data to check.
                        if (ignoreValidation == false)
                        {
                            inventoryNumber = sourceBin.BinData[itemToPutAway.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(SerialNumber));

                            if (inventoryNumber != null)
                            {
                                inventoryNumberInternalID = inventoryNumber.InternalID;

                                if (itemToPutAway.InventoryNumberQuantityOnLicensePlatesInBin.ContainsKey(inventoryNumber.Name))
                                {
                                    await ShowAlertDialog("Validation Error", "Serial number " + SerialNumber + " only exists on a license plate.", "OK");

                                    SerialNumber = "";
                                    RaisePropertyChanged("SerialNumber");
                                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                                    return;
                                }
                            }
                            else
                            {
                                await ShowAlertDialog("Validation Error", "Serial number " + SerialNumber + " doesn't exist in bin " + sourceBin.BinName + ".", "OK");
                                return;
                            }
                        }
                    }
                }
                else
                {
                    var remainingQuantityInSourceBin = sourceBin.BinData[itemToPutAway.InventoryItem.InternalID].QuantityAvailable - itemToPutAway.QuantityOnLicensePlatesInBin;

                    if (SelectedUnitOfMeasure == null)
                    {
                        if (quantityToPutAway > remainingQuantityInSourceBin)
                        {
                            remainingQuantity = remainingQuantityInSourceBin;
                            available = false;
                        }
                    }
                    else
                    {
                        if ((Math.Round(ApplicationCommon.CalculateUOMQty(quantityToPutAway, itemToPutAway.InventoryItem.StockUnitOfMeasure, SelectedUnitOfMeasure), 6)) > remainingQuantityInSourceBin)
                        {
                            remainingQuantity = Math.Round(ApplicationCommon.CalculateUOMQty(remainingQuantityInSourceBin, SelectedUnitOfMeasure, itemToPutAway.InventoryItem.StockUnitOfMeasure), 6);
                            available = false;
                        }
                    }

                    if (available == false)
                    {
                        if (SelectedPutAwayStatus == null)
                        {
                            await ShowAlertDialog("Validation Error", "Quantity to put away is greater than the remaining quantity to put away. Remaining quantity of the item to put away is " + remainingQuantity + ".", "OK");
                        }
                        else
                        {
                            await ShowAlertDialog("Validation Error", "Quantity to put away is greater than the remaining quantity to put away in a status of " + SelectedPutAwayStatus.Name + ". Remaining quantity of the item to put away in the selected status is " + remainingQuantity + ".", "OK");
                        }

                        return;
                    }
                }
            }

            // The first put-away of this item into the destination bin creates its BinData, seeded
            // with the lot or serial and the quantity, so later entries find the item there. A
            // serial the server could not validate gets only an empty BinData.
            if (!destinationBin.BinData.ContainsKey(itemToPutAway.InventoryItem.InternalID))
            {
                var bd = new BinData();

                if (itemToPutAway.InventoryItem.IsLotItem == true)
                {
                    if (bd.InventoryNumbers.FirstOrDefault(x => x.Name.Equals(LotNumber)) == null)
                    {
                        bd.InventoryNumbers.Add(new InventoryNumber { Name = LotNumber, InternalID = inventoryNumberInternalID, QuantityAvailable = quantityToPutAway });
                        bd.QuantityAvailable = quantityToPutAway;
                    }
                }
                else if (itemToPutAway.InventoryItem.IsSerialItem == true)
                {
                    if (ignoreValidation == false)
                    {
                        if (bd.InventoryNumbers.FirstOrDefault(x => x.Name.Equals(SerialNumber)) == null)
                        {
                            bd.InventoryNumbers.Add(new InventoryNumber { Name = SerialNumber, InternalID = inventoryNumberInternalID, QuantityAvailable = 1.0 });
                            bd.QuantityAvailable = 1;
                        }
                    }
                }
                else
                {
                    bd.QuantityAvailable = quantityToPutAway;
                }

                destinationBin.BinData.Add(itemToPutAway.InventoryItem.InternalID, bd);
            }

            // Binned items move the walk route's current position to this location and bin.
            if (itemToPutAway.InventoryItem.IsBinnedItem)
            {
                walkRouteGenerator.CurrentLocation = locationID;
                walkRouteGenerator.CurrentBin = EnteredBin;
            }

            // Serial items take their from-status from the source bin found above, which is null
            // when none was found. Other items use the selected status.
            InventoryStatus sourceStatus = null;

            if (IsSerialItem)
            {
                sourceStatus = sourceBin?.InventoryStatus;
            }
            else
            {
                sourceStatus = SelectedPutAwayStatus;
            }

            // Gets a new or updated operation for these details from the helper. The Contains
            // check stops an updated operation from being listed twice.
            putAwayOperation = PutAwayWorkflowCommon.CreateOrUpdatePutAwayOperation(itemToPutAway, SelectedToStatus, sourceStatus, selectedUnitOfMeasure, EnteredBin, destinationBin.InternalID, LotNumber, SerialNumber, inventoryNumberInternalID, LicensePlateNumber, quantityToPutAway);

            if (!PutAwayOperations.Contains(putAwayOperation))
            {
                PutAwayOperations.Add(putAwayOperation);
            }

            // Counter updates. With a unit selected and no put-away unit on the item, the totals
            // move by CalculateUOMQty(entry, stock, selected). With a put-away unit they move by
            // the entry as typed. In both cases the plate balance and the pre-assigned counters
            // move by the converted figure, and the counters are rounded to 6 places.
            if (SelectedUnitOfMeasure != null)
            {
                if (itemToPutAway.PutAwayUnitOfMeasure == null)
                {
                    itemToPutAway.PutAway += ApplicationCommon.CalculateUOMQty(quantityToPutAway, itemToPutAway.StockUnitOfMeasure, SelectedUnitOfMeasure);
                    itemToPutAway.Remaining -= ApplicationCommon.CalculateUOMQty(quantityToPutAway, itemToPutAway.StockUnitOfMeasure, SelectedUnitOfMeasure);

                    if (!string.IsNullOrWhiteSpace(LicensePlateNumber))
                    {
                        itemToPutAway.RemainingOnLicensePlates[LicensePlateNumber] -= ApplicationCommon.CalculateUOMQty(quantityToPutAway, itemToPutAway.StockUnitOfMeasure, SelectedUnitOfMeasure);
                    }
                }
                else
                {
                    itemToPutAway.PutAway += quantityToPutAway;
                    itemToPutAway.Remaining -= quantityToPutAway;

                    if (!string.IsNullOrWhiteSpace(LicensePlateNumber))
                    {
                        itemToPutAway.RemainingOnLicensePlates[LicensePlateNumber] -= ApplicationCommon.CalculateUOMQty(quantityToPutAway, itemToPutAway.StockUnitOfMeasure, SelectedUnitOfMeasure);
                    }
                }

                // These pre-assigned counters are what the lot and serial checks compare against.
                // For a serial the counter reaches 1 after one put-away, which marks it as done.
                if (IsLotItem == true || IsSerialItem == true)
                {
                    if (IsLotItem == true)
                    {
                        preAssignedInventoryNumber = itemToPutAway.InventoryNumbersToPutAway.Keys.FirstOrDefault(x => x.Name.Equals(LotNumber));
                    }

                    if (IsSerialItem == true)
                    {
                        preAssignedInventoryNumber = itemToPutAway.InventoryNumbersToPutAway.Keys.FirstOrDefault(x => x.Name.Equals(SerialNumber));
                    }

                    if (preAssignedInventoryNumber != null)
                    {
                        itemToPutAway.InventoryNumbersToPutAway[preAssignedInventoryNumber] = Math.Round(itemToPutAway.InventoryNumbersToPutAway[preAssignedInventoryNumber], 6) + (Math.Round(ApplicationCommon.CalculateUOMQty(quantityToPutAway, itemToPutAway.StockUnitOfMeasure, SelectedUnitOfMeasure), 6));
                    }

                    if (!string.IsNullOrWhiteSpace(LicensePlateNumber))
                    {
                        PreAssignedInventoryNumber pIVN = null;

                        if (IsLotItem)
                        {
                            pIVN = itemToPutAway.InventoryNumbersOnLicensePlatesToPutAway[LicensePlateNumber].Keys.FirstOrDefault(x => x.Name.Equals(LotNumber));
                        }
                        else if (IsSerialItem)
                        {
                            pIVN = itemToPutAway.InventoryNumbersOnLicensePlatesToPutAway[LicensePlateNumber].Keys.FirstOrDefault(x => x.Name.Equals(SerialNumber));
                        }

                        if (pIVN != null)
                        {
                            itemToPutAway.InventoryNumbersOnLicensePlatesToPutAway[LicensePlateNumber][pIVN] = Math.Round(itemToPutAway.InventoryNumbersOnLicensePlatesToPutAway[LicensePlateNumber][pIVN], 6) + (Math.Round(ApplicationCommon.CalculateUOMQty(quantityToPutAway, itemToPutAway.StockUnitOfMeasure, SelectedUnitOfMeasure), 6));
                        }
                    }
                }
            }
            else
            {
                itemToPutAway.PutAway += quantityToPutAway;
                itemToPutAway.Remaining -= quantityToPutAway;

                if (!string.IsNullOrWhiteSpace(LicensePlateNumber))
                {
                    itemToPutAway.RemainingOnLicensePlates[LicensePlateNumber] -= quantityToPutAway;
                }

                if (IsLotItem == true || IsSerialItem == true)
                {
                    if (IsLotItem == true)
                    {
                        preAssignedInventoryNumber = itemToPutAway.InventoryNumbersToPutAway.Keys.FirstOrDefault(x => x.Name.Equals(LotNumber));
                    }

                    if (IsSerialItem == true)
                    {
                        preAssignedInventoryNumber = itemToPutAway.InventoryNumbersToPutAway.Keys.FirstOrDefault(x => x.Name.Equals(SerialNumber));
                    }

                    if (preAssignedInventoryNumber != null)
                    {
                        itemToPutAway.InventoryNumbersToPutAway[preAssignedInventoryNumber] = itemToPutAway.InventoryNumbersToPutAway[preAssignedInventoryNumber] + quantityToPutAway;
                    }

                    if (!string.IsNullOrWhiteSpace(LicensePlateNumber))
                    {
                        PreAssignedInventoryNumber pIVN = null;

                        if (IsLotItem)
                        {
                            pIVN = itemToPutAway.InventoryNumbersOnLicensePlatesToPutAway[LicensePlateNumber].Keys.FirstOrDefault(x => x.Name.Equals(LotNumber));
                        }
                        else if (IsSerialItem)
                        {
                            pIVN = itemToPutAway.InventoryNumbersOnLicensePlatesToPutAway[LicensePlateNumber].Keys.FirstOrDefault(x => x.Name.Equals(SerialNumber));
                        }

                        if (pIVN != null)
                        {
                            itemToPutAway.InventoryNumbersOnLicensePlatesToPutAway[LicensePlateNumber][pIVN] = itemToPutAway.InventoryNumbersOnLicensePlatesToPutAway[LicensePlateNumber][pIVN] + quantityToPutAway;
                        }
                    }
                }
            }

            loggingService.LogEvent("ItemPutawayPageViewModel", "Current put away quantites for item " + itemToPutAway.InventoryItem.Name + " after put away operation. Put Away: " + itemToPutAway.PutAway + " Remaining: " + itemToPutAway.Remaining, 0);

            // The source bin's cached stock is reduced through the shared helper, with the unit,
            // the inventory number and 6 decimal places. The status list below is rebuilt
            // afterwards because it rereads bin quantities.
            ApplicationCommon.ReduceAvailableBinQuantity(itemToPutAway.InventoryItem, sourceBin, SelectedUnitOfMeasure, inventoryNumber, 6, quantityToPutAway);
            UpdateSuggestion();

            if (ShowInventoryStatusControls == true)
            {
                UpdateAvailableInventoryStatuses();
            }

            // Standard mode clears the plate, bin, quantity and lot for the next entry. Fast-scan
            // mode keeps them, so the next complete scan puts away again with the same bin and
            // quantity. The serial is always cleared, since a serial already recorded is refused.
            if (configurationService.CompanyConfiguration.PutAwayConfiguration.ScanningMode == PutAwayConfiguration.StandardScanningMode)
            {
                LicensePlateNumber = string.Empty;
                EnteredBin = string.Empty;
                QuantityToPutAway = string.Empty;
                lotNumber = string.Empty;
            }

            SerialNumber = string.Empty;

            if (ShowLicensePlateNumber == true)
            {
                UpdateUIForRemainingOnLP();
            }

            RaisePropertyChanged("EnteredBin");
            RaisePropertyChanged("QuantityPutAway");
            RaisePropertyChanged("QuantityRemaining");
            RaisePropertyChanged("QuantityToPutAway");
            RaisePropertyChanged("PutAwaySuggestion");
            RaisePropertyChanged("LotNumber");
            RaisePropertyChanged("SerialNumber");
            RaisePropertyChanged("LicensePlateNumber");
            RaisePropertyChanged("LicensePlateRequired");
            PutAwayCommand.RaiseCanExecuteChanged();

            messageService.Show("Item Put Away");

            // While stock remains, focus moves to the next empty field; once nothing remains, the
            // page closes.
            if (itemToPutAway.Remaining > 0)
            {
                SetControlFocus();
            }
            else
            {
                await NavigateToPreviousPage(null);
            }
        }

        /// <summary>
        /// Builds the hint text. While stock remains, each pre-assigned lot or serial whose counter
        /// is below its quantity overwrites the text, so the last unfinished one in enumeration
        /// order is shown. A lot with 10 assigned and 4 done gives "Put Away 6 of lot ...". If none
        /// applies, the generic remaining-quantity hint is used; both need suggestedBinName. When
        /// nothing remains, the finished text is set only if the item has no put-away unit.
        /// </summary>
        private void UpdateSuggestion()
        {
            if (itemToPutAway.Remaining > 0)
            {
                PutAwaySuggestion = "";

                if (itemToPutAway.InventoryNumbersToPutAway.Count > 0)
                {
                    foreach (PreAssignedInventoryNumber preAssignedInventoryNumber in itemToPutAway.InventoryNumbersToPutAway.Keys)
                    {
                        if (itemToPutAway.InventoryNumbersToPutAway[preAssignedInventoryNumber] < preAssignedInventoryNumber.Quantity)
                        {
                            if (!string.IsNullOrWhiteSpace(suggestedBinName))
                            {
                                if (IsLotItem == true)
                                {
                                    PutAwaySuggestion = @"Put Away " + (preAssignedInventoryNumber.Quantity - itemToPutAway.InventoryNumbersToPutAway[preAssignedInventoryNumber]) + @" of lot " + preAssignedInventoryNumber.Name + @" for item " + ItemName + @" in bin: " + suggestedBinName;
                                }
                                else
                                {
                                    PutAwaySuggestion = @"Put Away serial number " + preAssignedInventoryNumber.Name + @" for item " + ItemName + @" in bin: " + suggestedBinName;
                                }
                            }
                        }
                    }
                }

                if (string.IsNullOrWhiteSpace(PutAwaySuggestion))
                {
                    if (!string.IsNullOrWhiteSpace(suggestedBinName))
                    {
                        PutAwaySuggestion = @"Put Away " + QuantityRemaining + @" of " + ItemName + @" in bin: " + suggestedBinName;
                    }
                }
            }
            else
            {
                if (itemToPutAway.PutAwayUnitOfMeasure == null)
                {
                    PutAwaySuggestion = "Finished putting item " + itemToPutAway.InventoryItem.Name + " away.";
                }
            }
        }

        /// <summary>
        /// Opens the item detail page read-only for this item. It passes the location cache and,
        /// when known, the list of alternate lookups.
        /// </summary>
        private async void ShowItemDetail()
        {
            var navigationParameters = new NavigationParameters();
            navigationParameters.Add("SelectedItem", itemToPutAway.InventoryItem);
            navigationParameters.Add("CanEditItemInventory", false);
            navigationParameters.Add("ItemLocations", itemLocations);
            navigationParameters.Add("CanLookupNewItem", false);

            if (allAlternateLookups != null)
            {
                navigationParameters.Add("AlternateLookupsList", allAlternateLookups);
            }

            await NavigateToNewPage("ItemDetailPage", navigationParameters);
        }

        /// <summary>
        /// Switches between the operation list and the entry controls. Returning to the entries
        /// requests focus on the next empty field.
        /// </summary>
        private void ToggleOperationListVisibility()
        {
            if (ShowPutawayOperationList == true)
            {
                ShowPutawayOperationList = false;
                ShowDataCollectionControls = true;
            }
            else
            {
                ShowPutawayOperationList = true;
                ShowDataCollectionControls = false;
            }

            RaisePropertyChanged("ShowPutawayOperationList");
            RaisePropertyChanged("ShowDataCollectionControls");

            if (ShowDataCollectionControls == true)
            {
                SetControlFocus();
            }
        }

        /// <summary>
        /// Acts only when the item has an image, so the menu never offers to show one that does not
        /// exist.
        /// </summary>
        private void ToggleImageVisibilty()
        {
            if (ItemImageSource != null)
            {
                if (ImageVisible == true)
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
        /// Rebuilds the from-status choices from the source bin. It does nothing when the item has
        /// a fixed Status, or, for lot items, until a lot is entered. Otherwise each cached bin in
        /// locationID with the source bin ID and a positive quantity adds its status once,
        /// deduplicated by InternalID.
        /// </summary>
        private void UpdateAvailableInventoryStatuses()
        {
            bool doUpdate = false;
            string inventoryNumber = "";
            Location location = null;

            if (itemToPutAway.Status == null)
            {
                if (IsLotItem == true)
                {
                    if (!String.IsNullOrWhiteSpace(LotNumber))
                    {
                        doUpdate = true;
                    }
                }
                else
                {
                    doUpdate = true;
                }
            }

            if (doUpdate == true)
            {
                PutAwayInventoryStatuses.Clear();
                location = itemLocations.FirstOrDefault(x => x.InternalID == locationID);

                if (location != null)
                {
                    foreach (Bin bin in location.GetBinsForItem(itemToPutAway.InventoryItem.InternalID))
                    {
                        if (bin.InternalID == putAwayBinInternalID)
                        {
                            if (bin.BinData[itemToPutAway.InventoryItem.InternalID].QuantityAvailable > 0)
                            {
                                if (!String.IsNullOrWhiteSpace(inventoryNumber))
                                {
                                    if (bin.BinData[itemToPutAway.InventoryItem.InternalID].InventoryNumbers.Any(x => x.Name.Equals(inventoryNumber)))
                                    {
                                        if (!PutAwayInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID))
                                        {
                                            PutAwayInventoryStatuses.Add(bin.InventoryStatus);
                                        }
                                    }
                                }
                                else
                                {
                                    if (!PutAwayInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID))
                                    {
                                        PutAwayInventoryStatuses.Add(bin.InventoryStatus);
                                    }
                                }
                            }
                        }
                    }

                    // With exactly one status, it is selected automatically, the to-status is set
                    // to the matching entry of AvailableInventoryStatuses, and the picker is
                    // locked. setAutoFocus is off around the two setters so focus is requested
                    // once afterwards. Several statuses unlock the picker. None locks it, which
                    // SetControlFocus treats as an invalid lot for lot items.
                    if (PutAwayInventoryStatuses.Count == 1)
                    {
                        setAutoFocus = false;
                        SelectedPutAwayStatus = PutAwayInventoryStatuses.First();
                        SelectedToStatus = AvailableInventoryStatuses.FirstOrDefault(x => x.InternalID == SelectedPutAwayStatus.InternalID);
                        CanChangeInventoryStatus = false;

                        RaisePropertyChanged("SelectedPutAwayStatus");
                        RaisePropertyChanged("SelectedToStatus");
                        RaisePropertyChanged("CanChangeInventoryStatus");
                        setAutoFocus = true;
                        SetControlFocus();
                    }
                    else if (PutAwayInventoryStatuses.Count > 1)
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

        /// <summary>
        /// Handles scanner and camera scans. Scans are ignored while a dialog is up. Configured
        /// trigger barcodes are consumed, and Cancel or Complete closes the page. A scan can name
        /// its target control, which overrides the tracked focus. The rest is queued with
        /// Device.BeginInvokeOnMainThread, where bound properties are changed.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (DialogShown || pageDialogShown)
            {
                return;
            }

            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out var barcodeAction))
            {
                if (barcodeAction == "Cancel" || barcodeAction == "Complete")
                {
                    Done();
                }

                return;
            }

            if (barcodeScanData.UseSourceControlID)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                string itemId;
                string lot;
                string serial;

                // A multi-part barcode supplies separate item, lot and serial parts. It fills an
                // empty lot or serial field whatever has focus. A plain barcode serves as all
                // three parts.
                if (barcodeScanData.MultiPartData != null)
                {
                    itemId = barcodeScanData.MultiPartData.ItemIdentifier;
                    lot = barcodeScanData.MultiPartData.LotNumber;
                    serial = barcodeScanData.MultiPartData.SerialNumber;

                    if (IsLotItem && !string.IsNullOrWhiteSpace(barcodeScanData.MultiPartData.LotNumber))
                    {
                        if (string.IsNullOrWhiteSpace(lotNumber))
                        {
                            lotNumber = barcodeScanData.MultiPartData.LotNumber;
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

                // The scan goes into the focused field: bin (0), lot (1), serial (2), quantity (5)
                // or plate (6). The status pickers (3, 4) and no focus (-1) take nothing. Bin,
                // quantity and plate take the raw barcode text, not the multi-part item part.
                switch (controlWithFocus)
                {
                    case 0:
                        EnteredBin = barcodeScanData.BarcodeData;
                        RaisePropertyChanged("EnteredBin");
                        break;
                    case 1:
                        if (lotNumber != lot)
                        {
                            lotNumber = lot;
                            RaisePropertyChanged("LotNumber");
                        }
                        break;
                    case 2:
                        if (SerialNumber != serial)
                        {
                            SerialNumber = serial;
                            RaisePropertyChanged("SerialNumber");
                        }
                        break;
                    case 5:
                        QuantityToPutAway = barcodeScanData.BarcodeData;
                        RaisePropertyChanged("QuantityToPutAway");
                        break;
                    case 6:
                        LicensePlateNumber = barcodeScanData.BarcodeData;
                        RaisePropertyChanged("LicensePlateNumber");
                        break;
                }

                // If no field is left empty, the scan completes the entry while stock remains. In
                // fast-scan mode, a non-serial item is put away only when
                // ValidateInventoryItemBarcodeScan accepts the item part or the scanned lot equals
                // the current lot. Serial items, and standard mode, always go on to PutAway.
                if (!SetControlFocus())
                {
                    if (itemToPutAway.Remaining > 0)
                    {
                        if (configurationService.CompanyConfiguration.PutAwayConfiguration.ScanningMode == PutAwayConfiguration.FastScanScanningMode)
                        {
                            if (!itemToPutAway.InventoryItem.IsSerialItem)
                            {
                                if (ApplicationCommon.ValidateInventoryItemBarcodeScan(itemId, 0, itemToPutAway.InventoryItem, alternateLookup) == true || lot == lotNumber)
                                {
                                    PutAway();
                                }
                            }
                            else
                            {
                                PutAway();
                            }
                        }
                        else
                        {
                            PutAway();
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Tracks the focused control. A lost-focus event sets -1, so a following scan fills no
        /// field.
        /// </summary>
        private void ControlFocused((int controlID, bool focused) eventData)
        {
            if (eventData.focused == true)
            {
                controlWithFocus = eventData.controlID;
            }
            else
            {
                controlWithFocus = -1;
            }
        }

        /// <summary>
        /// A field reported its entry complete, so focus advances. If nothing is left to fill, the
        /// put-away runs. The control ID is not used.
        /// </summary>
        private void ControlEntryComplete(int controlID)
        {
            if (!SetControlFocus())
            {
                PutAway();
            }
        }

        /// <summary>
        /// Requests focus on the first field still missing and returns true. It returns false when
        /// everything needed is present, which the callers take as the signal to run PutAway. The
        /// order is required plate (6), bin (0), lot (1) or serial (2), from-status (3), to-status
        /// (4), then quantity (5, non-serial only). It always returns false while setAutoFocus is
        /// off.
        /// </summary>
        public bool SetControlFocus()
        {
            if (setAutoFocus == false)
            {
                return false;
            }

            bool controlHasFocus = false;

            if (LicensePlateRequired == true)
            {
                if (string.IsNullOrWhiteSpace(LicensePlateNumber))
                {
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((6, true));
                    controlHasFocus = true;
                }
            }

            if (!controlHasFocus)
            {
                if (string.IsNullOrWhiteSpace(EnteredBin))
                {
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                    controlHasFocus = true;
                }
            }

            if (!controlHasFocus)
            {
                if (IsLotItem)
                {
                    if (string.IsNullOrWhiteSpace(LotNumber))
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                        controlHasFocus = true;
                    }
                }
                else if (IsSerialItem)
                {
                    if (string.IsNullOrWhiteSpace(SerialNumber))
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                        controlHasFocus = true;
                    }
                }
            }

            if (!controlHasFocus)
            {
                if (ShowInventoryStatusControls == true)
                {
                    // An empty from-status list for a lot item means the lot was not found in the
                    // location's bins, so the lot is reset. The from-status picker is focused only
                    // while no status is selected and AvailableInventoryStatuses has more than one
                    // entry.
                    if (IsLotItem && PutAwayInventoryStatuses.Count() == 0)
                    {
                        ResetFocusForInvalidLotNumber();
                        controlHasFocus = true;
                    }

                    if (!controlHasFocus)
                    {
                        if (SelectedPutAwayStatus == null)
                        {
                            if (AvailableInventoryStatuses.Count() > 1)
                            {
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
                                controlHasFocus = true;
                            }
                        }
                    }
                }
            }

            if (!controlHasFocus)
            {
                if (ShowToInventoryStatusControls == true)
                {
                    if (SelectedToStatus == null)
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((4, true));
                        controlHasFocus = true;
                    }
                }
            }

            if (!controlHasFocus)
            {
                if (string.IsNullOrWhiteSpace(QuantityToPutAway) && IsNonSerial)
                {
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((5, true));
                    controlHasFocus = true;
                }
            }

            return controlHasFocus;
        }

        /// <summary>
        /// SetControlFocus does not await this, so it returns true before the alert closes. The lot
        /// is then cleared through its setter, where an empty value skips the lookup.
        /// </summary>
        private async void ResetFocusForInvalidLotNumber()
        {
            await ShowAlertDialog("Invalid Lot Number", "The entered lot number is not a valid lot number.", "Ok");

            LotNumber = "";
            RaisePropertyChanged("LotNumber");
            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
        }

        /// <summary>
        /// Reruns PutAway with the current field values for the recorded operation, then resets it
        /// to None. Both cases behave the same, and None ignores the event.
        /// </summary>
        private void ServerReconnect()
        {
            switch (lastServerOperation)
            {
                case ServerOperation.ValidateInventoryNumber:
                    {
                        PutAway();

                        lastServerOperation = ServerOperation.None;
                    }
                    break;
                case ServerOperation.ValidateBin:
                    {
                        PutAway();

                        lastServerOperation = ServerOperation.None;
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the preferred-bin page for this item. OnNavigatedTo handles a PreferredBin and
        /// LocationID pair whenever navigation brings them.
        /// </summary>
        private async void SetPreferredBin()
        {
            var navigationParameters = new NavigationParameters();
            navigationParameters.Add("SelectedItem", itemToPutAway.InventoryItem);

            await NavigateToNewPage("SetPreferredBin", navigationParameters);
        }

        /// <summary>
        /// Camera scan results arrive in the dialog result and then go through the same path as
        /// hardware scans. Base handling runs first.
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
        /// Decides whether the plate field is shown, editable and required, from the plate
        /// balances. With one plate, a balance of 0 hides the field. If Remaining is above the
        /// balance (10 against 4), the field is optional because loose stock exists. Otherwise (4
        /// against 4) the plate is filled in, locked and required. Several plates follow the same
        /// rule on their total without filling anything in, and no plates gives a total of 0, which
        /// hides the field.
        /// </summary>
        private void UpdateUIForRemainingOnLP()
        {
            ShowLicensePlateNumber = true;
            CanEnterLicensePlateNumber = true;

            if (itemToPutAway.RemainingOnLicensePlates.Count == 1)
            {
                double quantity = 0;
                quantity = itemToPutAway.RemainingOnLicensePlates.First().Value;

                if (quantity == 0)
                {
                    LicensePlateRequired = false;
                    ShowLicensePlateNumber = false;
                    CanEnterLicensePlateNumber = false;
                }
                else if (itemToPutAway.Remaining > quantity)
                {
                    LicensePlateRequired = false;
                }
                else
                {
                    LicensePlateNumber = itemToPutAway.RemainingOnLicensePlates.First().Key;
                    CanEnterLicensePlateNumber = false;
                    LicensePlateRequired = true;
                }
            }
            else
            {
                double totalQuantityOnPlates = 0;

                foreach (KeyValuePair<string, double> kvp in itemToPutAway.RemainingOnLicensePlates)
                {
                    totalQuantityOnPlates += kvp.Value;
                }

                if (totalQuantityOnPlates == 0)
                {
                    LicensePlateRequired = false;
                    ShowLicensePlateNumber = false;
                    CanEnterLicensePlateNumber = false;
                }
                else if (itemToPutAway.Remaining > totalQuantityOnPlates)
                {
                    LicensePlateRequired = false;
                }
                else
                {
                    LicensePlateRequired = true;
                }
            }

            RaisePropertyChanged("LicensePlateNumber");
            RaisePropertyChanged("ShowLicensePlateNumber");
            RaisePropertyChanged("CanEnterLicensePlateNumber");
            RaisePropertyChanged("LicensePlateRequired");
        }

        /// <summary>
        /// Reads the put-away context from navigation parameters; keys that are absent leave fields
        /// at their defaults. Most of the setup hangs on SelectedItem. The public state is
        /// announced in one batch of notifications at the end.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            parameters.TryGetValue("LocationID", out locationID);
            parameters.TryGetValue("ItemLocations", out itemLocations);
            parameters.TryGetValue("BinInternalID", out putAwayBinInternalID);
            parameters.TryGetValue("AlternateLookup", out alternateLookup);
            parameters.TryGetValue("AlternateLookupsList", out allAlternateLookups);

            if (parameters.TryGetValue("BinToPutAwayTo", out string binName))
            {
                suggestedBinName = binName;
            }

            if (parameters.TryGetValue("SelectedItem", out ItemPutAwayModel item))
            {
                itemToPutAway = item;
                ItemName = itemToPutAway.InventoryItem.Name;
                ItemDescription = itemToPutAway.InventoryItem.Description;

                (ImageSource imageSource, int width, int height) imageData = ApplicationCommon.GetImageSourceFromInventoryItem(itemToPutAway.InventoryItem, loggingService);
                var imageSource = imageData.imageSource;
                var itemImageWidth = imageData.width;
                var itemImageHeight = imageData.height;

                if (imageSource != null)
                {
                    ItemImageSource = imageSource;
                    ItemImageWidth = itemImageWidth;
                    ItemImageHeight = itemImageHeight;
                    ImageVisible = true;
                }
                else
                {
                    ImageVisible = false;
                }

                IsLotItem = itemToPutAway.InventoryItem.IsLotItem;
                IsSerialItem = itemToPutAway.InventoryItem.IsSerialItem;

                if (IsSerialItem == false)
                {
                    IsNonSerial = true;
                }

                foreach (PutAwayOperationModel p in itemToPutAway.PutAwayOperations)
                {
                    PutAwayOperations.Add(p);
                }

                // A fixed put-away unit is shown but cannot be changed. The starting unit is that
                // unit, or the alternate lookup's unit when one is present. If the item lists no
                // units, the put-away unit is offered alone. Otherwise, when the item has a stock
                // unit, non-serial items may change units, starting at the stock unit or the
                // lookup's unit. The field is written directly so that UpdateSuggestion builds the
                // text later.
                if (itemToPutAway.PutAwayUnitOfMeasure != null)
                {
                    HasUnitOfMeasure = true;
                    CanSelectUnitOfMeasure = false;

                    if (itemToPutAway.InventoryItem.AvailableUnitOfMeasures.Count > 0)
                    {
                        AvailableUnitsOfMeasure = new List<UnitOfMeasure>(itemToPutAway.InventoryItem.AvailableUnitOfMeasures);

                        if (alternateLookup == null)
                        {
                            selectedUnitOfMeasure = AvailableUnitsOfMeasure.FirstOrDefault(x => x.InternalID == itemToPutAway.PutAwayUnitOfMeasure.InternalID);
                        }
                        else
                        {
                            selectedUnitOfMeasure = AvailableUnitsOfMeasure.FirstOrDefault(x => x.InternalID == alternateLookup.UnitOfMeasure.InternalID);
                        }
                    }
                    else
                    {
                        AvailableUnitsOfMeasure = new List<UnitOfMeasure> { itemToPutAway.PutAwayUnitOfMeasure };
                        selectedUnitOfMeasure = AvailableUnitsOfMeasure.First();
                    }
                }
                else if (itemToPutAway.StockUnitOfMeasure != null)
                {
                    HasUnitOfMeasure = true;
                    CanSelectUnitOfMeasure = !itemToPutAway.InventoryItem.IsSerialItem;

                    AvailableUnitsOfMeasure = new List<UnitOfMeasure>(itemToPutAway.InventoryItem.AvailableUnitOfMeasures);

                    if (alternateLookup == null)
                    {
                        selectedUnitOfMeasure = AvailableUnitsOfMeasure.FirstOrDefault(x => x.InternalID == itemToPutAway.StockUnitOfMeasure.InternalID);
                    }
                    else
                    {
                        selectedUnitOfMeasure = AvailableUnitsOfMeasure.FirstOrDefault(x => x.InternalID == alternateLookup.UnitOfMeasure.InternalID);
                    }
                }

                // setAutoFocus stays off while statuses are set up, so the status setters do not
                // move focus midway; it is restored and focus requested once at the end. Serial
                // items with real-time validation hide the from-status controls; PutAway takes a
                // serial's from-status from its source bin in any case.
                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled == true)
                {
                    setAutoFocus = false;

                    if (IsSerialItem == true)
                    {
                        CanChangeInventoryStatus = false;

                        if (configurationService.CompanyConfiguration.GeneralConfiguration.RealTimeSerialNumberValidation == true)
                        {
                            ShowInventoryStatusControls = false;
                        }
                        else
                        {
                            ShowInventoryStatusControls = true;
                        }
                    }
                    else
                    {
                        ShowInventoryStatusControls = true;
                    }

                    // A fixed item status becomes the only choice and is locked. Otherwise the
                    // choices come from the source bin through UpdateAvailableInventoryStatuses.
                    if (itemToPutAway.Status == null)
                    {
                        UpdateAvailableInventoryStatuses();
                    }
                    else
                    {
                        CanChangeInventoryStatus = false;
                        PutAwayInventoryStatuses.Add(itemToPutAway.Status);
                        SelectedPutAwayStatus = PutAwayInventoryStatuses.First();
                        RaisePropertyChanged("SelectedPutAwayStatus");
                    }

                    if (configurationService.UserConfiguration.CanChangeInventoryStatus == true)
                    {
                        ShowToInventoryStatusControls = true;
                    }

                    if (parameters.TryGetValue("AvailableInventoryStatuses", out IEnumerable<InventoryStatus> av))
                    {
                        foreach (InventoryStatus availableInventoryStatus in av)
                        {
                            AvailableInventoryStatuses.Add(availableInventoryStatus);
                        }
                    }

                    // Matched again here because AvailableInventoryStatuses was still empty when
                    // UpdateAvailableInventoryStatuses tried the same lookup.
                    if (SelectedPutAwayStatus != null)
                    {
                        SelectedToStatus = AvailableInventoryStatuses.FirstOrDefault(x => x.InternalID == SelectedPutAwayStatus.InternalID);
                        RaisePropertyChanged("SelectedToStatus");
                    }

                    setAutoFocus = true;
                    SetControlFocus();
                }

                // With plate balances, the plate field follows UpdateUIForRemainingOnLP. Without
                // any, it is hidden and emptied.
                if (itemToPutAway.RemainingOnLicensePlates.Any())
                {
                    UpdateUIForRemainingOnLP();
                }
                else
                {
                    LicensePlateNumber = string.Empty;
                    ShowLicensePlateNumber = false;
                    CanEnterLicensePlateNumber = false;
                }

                UpdateSuggestion();
            }

            if (parameters.TryGetValue("WalkRouteGenerator", out WalkRouteGenerator generator))
            {
                walkRouteGenerator = generator;
            }

            // Default quantity. Fast-scan mode without a lookup uses 1. With an alternate lookup,
            // its quantity is used, capped at Remaining: a lookup of 12 with 5 remaining gives
            // "5".
            if (alternateLookup == null)
            {
                if (configurationService.CompanyConfiguration.PutAwayConfiguration.ScanningMode == PutAwayConfiguration.FastScanScanningMode)
                {
                    QuantityToPutAway = "1";
                }
            }
            else
            {
                if (alternateLookup.Quantity > item.Remaining)
                {
                    QuantityToPutAway = item.Remaining.ToString();
                }
                else
                {
                    QuantityToPutAway = alternateLookup.Quantity.ToString();
                }
            }

            // Lot and serial already parsed from the scan that opened the page. The lot field is
            // written directly, so no status lookup runs.
            if (parameters.TryGetValue("ParsedBarcodeData", out ParsedBarcodeData barcodeData))
            {
                lotNumber = barcodeData.LotNumber;
                SerialNumber = barcodeData.SerialNumber;
                RaisePropertyChanged("LotNumber");
                RaisePropertyChanged("SerialNumber");
            }

            // Fast-scan mode locks the quantity entry, leaving the default in place.
            if (configurationService.CompanyConfiguration.PutAwayConfiguration.ScanningMode == PutAwayConfiguration.FastScanScanningMode)
            {
                CanEnterQuantity = false;
            }
            else
            {
                CanEnterQuantity = true;
            }

            PutAwayCommand.RaiseCanExecuteChanged();

            // Lists the other bins of type None holding the item, across all locations, for the
            // tap-to-fill list. Quantities are cached stock-unit figures, with the stock unit name
            // added when the item has units.
            if ((itemLocations != null) && (itemLocations.Count() > 0))
            {
                foreach (Location itemLocation in itemLocations)
                {
                    foreach (Bin putAwaySource in itemLocation.GetBinsForItem(item.InventoryItem.InternalID))
                    {
                        if ((putAwaySource.InternalID != putAwayBinInternalID) && (putAwaySource.BinType == Bin.BinTypes.None))
                        {
                            var data = new ItemLocationListViewModel();
                            data.LocationName = putAwaySource.BinName;
                            data.Status = putAwaySource.InventoryStatus;
                            data.QuantityAvailable = putAwaySource.BinData[item.InventoryItem.InternalID].QuantityAvailable.ToString();

                            if (HasUnitOfMeasure)
                            {
                                data.QuantityAvailable = data.QuantityAvailable + " " + item.InventoryItem.StockUnitOfMeasure.UnitName;
                            }

                            InventoryData.Add(data);
                        }
                    }
                }
            }

            RaisePropertyChanged("ItemName");
            RaisePropertyChanged("ItemDescription");
            RaisePropertyChanged("ItemImageSource");
            RaisePropertyChanged("ImageVisible");
            RaisePropertyChanged("QuantityPutAway");
            RaisePropertyChanged("QuantityRemaining");
            RaisePropertyChanged("IsNonSerial");
            RaisePropertyChanged("ShowInventoryStatusControls");
            RaisePropertyChanged("CanChangeInventoryStatus");
            RaisePropertyChanged("ShowToInventoryStatusControls");
            RaisePropertyChanged("IsLotItem");
            RaisePropertyChanged("IsSerialItem");
            RaisePropertyChanged("HasUnitOfMeasure");
            RaisePropertyChanged("AvailableUnitsOfMeasure");
            RaisePropertyChanged("CanSelectUnitOfMeasure");
            RaisePropertyChanged("SelectedUnitOfMeasure");
            RaisePropertyChanged("PutAwaySuggestion");
            RaisePropertyChanged("LicensePlateNumber");
            RaisePropertyChanged("ShowLicensePlateNumber");
            RaisePropertyChanged("CanEnterLicensePlateNumber");
            RaisePropertyChanged("LicensePlateRequired");
            RaisePropertyChanged("QuantityToPutAway");
            RaisePropertyChanged("CanEnterQuantity");
            RaisePropertyChanged("ItemImageWidth");
            RaisePropertyChanged("ItemImageHeight");
        }

        /// <summary>
        /// Subscriptions are made only on forward or back navigation, and each token is queued on
        /// ApplicationCommon.ViewModelEventSubscriptionTokens. The hardware scan event is skipped
        /// when the camera scanner is enabled; camera results come through DialogClosed instead.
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
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
            }

            // A preferred bin brought by navigation gets a BinData for this item flagged
            // IsPreferred and is registered with the walk route. Every cached bin holding the item
            // is then unflagged. Afterwards the same-named bin in that location is flagged, or the
            // new bin is added with its flag, creating the location if missing. The suggestion
            // then names the new bin.
            if (parameters.TryGetValue("PreferredBin", out Bin newPreferredBin) && parameters.TryGetValue("LocationID", out int preferredBinLocationId))
            {
                newPreferredBin.BinData.Add(itemToPutAway.InventoryItem.InternalID, new BinData { IsPreferred = true });
                walkRouteGenerator.AddItemBin(itemToPutAway.InventoryItem, preferredBinLocationId, "", newPreferredBin);

                foreach (Location location in itemLocations)
                {
                    foreach (Bin bin in location.Bins)
                    {
                        if (bin.BinData.TryGetValue(itemToPutAway.InventoryItem.InternalID, out BinData binData))
                        {
                            binData.IsPreferred = false;
                        }
                    }
                }

                Location itemLocation = itemLocations.FirstOrDefault(x => x.InternalID == preferredBinLocationId);

                if (itemLocation == null)
                {
                    itemLocation = new Location();
                    itemLocations.Add(itemLocation);
                }

                Bin preferredBin = itemLocation.Bins.FirstOrDefault(x => x.BinName == newPreferredBin.BinName);

                if (preferredBin == null)
                {
                    preferredBin = newPreferredBin;
                    itemLocation.Bins.Add(preferredBin);
                }
                else
                {
                    preferredBin.BinData[itemToPutAway.InventoryItem.InternalID].IsPreferred = true;
                }

                suggestedBinName = newPreferredBin.BinName;

                UpdateSuggestion();
                RaisePropertyChanged("PutAwaySuggestion");
            }

            // Focus is requested on every navigation, so returning from another page resumes at
            // the next empty field.
            SetControlFocus();
        }
    }
}
