/*
 * Runs the single-item move screen, where the user enters a source bin or location, optional from
 * and to inventory statuses, a destination, a lot or serial, a unit and a quantity; each valid
 * entry is queued as a MoveOperationModel in MoveOperations. Initialize reads the navigation
 * parameters and sets up the source, statuses, units and lists, and OnNavigatedTo then subscribes
 * to scan, focus, entry-complete and reconnect events. Scans and finished entries fill the focused
 * field and call SetControlFocus, which moves focus to the next empty field or, once every field
 * is filled, runs AddMove. AddMove validates the entry, deducts the quantity from the cached
 * source bin, and then merges the entry into an existing operation or adds a new one;
 * EditMoveOperation and RemoveMoveOperation give that quantity back. CommitMoves groups the
 * operations into one MoveSubmitMessage, and lastServerOperation lets a closed connection replay
 * bin validation or the submit when the server reconnects.
 */
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Implements Prism's IInitialize, so Initialize receives the navigation parameters before
    /// OnNavigatedTo runs and requests focus on the first empty field.
    /// </summary>
    public class ItemMovePageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// ID of the entry control that last reported gaining focus, or -1 when none.
        /// BarcodeScanned switches on it to choose which field a scan fills: 0 move-from bin, 2
        /// move-to bin, 4 lot, 5 serial, 6 quantity. These match the IDs that SetControlFocus and
        /// AddMove publish for those fields.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// Backing field that Initialize (through TryGetValue) and EditMoveOperation write
        /// directly. Bin lookups compare it with string.Equals, which is ordinal and
        /// case-sensitive, so a bin typed as "a1" does not match one named "A1".
        /// </summary>
        private string moveFromBin;
        /// <summary>
        /// Quantity entered for the current move, in the selected unit when the item has units. A
        /// value of 0 means nothing was entered. AddMove overwrites it with 1 for serial items just
        /// before the move is recorded, and sets it back to 0 after each successful move.
        /// </summary>
        private double moveQuantity;
        /// <summary>
        /// Remembers which network step stopped because the connection was closed, so
        /// ServerReconnect can rerun AddMove or CommitMoves; ServerReconnect sets it back to None
        /// after starting the retry.
        /// </summary>
        private ServerOperation lastServerOperation;
        private bool navigatedFromMultiItemMovePage;
        /// <summary>
        /// Bin types passed to ValidateEnteredBin whenever a destination bin has to be checked with
        /// the server.
        /// </summary>
        private string[] binTypesToExclude;
        private InventoryItem inventoryItem;
        private Location moveFromLocation;
        /// <summary>
        /// Location objects that have already received moves in this session, each holding the
        /// destination bins used. AddMove searches this cache before asking the server and adds any
        /// new destination to it, so later moves to the same place reuse the same Location and Bin
        /// instances. MoveToLocations, by contrast, holds only the names shown in the picker.
        /// </summary>
        private List<Location> moveToLocations;
        private UnitOfMeasure selectedUnitOfMeasure;
        private ItemLocationListViewModel selectedInventoryData;
        /// <summary>
        /// License plates from navigation. While this is null, available quantity is read straight
        /// from the bin's BinData; otherwise it comes from
        /// ApplicationCommon.GetRemainingQuantityInBin.
        /// </summary>
        private IEnumerable<LicensePlate> licensePlatesWithItem;
        private InventoryStatus fromInventoryStatus;
        private InventoryStatus toInventoryStatus;
        private string selectedMoveToLocation;
        private readonly IMessageService messageService;

        /// <summary>
        /// Kept opposite to ShowMoveOperationList by ToggleOperationListVisibility and
        /// EditMoveOperation, so the entry controls and the operation list are not shown together.
        /// </summary>
        public bool ShowDataCollectionControls { get; private set; } = true;
        /// <summary>
        /// Menu label that ToggleImageVisibility keeps in step with ImageVisible.
        /// </summary>
        public string HideShowImageMenuText { get; private set; } = "Hide Image";

        /// <summary>
        /// Only stores the services, creates empty state and wires the commands; the page gets its
        /// item, source and lists later, in Initialize.
        /// </summary>
        public ItemMovePageViewModel(INavigationService navigationService,
                                     IDataCommunicationService dataCommunicationService,
                                     IDialogService dialogService,
                                     IPageDialogService pageDialogService,
                                     IConfigurationService configurationService,
                                     IEventAggregator eventAggregator,
                                     IMessageService messageService,
                                     ILoggingService loggingService)
            : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            this.messageService = messageService;

            // With -1, a scan that arrives before any focus event matches no case in
            // BarcodeScanned's switch, so it fills nothing and only moves focus or adds the move.
            controlWithFocus = -1;
            binTypesToExclude = new string[] { "Ignore" };

            // The cache and the bound collections are created here so that Initialize and the
            // handlers can add to them without null checks; Initialize may later replace
            // AvailableMoveInventoryStatuses with a new collection.
            moveToLocations = new List<Location>();
            MoveToLocations = new ObservableCollection<string>();
            MoveOperations = new ObservableCollection<MoveOperationModel>();
            AvailableMoveInventoryStatuses = new ObservableCollection<InventoryStatus>();
            InventoryData = new ObservableCollection<ItemLocationListViewModel>();

            ShowMoveOperationListCommand = new DelegateCommand(ToggleOperationListVisibility);
            HideShowImageCommand = new DelegateCommand(ToggleImageVisibility);
            AddMoveCommand = new DelegateCommand(AddMove);
            // The can-execute check reads MoveOperations.Count. For that reason every method that
            // adds or removes operations calls CommitMovesCommand.RaiseCanExecuteChanged
            // afterwards, so the Submit button is refreshed.
            CommitMovesCommand = new DelegateCommand(CommitMoves, CanExecuteCommitMovesCommand);
            EditMoveOperationCommand = new DelegateCommand(EditMoveOperation);
            RemoveMoveOperationCommand = new DelegateCommand(RemoveMoveOperation);
            SetPreferredBinCommand = new DelegateCommand(SetPreferredBin);
            CancelCommand = new DelegateCommand(CancelItemMove);
        }

        #region Public Properties

        public int ItemImageWidth { get; private set; }

        public int ItemImageHeight { get; private set; }

        public bool ShowMoveOperationList { get; private set; }

        public DelegateCommand ShowMoveOperationListCommand { get; private set; }

        public DelegateCommand HideShowImageCommand { get; private set; }

        /// <summary>
        /// Returns null until Initialize assigns inventoryItem.
        /// </summary>
        public string ItemName => inventoryItem?.Name;

        public string ItemDescription => inventoryItem?.Description;

        public ImageSource ItemImageSource { get; private set; }

        public bool ImageVisible { get; private set; }

        /// <summary>
        /// Total of QuantityMoved over all MoveOperations, converted into the selected unit when
        /// the item has units. For example, operations of 2 and 3 in the same unit show 5.
        /// </summary>
        public double QuantityMoved { get; private set; }

        /// <summary>
        /// Quantity in the current source bin, in the selected unit when the item has units.
        /// AddMove rejects any quantity above this value. It is recomputed from the same cached bin
        /// that AddMove passes to ReduceAvailableBinQuantity and that Edit and Remove pass to
        /// AddAvailableBinQuantity.
        /// </summary>
        public double QuantityAvailable { get; private set; }

        /// <summary>
        /// True when navigation supplied SelectedLocation or SelectedBin. In that case AddMove does
        /// not recheck the move-from bin against the location, and does not clear MoveFromBin after
        /// each move.
        /// </summary>
        public bool LocationProvided { get; private set; }

        /// <summary>
        /// Set only for a binned item that was opened with a location but no bin, so the user has
        /// to enter the source bin.
        /// </summary>
        public bool ShowMoveFromBin { get; private set; }

        /// <summary>
        /// Holds the source bin name when a bin was passed in, otherwise the source location name.
        /// Initialize also leaves any bin with this name out of InventoryData.
        /// </summary>
        public string CurrentLocation { get; private set; }

        /// <summary>
        /// True only when more than one destination location is offered. With a single location,
        /// Initialize selects it, and SetControlFocus then skips asking for a location.
        /// </summary>
        public bool CanChangeToLocation { get; private set; }

        /// <summary>
        /// The global status list; Initialize assigns it only when navigation did not supply
        /// AvailableInventoryStatuses.
        /// </summary>
        public IEnumerable<InventoryStatus> AvailableInventoryStatuses { get; private set; }

        /// <summary>
        /// Statuses that exist for the chosen source. It is rebuilt whenever the move-from bin is
        /// left, completed or scanned while statuses are enabled.
        /// </summary>
        public ObservableCollection<InventoryStatus> AvailableMoveInventoryStatuses { get; private set; }

        /// <summary>
        /// False when no configuration service was injected; otherwise it follows the company
        /// setting. Most methods read that setting directly and so depend on configurationService
        /// being present.
        /// </summary>
        public bool InventoryStatusEnabled =>
            configurationService != null && configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled;

        /// <summary>
        /// True only when statuses are enabled and the user's CanChangeInventoryStatus is set. When
        /// it is false, AddMove takes the destination status from FromInventoryStatus instead of
        /// ToInventoryStatus.
        /// </summary>
        public bool ShowToInventoryStatus
        {
            get
            {
                if (configurationService != null)
                {
                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                    {
                        if (configurationService.UserConfiguration.CanChangeInventoryStatus)
                        {
                            return true;
                        }

                        return false;
                    }

                    return false;
                }

                return false;
            }
        }

        /// <summary>
        /// Passes straight through to moveFromBin and raises no change notification, so callers
        /// raise PropertyChanged themselves. Status choices and quantities are refreshed only when
        /// the field loses focus, finishes entry or is scanned.
        /// </summary>
        public string MoveFromBin
        {
            get
            {
                return moveFromBin;
            }

            set
            {
                moveFromBin = value;
            }
        }

        public InventoryStatus FromInventoryStatus
        {
            get
            {
                return fromInventoryStatus;
            }

            set
            {
                fromInventoryStatus = value;

                // Choosing a status only moves focus on. Quantities for that status are
                // recalculated when the status control (ID 1) loses focus, when the unit changes,
                // or after a move.
                if (fromInventoryStatus != null)
                {
                    SetControlFocus();
                }
            }
        }

        public bool CanChangeMoveFromInventoryStatus { get; private set; }

        public string MoveToBin { get; set; }

        public InventoryStatus ToInventoryStatus
        {
            get
            {
                return toInventoryStatus;
            }

            set
            {
                toInventoryStatus = value;
                // Used only as the destination status, and only when ShowToInventoryStatus is
                // true; a non-null value moves focus to the next empty field.
                if (toInventoryStatus != null)
                {
                    SetControlFocus();
                }
            }
        }

        public bool IsBinnedItem { get; private set; }

        public bool ShowToLocationControls { get; private set; }

        public ObservableCollection<string> MoveToLocations { get; private set; }

        public string SelectedMoveToLocation
        {
            get
            {
                return selectedMoveToLocation;
            }

            set
            {
                selectedMoveToLocation = value;

                // Empty or whitespace values do not move focus. Initialize and EditMoveOperation
                // assign through this setter, so SetControlFocus can already run at those points.
                if (!string.IsNullOrWhiteSpace(selectedMoveToLocation))
                {
                    SetControlFocus();
                }
            }
        }

        public string LotNumber { get; set; }

        public bool IsLotItem => inventoryItem != null && inventoryItem.IsLotItem;

        public string SerialNumber { get; set; }

        public bool IsSerialItem => inventoryItem != null && inventoryItem.IsSerialItem;

        public IEnumerable<UnitOfMeasure> AvailableUnitsOfMeasure { get; private set; }

        public bool HasUnitOfMeasure { get; private set; }

        public UnitOfMeasure SelectedUnitOfMeasure
        {
            get
            {
                return selectedUnitOfMeasure;
            }

            set
            {
                selectedUnitOfMeasure = value;
                // A null unit is accepted with no side effects. A real unit first recomputes
                // QuantityAvailable and QuantityMoved in that unit and then moves focus, so the
                // available-quantity check in AddMove compares values in the same unit.
                if (selectedUnitOfMeasure != null)
                {
                    UpdateUIQuantitiesForUnitOfMeasure();
                    SetControlFocus();
                }
            }
        }

        public bool CanSelectUnitOfMeasure { get; private set; }

        public bool NonSerialItem
        {
            get
            {
                if (IsSerialItem)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Zero or negative values show as empty: for example 2.5 shows "2.5", while 0 shows "".
        /// SetControlFocus relies on this to treat the quantity as not yet entered.
        /// </summary>
        public string MoveQuantity
        {
            get
            {
                if (moveQuantity > 0)
                {
                    return moveQuantity.ToString();
                }

                return "";
            }

            set
            {
                // double.TryParse uses the current culture and writes 0 when it fails, so text
                // such as "abc" clears the quantity. No change notification is raised here.
                double.TryParse(value, out moveQuantity);
            }
        }

        //Contains the inventory item locations data displayed in the move item bins list
        public ObservableCollection<ItemLocationListViewModel> InventoryData { get; private set; }

        public ItemLocationListViewModel SelectedInventoryData
        {
            get
            {
                return selectedInventoryData;
            }

            set
            {
                selectedInventoryData = value;

                if (selectedInventoryData != null)
                {
                    // With the company's TouchAndFillInBin setting, tapping a bin row copies the
                    // row's bin name into MoveToBin. Without that setting, or when the selection
                    // is cleared to null, MoveToBin is left as it is.
                    if (configurationService.CompanyConfiguration.PutAwayConfiguration.TouchAndFillInBin)
                    {
                        MoveToBin = selectedInventoryData.LocationName;
                        RaisePropertyChanged("MoveToBin");
                    }
                }
            }
        }

        public DelegateCommand AddMoveCommand { get; private set; }

        public DelegateCommand CommitMovesCommand { get; private set; }

        public ObservableCollection<MoveOperationModel> MoveOperations { get; private set; }

        /// <summary>
        /// The operation chosen in the list; EditMoveOperation and RemoveMoveOperation do nothing
        /// while it is null.
        /// </summary>
        public MoveOperationModel SelectedMoveOperation { get; set; }

        public DelegateCommand EditMoveOperationCommand { get; private set; }

        public DelegateCommand RemoveMoveOperationCommand { get; private set; }

        public DelegateCommand SetPreferredBinCommand { get; private set; }

        public DelegateCommand CancelCommand { get; private set; }

        #endregion // Public Properties

        #region Public Methods

        /// <summary>
        /// Submit is allowed only while at least one operation is queued.
        /// </summary>
        private bool CanExecuteCommitMovesCommand()
        {
            if (MoveOperations.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Toggle between showing and hiding the move operation data list.
        /// </summary>
        private void ToggleOperationListVisibility()
        {
            // The two flags are always set to opposite values, and both are announced afterwards
            // so the view swaps panels in one step.
            if (ShowMoveOperationList == true)
            {
                ShowMoveOperationList = false;
                ShowDataCollectionControls = true;
            }
            else
            {
                ShowMoveOperationList = true;
                ShowDataCollectionControls = false;
            }

            RaisePropertyChanged("ShowMoveOperationList");
            RaisePropertyChanged("ShowDataCollectionControls");
        }

        /// <summary>
        /// Toggle between showing and hiding the inventory item's image.
        /// </summary>
        private void ToggleImageVisibility()
        {
            // With no image loaded, the toggle does nothing and the label keeps its initial text.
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
        /// Recomputes QuantityAvailable and QuantityMoved without converting units. It first finds
        /// the source bin. For a binned item this is the bin named moveFromBin; with statuses
        /// enabled it must also carry FromInventoryStatus. For a non-binned item it is the bin
        /// flagged IsBinForNonBinnedItems, matched on status when statuses are enabled. If no bin
        /// name or no status is set, the result is 0 available.
        /// </summary>
        private void UpdateUIQuantities()
        {
            string value = "";
            Bin bin = null;

            // Requires inventoryItem and moveFromLocation to be set, because both are dereferenced
            // without null checks.
            if (inventoryItem.IsBinnedItem)
            {
                if (!string.IsNullOrWhiteSpace(moveFromBin))
                {
                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                    {
                        if (FromInventoryStatus != null)
                        {
                            // With statuses enabled, several bins can share one name, one per
                            // status, so the loop needs both the name and FromInventoryStatus to
                            // pick a single bin.
                            foreach (Bin binData in moveFromLocation.GetBinsForItem(inventoryItem.InternalID))
                            {
                                if (binData.BinName.Equals(moveFromBin) && binData.InventoryStatus.InternalID == FromInventoryStatus.InternalID)
                                {
                                    bin = binData;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        bin = moveFromLocation.Bins.FirstOrDefault(x => x.BinName.Equals(moveFromBin));
                    }
                }
            }
            else
            {
                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                {
                    if (FromInventoryStatus != null)
                    {
                        bin = moveFromLocation.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == FromInventoryStatus.InternalID);
                    }
                }
                else
                {
                    bin = moveFromLocation.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                }
            }

            if (bin != null)
            {
                // The lot takes precedence over the serial when both are set. The chosen value
                // goes to GetRemainingQuantityInBin together with the license plates, the bin and
                // the item.
                if (!string.IsNullOrWhiteSpace(LotNumber))
                {
                    value = LotNumber;
                }
                else if (!string.IsNullOrWhiteSpace(SerialNumber))
                {
                    value = SerialNumber;
                }
                else
                {
                    value = "";
                }

                if (licensePlatesWithItem == null)
                {
                    // Indexes BinData by item ID without a ContainsKey check, so the bin found
                    // must already hold an entry for this item.
                    QuantityAvailable = bin.BinData[inventoryItem.InternalID].QuantityAvailable;
                }
                else
                {
                    QuantityAvailable = ApplicationCommon.GetRemainingQuantityInBin(licensePlatesWithItem, bin, inventoryItem, value, 6);
                }
            }
            else
            {
                QuantityAvailable = 0;
            }

            // Recomputed from scratch on each call: for example, operations of 2 and 3 give 5,
            // whatever the total was before.
            QuantityMoved = 0;

            foreach (MoveOperationModel moveOperationModel in MoveOperations)
            {
                QuantityMoved += moveOperationModel.QuantityMoved;
            }

            RaisePropertyChanged("QuantityMoved");
            RaisePropertyChanged("QuantityAvailable");
        }

        /// <summary>
        /// Uses the same bin search as UpdateUIQuantities, but expresses both totals in
        /// selectedUnitOfMeasure. The available quantity, taken either from the bin or from the
        /// license-plate remainder, is passed through CalculateUOMQty and rounded to 6 decimal
        /// places.
        /// </summary>
        private void UpdateUIQuantitiesForUnitOfMeasure()
        {
            string value = "";
            Bin bin = null;

            if (inventoryItem.IsBinnedItem)
            {
                if (!string.IsNullOrWhiteSpace(moveFromBin))
                {
                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                    {
                        if (FromInventoryStatus != null)
                        {
                            foreach (Bin binData in moveFromLocation.GetBinsForItem(inventoryItem.InternalID))
                            {
                                if (binData.BinName.Equals(moveFromBin) && binData.InventoryStatus.InternalID == FromInventoryStatus.InternalID)
                                {
                                    bin = binData;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        bin = moveFromLocation.Bins.FirstOrDefault(x => x.BinName.Equals(moveFromBin));
                    }
                }
            }
            else
            {
                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                {
                    if (FromInventoryStatus != null)
                    {
                        bin = moveFromLocation.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == FromInventoryStatus.InternalID);
                    }
                }
                else
                {
                    bin = moveFromLocation.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                }
            }

            if (bin != null)
            {
                if (!string.IsNullOrWhiteSpace(LotNumber))
                {
                    value = LotNumber;
                }
                else if (!string.IsNullOrWhiteSpace(SerialNumber))
                {
                    value = SerialNumber;
                }
                else
                {
                    value = "";
                }

                if (licensePlatesWithItem == null)
                {
                    // Each CalculateUOMQty call passes the quantity, then the selected unit, then
                    // the unit that quantity is recorded in; here that is the item's stock unit.
                    QuantityAvailable = Math.Round(ApplicationCommon.CalculateUOMQty(bin.BinData[inventoryItem.InternalID].QuantityAvailable, selectedUnitOfMeasure,
                                                                                     inventoryItem.StockUnitOfMeasure), 6);
                }
                else
                {
                    QuantityAvailable = Math.Round(ApplicationCommon.CalculateUOMQty(ApplicationCommon.GetRemainingQuantityInBin(licensePlatesWithItem, bin, inventoryItem, value, 6),
                                                                                     selectedUnitOfMeasure, inventoryItem.StockUnitOfMeasure), 6);
                }
            }
            else
            {
                QuantityAvailable = 0;
            }

            QuantityMoved = 0;

            // While no unit is selected, QuantityMoved stays at 0.
            if (selectedUnitOfMeasure != null)
            {
                foreach (MoveOperationModel moveOperationModel in MoveOperations)
                {
                    // Each operation is converted from the unit it was recorded in, and both the
                    // term and the running total are rounded to 6 places. For example, 2 and 3
                    // recorded in the selected unit give 5, with no floating-point tail such as
                    // 4.9999999.
                    QuantityMoved = Math.Round(QuantityMoved, 6) + Math.Round(ApplicationCommon.CalculateUOMQty(moveOperationModel.QuantityMoved, selectedUnitOfMeasure,
                                                                                                                moveOperationModel.SelectedUnitOfMeasure), 6);
                }
            }

            RaisePropertyChanged("QuantityMoved");
            RaisePropertyChanged("QuantityAvailable");
        }

        /// <summary>
        /// Validates the current entry and queues it. The steps run in this order: log a
        /// description; check the source bin, statuses, destination and quantity; resolve or
        /// validate the destination bin; check the lot or serial; deduct from the source bin; make
        /// sure the destination location, bin, data and number exist in moveToLocations; merge into
        /// an existing operation or add a new one; reset the inputs and refresh. Each failed check
        /// shows a dialog, usually clears the field and refocuses it, and returns before any state
        /// changes. Because the method is async void, callers carry on at its first await.
        /// </summary>
        private async void AddMove()
        {
            Location destinationLocation = null;
            Bin destinationBin = null;
            Bin sourceBin = null;
            InventoryNumber inventoryNumber = null;
            MoveOperationModel moveOperationModel = null;
            InventoryStatus newStatus = null;

            // newStatus is the destination status: the chosen To status when the user may change
            // statuses, otherwise the source status, and null while statuses are disabled.
            if (InventoryStatusEnabled)
            {
                if (configurationService.UserConfiguration.CanChangeInventoryStatus)
                {
                    newStatus = ToInventoryStatus;
                }
                else
                {
                    newStatus = FromInventoryStatus;
                }
            }

            string dataEntryString;
            // This branch only builds the log text, which varies by unit, lot, serial or plain
            // item, and status setting. For example, a plain item with statuses off and 3 entered
            // logs "Attempting to move 3 of item X", followed by the route added below.
            if (SelectedUnitOfMeasure != null)
            {
                if (IsLotItem)
                {
                    if (!string.IsNullOrWhiteSpace(LotNumber))
                    {
                        if (InventoryStatusEnabled)
                        {
                            if (FromInventoryStatus != null && newStatus != null)
                            {
                                dataEntryString = "Attempting to move " + moveQuantity + " of lot " + LotNumber + " with a status of " + FromInventoryStatus.Name + " to a status of " +
                                    newStatus.Name + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName;
                            }
                            else
                            {
                                dataEntryString = "Invalid move attempt, to and from inventory status not provided";
                            }
                        }
                        else
                        {
                            dataEntryString = "Attempting to move " + moveQuantity + " of lot " + LotNumber + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName;
                        }
                    }
                    else
                    {
                        dataEntryString = "Invalid move attempt, lot number must be provided";
                    }
                }
                else if (IsSerialItem)
                {
                    if (!string.IsNullOrWhiteSpace(SerialNumber))
                    {
                        if (InventoryStatusEnabled)
                        {
                            if (FromInventoryStatus != null && newStatus != null)
                            {
                                dataEntryString = "Attempting to move serial number " + SerialNumber + " with a status of " + FromInventoryStatus.Name + " to a status of " +
                                    newStatus.Name + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName;
                            }
                            else
                            {
                                dataEntryString = "Invalid move attempt, to and from inventory status not provided";
                            }
                        }
                        else
                        {
                            dataEntryString = "Attempting to move serial number " + SerialNumber + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName;
                        }
                    }
                    else
                    {
                        dataEntryString = "Invalid move attempt, serial number must be provided";
                    }
                }
                else
                {
                    if (InventoryStatusEnabled)
                    {
                        if (FromInventoryStatus != null && newStatus != null)
                        {
                            dataEntryString = "Attempting to move " + moveQuantity + " of item " + ItemName + " with a status of " + FromInventoryStatus.Name + " to a status of " +
                                newStatus.Name + " in units of " + SelectedUnitOfMeasure.UnitName;
                        }
                        else
                        {
                            dataEntryString = "Invalid move attempt, to and from inventory status not provided";
                        }
                    }
                    else
                    {
                        dataEntryString = "Attempting to move " + moveQuantity + " of item " + ItemName + " in units of " + SelectedUnitOfMeasure.UnitName;
                    }
                }
            }
            else
            {
                if (IsLotItem)
                {
                    if (!string.IsNullOrWhiteSpace(LotNumber))
                    {
                        if (InventoryStatusEnabled)
                        {
                            if (FromInventoryStatus != null && newStatus != null)
                            {
                                dataEntryString = "Attempting to move " + moveQuantity + " of lot " + LotNumber + " with a status of " + FromInventoryStatus.Name + " to a status of " +
                                    newStatus.Name + " for item " + ItemName;
                            }
                            else
                            {
                                dataEntryString = "Invalid move attempt, to and from inventory status not provided";
                            }
                        }
                        else
                        {
                            dataEntryString = "Attempting to move " + moveQuantity + " of lot " + LotNumber + " for item " + ItemName;
                        }
                    }
                    else
                    {
                        dataEntryString = "Invalid move attempt, lot number must be provided";
                    }
                }
                else if (IsSerialItem)
                {
                    if (!string.IsNullOrWhiteSpace(SerialNumber))
                    {
                        if (InventoryStatusEnabled)
                        {
                            if (FromInventoryStatus != null && newStatus != null)
                            {
                                dataEntryString = "Attempting to move serial number " + SerialNumber + " with a status of " + FromInventoryStatus.Name + " to a status of " +
                                    newStatus.Name + " for item " + ItemName;
                            }
                            else
                            {
                                dataEntryString = "Invalid move attempt, to and from inventory status not provided";
                            }
                        }
                        else
                        {
                            dataEntryString = "Attempting to move serial number " + SerialNumber + " for item " + ItemName;
                        }
                    }
                    else
                    {
                        dataEntryString = "Invalid move attempt, serial number must be provided";
                    }
                }
                else
                {
                    if (InventoryStatusEnabled)
                    {
                        if (FromInventoryStatus != null && newStatus != null)
                        {
                            dataEntryString = "Attempting to move " + moveQuantity + " of item " + ItemName + " with a status of " + FromInventoryStatus.Name + " to a status of " +
                                newStatus.Name;
                        }
                        else
                        {
                            dataEntryString = "Invalid move attempt, to and from inventory status not provided";
                        }
                    }
                    else
                    {
                        dataEntryString = "Attempting to move " + moveQuantity + " of item " + ItemName;
                    }
                }
            }

            // Messages that start with "Invalid move attempt" get no route appended. The
            // validation further down runs whichever message was logged.
            if (!dataEntryString.Contains("Invalid move attempt"))
            {
                if (IsBinnedItem)
                {
                    dataEntryString = dataEntryString + " from bin " + moveFromBin + " in location " + moveFromLocation.LocationName + " to bin " + MoveToBin +
                        " in location " + SelectedMoveToLocation;
                }
                else
                {
                    dataEntryString = dataEntryString + " from location " + moveFromLocation.LocationName + " to location " + SelectedMoveToLocation;
                }
            }

            // Logged before any validation, so attempts that fail later are recorded too.
            loggingService.LogEvent("ItemMovePageViewModel", dataEntryString, 0);

            // A bin passed in by navigation is not rechecked here. A typed or scanned bin must
            // name a bin in moveFromLocation.Bins, compared case-sensitively; otherwise the field
            // is cleared and focus returns to control 0.
            if (!LocationProvided)
            {
                if (IsBinnedItem)
                {
                    if (moveFromLocation.Bins.FirstOrDefault(x => x.BinName.Equals(moveFromBin)) == null)
                    {
                        await ShowAlertDialog("Invalid Move", "Move from bin is not a valid bin.", "OK");
                        moveFromBin = "";
                        RaisePropertyChanged("MoveFromBin");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(0, true));
                        return;
                    }
                }
            }

            // An empty bin field is cleared and refocused (control 0) before any destination
            // checks run.
            if (IsBinnedItem)
            {
                if (string.IsNullOrWhiteSpace(MoveFromBin))
                {
                    await ShowAlertDialog("Invalid Move", "A bin to move from must be provided.", "OK");
                    MoveFromBin = "";
                    RaisePropertyChanged("MoveFromBin");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(0, true));
                    return;
                }

                // Moving to the source bin itself is rejected. With the location picker shown, the
                // locations must match as well: bin A1 to A1 in the same location fails, but A1 to
                // A1 in another location is allowed.
                if (ShowToLocationControls)
                {
                    if (SelectedMoveToLocation.Equals(moveFromLocation.LocationName) && moveFromBin.Equals(MoveToBin))
                    {
                        await ShowAlertDialog("Invalid Move", "Cannot move item to the bin it is being moved from.", "OK");
                        MoveToBin = "";
                        RaisePropertyChanged("MoveToBin");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(2, true));
                        return;
                    }
                }
                else
                {
                    if (moveFromBin.Equals(MoveToBin))
                    {
                        await ShowAlertDialog("Invalid Move", "Cannot move item to the bin it is being moved from.", "OK");
                        MoveToBin = "";
                        RaisePropertyChanged("MoveToBin");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(2, true));
                        return;
                    }
                }
            }

            // A from status is required only when the user could choose one. When a single status
            // was auto-selected, CanChangeMoveFromInventoryStatus is false and this check is
            // skipped.
            if (InventoryStatusEnabled)
            {
                if (CanChangeMoveFromInventoryStatus)
                {
                    if (FromInventoryStatus == null)
                    {
                        await ShowAlertDialog("Invalid Move", "A from inventory status must be selected.", "OK");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(1, true));
                        return;
                    }
                }
            }

            // A missing destination location, bin or To status each stops the move. The location
            // check sends no focus request, while the bin and status checks refocus controls 2 and
            // 3.
            if (ShowToLocationControls)
            {
                if (string.IsNullOrWhiteSpace(SelectedMoveToLocation))
                {
                    await ShowAlertDialog("Invalid Move", "A location to move the item to must be selected.", "OK");
                    return;
                }
            }

            if (IsBinnedItem)
            {
                if (string.IsNullOrWhiteSpace(MoveToBin))
                {
                    await ShowAlertDialog("Invalid Move", "A bin to move to must be provided.", "OK");
                    MoveToBin = "";
                    RaisePropertyChanged("MoveToBin");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(2, true));
                    return;
                }
            }

            if (ShowToInventoryStatus)
            {
                if (ToInventoryStatus == null)
                {
                    await ShowAlertDialog("Invalid Move", "A to inventory status must be selected.", "OK");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(3, true));
                    return;
                }
            }

            // Serial items skip the positive-quantity check because their quantity is forced to 1
            // further down.
            if (!IsSerialItem)
            {
                if (moveQuantity <= 0)
                {
                    await ShowAlertDialog("Invalid Move", "Quantity to move must have a value greater than zero.", "OK");
                    moveQuantity = 0;
                    RaisePropertyChanged("MoveQuantity");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(6, true));
                    return;
                }
            }

            // The entered quantity is compared in the same unit as QuantityAvailable. For example,
            // 5 entered with 4 available is rejected, and the quantity is cleared and refocused.
            if (moveQuantity > QuantityAvailable)
            {
                await ShowAlertDialog("Invalid Move", "Cannot move more quantity than is available.", "OK");
                moveQuantity = 0;
                RaisePropertyChanged("MoveQuantity");
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(6, true));
                return;
            }

            // Looks for the destination bin locally before asking the server. It checks the source
            // location first, when it is the chosen location or when there is no location picker,
            // and then any location already in moveToLocations. Only when neither holds a bin
            // named MoveToBin is the bin validated remotely.
            if (IsBinnedItem)
            {
                bool foundDestinationLocation = false;
                Location sl;

                if (ShowToLocationControls)
                {
                    if (moveFromLocation.LocationName.Equals(SelectedMoveToLocation))
                    {
                        destinationBin = moveFromLocation.Bins.FirstOrDefault(x => x.BinName.Equals(MoveToBin));
                        if (destinationBin != null)
                        {
                            destinationLocation = moveFromLocation;
                            foundDestinationLocation = true;
                        }
                    }

                    if (!foundDestinationLocation)
                    {
                        if (moveToLocations.Count > 0)
                        {
                            sl = moveToLocations.FirstOrDefault(x => x.LocationName.Equals(SelectedMoveToLocation));
                            if (sl != null)
                            {
                                destinationBin = sl.Bins.FirstOrDefault(x => x.BinName.Equals(MoveToBin));
                                if (destinationBin != null)
                                {
                                    destinationLocation = sl;
                                    foundDestinationLocation = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    destinationBin = moveFromLocation.Bins.FirstOrDefault(x => x.BinName.Equals(MoveToBin));
                    if (destinationBin != null)
                    {
                        destinationLocation = moveFromLocation;
                        foundDestinationLocation = true;
                    }
                }

                if (!foundDestinationLocation)
                {
                    if (CanSendNetworkRequest())
                    {
                        (Location location, Bin bin, string errorMessage, ValidateBinResponseMessage responseMessage) validateBinResponse = (null, null, "", null);

                        // Without the location picker, the location name sent depends on the
                        // working mode: the WorkingLocation name, or the source location when a
                        // WorkingLocationGroup is set. The group check runs second, so its result
                        // is kept when both are set.
                        if (ShowToLocationControls)
                        {
                            validateBinResponse = await ValidateEnteredBin(MoveToBin, false, SelectedMoveToLocation, true, binTypesToExclude);
                        }
                        else
                        {
                            if (ApplicationCommon.WorkingLocation != null)
                            {
                                validateBinResponse = await ValidateEnteredBin(MoveToBin, false, ApplicationCommon.WorkingLocation.LocationName, true, binTypesToExclude);
                            }

                            if (ApplicationCommon.WorkingLocationGroup != null)
                            {
                                validateBinResponse = await ValidateEnteredBin(MoveToBin, false, moveFromLocation.LocationName, true, binTypesToExclude);
                            }
                        }

                        // A bin the server accepted takes FromInventoryStatus, and the location it
                        // returned becomes the destination used below.
                        if (validateBinResponse.bin != null)
                        {
                            destinationLocation = validateBinResponse.location;
                            destinationBin = validateBinResponse.bin;
                            destinationBin.InventoryStatus = FromInventoryStatus;
                        }
                        else
                        {
                            await ShowAlertDialog("Bin Validation Error", validateBinResponse.errorMessage, "OK");
                            MoveToBin = "";
                            RaisePropertyChanged("MoveToBin");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(2, true));
                            return;
                        }
                    }
                    else
                    {
                        // Offline case: when the connection is closed, ValidateBin is remembered,
                        // so ServerReconnect reruns AddMove with the fields that are still filled
                        // in.
                        if (dataCommunicationService.ConnectionClosed)
                        {
                            lastServerOperation = ServerOperation.ValidateBin;
                        }

                        DisplayConnectionStatus("Cannot validate provided bin");
                        return;
                    }
                }
            }

            // Lot items: the source bin is found the same way as in UpdateUIQuantities, and the
            // lot is looked up by name among that bin's inventory numbers. An unknown lot clears
            // the lot field. A quantity above the lot's QuantityAvailable clears the quantity
            // instead.
            if (IsLotItem)
            {
                if (string.IsNullOrWhiteSpace(LotNumber))
                {
                    await ShowAlertDialog("Invalid Move", "A lot number must be provided.", "OK");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(4, true));
                    return;
                }

                if (IsBinnedItem)
                {
                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                    {
                        foreach (Bin bin in moveFromLocation.GetBinsForItem(inventoryItem.InternalID))
                        {
                            if (bin.BinName.Equals(moveFromBin) && bin.InventoryStatus.InternalID == FromInventoryStatus.InternalID)
                            {
                                sourceBin = bin;
                                break;
                            }
                        }
                    }
                    else
                    {
                        sourceBin = moveFromLocation.Bins.FirstOrDefault(x => x.BinName.Equals(moveFromBin));
                    }
                }
                else
                {
                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                    {
                        sourceBin = moveFromLocation.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == FromInventoryStatus.InternalID);
                    }
                    else
                    {
                        sourceBin = moveFromLocation.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                    }
                }

                // ContainsKey guards the index, and a null InventoryNumbers list leaves the lot
                // not found.
                if (sourceBin != null && sourceBin.BinData.ContainsKey(inventoryItem.InternalID))
                {
                    inventoryNumber = sourceBin.BinData[inventoryItem.InternalID].InventoryNumbers?.FirstOrDefault(x => x.Name.Equals(LotNumber));
                }

                if (inventoryNumber == null)
                {
                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                    {
                        await ShowAlertDialog("Invalid Move", "Lot number " + LotNumber + " doesn't exist in bin " + moveFromBin + " with an status of " + FromInventoryStatus.Name +
                                              ".", "OK");
                    }
                    else
                    {
                        await ShowAlertDialog("Invalid Move", "Lot number " + LotNumber + " doesn't exist in bin " + moveFromBin + ".", "OK");
                    }

                    LotNumber = "";
                    RaisePropertyChanged("LotNumber");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(4, true));
                    return;
                }
                else
                {
                    // For example, with a lot showing 3 available, entering 4 is rejected.
                    if (moveQuantity > inventoryNumber.QuantityAvailable)
                    {
                        await ShowAlertDialog("Invalid Move", "Cannot move than the remaining quantity of lot " + LotNumber + ". Remaining quantity of lot is " +
                                              inventoryNumber.QuantityAvailable + ".", "OK");
                        moveQuantity = 0;
                        RaisePropertyChanged("MoveQuantity");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(6, true));
                        return;
                    }
                }
            }

            // Serial items need a serial, and it must not already appear in MoveOperations, so
            // each serial ends up in at most one operation.
            if (IsSerialItem)
            {
                if (string.IsNullOrWhiteSpace(SerialNumber))
                {
                    await ShowAlertDialog("Invalid Move", "A serial number must be provided.", "OK");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(5, true));
                    return;
                }

                if (MoveOperations.Any(x => x.SerialNumber.Equals(SerialNumber)))
                {
                    await ShowAlertDialog("Invalid Move", "Serial number " + SerialNumber + " has already been moved.", "OK");
                    SerialNumber = "";
                    RaisePropertyChanged("SerialNumber");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(5, true));
                    return;
                }

                // Finds the source bin the same way as for lots, so the serial can be looked up
                // among that bin's numbers.
                if (IsBinnedItem)
                {
                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                    {
                        foreach (Bin bin in moveFromLocation.GetBinsForItem(inventoryItem.InternalID))
                        {
                            if (bin.BinName.Equals(moveFromBin) && bin.InventoryStatus.InternalID == FromInventoryStatus.InternalID)
                            {
                                sourceBin = bin;
                                break;
                            }
                        }
                    }
                    else
                    {
                        sourceBin = moveFromLocation.Bins.FirstOrDefault(x => x.BinName.Equals(moveFromBin));
                    }
                }
                else
                {
                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                    {
                        sourceBin = moveFromLocation.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == FromInventoryStatus.InternalID);
                    }
                    else
                    {
                        sourceBin = moveFromLocation.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                    }
                }

                if (sourceBin != null && sourceBin.BinData.ContainsKey(inventoryItem.InternalID))
                {
                    inventoryNumber = sourceBin.BinData[inventoryItem.InternalID].InventoryNumbers?.FirstOrDefault(x => x.Name.Equals(SerialNumber));
                }

                // A serial not found in the cached bin is rejected outright, unless
                // RealTimeSerialNumberValidation is on. In that case ValidateSerialNumberExists
                // checks it and receives MoveWorkflowCommon.QueuedInventoryNumberValidations,
                // which CommitMoves later settles before submitting.
                if (inventoryNumber == null)
                {
                    if (configurationService.CompanyConfiguration.GeneralConfiguration.RealTimeSerialNumberValidation)
                    {
                        (bool validationComplete, bool isValid, InventoryNumberValidationBinData validationBinData, InventoryNumber validatedNumber) result;

                        if (inventoryItem.IsBinnedItem)
                        {
                            sourceBin = moveFromLocation.GetBinsForItem(inventoryItem.InternalID)?.FirstOrDefault(x => x.BinName == moveFromBin);
                            // Binned items pass the internal ID of the first bin for the item
                            // named moveFromBin; non-binned items pass 0 as the bin ID.
                            result = await ValidateSerialNumberExists(inventoryItem.InternalID, inventoryItem.ItemType, sourceBin.InternalID, SerialNumber, inventoryItem.IsBinnedItem,
                                                                      MoveWorkflowCommon.QueuedInventoryNumberValidations);
                        }
                        else
                        {
                            sourceBin = moveFromLocation.GetBinsForItem(inventoryItem.InternalID)?.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                            result = await ValidateSerialNumberExists(inventoryItem.InternalID, inventoryItem.ItemType, 0, SerialNumber, inventoryItem.IsBinnedItem,
                                                                      MoveWorkflowCommon.QueuedInventoryNumberValidations);
                        }

                        // If validationComplete is false, the move continues without adding the
                        // number. A valid result adds validatedNumber to the source bin, chosen by
                        // the status in validationBinData when statuses are on. An invalid result
                        // clears the serial and refocuses it.
                        if (result.validationComplete)
                        {
                            if (result.isValid)
                            {
                                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                {
                                    if (inventoryItem.IsBinnedItem)
                                    {
                                        sourceBin = moveFromLocation.GetBinsForItem(inventoryItem.InternalID)?.FirstOrDefault(x => x.BinName == moveFromBin &&
                                                                                                                               x.InventoryStatus.InternalID == result.validationBinData.StatusId);
                                    }
                                    else
                                    {
                                        sourceBin = moveFromLocation.GetBinsForItem(inventoryItem.InternalID)?.FirstOrDefault(x => x.IsBinForNonBinnedItems &&
                                                                                                                               x.InventoryStatus.InternalID == result.validationBinData.StatusId);
                                    }
                                }

                                // Adding the number to the cached bin lets the source and
                                // destination lookups below find it.
                                sourceBin.BinData[inventoryItem.InternalID].InventoryNumbers.Add(result.validatedNumber);
                            }
                            else
                            {
                                SerialNumber = "";
                                RaisePropertyChanged("SerialNumber");
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(5, true));
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (inventoryItem.IsBinnedItem)
                        {
                            await ShowAlertDialog("Invalid Move", "Serial number " + SerialNumber + " does not exist in bin " + moveFromBin + ".", "OK");
                        }
                        else
                        {
                            await ShowAlertDialog("Invalid Move", "Serial number " + SerialNumber + " does not exist.", "OK");
                        }

                        SerialNumber = "";
                        RaisePropertyChanged("SerialNumber");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(5, true));
                        return;
                    }
                }

                // Every serial operation moves exactly one unit, whatever quantity was typed.
                moveQuantity = 1;
            }

            // The source bin is looked up again here because the lot and serial branches may have
            // skipped or replaced it. This final value is the bin deducted from and recorded in
            // the operation.
            if (IsBinnedItem)
            {
                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                {
                    foreach (Bin bin in moveFromLocation.GetBinsForItem(inventoryItem.InternalID))
                    {
                        if (bin.BinName.Equals(moveFromBin) && bin.InventoryStatus.InternalID == FromInventoryStatus.InternalID)
                        {
                            sourceBin = bin;
                            break;
                        }
                    }
                }
                else
                {
                    sourceBin = moveFromLocation.Bins.FirstOrDefault(x => x.BinName.Equals(moveFromBin));
                }
            }
            else
            {
                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                {
                    sourceBin = moveFromLocation.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == FromInventoryStatus.InternalID);
                }
                else
                {
                    sourceBin = moveFromLocation.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                }
            }

            // The lot or serial is read again from this bin, which picks up a number just added by
            // serial validation. This lookup indexes BinData without checking, so the bin must
            // hold data for the item.
            if (IsLotItem)
            {
                inventoryNumber = sourceBin.BinData[inventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(LotNumber));
            }
            else if (IsSerialItem)
            {
                inventoryNumber = sourceBin.BinData[inventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(SerialNumber));
            }

            // Passes the item, source bin, selected unit, number and moved quantity to
            // ReduceAvailableBinQuantity. EditMoveOperation and RemoveMoveOperation pass the same
            // kinds of values to AddAvailableBinQuantity, and the refresh at the end recomputes
            // QuantityAvailable from this bin.
            ApplicationCommon.ReduceAvailableBinQuantity(inventoryItem, sourceBin, selectedUnitOfMeasure, inventoryNumber, 6, moveQuantity);

            // For binned items, the destination location found above is registered in
            // moveToLocations, or its bin is added to the cached copy of that location.
            if (IsBinnedItem)
            {
                if (destinationLocation != null)
                {
                    var sl = moveToLocations.FirstOrDefault(x => x.LocationName.Equals(destinationLocation.LocationName));
                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                    {
                        // With statuses on, the destination bin must carry the source status. If
                        // none does, a new non-virtual Bin is created with the same name and ID
                        // and FromInventoryStatus. The name lookup assumes a bin with that name
                        // exists in destinationLocation.
                        destinationBin = destinationLocation.Bins.FirstOrDefault(x => x.BinName.Equals(MoveToBin) && x.InventoryStatus.InternalID == FromInventoryStatus.InternalID);

                        if (destinationBin == null)
                        {
                            var b = destinationLocation.Bins.FirstOrDefault(x => x.BinName.Equals(MoveToBin));
                            destinationBin = new Bin()
                            {
                                BinName = b.BinName,
                                InternalID = b.InternalID,
                                InventoryStatus = FromInventoryStatus,
                                Virtual = false
                            };
                        }
                    }
                    else
                    {
                        destinationBin = destinationLocation.Bins.FirstOrDefault(x => x.BinName.Equals(MoveToBin));
                    }

                    // A location seen for the first time is cached whole. Otherwise, only a bin
                    // that the cached copy does not already contain is added to it.
                    if (sl == null)
                    {
                        moveToLocations.Add(destinationLocation);
                    }
                    else
                    {
                        if (!sl.Bins.Contains(destinationBin))
                        {
                            sl.Bins.Add(destinationBin);
                        }
                    }
                }
            }
            else
            {
                // Non-binned destinations are found by location name in moveToLocations. A new one
                // is built from the user's AvailableLocations or the working group's locations,
                // and gets a virtual bin that carries the source status when statuses are on.
                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                {
                    destinationLocation = moveToLocations.FirstOrDefault(x => x.LocationName.Equals(SelectedMoveToLocation));

                }
                else
                {
                    destinationLocation = moveToLocations.FirstOrDefault(x => x.LocationName.Equals(SelectedMoveToLocation));
                }

                if (destinationLocation == null)
                {
                    destinationLocation = new Location();

                    if (ApplicationCommon.WorkingLocation != null)
                    {
                        // FirstOrDefault is dereferenced directly, so SelectedMoveToLocation must
                        // name a location in that list. When both a working location and a group
                        // are set, the group's values are written last.
                        destinationLocation.InternalID = configurationService.UserConfiguration.AvailableLocations.FirstOrDefault(x => x.LocationName.Equals(SelectedMoveToLocation)).InternalID;
                        destinationLocation.LocationName = configurationService.UserConfiguration.AvailableLocations.FirstOrDefault(x => x.LocationName.Equals(SelectedMoveToLocation)).LocationName;
                    }

                    if (ApplicationCommon.WorkingLocationGroup != null)
                    {
                        destinationLocation.InternalID = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(SelectedMoveToLocation)).InternalID;
                        destinationLocation.LocationName = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(SelectedMoveToLocation)).LocationName;
                    }

                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                    {
                        destinationBin = new Bin()
                        {
                            Virtual = true,
                            InventoryStatus = FromInventoryStatus
                        };
                    }
                    else
                    {
                        destinationBin = new Bin()
                        {
                            Virtual = true
                        };
                    }

                    destinationLocation.Bins.Add(destinationBin);
                    moveToLocations.Add(destinationLocation);
                }
                else
                {
                    // For an already cached location, the non-binned bin with the matching status
                    // is reused, and a virtual bin is added when there is none.
                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                    {
                        destinationBin = destinationLocation.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == FromInventoryStatus.InternalID);
                    }
                    else
                    {
                        destinationBin = destinationLocation.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                    }

                    if (destinationBin == null)
                    {
                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                        {
                            destinationBin = new Bin()
                            {
                                Virtual = true,
                                InventoryStatus = FromInventoryStatus
                            };
                        }
                        else
                        {
                            destinationBin = new Bin()
                            {
                                Virtual = true
                            };
                        }

                        destinationLocation.Bins.Add(destinationBin);
                    }
                }
            }

            if (destinationBin != null)
            {
                // Item data is added only when the bin has no entry for the item yet, starting at
                // this move's quantity; an existing entry is not changed here.
                if (!destinationBin.BinData.ContainsKey(inventoryItem.InternalID))
                {
                    destinationBin.BinData.Add(inventoryItem.InternalID,
                                               new BinData()
                                               {
                                                   QuantityAvailable = moveQuantity
                                               });
                }
            }

            // Lot and serial items also need the number in the destination bin's data. When it is
            // not there, a new InventoryNumber copied from the source bin's entry is added (same
            // ID, name, expiry and quantities), rather than the same object.
            if (IsLotItem)
            {
                inventoryNumber = destinationBin.BinData[inventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(LotNumber));
            }
            else if (IsSerialItem)
            {
                inventoryNumber = destinationBin.BinData[inventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(SerialNumber));
            }

            if (inventoryNumber == null)
            {
                if (IsLotItem || IsSerialItem)
                {
                    if (IsLotItem)
                    {
                        inventoryNumber = sourceBin.BinData[inventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(LotNumber));
                    }

                    if (IsSerialItem)
                    {
                        inventoryNumber = sourceBin.BinData[inventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(SerialNumber));
                    }

                    if (inventoryNumber != null)
                    {
                        destinationBin.BinData[inventoryItem.InternalID].InventoryNumbers.Add(new InventoryNumber()
                        {
                            InternalID = inventoryNumber.InternalID,
                            Name = inventoryNumber.Name,
                            ExpirationDate = inventoryNumber.ExpirationDate,
                            QuantityAvailable = inventoryNumber.QuantityAvailable,
                            QuantityOnHand = inventoryNumber.QuantityOnHand
                        });
                    }
                }
            }

            // Looks for an existing operation with the same route, so repeated moves add up
            // instead of adding rows. The key always includes the destination location ID. Binned
            // moves add the source bin name and destination bin ID; non-binned moves require
            // IsBinned false. Lots add the lot number, statuses add both the from and to status,
            // and units must match. Serial items never match, so each serial gets its own
            // operation.
            if (MoveOperations.Count > 0)
            {
                if (HasUnitOfMeasure)
                {
                    if (inventoryItem.IsLotItem)
                    {
                        if (inventoryItem.IsBinnedItem)
                        {
                            if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                            {
                                moveOperationModel = MoveOperations.FirstOrDefault(x => x.SelectedUnitOfMeasure.Equals(selectedUnitOfMeasure) && x.PreviousBin.Equals(moveFromBin) &&
                                                               x.NewLocationInternalId == destinationLocation.InternalID && x.NewBinInternalId == destinationBin.InternalID &&
                                                               x.LotNumber.Equals(LotNumber) && x.PreviousInventoryStatus.Equals(FromInventoryStatus) && x.NewInventoryStatus.Equals(newStatus));
                            }
                            else
                            {
                                moveOperationModel = MoveOperations.FirstOrDefault(x => x.SelectedUnitOfMeasure.Equals(selectedUnitOfMeasure) && x.PreviousBin.Equals(moveFromBin) &&
                                                               x.NewLocationInternalId == destinationLocation.InternalID && x.NewBinInternalId == destinationBin.InternalID &&
                                                               x.LotNumber.Equals(LotNumber));
                            }
                        }
                        else
                        {
                            if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                            {
                                moveOperationModel = MoveOperations.FirstOrDefault(x => x.SelectedUnitOfMeasure.Equals(selectedUnitOfMeasure) && x.IsBinned == false &&
                                                               x.NewLocationInternalId == destinationLocation.InternalID && x.LotNumber.Equals(LotNumber) &&
                                                               x.PreviousInventoryStatus.Equals(FromInventoryStatus) && x.NewInventoryStatus.Equals(newStatus));
                            }
                            else
                            {
                                moveOperationModel = MoveOperations.FirstOrDefault(x => x.SelectedUnitOfMeasure.Equals(selectedUnitOfMeasure) && x.IsBinned == false &&
                                                               x.NewLocationInternalId == destinationLocation.InternalID && x.LotNumber.Equals(LotNumber));
                            }

                        }
                    }
                    else
                    {
                        if (inventoryItem.IsSerialItem == false)
                        {
                            if (inventoryItem.IsBinnedItem)
                            {
                                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                {
                                    moveOperationModel = MoveOperations.FirstOrDefault(x => x.SelectedUnitOfMeasure.Equals(selectedUnitOfMeasure) && x.PreviousBin.Equals(moveFromBin) &&
                                                                                       x.NewLocationInternalId == destinationLocation.InternalID && x.NewBinInternalId == destinationBin.InternalID &&
                                                                                       x.PreviousInventoryStatus.Equals(FromInventoryStatus) && x.NewInventoryStatus.Equals(newStatus));
                                }
                                else
                                {
                                    moveOperationModel = MoveOperations.FirstOrDefault(x => x.SelectedUnitOfMeasure.Equals(selectedUnitOfMeasure) && x.PreviousBin.Equals(moveFromBin) &&
                                                                                       x.NewLocationInternalId == destinationLocation.InternalID && x.NewBinInternalId == destinationBin.InternalID);
                                }

                            }
                            else
                            {
                                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                {
                                    moveOperationModel = MoveOperations.FirstOrDefault(x => x.SelectedUnitOfMeasure.Equals(selectedUnitOfMeasure) && x.IsBinned == false &&
                                                                   x.NewLocationInternalId == destinationLocation.InternalID && x.PreviousInventoryStatus.Equals(FromInventoryStatus) &&
                                                                   x.NewInventoryStatus.Equals(newStatus));
                                }
                                else
                                {
                                    moveOperationModel = MoveOperations.FirstOrDefault(x => x.SelectedUnitOfMeasure.Equals(selectedUnitOfMeasure) && x.IsBinned == false &&
                                                                   x.NewLocationInternalId == destinationLocation.InternalID);
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (inventoryItem.IsLotItem)
                    {
                        if (inventoryItem.IsBinnedItem)
                        {
                            if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                            {
                                moveOperationModel = MoveOperations.FirstOrDefault(x => x.PreviousBin.Equals(moveFromBin) && x.NewLocationInternalId == destinationLocation.InternalID &&
                                                               x.NewBinInternalId == destinationBin.InternalID && x.LotNumber.Equals(LotNumber) &&
                                                               x.PreviousInventoryStatus.Equals(FromInventoryStatus) && x.NewInventoryStatus.Equals(newStatus));
                            }
                            else
                            {
                                moveOperationModel = MoveOperations.FirstOrDefault(x => x.PreviousBin.Equals(moveFromBin) && x.NewLocationInternalId == destinationLocation.InternalID &&
                                                               x.NewBinInternalId == destinationBin.InternalID && x.LotNumber.Equals(LotNumber));
                            }
                        }
                        else
                        {
                            if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                            {
                                moveOperationModel = MoveOperations.FirstOrDefault(x => x.IsBinned == false && x.NewLocationInternalId == destinationLocation.InternalID && x.LotNumber.Equals(LotNumber) &&
                                                               x.PreviousInventoryStatus.Equals(FromInventoryStatus) && x.NewInventoryStatus.Equals(newStatus));
                            }
                            else
                            {
                                moveOperationModel = MoveOperations.FirstOrDefault(x => x.IsBinned == false && x.NewLocationInternalId == destinationLocation.InternalID && x.LotNumber.Equals(LotNumber));
                            }
                        }
                    }
                    else
                    {
                        if (inventoryItem.IsSerialItem == false)
                        {
                            if (inventoryItem.IsBinnedItem)
                            {
                                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                {
                                    moveOperationModel = MoveOperations.FirstOrDefault(x => x.PreviousBin.Equals(moveFromBin) && x.NewLocationInternalId == destinationLocation.InternalID &&
                                                                                       x.NewBinInternalId == destinationBin.InternalID && x.PreviousInventoryStatus.Equals(FromInventoryStatus) &&
                                                                                       x.NewInventoryStatus.Equals(newStatus));
                                }
                                else
                                {
                                    moveOperationModel = MoveOperations.FirstOrDefault(x => x.PreviousBin.Equals(moveFromBin) && x.NewLocationInternalId == destinationLocation.InternalID &&
                                                                                       x.NewBinInternalId == destinationBin.InternalID);
                                }
                            }
                            else
                            {
                                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                {
                                    moveOperationModel = MoveOperations.FirstOrDefault(x => x.IsBinned == false && x.NewLocationInternalId == destinationLocation.InternalID &&
                                                                                     x.PreviousInventoryStatus.Equals(FromInventoryStatus) && x.NewInventoryStatus.Equals(newStatus));
                                }
                                else
                                {
                                    moveOperationModel = MoveOperations.FirstOrDefault(x => x.IsBinned == false && x.NewLocationInternalId == destinationLocation.InternalID);
                                }
                            }
                        }
                    }
                }
            }

            // For example, an existing operation of 6 plus a new entry of 4 becomes one operation
            // of 10, since the key above guarantees the same lot, unit and statuses.
            if (moveOperationModel != null)
            {
                moveOperationModel.QuantityMoved += moveQuantity;
            }
            else
            {
                // New operations copy the unit, lot, serial, both statuses and the status setting.
                // Bin names and IDs are filled in only for binned items, so non-binned operations
                // keep bin IDs of 0 and null bin names.
                moveOperationModel = new MoveOperationModel
                {
                    QuantityMoved = moveQuantity,
                    SelectedUnitOfMeasure = SelectedUnitOfMeasure,
                    LotNumber = LotNumber,
                    SerialNumber = SerialNumber,
                    HasInventoryStatus = configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled,
                    PreviousInventoryStatus = FromInventoryStatus,
                    NewInventoryStatus = newStatus
                };

                if (inventoryItem.IsBinnedItem)
                {
                    moveOperationModel.PreviousLocation = moveFromLocation.LocationName;
                    moveOperationModel.PreviousLocationInternalId = moveFromLocation.InternalID;
                    moveOperationModel.PreviousBin = moveFromBin;
                    moveOperationModel.PreviousBinInternalId = sourceBin.InternalID;

                    moveOperationModel.NewLocation = destinationLocation.LocationName;
                    moveOperationModel.NewLocationInternalId = destinationLocation.InternalID;
                    moveOperationModel.NewBin = MoveToBin;
                    moveOperationModel.NewBinInternalId = destinationBin.InternalID;
                }
                else
                {
                    moveOperationModel.PreviousLocation = moveFromLocation.LocationName;
                    moveOperationModel.PreviousLocationInternalId = moveFromLocation.InternalID;

                    moveOperationModel.NewLocation = destinationLocation.LocationName;
                    moveOperationModel.NewLocationInternalId = destinationLocation.InternalID;

                }

                // InventoryNumberInternalId stays 0 for plain items, or when no number was found;
                // CommitMoves fills it in for serials validated in a queue.
                if (inventoryNumber != null)
                {
                    moveOperationModel.InventoryNumberInternalId = inventoryNumber.InternalID;
                }

                MoveOperations.Add(moveOperationModel);
            }

            // Clears only the inputs for each move. A source bin passed in by navigation, the
            // chosen location, the statuses and the unit stay for the next move.
            if (!LocationProvided)
            {
                if (IsBinnedItem)
                {
                    MoveFromBin = "";
                    RaisePropertyChanged("MoveFromBin");
                }
            }

            MoveToBin = "";
            LotNumber = "";
            SerialNumber = "";
            moveQuantity = 0;

            RaisePropertyChanged("MoveToBin");
            RaisePropertyChanged("LotNumber");
            RaisePropertyChanged("SerialNumber");
            RaisePropertyChanged("MoveQuantity");
            messageService.Show("Item Moved");

            // Recomputes both totals now that the source bin has been reduced and MoveOperations
            // has changed.
            if (HasUnitOfMeasure)
            {
                UpdateUIQuantitiesForUnitOfMeasure();
            }
            else
            {
                UpdateUIQuantities();
            }

            CommitMovesCommand.RaiseCanExecuteChanged();

            // Focus returns to the first empty field, which is normally one of the fields just
            // cleared.
            SetControlFocus();
        }

        /// <summary>
        /// First settles queued serial validations, dropping failed operations if the user agrees.
        /// It then builds one MoveSubmitMessage with one item detail per unit (or a single detail
        /// without units) carrying a total, and one inventory detail per operation. The message is
        /// sent only when CanSendNetworkRequest allows it. Success navigates back with ItemMoved;
        /// an error shows a dialog and keeps the operations for another try.
        /// </summary>
        private async void CommitMoves()
        {
            bool taskError = false;
            MoveSubmitItemDetails moveSubmitItemDetails;
            MoveSubmitInventoryDetails moveSubmitInventoryDetails;
            MoveSubmitMessage submitMessage = new MoveSubmitMessage();
            CommitMovesCommand.RaiseCanExecuteChanged();

            // Serials that AddMove queued for validation are checked with the server before
            // anything is submitted.
            if (MoveWorkflowCommon.QueuedInventoryNumberValidations.Count > 0)
            {
                var validationResults = await ProcessQueuedSerialNumberValidationRequest(MoveWorkflowCommon.QueuedInventoryNumberValidations);

                if (validationResults != null && validationResults.Any())
                {
                    List<string> removedItems = new List<string>();

                    foreach ((string serialNumber, ValidateInventoryNumberResponseMessage result) result in validationResults)
                    {
                        var serialNumber = result.serialNumber;
                        var validationResult = result.result;

                        // Walks backwards so that Remove does not shift entries that have not been
                        // visited yet. An error or invalid result removes the operation; a valid
                        // result stores the server's inventory number ID on it.
                        for (int i = MoveOperations.Count - 1; i >= 0; i--)
                        {
                            if (inventoryItem.IsSerialItem && MoveOperations[i].SerialNumber == serialNumber)
                            {
                                if (validationResult.Error || !validationResult.IsValid)
                                {
                                    removedItems.Add(serialNumber);
                                    MoveOperations.Remove(MoveOperations[i]);
                                }
                                else if (validationResult.IsValid == true)
                                {
                                    MoveOperations[i].InventoryNumberInternalId = validationResult.InventoryNumberInternalId;
                                }
                            }
                        }
                    }

                    // Recomputes the totals after possible removals, so the screen matches what
                    // will actually be sent.
                    if (HasUnitOfMeasure)
                    {
                        UpdateUIQuantitiesForUnitOfMeasure();
                    }
                    else
                    {
                        UpdateUIQuantities();
                    }

                    if (removedItems.Count > 0)
                    {
                        string dialogText = "Validation of the following inventory numbers failed, picking operations in relation to these inventory numbers have been removed." + Environment.NewLine;

                        foreach (var removedSerial in removedItems)
                        {
                            dialogText += Environment.NewLine + removedSerial;
                        }

                        // Answering No leaves the remaining operations queued and submits nothing.
                        if (!(await ShowAlertDialog("Operations Removed", dialogText + Environment.NewLine + Environment.NewLine + "Do you wish to continue with the submit?", "Yes", "No")))
                        {
                            return;
                        }
                    }
                }
            }

            submitMessage = new MoveSubmitMessage();

            foreach (MoveOperationModel operationModel in MoveOperations)
            {
                // With units, operations are grouped by unit InternalID. For example, 2 and 3 in
                // one unit plus 4 in another give two item details with totals of 5 and 4.
                if (HasUnitOfMeasure)
                {
                    moveSubmitItemDetails = submitMessage.ItemDetails.FirstOrDefault(x => x.InventoryItem.InternalID == inventoryItem.InternalID &&
                                                                           x.SelectedUnitOfMeasure.InternalID == operationModel.SelectedUnitOfMeasure.InternalID);
                }
                else
                {
                    moveSubmitItemDetails = submitMessage.ItemDetails.FirstOrDefault(x => x.InventoryItem.InternalID == inventoryItem.InternalID);
                }

                if (moveSubmitItemDetails == null)
                {
                    moveSubmitItemDetails = new MoveSubmitItemDetails();
                    moveSubmitItemDetails.InventoryItem = inventoryItem;
                    moveSubmitItemDetails.SelectedUnitOfMeasure = operationModel.SelectedUnitOfMeasure;
                    moveSubmitItemDetails.TotalQuantityMoved = operationModel.QuantityMoved;

                    submitMessage.ItemDetails.Add(moveSubmitItemDetails);
                }
                else
                {
                    moveSubmitItemDetails.TotalQuantityMoved += operationModel.QuantityMoved;
                }

                // Bins are always sent as RecordRefs; non-binned operations carry bin ID 0 and a
                // null name.
                moveSubmitInventoryDetails = new MoveSubmitInventoryDetails()
                {
                    FromLocation = new RecordRef(operationModel.PreviousLocationInternalId, operationModel.PreviousLocation),
                    ToLocation = new RecordRef(operationModel.NewLocationInternalId, operationModel.NewLocation),
                    FromBin = new RecordRef(operationModel.PreviousBinInternalId, operationModel.PreviousBin),
                    ToBin = new RecordRef(operationModel.NewBinInternalId, operationModel.NewBin),
                    QuantityMoved = operationModel.QuantityMoved
                };

                // The operation's stored from and to statuses are dereferenced, so they must be
                // set whenever statuses are enabled.
                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                {
                    moveSubmitInventoryDetails.FromInventoryStatus = new RecordRef(operationModel.PreviousInventoryStatus.InternalID, operationModel.PreviousInventoryStatus.Name);
                    moveSubmitInventoryDetails.ToInventoryStatus = new RecordRef(operationModel.NewInventoryStatus.InternalID, operationModel.NewInventoryStatus.Name);
                }

                // If an operation has both a lot and a serial, the serial reference is written
                // second and replaces the lot.
                if (!string.IsNullOrWhiteSpace(operationModel.LotNumber))
                {
                    moveSubmitInventoryDetails.InventoryNumber = new RecordRef(operationModel.InventoryNumberInternalId, operationModel.LotNumber);
                }

                if (!string.IsNullOrWhiteSpace(operationModel.SerialNumber))
                {
                    moveSubmitInventoryDetails.InventoryNumber = new RecordRef(operationModel.InventoryNumberInternalId, operationModel.SerialNumber);
                }

                moveSubmitItemDetails.InventoryDetails.Add(moveSubmitInventoryDetails);
            }

            if (CanSendNetworkRequest())
            {
                // The whole message is serialized to JSON for the log only at or above the minor
                // debug level.
                if (loggingService.DebugLevel >= ApplicationCommon.MinorDebugLogEvent)
                {
                    loggingService.LogDebugEvent("ItemMovePageViewModel", "Move submit data: " + Newtonsoft.Json.JsonConvert.SerializeObject(submitMessage), ApplicationCommon.MinorDebugLogEvent);
                }

                // The status dialog is closed through CloseStatusDialogEvent after the await,
                // whether the task returned or threw.
                ShowDialog("StatusDialog");
                var task = dataCommunicationService.SubmitMoveOperationsAsync(submitMessage);
                MoveSubmitResponseMessage resultMessage;

                try
                {
                    // If the task throws, the exception and the task's exception message are
                    // logged and taskError is set, so the later "no response" dialog is not shown
                    // as well.
                    resultMessage = await task;
                }
                catch (Exception e)
                {
                    loggingService.LogEvent("ItemMovePageViewModel.CommitMoves", "Exception occured during task execution of sending submit move operations. caught exception: " +
                                            e.Message + " task exception: " + task.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                    resultMessage = null;
                }

                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                CommitMovesCommand.RaiseCanExecuteChanged();

                if (resultMessage != null)
                {
                    if (!resultMessage.Error)
                    {
                        // The ItemMoved parameter tells OnNavigatedFrom not to pass the submitted
                        // operations back to the previous page.
                        NavigationParameters parameters = new NavigationParameters();
                        parameters.Add("ItemMoved", inventoryItem);
                        await ShowAlertDialog("Move Operations Submitted", "Move operation successfully submitted.", "OK");
                        await NavigateToPreviousPage(parameters);
                    }
                    else
                    {
                        await ShowErrorDialog("Submit Error", "Error occurred while submitting move operations.", resultMessage);
                    }
                }
                else if (!taskError)
                {
                    await ShowAlertDialog("Submit Error", "No response received from server for the inventory count submit.", "OK");
                }
            }
            else
            {
                // Offline case: SubmitMoves is remembered only when the connection is closed, and
                // the operations stay queued for ServerReconnect to resend.
                if (dataCommunicationService.ConnectionClosed)
                {
                    lastServerOperation = ServerOperation.SubmitMoves;
                }

                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// Puts the selected operation back into the entry fields so it can be changed and added
        /// again with AddMove. It finds the source bin and number, returns the quantity through
        /// AddAvailableBinQuantity, then removes the operation. The source bin is restored only
        /// when the user entered it (not LocationProvided); non-binned items restore the
        /// destination location instead of the bins.
        /// </summary>
        private void EditMoveOperation()
        {
            if (SelectedMoveOperation != null)
            {
                (Bin bin, InventoryNumber number) = GetBinDataFromOperation();

                ShowMoveOperationList = false;
                ShowDataCollectionControls = true;

                if (IsBinnedItem)
                {
                    if (!LocationProvided)
                    {
                        moveFromBin = SelectedMoveOperation.PreviousBin;
                    }

                    MoveToBin = SelectedMoveOperation.NewBin;
                }
                else
                {
                    SelectedMoveToLocation = SelectedMoveOperation.NewLocation;
                }

                // Assigning through the status properties runs SetControlFocus when they are
                // non-null, and SelectedMoveToLocation does the same above for a non-empty name.
                FromInventoryStatus = SelectedMoveOperation.PreviousInventoryStatus;
                ToInventoryStatus = SelectedMoveOperation.NewInventoryStatus;

                moveQuantity = SelectedMoveOperation.QuantityMoved;

                if (IsLotItem)
                {
                    LotNumber = SelectedMoveOperation.LotNumber;
                }

                if (IsSerialItem)
                {
                    SerialNumber = SelectedMoveOperation.SerialNumber;
                }

                // The quantity is returned in the unit the operation was recorded in, before the
                // operation leaves MoveOperations.
                ApplicationCommon.AddAvailableBinQuantity(inventoryItem, bin, SelectedMoveOperation.SelectedUnitOfMeasure, number, 6, SelectedMoveOperation.QuantityMoved);

                MoveOperations.Remove(SelectedMoveOperation);

                // With units, only the backing field is set, so the unit setter's quantity refresh
                // and focus move do not run here. Without units, the totals are refreshed
                // directly.
                if (HasUnitOfMeasure)
                {
                    selectedUnitOfMeasure = SelectedMoveOperation.SelectedUnitOfMeasure;
                }
                else
                {
                    UpdateUIQuantities();
                }

                // All restored fields are announced together, because most of them were written
                // through fields or setters that raise no notification.
                RaisePropertyChanged("ShowMoveOperationList");
                RaisePropertyChanged("ShowDataCollectionControls");
                RaisePropertyChanged("MoveFromBin");
                RaisePropertyChanged("MoveToBin");
                RaisePropertyChanged("SelectedMoveToLocation");
                RaisePropertyChanged("FromInventoryStatus");
                RaisePropertyChanged("ToInventoryStatus");
                RaisePropertyChanged("LotNumber");
                RaisePropertyChanged("SerialNumber");
                RaisePropertyChanged("SelectedUnitOfMeasure");
                RaisePropertyChanged("MoveQuantity");

                CommitMovesCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Returns the operation's quantity to its source bin just as EditMoveOperation does, but
        /// leaves the entry fields untouched and refreshes the totals.
        /// </summary>
        private void RemoveMoveOperation()
        {
            if (SelectedMoveOperation != null)
            {
                (Bin bin, InventoryNumber number) = GetBinDataFromOperation();

                ApplicationCommon.AddAvailableBinQuantity(inventoryItem, bin, SelectedMoveOperation.SelectedUnitOfMeasure, number, 6, SelectedMoveOperation.QuantityMoved);

                MoveOperations.Remove(SelectedMoveOperation);

                if (HasUnitOfMeasure)
                {
                    UpdateUIQuantitiesForUnitOfMeasure();
                }
                else
                {
                    UpdateUIQuantities();
                }

                CommitMovesCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Finds the source bin of SelectedMoveOperation among moveFromLocation's bins for the
        /// item. Binned items match by bin internal ID, plus status when the operation recorded
        /// statuses. Non-binned items match a virtual bin with ID 0 and the stored status, or the
        /// non-binned bin when there are no statuses. The number is matched by
        /// InventoryNumberInternalId, so it is null for plain items; either result can be null.
        /// </summary>
        private (Bin bin, InventoryNumber number) GetBinDataFromOperation()
        {
            Bin bin = null;
            InventoryNumber number = null;

            if (inventoryItem.IsBinnedItem)
            {
                if (SelectedMoveOperation.HasInventoryStatus)
                {
                    bin = moveFromLocation.GetBinsForItem(inventoryItem.InternalID).FirstOrDefault(x => x.InventoryStatus.InternalID == SelectedMoveOperation.PreviousInventoryStatus.InternalID &&
                                                                                                   x.InternalID == SelectedMoveOperation.PreviousBinInternalId);
                }
                else
                {
                    bin = moveFromLocation.GetBinsForItem(inventoryItem.InternalID).FirstOrDefault(x => x.InternalID == SelectedMoveOperation.PreviousBinInternalId);
                }
            }
            else
            {
                if (SelectedMoveOperation.HasInventoryStatus)
                {
                    bin = moveFromLocation.GetBinsForItem(inventoryItem.InternalID).FirstOrDefault(x => x.InternalID == 0 && x.InventoryStatus.InternalID == SelectedMoveOperation.PreviousInventoryStatus.InternalID &&
                                                                                                    x.Virtual == true);
                }
                else
                {
                    bin = moveFromLocation.GetBinsForItem(inventoryItem.InternalID).FirstOrDefault(x => x.IsBinForNonBinnedItems);
                }
            }

            if (bin != null)
            {
                if (inventoryItem.IsLotItem || inventoryItem.IsSerialItem)
                {
                    number = bin.BinData[inventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.InternalID == SelectedMoveOperation.InventoryNumberInternalId);
                }
            }

            return (bin, number);
        }

        /// <summary>
        /// Opens the SetPreferredBin page for this item; nothing here handles what that page
        /// returns.
        /// </summary>
        private async void SetPreferredBin()
        {
            NavigationParameters parameters = new NavigationParameters();

            parameters.Add("SelectedItem", inventoryItem);

            await NavigateToNewPage("SetPreferredBin", parameters);
        }

        /// <summary>
        /// Handles one scan, and ignores scans while a dialog is open. A scan recognised as the
        /// Cancel or Submit button acts as that button, with Submit running only when operations
        /// exist. Any other scan fills the field for controlWithFocus, then moves focus on, and
        /// adds the move when no field is left empty.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (DialogShown || pageDialogShown)
            {
                return;
            }

            // TriggerButtonActionForBarcodeScan reports which button the scan stands for; names
            // other than Cancel and Submit do nothing, and in every case the scan fills no field.
            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out string triggeredButton))
            {
                switch (triggeredButton)
                {
                    case "Cancel":
                        CancelItemMove();
                        break;

                    case "Submit":
                        if (CommitMovesCommand.CanExecute())
                        {
                            CommitMoves();
                        }

                        break;
                }

                return;
            }

            // When the scan names its source control, that ID replaces the one from the last focus
            // event.
            if (barcodeScanData.UseSourceControlID)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            // All field updates run inside BeginInvokeOnMainThread, so this handler returns before
            // they happen.
            Device.BeginInvokeOnMainThread(() =>
            {
                string lot;
                string serial;

                // A multi-part barcode fills the lot or serial only while that field is still
                // empty, whichever control has focus, and its parts also supply the values for
                // cases 4 and 5. A plain barcode supplies its raw data to either case.
                if (barcodeScanData.MultiPartData != null)
                {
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
                    else if (IsSerialItem && !string.IsNullOrWhiteSpace(barcodeScanData.MultiPartData.SerialNumber) && string.IsNullOrWhiteSpace(SerialNumber))
                    {
                        SerialNumber = barcodeScanData.MultiPartData.SerialNumber;
                        RaisePropertyChanged("SerialNumber");
                    }
                }
                else
                {
                    lot = barcodeScanData.BarcodeData;
                    serial = barcodeScanData.BarcodeData;
                }

                switch (controlWithFocus)
                {
                    // A new source bin rebuilds the status choices from the bins with that name; a
                    // single status is auto-selected and locked. Quantities are refreshed here
                    // only when statuses are on.
                    case 0:
                        MoveFromBin = barcodeScanData.BarcodeData;
                        RaisePropertyChanged("MoveFromBin");

                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                        {
                            AvailableMoveInventoryStatuses.Clear();

                            foreach (Bin bin in moveFromLocation.GetBinsForItem(inventoryItem.InternalID))
                            {
                                if (bin.BinName.Equals(moveFromBin))
                                {
                                    if (AvailableMoveInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID) == false)
                                    {
                                        AvailableMoveInventoryStatuses.Add(bin.InventoryStatus);
                                    }
                                }
                            }

                            if (AvailableMoveInventoryStatuses.Count == 1)
                            {
                                CanChangeMoveFromInventoryStatus = false;

                                FromInventoryStatus = AvailableMoveInventoryStatuses.FirstOrDefault();
                                RaisePropertyChanged("FromInventoryStatus");
                            }
                            else
                            {
                                CanChangeMoveFromInventoryStatus = true;
                            }

                            RaisePropertyChanged("CanChangeMoveFromInventoryStatus");

                            if (inventoryItem.AvailableUnitOfMeasures != null)
                            {
                                if (inventoryItem.AvailableUnitOfMeasures.Count > 0)
                                {
                                    UpdateUIQuantitiesForUnitOfMeasure();
                                }
                                else
                                {
                                    UpdateUIQuantities();
                                }
                            }
                            else
                            {
                                UpdateUIQuantities();
                            }
                        }

                        break;

                    case 2:
                        MoveToBin = barcodeScanData.BarcodeData;
                        RaisePropertyChanged("MoveToBin");
                        break;

                    case 4:
                        if (LotNumber != lot)
                        {
                            LotNumber = lot;
                            RaisePropertyChanged("LotNumber");
                        }

                        break;

                    case 5:

                        if (SerialNumber != serial)
                        {
                            SerialNumber = serial;
                            RaisePropertyChanged("SerialNumber");
                        }

                        break;

                    // Quantity data that is not numeric becomes 0, which then reads back as an
                    // empty quantity.
                    case 6:
                        if (!double.TryParse(barcodeScanData.BarcodeData, out moveQuantity))
                        {
                            moveQuantity = 0;
                        }

                        RaisePropertyChanged("MoveQuantity");
                        break;
                }

                // SetControlFocus returns false once every required field is filled, so the scan
                // that filled the last field also adds the move.
                if (!SetControlFocus())
                {
                    AddMove();
                }
            });
        }

        /// <summary>
        /// Item1 is the control ID; Item2 is true when the control gains focus and false when it
        /// loses it. Losing focus clears controlWithFocus. Leaving the move-from bin (0) or the
        /// from status (1) refreshes the status choices and quantities, so typed values take effect
        /// only when the user leaves the field.
        /// </summary>
        private void ControlFocused(ValueTuple<int, bool> eventData)
        {
            if (eventData.Item2 == true)
            {
                controlWithFocus = eventData.Item1;
            }
            else
            {
                controlWithFocus = -1;

                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                {
                    // With statuses on, leaving control 0 of a binned item rebuilds the status
                    // list. Leaving control 0 or 1 recomputes quantities, in the selected unit
                    // when the item has units.
                    if (eventData.Item1 == 0 || eventData.Item1 == 1)
                    {
                        if (IsBinnedItem)
                        {
                            if (eventData.Item1 == 0)
                            {
                                AvailableMoveInventoryStatuses.Clear();

                                foreach (Bin bin in moveFromLocation.GetBinsForItem(inventoryItem.InternalID))
                                {
                                    if (bin.BinName.Equals(moveFromBin))
                                    {
                                        if (AvailableMoveInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID) == false)
                                        {
                                            AvailableMoveInventoryStatuses.Add(bin.InventoryStatus);
                                        }
                                    }
                                }

                                if (AvailableMoveInventoryStatuses.Count == 1)
                                {
                                    CanChangeMoveFromInventoryStatus = false;

                                    FromInventoryStatus = AvailableMoveInventoryStatuses.FirstOrDefault();
                                    RaisePropertyChanged("FromInventoryStatus");
                                }
                                else
                                {
                                    CanChangeMoveFromInventoryStatus = true;
                                }

                                RaisePropertyChanged("CanChangeMoveFromInventoryStatus");
                            }
                        }

                        if (inventoryItem.AvailableUnitOfMeasures != null)
                        {
                            if (inventoryItem.AvailableUnitOfMeasures.Count > 0)
                            {
                                UpdateUIQuantitiesForUnitOfMeasure();
                            }
                            else
                            {
                                UpdateUIQuantities();
                            }
                        }
                        else
                        {
                            UpdateUIQuantities();
                        }
                    }
                }
                else
                {
                    // Without statuses, only leaving control 0 matters, and quantities are
                    // refreshed only when that bin name exists in the source location; an unknown
                    // bin keeps the previous values.
                    if (eventData.Item1 == 0)
                    {
                        if (moveFromLocation.Bins.Any(x => x.BinName.Equals(moveFromBin)))
                        {
                            if (inventoryItem.AvailableUnitOfMeasures != null)
                            {
                                if (inventoryItem.AvailableUnitOfMeasures.Count > 0)
                                {
                                    UpdateUIQuantitiesForUnitOfMeasure();
                                }
                                else
                                {
                                    UpdateUIQuantities();
                                }
                            }
                            else
                            {
                                UpdateUIQuantities();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the user finishes entry in a control. Finishing the move-from bin with
        /// statuses on rebuilds the status choices and quantities, just as focus loss does.
        /// </summary>
        private void ControlEntryComplete(int controlID)
        {
            if (controlID == 0)
            {
                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                {
                    if (controlID == 0)
                    {
                        AvailableMoveInventoryStatuses.Clear();

                        foreach (Bin bin in moveFromLocation.GetBinsForItem(inventoryItem.InternalID))
                        {
                            if (bin.BinName.Equals(moveFromBin))
                            {
                                if (AvailableMoveInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID) == false)
                                {
                                    AvailableMoveInventoryStatuses.Add(bin.InventoryStatus);
                                }
                            }
                        }

                        if (AvailableMoveInventoryStatuses.Count == 1)
                        {
                            CanChangeMoveFromInventoryStatus = false;

                            FromInventoryStatus = AvailableMoveInventoryStatuses.FirstOrDefault();
                            RaisePropertyChanged("FromInventoryStatus");
                        }
                        else
                        {
                            CanChangeMoveFromInventoryStatus = true;
                        }

                        RaisePropertyChanged("CanChangeMoveFromInventoryStatus");
                    }

                    if (inventoryItem.AvailableUnitOfMeasures != null)
                    {
                        if (inventoryItem.AvailableUnitOfMeasures.Count > 0)
                        {
                            UpdateUIQuantitiesForUnitOfMeasure();
                        }
                        else
                        {
                            UpdateUIQuantities();
                        }
                    }
                    else
                    {
                        UpdateUIQuantities();
                    }
                }
            }

            // For every control, focus then moves to the next empty field, and once none is left
            // the move is added.
            if (!SetControlFocus())
            {
                AddMove();
            }
        }

        /// <summary>
        /// Checks the fields in a fixed order: move-from bin (0), from status (1), destination
        /// location (7), move-to bin (2), to status (3), lot (4) or serial (5), unit (8), quantity
        /// (6). It requests focus on the first empty one and returns true when it finds one. Each
        /// check runs only while no earlier field is empty, so at most one request is published.
        /// For example, a binned lot item with both bins filled but no lot gets focus on 4.
        /// </summary>
        public bool SetControlFocus()
        {
            bool controlWithNoDataFound = false;

            if (IsBinnedItem)
            {
                if (string.IsNullOrEmpty(MoveFromBin))
                {
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(0, true));
                    controlWithNoDataFound = true;
                }
            }

            if (!controlWithNoDataFound)
            {
                if (InventoryStatusEnabled)
                {
                    if (CanChangeMoveFromInventoryStatus)
                    {
                        if (FromInventoryStatus == null)
                        {
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(1, true));
                            controlWithNoDataFound = true;
                        }
                    }
                }
            }

            if (!controlWithNoDataFound)
            {
                if (ShowToLocationControls)
                {
                    if (CanChangeToLocation)
                    {
                        if (string.IsNullOrWhiteSpace(SelectedMoveToLocation))
                        {
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(7, true));
                            controlWithNoDataFound = true;
                        }
                    }
                }
            }

            if (!controlWithNoDataFound)
            {
                if (IsBinnedItem)
                {
                    if (string.IsNullOrEmpty(MoveToBin))
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(2, true));
                        controlWithNoDataFound = true;
                    }
                }
            }

            if (!controlWithNoDataFound)
            {
                if (ShowToInventoryStatus)
                {
                    if (ToInventoryStatus == null)
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(3, true));
                        controlWithNoDataFound = true;
                    }
                }
            }

            if (!controlWithNoDataFound)
            {
                if (IsLotItem)
                {
                    if (string.IsNullOrEmpty(LotNumber))
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(4, true));
                        controlWithNoDataFound = true;
                    }
                }
                else if (IsSerialItem)
                {
                    if (string.IsNullOrEmpty(SerialNumber))
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(5, true));
                        controlWithNoDataFound = true;
                    }
                }
            }

            if (!controlWithNoDataFound)
            {
                if (HasUnitOfMeasure)
                {
                    if (CanSelectUnitOfMeasure)
                    {
                        if (SelectedUnitOfMeasure == null)
                        {
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(8, true));
                            controlWithNoDataFound = true;
                        }
                    }
                }
            }

            if (!controlWithNoDataFound)
            {
                // Quantity is required only for non-serial items, and a quantity of 0 or less
                // counts as empty.
                if (NonSerialItem)
                {
                    if (string.IsNullOrEmpty(MoveQuantity))
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish(new ValueTuple<int, bool>(6, true));
                        controlWithNoDataFound = true;
                    }
                }
            }

            return controlWithNoDataFound;
        }

        /// <summary>
        /// Replays the step that stopped while the connection was closed, using whatever is still
        /// in the fields; None does nothing.
        /// </summary>
        private void ServerReconnect()
        {
            switch (lastServerOperation)
            {
                case ServerOperation.ValidateBin:
                    AddMove();
                    lastServerOperation = ServerOperation.None;
                    break;

                case ServerOperation.SubmitMoves:
                    CommitMoves();
                    lastServerOperation = ServerOperation.None;
                    break;
            }
        }

        /// <summary>
        /// Dialog results carrying ScanComplete are turned into BarcodeScanData and handled by
        /// BarcodeScanned, the same path hardware scans take; a null result is dropped.
        /// </summary>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                BarcodeScanData scanData = GetCameraScanResults(result);

                if (scanData != null)
                {
                    BarcodeScanned(scanData);
                }
            }
        }

        /// <summary>
        /// Leaves straight away when the page was opened from the multi-item move page or when
        /// there are no operations. Otherwise it asks for confirmation before leaving.
        /// OnNavigatedFrom adds the pending operations to the navigation parameters when the page
        /// is left.
        /// </summary>
        public async void CancelItemMove()
        {
            if (navigatedFromMultiItemMovePage || MoveOperations.Count == 0)
            {
                await NavigateToPreviousPage();
            }
            else
            {
                if (await ShowAlertDialog("Discard Move", "There are pending move operations, are you sure you want to discard your current item move session?", "Yes", "No"))
                {
                    await NavigateToPreviousPage();
                }
            }
        }

        #endregion // Public Methods

        #region IInitialize Methods

        /// <summary>
        /// Sets up the page from navigation parameters: item, license plates, alternate lookup,
        /// pending operations, source location and bin, statuses, parsed barcode and the page it
        /// came from. SelectedItem is required, because the code after that block dereferences
        /// inventoryItem and moveFromLocation. Several values are written to backing fields, so
        /// every bound property is announced at the end.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            Bin bin = null;
            BinData binData = null;

            CanSelectUnitOfMeasure = true;

            // AlternateLookup supplies the initial unit and quantity; when it is absent, the stock
            // unit is used and the quantity is left empty.
            parameters.TryGetValue("AlternateLookup", out AlternateLookup alternateLookup);

            if (parameters.TryGetValue("LicensePlates", out IEnumerable<LicensePlate> validLicensePlates))
            {
                licensePlatesWithItem = validLicensePlates;
            }

            if (parameters.TryGetValue("SelectedItem", out InventoryItem selectedItem))
            {
                inventoryItem = selectedItem;
                IsBinnedItem = inventoryItem.IsBinnedItem;

                // Destination location controls appear when the caller allows moves between
                // locations, and always for non-binned items, whose move consists only of choosing
                // a destination location.
                if (parameters.TryGetValue("CanMoveBetweenLocations", out bool canMoveBetweenLocations))
                {
                    if (canMoveBetweenLocations == true)
                    {
                        ShowToLocationControls = true;
                    }
                }

                if (!inventoryItem.IsBinnedItem)
                {
                    ShowToLocationControls = true;
                }

                // Operations passed in are added to MoveOperations, so they can be edited, merged
                // with or submitted like new ones.
                if (parameters.TryGetValue("ItemMoveOperations", out IEnumerable<MoveOperationModel> moveFilter))
                {
                    if (moveFilter != null)
                    {
                        foreach (MoveOperationModel moveOperationModel in moveFilter)
                        {
                            MoveOperations.Add(moveOperationModel);
                        }
                    }
                }

                (ImageSource imageSource, int width, int height) imageData = ApplicationCommon.GetImageSourceFromInventoryItem(inventoryItem, loggingService);

                ImageSource imageSource = imageData.imageSource;
                int imageWidth = imageData.width;
                int imageHeight = imageData.height;

                if (imageSource != null)
                {
                    ItemImageSource = imageSource;
                    ItemImageWidth = imageWidth;
                    ItemImageHeight = imageHeight;
                    ImageVisible = true;
                }
                else
                {
                    ImageVisible = false;
                }

                // Either key marks the source as fixed, but only SelectedLocation sets
                // moveFromLocation; for binned items the bin comes from SelectedBin.
                if (parameters.ContainsKey("SelectedLocation") || parameters.ContainsKey("SelectedBin"))
                {
                    LocationProvided = true;

                    if (IsBinnedItem)
                    {
                        if (parameters.TryGetValue("SelectedLocation", out moveFromLocation))
                        {
                            // With a bin, CurrentLocation shows the bin name and the bin's data
                            // can set QuantityAvailable. Without one, ShowMoveFromBin asks the
                            // user for the source bin.
                            if (parameters.TryGetValue("SelectedBin", out moveFromBin))
                            {
                                bin = moveFromLocation.Bins.FirstOrDefault(x => x.BinName.Equals(moveFromBin));
                                if (bin != null)
                                {
                                    if (bin.BinData.ContainsKey(inventoryItem.InternalID))
                                    {
                                        binData = bin.BinData[inventoryItem.InternalID];
                                    }
                                }

                                CurrentLocation = moveFromBin;
                            }
                            else
                            {
                                CurrentLocation = moveFromLocation.LocationName;
                                ShowMoveFromBin = true;
                            }
                        }

                        // Binned items list every available location, including the source
                        // location, because a move between two bins of the same location is
                        // allowed.
                        if (ShowToLocationControls)
                        {
                            if (ApplicationCommon.WorkingLocation != null)
                            {
                                foreach (Location location in configurationService.UserConfiguration.AvailableLocations)
                                {
                                    MoveToLocations.Add(location.LocationName);
                                }
                            }

                            if (ApplicationCommon.WorkingLocationGroup != null)
                            {
                                foreach (Location location in ApplicationCommon.WorkingLocationGroup.Locations)
                                {
                                    MoveToLocations.Add(location.LocationName);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (parameters.TryGetValue("SelectedLocation", out moveFromLocation))
                        {
                            bin = moveFromLocation.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                            if (bin != null)
                            {
                                if (bin.BinData.ContainsKey(inventoryItem.InternalID))
                                {
                                    binData = bin.BinData[inventoryItem.InternalID];
                                }
                            }

                            CurrentLocation = moveFromLocation.LocationName;

                            // Non-binned items leave out the source location (compared by
                            // InternalID), because in that case the destination is only a
                            // location.
                            if (ApplicationCommon.WorkingLocation != null)
                            {
                                foreach (Location location in configurationService.UserConfiguration.AvailableLocations)
                                {
                                    if (location.InternalID != moveFromLocation.InternalID)
                                    {
                                        MoveToLocations.Add(location.LocationName);
                                    }
                                }
                            }

                            if (ApplicationCommon.WorkingLocationGroup != null)
                            {
                                foreach (Location location in ApplicationCommon.WorkingLocationGroup.Locations)
                                {
                                    if (location.InternalID != moveFromLocation.InternalID)
                                    {
                                        MoveToLocations.Add(location.LocationName);
                                    }
                                }
                            }
                        }
                    }

                    // Applies only without statuses; with statuses on, the quantity depends on the
                    // status chosen and is set further down.
                    if (binData != null && configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled == false)
                    {
                        QuantityAvailable = binData.QuantityAvailable;
                    }
                }

                // The default unit is the stock unit, or the alternate lookup's unit when there is
                // one. It is written to the backing field, so the setter's quantity refresh and
                // focus move do not run here. It stays null when no available unit matches.
                if (inventoryItem.AvailableUnitOfMeasures != null && inventoryItem.AvailableUnitOfMeasures.Count > 0)
                {
                    HasUnitOfMeasure = true;
                    AvailableUnitsOfMeasure = inventoryItem.AvailableUnitOfMeasures;

                    if (alternateLookup == null)
                    {
                        foreach (UnitOfMeasure availableUnit in AvailableUnitsOfMeasure)
                        {
                            if (availableUnit.InternalID == inventoryItem.StockUnitOfMeasure.InternalID)
                            {
                                selectedUnitOfMeasure = availableUnit;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (UnitOfMeasure availableUnit in AvailableUnitsOfMeasure)
                        {
                            if (availableUnit.InternalID == alternateLookup.UnitOfMeasure.InternalID)
                            {
                                selectedUnitOfMeasure = availableUnit;
                                break;
                            }
                        }
                    }
                }

                // A list supplied by the caller replaces AvailableMoveInventoryStatuses; otherwise
                // the global list goes to AvailableInventoryStatuses and the move list starts
                // empty.
                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                {
                    if (parameters.TryGetValue("AvailableInventoryStatuses", out IEnumerable<InventoryStatus> availableInventoryStatuses))
                    {
                        AvailableMoveInventoryStatuses = new ObservableCollection<InventoryStatus>(availableInventoryStatuses);
                        RaisePropertyChanged("AvailableMoveInventoryStatuses");
                    }
                    else
                    {
                        AvailableInventoryStatuses = ApplicationCommon.InventoryStatuses;
                        RaisePropertyChanged("AvailableInventoryStatuses");
                    }

                    // A preselected status is appended to the move list, locked, and used to find
                    // the source bin, whose data then sets QuantityAvailable.
                    if (parameters.TryGetValue("SelectedInventoryStatus", out InventoryStatus selectedInventoryStatus))
                    {
                        AvailableMoveInventoryStatuses.Add(selectedInventoryStatus);
                        FromInventoryStatus = selectedInventoryStatus;
                        CanChangeMoveFromInventoryStatus = false;

                        if (inventoryItem.IsBinnedItem && !string.IsNullOrWhiteSpace(moveFromBin))
                        {
                            bin = moveFromLocation.GetBinsForItem(inventoryItem.InternalID).FirstOrDefault(x => x.BinName.Equals(moveFromBin) && x.InventoryStatus.InternalID == selectedInventoryStatus.InternalID);
                            if (bin != null)
                            {
                                binData = bin.BinData[inventoryItem.InternalID];
                            }
                        }
                        else if (!inventoryItem.IsBinnedItem)
                        {
                            bin = moveFromLocation.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == selectedInventoryStatus.InternalID);
                            if (bin != null)
                            {
                                binData = bin.BinData[inventoryItem.InternalID];
                            }
                        }

                        if (binData != null)
                        {
                            QuantityAvailable = binData.QuantityAvailable;
                        }

                        RaisePropertyChanged("FromInventoryStatus");
                    }
                    else
                    {
                        // Otherwise the choices come from the item's bins: virtual bins for
                        // non-binned items, and bins named moveFromBin for binned ones. Exactly
                        // one status is auto-selected and locked together with its quantity; none
                        // or several leave the choice to the user. A binned item with no source
                        // bin yet always lets the user choose.
                        if (!inventoryItem.IsBinnedItem)
                        {
                            foreach (Bin item in moveFromLocation.GetBinsForItem(inventoryItem.InternalID))
                            {
                                if (item.Virtual)
                                {
                                    if (AvailableMoveInventoryStatuses.Any(x => x.InternalID == item.InventoryStatus.InternalID) == false)
                                    {
                                        AvailableMoveInventoryStatuses.Add(item.InventoryStatus);
                                    }
                                }
                            }

                            if (AvailableMoveInventoryStatuses.Count == 1)
                            {
                                CanChangeMoveFromInventoryStatus = false;

                                FromInventoryStatus = AvailableMoveInventoryStatuses.FirstOrDefault();

                                bin = moveFromLocation.GetBinsForItem(inventoryItem.InternalID).FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == FromInventoryStatus.InternalID);
                                if (bin != null)
                                {
                                    QuantityAvailable = bin.BinData[inventoryItem.InternalID].QuantityAvailable;
                                }

                                RaisePropertyChanged("FromInventoryStatus");
                            }
                            else
                            {
                                CanChangeMoveFromInventoryStatus = true;
                            }
                        }
                        else if (inventoryItem.IsBinnedItem && !string.IsNullOrWhiteSpace(moveFromBin))
                        {
                            foreach (Bin item in moveFromLocation.GetBinsForItem(inventoryItem.InternalID))
                            {
                                if (item.BinName.Equals(moveFromBin))
                                {
                                    if (AvailableMoveInventoryStatuses.Any(x => x.InternalID == item.InventoryStatus.InternalID) == false)
                                    {
                                        AvailableMoveInventoryStatuses.Add(item.InventoryStatus);
                                    }
                                }
                            }

                            if (AvailableMoveInventoryStatuses.Count == 1)
                            {
                                CanChangeMoveFromInventoryStatus = false;

                                FromInventoryStatus = AvailableMoveInventoryStatuses.FirstOrDefault();

                                bin = moveFromLocation.GetBinsForItem(inventoryItem.InternalID).FirstOrDefault(x => x.BinName.Equals(moveFromBin) && x.InventoryStatus.InternalID == FromInventoryStatus.InternalID);
                                if (bin != null)
                                {
                                    QuantityAvailable = bin.BinData[inventoryItem.InternalID].QuantityAvailable;
                                }

                                RaisePropertyChanged("FromInventoryStatus");
                            }
                            else
                            {
                                CanChangeMoveFromInventoryStatus = true;
                            }
                        }
                        else
                        {
                            CanChangeMoveFromInventoryStatus = true;
                        }
                    }
                }
            }

            // The lot and serial parsed by the previous page are prefilled, and both are set
            // whether or not the item uses them.
            if (parameters.TryGetValue("ParsedBarcodeData", out ParsedBarcodeData parsedBarcodeData))
            {
                LotNumber = parsedBarcodeData.LotNumber;
                SerialNumber = parsedBarcodeData.SerialNumber;
            }

            // With several destination locations, the working location is preselected, or the
            // source location when a working group is set, and the user can change it. With one or
            // none, the first entry, which may be null, is fixed.
            if (ShowToLocationControls)
            {
                if (MoveToLocations.Count > 1)
                {
                    if (ApplicationCommon.WorkingLocation != null)
                    {
                        SelectedMoveToLocation = ApplicationCommon.WorkingLocation.LocationName;
                    }

                    if (ApplicationCommon.WorkingLocationGroup != null)
                    {
                        SelectedMoveToLocation = moveFromLocation.LocationName;
                    }

                    CanChangeToLocation = true;
                }
                else
                {
                    SelectedMoveToLocation = MoveToLocations.FirstOrDefault();
                    CanChangeToLocation = false;
                }
            }

            // With units, the unit setter was bypassed above, so QuantityAvailable keeps any value
            // set earlier until a unit-aware refresh runs; without units, both totals are computed
            // now.
            if (HasUnitOfMeasure)
            {
                RaisePropertyChanged("AvailableUnitsOfMeasure");
                RaisePropertyChanged("SelectedUnitOfMeasure");
            }
            else
            {
                UpdateUIQuantities();
            }

            // Set after the refresh, and shown once MoveQuantity is announced below.
            if (alternateLookup != null)
            {
                moveQuantity = alternateLookup.Quantity;
            }

            CommitMovesCommand.RaiseCanExecuteChanged();

            // Builds the list of the item's other bins, skipping the current bin and any
            // cart-position, staging-lane or picking-lane bins. The quantity text is the bin's
            // QuantityAvailable, with the stock unit name appended when the item has units, for
            // example "12 Each".
            if (inventoryItem.IsBinnedItem)
            {
                foreach (Bin itemBin in moveFromLocation.GetBinsForItem(inventoryItem.InternalID))
                {
                    if (string.IsNullOrWhiteSpace(CurrentLocation) || !itemBin.BinName.Equals(CurrentLocation))
                    {
                        if (itemBin.BinType != Bin.BinTypes.CartPosition && itemBin.BinType != Bin.BinTypes.StagingLane &&
                            itemBin.BinType != Bin.BinTypes.PickingLane)
                        {
                            ItemLocationListViewModel viewModel = new ItemLocationListViewModel();

                            viewModel.LocationName = itemBin.BinName;
                            viewModel.Status = itemBin.InventoryStatus;
                            viewModel.QuantityAvailable = itemBin.BinData[inventoryItem.InternalID].QuantityAvailable.ToString();

                            if (HasUnitOfMeasure)
                            {
                                viewModel.QuantityAvailable = viewModel.QuantityAvailable + " " + inventoryItem.StockUnitOfMeasure.UnitName;
                            }

                            InventoryData.Add(viewModel);
                        }
                    }
                }
            }

            // Only the presence of this key counts; its value is ignored.
            if (parameters.TryGetValue("NavigatedFromMultiItemMovePage", out bool navigatedFromMultiItemMovePage))
            {
                this.navigatedFromMultiItemMovePage = true;
            }
            else
            {
                this.navigatedFromMultiItemMovePage = false;
            }

            // Announces every bound property, since Initialize wrote many of them through backing
            // fields or through setters that raise no notification.
            RaisePropertyChanged("InventoryStatusEnabled");
            RaisePropertyChanged("CanChangeMoveFromInventoryStatus");
            RaisePropertyChanged("ItemName");
            RaisePropertyChanged("ItemDescription");
            RaisePropertyChanged("ItemImageSource");
            RaisePropertyChanged("ImageVisible");
            RaisePropertyChanged("QuantityMoved");
            RaisePropertyChanged("QuantityAvailable");
            RaisePropertyChanged("LocationProvided");
            RaisePropertyChanged("ShowMoveFromBin");
            RaisePropertyChanged("CurrentLocation");
            RaisePropertyChanged("CanChangeToLocation");
            RaisePropertyChanged("IsBinnedItem");
            RaisePropertyChanged("IsLotItem");
            RaisePropertyChanged("LotNumber");
            RaisePropertyChanged("IsSerialItem");
            RaisePropertyChanged("SerialNumber");
            RaisePropertyChanged("ShowToLocationControls");
            RaisePropertyChanged("SelectedMoveToLocation");
            RaisePropertyChanged("HasUnitOfMeasure");
            RaisePropertyChanged("CanSelectUnitOfMeasure");
            RaisePropertyChanged("NonSerialItem");
            RaisePropertyChanged("MoveQuantity");
            RaisePropertyChanged("ItemImageWidth");
            RaisePropertyChanged("ItemImageHeight");
        }

        #endregion // IInitialize Methods

        #region ViewModelBase

        /// <summary>
        /// Unless the moves were submitted (ItemMoved is present), adds a tuple of the item ID and
        /// the operations for the next page. AsEnumerable returns the same collection object, not a
        /// copy.
        /// </summary>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            if (!parameters.ContainsKey("ItemMoved"))
            {
                parameters.Add("ItemMoveOperations", (inventoryItem.InternalID, MoveOperations.AsEnumerable()));
            }
        }

        /// <summary>
        /// Skips one call when ignoreNavigatedTo is set, and clears the flag. Events are subscribed
        /// only on forward or back navigation, with the tokens queued in
        /// ApplicationCommon.ViewModelEventSubscriptionTokens. Focus then goes to the first empty
        /// field.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            if (ignoreNavigatedTo)
            {
                ignoreNavigatedTo = false;
                return;
            }

            base.OnNavigatedTo(parameters);

            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                if (CameraScannerEnabled == false)
                {
                    // Hardware scan events are subscribed only when the camera scanner is off; the
                    // other route into BarcodeScanned is DialogClosed.
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
            }

            SetControlFocus();
        }

        #endregion // ViewModelBase

        /// <summary>
        /// Which server step ServerReconnect should replay; None means nothing is pending.
        /// </summary>
        private enum ServerOperation
        {
            None,
            ValidateBin,
            SubmitMoves
        }
    }
}
