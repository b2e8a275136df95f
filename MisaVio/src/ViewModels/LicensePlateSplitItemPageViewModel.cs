/*
 * Drives a page that moves quantity of one item from an existing license plate onto a new one,
 * recording each move as operation models instead of changing stock directly. Initialize reads the
 * plates and item rows from navigation parameters, decides whether the item is lot, serial or
 * plain, and fills the pickers. SplitItem validates the form against aggregates built by
 * GetCurrentAvailableSplitQuantities; UpdateOperationModels then adds or merges matching
 * operations on both plates, and UpdateItemDataPickerControls drops choices that are used up.
 * ItemOperations holds the same operation objects as the existing plate's list, so edits and
 * removals touch both, and OperationEditUpdate removes the matching entry on the new plate.
 * Barcode scans and entry-complete events fill fields and can start a split once SetControlFocus
 * finds nothing left to enter.
 */
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using MelnoVan.DataObjects;
using BrisaRex.DataObjects;
using BrisaRex.Services;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Page view model for the LicensePlateSplitItemPageView
    /// </summary>
    public class LicensePlateSplitItemPageViewModel : ViewModelBase, IInitialize
    {
        #region Class Variables

        /// <summary>
        /// Id of the control that last reported focus, compared against
        /// PageCommon.LicensePlateSplitItemPageControls values when a scan arrives; -1 means no
        /// control has focus, as ControlFocused sets it.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// Backing field for SelectedLotNumber. Several methods write it directly and then raise
        /// the change, which skips the setter's rebuild of the status picker.
        /// </summary>
        private string selectedLotNumber;
        private string selectedSerialNumber;
        /// <summary>
        /// Quantity the user wants to move; 0 means none entered, which Quantity shows as an empty
        /// box. SplitItem forces it to 1 for serial items and resets it to 0 after each split or
        /// after a failed range check.
        /// </summary>
        private double quantityToSplit;
        /// <summary>
        /// Plate the item is split from. Its LicensePlateOperations list holds the operation
        /// objects that ItemOperations shares, and Initialize, SplitItem and PrintLicensePlate all
        /// dereference it.
        /// </summary>
        private LicensePlateModel existingLicensePlate;
        /// <summary>
        /// Plate receiving the split. It gets its own operation objects, separate from the existing
        /// plate's but keyed the same way, so the two lists change in step.
        /// </summary>
        private LicensePlateModel newLicensePlate;
        /// <summary>
        /// Item rows on the existing plate; their quantities are the totals that
        /// GetCurrentAvailableSplitQuantities and OperationEditUpdate subtract split operations
        /// from.
        /// </summary>
        private List<LicensePlateItemData> existingLicensePlateItemData;
        private List<LicensePlateItemData> newLicensePlateItemData;
        private readonly IMessageService messageService;

        #endregion

        #region Constuctor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="navigationService">The <see cref="INavigationService"/> used by this page.</param>
        /// <param name="eventAggregator">The <see cref="IEventAggregator"/> used by this class.</param>
        /// <param name="dialogService">The <see cref="IDialogService"/> used by this page.</param>
        /// <param name="pageDialogService">The <see cref="IPageDialogService"/> used by this page.</param>
        /// <param name="configurationService">The <see cref="IConfigurationService"/> used by this page.</param>
        /// <param name="dataCommunicationService">The <see cref="IDataCommunicationService"/> used by this page.</param>
        /// <param name="loggingService">The <see cref="ILoggingService"/> used by this class.</param>
        /// <param name="messageService">The <see cref="IMessageService"/> used by this class.</param>
        public LicensePlateSplitItemPageViewModel(INavigationService navigationService, IEventAggregator eventAggregator, IDialogService dialogService, IPageDialogService pageDialogService, IConfigurationService configurationService, IDataCommunicationService dataCommunicationService, ILoggingService loggingService, IMessageService messageService) : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            // Starts with the data-entry form visible and the operation list hidden. The
            // collections are created once here and only edited later, so bindings keep the same
            // instances for the page's lifetime.
            this.messageService = messageService;
            ShowDataCollectionControls = true;
            AvailableLotNumbers = new ObservableCollection<string>();
            AvailableSerialNumbers = new ObservableCollection<string>();
            AvailableInventoryStatuses = new ObservableCollection<InventoryStatus>();
            AvailableUnitsOfMeasure = new ObservableCollection<UnitOfMeasure>();
            ItemOperations = new ObservableCollection<LicensePlateOperationModel>();

            // Each command runs its handler with no parameter and no can-execute check, so the
            // handlers themselves guard against missing selections.
            PrintCommand = new DelegateCommand(PrintLicensePlate);
            SplitCommand = new DelegateCommand(SplitItem);
            DoneCommand = new DelegateCommand(Done);
            ShowOperationListCommand = new DelegateCommand(ToggleOperationListVisibility);
            HideShowImageCommand = new DelegateCommand(ToggleImageVisibilty);
            EditOperationCommand = new DelegateCommand(EditOperation);
            RemoveOperationCommand = new DelegateCommand(RemoveOperation);
        }

        #endregion

        #region Public Properties

        #region Data Collection Properties

        /// <summary>
        /// Flag indicating if the inventory status controls should be enabled.
        /// </summary>
        public bool EnableInventoryStatusControls { get; set; }


        /// <summary>
        /// Flag indicating if the data collection controls should be shown.
        /// </summary>
        public bool ShowDataCollectionControls { get; private set; }


        /// <summary>
        /// The name of the item.
        /// </summary>
        public string ItemName { get; private set; }


        /// <summary>
        /// The description of the item.
        /// </summary>
        public string ItemDescription { get; private set; }


        /// <summary>
        /// The amount of the item on the license plate.
        /// </summary>
        public string AvailableQuantity { get; private set; }

        #endregion

        #region Images

        /// <summary>
        /// Gets the Image Source for the Item image
        /// </summary>
        public ImageSource ItemImageSource { get; private set; }


        /// <summary>
        /// Flag indicating if the Image should be shown
        /// </summary>
        public bool ImageVisible { get; private set; }


        /// <summary>
        /// Gets or sets the command that triggers when the HideShowImage is clicked.
        /// </summary>
        public DelegateCommand HideShowImageCommand { get; private set; }


        /// <summary>
        /// Gets the menu text for the HideShowImage command.
        /// </summary>
        public string HideShowImageMenuText { get; private set; }

        #endregion

        #region LotItems

        /// <summary>
        /// Flag indicating if the item is a lot item.
        /// </summary>
        public bool IsLotItem { get; private set; }


        /// <summary>
        /// List of available lot numbers to choose from.
        /// </summary>
        public ObservableCollection<string> AvailableLotNumbers { get; private set; }


        /// <summary>
        /// The user selected lot number.
        /// </summary>
        public string SelectedLotNumber
        {
            get
            {
                return selectedLotNumber;
            }
            // Storing a non-blank lot rebuilds AvailableInventoryStatuses from the current
            // aggregates, offering a status only where this lot still has quantity left; for
            // example lot A with Good 10 of 10 split and Hold 2 of 5 split offers only Hold. A
            // blank or null value is stored without touching the statuses.
            set
            {
                selectedLotNumber = value;

                if (!string.IsNullOrWhiteSpace(selectedLotNumber))
                {
                    List<LicensePlateSplitQuantityData> currentAvailableSplits = GetCurrentAvailableSplitQuantities();

                    AvailableInventoryStatuses.Clear();
                    foreach (LicensePlateSplitQuantityData splitData in currentAvailableSplits)
                    {
                        // Entries whose split amount equals their total are skipped; the
                        // comparison is exact equality of doubles.
                        if (splitData.InventoryNumber.Equals(selectedLotNumber) && (splitData.TotalQuantity != splitData.QuantitySplit))
                        {
                            AvailableInventoryStatuses.Add(splitData.Status);
                        }
                    }


                    // With exactly one status left it is chosen and announced so the user need not
                    // pick it; with none or several, SelectedStatus is left as it was.
                    if (AvailableInventoryStatuses.Count == 1)
                    {
                        SelectedStatus = AvailableInventoryStatuses.First();
                        RaisePropertyChanged(nameof(SelectedStatus));
                    }
                }
            }
        }
		
        #endregion

        #region Inventory Status

        /// <summary>
        /// Flag indicating if the inventory status controls should be shown
        /// </summary>
        public bool ShowInventoryStatusControls { get; private set; }


        /// <summary>
        /// Flag indicating if the item is a serial item.
        /// </summary>
        public bool IsSerialItem { get; private set; }


        /// <summary>
        /// List of available serial numbers to chosoe from
        /// </summary>
        public ObservableCollection<string> AvailableSerialNumbers { get; private set; }


        /// <summary>
        /// The user selected serial number.
        /// </summary>
        public string SelectedSerialNumber
        {
            get
            {
                return selectedSerialNumber;
            }
            set
            {
                // When the item carries units of measure, choosing a serial also selects the unit
                // recorded for that serial in the aggregates, which store the serial number in
                // InventoryNumber for serial items.
                selectedSerialNumber = value;

                if (HasUnitOfMeasure && !string.IsNullOrWhiteSpace(selectedSerialNumber))
                {
                    LicensePlateSplitQuantityData splitData = GetCurrentAvailableSplitQuantities().FirstOrDefault(x => x.InventoryNumber.Equals(selectedSerialNumber));

                    // With no aggregate for the serial, SelectedUnitOfMeasure keeps its current
                    // value.
                    if (splitData != null)
                    {
                        SelectedUnitOfMeasure = splitData.SelectedUnitOfMeasure;
                        RaisePropertyChanged(nameof(SelectedUnitOfMeasure));
                    }
                }
            }
        }


        /// <summary>
        /// List of available Inventory Status options to choose from
        /// </summary>
        public ObservableCollection<InventoryStatus> AvailableInventoryStatuses { get; private set; }


        /// <summary>
        /// The user selected Inventory Status
        /// </summary>
        public InventoryStatus SelectedStatus { get; set; }

        #endregion

        #region UOM

        /// <summary>
        /// Flag indicating if the item has a unit of measure
        /// </summary>
        public bool HasUnitOfMeasure { get; private set; }


        /// <summary>
        /// List of available Unit Of Measure options to choose from
        /// </summary>
        public ObservableCollection<UnitOfMeasure> AvailableUnitsOfMeasure { get; private set; }


        /// <summary>
        /// The user selected Unit Of Measure
        /// </summary>
        public UnitOfMeasure SelectedUnitOfMeasure { get; set; }

        #endregion

        #region NonSerialItems

        /// <summary>
        /// Flag indicating if the item is a non-serial item.
        /// </summary>
        public bool IsNonSerialItem { get; private set; }


        /// <summary>
        /// The available quantity to split for the item.
        /// </summary>
        public string Quantity
        {
            get
            {
                // Zero is shown as an empty string, so the entry starts blank instead of showing
                // 0.
                if (quantityToSplit == 0)
                {
                    return "";
                }
                else
                {
                    return quantityToSplit.ToString();
                }
            }
            set
            {
                // Blank input is ignored and keeps the previous value. Otherwise double.TryParse
                // writes straight into quantityToSplit, and text that fails to parse leaves it at
                // 0: "abc" gives 0 and "2.5" gives 2.5 under a culture using a decimal point. No
                // change notification is raised here.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    double.TryParse(value, out quantityToSplit);
                }
            }
        }

        #endregion

        #region Command Buttons

        /// <summary>
        /// Gets or sets the command that triggers when the SplitButton is clicked.
        /// </summary>
        public DelegateCommand SplitCommand { get; private set; }


        /// <summary>
        /// Gets or sets the command that triggers when the DoneButton is clicked.
        /// </summary>
        public DelegateCommand DoneCommand { get; private set; }


        /// <summary>
        /// Gets or sets the command that triggers when the PrintButton is clicked.
        /// </summary>
        public DelegateCommand PrintCommand { get; private set; }

        #endregion

        #region Operation List

        /// <summary>
        /// Flag indicating if the operation list should be shown
        /// </summary>
        public bool ShowOperationList { get; private set; }


        /// <summary>
        /// List of item operations.
        /// </summary>
        public ObservableCollection<LicensePlateOperationModel> ItemOperations { get; private set; }


        /// <summary>
        /// The user selected operation.
        /// </summary>
        public LicensePlateOperationModel SelectedOperation { get; set; }


        /// <summary>
        /// Gets or sets the command that triggers when the EditOperationButton is clicked.
        /// </summary>
        public DelegateCommand EditOperationCommand { get; private set; }


        /// <summary>
        /// Gets or sets the command that triggers when the RemoveOperationButton is clicked.
        /// </summary>
        public DelegateCommand RemoveOperationCommand { get; private set; }


        /// <summary>
        /// Gets or sets the command that triggers when the ShowOperationListButton is clicked.
        /// </summary>
        public DelegateCommand ShowOperationListCommand { get; private set; }

        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Toggles the visibility for the operation list
        /// </summary>
        private void ToggleOperationListVisibility()
        {
            // The operation list and the data-entry form are shown one at a time, so both flags
            // are flipped together and both changes raised.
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

            RaisePropertyChanged(nameof(ShowOperationList));
            RaisePropertyChanged(nameof(ShowDataCollectionControls));
        }


        /// <summary>
        /// Toggles visibility of the Image
        /// </summary>
        private void ToggleImageVisibilty()
        {
            // Does nothing when there is no image, so the menu text and visibility only change
            // while an image is present.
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

                RaisePropertyChanged(nameof(ImageVisible));
                RaisePropertyChanged(nameof(HideShowImageMenuText));
            }
        }


        /// <summary>
        /// Navigates back to the prevous viewModel.
        /// </summary>
        private async void Done()
        {
            // Declared async void so it can back a DelegateCommand and be called from the scan
            // handler; callers do not wait for the navigation to finish.
            await NavigateToPreviousPage();
        }


        /// <summary>
        /// Splits the item.
        /// </summary>
        private async void SplitItem()
        {
            double totalQuantity = 0;
            double splitQuantity = 0;
            LicensePlateSplitQuantityData quantityData;
            // The aggregates are built before the new operation is recorded, so every figure taken
            // from them below still excludes the quantity being split now.
            List<LicensePlateSplitQuantityData> splitDataList = GetCurrentAvailableSplitQuantities();

            // Validation runs in a fixed order: status, lot, serial, quantity, then the
            // remaining-amount check. Each failure shows an alert, asks the view to focus the
            // offending control and returns before any operation is changed.
            if (ShowInventoryStatusControls && (SelectedStatus == null))
            {
                await ShowAlertDialog("Validation Error", "You must select an inventory status for the item.");
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((((int)PageCommon.LicensePlateSplitItemPageControls.InventoryStatusPickerControl), true));
                return;
            }

            if (IsLotItem)
            {
                if (string.IsNullOrWhiteSpace(selectedLotNumber))
                {
                    await ShowAlertDialog("Validation Error", "You must select a lot number for the item.");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((((int)PageCommon.LicensePlateSplitItemPageControls.LotNumberPickerControl), true));
                    return;
                }
            }

            if (IsSerialItem)
            {
                // Serial items always move exactly one unit, so the entered quantity is replaced
                // before any later check reads it.
                quantityToSplit = 1;

                if (string.IsNullOrWhiteSpace(SelectedSerialNumber))
                {
                    await ShowAlertDialog("Validation Error", "You must select a serial number for the item.");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((((int)PageCommon.LicensePlateSplitItemPageControls.SerialNumberPickerControl), true));
                    return;
                }

                // A serial already named by any operation on the existing plate cannot be split
                // again; the selection is cleared so the next pick or scan starts fresh.
                // Operations without a serial number are passed over by the null check.
                foreach (LicensePlateOperationModel operationModel in existingLicensePlate.LicensePlateOperations)
                {
                    if ((operationModel.SerialNumber != null) && operationModel.SerialNumber.Equals(SelectedSerialNumber))
                    {
                        await ShowAlertDialog("Validation Error", $"Serial number {SelectedSerialNumber} has already been split from the orginal license plate.");
                        SelectedSerialNumber = "";
                        RaisePropertyChanged(nameof(SelectedSerialNumber));
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((((int)PageCommon.LicensePlateSplitItemPageControls.SerialNumberPickerControl), true));
                        return;
                    }
                }
            }

            if (IsNonSerialItem)
            {
                // Zero covers both no entry and unparsable entry, since the Quantity setter leaves
                // 0 in those cases.
                if (quantityToSplit <= 0)
                {
                    await ShowAlertDialog("Validation Error", $"You must provide a quantity.");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((((int)PageCommon.LicensePlateSplitItemPageControls.QuantityEntryControl), true));
                    return;
                }
            }

            // If the item is a lot serial item and the quantity to split is greater then the quantity that totall quantity minus the split quantity, the item cannot be split.
            // If the item is a non serial/lot item and the quantity to split is greater then the quantity that totall quantity minus the split quantity, the item cannot be split.
            if (IsLotItem)
            {
                // Finds the aggregate for the chosen lot, narrowed by status and unit when those
                // are set, mirroring the keys the aggregates were built with. Example: lot A with
                // total 10 and 4 already split rejects a request for 7, because 7 > 10 - 4, and
                // the alert reports 6.
                if (SelectedUnitOfMeasure != null)
                {
                    if (SelectedStatus == null)
                    {
                        quantityData = splitDataList.FirstOrDefault(x => x.InventoryNumber.Equals(selectedLotNumber) && (x.SelectedUnitOfMeasure.InternalID == SelectedUnitOfMeasure.InternalID));
                    }
                    else
                    {
                        quantityData = splitDataList.FirstOrDefault(x => x.InventoryNumber.Equals(selectedLotNumber) && (x.Status.InternalID == SelectedStatus.InternalID) && (x.SelectedUnitOfMeasure.InternalID == SelectedUnitOfMeasure.InternalID));
                    }
                }
                else
                {
                    if (SelectedStatus == null)
                    {
                        quantityData = splitDataList.FirstOrDefault(x => x.InventoryNumber.Equals(selectedLotNumber));
                    }
                    else
                    {
                        quantityData = splitDataList.FirstOrDefault(x => x.InventoryNumber.Equals(selectedLotNumber) && (x.Status.InternalID == SelectedStatus.InternalID));
                    }
                }

                // On failure only the quantity is cleared and refocused; lot, status and unit stay
                // selected so just the amount needs retyping.
                if (quantityToSplit > (quantityData.TotalQuantity - quantityData.QuantitySplit))
                {
                    if (SelectedStatus == null)
                    {
                        await ShowAlertDialog("Validation Error", $"Remaining quantity to split for lot {selectedLotNumber} is {quantityData.TotalQuantity - quantityData.QuantitySplit}.");
                    }
                    else
                    {
                        await ShowAlertDialog("Validation Error", $"Remaining quantity to split for lot {selectedLotNumber} in a status of {SelectedStatus.Name} is {quantityData.TotalQuantity - quantityData.QuantitySplit}.");
                    }

                    quantityToSplit = 0;
                    RaisePropertyChanged(nameof(Quantity));
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((((int)PageCommon.LicensePlateSplitItemPageControls.QuantityEntryControl), true));
                    return;
                }
            }
            else if (IsNonSerialItem)
            {
                // Same remaining-amount check for items with neither lot nor serial; with no unit
                // and no status the first aggregate entry is used.
                if (SelectedUnitOfMeasure != null)
                {
                    if (SelectedStatus == null)
                    {
                        quantityData = splitDataList.FirstOrDefault(x => (x.SelectedUnitOfMeasure.InternalID == SelectedUnitOfMeasure.InternalID));
                    }
                    else
                    {
                        quantityData = splitDataList.FirstOrDefault(x => (x.Status.InternalID == SelectedStatus.InternalID) && (x.SelectedUnitOfMeasure.InternalID == SelectedUnitOfMeasure.InternalID));
                    }
                }
                else
                {
                    if (SelectedStatus == null)
                    {
                        // First() throws InvalidOperationException on an empty list, so this
                        // branch expects at least one aggregate entry.
                        quantityData = splitDataList.First();
                    }
                    else
                    {
                        quantityData = splitDataList.FirstOrDefault(x => x.Status.InternalID == SelectedStatus.InternalID);
                    }                    
                }

                if (quantityToSplit > (quantityData.TotalQuantity - quantityData.QuantitySplit))
                {
                    if (SelectedStatus == null)
                    {
                        await ShowAlertDialog("Validation Error", $"Remaining quantity to split for item is {quantityData.TotalQuantity - quantityData.QuantitySplit}.");
                    }
                    else
                    {
                        await ShowAlertDialog("Validation Error", $"Remaining quantity to split for item in a status of {SelectedStatus.Name} is {quantityData.TotalQuantity - quantityData.QuantitySplit}.");
                    }

                    quantityToSplit = 0;
                    RaisePropertyChanged(nameof(Quantity));
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((((int)PageCommon.LicensePlateSplitItemPageControls.QuantityEntryControl), true));
                    return;
                }
            }

            // Calulated the new total and split quantities.
            foreach (LicensePlateSplitQuantityData splitData in splitDataList)
            {
                // splitQuantity gathers every entry's TotalQuantity and totalQuantity every
                // entry's QuantitySplit, so the text below is all totals minus everything already
                // split minus the amount split now. Example: totals 15, already split 4, splitting
                // 3 gives "8".
                splitQuantity += splitData.TotalQuantity;
                totalQuantity += splitData.QuantitySplit;
            }

            AvailableQuantity = (splitQuantity - totalQuantity - quantityToSplit).ToString();

            // Operations are updated before the pickers because UpdateItemDataPickerControls reads
            // ItemOperations to drop used-up serials, lots and statuses. Both methods read
            // selectedLotNumber and quantityToSplit, so those are cleared only afterwards.
            UpdateOperationModels();
            UpdateItemDataPickerControls();

            // Only lot and quantity are reset, through the field so the lot setter does not
            // rebuild statuses; status, unit and serial selections remain as they were.
            selectedLotNumber = null;            
            quantityToSplit = 0;

            messageService.Show("Item Split");

            RaisePropertyChanged(nameof(SelectedLotNumber));
            RaisePropertyChanged(nameof(AvailableQuantity));
            RaisePropertyChanged(nameof(Quantity));

            // The remainder is compared as text, so the page closes only when it formats exactly
            // as "0".
            if (AvailableQuantity.Equals("0"))
            {
                await NavigateToPreviousPage();
            }
        }


        /// <summary>
        /// Updates the operations that need to occur on the license plates when the split command is triggered.
        /// </summary>
        private void UpdateOperationModels()
        {
            // dumpItem is the existing-plate row for the chosen lot or serial, used only to copy
            // its InventoryNumberInternalID into newly created operations.
            LicensePlateItemData dumpItem;
            LicensePlateOperationModel operationModel;

            // First half works on the existing plate. An operation with the same item and lot,
            // plus status and unit where in use, grows by quantityToSplit; otherwise a new one is
            // added to both the plate's list and ItemOperations, so both hold one object. Example:
            // splitting 3 then 2 from lot A with the same status and unit leaves one operation of
            // 5.
            if (IsLotItem)
            {
                dumpItem = existingLicensePlate.ExistingItemData.FirstOrDefault(x => x.LotNumber.Equals(selectedLotNumber));

                if (HasUnitOfMeasure)
                {
                    // Status becomes part of the key only when status controls are shown, which
                    // Initialize turns off for serial items.
                    if (ShowInventoryStatusControls)
                    {
                        operationModel = existingLicensePlate.LicensePlateOperations.FirstOrDefault(x => x.ItemName.Equals(ItemName) && x.LotNumber.Equals(selectedLotNumber) && (x.SelectedStatus.InternalID == SelectedStatus.InternalID) && (x.SelectedUnitOfMeasure.InternalID == SelectedUnitOfMeasure.InternalID));
                    }
                    else
                    {
                        operationModel = existingLicensePlate.LicensePlateOperations.FirstOrDefault(x => x.ItemName.Equals(ItemName) && x.LotNumber.Equals(selectedLotNumber) && (x.SelectedUnitOfMeasure.InternalID == SelectedUnitOfMeasure.InternalID));
                    }
                }
                else
                {
                    if (ShowInventoryStatusControls)
                    {
                        operationModel = existingLicensePlate.LicensePlateOperations.FirstOrDefault(x => x.ItemName.Equals(ItemName) && x.LotNumber.Equals(selectedLotNumber) && (x.SelectedStatus.InternalID == SelectedStatus.InternalID));
                    }
                    else
                    {
                        operationModel = existingLicensePlate.LicensePlateOperations.FirstOrDefault(x => x.ItemName.Equals(ItemName) && x.LotNumber.Equals(selectedLotNumber));
                    }                    
                }

                if (operationModel == null)
                {
                    operationModel = new LicensePlateOperationModel();

                    operationModel.OrginalLicensePlateNumber = existingLicensePlate.LicensePlateNumber;
                    operationModel.DestinationLicensePlateNumber = newLicensePlate.LicensePlateNumber;
                    operationModel.ItemName = ItemName;
                    operationModel.LotNumber = selectedLotNumber;
                    operationModel.InventoryNumberInternalId = dumpItem.InventoryNumberInternalID;
                    operationModel.SelectedStatus = SelectedStatus;
                    operationModel.SelectedUnitOfMeasure = SelectedUnitOfMeasure;
                    operationModel.Quantity = quantityToSplit;

                    existingLicensePlate.LicensePlateOperations.Add(operationModel);
                    ItemOperations.Add(operationModel);
                }
                else
                {
                    operationModel.Quantity += quantityToSplit;
                }
            }
            else if (IsSerialItem)
            {
                // Every serial split is its own operation of quantity 1; SplitItem has already
                // rejected a serial found in an existing operation, so no merge is tried.
                dumpItem = existingLicensePlate.ExistingItemData.FirstOrDefault(x => x.SerialNumber.Equals(SelectedSerialNumber));

                operationModel = new LicensePlateOperationModel();

                operationModel.OrginalLicensePlateNumber = existingLicensePlate.LicensePlateNumber;
                operationModel.DestinationLicensePlateNumber = newLicensePlate.LicensePlateNumber;
                operationModel.ItemName = ItemName;
                operationModel.SerialNumber = SelectedSerialNumber;
                operationModel.InventoryNumberInternalId = dumpItem.InventoryNumberInternalID;
                operationModel.SelectedStatus = SelectedStatus;
                operationModel.SelectedUnitOfMeasure = SelectedUnitOfMeasure;
                operationModel.Quantity = 1;

                existingLicensePlate.LicensePlateOperations.Add(operationModel);
                ItemOperations.Add(operationModel);
            }
            else if (IsNonSerialItem)
            {
                // Items with neither lot nor serial key on item name plus status and unit where in
                // use; with neither in use, every split of this item merges into one operation.
                if (HasUnitOfMeasure)
                {
                    if (ShowInventoryStatusControls)
                    {
                        operationModel = existingLicensePlate.LicensePlateOperations.FirstOrDefault(x => x.ItemName.Equals(ItemName) && (x.SelectedStatus.InternalID == SelectedStatus.InternalID) && (x.SelectedUnitOfMeasure.InternalID == SelectedUnitOfMeasure.InternalID));
                    }
                    else
                    {
                        operationModel = existingLicensePlate.LicensePlateOperations.FirstOrDefault(x => x.ItemName.Equals(ItemName) && (x.SelectedUnitOfMeasure.InternalID == SelectedUnitOfMeasure.InternalID));
                    }
                }
                else
                {
                    if (ShowInventoryStatusControls)
                    {
                        operationModel = existingLicensePlate.LicensePlateOperations.FirstOrDefault(x => x.ItemName.Equals(ItemName) && (x.SelectedStatus.InternalID == SelectedStatus.InternalID));
                    }
                    else
                    {
                        operationModel = existingLicensePlate.LicensePlateOperations.FirstOrDefault(x => x.ItemName.Equals(ItemName));
                    }                    
                }

                if (operationModel == null)
                {
                    operationModel = new LicensePlateOperationModel();

                    operationModel.OrginalLicensePlateNumber = existingLicensePlate.LicensePlateNumber;
                    operationModel.DestinationLicensePlateNumber = newLicensePlate.LicensePlateNumber;
                    operationModel.ItemName = ItemName;
                    operationModel.SelectedStatus = SelectedStatus;
                    operationModel.SelectedUnitOfMeasure = SelectedUnitOfMeasure;
                    operationModel.Quantity = quantityToSplit;

                    existingLicensePlate.LicensePlateOperations.Add(operationModel);
                    ItemOperations.Add(operationModel);
                }
                else
                {
                    operationModel.Quantity += quantityToSplit;
                }
            }

            // Create or update the operations for the new license plate
            if (IsLotItem)
            {
                // Second half repeats the same keys on the new plate's list using separate
                // objects, which are not added to ItemOperations. Identical keys are what let
                // OperationEditUpdate find the new-plate twin of an existing-plate operation.
                dumpItem = existingLicensePlate.ExistingItemData.FirstOrDefault(x => x.LotNumber.Equals(selectedLotNumber));

                if (HasUnitOfMeasure)
                {
                    if (ShowInventoryStatusControls)
                    {
                        operationModel = newLicensePlate.LicensePlateOperations.FirstOrDefault(x => (x.ItemName.Equals(ItemName) && x.LotNumber.Equals(selectedLotNumber) && x.SelectedStatus.InternalID == SelectedStatus.InternalID) && x.SelectedUnitOfMeasure.InternalID == SelectedUnitOfMeasure.InternalID);
                    }
                    else
                    {
                        operationModel = newLicensePlate.LicensePlateOperations.FirstOrDefault(x => (x.ItemName.Equals(ItemName) && x.LotNumber.Equals(selectedLotNumber) && x.SelectedUnitOfMeasure.InternalID == SelectedUnitOfMeasure.InternalID));
                    }
                }
                else
                {
                    if (ShowInventoryStatusControls)
                    {
                        operationModel = newLicensePlate.LicensePlateOperations.FirstOrDefault(x => (x.ItemName.Equals(ItemName) && x.LotNumber.Equals(selectedLotNumber) && x.SelectedStatus.InternalID == SelectedStatus.InternalID));
                    }
                    else
                    {
                        operationModel = newLicensePlate.LicensePlateOperations.FirstOrDefault(x => (x.ItemName.Equals(ItemName) && x.LotNumber.Equals(selectedLotNumber)));
                    }
                }

                if (operationModel == null)
                {
                    operationModel = new LicensePlateOperationModel();

                    operationModel.OrginalLicensePlateNumber = existingLicensePlate.LicensePlateNumber;
                    operationModel.DestinationLicensePlateNumber = newLicensePlate.LicensePlateNumber;
                    operationModel.ItemName = ItemName;
                    operationModel.LotNumber = selectedLotNumber;
                    operationModel.InventoryNumberInternalId = dumpItem.InventoryNumberInternalID;
                    operationModel.SelectedStatus = SelectedStatus;
                    operationModel.SelectedUnitOfMeasure = SelectedUnitOfMeasure;
                    operationModel.Quantity = quantityToSplit;

                    newLicensePlate.LicensePlateOperations.Add(operationModel);
                }
                else
                {
                    operationModel.Quantity += quantityToSplit;
                }
            }
            else if (IsSerialItem)
            {
                // The serial again gets its own new-plate operation of quantity 1, matching the
                // one created on the existing plate.
                dumpItem = existingLicensePlate.ExistingItemData.FirstOrDefault(x => x.SerialNumber.Equals(SelectedSerialNumber));

                operationModel = new LicensePlateOperationModel();

                operationModel.OrginalLicensePlateNumber = existingLicensePlate.LicensePlateNumber;
                operationModel.DestinationLicensePlateNumber = newLicensePlate.LicensePlateNumber;
                operationModel.ItemName = ItemName;
                operationModel.SerialNumber = SelectedSerialNumber;
                operationModel.InventoryNumberInternalId = dumpItem.InventoryNumberInternalID;
                operationModel.SelectedStatus = SelectedStatus;
                operationModel.SelectedUnitOfMeasure = SelectedUnitOfMeasure;
                operationModel.Quantity = 1;

                newLicensePlate.LicensePlateOperations.Add(operationModel);
            }
            else if (IsNonSerialItem)
            {
                if (HasUnitOfMeasure)
                {
                    if (ShowInventoryStatusControls)
                    {
                        operationModel = newLicensePlate.LicensePlateOperations.FirstOrDefault(x => (x.ItemName.Equals(ItemName) && x.SelectedStatus.InternalID == SelectedStatus.InternalID) && x.SelectedUnitOfMeasure.InternalID == SelectedUnitOfMeasure.InternalID);
                    }
                    else
                    {
                        operationModel = newLicensePlate.LicensePlateOperations.FirstOrDefault(x => (x.ItemName.Equals(ItemName) && x.SelectedUnitOfMeasure.InternalID == SelectedUnitOfMeasure.InternalID));
                    }
                }
                else
                {
                    if (ShowInventoryStatusControls)
                    {
                        operationModel = newLicensePlate.LicensePlateOperations.FirstOrDefault(x => (x.ItemName.Equals(ItemName) && x.SelectedStatus.InternalID == SelectedStatus.InternalID));
                    }
                    else
                    {
                        operationModel = newLicensePlate.LicensePlateOperations.FirstOrDefault(x => (x.ItemName.Equals(ItemName)));
                    }
                }

                // A merge on the new plate adds the same amount as on the existing plate, so
                // matching operations on the two plates carry equal quantities.
                if (operationModel == null)
                {
                    operationModel = new LicensePlateOperationModel();

                    operationModel.OrginalLicensePlateNumber = existingLicensePlate.LicensePlateNumber;
                    operationModel.DestinationLicensePlateNumber = newLicensePlate.LicensePlateNumber;
                    operationModel.ItemName = ItemName;
                    operationModel.SelectedStatus = SelectedStatus;
                    operationModel.SelectedUnitOfMeasure = SelectedUnitOfMeasure;
                    operationModel.Quantity = quantityToSplit;

                    newLicensePlate.LicensePlateOperations.Add(operationModel);
                }
                else
                {
                    operationModel.Quantity += quantityToSplit;
                }
            }
        }


        /// <summary>
        /// Edits the selected operation model.
        /// </summary>
        private void EditOperation()
        {
            // Loads the chosen operation back into the form for re-splitting: its lot, serial,
            // unit, status and quantity become the current selection, it leaves both
            // existing-plate lists, and OperationEditUpdate drops its new-plate twin. With no
            // operation selected nothing happens.
            if (SelectedOperation != null)
            {
                ShowOperationList = false;
                ShowDataCollectionControls = true;

                if (IsLotItem)
                {
                    // The lot or serial is put back into its picker if
                    // UpdateItemDataPickerControls removed it when it was used up.
                    if (!AvailableLotNumbers.Contains(SelectedOperation.LotNumber))
                    {
                        AvailableLotNumbers.Add(SelectedOperation.LotNumber);
                    }

                    // The lot is written through the field, so statuses are not rebuilt here; the
                    // serial goes through its setter, which may set a unit from the aggregates
                    // before the operation's own unit overwrites it below.
                    selectedLotNumber = SelectedOperation.LotNumber;
                }

                if (IsSerialItem)
                {
                    if (!AvailableSerialNumbers.Contains(SelectedOperation.SerialNumber))
                    {
                        AvailableSerialNumbers.Add(SelectedOperation.SerialNumber);
                    }

                    SelectedSerialNumber = SelectedOperation.SerialNumber;
                }

                SelectedUnitOfMeasure = SelectedOperation.SelectedUnitOfMeasure;
                // quantityToSplit takes the operation's whole quantity, which may be several
                // merged splits.
                quantityToSplit = SelectedOperation.Quantity;

                // Removal comes before OperationEditUpdate so the recalculated available quantity
                // no longer counts this operation. SelectedOperation still refers to it, and
                // OperationEditUpdate depends on that to find the matching new-plate entry.
                existingLicensePlate.LicensePlateOperations.Remove(SelectedOperation);
                ItemOperations.Remove(SelectedOperation);

                RaisePropertyChanged(nameof(ShowOperationList));
                RaisePropertyChanged(nameof(ShowDataCollectionControls));
                RaisePropertyChanged(nameof(SelectedLotNumber));
                RaisePropertyChanged(nameof(SelectedSerialNumber));
                RaisePropertyChanged(nameof(SelectedUnitOfMeasure));
                RaisePropertyChanged(nameof(Quantity));

                // The status is restored only when status controls are shown; otherwise
                // SelectedStatus keeps its current value, though the change is raised either way.
                if (ShowInventoryStatusControls)
                {
                    if (!AvailableInventoryStatuses.Contains(SelectedOperation.SelectedStatus))
                    {
                        AvailableInventoryStatuses.Add(SelectedOperation.SelectedStatus);
                    }

                    SelectedStatus = SelectedOperation.SelectedStatus;
                }

                RaisePropertyChanged(nameof(SelectedStatus));

                OperationEditUpdate();

                // Records an analytics event through the shared helper with fixed workflow labels;
                // no operation data is included.
                ApplicationCommon.LogAppCenterEvent("OperationEdit", new Dictionary<string, string>()
                {
                    {"Workflow", "License Plate"},
                    {"SubWorkflow", "Split" }
                });
            }
        }


        /// <summary>
        /// Removes the selected operation model from the lists of operations.
        /// </summary>
        private void RemoveOperation()
        {
            // Discards the selected operation without loading it into the form: its status, lot or
            // serial returns to the pickers, it leaves both existing-plate lists, and
            // OperationEditUpdate removes its new-plate twin and recomputes the available
            // quantity.
            if (SelectedOperation != null)
            {
                if (ShowInventoryStatusControls && !AvailableInventoryStatuses.Contains(SelectedOperation.SelectedStatus))
                {
                    AvailableInventoryStatuses.Add(SelectedOperation.SelectedStatus);
                }

                if (IsLotItem && !AvailableLotNumbers.Contains(SelectedOperation.LotNumber))
                {
                    AvailableLotNumbers.Add(SelectedOperation.LotNumber);
                }

                if (IsSerialItem && !AvailableSerialNumbers.Contains(SelectedOperation.SerialNumber))
                {
                    AvailableSerialNumbers.Add(SelectedOperation.SerialNumber);
                }

                existingLicensePlate.LicensePlateOperations.Remove(SelectedOperation);
                ItemOperations.Remove(SelectedOperation);

                OperationEditUpdate();

                ApplicationCommon.LogAppCenterEvent("OperationDelete", new Dictionary<string, string>()
                {
                    {"Workflow", "License Plate"},
                    {"SubWorkflow", "Split" }
                });
            }
        }

        
        /// <summary>
        /// Updates the remaining license plate and new license plate operation models.
        /// </summary>
        private void OperationEditUpdate()
        {
            // Recomputes AvailableQuantity as the sum of existing item rows minus the sum of
            // ItemOperations, floored at "0". Example: rows of 10 and 5 with operations of 4 and 3
            // give "8"; operations totalling 16 give "0".
            double itemQuantity = 0, operationQuantity = 0;

            foreach (LicensePlateItemData itemData in existingLicensePlateItemData)
            {
                itemQuantity += itemData.Quantity;
            }

            foreach (LicensePlateOperationModel operationModel in ItemOperations)
            {
                operationQuantity += operationModel.Quantity;
            }

            if ((itemQuantity - operationQuantity) > 0)
            {
                AvailableQuantity = (itemQuantity - operationQuantity).ToString();
            }
            else
            {
                AvailableQuantity = "0";
            }

            // Walks the new plate's operations from the end so RemoveAt never shifts an entry
            // still to be visited, and stops at the first match, removing one twin per call.
            // Matching compares against SelectedOperation with the key parts UpdateOperationModels
            // used, so SelectedOperation must still be set here.
            for (int i = newLicensePlate.LicensePlateOperations.Count - 1; i > -1; i--)
            {                
                // Only operations for this page's item are considered; other items on the new
                // plate are left alone.
                if (newLicensePlate.LicensePlateOperations[i].ItemName.Equals(ItemName))
                {
                    if (IsLotItem)
                    {
                        if (HasUnitOfMeasure)
                        {
                            if (ShowInventoryStatusControls)
                            {
                                if (newLicensePlate.LicensePlateOperations[i].LotNumber.Equals(SelectedOperation.LotNumber) && (newLicensePlate.LicensePlateOperations[i].SelectedStatus.InternalID == SelectedOperation.SelectedStatus.InternalID) && (newLicensePlate.LicensePlateOperations[i].SelectedUnitOfMeasure.InternalID == SelectedOperation.SelectedUnitOfMeasure.InternalID))
                                {                                    
                                    newLicensePlate.LicensePlateOperations.RemoveAt(i);
                                    break;
                                }
                            }
                            else
                            {
                                if (newLicensePlate.LicensePlateOperations[i].LotNumber.Equals(SelectedOperation.LotNumber) && (newLicensePlate.LicensePlateOperations[i].SelectedUnitOfMeasure.InternalID == SelectedOperation.SelectedUnitOfMeasure.InternalID))
                                {
                                    newLicensePlate.LicensePlateOperations.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (ShowInventoryStatusControls)
                            {
                                if (newLicensePlate.LicensePlateOperations[i].LotNumber.Equals(SelectedOperation.LotNumber) && (newLicensePlate.LicensePlateOperations[i].SelectedStatus.InternalID == SelectedOperation.SelectedStatus.InternalID))
                                {
                                    newLicensePlate.LicensePlateOperations.RemoveAt(i);
                                    break;
                                }
                            }
                            else
                            {
                                if (newLicensePlate.LicensePlateOperations[i].LotNumber.Equals(SelectedOperation.LotNumber))
                                {
                                    newLicensePlate.LicensePlateOperations.RemoveAt(i);
                                    break;
                                }
                            }                            
                        }                        
                    }
                    else if (IsSerialItem)
                    {                        
                        if (newLicensePlate.LicensePlateOperations[i].SerialNumber.Equals(SelectedOperation.SerialNumber))
                        {
                            newLicensePlate.LicensePlateOperations.RemoveAt(i);
                            break;
                        }
                    }
                    else
                    {
                        if (HasUnitOfMeasure)
                        {
                            if (ShowInventoryStatusControls)
                            {
                                if ((newLicensePlate.LicensePlateOperations[i].SelectedStatus.InternalID == SelectedOperation.SelectedStatus.InternalID) && (newLicensePlate.LicensePlateOperations[i].SelectedUnitOfMeasure.InternalID == SelectedOperation.SelectedUnitOfMeasure.InternalID))
                                {
                                    newLicensePlate.LicensePlateOperations.RemoveAt(i);
                                    break;
                                }
                            }
                            else
                            {
                                if (newLicensePlate.LicensePlateOperations[i].SelectedUnitOfMeasure.InternalID == SelectedOperation.SelectedUnitOfMeasure.InternalID)
                                {
                                    newLicensePlate.LicensePlateOperations.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (ShowInventoryStatusControls)
                            {
                                if (newLicensePlate.LicensePlateOperations[i].SelectedStatus.InternalID == SelectedOperation.SelectedStatus.InternalID)
                                {
                                    newLicensePlate.LicensePlateOperations.RemoveAt(i);
                                    break;
                                }
                            }
                            else
                            {
                                // With no status or unit to compare, the last new-plate operation
                                // for this item is the one removed.
                                newLicensePlate.LicensePlateOperations.RemoveAt(i);
                                break;
                            }
                        }                        
                    }
                }
            }

            RaisePropertyChanged(nameof(AvailableQuantity));
        }


        /// <summary>
        /// Updates the item data picker controls when new operations have occurred.
        /// </summary>
        private void UpdateItemDataPickerControls()
        {
            // Removes choices that cannot be split any further, using ItemOperations and fresh
            // aggregates, then decides whether the status picker stays enabled.
            double quantity, totalQuantity;
            List<LicensePlateSplitQuantityData> currentQuantities = GetCurrentAvailableSplitQuantities();

            // Any serial that already has an operation is taken off the serial picker.
            foreach (LicensePlateOperationModel operationModel in ItemOperations)
            {
                if (IsSerialItem && AvailableSerialNumbers.Contains(operationModel.SerialNumber))
                {
                    AvailableSerialNumbers.Remove(operationModel.SerialNumber);
                }
            }

            foreach (LicensePlateItemData itemData in existingLicensePlateItemData)
            {
                // For lot items, each lot still offered has its split and total amounts summed
                // across all its aggregate entries and is removed once the two are equal. Example:
                // entries 6 of 6 and 4 of 4 sum to 10 of 10 and the lot goes; 6 of 6 and 2 of 4
                // keeps it.
                if (IsLotItem && AvailableLotNumbers.Contains(itemData.LotNumber))
                {
                    quantity = 0;
                    totalQuantity = 0;

                    foreach (LicensePlateSplitQuantityData lotSplitData in currentQuantities.FindAll(x => x.InventoryNumber.Equals(itemData.LotNumber)))
                    {
                        quantity += lotSplitData.QuantitySplit;
                        totalQuantity += lotSplitData.TotalQuantity;

                        // With statuses enabled, every status found among this lot's entries is
                        // taken off the status picker; picking a lot through SelectedLotNumber
                        // rebuilds the list for that lot.
                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                        {
                            InventoryStatus currentStatus = AvailableInventoryStatuses.FirstOrDefault(x => x.InternalID == lotSplitData.Status.InternalID);

                            if (currentStatus != null)
                            {
                                AvailableInventoryStatuses.Remove(currentStatus);
                            }
                        }
                    }

                    if (quantity == totalQuantity)
                    {
                        AvailableLotNumbers.Remove(itemData.LotNumber);
                    }
                }
                else if (IsNonSerialItem && configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                {                    
                    // For other items with statuses, a status is removed once its aggregate is
                    // fully split. The inner loop does not depend on itemData, so running it per
                    // row only repeats the same removals.
                    foreach (LicensePlateSplitQuantityData statusSplitData in currentQuantities)
                    {
                        if (statusSplitData.QuantitySplit == statusSplitData.TotalQuantity)
                        {
                            InventoryStatus currentStatus = AvailableInventoryStatuses.FirstOrDefault(x => x.InternalID == statusSplitData.Status.InternalID);

                            if (currentStatus != null)
                            {
                                AvailableInventoryStatuses.Remove(currentStatus);
                            }
                        }
                    }
                }
            }

            // With exactly one status left it is selected and the picker locked; otherwise the
            // picker is enabled. Nothing here runs when statuses are disabled.
            if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
            {
                if (AvailableInventoryStatuses.Count == 1)
                {
                    SelectedStatus = AvailableInventoryStatuses.First();
                    RaisePropertyChanged(nameof(SelectedStatus));
                    EnableInventoryStatusControls = false;
                }
                else
                {
                    EnableInventoryStatusControls = true;
                }

                RaisePropertyChanged(nameof(EnableInventoryStatusControls));
            }
        }


        /// <summary>
        /// Gets the current quantities available for the data that has been selected on the page.
        /// </summary>
        /// <returns></returns>
        private List<LicensePlateSplitQuantityData> GetCurrentAvailableSplitQuantities()
        {
            // Builds one entry per distinct key, with QuantitySplit summed from ItemOperations and
            // TotalQuantity from the existing item rows; callers treat TotalQuantity minus
            // QuantitySplit as what remains. The list is new on every call, so changing an entry
            // never touches operations or rows.
            LicensePlateSplitQuantityData splitData;
            List<LicensePlateSplitQuantityData> availableResults = new List<LicensePlateSplitQuantityData>();

            foreach (LicensePlateOperationModel operationModel in ItemOperations)
            {
                // Serial items key on the serial number alone, stored in InventoryNumber.
                if (IsSerialItem)
                {
                    splitData = availableResults.FirstOrDefault(x => x.InventoryNumber.Equals(operationModel.SerialNumber));

                    if (splitData == null)
                    {
                        availableResults.Add(new LicensePlateSplitQuantityData()
                        {
                            InventoryNumber = operationModel.SerialNumber,
                            QuantitySplit = operationModel.Quantity,
                            SelectedUnitOfMeasure = operationModel.SelectedUnitOfMeasure
                        });
                    }
                    else
                    {
                        splitData.QuantitySplit += operationModel.Quantity;
                    }
                }
                else if (IsLotItem)
                {
                    // Lot items key on lot number, plus status when statuses are enabled and unit
                    // when the operation has one; a new entry copies those parts so later lookups
                    // can match on them.
                    if (operationModel.SelectedUnitOfMeasure != null)
                    {
                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                        {
                            splitData = availableResults.FirstOrDefault(x => (x.InventoryNumber.Equals(operationModel.LotNumber) && (x.Status.InternalID == operationModel.SelectedStatus.InternalID) && (x.SelectedUnitOfMeasure.InternalID == operationModel.SelectedUnitOfMeasure.InternalID)));
                        }
                        else
                        {
                            splitData = availableResults.FirstOrDefault(x => (x.InventoryNumber.Equals(operationModel.LotNumber) && (x.SelectedUnitOfMeasure.InternalID == operationModel.SelectedUnitOfMeasure.InternalID)));
                        }
                    }
                    else
                    {
                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                        {
                            splitData = availableResults.FirstOrDefault(x => (x.InventoryNumber.Equals(operationModel.LotNumber) && (x.Status.InternalID == operationModel.SelectedStatus.InternalID)));
                        }
                        else
                        {
                            splitData = availableResults.FirstOrDefault(x => x.InventoryNumber.Equals(operationModel.LotNumber));
                        }
                    }

                    if (splitData == null)
                    {
                        availableResults.Add(new LicensePlateSplitQuantityData()
                        {
                            InventoryNumber = operationModel.LotNumber,
                            Status = operationModel.SelectedStatus,
                            QuantitySplit = operationModel.Quantity,
                            SelectedUnitOfMeasure = operationModel.SelectedUnitOfMeasure
                        });
                    }
                    else
                    {
                        splitData.QuantitySplit += operationModel.Quantity;
                    }
                }
                else
                {
                    // Items with neither lot nor serial key on status and unit only;
                    // InventoryNumber stays unset.
                    if (operationModel.SelectedUnitOfMeasure != null)
                    {
                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                        {
                            splitData = availableResults.FirstOrDefault(x => (x.Status.InternalID == operationModel.SelectedStatus.InternalID) && x.SelectedUnitOfMeasure.InternalID == operationModel.SelectedUnitOfMeasure.InternalID);
                            
                            if (splitData == null)
                            {
                                availableResults.Add(new LicensePlateSplitQuantityData()
                                {
                                    Status = operationModel.SelectedStatus,
                                    QuantitySplit = operationModel.Quantity,
                                    SelectedUnitOfMeasure = operationModel.SelectedUnitOfMeasure
                                });
                            }
                            else
                            {
                                splitData.QuantitySplit += operationModel.Quantity;
                            }
                        }
                        else
                        {
                            splitData = availableResults.FirstOrDefault(x => x.SelectedUnitOfMeasure.InternalID == operationModel.SelectedUnitOfMeasure.InternalID);

                            if (splitData == null)
                            {
                                availableResults.Add(new LicensePlateSplitQuantityData()
                                {
                                    QuantitySplit = operationModel.Quantity,
                                    SelectedUnitOfMeasure = operationModel.SelectedUnitOfMeasure
                                });
                            }
                            else
                            {
                                splitData.QuantitySplit += operationModel.Quantity;
                            }
                        }
                    }
                    else
                    {
                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                        {
                            splitData = availableResults.FirstOrDefault(x => x.Status.InternalID == operationModel.SelectedStatus.InternalID);

                            if (splitData == null)
                            {
                                availableResults.Add(new LicensePlateSplitQuantityData()
                                {
                                    Status = operationModel.SelectedStatus,
                                    QuantitySplit = operationModel.Quantity
                                });
                            }
                            else
                            {
                                splitData.QuantitySplit += operationModel.Quantity;
                            }
                        }
                        else
                        {
                            // With no unit and statuses disabled, each operation adds its own
                            // entry instead of merging.
                            availableResults.Add(new LicensePlateSplitQuantityData()
                            {
                                QuantitySplit = operationModel.Quantity
                            });
                        }
                    }                    
                }
            }

            // The second pass adds item totals under the same keys, so an operation and a row with
            // matching lot, status and unit land in one entry; a row with no matching operation
            // starts an entry with QuantitySplit 0, that is, fully available.
            foreach (LicensePlateItemData itemData in existingLicensePlateItemData)
            {
                if (IsSerialItem)
                {
                    splitData = availableResults.FirstOrDefault(x => x.InventoryNumber.Equals(itemData.SerialNumber));

                    if (splitData == null)
                    {
                        availableResults.Add(new LicensePlateSplitQuantityData()
                        {
                            InventoryNumber = itemData.SerialNumber,
                            TotalQuantity = itemData.Quantity,
                            SelectedUnitOfMeasure = itemData.SelectedUnitOfMeasure
                        });
                    }
                    else
                    {
                        splitData.TotalQuantity += itemData.Quantity;
                    }
                }
                else if (IsLotItem)
                {
                    if (itemData.SelectedUnitOfMeasure != null)
                    {
                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                        {
                            splitData = availableResults.FirstOrDefault(x => (x.InventoryNumber.Equals(itemData.LotNumber) && (x.Status.InternalID == itemData.InventoryStatus.InternalID) && (x.SelectedUnitOfMeasure.InternalID == itemData.SelectedUnitOfMeasure.InternalID)));
                        }
                        else
                        {
                            splitData = availableResults.FirstOrDefault(x => (x.InventoryNumber.Equals(itemData.LotNumber) && (x.SelectedUnitOfMeasure.InternalID == itemData.SelectedUnitOfMeasure.InternalID)));
                        }
                    }
                    else
                    {
                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                        {
                            splitData = availableResults.FirstOrDefault(x => (x.InventoryNumber.Equals(itemData.LotNumber) && (x.Status.InternalID == itemData.InventoryStatus.InternalID)));
                        }
                        else
                        {
                            splitData = availableResults.FirstOrDefault(x => x.InventoryNumber.Equals(itemData.LotNumber));
                        }                        
                    }

                    if (splitData == null)
                    {
                        availableResults.Add(new LicensePlateSplitQuantityData()
                        {
                            InventoryNumber = itemData.LotNumber,
                            Status = itemData.InventoryStatus,
                            TotalQuantity = itemData.Quantity,
                            SelectedUnitOfMeasure = itemData.SelectedUnitOfMeasure
                        });
                    }
                    else
                    {
                        splitData.TotalQuantity += itemData.Quantity;
                    }
                }
                else
                {
                    if (itemData.SelectedUnitOfMeasure != null)
                    {
                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                        {
                            splitData = availableResults.FirstOrDefault(x => (x.Status.InternalID == itemData.InventoryStatus.InternalID) && (x.SelectedUnitOfMeasure.InternalID == itemData.SelectedUnitOfMeasure.InternalID));
                        }
                        else
                        {
                            // With statuses disabled, the row's total goes into the first entry
                            // whatever its unit, so all totals of a plain item collect there; a
                            // new entry is made only while the list is still empty.
                            splitData = availableResults.FirstOrDefault();
                        }                        
                    }
                    else
                    {
                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                        {
                            splitData = availableResults.FirstOrDefault(x => x.Status.InternalID == itemData.InventoryStatus.InternalID);
                        }
                        else
                        {
                            splitData = availableResults.FirstOrDefault();
                        }                        
                    }

                    if (splitData == null)
                    {
                        availableResults.Add(new LicensePlateSplitQuantityData()
                        {
                            Status = itemData.InventoryStatus,
                            TotalQuantity = itemData.Quantity,
                            SelectedUnitOfMeasure = itemData.SelectedUnitOfMeasure
                        });
                    }
                    else
                    {
                        splitData.TotalQuantity += itemData.Quantity;
                    }
                }
            }

            return availableResults;
        }


        /// <summary>
        /// Handler for when the Print Command is triggered.
        /// </summary>
        private async void PrintLicensePlate()
        {
            // Sends one print record for the existing plate and, when present, one for the new
            // plate to PrintLabelPage, along with the label choices from company configuration.
            NavigationParameters parms = new NavigationParameters();
            List<LicensePlatePrintData> printDataList = new List<LicensePlatePrintData>();

            LicensePlatePrintData licensePlateData = new LicensePlatePrintData();
            licensePlateData.LicensePlateNumber = existingLicensePlate.LicensePlateNumber;
            licensePlateData.Location = existingLicensePlate.CurrentLocation;
            // The null-conditional leaves Bin null when the plate has no current bin instead of
            // throwing.
            licensePlateData.Bin = existingLicensePlate.CurrentBin?.BinName;
            printDataList.Add(licensePlateData);


            if (newLicensePlate != null)
            {
                licensePlateData = new LicensePlatePrintData();
                licensePlateData.LicensePlateNumber = newLicensePlate.LicensePlateNumber;
                // The new plate's record carries its number and bin but no location.
                licensePlateData.Bin = newLicensePlate.CurrentBin?.BinName;
                printDataList.Add(licensePlateData);
            }

            parms.Add("AvailableLabels", configurationService.CompanyConfiguration.LicensePlateConfiguration.AvailableLabels);
            parms.Add("DefaultLabel", configurationService.CompanyConfiguration.LicensePlateConfiguration.DefaultLabel);
            parms.Add("SupportedPrintingData", new List<ApplicationCommon.PrintingDataSupport>() { ApplicationCommon.PrintingDataSupport.LicensePlate });
            parms.Add("AvailableLicensePlatePrintData", printDataList);

            await NavigateToNewPage("PrintLabelPage", parms);
        }


        /// <summary>
        /// Handles when a Barcode Scan is completed for manual entry or camera scanning.
        /// </summary>
        /// <param name="barcodeScanData">Data from the scans.</param>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            // Scans are ignored while any dialog is open, so a scan cannot change the form behind
            // an alert.
            if (!DialogShown && !pageDialogShown)
            {
                // A scan matching a configured trigger button is handled as that button and
                // nothing else; Cancel and Complete both leave the page.
                var triggerResult = TriggerButtonActionForBarcodeScan(barcodeScanData, out var triggerActionName);

                if (triggerResult)
                {
                    switch (triggerActionName)
                    {
                        case "Cancel":
                        case "Complete":
                            {
                                Done();
                            }
                            break;
                    }

                    return;
                }

                // A scan tied to a source control moves the recorded focus there before the value
                // is applied.
                if (barcodeScanData.UseSourceControlID)
                {
                    controlWithFocus = barcodeScanData.SourceControlID;
                }
                
                // The rest runs on the UI thread because it changes bound properties and shows
                // dialogs.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    string lotNumber;
                    string serialNumber;

                    // A multi-part barcode can fill lot or serial outright, but only when none is
                    // chosen yet and the value is in the picker; its parts then also feed the
                    // focused-control switch. A plain barcode offers its whole text as both lot
                    // and serial.
                    if (barcodeScanData.MultiPartData != null)
                    {
                        lotNumber = barcodeScanData.MultiPartData.LotNumber;
                        serialNumber = barcodeScanData.MultiPartData.SerialNumber;

                        if (IsLotItem && !string.IsNullOrWhiteSpace(barcodeScanData.MultiPartData.LotNumber))
                        {
                            if (string.IsNullOrWhiteSpace(selectedLotNumber) && AvailableLotNumbers.Contains(lotNumber))
                            {
                                selectedLotNumber = lotNumber;
                                RaisePropertyChanged(nameof(SelectedLotNumber));
                            }
                        }
                        else if (IsSerialItem && !string.IsNullOrWhiteSpace(barcodeScanData.MultiPartData.SerialNumber))
                        {
                            if (string.IsNullOrWhiteSpace(selectedSerialNumber) && AvailableSerialNumbers.Contains(serialNumber))
                            {
                                SelectedSerialNumber = serialNumber;
                                RaisePropertyChanged(nameof(SelectedSerialNumber));
                            }
                        }
                    }
                    else
                    {
                        lotNumber = barcodeScanData.BarcodeData;
                        serialNumber = barcodeScanData.BarcodeData;
                    }

                    // The value goes to the control that has focus, and each case first releases
                    // that control's focus request; values not in the picker bring an alert and
                    // leave the selection unchanged.
                    switch (controlWithFocus)
                    {
                        case (int)PageCommon.LicensePlateSplitItemPageControls.LotNumberPickerControl:
                            {
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((((int)PageCommon.LicensePlateSplitItemPageControls.LotNumberPickerControl), false));

                                if (AvailableLotNumbers.Contains(lotNumber))
                                {
                                    selectedLotNumber = lotNumber;
                                    RaisePropertyChanged(nameof(SelectedLotNumber));
                                }
                                else
                                {
                                    await ShowAlertDialog("Invalid Lot Number", "A valid lot number must be provided.");
                                }
                            }
                            break;
                        case (int)PageCommon.LicensePlateSplitItemPageControls.SerialNumberPickerControl:
                            {
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((((int)PageCommon.LicensePlateSplitItemPageControls.SerialNumberPickerControl), false));

                                if (AvailableSerialNumbers.Contains(serialNumber))
                                {
                                    SelectedSerialNumber = serialNumber;
                                    RaisePropertyChanged(nameof(SelectedSerialNumber));
                                }
                                else
                                {
                                    await ShowAlertDialog("Invalid Serial Number", "A valid serail number must be provided.");
                                }
                            }
                            break;
                        case (int)PageCommon.LicensePlateSplitItemPageControls.InventoryStatusPickerControl:
                            {
                                // Statuses are matched by exact name against the raw barcode text.
                                InventoryStatus inventoryStatus = AvailableInventoryStatuses.FirstOrDefault(x => x.Name.Equals(barcodeScanData.BarcodeData));
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((((int)PageCommon.LicensePlateSplitItemPageControls.InventoryStatusPickerControl), false));

                                if (inventoryStatus != null)
                                {
                                    SelectedStatus = inventoryStatus;
                                    RaisePropertyChanged(nameof(SelectedStatus));
                                }
                                else
                                {
                                    await ShowAlertDialog("Invalid Inventory Status", "A valid inventory status must be provided.");
                                }
                            }
                            break;
                        case (int)PageCommon.LicensePlateSplitItemPageControls.QuantityEntryControl:
                            {
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((((int)PageCommon.LicensePlateSplitItemPageControls.QuantityEntryControl), false));

                                // A barcode that is not a number sets the quantity to 0, which
                                // shows as an empty entry.
                                if (!double.TryParse(barcodeScanData.BarcodeData, out quantityToSplit))
                                {
                                    quantityToSplit = 0;
                                }

                                RaisePropertyChanged(nameof(Quantity));
                            }
                            break;
                    }

                    // SetControlFocus returns false once no field is still empty, and the split is
                    // then attempted straight away, so a complete set of scans splits without
                    // pressing the button.
                    if (!SetControlFocus())
                    {
                        SplitItem();
                    }
                });
            }
        }


        /// <summary>
        /// Subscribe to for when a control on the current page receives or loses focus.
        /// </summary>
        /// <param name="eventData"></param>
        private void ControlFocused((int controlID, bool hasFocus) eventData)
        {
            // Losing focus sets -1, so a scan arriving then matches no control case and goes
            // straight to SetControlFocus.
            if (eventData.hasFocus)
            {
                controlWithFocus = eventData.controlID;
            }
            else
            {
                controlWithFocus = -1;
            }
        }


        /// <summary>
        /// Handler for when a control has has a data entry complete event triggered.
        /// </summary>
        /// <param name="controlID"></param>
        private void ControlEntryComplete(int controlID)
        {
            // Only finishing the quantity entry can start a split; any other control just becomes
            // the recorded focus.
            if (controlID == (int)PageCommon.LicensePlateSplitItemPageControls.QuantityEntryControl)
            {
                if (!SetControlFocus())
                {
                    SplitItem();
                }
            }

            controlWithFocus = controlID;
        }


        /// <summary>
        /// Sets the control focus, if needed, to the next control that requires data entry.
        /// </summary>
        private bool SetControlFocus()
        {
            // Returns true after asking the view to focus the first field still needing input:
            // lot, status, quantity for lot items; serial for serial items; status then quantity
            // for others; then unit of measure for any item with units. Nothing is asked once
            // AvailableQuantity is "0".
            bool controlFocusSet = false;

            if (!AvailableQuantity.Equals("0"))
            {
                if (IsLotItem)
                {
                    if (string.IsNullOrWhiteSpace(selectedLotNumber))
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((((int)PageCommon.LicensePlateSplitItemPageControls.LotNumberPickerControl), true));
                        controlFocusSet = true;
                    }

                    if (!controlFocusSet && ShowInventoryStatusControls && (SelectedStatus == null))
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((((int)PageCommon.LicensePlateSplitItemPageControls.InventoryStatusPickerControl), true));
                        controlFocusSet = true;
                    }

                    if (!controlFocusSet && (quantityToSplit <= 0))
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((((int)PageCommon.LicensePlateSplitItemPageControls.QuantityEntryControl), true));
                        controlFocusSet = true;
                    }
                }
                else if (IsSerialItem)
                {
                    // Serial items skip the quantity check because SplitItem always uses 1.
                    if (string.IsNullOrWhiteSpace(SelectedSerialNumber))
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((((int)PageCommon.LicensePlateSplitItemPageControls.SerialNumberPickerControl), true));
                        controlFocusSet = true;
                    }
                }
                else
                {
                    if (ShowInventoryStatusControls && (SelectedStatus == null))
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((((int)PageCommon.LicensePlateSplitItemPageControls.InventoryStatusPickerControl), true));
                        controlFocusSet = true;
                    }

                    if (!controlFocusSet && (quantityToSplit <= 0))
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((((int)PageCommon.LicensePlateSplitItemPageControls.QuantityEntryControl), true));
                        controlFocusSet = true;
                    }
                }

                if (!controlFocusSet && HasUnitOfMeasure && SelectedUnitOfMeasure == null)
                {
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((((int)PageCommon.LicensePlateSplitItemPageControls.UOMPickerControl), true));
                    controlFocusSet = true;
                }
            }

            return controlFocusSet;
        }

        #endregion
        #region Protected Methods

        /// <summary>
        /// Overriden DialogClosed event to intercept barcode scans from the camera
        /// </summary>
        /// <param name="result">The dialog result.</param>
        protected override void DialogClosed(IDialogResult result)
        {
            // Camera scans come back as a dialog result carrying ScanComplete; they are converted
            // and sent through the same path as scanner events.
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
        #endregion
        #region Public Methods

        /// <summary>
        /// Initilizes the page view model with the navigation parameters.
        /// </summary>
        /// <param name="parameters">Parameters provided by the navigation.</param>
        public void Initialize(INavigationParameters parameters)
        {
            // As in SplitItem, splitQuantity collects the totals and totalQuantity the amounts
            // already split; their difference is the remaining quantity.
            double totalQuantity = 0, splitQuantity = 0;
            AlternateLookup alternateLookup;
            List<LicensePlateItemData> itemData = null;


            // Parameters provided automaticaly on navigation.
            parameters.TryGetValue("AlternateLookup", out alternateLookup);


            // Passed navigation parameters
            if (parameters.TryGetValue("ExistingLicensePlate", out LicensePlateModel newExistingLicensePlate))
            {
                existingLicensePlate = newExistingLicensePlate;
            }

            if (parameters.TryGetValue("NewLicensePlate", out LicensePlateModel newLicensePlateModel))
            {
                newLicensePlate = newLicensePlateModel;
            }

            // When both item-row parameters are passed, itemData ends as NewLicensePlateItem, so
            // item details come from those rows while totals still come from
            // existingLicensePlateItemData.
            if (parameters.TryGetValue("ExistingLicensePlateItem", out List<LicensePlateItemData> newExistingLicensePlateItemData))
            {
                existingLicensePlateItemData = newExistingLicensePlateItemData;
                itemData = newExistingLicensePlateItemData;
            }

            if (parameters.TryGetValue("NewLicensePlateItem", out List<LicensePlateItemData> newNewLicensePlateItemData))
            {
                newLicensePlateItemData = newNewLicensePlateItemData;
                itemData = newNewLicensePlateItemData;
            }

            if (itemData != null)
            {
                // Item details and kind are read from the first row, so all rows are taken to be
                // the same item; First() throws on an empty list.
                ItemName = itemData.First().Item.Name;
                ItemDescription = itemData.First().Item.Description;
                IsLotItem = itemData.First().Item.IsLotItem;
                IsSerialItem = itemData.First().Item.IsSerialItem;

                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                {
                    ShowInventoryStatusControls = true;
                }


                // Serial items never show status controls, and each distinct serial becomes a
                // choice; a single serial is selected at once through the setter.
                if (IsSerialItem)
                {
                    IsNonSerialItem = false;
                    ShowInventoryStatusControls = false;

                    foreach (LicensePlateItemData serialData in itemData)
                    {
                        if (!AvailableSerialNumbers.Contains(serialData.SerialNumber))
                        {
                            AvailableSerialNumbers.Add(serialData.SerialNumber);
                        }
                    }

                    if (AvailableSerialNumbers.Count == 1)
                    {
                        SelectedSerialNumber = AvailableSerialNumbers.First();
                    }
                }
                else
                {
                    IsNonSerialItem = true;
                }


                if (IsLotItem)
                {
                    // Each distinct lot number is added once, in first-seen order.
                    foreach (LicensePlateItemData serialData in itemData)
                    {
                        if (!AvailableLotNumbers.Contains(serialData.LotNumber))
                        {
                            AvailableLotNumbers.Add(serialData.LotNumber);
                        }
                    }
                }


                if (IsNonSerialItem && configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                {
                    // Distinct statuses across rows are offered, with duplicates judged by the
                    // status type's own equality.
                    foreach (LicensePlateItemData statusData in itemData)
                    {
                        if (!AvailableInventoryStatuses.Contains(statusData.InventoryStatus))
                        {
                            AvailableInventoryStatuses.Add(statusData.InventoryStatus);
                        }
                    }
                }


                // Units count as present when the first row has one. A single unit is chosen
                // outright; with several, the alternate lookup's unit is chosen when one was
                // passed, and FirstOrDefault leaves it null if that unit is not offered.
                if (itemData.First().SelectedUnitOfMeasure != null)
                {
                    HasUnitOfMeasure = true;

                    foreach (LicensePlateItemData uomData in itemData)
                    {
                        if (!AvailableUnitsOfMeasure.Contains(uomData.SelectedUnitOfMeasure))
                        {
                            AvailableUnitsOfMeasure.Add(uomData.SelectedUnitOfMeasure);
                        }
                    }

                    if (AvailableUnitsOfMeasure.Count == 1)
                    {
                        SelectedUnitOfMeasure = AvailableUnitsOfMeasure.First();
                    }
                    else if (alternateLookup != null)
                    {
                        SelectedUnitOfMeasure = AvailableUnitsOfMeasure.FirstOrDefault(x => x.InternalID == alternateLookup.UnitOfMeasure.InternalID);
                    }
                }


                // ItemOperations starts with the existing plate's operations for this item,
                // limited to the first row's unit for operations that have a unit; they are the
                // plate's own objects, which EditOperation and RemoveOperation rely on.
                foreach (LicensePlateOperationModel operationModel in existingLicensePlate.LicensePlateOperations)
                {
                    if (operationModel.SelectedUnitOfMeasure != null)
                    {
                        if (operationModel.ItemName.Equals(itemData.First().Item.Name))
                        {
                            if (operationModel.SelectedUnitOfMeasure.InternalID.Equals(itemData.First().SelectedUnitOfMeasure.InternalID))
                            {                                
                                ItemOperations.Add(operationModel);
                            }
                        }
                    }
                    else
                    {
                        if (operationModel.ItemName.Equals(itemData.First().Item.Name))
                        {
                            ItemOperations.Add(operationModel);
                        }
                    }
                }

                if (parameters.TryGetValue("ParsedBarcodeData", out ParsedBarcodeData barcodeData))
                {
                    // A parsed barcode preselects lot and serial through the setters, placed after
                    // ItemOperations is filled because both setters read the aggregates.
                    SelectedLotNumber = barcodeData.LotNumber;
                    SelectedSerialNumber = barcodeData.SerialNumber;
                }


                // Used-up lots, serials and statuses are pruned before the remaining quantity is
                // worked out.
                UpdateItemDataPickerControls();

                foreach (LicensePlateSplitQuantityData splitData in GetCurrentAvailableSplitQuantities())
                {
                    splitQuantity += splitData.TotalQuantity;
                    totalQuantity += splitData.QuantitySplit;
                }

                AvailableQuantity = (splitQuantity - totalQuantity).ToString();


                if (alternateLookup != null)
                {
                    // A quantity from the alternate lookup is capped at what remains. Example: 7
                    // remaining and a lookup of 10 gives 7; a lookup of 3 gives 3.
                    if (alternateLookup.Quantity > (splitQuantity - totalQuantity))
                    {
                        quantityToSplit = splitQuantity - totalQuantity;
                    }
                    else
                    {
                        quantityToSplit = alternateLookup.Quantity;
                    }
                }
            }

            // Most values above are set without notification, so every bound property is announced
            // once here.
            RaisePropertyChanged(nameof(ItemName));
            RaisePropertyChanged(nameof(ItemDescription));
            RaisePropertyChanged(nameof(AvailableQuantity));
            RaisePropertyChanged(nameof(ShowInventoryStatusControls));
            RaisePropertyChanged(nameof(IsLotItem));
            RaisePropertyChanged(nameof(SelectedLotNumber));
            RaisePropertyChanged(nameof(IsSerialItem));
            RaisePropertyChanged(nameof(SelectedSerialNumber));
            RaisePropertyChanged(nameof(HasUnitOfMeasure));
            RaisePropertyChanged(nameof(SelectedUnitOfMeasure));
            RaisePropertyChanged(nameof(IsNonSerialItem));
            RaisePropertyChanged(nameof(Quantity));
        }


        /// <summary>
        /// Method that gets called when this page is navigated to
        /// </summary>
        /// <param name="parameters">Navigation parameters of the page.</param>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Subscriptions are made only when the navigation carries ForwardNav or BackNav, and
            // their tokens are queued on ApplicationCommon.ViewModelEventSubscriptionTokens.
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                // Scanner events are subscribed only when camera scanning is off; camera results
                // arrive through DialogClosed instead.
                if (!CameraScannerEnabled)
                {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));                
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
            }

            // Runs on every arrival so the first field still needing input gets focus.
            SetControlFocus();
        }

        #endregion
    }
}
