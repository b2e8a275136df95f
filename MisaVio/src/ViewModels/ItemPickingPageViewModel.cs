using MisaVio.Common;
using MisaVio.Events;
using MisaVio.Models;
using BrisaRex.DataObjects;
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
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Constants = MisaVio.Common.Constants;
using MisaVio.Services;

namespace MisaVio.ViewModels
{
    public partial class ItemPickingPageViewModel : ViewModelBase, IInitialize
    {
        #region Fields
        /// <summary>
        /// Controls whether to go back to the previous page when the PickingContainerAssignedHandler() event executes
        /// </summary>
        private bool goBack;
        /// <summary>
        /// Controls whether the bin control should have focus set on it. Used by the SetControlFocus() method
        /// </summary>
        private bool setBinFocus;
        /// <summary>
        /// Controls whether the license plate control should have focus set on it. Used by the SetControlFocus() method
        /// </summary>
        private bool setLicensePlateFocus;
        /// <summary>
        /// The ID of the control that has focus. -1 is a state value that occurs only when no controls have focus yet.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// The value of the entered bin
        /// </summary>
        private string enteredBin;
        /// <summary>
        /// The value of the entered bin or license plate
        /// </summary>
        private string enteredBinOrLicensePlate;
        /// <summary>
        /// The value of the entered license plate
        /// </summary>
        private string enteredLicensePlate;
        /// <summary>
        /// The entered lot number
        /// </summary>
        private string lotNumber;
        /// <summary>
        /// The name of the suggested zone to pick from
        /// </summary>
        private string suggestedZoneName;
        /// <summary>
        /// The name of the suggested location to pick from
        /// </summary>
        private string suggestedLocationName;
        /// <summary>
        /// The suggested amount to pick
        /// </summary>
        private double suggestedAmount;
        /// <summary>
        /// The quantity picked
        /// </summary>
        private double quantityPicked;
        /// <summary>
        /// The quantity remaining to be picked
        /// </summary>
        private double quantityRemaining;
        /// <summary>
        /// The quantity to pick
        /// </summary>
        private double quantityToPick;
        /// <summary>
        /// The string of the tote name overpicked from. Used entirely for logging purposes
        /// </summary>
        private string overPickedTote;
        /// <summary>
        /// The string of the bin name overpicked from. Used entirely for logging purposes
        /// </summary>
        private string overPickedBin;
        /// <summary>
        /// The string of the lot number overpicked from. Used entirely for logging purposes
        /// </summary>
        private string overPickedLotNumber;
        /// <summary>
        /// The string of the serial number overpicked from. Used entirely for logging purposes
        /// </summary>
        private string overPickedSerialNumber;
        /// <summary>
        /// The selected inventory number
        /// </summary>
        private string selectedInventoryNumber;
        /// <summary>
        /// Default Bin name for items with pre-assigned picks. This is the value that appears in the Bin Picker control by
        /// default. This value is ignored for pick-to-license plate workflows.
        /// </summary>
        private string defaultBinFieldValue;
        /// <summary>
        /// Default Quantity value for items with pre-assigned picks. This is the value that appears in the QuantityToPick
        /// control by default and is the quantity used for the Pick. This value is ignored for Track Serial items and container
        /// workflows.
        /// </summary>
        private double defaultQuantityFieldValue;
        /// <summary>
        /// Holds reference to alternate lookup value determined on initialization.
        /// </summary>
        private AlternateLookup alternateLookup;
        /// <summary>
        /// The alternate lookups
        /// </summary>
        private IEnumerable<AlternateLookup> allAlternateLookups;
        /// <summary>
        /// The locations containing the items to be picked
        /// </summary>
        private IEnumerable<Location> itemLocations;
        /// <summary>
        /// The items to pick
        /// </summary>
        private IEnumerable<ItemPickingModel> itemsToPick;
        /// <summary>
        /// The Kit components to pick
        /// </summary>
        private IEnumerable<KitPickingModel> kitsToPick;
        /// <summary>
        /// The licenses plates assigned to the pick tote
        /// </summary>
        private IEnumerable<LicensePlate> licensePlates;
        /// <summary>
        /// The maximum amount to pick from a bin for each component of a Kit item to be picked
        /// </summary>
        private Dictionary<int, double> maximumKitPickQuantities;
        /// <summary>
        /// The picking container
        /// </summary>
        private PickingContainer pickingContainer;
        /// <summary>
        /// The selected unit of measure to perform picks with.
        /// </summary>
        private UnitOfMeasure selectedUnitOfMeasure;
        /// <summary>
        /// The selected status for the destination inventory. Only used when re-packing is enabled.
        /// </summary>
        private InventoryStatus selectedStatus;
        /// <summary>
        /// The license plate overpicked from. Used entirely for logging purposes
        /// </summary>
        private LicensePlate overPickedLicensePlate;
        /// <summary>
        /// The generator for the route used to pick items
        /// </summary>
        private WalkRouteGenerator walkRouteGenerator;
        /// <summary>
        /// The validation service.
        /// </summary>
        private IValidationService validationService;
        /// <summary>
        /// The message service.
        /// </summary>
        private readonly IMessageService messageService;
        #endregion

