/*
 * Runs the page that moves one inventory item from a current inventory status to a new one, at a
 * location and optionally a bin, lot or serial number and unit of measure. Initialize reads the
 * item and an optional fixed location and bin from the navigation parameters. It also picks one of
 * two modes: lot, serial and unit-of-measure items collect a list of operations, and other items
 * submit a single change. AddStatusChange checks the input with ValidateStatusChange, then merges
 * it into StatusChangeOperations or appends it, while keeping running available and changed
 * quantities. SubmitStatusChange turns either the list or the single entry into an
 * InventoryStatusChangeHeader and sends it, or records the attempt so ServerReconnect can replay
 * it. Barcode and focus events, subscribed in OnNavigatedTo, write scanned text into whichever
 * input field has focus.
 */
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
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BrisaRex.DataObjects;
using BrisaRex.Services;
using Xamarin.Essentials;
using Location = BrisaRex.DataObjects.Location;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Prism calls Initialize with the navigation parameters, and this sets up all item-dependent
    /// state; OnNavigatedTo only wires event subscriptions.
    /// </summary>
    public class InventoryStatusChangePageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Tags the server call that should be replayed when the connection comes back;
        /// SubmitStatusChange is the only call that sets a value other than None.
        /// </summary>
        private enum ServerOperation
        {
            None,               // 0
            SubmitStatusChange  // 1
        }

        /// <summary>
        /// Set by SubmitStatusChange when the request could not be sent because the connection was
        /// closed; ServerReconnect reads it and resets it to None.
        /// </summary>
        private ServerOperation lastServerOperation;
        /// <summary>
        /// Combined with the item kind in OperationListVisible, and always the inverse of
        /// ShowDataCollectionControls after a toggle or an edit.
        /// </summary>
        private bool showOperationList;
        /// <summary>
        /// Index of the focused input: 0 bin, 1 lot number, 2 serial number, 3 quantity, -1 none.
        /// BarcodeScanned and the RequestControlFocusEvent payloads in ValidateStatusChange use the
        /// same numbering.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// Running quantity still available in the source bin for the current status, after queued
        /// operations are subtracted; ValidateStatusChange compares the entered quantity with it.
        /// </summary>
        private double quantityAvailable;
        /// <summary>
        /// Sum of the quantities of all queued operations, shown through QuantityChanged.
        /// </summary>
        private double quantityChanged;
        /// <summary>
        /// Backing value for the ChangeQuantity text; 0 stands for an empty field.
        /// </summary>
        private double changeQuantity;
        private InventoryItem inventoryItem;
        /// <summary>
        /// Non-null only when the caller passed a fixed location or bin; this locks those fields
        /// and makes AddStatusChange keep their values between entries.
        /// </summary>
        private Location sourceLocation;
        private Bin sourceBin;
        /// <summary>
        /// Initialize writes this field directly, so the property setter's quantity recalculation
        /// is skipped at start-up.
        /// </summary>
        private UnitOfMeasure selectedUnitOfMeasure;
        private readonly IMessageService messageService;

        public bool ShowDataCollectionControls { get; private set; } = true;

        public string HideShowImageMenuText { get; private set; } = "Hide Image";

        /// <summary>
        /// Turned off after the first operation is added while a location or bin is fixed, and back
        /// on when the list empties, because the submitted header carries only one revised status.
        /// </summary>
        public bool CanChangeNewInventoryStatus { get; private set; } = true;

        public InventoryStatusChangePageViewModel(IConfigurationService configurationService, INavigationService navigationService, IMessageService messageService, IEventAggregator eventAggregator, IDialogService dialogService,
            IPageDialogService pageDialogService, IDataCommunicationService dataCommunicationServices, ILoggingService loggingService) : base(eventAggregator, navigationService, configurationService, dialogService, 
            pageDialogService, dataCommunicationServices, loggingService)
        {
            this.messageService = messageService;
            controlWithFocus = -1;
            StatusChangeOperations = new ObservableCollection<InventoryStatusChangeOperationModel>();
            ShowOperationListCommand = new DelegateCommand(ToggleOperationListVisibility);
            EditOperationCommand = new DelegateCommand(EditOperation);
            RemoveOperationCommand = new DelegateCommand(RemoveOperation);
            AvailableCurrentInventoryStatuses = new ObservableCollection<InventoryStatus>();
            HideShowImageCommand = new DelegateCommand(ToggleImageVisibility);
            // SubmitCommand's enabled state depends on the operation count, so every add, edit and
            // remove calls RaiseCanExecuteChanged.
            SubmitCommand = new DelegateCommand(SubmitStatusChange, CanExecuteSubmitCommand);
            AddCommand = new DelegateCommand(AddStatusChange);
            CancelCommand = new DelegateCommand(Cancel);
        }

        /// <summary>
        /// Uses the same lot, serial or unit-of-measure test that Initialize uses to set
        /// CanAddOperations, so the list can only appear in list mode and only after the toggle has
        /// been pressed.
        /// </summary>
        public bool OperationListVisible => inventoryItem is not null && (inventoryItem.IsLotItem || inventoryItem.IsSerialItem || inventoryItem.AvailableUnitOfMeasures.Count > 0) && showOperationList;

        public DelegateCommand ShowOperationListCommand { get; }

        public string ItemName => inventoryItem?.Name;

        public string ItemDescription => inventoryItem?.Description;

        /// <summary>
        /// Formatted with the default double ToString, so the text follows the current culture, for
        /// example 2.5 or 2,5.
        /// </summary>
        public string QuantityAvailable => quantityAvailable.ToString();

        public string QuantityChanged => quantityChanged.ToString();

        public ImageSource ItemImageSource { get; private set; }

        public bool ImageVisible { get; private set; }

        public bool CanChangeLocation { get; private set; }

        public IEnumerable<string> AvailableLocations { get; private set; }

        public string SelectedLocation { get; set; }

        public bool CanChangeBin { get; private set; }

        public string Bin { get; set; }

        public bool ShowBinScannerButton { get; private set; }

        public bool IsBinnedItem => inventoryItem is { IsBinnedItem: true };

        public bool CanChangeCurrentInventoryStatus { get; private set; }

        public ObservableCollection<InventoryStatus> AvailableCurrentInventoryStatuses { get; private set; }

        public InventoryStatus SelectedCurrentStatus { get; set; }

        public IEnumerable<InventoryStatus> AvailableInventoryStatuses { get; private set; }

        public InventoryStatus SelectedNewStatus { get; set; }

        public bool IsLotItem => inventoryItem is not null && inventoryItem.IsLotItem;

        public string LotNumber { get; set; }

        public bool IsSerialItem => inventoryItem is not null && inventoryItem.IsSerialItem;

        public string SerialNumber { get; set; }

        /// <summary>
        /// Decides which quantity routine runs after edits and removals: the unit-converting one
        /// when the item has any units, the plain one otherwise.
        /// </summary>
        public bool HasUnitOfMeasure
        {
            get
            {
                if (inventoryItem is not null)
                {
                    return inventoryItem.AvailableUnitOfMeasures.Count > 0; 
                }

                return false;
            }
        }

        public IEnumerable<UnitOfMeasure> AvailableUnitsOfMeasure { get; private set; }

        public UnitOfMeasure SelectedUnitOfMeasure
        {
            get
            {
                return selectedUnitOfMeasure;
            }

            // Changing the unit recalculates both shown quantities in the new unit; assigning null
            // only stores it and leaves the quantities as they were.
            set
            {
                selectedUnitOfMeasure = value;

                if (selectedUnitOfMeasure is not null)
                {
                    UpdateUIQuantitiesForUnitOfMeasure();
                }
            }
        }

        /// <summary>
        /// False while no item is loaded; serial items never take a typed quantity because
        /// AddStatusChange forces each serial operation to 1.
        /// </summary>
        public bool NonSerialItem
        {
            get
            {
                if (inventoryItem is not null)
                {
                    return !inventoryItem.IsSerialItem;
                }

                return false;
            }
        }

        /// <summary>
        /// The getter shows an empty string for 0 or less, so a reset quantity clears the field.
        /// The setter uses double.TryParse with the current culture, so "2.5" gives 2.5, while
        /// "abc" or "" gives 0 and the field then shows blank.
        /// </summary>
        public string ChangeQuantity
        {
            get
            {
                if (changeQuantity > 0)
                {
                    return changeQuantity.ToString();
                }

                return "";
            }

            set
            {
                if (!double.TryParse(value, out changeQuantity))
                {
                    changeQuantity = 0;
                }
            }
        }

        public ObservableCollection<InventoryStatusChangeOperationModel> StatusChangeOperations { get; private set; }

        public InventoryStatusChangeOperationModel SelectedStatusChangeOperation { get; set; }

        public DelegateCommand EditOperationCommand { get; private set; }

        public DelegateCommand RemoveOperationCommand { get; private set; }

        public DelegateCommand HideShowImageCommand { get; private set; }

        public DelegateCommand SubmitCommand { get; private set; }

        /// <summary>
        /// True for lot, serial and unit-of-measure items. It selects list mode in AddStatusChange
        /// and SubmitStatusChange and changes how CanExecuteSubmitCommand decides.
        /// </summary>
        public bool CanAddOperations { get; private set; }

        public DelegateCommand AddCommand { get; private set; }

        public DelegateCommand CancelCommand { get; private set; }

        /// <summary>
        /// In list mode Submit needs at least one queued operation. In single mode it is always
        /// enabled, because SubmitStatusChange validates the entry itself.
        /// </summary>
        private bool CanExecuteSubmitCommand()
        {
            if (CanAddOperations)
            {
                if (StatusChangeOperations.Count > 0)
                {
                    return true; 
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Does nothing when the item had no image, so the menu text cannot drift away from an
        /// image that doesn't exist.
        /// </summary>
        private void ToggleImageVisibility()
        {
            if (ItemImageSource is null)
            {
                return;
            }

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

        /// <summary>
        /// Swaps between the operation list and the data entry controls; exactly one of the two is
        /// shown after each call.
        /// </summary>
        private void ToggleOperationListVisibility()
        {
            if (showOperationList)
            {
                showOperationList = false;
                ShowDataCollectionControls = true;
            }
            else
            {
                showOperationList = true;
                ShowDataCollectionControls = false;
            }

            RaisePropertyChanged("OperationListVisible");
            RaisePropertyChanged("ShowDataCollectionControls");
        }

        /// <summary>
        /// Starts from the source bin's available quantity for the item and subtracts each queued
        /// operation that draws on the same current status, and also on the same bin for binned
        /// items. For example, a bin holding 10 with queued operations of 3 and 2 under the
        /// selected status shows 5 available and 5 changed. Without a source bin the available
        /// quantity is 0.
        /// </summary>
        private void UpdateUIQuantities()
        {
            if (sourceBin is not null)
            {
                quantityAvailable = sourceBin.BinData[inventoryItem.InternalID].QuantityAvailable;

                foreach (var operation in StatusChangeOperations)
                {
                    if (inventoryItem.IsBinnedItem)
                    {
                        if (operation.Bin.Equals(Bin) && operation.CurrentStatus.InternalID == SelectedCurrentStatus.InternalID)
                        {
                            quantityAvailable -= operation.Quantity;
                        }
                    }
                    else
                    {
                        if (operation.CurrentStatus.InternalID == SelectedCurrentStatus.InternalID)
                        {
                            quantityAvailable -= operation.Quantity;
                        }
                    }
                }
            }
            else
            {
                quantityAvailable = 0;
            }

            quantityChanged = 0;

            // The changed total counts every queued operation, whatever its bin or status.
            foreach (var operation in StatusChangeOperations)
            {
                quantityChanged += operation.Quantity;
            }

            RaisePropertyChanged("QuantityChanged");
            RaisePropertyChanged("QuantityAvailable");
        }

        /// <summary>
        /// Unit-aware form of UpdateUIQuantities. Quantities pass through
        /// ApplicationCommon.CalculateUOMQty with the selected unit, so every figure is expressed
        /// against the unit now chosen.
        /// </summary>
        private void UpdateUIQuantitiesForUnitOfMeasure()
        {
            if (sourceBin is not null)
            {
                // A bin with no entry for this item gives 0 available. If the bin has an entry but
                // no unit is selected, the previous value is left in place.
                if (sourceBin.BinData.ContainsKey(inventoryItem.InternalID))
                {
                    if (selectedUnitOfMeasure is not null)
                    {
                        // The bin quantity is converted using the item's stock unit. Rounding to 6
                        // places stops binary float drift, so a sum such as 0.1 + 0.2
                        // (0.30000000000000004) is kept as 0.3.
                        quantityAvailable = Math.Round(ApplicationCommon.CalculateUOMQty(sourceBin.BinData[inventoryItem.InternalID].QuantityAvailable, selectedUnitOfMeasure, inventoryItem.StockUnitOfMeasure), 6);
                    }
                }
                else
                {
                    quantityAvailable = 0;
                }

                if (selectedUnitOfMeasure is not null)
                {
                    foreach (var operation in StatusChangeOperations)
                    {
                        if (inventoryItem.IsBinnedItem)
                        {
                            if (operation.Bin.Equals(Bin) && operation.CurrentStatus.InternalID == SelectedCurrentStatus.InternalID)
                            {
                                // Each operation is converted from the unit it was entered in, so
                                // operations queued in different units can be subtracted from one
                                // figure.
                                quantityAvailable = Math.Round(quantityAvailable, 6) - Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity, selectedUnitOfMeasure, operation.SelectedUnitOfMeasure), 6);
                            }
                        }
                        else
                        {
                            if (operation.CurrentStatus.InternalID == SelectedCurrentStatus.InternalID)
                            {
                                quantityAvailable = Math.Round(quantityAvailable, 6) - Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity, selectedUnitOfMeasure, operation.SelectedUnitOfMeasure), 6);
                            }
                        }
                    }
                }
            }
            else
            {
                quantityAvailable = 0;
            }

            quantityChanged = 0;

            foreach (var operation in StatusChangeOperations)
            {
                // The total is rebuilt from scratch in the selected unit and rounded at every
                // step, like the available quantity above.
                quantityChanged = Math.Round(quantityChanged, 6) + Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity, selectedUnitOfMeasure, operation.SelectedUnitOfMeasure), 6);
            }

            RaisePropertyChanged("QuantityChanged");
            RaisePropertyChanged("QuantityAvailable");
        }

        /// <summary>
        /// Editing moves the selected operation back into the input fields and takes it out of the
        /// list; the user saves the change by adding it again. Location and bin are copied only
        /// when they are not fixed by the caller.
        /// </summary>
        private void EditOperation()
        {
            if (SelectedStatusChangeOperation is null) { return; }

            showOperationList = false;
            ShowDataCollectionControls = true;

            if (IsBinnedItem)
            {
                if (sourceLocation is null)
                {
                    SelectedLocation = SelectedStatusChangeOperation.LocationName;
                }

                if (sourceBin is null)
                {
                    Bin = SelectedStatusChangeOperation.Bin;
                }
            }
            else
            {
                if (sourceLocation is null)
                {
                    SelectedLocation = SelectedStatusChangeOperation.LocationName;
                }
            }

            // Written to the backing field; the ChangeQuantity notification at the end refreshes
            // the field.
            changeQuantity = SelectedStatusChangeOperation.Quantity;

            if (IsLotItem)
            {
                LotNumber = SelectedStatusChangeOperation.LotNumber;
            }

            if (IsSerialItem)
            {
                SerialNumber = SelectedStatusChangeOperation.SerialNumber;
            }

            // Removing before the recalculation below makes the operation's quantity count as
            // available again, so re-adding it passes the quantity check.
            StatusChangeOperations.Remove(SelectedStatusChangeOperation);

            if (HasUnitOfMeasure)
            {
                // The property setter recalculates the shown quantities in the operation's unit.
                SelectedUnitOfMeasure = SelectedStatusChangeOperation.SelectedUnitOfMeasure;
            }
            else
            {
                UpdateUIQuantities();
            }

            SubmitCommand.RaiseCanExecuteChanged();

            // With a fixed location or bin, the new status becomes selectable again only once
            // nothing is queued.
            if (sourceBin is not null || sourceLocation is not null)
            {
                if (StatusChangeOperations.Count == 0)
                {
                    CanChangeNewInventoryStatus = true;
                    RaisePropertyChanged("CanChangeNewInventoryStatus");
                }
            }

            // Raised as one batch because several of these values were written straight to fields
            // or auto-properties without notification.
            RaisePropertyChanged("OperationListVisible");
            RaisePropertyChanged("ShowDataCollectionControls");
            RaisePropertyChanged("SelectedLocation");
            RaisePropertyChanged("Bin");
            RaisePropertyChanged("SelectedCurrentStatus");
            RaisePropertyChanged("SelectedNewStatus");
            RaisePropertyChanged("LotNumber");
            RaisePropertyChanged("SerialNumber");
            RaisePropertyChanged("SelectedUnitOfMeasure");
            RaisePropertyChanged("ChangeQuantity");
        }

        /// <summary>
        /// Drops the selected operation, then recalculates both quantities so its amount returns to
        /// the available total.
        /// </summary>
        private void RemoveOperation()
        {
            if (SelectedStatusChangeOperation is null) { return; }

            StatusChangeOperations.Remove(SelectedStatusChangeOperation);

            if (HasUnitOfMeasure)
            {
                UpdateUIQuantitiesForUnitOfMeasure();
            }
            else
            {
                UpdateUIQuantities();
            }

            // Same unlocking rule as EditOperation: a fixed location or bin re-enables the new
            // status only when the list is empty.
            if (sourceBin is not null || sourceLocation is not null)
            {
                if (StatusChangeOperations.Count == 0)
                {
                    CanChangeNewInventoryStatus = true;
                    RaisePropertyChanged("CanChangeNewInventoryStatus");
                }
            }

            SubmitCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure. A failure shows an alert, clears the
        /// offending field and publishes RequestControlFocusEvent with that field's index (1 lot, 2
        /// serial, 3 quantity) so the view can focus it. Lot and serial items without a source bin
        /// get through every alert check but end with the false held in validate.
        /// </summary>
        private async Task<bool> ValidateStatusChange()
        {
            var validate = true;

            // The first unit flagged as base unit, or null when there is none; it is only used to
            // convert a lot's quantity.
            var baseUnitOfMeasure = inventoryItem.AvailableUnitOfMeasures.FirstOrDefault(x => x.IsBaseUnit);

            if (SelectedNewStatus is null)
            {
                await ShowAlertDialog("Invalid Status Change", "Must provide a new status for the status change.", "OK");
                return false;
            }
            else
            {
                // Statuses are compared by InternalID, so two different objects for the same
                // status count as the same.
                if (SelectedNewStatus.InternalID == SelectedCurrentStatus.InternalID)
                {
                    await ShowAlertDialog("Invalid Status Change", "The current and new status cannot be the same.", "OK");
                    return false;
                }
            }

            if (inventoryItem.IsLotItem)
            {
                if (string.IsNullOrWhiteSpace(LotNumber))
                {
                    await ShowAlertDialog("Invalid Status Change", "Must provide a lot number for the status change.", "OK");
                    LotNumber = "";
                    RaisePropertyChanged("LotNumber");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                    return false;
                }

                if (sourceBin is not null)
                {
                    // The lot is found by exact, case-sensitive name among the bin's inventory
                    // numbers for this item.
                    var inventoryNumber = sourceBin.BinData[inventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(LotNumber));

                    double availableQty;

                    if (inventoryNumber is not null)
                    {
                        if (selectedUnitOfMeasure is not null)
                        {
                            // The lot's quantity is converted into the selected unit before the
                            // comparison, so it matches the unit the user typed in.
                            availableQty = ApplicationCommon.CalculateUOMQty(inventoryNumber.QuantityAvailable, selectedUnitOfMeasure, baseUnitOfMeasure);
                        }
                        else
                        {
                            availableQty = inventoryNumber.QuantityAvailable;
                        }

                        // A lot holding 5 with 6 entered fails here; the quantity is reset to 0
                        // and focus goes to the quantity field.
                        if (changeQuantity > availableQty)
                        {
                            await ShowAlertDialog("Invalid Status Change", "Cannot change the status for more than the available quantity for lot number " + LotNumber + ".", "OK");
                            changeQuantity = 0;
                            RaisePropertyChanged("ChangeQuantity");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
                            return false;
                        }
                    }
                    else
                    {
                        await ShowAlertDialog("Invalid Status Change", "Lot " + LotNumber + " does not exist in bin " + sourceBin.BinName + ".", "OK");
                        LotNumber = "";
                        RaisePropertyChanged("LotNumber");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                        return false;
                    }
                }
                else
                {
                    // Without a bin the lot cannot be checked against stock, so this path can
                    // never validate.
                    validate = false;
                }
            }
            else if (inventoryItem.IsSerialItem)
            {
                if (string.IsNullOrWhiteSpace(SerialNumber))
                {
                    await ShowAlertDialog("Invalid Status Change", "Must provide a serial number for the status change.", "OK");
                    SerialNumber = "";
                    RaisePropertyChanged("SerialNumber");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                    return false;
                }

                if (sourceBin is not null)
                {
                    // A serial number counts only if it appears among the source bin's inventory
                    // numbers for this item.
                    if (!sourceBin.BinData[inventoryItem.InternalID].InventoryNumbers.Any(x => x.Name.Equals(SerialNumber)))
                    {
                        await ShowAlertDialog("Invalid Status Change", "Serial number " + SerialNumber + " does not exist in bin " + sourceBin.BinName + ".", "OK");
                        SerialNumber = "";
                        RaisePropertyChanged("SerialNumber");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                        return false;
                    }
                }
                else
                {
                    validate = false;
                }
            }

            // Serial items skip the positive-quantity rule because AddStatusChange fixes their
            // quantity at 1.
            if (!inventoryItem.IsSerialItem)
            {
                if (changeQuantity <= 0)
                {
                    await ShowAlertDialog("Invalid Status Change", "Must provide a valid quantity for the status change. Quantity must be greater than 0.", "OK");
                    changeQuantity = 0;
                    RaisePropertyChanged("ChangeQuantity");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
                    return false;
                }
            }

            // quantityAvailable already has queued operations subtracted. For example, with 10 in
            // the bin and 4 queued, 6 is available and entering 7 fails.
            if (changeQuantity > quantityAvailable)
            {
                await ShowAlertDialog("Invalid Status Change", "Cannot change the status for more than the available quantity.", "OK");
                changeQuantity = 0;
                RaisePropertyChanged("ChangeQuantity");
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
                return false;
            }

            return validate;
        }

        /// <summary>
        /// Command handler for Add. It is async void, so it runs up to the validation await and
        /// then finishes when the alert dialogs close. In list mode it merges the entry into a
        /// matching queued operation where one exists; otherwise it appends a new operation.
        /// </summary>
        private async void AddStatusChange()
        {
            InventoryStatusChangeOperationModel operationModel = null;

            if (await ValidateStatusChange())
            {
                if (IsSerialItem)
                {
                    // Each serial number is one unit, so the typed quantity is ignored.
                    changeQuantity = 1;
                }

                if (CanAddOperations)
                {
                    if (StatusChangeOperations.Count > 0)
                    {
                        if (HasUnitOfMeasure)
                        {
                            if (inventoryItem.IsLotItem)
                            {
                                if (inventoryItem.IsBinnedItem)
                                {
                                    // An operation matches on location, plus bin when the item is
                                    // binned, lot when it is lot-tracked, unit name when it has
                                    // units, and both statuses. The statuses use Equals on the
                                    // status objects, unlike the InternalID checks elsewhere.
                                    operationModel = StatusChangeOperations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation) && x.Bin.Equals(Bin) && x.LotNumber.Equals(LotNumber) && x.UnitOfMeasureName.Equals(SelectedUnitOfMeasure.UnitName) && x.NewStatus.Equals(SelectedNewStatus) && x.CurrentStatus.Equals(SelectedCurrentStatus));
                                }
                                else
                                {
                                    operationModel = StatusChangeOperations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation) && x.LotNumber.Equals(LotNumber) && x.UnitOfMeasureName.Equals(SelectedUnitOfMeasure.UnitName) && x.NewStatus.Equals(SelectedNewStatus) && x.CurrentStatus.Equals(SelectedCurrentStatus));
                                }
                            }
                            else if (inventoryItem.IsSerialItem)
                            {
                                // All serial item operations are created as unique operations so we don't need to do a lookup here.
                            }
                            else
                            {
                                if (inventoryItem.IsBinnedItem)
                                {
                                    operationModel = StatusChangeOperations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation) && x.Bin.Equals(Bin) && x.UnitOfMeasureName.Equals(SelectedUnitOfMeasure.UnitName) && x.NewStatus.Equals(SelectedNewStatus) && x.CurrentStatus.Equals(SelectedCurrentStatus));
                                }
                                else
                                {
                                    operationModel = StatusChangeOperations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation) && x.UnitOfMeasureName.Equals(SelectedUnitOfMeasure.UnitName) && x.NewStatus.Equals(SelectedNewStatus) && x.CurrentStatus.Equals(SelectedCurrentStatus));
                                }
                            }
                        }
                        else
                        {
                            if (inventoryItem.IsLotItem)
                            {
                                if (inventoryItem.IsBinnedItem)
                                {
                                    operationModel = StatusChangeOperations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation) && x.Bin.Equals(Bin) && x.LotNumber.Equals(LotNumber) && x.NewStatus.Equals(SelectedNewStatus) && x.CurrentStatus.Equals(SelectedCurrentStatus));
                                }
                                else
                                {
                                    operationModel = StatusChangeOperations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation) && x.LotNumber.Equals(LotNumber) && x.NewStatus.Equals(SelectedNewStatus) && x.CurrentStatus.Equals(SelectedCurrentStatus));
                                }
                            }
                            else if (inventoryItem.IsSerialItem)
                            {
                                // All serial item operations are created as unique operations so we don't need to do a lookup here.
                            }
                            else
                            {
                                if (inventoryItem.IsBinnedItem)
                                {
                                    operationModel = StatusChangeOperations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation) && x.Bin.Equals(Bin) && x.NewStatus.Equals(SelectedNewStatus) && x.CurrentStatus.Equals(SelectedCurrentStatus));
                                }
                                else
                                {
                                    operationModel = StatusChangeOperations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation) && x.NewStatus.Equals(SelectedNewStatus) && x.CurrentStatus.Equals(SelectedCurrentStatus));
                                }
                            }
                        }
                    }
                }

                // Merging adds to the existing operation: a queued 3 plus a new 2 becomes one
                // operation of 5.
                if (operationModel is not null)
                {
                    operationModel.Quantity += changeQuantity;
                }
                else
                {
                    operationModel = new InventoryStatusChangeOperationModel
                    {
                        LocationName = SelectedLocation,
                        Bin = Bin,
                        CurrentStatus = SelectedCurrentStatus,
                        NewStatus = SelectedNewStatus,
                        LotNumber = LotNumber,
                        SerialNumber = SerialNumber,
                        SelectedUnitOfMeasure = SelectedUnitOfMeasure,
                        Quantity = changeQuantity,
                    };

                    StatusChangeOperations.Add(operationModel);
                }

                // The running totals are adjusted by the entered amount rather than recalculated,
                // so both stay in the unit that is currently selected.
                quantityChanged += changeQuantity;
                quantityAvailable -= changeQuantity;

                // A fixed location or bin keeps its value for the next entry; otherwise the field
                // is cleared so the next operation is entered from scratch.
                if (sourceLocation is null)
                {
                    SelectedLocation = "";
                    RaisePropertyChanged("SelectedLocation");
                }

                if (sourceBin is null)
                {
                    Bin = "";
                    RaisePropertyChanged("Bin");
                }

                // Per-entry fields are cleared, while the statuses and the unit stay selected for
                // further entries.
                LotNumber = "";
                SerialNumber = "";
                changeQuantity = 0;

                // After the first add with a fixed location or bin, the new status is locked,
                // because the header sent on submit holds a single revised status.
                if (sourceBin is not null || sourceLocation is not null)
                {
                    CanChangeNewInventoryStatus = false;
                    RaisePropertyChanged("CanChangeNewInventoryStatus");
                }

                SubmitCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged("QuantityAvailable");
                RaisePropertyChanged("QuantityChanged");
                RaisePropertyChanged("LotNumber");
                RaisePropertyChanged("SerialNumber");
                RaisePropertyChanged("ChangeQuantity");
                messageService.Show("Operation Added");
            }
        }

        /// <summary>
        /// Command handler for Submit, also replayed by ServerReconnect. In list mode it builds the
        /// header from the queued operations without validating again. In single mode it validates
        /// the current entry and builds a header with one item.
        /// </summary>
        private async void SubmitStatusChange()
        {
            var submit = false;
            var taskError = false;
            InventoryStatusChangeHeader statusChangeHeader = new InventoryStatusChangeHeader();

            if (CanAddOperations)
            {
                submit = true;

                Location location;

                // The fixed location takes priority; otherwise the selected name is looked up
                // among the user's configured locations.
                if (sourceLocation is not null)
                {
                    location = sourceLocation;
                }
                else
                {
                    location = configurationService.UserConfiguration.AvailableLocations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
                }

                statusChangeHeader.LocationID = location.InternalID;
                // The header's previous and revised statuses come from the current selections, not
                // from the individual operations.
                statusChangeHeader.PreviousStatusID = SelectedCurrentStatus.InternalID;
                statusChangeHeader.RevisedStatusID = SelectedNewStatus.InternalID;
                statusChangeHeader.InventoryList = new List<InventoryStatusChangeItem>();

                foreach (var operation in StatusChangeOperations)
                {
                    if (inventoryItem is not null)
                    {
                        InventoryStatusChangeItem item;

                        // Operations are grouped into one InventoryStatusChangeItem per item and
                        // unit; without a unit, all operations for the item share one entry. For
                        // example, two operations of 3 and 2 in the same unit give one item with
                        // TotalQuantity 5 and two assignments of 3 and 2.
                        if (operation.SelectedUnitOfMeasure is not null)
                        {
                            item = statusChangeHeader.InventoryList.FirstOrDefault(x => x.InternalID == inventoryItem.InternalID && x.UnitOfMeasureInternalID == operation.SelectedUnitOfMeasure.InternalID);
                        }
                        else
                        {
                            item = statusChangeHeader.InventoryList.FirstOrDefault(x => x.InternalID == inventoryItem.InternalID);
                        }

                        if (item is null)
                        {
                            item = new InventoryStatusChangeItem();
                            item.InternalID = inventoryItem.InternalID;
                            item.IsBinnedItem = inventoryItem.IsBinnedItem;
                            item.IsLotItem = inventoryItem.IsLotItem;
                            item.IsSerialItem = inventoryItem.IsSerialItem;
                            item.TotalQuantity = operation.Quantity;

                            if (operation.SelectedUnitOfMeasure is not null)
                            {
                                item.UnitOfMeasureInternalID = operation.SelectedUnitOfMeasure.InternalID;
                            }

                            item.InventoryAssignments = new List<InventoryStatusChangeInventoryAssignment>();

                            statusChangeHeader.InventoryList.Add(item);
                        }
                        else
                        {
                            item.TotalQuantity += operation.Quantity;
                        }

                        if (inventoryItem.IsLotItem)
                        {
                            // sourceBin is dereferenced here without a check; lot and serial
                            // operations can only be queued when it is set, because
                            // ValidateStatusChange returns false without a source bin.
                            var inventoryNumber = sourceBin.BinData[inventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operation.LotNumber));

                            var inventoryAssignment = new InventoryStatusChangeInventoryAssignment();
                            inventoryAssignment.InventoryNumberInternalId = inventoryNumber.InternalID;
                            inventoryAssignment.Quantity = operation.Quantity;

                            // The bin ID goes on each assignment only for binned items; lot and
                            // serial assignments always carry the inventory number ID.
                            if (inventoryItem.IsBinnedItem)
                            {
                                inventoryAssignment.BinInternalId = sourceBin.InternalID;
                            }

                            item.InventoryAssignments.Add(inventoryAssignment);
                        }
                        else if (inventoryItem.IsSerialItem)
                        {
                            var inventoryNumber = sourceBin.BinData[inventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operation.SerialNumber));

                            var inventoryAssignment = new InventoryStatusChangeInventoryAssignment();
                            inventoryAssignment.InventoryNumberInternalId = inventoryNumber.InternalID;
                            inventoryAssignment.Quantity = operation.Quantity;

                            if (inventoryItem.IsBinnedItem)
                            {
                                inventoryAssignment.BinInternalId = sourceBin.InternalID;
                            }

                            item.InventoryAssignments.Add(inventoryAssignment);
                        }
                        else
                        {
                            // Plain items have no inventory number, so the assignment carries only
                            // the quantity and, for binned items, the bin.
                            var inventoryAssignment = new InventoryStatusChangeInventoryAssignment();
                            inventoryAssignment.Quantity = operation.Quantity;

                            if (inventoryItem.IsBinnedItem)
                            {
                                inventoryAssignment.BinInternalId = sourceBin.InternalID;
                            }

                            item.InventoryAssignments.Add(inventoryAssignment);
                        }
                    }
                }
            }
            else
            {
                // Single mode: nothing is queued, so the current entry must pass validation before
                // the header is built from it.
                var validate = await ValidateStatusChange();

                if (validate)
                {
                    submit = true;

                    Location location;

                    if (sourceLocation is not null)
                    {
                        location = sourceLocation;
                    }
                    else
                    {
                        location = configurationService.UserConfiguration.AvailableLocations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
                    }

                    statusChangeHeader.LocationID = location.InternalID;
                    statusChangeHeader.PreviousStatusID = SelectedCurrentStatus.InternalID;
                    statusChangeHeader.RevisedStatusID = SelectedNewStatus.InternalID;
                    statusChangeHeader.InventoryList = new List<InventoryStatusChangeItem>();

                    if (inventoryItem is not null)
                    {
                        var item = new InventoryStatusChangeItem();
                        item.InternalID = inventoryItem.InternalID;
                        item.IsBinnedItem = inventoryItem.IsBinnedItem;
                        item.IsLotItem = inventoryItem.IsLotItem;
                        item.IsSerialItem = inventoryItem.IsSerialItem;
                        // The single item's total is the typed quantity; only binned items get an
                        // assignment, and it names the source bin.
                        item.TotalQuantity = changeQuantity;
                        item.InventoryAssignments = new List<InventoryStatusChangeInventoryAssignment>();

                        if (inventoryItem.IsBinnedItem)
                        {
                            var inventoryAssignment = new InventoryStatusChangeInventoryAssignment();
                            inventoryAssignment.BinInternalId = sourceBin.InternalID;
                            inventoryAssignment.Quantity = changeQuantity;

                            item.InventoryAssignments.Add(inventoryAssignment);
                        }

                        statusChangeHeader.InventoryList.Add(item);
                    }
                }
            }

            if (submit)
            {
                // The status dialog stays up while the request is awaited and is closed through
                // CloseStatusDialogEvent before any alert appears.
                if (CanSendNetworkRequest())
                {
                    ShowDialog("StatusDialog");

                    var task = dataCommunicationService.SubmitInventoryStatusChangeAsync(statusChangeHeader);
                    BrisaRex.ResponseMessageObjects.ResponseMessage response;

                    // An exception is logged with both the caught message and the task's own
                    // exception message. taskError then stops the "no response" alert from also
                    // appearing.
                    try
                    {
                        response = await task;
                    }
                    catch (Exception e)
                    {
                        loggingService.LogEvent("InventoryStatusChangePageViewModel.SubmitStatusChange",
                            $"Exception occured during task execution of submitting inventory status change. caught exception: {e.Message} task exception: {task.Exception?.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
                        taskError = true;
                        response = null;
                    }

                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                    if (response is not null)
                    {
                        if (!response.Error)
                        {
                            // On success the item is passed back under "InventoryStatusChanged"
                            // when returning to the previous page, after the user dismisses the
                            // confirmation.
                            var navigationParams = new NavigationParameters();
                            navigationParams.Add("InventoryStatusChanged", inventoryItem);

                            await ShowAlertDialog("Status Change Submitted", "Status change successfully submitted.", "OK");
                            await NavigateToPreviousPage(navigationParams);
                        }
                        else
                        {
                            await ShowErrorDialog("Submit Error", "Error occurred while submitting the status change.", response);
                        }
                    }
                    else if (!taskError)
                    {
                        await ShowAlertDialog("Submit Error", "No response received from server for the inventory count submit.", "OK");
                    }
                }
                else
                {
                    // Only a closed connection queues the submit for replay on reconnect;
                    // DisplayConnectionStatus runs in either case.
                    if (dataCommunicationService.ConnectionClosed)
                    {
                        lastServerOperation = ServerOperation.SubmitStatusChange;
                    }

                    DisplayConnectionStatus();
                }
            }
        }

        private async void Cancel()
        {
            await NavigateToPreviousPage();
        }

        /// <summary>
        /// Replays a submit that was blocked by a closed connection. Because SubmitStatusChange is
        /// async void, the reset to None runs once the replay reaches its first await, not after it
        /// completes.
        /// </summary>
        private void ServerReconnect()
        {
            if (lastServerOperation == ServerOperation.SubmitStatusChange)
            {
                SubmitStatusChange();
                lastServerOperation = ServerOperation.None;
            }
        }

        /// <summary>
        /// Scans are ignored while any dialog is open. A scan that names its source control
        /// overrides the tracked focus, and with no focus and no source ID the switch below matches
        /// nothing and the scan is dropped.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (DialogShown || pageDialogShown)
            {
                return;
            }

            if (barcodeScanData.UseSourceControlID)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            // Marshalled to the main thread because the property change notifications update bound
            // controls.
            Device.BeginInvokeOnMainThread(() =>
            {
                switch (controlWithFocus)
                {
                    case 0: // Bin
                        Bin = barcodeScanData.BarcodeData;
                        RaisePropertyChanged("Bin");
                        break;
                    case 1: // Lot number
                        LotNumber = barcodeScanData.BarcodeData;
                        RaisePropertyChanged("LotNumber");
                        break;
                    case 2: // Serial number
                        SerialNumber = barcodeScanData.BarcodeData;
                        RaisePropertyChanged("SerialNumber");
                        break;
                    case 3: // Change Quantity
                        // Parsed the same way as the ChangeQuantity setter, so unreadable barcode
                        // text becomes 0 and the field shows blank.
                        if (!double.TryParse(barcodeScanData.BarcodeData, out changeQuantity))
                        {
                            changeQuantity = 0;
                        }

                        RaisePropertyChanged("ChangeQuantity");
                        break;
                }
            });
        }

        /// <summary>
        /// The tuple holds a control index and whether it gained focus; losing focus clears the
        /// target to -1, so later scans without a source ID go nowhere.
        /// </summary>
        private void ControlFocused((int, bool) eventData)
        {
            if (eventData.Item2)
            {
                controlWithFocus = eventData.Item1;
            }
            else
            {
                controlWithFocus = -1;
            }
        }

        /// <summary>
        /// Camera scans come back as a dialog result marked "ScanComplete" and go through the same
        /// handling as hardware scans.
        /// </summary>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                var barcodeScanData = GetCameraScanResults(result);

                if (barcodeScanData is not null)
                {
                    BarcodeScanned(barcodeScanData);
                }
            }
        }

        /// <summary>
        /// Without a "SelectedItem" parameter only the status list is loaded, and every
        /// item-dependent property keeps its default.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            if (parameters.TryGetValue("SelectedItem", out inventoryItem))
            {
                // This is the mode decision: lot, serial or unit-of-measure items queue
                // operations, and everything else submits one change directly.
                if (inventoryItem.IsLotItem || inventoryItem.IsSerialItem || inventoryItem.AvailableUnitOfMeasures.Count > 0)
                {
                    CanAddOperations = true;
                }

                if (!string.IsNullOrWhiteSpace(inventoryItem.EncodedStoreDisplayImage))
                {
                    ImageVisible = true;
                    // The stream factory decodes the base64 image again every time the image
                    // source asks for a stream.
                    ItemImageSource = ImageSource.FromStream(() =>
                    {
                        return new MemoryStream(Convert.FromBase64String(inventoryItem.EncodedStoreDisplayImage));
                    });
                }

                // A fixed location becomes the only entry in the list and the location can't be
                // changed; otherwise the user's locations are offered, starting at the working
                // location.
                if (parameters.TryGetValue("SelectedLocation", out sourceLocation))
                {
                    AvailableLocations = new List<string>() { sourceLocation.LocationName };
                    SelectedLocation = sourceLocation.LocationName;
                    CanChangeLocation = false;
                }
                else
                {
                    var locations = new List<string>();

                    foreach (var location in configurationService.UserConfiguration.AvailableLocations)
                    {
                        locations.Add(location.LocationName);
                    }

                    AvailableLocations = locations;
                    SelectedLocation = ApplicationCommon.WorkingLocation.LocationName;
                    CanChangeLocation = true;
                }

                // A fixed bin supplies the only current status, locks the bin and the current
                // status, and seeds the available quantity.
                if (parameters.TryGetValue("SelectedBin", out sourceBin))
                {
                    Bin = sourceBin.BinName;
                    AvailableCurrentInventoryStatuses.Add(sourceBin.InventoryStatus);
                    SelectedCurrentStatus = sourceBin.InventoryStatus;
                    CanChangeBin = false;
                    CanChangeCurrentInventoryStatus = false;
                    // This is the bin's raw figure with no unit conversion;
                    // UpdateUIQuantitiesForUnitOfMeasure expresses it in a unit only when the unit
                    // property changes.
                    quantityAvailable = sourceBin.BinData[inventoryItem.InternalID].QuantityAvailable;
                }
                else
                {
                    // The bin scanner button appears only when no bin is fixed and camera scanning
                    // is enabled.
                    if (CameraScannerEnabled)
                    {
                        ShowBinScannerButton = true;
                    }

                    CanChangeBin = true;
                    CanChangeCurrentInventoryStatus = true;
                }

                if (inventoryItem.AvailableUnitOfMeasures is not null && inventoryItem.AvailableUnitOfMeasures.Count > 0)
                {
                    AvailableUnitsOfMeasure = inventoryItem.AvailableUnitOfMeasures;

                    // Preselects the unit whose InternalID matches the stock unit; if none
                    // matches, no unit is selected.
                    foreach (var unitOfMeasure in AvailableUnitsOfMeasure)
                    {
                        if (unitOfMeasure.InternalID == inventoryItem.StockUnitOfMeasure.InternalID)
                        {
                            selectedUnitOfMeasure = unitOfMeasure;
                        }
                    }
                }
            }

            AvailableInventoryStatuses = ApplicationCommon.InventoryStatuses;            
            SubmitCommand.RaiseCanExecuteChanged();

            // One notification batch for everything set above, since most of it was written
            // through private setters or backing fields.
            RaisePropertyChanged("ShowDataCollectionControls");
            RaisePropertyChanged("OperationListVisible");
            RaisePropertyChanged("CanAddOperations");
            RaisePropertyChanged("ItemName");
            RaisePropertyChanged("ItemDescription");
            RaisePropertyChanged("IsBinnedItem");
            RaisePropertyChanged("NonSerialItem");
            RaisePropertyChanged("IsLotItem");
            RaisePropertyChanged("IsSerialItem");
            RaisePropertyChanged("QuantityAvailable");
            RaisePropertyChanged("ItemImageSource");
            RaisePropertyChanged("ImageVisible");
            RaisePropertyChanged("AvailableLocations");
            RaisePropertyChanged("SelectedLocation");
            RaisePropertyChanged("CanChangeLocation");
            RaisePropertyChanged("Bin");
            RaisePropertyChanged("CanChangeBin");
            RaisePropertyChanged("ShowBinScannerButton");
            RaisePropertyChanged("CanChangeCurrentInventoryStatus");
            RaisePropertyChanged("SelectedCurrentStatus");
            RaisePropertyChanged("AvailableUnitsOfMeasure");
            RaisePropertyChanged("SelectedUnitOfMeasure");
            RaisePropertyChanged("HasUnitOfMeasure");
            RaisePropertyChanged("AvailableInventoryStatuses");
        }

        /// <summary>
        /// Subscriptions are made on both forward and back navigation, and their tokens are queued
        /// in ApplicationCommon.ViewModelEventSubscriptionTokens. The hardware scan event is
        /// subscribed only when camera scanning is off; camera results arrive through DialogClosed
        /// instead.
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
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
            }
        }
    }
}