        #region Properties
        /// <summary>
        /// Indicates whether the Data Collection controls are used
        /// </summary>
        public bool ShowDataCollectionControls { get; private set; } = true;
        /// <summary>
        /// The text that controls the state of the Hide/Show Image menu item
        /// </summary>
        public string HideShowImageMenuText { get; private set; } = "Hide Image";
        /// <summary>
        /// Enabled width for image control
        /// </summary>
        public int ItemImageWidth { get; private set; }

        /// <summary>
        /// Enabled height for image control
        /// </summary>
        public int ItemImageHeight { get; private set; }

        /// <summary>
        /// The suggestion for where to pick. Either a warehouse zone and location or a location group.
        /// </summary>
        public string PickingSuggestion { get; private set; }
        /// <summary>
        /// The name of the source tote the items are being picked from. Displayed on the view when relevant in multiple modes (pick-to-tote,
        /// pick-to-license plate only mode, etc.)
        /// </summary>
        public string Tote { get; private set; }
        /// <summary>
        /// The name of the item to pick
        /// </summary>
        public string ItemName { get; private set; }
        /// <summary>
        /// The description of the item to pick
        /// </summary>
        public string ItemDescription { get; private set; }
        /// <summary>
        /// The source for the image of the item to pick
        /// </summary>
        public ImageSource ItemImageSource { get; private set; }
        /// <summary>
        /// Determines if the image displays or not.
        /// </summary>
        public bool ImageVisible { get; private set; }
        /// <summary>
        /// The quantity already picked, formatted with the unit of measure display text for display in the view
        /// </summary>
        public string QuantityPicked { get; private set; }
        /// <summary>
        /// The quantity remaining to be picked, formatted with the unit of measure display text for display in the view
        /// </summary>
        public string QuantityRemaining { get; private set; }
        /// <summary>
        /// Determines whether the item to be picked is an item that is not tracked by serial number
        /// </summary>
        public bool IsNonSerial { get; private set; }
        /// <summary>
        /// Controls whether the user can enter a quantity to pick
        /// </summary>
        public bool CanEnterQuantityToPick { get; private set; }
        /// <summary>
        /// The quantity that the user has entered to pick. This value includes the unit of measure that the user has picked with.
        /// </summary>
        public string QuantityToPick
        {
            get
            {
                // Zero is shown as an empty string so the entry displays its placeholder instead
                // of "0"; a real pick of zero cannot be told apart from no entry.
                return quantityToPick == 0 ? "" : quantityToPick.ToString();
            }
            set
            {
                // Blank or whitespace input is ignored and the previous quantity is kept, so
                // clearing the field does not reset the quantity to zero.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    // A value that fails to parse leaves quantityToPick at 0 (TryParse writes the
                    // default), so the getter then shows an empty field rather than the bad text.
                    double.TryParse(value, out quantityToPick);
                }
            }
        }
        /// <summary>
        /// Controls whether the user can (and must) enter bin information when making a pick
        /// </summary>
        public bool ShowBinControls { get; private set; }
        /// <summary>
        /// The bin entered by the user. Only used during scenarios when ShowBinControls is true.
        /// </summary>
        public string EnteredBin
        {
            get
            {
                return enteredBin;
            }
            set
            {
                // Writes are dropped unless bin controls are shown, so a binding that pushes a
                // value while the controls are hidden never changes the stored bin.
                if (ShowBinControls)
                {
                    enteredBin = value;

                    // Units of measure are refreshed only for a non-blank bin; clearing the bin
                    // leaves the previous unit list in place.
                    if (!string.IsNullOrWhiteSpace(enteredBin) && HasUnitOfMeasure)
                    {
                        UpdateAvailableUnitsOfMeasure();
                    }

                    // Unlike the other entry setters, inventory numbers are refreshed here even
                    // when the bin is cleared.
                    if (ShowInventoryNumberPicker)
                    {
                        UpdateAvailableInventoryNumbers();
                    }

                    if (ShowInventoryStatusControls)
                    {
                        if (!string.IsNullOrWhiteSpace(enteredBin))
                        {
                            Location loc = null;

                            // loc stays null when neither a working location nor a working
                            // location group is set, and then the status list is left untouched.
                            if (ApplicationCommon.WorkingLocation != null)
                            {
                                loc = itemLocations.FirstOrDefault(x => x.InternalID == ApplicationCommon.WorkingLocation.InternalID);
                            }

                            if (ApplicationCommon.WorkingLocationGroup != null)
                            {
                                // When both a working location and a working location group are
                                // set, the group lookup runs last and wins, keyed on the first
                                // item to pick's location.
                                loc = itemLocations.FirstOrDefault(x => x.InternalID == itemsToPick.First().LocationID);
                            }

                            if (loc != null)
                            {
                                // The status list is offered only when the bin exists at the pick
                                // location; any other bin empties the list and disables the status
                                // picker.
                                if (loc.Bins.Any(x => x.BinName.Equals(enteredBin)))
                                {
                                    UpdateAvailableInventoryStatuses();
                                }
                                else
                                {
                                    // The collection is cleared, never replaced, because it is
                                    // bound through a behavior; a new instance would detach it
                                    // from the view.
                                    AvailableInventoryStatuses.Clear();
                                    CanChangeInventoryStatus = false;
                                    // CanChangeInventoryStatus is a plain auto-property, so the
                                    // view only learns of the change through this explicit
                                    // notification.
                                    RaisePropertyChanged(nameof(CanChangeInventoryStatus));
                                }
                            }
                        }
                        else
                        {
                            // With the bin cleared, a license plate that is still entered keeps
                            // the status choices available.
                            if (ShowLicensePlateControls && !string.IsNullOrWhiteSpace(EnteredLicensePlate))
                            {
                                UpdateAvailableInventoryStatuses();
                            }
                            else
                            {
                                AvailableInventoryStatuses.Clear();
                                CanChangeInventoryStatus = false;
                                RaisePropertyChanged(nameof(CanChangeInventoryStatus));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Controls whether the user can enter a bin
        /// </summary>
        public bool CanEnterBin { get; set; }
        /// <summary>
        /// Controls whether the user can (and must) enter either a bin or license plate information when making a pick
        /// </summary>
        public bool ShowBinOrLPControls { get; set; }
        /// <summary>
        /// The Bin or License Plate entered by the user. Only used during scenarios when ShowBinOrLPControls is true.
        /// </summary>
        public string EnteredBinOrLicensePlate
        {
            get
            {
                return enteredBinOrLicensePlate;
            }
            set
            {
                // Writes are dropped unless the combined bin-or-license-plate control is shown.
                if (ShowBinOrLPControls)
                {
                    enteredBinOrLicensePlate = value;

                    if (!string.IsNullOrWhiteSpace(enteredBinOrLicensePlate) && HasUnitOfMeasure)
                    {
                        UpdateAvailableUnitsOfMeasure();
                    }

                    if (!string.IsNullOrWhiteSpace(enteredBinOrLicensePlate) && ShowInventoryNumberPicker)
                    {
                        UpdateAvailableInventoryNumbers();
                    }

                    if (!string.IsNullOrWhiteSpace(enteredBinOrLicensePlate) && ShowInventoryStatusControls)
                    {
                        Location loc = null;

                        if (ApplicationCommon.WorkingLocation != null)
                        {
                            loc = itemLocations.FirstOrDefault(x => x.InternalID == ApplicationCommon.WorkingLocation.InternalID);
                        }

                        if (ApplicationCommon.WorkingLocationGroup != null)
                        {
                            // When both a working location and a working location group are set,
                            // this group lookup runs last and overrides the location match.
                            loc = itemLocations.FirstOrDefault(x => x.InternalID == itemsToPick.First().LocationID);
                        }

                        if (loc != null)
                        {
                            // The entry is matched first as a bin that holds this item at the pick
                            // location, then as a license plate number on the pick tote.
                            if (loc.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID).Any(x => x.BinName.Equals(enteredBinOrLicensePlate)) ||
                                licensePlates.Any(x => x.LicensePlateNumber.Equals(enteredBinOrLicensePlate)))
                            {
                                UpdateAvailableInventoryStatuses();
                            }
                            else
                            {
                                bool foundLicensePlate = false;
                                // As a last step, a bin holding one of the tote's license plates
                                // is accepted; plates with no current bin are skipped.
                                foreach (LicensePlate plate in licensePlates)
                                {
                                    if (plate.CurrentBin != null && plate.CurrentBin.BinName.Equals(enteredBinOrLicensePlate))
                                    {
                                        foundLicensePlate = true;
                                        UpdateAvailableInventoryStatuses();
                                        break;
                                    }
                                }

                                // Neither a bin, a license plate nor a plate's bin matched, so
                                // status selection is turned off.
                                if (!foundLicensePlate)
                                {
                                    AvailableInventoryStatuses.Clear();
                                    CanChangeInventoryStatus = false;
                                    RaisePropertyChanged(nameof(CanChangeInventoryStatus));
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Controls whether the user can (and must) enter a license plate when making a pick
        /// </summary>
        public bool ShowLicensePlateControls { get; set; }
        /// <summary>
        /// The license plate entered by the user. Only used during scenarios when ShowLicensePlateControls is true.
        /// </summary>
        public string EnteredLicensePlate
        {
            get
            {
                return enteredLicensePlate;
            }
            set
            {
                // Writes are dropped unless license plate controls are shown.
                if (ShowLicensePlateControls)
                {
                    enteredLicensePlate = value;

                    if (!string.IsNullOrWhiteSpace(enteredLicensePlate) && HasUnitOfMeasure)
                    {
                        UpdateAvailableUnitsOfMeasure();
                    }

                    if (!string.IsNullOrWhiteSpace(enteredLicensePlate) && ShowInventoryNumberPicker)
                    {
                        UpdateAvailableInventoryNumbers();
                    }

                    if (ShowInventoryStatusControls)
                    {
                        if (!string.IsNullOrWhiteSpace(enteredLicensePlate))
                        {
                            // Only license plates assigned to the pick tote count as a match; any
                            // other plate number disables status selection.
                            if (licensePlates.Any(x => x.LicensePlateNumber.Equals(enteredLicensePlate)))
                            {
                                UpdateAvailableInventoryStatuses();
                            }
                            else
                            {
                                AvailableInventoryStatuses.Clear();
                                CanChangeInventoryStatus = false;
                                RaisePropertyChanged(nameof(CanChangeInventoryStatus));
                            }
                        }
                        else
                        {
                            // With the license plate cleared, a bin that is still entered keeps
                            // the status choices available.
                            if (ShowBinControls && !string.IsNullOrWhiteSpace(EnteredBin))
                            {
                                UpdateAvailableInventoryStatuses();
                            }
                            else
                            {
                                AvailableInventoryStatuses.Clear();
                                CanChangeInventoryStatus = false;
                                RaisePropertyChanged(nameof(CanChangeInventoryStatus));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The destination tote to pick items into
        /// </summary>
        public string DestinationTote { get; set; }
        /// <summary>
        /// Controls whether the user can (and must) enter a destination tote. Only used during pick-to-tote picks.
        /// </summary>
        public bool CanEnterTote { get; private set; }
        /// <summary>
        /// Determines if the pick is a pick to tote pick
        /// </summary>
        public bool TotePicking { get; private set; }
        /// <summary>
        /// Controls whether the user can change the inventory status for the transfer
        /// </summary>
        public bool ShowInventoryStatusControls { get; private set; }
        /// <summary>
        /// Controls whether the user can select an alternate inventory status for the transfer
        /// </summary>
        public bool CanChangeInventoryStatus { get; private set; }
        /// <summary>
        /// Contains the list of inventory statuses the user can change the inventory's status to. Only used in repacking scenarios
        /// to allow the user to re-package the inventory as if it was arriving into the warehouse for the first time.
        /// </summary>
        public ObservableCollection<InventoryStatus> AvailableInventoryStatuses { get; private set; }
        /// <summary>
        /// The inventory status selected by the user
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

                // Focus moves on only when a status is chosen, not when the selection is cleared
                // (for example while the list is being emptied).
                if (selectedStatus != null)
                {
                    SetControlFocus();
                }
            }
        }
        /// <summary>
        /// Determines whether the item to be picked is a lot-tracked item
        /// </summary>
        public bool IsLotItem { get; private set; }
        /// <summary>
        /// Controls whether the user can enter a lot number
        /// </summary>
        public bool CanEnterLot { get; private set; }
        /// <summary>
        /// The lot number of the item to be picked. Only used when the item is lot tracked.
        /// </summary>
        public string LotNumber
        {
            get
            {
                return lotNumber;
            }
            set
            {
                // Lot numbers are stored only for lot-tracked items; for other items the write is
                // discarded.
                if (IsLotItem)
                {
                    lotNumber = value;

                    // A cleared lot number leaves the current status list as it is; only a
                    // non-blank lot is checked against stock.
                    if (!string.IsNullOrWhiteSpace(lotNumber) && ShowInventoryStatusControls)
                    {
                        bool found = false;
                        Location loc = null;

                        if (ApplicationCommon.WorkingLocation != null)
                        {
                            loc = itemLocations.FirstOrDefault(x => x.InternalID == ApplicationCommon.WorkingLocation.InternalID);
                        }

                        if (ApplicationCommon.WorkingLocationGroup != null)
                        {
                            // This location-group lookup runs after the working location lookup
                            // and overrides it when both are set.
                            loc = itemLocations.FirstOrDefault(x => x.InternalID == itemsToPick.First().LocationID);
                        }

                        if (loc != null)
                        {
                            foreach (Bin bin in loc.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                            {
                                // BinData is indexed by the item's internal ID; GetBinsForItem is
                                // relied on to return only bins that have an entry for that ID.
                                if (bin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.Any(x => x.Name.Equals(LotNumber)))
                                {
                                    found = true;
                                    UpdateAvailableInventoryStatuses();
                                    break;
                                }
                            }

                            // The lot is not held in any bin for this item at the pick location,
                            // so status selection is turned off.
                            if (!found)
                            {
                                AvailableInventoryStatuses.Clear();
                                CanChangeInventoryStatus = false;
                                RaisePropertyChanged(nameof(CanChangeInventoryStatus));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The serial number of the item to be picked. Only used when the item is serial number tracked.
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// Controls whether the user can enter a serial number
        /// </summary>
        public bool CanEnterSerialNumber { get; private set; }
        /// <summary>
        /// Determines whether the item to be picked is a serial-tracked item
        /// </summary>
        public bool IsSerialItem { get; private set; }
        /// <summary>
        /// Determines whether the item to be picked has any units of measure other than the base unit of measure
        /// </summary>
        public bool HasUnitOfMeasure { get; private set; }
        /// <summary>
        /// Contains the list of units of measure that can be used for picking. Only used when the item to pick has more than one unit
        /// of measure.
        /// </summary>
        public ObservableCollection<UnitOfMeasure> AvailableUnitsOfMeasure { get; private set; }
        /// <summary>
        /// The unit of measure selected by the user for picking. Only used when the item to pick has more than one unit
        /// of measure.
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

                // A null unit, such as while the list is being rebuilt, leaves the displayed
                // quantities in their current unit.
                if (selectedUnitOfMeasure != null)
                {
                    UpdateUIQuantitiesForUnitOfMeasure();
                }
            }
        }
        /// <summary>
        /// Controls whether the list of pick operations is displayed
        /// </summary>
        public bool ShowOperationList { get; private set; }
        /// <summary>
        /// Controls whether the pick operation list is displayed
        /// </summary>
        public DelegateCommand ShowOperationListCommand { get; private set; }
        /// <summary>
        /// Controls whether the user can select a unit of measure from the list
        /// </summary>
        public bool CanSelectUnitOfMeasure { get; private set; }
        /// <summary>
        /// Holds the list of operations that have been performed so far during this item's pick process
        /// </summary>
        public ObservableCollection<PickOperationModel> PickingOperations { get; private set; }
        /// <summary>
        /// The selected pick operation
        /// </summary>
        public PickOperationModel SelectedPickingOperation { get; set; }
        /// <summary>
        /// Toggles whether the image of the item is displayed on the UI
        /// </summary>
        public DelegateCommand HideShowImageCommand { get; private set; }
        /// <summary>
        /// Controls whether the user can enter a lot number. Only used when the item to pick is a lot-tracked item.
        /// </summary>
        public bool ShowLotNumberEntry
        {
            get
            {
                // A free-text lot entry is shown only when no inventory number picker is offered,
                // so the two inputs are never visible together.
                return IsLotItem && !ShowInventoryNumberPicker;
            }
        }
        /// <summary>
        /// Controls whether the user can enter a serial number. Only used when the item to pick is a serial-tracked item.
        /// </summary>
        public bool ShowSerialNumberEntry
        {
            get
            {
                // A free-text serial entry is shown only when no inventory number picker is
                // offered.
                return IsSerialItem && !ShowInventoryNumberPicker;
            }
        }
        /// <summary>
        /// Controls whether the user must select an inventory number from the list
        /// </summary>
        public bool ShowInventoryNumberPicker { get; private set; }
        /// <summary>
        /// Controls whether the user can select an inventory number from the list
        /// </summary>
        public bool CanSelectInventoryNumber { get; private set; }
        /// <summary>
        /// The inventory number selected by the user
        /// </summary>
        public string SelectedInventoryNumber
        {
            get
            {
                return selectedInventoryNumber;
            }
            set
            {
                selectedInventoryNumber = value;
                // Statuses and focus are updated only for a real selection; clearing the picker
                // stores the blank value and nothing more.
                if (!string.IsNullOrWhiteSpace(selectedInventoryNumber))
                {
                    if (ShowInventoryStatusControls)
                    {
                        UpdateAvailableInventoryStatuses();
                    }

                    SetControlFocus();
                }
            }
        }
        /// <summary>
        /// The label text for the inventory number picker. Only used when the item to pick is either a lot-tracked or
        /// serial-tracked item.
        /// </summary>
        public string InventoryNumberPickerLabelText
        {
            get
            {
                // Lot tracking is checked first, so an item flagged as both lot and serial gets
                // the lot label.
                if (IsLotItem)
                    return "Lot Number:";

                if (IsSerialItem)
                    return "Serial Number:";

                // Neither lot nor serial tracked: the label is blank, matching a picker that is
                // not used.
                return string.Empty;
            }
        }
        /// <summary>
        /// Contains the list of inventory numbers (lot or serial numbers) that can be used. Only used when the item to pick is
        /// either a lot-tracked or serial-tracked item.
        /// </summary>
        public ObservableCollection<string> AvailableInventoryNumbers { get; private set; }
        /// <summary>
        /// Displays detailed information about the item to be picked
        /// </summary>
        public DelegateCommand ShowItemDetailCommand { get; private set; }
        /// <summary>
        /// Prints the License Plate containing the items to pick currently
        /// </summary>
        public DelegateCommand PrintCommand { get; private set; }
        /// <summary>
        /// Attempts to complete the pick with the information entered
        /// </summary>
        public DelegateCommand PickCommand { get; private set; }
        /// <summary>
        /// Modifies an existing pick operation
        /// </summary>
        public DelegateCommand EditPickOperationCommand { get; private set; }
        /// <summary>
        /// Removes a pick operation
        /// </summary>
        public DelegateCommand RemovePickOperationCommand { get; private set; }
        /// <summary>
        /// Returns to the previous page
        /// </summary>
        public DelegateCommand DoneCommand { get; private set; }
        #endregion

        #region Constructor
        public ItemPickingPageViewModel(INavigationService navigationService, IEventAggregator eventAggregator,
            IDialogService dialogService, IPageDialogService pageDialogService, IConfigurationService configurationService,
            IDataCommunicationService dataCommunicationService, ILoggingService loggingService, IMessageService messageService) :
            base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            // Stored here rather than in the base class, which does not receive the message
            // service.
            this.messageService = messageService;

            // Set default control focus
            controlWithFocus = -1;

            // Collections are created once in the constructor so bindings set up before
            // initialization always find a live instance.
            PickingOperations = new ObservableCollection<PickOperationModel>();

            // Since the AvailableInventoryStatuses collection can be updated using behavior we should never re-instantiate it from here
            // on any page.
            AvailableInventoryStatuses = new ObservableCollection<InventoryStatus>();
            // Unit and inventory number lists are likewise refreshed in place by the Update
            // methods rather than reassigned.
            AvailableUnitsOfMeasure = new ObservableCollection<UnitOfMeasure>();
            AvailableInventoryNumbers = new ObservableCollection<string>();

            ShowOperationListCommand = new DelegateCommand(ToggleOperationListVisibility);
            HideShowImageCommand = new DelegateCommand(ToggleImageVisibilty);
            ShowItemDetailCommand = new DelegateCommand(ShowItemDetail);
            PrintCommand = new DelegateCommand(Print);
            PickCommand = new DelegateCommand(Pick);
            EditPickOperationCommand = new DelegateCommand(EditPickOperation);
            RemovePickOperationCommand = new DelegateCommand(RemovePickOperation);
            // Done leaves without passing parameters back to the previous page.
            DoneCommand = new DelegateCommand(async () => await NavigateToPreviousPage(null));

            // The event aggregator is shared, so this check avoids subscribing ControlFocused
            // twice for the same handler.
            if (!eventAggregator.GetEvent<ControlFocusEvent>().Contains(ControlFocused))
            {
                eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused);
            }
        }
        #endregion
    }
}
