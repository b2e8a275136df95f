/*
 * Runs the receiving screen for one inventory item whose quantity can span several order lines. It
 * collects location, bin, lot, expiration date, serial number, unit of measure, inventory status
 * and quantity, checks them, and turns each accepted entry into receive operations. Initialize
 * loads the line models, locations, walk route, statuses and print settings from navigation
 * parameters, and OnNavigatedTo subscribes to scan, focus, entry-complete and reconnect events.
 * Receive validates the entry, then UpdateReceivingModels or UpdateReceivingModelsForUnitOfMeasure
 * spreads the quantity over the lines in list order through UpdateReceivingOperations. Any
 * quantity left over goes to OverReceiveItem, and from there possibly to a dialog whose answer
 * returns through DialogClosed. SetControlFocus moves focus to the first empty required field;
 * when it finds none, scans and completed entries can start Receive on their own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter.Analytics;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using BrisaRex.ConfigurationObjects;
using MelnoVan.DataObjects;
using Prism.Commands;
using Prism.Common;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Xamarin.Forms;
using Xamarin.Essentials;
using Location = BrisaRex.DataObjects.Location;
using OrderType = BrisaRex.DataObjects.ReceivableOrder.ReceivableOrderType;
using MisaVio.Dialogs;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Nearly every member reads the first element of itemReceivingModels, so Initialize must
    /// receive a non-empty "ItemsToReceive" list before any command, scan or property setter runs.
    /// Quantity fields hold the selected unit of measure when the item has one, and the line's own
    /// unit otherwise.
    /// </summary>
    public class ItemReceivingPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Records which server-backed step was cut short by a closed connection, so
        /// ServerReconnect knows whether to run Receive again. The only value ever set here besides
        /// None is BinValidation, and it is set only during bin validation in Receive.
        /// </summary>
        private enum ServerOperation { None, BinValidation }

        /// <summary>
        /// ID of the entry control that has focus, or -1 when none does. The IDs this class uses
        /// are 0 location, 1 bin, 2 inventory status, 3 lot, 4 expiration date, 5 serial, 6
        /// quantity and 7 unit of measure. The switch in BarcodeScanned uses this value to decide
        /// which field receives the scanned text.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// Running totals behind the QuantityReceived text. Both UpdateUIQuantities methods zero it
        /// and rebuild it from the line models or the receive operations.
        /// </summary>
        private double quantityReceived;
        /// <summary>
        /// Quantity still open across all lines. CanExecuteReceiveRemainingCommand, the
        /// over-receive checks in Receive, the automatic receive after scans and the walk-route
        /// suggestion all read it, so it must be recomputed after every change to Received or
        /// Remaining.
        /// </summary>
        private double quantityRemaining;
        /// <summary>
        /// Numeric value behind QuantityToReceive. Zero shows as an empty entry, and
        /// SetControlFocus treats an empty entry as a missing quantity.
        /// </summary>
        private double quantityToReceive;
        /// <summary>
        /// When true, SetControlFocus stops sending focus back to an empty expiration date field.
        /// It is set when a date is scanned, when the date field loses focus or completes entry,
        /// and it is cleared at the start of Receive and in Initialize.
        /// </summary>
        private bool skipExpirationDateFocus;
        /// <summary>
        /// Receive location name captured at the moment the over-commit dialog is opened.
        /// </summary>
        private string currentLocation;
        /// <summary>
        /// Location, bin, lot, expiration and serial captured by OverReceiveItem before it opens
        /// the over-commit dialog. UpdateReceivingOperations uses each of these whenever it is not
        /// blank, in place of the live field, so the assignment made after the dialog closes uses
        /// the values that were entered when the over-receive happened.
        /// </summary>
        private string overReceiveLocation;
        private string overReceiveBin;
        private string overReceivedLotNumber;
        private string overReceivedExpirationDate;
        private string overReceivedSerialNumber;
        /// <summary>
        /// Name of the pre-assigned lot or serial that UpdateReceivingSuggestion is currently
        /// suggesting, or empty when none is. A non-empty value makes the update methods match
        /// pre-assigned entries by that name, and it turns off the serial-existence checks in
        /// Receive.
        /// </summary>
        private string suggestedInventoryNumber;
        /// <summary>
        /// Quantity named in a suggestion built after a skip, capped at the bin's available
        /// quantity. The quantity-update methods reset it to zero.
        /// </summary>
        private double suggestedAmount;
        /// <summary>
        /// Bin name from the walk route that the current suggestion points to. DialogClosed stores
        /// it together with a skip reason, and it becomes "First Available Bin" when no walk-route
        /// entry fits.
        /// </summary>
        private string suggestedBinName;
        /// <summary>
        /// Location name matching suggestedBinName. SkipReceiveSuggestion uses it to find the
        /// location ID handed to the walk route generator.
        /// </summary>
        private string suggestedLocation;
        /// <summary>
        /// Set to BinValidation only when a bin could not be validated because the connection was
        /// closed; ServerReconnect resets it after running Receive again.
        /// </summary>
        private ServerOperation lastServerOperation;
        /// <summary>
        /// Either ToBin or ToStaging, taken from navigation parameters. It decides whether a bin
        /// must be typed in, whether a staging bin is filled in from settings, whether bin
        /// validation runs, and whether walk-route suggestions appear.
        /// </summary>
        private ApplicationCommon.ReceivingOperation receivingOperation;
        /// <summary>
        /// License plate details given when receiving onto a plate, otherwise null. Its number,
        /// memo and pickable flag are attached to every receive operation, and EditReceiveOperation
        /// compares plate numbers against it.
        /// </summary>
        private ReceivingLicensePlateData receivingLicensePlateData;
        /// <summary>
        /// Print options per order type for this session. When workflow printing is enabled,
        /// UpdateReceivingOperations may queue label data after each receive operation.
        /// </summary>
        private WorkflowPrintingSettings sessionWorkflowPrintingSettings;
        /// <summary>
        /// Bin types that ValidateEnteredBin is asked to reject when a typed bin is checked on the
        /// server.
        /// </summary>
        private string[] binTypesToExclude;
        /// <summary>
        /// Shared record of the most recent receive, also handed to the print page.
        /// UpdateReceivingOperations writes to it without a null check, so the "LastReceivedItem"
        /// navigation parameter must be supplied.
        /// </summary>
        private LastReceivedItem lastReceivedItem;
        /// <summary>
        /// Alternate barcode lookup that led to this page, or null. When present, it preselects the
        /// unit of measure and presets the quantity in Initialize, and it is passed to the barcode
        /// check in fast scan mode.
        /// </summary>
        private AlternateLookup alternateLookup;
        /// <summary>
        /// Field behind ReceiveLocation. Initialize writes it directly, which skips the setter's
        /// staging-bin lookup and suggestion refresh while the rest of the state is still being
        /// loaded.
        /// </summary>
        private Location receiveLocation;
        /// <summary>
        /// One model per order line for the same item. Received quantity is handed out in list
        /// order, and element 0 supplies the item's name, flags, units and line location.
        /// </summary>
        private List<ItemReceivingModel> itemReceivingModels;
        /// <summary>
        /// Orders being received, used only to build order label data in Print and to find an order
        /// for workflow print data. It falls back to an empty list when the parameter is missing.
        /// </summary>
        private List<OrderReceivingModel> orderReceivingModels;
        /// <summary>
        /// Locations with the bins known for this item. Bin lookups, suggestions and label data
        /// read it, and bins confirmed by the server are added to it so later receives to the same
        /// bin are found without another request.
        /// </summary>
        private List<Location> itemLocations;
        /// <summary>
        /// Every inventory status passed in. Initialize copies them into AvailableInventoryStatuses
        /// when inventory status is enabled.
        /// </summary>
        private IEnumerable<InventoryStatus> allInventoryStatuses;
        /// <summary>
        /// Field behind SelectedUnitOfMeasure. Initialize and EditReceiveOperation assign it
        /// directly, which skips the quantity recalculation the setter would start.
        /// </summary>
        private UnitOfMeasure selectedUnitOfMeasure;
        /// <summary>
        /// Field behind SelectedInventoryStatus. The setter only moves focus; it has no other side
        /// effect.
        /// </summary>
        private InventoryStatus selectedInventoryStatus;
        /// <summary>
        /// Status of a pre-assigned entry without a number that still has quantity open. When it is
        /// set, Receive caps the quantity at that entry's leftover, and the update methods match
        /// pre-assigned entries by the selected status name.
        /// </summary>
        private InventoryStatus suggestedInventoryStatus;
        /// <summary>
        /// Walk route source for stocking suggestions. It is assigned only for binned items that do
        /// not use the Oz receiving bin, and the skip and suggestion code reads it only for ToBin
        /// receiving of binned items.
        /// </summary>
        private WalkRouteGenerator walkRouteGenerator;
        /// <summary>
        /// Receiving context shared with the caller. Receive writes the location, bin and bin ID
        /// back into it, and its UseOzReceivingBin flag changes how operations, bins and
        /// suggestions are handled.
        /// </summary>
        private CurrentReceivingLocation currentReceivingLocation;
        /// <summary>
        /// Shows the short "Item Received" message after quantity has been recorded.
        /// </summary>
        private readonly IMessageService messageService;

        /// <summary>
        /// Always the opposite of ShowOperationList. Both flags are flipped together, so exactly
        /// one of the entry controls and the operations list is visible.
        /// </summary>
        public bool ShowDataCollectionControls { get; private set; } = true;

        /// <summary>
        /// Menu label for the image toggle, kept in line with ImageVisible by
        /// ToggleImageVisibility.
        /// </summary>
        public string HideShowImageMenuText { get; private set; } = "Hide Image";

        /// <summary>
        /// Builds the commands and the location list, then subscribes ControlFocused once. No item
        /// data exists yet, so nothing in here may read itemReceivingModels.
        /// </summary>
        public ItemReceivingPageViewModel(INavigationService navigationService,
                                          IDataCommunicationService dataCommunicationService,
                                          IConfigurationService configurationService,
                                          IDialogService dialogService,
                                          IPageDialogService pageDialogService,
                                          IEventAggregator eventAggregator,
                                          ILoggingService loggingService,
                                          IMessageService messageService)
            : base(eventAggregator,
                   navigationService,
                   configurationService,
                   dialogService,
                   pageDialogService,
                   dataCommunicationService,
                   loggingService)
        {
            this.messageService = messageService;

            // -1 means no entry control has focus until a focus event or a scan names one.
            controlWithFocus = -1;

            // AvailableLocations stays null when there is no working location group. Elsewhere,
            // null means single-location receiving: Initialize then uses the working location and
            // hides the location picker.
            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                List<Location> locations = new List<Location>();

                foreach (Location location in ApplicationCommon.WorkingLocationGroup.Locations)
                {
                    locations.Add(location);
                }

                AvailableLocations = locations;
            }

            // Bins of type "Ignore" are excluded when a typed bin is validated on the server.
            binTypesToExclude = new string[] { "Ignore" };

            // Empty until Initialize fills it, or until UpdateReceivingSuggestion narrows it to a
            // single pre-assigned status.
            AvailableInventoryStatuses = new System.Collections.ObjectModel.ObservableCollection<InventoryStatus>();

            ShowRestockControls = false;

            // Initialize later sets this to IsLotItem, and UpdateReceivingSuggestion may hide the
            // date again for transfer orders, returns or pre-assigned lots.
            ShowExpirationDate = true;

            ShowOperationListCommand = new DelegateCommand(ToggleOperationListVisibility);

            HideShowImageCommand = new DelegateCommand(ToggleImageVisibility);

            PrintCommand = new DelegateCommand(Print);

            ReceiveOperations = new System.Collections.ObjectModel.ObservableCollection<ReceiveOperationModel>();

            ReceiveCommand = new DelegateCommand(Receive);

            // The Receive Remaining button is enabled by CanExecuteReceiveRemainingCommand. Every
            // path that changes quantities calls RaiseCanExecuteChanged so the button's state is
            // evaluated again.
            ReceiveRemainingCommand = new DelegateCommand(ReceiveRemaining, CanExecuteReceiveRemainingCommand);

            EditReceiveOperationCommand = new DelegateCommand(EditReceiveOperation);

            RemoveReceiveOperationCommand = new DelegateCommand(RemoveReceiveOperation);

            SkipCommand = new DelegateCommand(SkipReceiveSuggestion);

            // The Contains check keeps this constructor from adding a second ControlFocused
            // handler if one is already registered on the shared event.
            if (!eventAggregator.GetEvent<ControlFocusEvent>().Contains(ControlFocused))
            {
                eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused);
            }
        }

        /// <summary>
        /// Pixel size reported for the item image in Initialize. It is only meaningful when
        /// ItemImageSource was loaded.
        /// </summary>
        public int ItemImageWidth { get; private set; }

        public int ItemImageHeight { get; private set; }

        /// <summary>
        /// True when the caller asked to receive onto a license plate and the item is binned. It
        /// turns off bin validation, walk-route suggestions and bin clearing, and it limits which
        /// operations can be edited.
        /// </summary>
        public bool IsReceivingtoLP { get; set; }

        public string LicensePlateNumber { get; set; }

        /// <summary>
        /// Shows the receive operations list in place of the entry controls.
        /// </summary>
        public bool ShowOperationList { get; private set; }

        public DelegateCommand ShowOperationListCommand { get; private set; }

        public DelegateCommand HideShowImageCommand { get; private set; }

        public DelegateCommand PrintCommand { get; private set; }

        public string ItemName { get; private set; }

        public string ItemDescription { get; private set; }

        public ImageSource ItemImageSource { get; private set; }

        public bool ImageVisible { get; private set; }

        /// <summary>
        /// Display text for the received total. With a unit of measure it reads like "3.5 Each";
        /// without one it is just the number.
        /// </summary>
        public string QuantityReceived { get; private set; }

        /// <summary>
        /// Display text for the open quantity, built the same way as QuantityReceived.
        /// </summary>
        public string QuantityRemaining { get; private set; }

        /// <summary>
        /// Locations offered in the picker. For staging receives, Initialize narrows it to
        /// locations that have a configured staging bin.
        /// </summary>
        public IEnumerable<Location> AvailableLocations { get; private set; }

        /// <summary>
        /// Setting a non-null location may replace the bin with that location's staging bin and
        /// always refreshes the receiving suggestion. Setting null only clears the field.
        /// </summary>
        public Location ReceiveLocation
        {
            get
            {
                return receiveLocation;
            }
            set
            {
                receiveLocation = value;

                if (receiveLocation != null)
                {
                    // When staging without the Oz bin, the configured staging bin of the new
                    // location replaces ReceiveBin. This relies on every selectable location
                    // having a staging entry, which holds because Initialize removes locations
                    // without a staging bin from AvailableLocations.
                    if (receivingOperation == ApplicationCommon.ReceivingOperation.ToStaging &&
                        !currentReceivingLocation.UseOzReceivingBin)
                    {
                        ReceiveBin = configurationService.AppSettings.StagingLocations.FirstOrDefault(l => l.LocationName == receiveLocation.LocationName).StagingBin;
                        RaisePropertyChanged(nameof(ReceiveBin));
                    }

                    // Suggestions depend on the chosen location, so they are rebuilt after every
                    // non-null location change.
                    UpdateReceivingSuggestion();
                }
            }
        }

        /// <summary>
        /// Bin text that is validated in Receive, stored on each operation and written back to
        /// currentReceivingLocation. Code that changes it raises the change notification itself.
        /// </summary>
        public string ReceiveBin { get; set; }

        /// <summary>
        /// Only ToBin receiving without a license plate lets the user type a bin; staging bins and
        /// plate bins are fixed.
        /// </summary>
        public bool CanEnterBin { get; set; }

        /// <summary>
        /// Whether the location picker is shown. It also decides, in Receive, whether a bin is
        /// looked up in the chosen location or in the working location.
        /// </summary>
        public bool ShowLocations { get; set; }

        /// <summary>
        /// Whether the picker can be changed. Receive requires a location only when this is true.
        /// </summary>
        public bool CanChangeLocation { get; private set; }

        public string LotNumber { get; set; }

        public string ExpirationDate { get; set; }

        /// <summary>
        /// Copied from the first line's item. It drives lot validation, lot focus, print options
        /// and the lot bookkeeping in UpdateReceivingOperations.
        /// </summary>
        public bool IsLotItem { get; private set; }

        /// <summary>
        /// Whether the expiration date entry is shown. SetControlFocus only asks for a date when
        /// this is true.
        /// </summary>
        public bool ShowExpirationDate { get; private set; }

        public string SerialNumber { get; set; }

        /// <summary>
        /// Copied from the first line's item. A serial item receives one unit per serial number,
        /// and Receive Remaining is disabled for it.
        /// </summary>
        public bool IsSerialItem { get; private set; }

        /// <summary>
        /// Whether bin controls are visible. Receive validates the bin only when this is true,
        /// apart from the license plate and staging exclusions.
        /// </summary>
        public bool ShowBinControls { get; private set; }

        /// <summary>
        /// Units offered for receiving: only the line's unit for transfer orders, otherwise every
        /// unit the item has.
        /// </summary>
        public List<UnitOfMeasure> AvailableUnitsOfMeasure { get; private set; }

        /// <summary>
        /// Choosing a new non-null unit recomputes the received and remaining quantities in that
        /// unit, which also refreshes the suggestion and the Receive Remaining button.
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
                    UpdateUIQuantitiesForUnitOfMeasure();
                }
            }
        }

        public bool HasUnitOfMeasure { get; private set; }

        public bool CanSelectUnitOfMeasure { get; private set; }

        /// <summary>
        /// Empty text stands for zero, so a blank entry and a zero entry look the same. The setter
        /// ignores blank text, which means clearing the entry leaves the previous number in place,
        /// and TryParse stores 0 for text that is not a number. For example, "-2" is stored and
        /// shown as -2, which Receive rejects as not positive; "abc" becomes 0, shows as empty, and
        /// Receive asks for a quantity instead.
        /// </summary>
        public string QuantityToReceive
        {
            get
            {
                if (quantityToReceive == 0)
                {
                    return "";
                }

                return quantityToReceive.ToString();
            }
            set
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    double.TryParse(value, out quantityToReceive);
                }
            }
        }

        /// <summary>
        /// Always the inverse of IsSerialItem. Lot items and plain items both count as non-serial.
        /// </summary>
        public bool IsNonSerialItem { get; private set; }

        public DelegateCommand ReceiveCommand { get; private set; }

        public DelegateCommand ReceiveRemainingCommand { get; private set; }

        /// <summary>
        /// Flat list of every receive operation across all lines, shown in the operations list.
        /// Initialize fills it from each line model, UpdateReceivingOperations adds new ones, and
        /// the unit-of-measure quantity calculation switches methods depending on whether it is
        /// empty.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<ReceiveOperationModel> ReceiveOperations { get; private set; }

        /// <summary>
        /// Operation picked in the list. The edit and remove commands do nothing while it is null.
        /// </summary>
        public ReceiveOperationModel SelectedOperation { get; set; }

        public DelegateCommand EditReceiveOperationCommand { get; private set; }

        public DelegateCommand RemoveReceiveOperationCommand { get; private set; }

        /// <summary>
        /// False in fast scan mode, where each scan counts as the quantity, so the quantity cannot
        /// be typed.
        /// </summary>
        public bool CanEnterQuantityToReceive { get; private set; }

        /// <summary>
        /// Whether the inventory status control is shown. SetControlFocus only asks for a status
        /// when this is true and the picker can be changed.
        /// </summary>
        public bool HasInventoryStatus { get; private set; }

        /// <summary>
        /// Whether the suggestion banner is shown. It is cleared for license plate receiving.
        /// </summary>
        public bool ShowSuggestion { get; private set; }

        public bool ShowSkipButton { get; private set; }

        public System.Collections.ObjectModel.ObservableCollection<InventoryStatus> AvailableInventoryStatuses { get; private set; }

        /// <summary>
        /// Picking a non-null status moves focus to the next empty field, unless a dialog is open.
        /// </summary>
        public InventoryStatus SelectedInventoryStatus
        {
            get
            {
                return selectedInventoryStatus;
            }
            set
            {
                selectedInventoryStatus = value;

                if (selectedInventoryStatus != null && !DialogShown)
                {
                    SetControlFocus();
                }
            }
        }

        /// <summary>
        /// False when there is only one status, or when a pre-assigned status has been forced.
        /// SetControlFocus then no longer asks for a status.
        /// </summary>
        public bool CanSetInventoryStatus { get; private set; }

        /// <summary>
        /// Shown only when every line belongs to a return authorization. UpdateReceivingOperations
        /// then records Restock or NoRestock based on RestockItem.
        /// </summary>
        public bool ShowRestockControls { get; private set; }

        public bool RestockItem { get; set; }

        public string ReceivingSuggestion { get; private set; }

        /// <summary>
        /// Controlled by the DisableReceiveRemaining setting in Initialize.
        /// </summary>
        public bool ShowReceiveRemainingButton { get; private set; }

        public DelegateCommand SkipCommand { get; private set; }

        /// <summary>
        /// Decides whether Receive Remaining is enabled. The result depends on quantityRemaining,
        /// so callers refresh the button after each quantity change.
        /// </summary>
        public bool CanExecuteReceiveRemainingCommand()
        {
            // We don't allow receiving a part of a serial item because we wouldn't know what serial to assign the remaining quantity to.
            if (IsSerialItem)
            {
                return false;
            }

            // quantityRemaining holds the selected unit when there is one, so the test uses
            // whatever the last quantity update produced. For example, 0.004 rounded to 2 places
            // becomes 0 and disables the button.
            if (quantityRemaining > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Switches between the operations list and the entry controls, raising notifications for
        /// both flags so the view swaps them together.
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

            RaisePropertyChanged(nameof(ShowOperationList));
            RaisePropertyChanged(nameof(ShowDataCollectionControls));
        }

        /// <summary>
        /// Does nothing when no image was loaded, so the menu cannot reveal an empty image area.
        /// </summary>
        private void ToggleImageVisibility()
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

                RaisePropertyChanged(nameof(ImageVisible));

                RaisePropertyChanged(nameof(HideShowImageMenuText));
            }
        }

        /// <summary>
        /// Marks the currently suggested bin as skipped in the walk route and builds the next
        /// suggestion from the first walk-route entry that remains. When a reason is required it
        /// opens the reason dialog; the chosen reason is recorded later in DialogClosed. Otherwise
        /// the skip is logged right away. The parameter array holds the item name at index 0, the
        /// bin at 1 and the location ID text at 2; index 3 is left null.
        /// </summary>
        private void SkipReceiveSuggestion()
        {
            // Stays 0 when neither the suggested location nor a working location yields an ID.
            int locationId = 0;

            string[] locationParams = new string[4];

            // The dialog receives both the list of predefined reasons and the free-form setting,
            // so the dialog decides which kinds of reason it accepts.
            if (configurationService.CompanyConfiguration.ReceivingConfiguration.MustProvideReasonForSkip)
            {
                var parameters = new DialogParameters
                {
                    { "PreDefinedSkipReasons", configurationService.CompanyConfiguration.ReceivingConfiguration.SkipSuggestionReasons },
                    { "AllowFreeFormSkipReason", configurationService.CompanyConfiguration.ReceivingConfiguration.AllowFreeFormSkipReason }
                };

                ShowDialog(nameof(SkipSuggestionDialog), parameters);
            }
            else
            {
                ApplicationCommon.LogAppCenterEvent("SuggestionSkipped",
                                                    new Dictionary<string, string> { { "Workflow", "Receiving" },
                                                                                     { "Item", ItemName } });
            }

            locationParams[1] = suggestedBinName;

            locationParams[0] = ItemName;

            // The location ID comes from the suggested location name when one is known. Otherwise
            // the working location is used, so the skip is tied to a specific place.
            if (!string.IsNullOrWhiteSpace(suggestedLocation))
            {
                Location location = itemLocations.FirstOrDefault(x => x.LocationName.Equals(suggestedLocation));

                if (location != null)
                {
                    locationId = location.InternalID;
                    locationParams[2] = location.InternalID.ToString();
                }
            }
            else if (ApplicationCommon.WorkingLocation != null)
            {
                locationId = ApplicationCommon.WorkingLocation.InternalID;
                locationParams[2] = ApplicationCommon.WorkingLocation.InternalID.ToString();
            }

            // The skip is recorded before asking for the next location, so the lookup below
            // already leaves out the bin that was just skipped.
            walkRouteGenerator.SkipWalkRouteLocation(locationParams);

            // When the lookup answers "All Bins Skipped", the suggestion text is left as it was
            // and only the notifications below run.
            if (!walkRouteGenerator.GetLocationForItem(itemReceivingModels[0].InventoryItem.Name, locationId).Equals("All Bins Skipped"))
            {
                // The suggestion is cleared first so that the "First Available Bin" fallback
                // applies if no walk-route entry produces text.
                ReceivingSuggestion = "";

                if (ApplicationCommon.WorkingLocationGroup != null)
                {
                    // With a chosen location in a location group, only walk-route entries for this
                    // item at that location can produce a suggestion.
                    if (ReceiveLocation != null)
                    {
                        suggestedLocation = ReceiveLocation.LocationName;

                        Location location = itemLocations.FirstOrDefault(x => x.InternalID == ReceiveLocation.InternalID);

                        // Each walk-route loop in this method looks only at the first entry. It
                        // breaks on a mismatch, and otherwise breaks after processing that single
                        // entry.
                        foreach (var walkRouteLocation in walkRouteGenerator.GenerateItemStockingWalkRoute())
                        {
                            if (!walkRouteLocation.InventoryItem.Name.Equals(itemReceivingModels[0].InventoryItem.Name) ||
                                location.InternalID != walkRouteLocation.LocationID)
                            {
                                break;
                            }

                            suggestedBinName = walkRouteLocation.LocationName;

                            // Searches the item's bins at that location for the walk-route bin to
                            // read its available quantity. For example, with 10 remaining and 4
                            // available the text is "Receive 4 of ... @ bin: X"; with 0 available
                            // it reads "No quantity remaining @ bin: X".
                            foreach (Bin bin in location.GetBinsForItem(itemReceivingModels[0].InventoryItem.InternalID))
                            {
                                if (bin.BinName.Equals(suggestedBinName))
                                {
                                    // Make sure we don't suggest a receive for more than is available at the bin.
                                    // Receiving into a bin doesn't update quantity available in MCF so this is a safeguard in case the
                                    // suggested receive bin has quantity in it, you'll want to receive it to another bin.
                                    if (quantityRemaining > bin.BinData[itemReceivingModels[0].InventoryItem.InternalID].QuantityAvailable)
                                    {
                                        suggestedAmount = bin.BinData[itemReceivingModels[0].InventoryItem.InternalID].QuantityAvailable;
                                    }
                                    else
                                    {
                                        suggestedAmount = quantityRemaining;
                                    }

                                    if (suggestedAmount != 0)
                                    {
                                        ReceivingSuggestion = "Receive " + suggestedAmount + " of " + ItemName + " @ bin: " + suggestedBinName;
                                        break;
                                    }
                                    else
                                    {
                                        ReceivingSuggestion = "No quantity remaining @ bin: " + suggestedBinName;
                                        break;
                                    }
                                }
                            }

                            break;
                        }
                    }
                    else
                    {
                        // Without a chosen location, the location comes from the walk-route
                        // entry's own location ID, and the text adds "from <location>".
                        foreach (WalkRouteLocation walkRouteLocation in walkRouteGenerator.GenerateItemStockingWalkRoute())
                        {
                            // This assumes itemLocations contains the entry's location, since its
                            // name is read without a null check.
                            Location location = itemLocations.FirstOrDefault(x => x.InternalID == walkRouteLocation.LocationID);

                            suggestedLocation = location.LocationName;

                            if (!walkRouteLocation.InventoryItem.Name.Equals(itemReceivingModels[0].InventoryItem.Name) ||
                                walkRouteLocation.LocationID != location.InternalID)
                            {
                                break;
                            }

                            suggestedBinName = walkRouteLocation.LocationName;

                            foreach (Bin bin in location.GetBinsForItem(itemReceivingModels[0].InventoryItem.InternalID))
                            {
                                if (bin.BinName.Equals(suggestedBinName))
                                {
                                    // Make sure we don't suggest a receive for more than is available at the bin.
                                    // Receiving into a bin doesn't update quantity available in MCF so this is a safeguard in case the
                                    // suggested receive bin has quantity in it, you'll want to receive it to another bin.
                                    if (quantityRemaining > bin.BinData[itemReceivingModels[0].InventoryItem.InternalID].QuantityAvailable)
                                    {
                                        suggestedAmount = bin.BinData[itemReceivingModels[0].InventoryItem.InternalID].QuantityAvailable;
                                    }
                                    else
                                    {
                                        suggestedAmount = quantityRemaining;
                                    }

                                    if (suggestedAmount != 0)
                                    {
                                        ReceivingSuggestion = "Receive " + suggestedAmount + " of " + ItemName + " @ bin: " + suggestedBinName + " from " + suggestedLocation;
                                        break;
                                    }
                                    else
                                    {
                                        ReceivingSuggestion = "No quantity remaining @ bin: " + suggestedBinName;
                                        break;
                                    }
                                }
                            }

                            break;
                        }
                    }
                }
                else if (ApplicationCommon.WorkingLocation != null)
                {
                    // With a single working location, only the item name is compared; the location
                    // check is not needed.
                    foreach (WalkRouteLocation walkRouteLocation in walkRouteGenerator.GenerateItemStockingWalkRoute())
                    {
                        Location location = itemLocations.FirstOrDefault(x => x.InternalID == walkRouteLocation.LocationID);

                        suggestedLocation = location.LocationName;

                        if (!walkRouteLocation.InventoryItem.Name.Equals(itemReceivingModels[0].InventoryItem.Name))
                        {
                            break;
                        }

                        suggestedBinName = walkRouteLocation.LocationName;

                        foreach (Bin bin in location.GetBinsForItem(itemReceivingModels[0].InventoryItem.InternalID))
                        {
                            if (bin.BinName.Equals(suggestedBinName))
                            {
                                // Make sure we don't suggest a receive for more than is available at the bin.
                                // Receiving into a bin doesn't update quantity available in MCF so this is a safeguard in case the
                                // suggested receive bin has quantity in it, you'll want to receive it to another bin.
                                if (quantityRemaining > bin.BinData[itemReceivingModels[0].InventoryItem.InternalID].QuantityAvailable)
                                {
                                    suggestedAmount = bin.BinData[itemReceivingModels[0].InventoryItem.InternalID].QuantityAvailable;
                                }
                                else
                                {
                                    suggestedAmount = quantityRemaining;
                                }

                                if (suggestedAmount != 0)
                                {
                                    ReceivingSuggestion = "Receive " + suggestedAmount + " of " + ItemName + " @ bin: " + suggestedBinName;
                                    break;
                                }
                                else
                                {
                                    ReceivingSuggestion = "No quantity remaining @ bin: " + suggestedBinName;
                                    break;
                                }
                            }
                        }

                        break;
                    }
                }

                // When no walk-route entry fits, the suggestion falls back to "First Available
                // Bin", and that same name is what a later skip reason records.
                if (string.IsNullOrWhiteSpace(ReceivingSuggestion))
                {
                    suggestedBinName = "First Available Bin";
                    ReceivingSuggestion = "Receive item " + ItemName + " in bin: " + suggestedBinName;
                }
            }

            // Notifies the view that the suggestion has changed, along with the two names it was
            // built from.
            RaisePropertyChanged("suggestedBinName");
            RaisePropertyChanged("suggestedLocation");
            RaisePropertyChanged(nameof(ReceivingSuggestion));
        }

        /// <summary>
        /// Builds label data for orders, item receipts, lot and serial numbers, and bins from every
        /// line's receive operations, then opens PrintLabelPage with the configured labels. Lot and
        /// serial details come from the bin's stored inventory number when one exists, and
        /// otherwise from the values that were entered.
        /// </summary>
        private async void Print()
        {
            Location itemModelLocation = null;

            Bin itemModelBin = null;

            InventoryNumber itemModelInventoryNumber = null;

            NavigationParameters parameters = new NavigationParameters();

            List<InventoryItemPrintData> inventoryItemPrintData = new List<InventoryItemPrintData>();

            List<InventoryNumberPrintData> inventoryNumberPrintData = new List<InventoryNumberPrintData>();

            List<BinPrintData> binPrintData = new List<BinPrintData>();

            List<TransactionPrintData> orderPrintData = new List<TransactionPrintData>();

            // One order entry is kept per order number, so several lines from the same order print
            // as a single order label. The type text is set only for purchase and transfer orders.
            foreach (OrderReceivingModel orderModel in orderReceivingModels)
            {
                TransactionPrintData order = orderPrintData.FirstOrDefault(x => x.TransactionNumber == orderModel.OrderNumber);

                if (order == null)
                {
                    order = new TransactionPrintData();

                    order.TransactionNumber = orderModel.OrderNumber;

                    order.Company = orderModel.OrderSource;

                    order.CustomFields = orderModel.OrderCustomFields;

                    switch (orderModel.OrderType)
                    {
                        case OrderType.PurchaseOrder:
                            order.TransactionType = "Purchase Order";
                            break;
                        case OrderType.TransferOrder:
                            order.TransactionType = "Transfer Order";
                            break;
                    }

                    orderPrintData.Add(order);
                }
            }

            // The location is found by the line's LocationID. When itemLocations is empty,
            // location and bin details are left out of the labels.
            foreach (ItemReceivingModel itemModel in itemReceivingModels)
            {
                if (itemLocations != null && itemLocations.Count > 0)
                {
                    itemModelLocation = itemLocations.FirstOrDefault(x => x.InternalID == itemModel.LocationID);
                }

                // One item entry is created per receive operation, not per line, so two receipts
                // of the same line produce two item labels.
                foreach (ReceiveOperationModel operationModel in itemModel.ReceiveOperations)
                {
                    InventoryItemPrintData itemPrintData = new InventoryItemPrintData();
                    itemPrintData.OrderNumber = itemModel.OrderNumber;
                    itemPrintData.Name = itemModel.InventoryItem.Name;
                    itemPrintData.Description = itemModel.InventoryItem.Description;
                    itemPrintData.UPC = itemModel.InventoryItem.UPC;
                    itemPrintData.InventoryStatus = operationModel.InventoryStatusText;
                    itemPrintData.Quantity = operationModel.Quantity;
                    itemPrintData.CustomFields = itemModel.InventoryItem.CustomFields;

                    // Unit details go on the label only when both the operation and the line have
                    // a unit, and they carry the configured rounding precision.
                    if (operationModel.UnitOfMeasure != null && itemModel.LineItemUnitOfMeasure != null)
                    {
                        itemPrintData.UnitOfMeasure = operationModel.UnitOfMeasure;
                        itemPrintData.LineItemUnitOfMeasure = itemModel.LineItemUnitOfMeasure;
                        itemPrintData.UnitOfMeasurePrecision = configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision;
                    }

                    inventoryItemPrintData.Add(itemPrintData);

                    // Bin labels are deduplicated by bin name across all lines. Bin custom fields
                    // are attached only when the line's location is known; otherwise the
                    // operation's own location name is used.
                    if (itemModel.InventoryItem.IsBinnedItem)
                    {
                        if (!binPrintData.Any(x => x.Name.Equals(operationModel.Bin)))
                        {
                            if (itemModelLocation != null)
                            {
                                itemModelBin = itemModelLocation.GetBinsForItem(itemModel.InventoryItem.InternalID).FirstOrDefault(x => x.BinName.Equals(operationModel.Bin));
                                binPrintData.Add(new BinPrintData
                                {
                                    Name = operationModel.Bin,
                                    Location = itemModelLocation.LocationName,
                                    ItemName = itemModel.InventoryItem.Name,
                                    CustomFields = itemModelBin?.CustomFields
                                });
                            }
                            else
                            {
                                binPrintData.Add(new BinPrintData
                                {
                                    Name = operationModel.Bin,
                                    Location = operationModel.LocationName,
                                    ItemName = itemModel.InventoryItem.Name,
                                });
                            }
                        }
                    }
                    else if (itemModelLocation != null)
                    {
                        // Non-binned items store their inventory numbers in the location's bin
                        // reserved for non-binned items, so that bin is found here for the lot and
                        // serial lookups below.
                        itemModelBin = itemModelLocation.GetBinsForItem(itemModel.InventoryItem.InternalID).FirstOrDefault(x => x.IsBinForNonBinnedItems);
                    }

                    // Lot labels are merged by lot number: for example, two operations of lot A
                    // with 3 and 2 units give a single label of 5, keeping the first operation's
                    // status and bin.
                    if (itemModel.InventoryItem.IsLotItem || itemModel.InventoryItem.IsSerialItem)
                    {
                        InventoryNumberPrintData inventoryNumberPrint = null;

                        if (itemModel.InventoryItem.IsLotItem)
                        {
                            inventoryNumberPrint = inventoryNumberPrintData.FirstOrDefault(x => x.Number.Equals(operationModel.LotNumber));

                            // A stored inventory number in the bin supplies the real expiration
                            // date, receipt date and custom fields; without one, the entered
                            // expiration date and today's date are used.
                            if (itemModelBin != null)
                            {
                                itemModelInventoryNumber = itemModelBin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operationModel.LotNumber));
                            }

                            if (inventoryNumberPrint == null)
                            {
                                inventoryNumberPrint = new InventoryNumberPrintData();
                                inventoryNumberPrint.ItemName = itemModel.InventoryItem.Name;
                                inventoryNumberPrint.Number = operationModel.LotNumber;
                                inventoryNumberPrint.UnitOfMeasure = operationModel.UnitOfMeasureName;
                                inventoryNumberPrint.InventoryStatus = operationModel.InventoryStatusText;
                                inventoryNumberPrint.Quantity = operationModel.Quantity;

                                if (itemModel.InventoryItem.IsBinnedItem)
                                {
                                    inventoryNumberPrint.BinName = operationModel.Bin;
                                }

                                if (itemModelInventoryNumber != null)
                                {
                                    inventoryNumberPrint.ExpirationDate = itemModelInventoryNumber.ExpirationDate.ToShortDateString();
                                    inventoryNumberPrint.ReceiptDate = itemModelInventoryNumber.ReceiptDate.ToShortDateString();
                                    inventoryNumberPrint.CustomFields = itemModelInventoryNumber.CustomFields;
                                }
                                else
                                {
                                    inventoryNumberPrint.ExpirationDate = operationModel.ExpirationDate;
                                    inventoryNumberPrint.ReceiptDate = DateTime.Now.ToShortDateString();
                                }

                                inventoryNumberPrintData.Add(inventoryNumberPrint);
                            }
                            else
                            {
                                inventoryNumberPrint.Quantity += operationModel.Quantity;
                            }
                        }

                        // Serial labels are added once per serial number and never summed, and
                        // they carry no expiration date.
                        if (itemModel.InventoryItem.IsSerialItem)
                        {
                            inventoryNumberPrint = inventoryNumberPrintData.FirstOrDefault(x => x.Number.Equals(operationModel.SerialNumber));

                            if (itemModelBin != null)
                            {
                                itemModelInventoryNumber = itemModelBin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operationModel.SerialNumber));
                            }

                            if (inventoryNumberPrint == null)
                            {
                                inventoryNumberPrint = new InventoryNumberPrintData();
                                inventoryNumberPrint.ItemName = itemModel.InventoryItem.Name;
                                inventoryNumberPrint.Number = operationModel.SerialNumber;
                                inventoryNumberPrint.UnitOfMeasure = operationModel.UnitOfMeasureName;
                                inventoryNumberPrint.InventoryStatus = operationModel.InventoryStatusText;
                                inventoryNumberPrint.Quantity = operationModel.Quantity;

                                if (itemModel.InventoryItem.IsBinnedItem)
                                {
                                    inventoryNumberPrint.BinName = operationModel.Bin;
                                }

                                if (itemModelInventoryNumber != null)
                                {
                                    inventoryNumberPrint.ReceiptDate = itemModelInventoryNumber.ReceiptDate.ToShortDateString();

                                    inventoryNumberPrint.CustomFields = itemModelInventoryNumber.CustomFields;
                                }
                                else
                                {
                                    inventoryNumberPrint.ReceiptDate = DateTime.Now.ToShortDateString();
                                }

                                inventoryNumberPrintData.Add(inventoryNumberPrint);
                            }
                        }
                    }
                }
            }

            // Label choices come from the receiving configuration; the print page chooses between
            // them.
            parameters.Add("AvailableLabels", configurationService.CompanyConfiguration.ReceivingConfiguration.AvailableLabels);
            parameters.Add("DefaultLabel", configurationService.CompanyConfiguration.ReceivingConfiguration.DefaultLabel);

            // Inventory number labels are offered only for lot or serial items; other items get
            // order, item and bin labels only.
            if (IsLotItem || IsSerialItem)
            {
                parameters.Add("SupportedPrintingData", new List<ApplicationCommon.PrintingDataSupport>
                {
                    ApplicationCommon.PrintingDataSupport.Order,
                    ApplicationCommon.PrintingDataSupport.InventoryItem,
                    ApplicationCommon.PrintingDataSupport.InventoryNumber,
                    ApplicationCommon.PrintingDataSupport.Bin
                });
            }
            else
            {
                parameters.Add("SupportedPrintingData", new List<ApplicationCommon.PrintingDataSupport>
                {
                    ApplicationCommon.PrintingDataSupport.Order,
                    ApplicationCommon.PrintingDataSupport.InventoryItem,
                    ApplicationCommon.PrintingDataSupport.Bin
                });
            }

            parameters.Add("AvailableInventoryItemPrintData", inventoryItemPrintData);
            parameters.Add("AvailableInventoryNumberPrintData", inventoryNumberPrintData);
            parameters.Add("AvailableBinPrintData", binPrintData);
            parameters.Add("AvailableOrderPrintData", orderPrintData);
            parameters.Add("LastReceivedItem", lastReceivedItem);

            // The lists are passed as they are, along with the last received item, so the print
            // page can default to the latest receipt.
            await NavigateToNewPage("PrintLabelPage", parameters);
        }

        /// <summary>
        /// Validates the entry in this order: unit of measure, quantity limit, location, bin, lot
        /// and expiration date, serial number, then quantity and pre-assigned status. Each failure
        /// shows an alert, may clear the bad field, requests focus on that control and returns.
        /// When every check passes, it records the quantity, resets the fields for the next scan,
        /// and goes back once nothing remains where over receiving is not possible.
        /// </summary>
        private async void Receive()
        {
            string receiveOperationMessage = "";

            // Stays true until the typed bin is found among the locally known bins. While true,
            // the bin must be confirmed by the server.
            bool newBinForWorkflow = true;

            // Cleared on each attempt so the next SetControlFocus asks for a missing expiration
            // date again.
            skipExpirationDateFocus = false;

            Location binLocation = null;

            // Validate unit of measure - if it's needed to receive that is
            if (itemReceivingModels.First().LineItemUnitOfMeasure != null && SelectedUnitOfMeasure == null)
            {
                // Control 7 is the unit of measure picker, which receives focus after this alert.
                await ShowAlertDialog("Invalid Receive", "You must select a unit of measure.", "OK");

                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((7, true));

                return;
            }

            if (SelectedUnitOfMeasure != null)
            {
                // Both values are rounded to the configured precision before any comparison, so
                // floating-point tails cannot cause a false over-receive. With precision 2, 3.3333
                // becomes 3.33.
                quantityToReceive = Math.Round(quantityToReceive, configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision);

                quantityRemaining = Math.Round(quantityRemaining, configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision);
            }

            // Builds a log line describing the attempt from whichever of unit, lot, serial and
            // status are present, and then adds the destination. This text is only logged; it is
            // never shown.
            if (SelectedUnitOfMeasure != null)
            {
                if (!string.IsNullOrWhiteSpace(LotNumber))
                {
                    if (SelectedInventoryStatus != null)
                    {
                        receiveOperationMessage = "Attempting to receive " + quantityToReceive + " of lot " + LotNumber + " with a status of " + SelectedInventoryStatus.Name +
                                                  " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName;
                    }
                    else
                    {
                        receiveOperationMessage = "Attempting to receive " + quantityToReceive + " of lot " + LotNumber +
                                                  " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(SerialNumber))
                {
                    if (SelectedInventoryStatus != null)
                    {
                        receiveOperationMessage = "Attempting to receive serial number " + SerialNumber + " with a status of " + SelectedInventoryStatus.Name +
                                                  " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName;
                    }
                    else
                    {
                        receiveOperationMessage = "Attempting to receive serial number " + SerialNumber + " in units of " + SelectedUnitOfMeasure.UnitName +
                                                  " for item " + ItemName;
                    }
                }
                else if (SelectedInventoryStatus != null)
                {
                    receiveOperationMessage = "Attempting to receive " + quantityToReceive + " of item " + ItemName + " with a status of " +
                                              SelectedInventoryStatus.Name + " in units of " + SelectedUnitOfMeasure.UnitName;
                }
                else
                {
                    receiveOperationMessage = "Attempting to receive " + quantityToReceive + " of item " + ItemName + " in units of " + SelectedUnitOfMeasure.UnitName;
                }
            }
            else if (!string.IsNullOrWhiteSpace(LotNumber))
            {
                if (SelectedInventoryStatus != null)
                {
                    receiveOperationMessage = "Attempting to receive " + quantityToReceive + " of lot " + LotNumber + " with a status of " + SelectedInventoryStatus.Name +
                                              " for item " + ItemName;
                }
                else
                {
                    receiveOperationMessage = "Attempting to receive " + quantityToReceive + " of lot " + LotNumber + " for item " + ItemName;
                }
            }
            else if (!string.IsNullOrWhiteSpace(SerialNumber))
            {
                if (SelectedInventoryStatus != null)
                {
                    receiveOperationMessage = "Attempting to receive serial number " + SerialNumber + " with a status of " + SelectedInventoryStatus.Name +
                                              " for item " + ItemName;
                }
                else
                {
                    receiveOperationMessage = "Attempting to receive serial number " + SerialNumber + " for item " + ItemName;
                }
            }
            else if (SelectedInventoryStatus != null)
            {
                receiveOperationMessage = "Attempting to receive " + quantityToReceive + " of item " + ItemName + " with a status of " +
                                          SelectedInventoryStatus.Name;
            }
            else
            {
                receiveOperationMessage = "Attempting to receive " + quantityToReceive + " of item " + ItemName;
            }

            // The destination text names the Oz receiving bin, the typed bin, or only the location
            // for non-binned items.
            if (itemReceivingModels.First().InventoryItem.IsBinnedItem)
            {
                if (currentReceivingLocation.UseOzReceivingBin)
                {
                    receiveOperationMessage += " to Oz receiving bin in location " + ReceiveLocation?.ToString();
                }
                else
                {
                    receiveOperationMessage += " to bin " + ReceiveBin + " in location " + ReceiveLocation?.ToString();
                }
            }
            else
            {
                receiveOperationMessage += " in location " + ReceiveLocation?.ToString();
            }

            if (IsReceivingtoLP)
            {
                receiveOperationMessage += " on License Plate " + LicensePlateNumber;
            }

            // The attempt is logged before validation, so rejected attempts appear in the log as
            // well.
            loggingService.LogEvent(nameof(ItemReceivingPageViewModel),
                                    receiveOperationMessage,
                                    0);

            // Validate quantity
            if (!configurationService.CompanyConfiguration.ReceivingConfiguration.AllowOverReceiving)
            {
                // With over receiving disabled, the quantity cannot exceed the open quantity: with
                // 5 remaining, 6 is rejected, the quantity is cleared and focus goes to control 6.
                if (quantityToReceive > quantityRemaining)
                {
                    await ShowAlertDialog("Invalid Receive", "Over receiving isn't enabled, you cannot receive more quantity than the remaining quantity.", "OK");

                    quantityToReceive = 0;

                    RaisePropertyChanged(nameof(QuantityToReceive));

                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((6, true));

                    return;
                }
            }
            // Transfer orders can't be over received.
            else if (itemReceivingModels.All(x => x.OrderType == OrderType.TransferOrder))
            {
                // Even with over receiving enabled, lines that all belong to transfer orders
                // cannot exceed the open quantity. A mix of order types passes this check.
                if (quantityToReceive > quantityRemaining)
                {
                    await ShowAlertDialog("Invalid Receive", "Over receiving isn't allowed for transfer order items, you cannot receive more quantity than the remaining quantity.", "OK");

                    quantityToReceive = 0;

                    RaisePropertyChanged(nameof(QuantityToReceive));

                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((6, true));

                    return;
                }
            }
            else if (itemReceivingModels.All(x => x.OrderType == OrderType.ReturnAuthorization))
            {
                // Lines that all belong to return authorizations are held to the same limit.
                if (quantityToReceive > quantityRemaining)
                {
                    await ShowAlertDialog("Invalid Receive", "Over receiving isn't allowed for return authorization items, you cannot receive more quantity than the remaining quantity.", "OK");

                    quantityToReceive = 0;

                    RaisePropertyChanged(nameof(QuantityToReceive));

                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((6, true));

                    return;
                }
            }

            // Validate location
            if (CanChangeLocation && ReceiveLocation == null)
            {
                // A location is required only when the user is allowed to change it; otherwise the
                // preset location is used.
                await ShowAlertDialog("Invalid Receive", "A location must be selected to receive the item to.", "OK");

                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));

                return;
            }

            // Validate bin
            if (!IsReceivingtoLP && ShowBinControls && receivingOperation != ApplicationCommon.ReceivingOperation.ToStaging)
            {
                // A blank bin fails before any lookup. The field is reset and focus goes to
                // control 1.
                if (string.IsNullOrWhiteSpace(ReceiveBin))
                {
                    await ShowAlertDialog("Bin Validation Error", "You must enter a receiving bin.", "OK");

                    ReceiveBin = "";

                    RaisePropertyChanged(nameof(ReceiveBin));

                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));

                    return;
                }

                // First check if the bin is already in our list of available locations and bins for the current item.
                // Only check bins for the receiving location if the location can be changed by the user.
                foreach (Location location in itemLocations)
                {
                    // When the picker is shown, only the chosen location's bins are searched. This
                    // needs ReceiveLocation to be non-null, which the location check above
                    // guarantees when the location can be changed.
                    if (ShowLocations)
                    {
                        if (location.LocationName.Equals(ReceiveLocation.LocationName))
                        {
                            Bin selectedBin = location.Bins.FirstOrDefault(x => x.BinName.Equals(ReceiveBin));

                            if (selectedBin != null)
                            {
                                // A local match stores the bin's ID and avoids a server request.
                                newBinForWorkflow = false;

                                currentReceivingLocation.BinId = selectedBin.InternalID;

                                break;
                            }
                        }
                    }
                    else if (location.LocationName.Equals(ApplicationCommon.WorkingLocation.LocationName))
                    {
                        // Without a picker, only bins in the working location count as local
                        // matches.
                        Bin selectedBin = location.Bins.FirstOrDefault(x => x.BinName.Equals(ReceiveBin));

                        if (selectedBin != null)
                        {
                            newBinForWorkflow = false;

                            currentReceivingLocation.BinId = selectedBin.InternalID;

                            break;
                        }
                    }
                }

                // Only bins not found locally are sent to the server for validation.
                if (newBinForWorkflow)
                {
                    // The server check runs only when a request can be sent; otherwise the
                    // connection status is shown below.
                    if (CanSendNetworkRequest())
                    {
                        (Location location, Bin validatedBin, string errorMessage, ValidateBinResponseMessage responseMessage) binValidationResult =
                            (null, null, "", null);

                        // Items on transfer orders can only stock into the receiving or destination location so make sure to check the receiving location
                        // if the item is on a transfer order.
                        if (itemReceivingModels.All(x => x.OrderType == OrderType.TransferOrder))
                        {
                            // When both a working location and a group exist, the group lookup
                            // runs second and its result is the one kept. The group lookup uses
                            // the location of the first line.
                            if (ApplicationCommon.WorkingLocation != null)
                            {
                                binValidationResult = await ValidateEnteredBin(ReceiveBin,
                                                                               configurationService.CompanyConfiguration.ReceivingConfiguration.SkipPromptForLocationOnDuplicateBin,
                                                                               ApplicationCommon.WorkingLocation.LocationName,
                                                                               true,
                                                                               binTypesToExclude);
                            }

                            if (ApplicationCommon.WorkingLocationGroup != null)
                            {
                                binValidationResult = await ValidateEnteredBin(ReceiveBin,
                                                                               configurationService.CompanyConfiguration.ReceivingConfiguration.SkipPromptForLocationOnDuplicateBin,
                                                                               ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == itemReceivingModels.First().LocationID)?.LocationName,
                                                                               true,
                                                                               binTypesToExclude);
                            }
                        }
                        else if (configurationService.CompanyConfiguration.ReceivingConfiguration.ReceiveToLineItemLocation)
                        {
                            // The same line-location lookup applies when receiving to the line
                            // item location is configured.
                            if (ApplicationCommon.WorkingLocation != null)
                            {
                                binValidationResult = await ValidateEnteredBin(ReceiveBin,
                                                                               configurationService.CompanyConfiguration.ReceivingConfiguration.SkipPromptForLocationOnDuplicateBin,
                                                                               ApplicationCommon.WorkingLocation.LocationName,
                                                                               true,
                                                                               binTypesToExclude);
                            }

                            if (ApplicationCommon.WorkingLocationGroup != null)
                            {
                                binValidationResult = await ValidateEnteredBin(ReceiveBin,
                                                                               configurationService.CompanyConfiguration.ReceivingConfiguration.SkipPromptForLocationOnDuplicateBin,
                                                                               ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.InternalID == itemReceivingModels.First().LocationID)?.LocationName,
                                                                               true,
                                                                               binTypesToExclude);
                            }
                        }
                        else if (ShowLocations)
                        {
                            // Otherwise the bin is validated against the chosen location, or
                            // against the working location when no picker is shown.
                            binValidationResult = await ValidateEnteredBin(ReceiveBin,
                                                                           configurationService.CompanyConfiguration.ReceivingConfiguration.SkipPromptForLocationOnDuplicateBin,
                                                                           ReceiveLocation.LocationName,
                                                                           true,
                                                                           binTypesToExclude);
                        }
                        else
                        {
                            binValidationResult = await ValidateEnteredBin(ReceiveBin,
                                                                           configurationService.CompanyConfiguration.ReceivingConfiguration.SkipPromptForLocationOnDuplicateBin,
                                                                           ApplicationCommon.WorkingLocation.LocationName,
                                                                           true,
                                                                           binTypesToExclude);
                        }

                        // A confirmed bin is cached in itemLocations, adding a copy of the
                        // location if it is new. The next receive to the same bin is then matched
                        // by the local loop above without a request.
                        if (binValidationResult.validatedBin != null)
                        {
                            binLocation = itemLocations.FirstOrDefault(x => x.LocationName.Equals(binValidationResult.location.LocationName));

                            if (binLocation != null)
                            {
                                Bin bin = binValidationResult.validatedBin;

                                binLocation.Bins.Add(bin);

                                currentReceivingLocation.BinId = bin.InternalID;
                            }
                            else
                            {
                                Bin bin = binValidationResult.validatedBin;

                                binLocation = new Location();

                                binLocation.InternalID = binValidationResult.location.InternalID;

                                binLocation.LocationName = binValidationResult.location.LocationName;

                                binLocation.LongName = binValidationResult.location.LongName;

                                binLocation.UsesBins = binValidationResult.location.UsesBins;

                                binLocation.Bins.Add(bin);

                                currentReceivingLocation.BinId = bin.InternalID;

                                itemLocations.Add(binLocation);
                            }
                        }
                        else
                        {
                            // For transfer-order lines the alert explains the location
                            // restriction. If both a working location and a group exist, both
                            // alerts are shown in turn.
                            if (itemReceivingModels.All(x => x.OrderType == OrderType.TransferOrder))
                            {
                                if (ApplicationCommon.WorkingLocation != null)
                                {
                                    await ShowAlertDialog("Bin Validation Error", binValidationResult.errorMessage + " Bin " + ReceiveBin +
                                                          " cannot be used as its not in your working location and this item is for a transfer order.", "OK");
                                }

                                if (ApplicationCommon.WorkingLocationGroup != null)
                                {
                                    await ShowAlertDialog("Bin Validation Error", binValidationResult.errorMessage + " Bin " + ReceiveBin +
                                                          " cannot be used as its not in a location in your working location group and this item is for a transfer order.", "OK");
                                }
                            }
                            else
                            {
                                await ShowAlertDialog("Bin Validation Error", binValidationResult.errorMessage, "OK");
                            }

                            // After a failed validation the bin is cleared and focused so a
                            // different bin can be scanned.
                            ReceiveBin = "";

                            RaisePropertyChanged(nameof(ReceiveBin));

                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));

                            return;
                        }
                    }
                    else
                    {
                        // A closed connection is remembered so that ServerReconnect runs Receive
                        // again. Receive then continues with the lot and serial checks.
                        if (dataCommunicationService.ConnectionClosed)
                        {
                            lastServerOperation = ServerOperation.BinValidation;
                        }

                        DisplayConnectionStatus("Unable to validate bin");
                    }
                }
            }

            // Validate lot number and expiration date with the current lot number and expiration date that has been entered.
            if (IsLotItem)
            {
                // A lot item needs a lot number before anything else about the lot is checked;
                // focus goes to control 3.
                if (string.IsNullOrWhiteSpace(LotNumber))
                {
                    await ShowAlertDialog("Invalid Receive", "A lot number must be provided.", "OK");

                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));

                    return;
                }
                else
                {
                    // The trimmed lot is used for every comparison, matching the trimmed keys that
                    // UpdateReceivingOperations stores.
                    string trimmedLotNumber = LotNumber.Trim();

                    // Transfer orders and return authorizations must receive their pre-assigned inventory numbers.
                    if (itemReceivingModels.All(x => x.OrderType == OrderType.TransferOrder) ||
                        itemReceivingModels.All(x => x.OrderType == OrderType.ReturnAuthorization))
                    {
                        // Becomes true once any line has a pre-assigned entry with this lot name.
                        bool foundPreAssignedNumber = false;

                        // Make sure the lot number entered is correct if pre-assigned numbers are being used.
                        foreach (ItemReceivingModel itemModel in itemReceivingModels)
                        {
                            // The dictionary value is the quantity already received against the
                            // entry. For example, a pre-assigned lot of 10 with 7 received leaves
                            // 3, so entering 4 is rejected and the quantity is cleared.
                            PreAssignedInventoryNumber preAssignedLotNumber = itemModel.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.Name.Equals(trimmedLotNumber));

                            if (preAssignedLotNumber != null)
                            {
                                // If there is still quantity available to receive, then it's fine to receive.
                                if (quantityToReceive > (preAssignedLotNumber.Quantity - itemModel.PreAssignedInventoryNumbers[preAssignedLotNumber]))
                                {
                                    await ShowAlertDialog("Invalid Receive", "You cannot receive more than the suggested amount for the pre-assigned lot " +
                                                          suggestedInventoryNumber + ".", "OK");

                                    quantityToReceive = 0;

                                    RaisePropertyChanged(nameof(QuantityToReceive));

                                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((6, true));

                                    return;
                                }

                                // Only the first line holding the lot is checked; the search stops
                                // here.
                                foundPreAssignedNumber = true;

                                break;
                            }
                        }

                        // No line has this lot pre-assigned, so the lot is cleared. The alert
                        // names the suggested number instead.
                        if (!foundPreAssignedNumber)
                        {
                            await ShowAlertDialog("Invalid Receive", "The lot number provided is not valid, you must receive the pre-assigned lot " +
                                                  suggestedInventoryNumber + ".", "OK");

                            LotNumber = "";

                            RaisePropertyChanged(nameof(LotNumber));

                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));

                            return;
                        }
                    }

                    // Make sure the entered expiration date matches the one already received for the lot.
                    if (!string.IsNullOrWhiteSpace(ExpirationDate))
                    {
                        // The date is parsed with the current culture. Any line whose stored date
                        // for this lot differs from the parsed date rejects the receive and clears
                        // the date.
                        if (DateTime.TryParse(ExpirationDate, out DateTime newDateTime))
                        {
                            foreach (ItemReceivingModel itemModel in itemReceivingModels)
                            {
                                if (itemModel.ReceivedInventoryNumbers.ContainsKey(trimmedLotNumber) &&
                                    itemModel.ReceivedInventoryNumbers.TryGetValue(trimmedLotNumber, out DateTime existingDateTime) &&
                                    !(existingDateTime.Equals(newDateTime)))
                                {
                                    await ShowAlertDialog("Invalid Receive", "Expiration date provided is different than the existing expiration date received for lot " +
                                                          LotNumber + ".", "OK");

                                    ExpirationDate = "";

                                    RaisePropertyChanged(nameof(ExpirationDate));

                                    return;
                                }
                            }
                        }
                        else
                        {
                            // A date that cannot be parsed is cleared and focused as control 4.
                            await ShowAlertDialog("Invalid Receive", "Expiration date provided isn't a valid date.", "OK");

                            ExpirationDate = "";

                            RaisePropertyChanged(nameof(ExpirationDate));

                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((4, true));

                            return;
                        }
                    }
                    else
                    {
                        // With no date entered, a lot already received with a known date offers to
                        // reuse that date. Cancel stops the receive, and a stored default date
                        // means no known date, so there is no prompt.
                        foreach (ItemReceivingModel itemModel in itemReceivingModels)
                        {
                            if (itemModel.ReceivedInventoryNumbers.ContainsKey(trimmedLotNumber) &&
                                itemModel.ReceivedInventoryNumbers.TryGetValue(trimmedLotNumber, out DateTime existingDateTime))
                            {
                                if (!existingDateTime.Equals(new DateTime()))
                                {
                                    if (await ShowAlertDialog("Use Existing Expiration Date", "You have not provided an expiration date for lot " + LotNumber +
                                                              " and it was previously received with an expiration date of " + existingDateTime.ToShortDateString() +
                                                              ". Do you want to receive this item using the existing expiration date or cancel?", "Receive", "Cancel"))
                                    {
                                        // The accepted date is placed in the field, so the
                                        // operation and the lot record use it.
                                        ExpirationDate = existingDateTime.ToShortDateString();

                                        RaisePropertyChanged(nameof(ExpirationDate));
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Validate serial number with the current serial numbers that have been entered.
            if (IsSerialItem)
            {
                // A serial item needs a serial number; focus goes to control 5.
                if (string.IsNullOrWhiteSpace(SerialNumber))
                {
                    await ShowAlertDialog("Invalid Receive", "A serial number must be provided.", "OK");

                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((5, true));

                    return;
                }
                else
                {
                    // The trimmed serial is used for the pre-assigned and duplicate checks.
                    string trimmedSerialNumber = SerialNumber.Trim();

                    // Transfer orders and return authorizations must receive their pre-assigned inventory numbers.
                    if (itemReceivingModels.All(x => x.OrderType == OrderType.TransferOrder) ||
                        itemReceivingModels.All(x => x.OrderType == OrderType.ReturnAuthorization))
                    {
                        bool foundPreAssignedNumber = false;

                        // Make sure the serial number entered is correct if pre-assigned numbers are being used.
                        foreach (ItemReceivingModel itemModel in itemReceivingModels)
                        {
                            // Pre-assigned serials are matched by name only; each serial counts as
                            // one unit, so there is no quantity check.
                            if (itemModel.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.Name.Equals(trimmedSerialNumber)) != null)
                            {
                                foundPreAssignedNumber = true;

                                break;
                            }
                        }

                        // A serial that no line has pre-assigned is rejected and cleared.
                        if (!foundPreAssignedNumber)
                        {
                            await ShowAlertDialog("Invalid Receive", "The serial number provided is not valid, you must receive the pre-assigned serial number " +
                                                  suggestedInventoryNumber + ".", "OK");

                            SerialNumber = "";

                            RaisePropertyChanged(nameof(SerialNumber));

                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((5, true));

                            return;
                        }
                    }

                    // Make sure the serial number hasn't already been received.
                    foreach (ItemReceivingModel itemModel in itemReceivingModels)
                    {
                        // Serials received in this session are keys in each line's
                        // ReceivedInventoryNumbers, so the same serial cannot be received twice.
                        if (itemModel.ReceivedInventoryNumbers.ContainsKey(trimmedSerialNumber))
                        {
                            await ShowAlertDialog("Invalid Receive", "Serial number has already been provided.", "OK");

                            SerialNumber = "";

                            RaisePropertyChanged(nameof(SerialNumber));

                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((5, true));

                            return;
                        }
                    }

                    // Make sure the serial number hasn't been received yet by checking if it already exists.
                    if (string.IsNullOrWhiteSpace(suggestedInventoryNumber))
                    {
                        // Receiving to a bin first searches every known bin of the item for the
                        // serial, before any server request is made.
                        if (receivingOperation == ApplicationCommon.ReceivingOperation.ToBin)
                        {
                            // Check if the serial number already exists locally
                            bool existsLocally = false;

                            foreach (Location location in itemLocations)
                            {
                                foreach (Bin bin in location.GetBinsForItem(itemReceivingModels.First().InventoryItem.InternalID))
                                {
                                    // Compares against the untrimmed SerialNumber field.
                                    if (bin.BinData[itemReceivingModels.First().InventoryItem.InternalID].InventoryNumbers.Any(x => x.Name == SerialNumber))
                                    {
                                        existsLocally = true;
                                        break;
                                    }
                                }

                                if (existsLocally)
                                {
                                    break;
                                }
                            }

                            // The real-time server check runs only when it is configured and the
                            // serial was not found locally.
                            if (configurationService.CompanyConfiguration.GeneralConfiguration.RealTimeSerialNumberValidation && !existsLocally)
                            {
                                (bool validateSn, bool sendNetworkRequest, bool showMsgRealTimeSnValidation) snValidationOptions = await ValidateSerialNumberDoesNotExist(itemReceivingModels[0].InventoryItem.InternalID,
                                                                                                                                                                           itemReceivingModels[0].InventoryItem.ItemType,
                                                                                                                                                                           0,
                                                                                                                                                                           trimmedSerialNumber,
                                                                                                                                                                           itemReceivingModels[0].InventoryItem.IsBinnedItem,
                                                                                                                                                                           ReceivingWorkflowCommon.QueuedInventoryNumberValidations);

                                // The entry is cleared only when the result says the serial was
                                // validated, no request is still pending, and a message was shown;
                                // any other combination lets the receive continue.
                                if (snValidationOptions.validateSn && !snValidationOptions.sendNetworkRequest && snValidationOptions.showMsgRealTimeSnValidation)
                                {
                                    SerialNumber = "";

                                    RaisePropertyChanged(nameof(SerialNumber));

                                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((5, true));

                                    return;
                                }
                            }

                            // A serial found in a local bin is rejected after the server step,
                            // with its own alert.
                            if (existsLocally)
                            {
                                await ShowAlertDialog("Invalid Receive", "Serial number " + SerialNumber + " already exists.", "OK");

                                SerialNumber = "";

                                RaisePropertyChanged(nameof(SerialNumber));

                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((5, true));

                                return;
                            }
                        }
                        else
                        {
                            (bool validateSn, bool sendNetworkRequest, bool showMsgRealTimeSnValidation) snValidationOptions = await ValidateSerialNumberDoesNotExist(itemReceivingModels[0].InventoryItem.InternalID,
                                                                                                                                                                       itemReceivingModels[0].InventoryItem.ItemType,
                                                                                                                                                                       0,
                                                                                                                                                                       trimmedSerialNumber,
                                                                                                                                                                       itemReceivingModels[0].InventoryItem.IsBinnedItem,
                                                                                                                                                                       ReceivingWorkflowCommon.QueuedInventoryNumberValidations);

                            // Staging receives call the server check without the local search and
                            // without the configuration test, and they read the result with the
                            // same three-flag rule.
                            if (snValidationOptions.validateSn && !snValidationOptions.sendNetworkRequest && snValidationOptions.showMsgRealTimeSnValidation)
                            {
                                SerialNumber = "";

                                RaisePropertyChanged(nameof(SerialNumber));

                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((5, true));

                                return;
                            }
                        }
                    }
                }
            }

            // Validate quantity with the current quantities that have been entered.
            if (IsNonSerialItem)
            {
                // Zero and negative quantities fail. Because zero shows as empty text, a zero
                // quantity gets the "must be provided" message and a negative one gets the
                // "positive numeric" message.
                if (quantityToReceive <= 0)
                {
                    if (string.IsNullOrWhiteSpace(QuantityToReceive))
                    {
                        await ShowAlertDialog("Invalid Receive", "A quantity to receive must be provided.", "OK");
                    }
                    else
                    {
                        await ShowAlertDialog("Invalid Receive", "A positive numeric quantity to receive must be provided.", "OK");
                    }

                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((6, true));

                    return;
                }

                // When a pre-assigned status is suggested, each line with an entry for that status
                // caps the quantity at its leftover. For example, 8 of 10 received allows at most
                // 2.
                if (suggestedInventoryStatus != null)
                {
                    // Make sure the entered inventory status and quantity match the receiving suggestion from pre-assigned inventory numbers.
                    foreach (ItemReceivingModel itemModel in itemReceivingModels)
                    {
                        PreAssignedInventoryNumber preAssignedNumber = itemModel.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.InventoryStatus.Name.Equals(suggestedInventoryStatus.Name));

                        if (preAssignedNumber != null)
                        {
                            if (quantityToReceive > preAssignedNumber.Quantity - itemModel.PreAssignedInventoryNumbers[preAssignedNumber])
                            {
                                await ShowAlertDialog("Invalid Receive", "Cannot receive more than the suggested amount for inventory status " + suggestedInventoryStatus.Name +
                                                      " as this quantitiy is for a transfer order.", "OK");

                                quantityToReceive = 0;

                                RaisePropertyChanged(nameof(QuantityToReceive));

                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((6, true));

                                return;
                            }
                        }
                    }
                }
            }

            // The shared receiving context is updated before the quantity is distributed, because
            // UpdateReceivingOperations reads its bin ID and Oz flag.
            currentReceivingLocation.Location = ReceiveLocation;

            currentReceivingLocation.Bin = ReceiveBin;

            // Lines without a unit of measure use plain quantities; otherwise quantities are
            // converted between the selected unit and the line's unit.
            if (itemReceivingModels.First().LineItemUnitOfMeasure == null)
            {
                UpdateReceivingModels();
            }
            else
            {
                UpdateReceivingModelsForUnitOfMeasure();
            }

            // The distribution changed quantityRemaining, so the Receive Remaining button is
            // evaluated again.
            ReceiveRemainingCommand.RaiseCanExecuteChanged();

            // Standard scanning mode clears the entry after each receive. Any other mode presets the
            // quantity to 1 for the next scan.
            if (configurationService.CompanyConfiguration.ReceivingConfiguration.ScanningMode == ReceivingConfiguration.StandardScanningMode)
            {
                // Clearing the fields prepares the next entry; the values for this receive are
                // already stored on the operation.
                skipExpirationDateFocus = false;

                LotNumber = "";

                ExpirationDate = "";

                quantityToReceive = 0;

                // The bin should be cleared out if it isn't the bin the item is received to or the ability to change the bin is enabled.
                if (!currentReceivingLocation.UseOzReceivingBin && string.IsNullOrWhiteSpace(currentReceivingLocation.Bin) && !IsReceivingtoLP)
                {
                    // The bin is kept for Oz, license plate, and non-blank context bins, so
                    // repeated receipts to the same bin need no rescan.
                    ReceiveBin = "";
                }
            }
            else
            {
                // Reset quantity to receive to 1 for the other scanning modes.
                quantityToReceive = 1;
            }

            //serial number always blank after receive.
            SerialNumber = "";

            // Raises the cleared and preset values so the view shows the reset state.
            RaisePropertyChanged(nameof(ReceiveLocation));

            RaisePropertyChanged(nameof(ReceiveBin));

            RaisePropertyChanged(nameof(LotNumber));

            RaisePropertyChanged(nameof(ExpirationDate));

            RaisePropertyChanged(nameof(SerialNumber));

            RaisePropertyChanged(nameof(QuantityToReceive));

            // Focus moves to the first empty field for the next entry unless a dialog opened
            // during distribution, such as the over-commit dialog.
            if (!DialogShown)
            {
                SetControlFocus();
            }

            // quantityRemaining is already current here, because both update methods recompute it
            // before their first await. The page returns to the previous page only where over
            // receiving cannot happen: with over receiving off, or with all lines on transfer
            // orders.
            if (!configurationService.CompanyConfiguration.ReceivingConfiguration.AllowOverReceiving)
            {
                if (quantityRemaining == 0)
                {
                    await NavigateToPreviousPage(null);
                }
            }
            else if (itemReceivingModels.All(x => x.OrderType == OrderType.TransferOrder))
            {
                if (quantityRemaining == 0)
                {
                    await NavigateToPreviousPage(null);
                }
            }
        }

        /// <summary>
        /// Receives the entire open quantity in one step. The other fields (bin, lot, status) still
        /// go through every check in Receive.
        /// </summary>
        private void ReceiveRemaining()
        {
            loggingService.LogEvent(nameof(ItemReceivingPageViewModel),
                                    "Receiving remaining quantity of item " + ItemName,
                                    0);

            quantityToReceive = quantityRemaining;

            // Receive is async void, so this call returns once Receive reaches its first awaited
            // alert or finishes. The refresh below then repeats the one Receive makes on success.
            Receive();

            ReceiveRemainingCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Totals the lines' plain Received and Remaining values. For example, a line with 2
        /// received and 3 remaining plus a line with 0 received and 4 remaining shows "2" and "7".
        /// It then rebuilds the suggestion.
        /// </summary>
        private void UpdateUIQuantities()
        {
            quantityReceived = 0;
            quantityRemaining = 0;

            // The skip-capped amount belongs to the previous quantities, so it is reset before
            // they are recomputed.
            suggestedAmount = 0;

            foreach (ItemReceivingModel itemModel in itemReceivingModels)
            {
                quantityReceived += itemModel.Received;

                quantityRemaining += itemModel.Remaining;
            }

            QuantityReceived = quantityReceived.ToString();

            QuantityRemaining = quantityRemaining.ToString();

            // The suggestion is rebuilt from the new quantityRemaining before the view is
            // notified.
            UpdateReceivingSuggestion();

            RaisePropertyChanged(nameof(QuantityReceived));

            RaisePropertyChanged(nameof(QuantityRemaining));
        }

        /// <summary>
        /// Computes the totals in the selected unit. Before any operation exists, it converts each
        /// line's Received and Remaining. Once operations exist, it adds up the operations in the
        /// selected unit and subtracts that from the converted ordered total, never going below
        /// zero. Every converted addend is rounded to the configured precision.
        /// </summary>
        private void UpdateUIQuantitiesForUnitOfMeasure()
        {
            quantityReceived = 0;
            quantityRemaining = 0;

            suggestedAmount = 0;

            // With no operations yet, the lines' stored values are the only source, so they are
            // converted directly.
            if (ReceiveOperations.Count == 0)
            {
                foreach (ItemReceivingModel itemModel in itemReceivingModels)
                {
                    // Always use the item quantities if it's a serial item, we will have the correct quantity subtracted from the number of scanned serial numbers.
                    if (itemModel.InventoryItem.IsSerialItem)
                    {
                        // Serial quantities are unit counts, so they are added without conversion.
                        quantityReceived += itemModel.Received;

                        quantityRemaining += itemModel.Remaining;
                    }
                    // Only convert units of measure if the UOM has changed from the original line item UOM.
                    else if (selectedUnitOfMeasure.InternalID == itemModel.LineItemUnitOfMeasure.InternalID)
                    {
                        quantityReceived += itemModel.Received;

                        quantityRemaining += itemModel.Remaining;
                    }
                    else
                    {
                        // Each addend is rounded separately. For example, with precision 2, values
                        // converting to 1.005 and 2.333 add up to 1 + 2.33.
                        quantityReceived = Math.Round(quantityReceived, configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision) + Math.Round(ApplicationCommon.CalculateUOMQty(itemModel.Received,
                                                                                                                                                                                                         selectedUnitOfMeasure,
                                                                                                                                                                                                         itemModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision);

                        quantityRemaining = Math.Round(quantityRemaining, configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision) + Math.Round(ApplicationCommon.CalculateUOMQty(itemModel.Remaining,
                                                                                                                                                                                                              selectedUnitOfMeasure,
                                                                                                                                                                                                              itemModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision);
                    }
                }
            }
            else
            {
                // Total ordered, converted into the selected unit, from which the open quantity is
                // derived.
                double quantityOrdered = 0;

                // Quantity remaining must be calculated from the ordered quantity and the received operations in the selected UOM.

                foreach (ReceiveOperationModel receiveOperationModel in ReceiveOperations)
                {
                    // Serial item operations are always in the selected UOM, so no conversion is needed.
                    if (IsSerialItem)
                    {
                        // Serial operations are already in the selected unit, so they are added
                        // directly.
                        quantityReceived += receiveOperationModel.Quantity;
                    }
                    // Only convert units of measure if the UOM has changed from the original line item UOM.
                    else if (selectedUnitOfMeasure.InternalID == receiveOperationModel.UnitOfMeasure.InternalID)
                    {
                        quantityReceived += receiveOperationModel.Quantity;
                    }
                    else
                    {
                        // Operations recorded in another unit are converted from their own unit
                        // into the selected unit.
                        quantityReceived = Math.Round(quantityReceived, configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision) + Math.Round(ApplicationCommon.CalculateUOMQty(receiveOperationModel.Quantity,
                                                                                                                                                                                                         selectedUnitOfMeasure,
                                                                                                                                                                                                         receiveOperationModel.UnitOfMeasure), configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision);
                    }
                }

                foreach (ItemReceivingModel itemModel in itemReceivingModels)
                {
                    if (IsSerialItem)
                    {
                        quantityOrdered += itemModel.QuantityOrdered;
                    }
                    else if (selectedUnitOfMeasure.InternalID == itemModel.LineItemUnitOfMeasure.InternalID)
                    {
                        quantityOrdered += itemModel.QuantityOrdered;
                    }
                    else
                    {
                        quantityOrdered = Math.Round(quantityOrdered, configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision) + Math.Round(ApplicationCommon.CalculateUOMQty(itemModel.QuantityOrdered,
                                                                                                                                                                                                        selectedUnitOfMeasure,
                                                                                                                                                                                                        itemModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision);
                    }
                }

                // For example, 10 ordered with operations of 3 and 4.5 leaves 2.5; operations
                // totalling 12 would give -2, which is raised to 0 below.
                quantityRemaining = quantityOrdered - quantityReceived;

                if (quantityRemaining < 0)
                {
                    quantityRemaining = 0;
                }
            }

            // The totals are rounded once more so the display text and later comparisons match.
            quantityReceived = Math.Round(quantityReceived, configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision);

            quantityRemaining = Math.Round(quantityRemaining, configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision);

            // The display text adds the unit name, for example "2.5 Each".
            QuantityReceived = Math.Round(quantityReceived, configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision) + " " +
                                          selectedUnitOfMeasure.UnitName;

            QuantityRemaining = Math.Round(quantityRemaining, configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision) + " " +
                                           selectedUnitOfMeasure.UnitName;

            // The suggestion reads quantityRemaining, so it is rebuilt after the totals are final.
            UpdateReceivingSuggestion();

            RaisePropertyChanged(nameof(QuantityReceived));

            RaisePropertyChanged(nameof(QuantityRemaining));

            ReceiveRemainingCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Builds the suggestion banner. Pre-assigned lots, serials or statuses with quantity still
        /// open come first; the first open entry, across lines in order, wins and fixes the status
        /// picker. Without one, order type decides whether the expiration date and restock controls
        /// are visible, and ToBin receiving of binned items suggests a bin from the walk route.
        /// License plate receiving hides the banner.
        /// </summary>
        private void UpdateReceivingSuggestion()
        {
            // Becomes true once a pre-assigned entry is suggested, which skips the order-type and
            // walk-route logic below.
            bool updateSuggestion = false;

            if (itemReceivingModels.Any(x => x.PreAssignedInventoryNumbers.Count > 0))
            {
                // Both the suggested number and status are cleared first, so a fully received
                // entry stops being suggested.
                suggestedInventoryNumber = "";

                suggestedInventoryStatus = null;

                foreach (ItemReceivingModel itemModel in itemReceivingModels)
                {
                    foreach (PreAssignedInventoryNumber preAssignedNumber in itemModel.PreAssignedInventoryNumbers.Keys)
                    {
                        // If there is no inventory number associated with the pre-assigned numbers, we are checking for an inventory status.
                        if (string.IsNullOrWhiteSpace(preAssignedNumber.Name))
                        {
                            // An entry with neither a name nor a status carries nothing to suggest
                            // and is skipped.
                            if (preAssignedNumber.InventoryStatus == null)
                            {
                                continue;
                            }
                            else if (itemModel.PreAssignedInventoryNumbers[preAssignedNumber] < preAssignedNumber.Quantity)
                            {
                                updateSuggestion = true;

                                ShowSuggestion = true;

                                if (preAssignedNumber.InventoryStatus != null)
                                {
                                    suggestedInventoryStatus = preAssignedNumber.InventoryStatus;

                                    // The text shows the leftover. For example, a status entry of
                                    // 10 with 6 received reads "Receive 4 of status Good".
                                    ReceivingSuggestion = "Receive " + (preAssignedNumber.Quantity - itemModel.PreAssignedInventoryNumbers[preAssignedNumber]) + " of status " + preAssignedNumber.InventoryStatus.Name;
                                }

                                // With inventory status enabled, the picker is narrowed to the one
                                // required status and selected through the setter, which may move
                                // focus.
                                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                {
                                    // Replace the list of statuses with just the one status needed.
                                    AvailableInventoryStatuses.Clear();

                                    AvailableInventoryStatuses.Add(preAssignedNumber.InventoryStatus);

                                    SelectedInventoryStatus = AvailableInventoryStatuses.First();
                                }

                                // The status picker is locked whenever a pre-assigned entry is
                                // suggested, even when inventory status is disabled.
                                CanSetInventoryStatus = false;

                                break;
                            }
                        }
                        else
                        {
                            // Named entries suggest their lot or serial as long as the received
                            // count is below the entry quantity.
                            if (itemModel.PreAssignedInventoryNumbers[preAssignedNumber] < preAssignedNumber.Quantity)
                            {
                                updateSuggestion = true;

                                suggestedInventoryNumber = preAssignedNumber.Name;

                                ShowSuggestion = true;

                                if (itemModel.InventoryItem.IsLotItem)
                                {
                                    suggestedInventoryNumber = preAssignedNumber.Name;

                                    // For example, a lot L1 of 10 with 6 received reads "Receive 4
                                    // of lot L1".
                                    ReceivingSuggestion = "Receive " + (preAssignedNumber.Quantity - itemModel.PreAssignedInventoryNumbers[preAssignedNumber]) + " of lot " + preAssignedNumber.Name;

                                    // The date field is hidden for pre-assigned lots; Receive
                                    // instead checks the date against the stored lot record.
                                    ShowExpirationDate = false;
                                }
                                else if (itemModel.InventoryItem.IsSerialItem)
                                {
                                    suggestedInventoryNumber = preAssignedNumber.Name;

                                    ReceivingSuggestion = "Receive serial number " + preAssignedNumber.Name;
                                }

                                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                {
                                    // Replace the list of statuses with just the one status needed.
                                    AvailableInventoryStatuses.Clear();

                                    AvailableInventoryStatuses.Add(preAssignedNumber.InventoryStatus);

                                    SelectedInventoryStatus = AvailableInventoryStatuses.First();
                                }

                                CanSetInventoryStatus = false;

                                break;
                            }
                        }
                    }

                    // The outer loop stops at the first line that produced either kind of
                    // suggestion.
                    if (!string.IsNullOrWhiteSpace(suggestedInventoryNumber))
                    {
                        break;
                    }

                    if (suggestedInventoryStatus != null)
                    {
                        break;
                    }
                }
            }

            // No pre-assigned entry is open, so visibility follows the order type and the item.
            if (!updateSuggestion)
            {
                // Expiration date isn't shown on transfer orders or returns when a pre-assigned number isn't suggested.
                if (itemReceivingModels.All(x => x.OrderType == OrderType.TransferOrder))
                {
                    ShowExpirationDate = false;
                }
                else if (itemReceivingModels.First().InventoryItem.IsLotItem)
                {
                    ShowExpirationDate = true;
                }
                else
                {
                    ShowExpirationDate = false;
                }

                // Return authorizations never show the expiration date but do show restock
                // controls. Mixed order types hide restock.
                if (itemReceivingModels.All(x => x.OrderType == OrderType.ReturnAuthorization))
                {
                    ShowExpirationDate = false;

                    ShowRestockControls = true;
                }
                else
                {
                    ShowRestockControls = false;
                }

                // The receiving suggestion is done in the item query when retreiving items to receive when there is pre-assigned inventory numbers
                if (receivingOperation == ApplicationCommon.ReceivingOperation.ToBin &&
                    itemReceivingModels.First().InventoryItem.IsBinnedItem)
                {
                    // The Skip button appears for any ToBin binned item, even when there is
                    // nothing left to receive.
                    ShowSkipButton = true;

                    // Unlike the skip path, these loops keep walking the route until an entry
                    // fits, and they suggest the full open quantity without a bin cap.
                    if (quantityRemaining != 0)
                    {
                        if (ApplicationCommon.WorkingLocationGroup != null)
                        {
                            foreach (WalkRouteLocation walkRouteLocation in walkRouteGenerator.GenerateItemStockingWalkRoute())
                            {
                                // With a chosen location, only walk-route entries for this item at
                                // that location fit.
                                if (ReceiveLocation != null)
                                {
                                    suggestedLocation = ReceiveLocation.LocationName;

                                    Location location = itemLocations.FirstOrDefault(x => x.LocationName.Equals(suggestedLocation));

                                    if (location != null && walkRouteLocation.InventoryItem.Name.Equals(itemReceivingModels.First().InventoryItem.Name) &&
                                        walkRouteLocation.LocationID == location.InternalID)
                                    {
                                        ReceivingSuggestion = "Receive " + quantityRemaining + " of " + ItemName + " @ bin: " + walkRouteLocation.LocationName;
                                        break;
                                    }
                                }
                                else
                                {
                                    // Without a chosen location, the entry's own location is used
                                    // and the text adds "from <location>".
                                    Location location = itemLocations.FirstOrDefault(x => x.InternalID == walkRouteLocation.LocationID);

                                    if (location != null)
                                    {
                                        suggestedLocation = location.LocationName;

                                        if (walkRouteLocation.InventoryItem.Name.Equals(itemReceivingModels.First().InventoryItem.Name) &&
                                            walkRouteLocation.LocationID == location.InternalID)
                                        {
                                            ReceivingSuggestion = "Receive " + quantityRemaining + " of " + ItemName + " @ bin: " + walkRouteLocation.LocationName + " from " + suggestedLocation;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else if (ApplicationCommon.WorkingLocation != null)
                        {
                            // With a single working location, only the item name has to match.
                            foreach (WalkRouteLocation walkRouteLocation in walkRouteGenerator.GenerateItemStockingWalkRoute())
                            {
                                Location location = itemLocations.FirstOrDefault(x => x.InternalID == walkRouteLocation.LocationID);

                                if (location != null)
                                {
                                    suggestedLocation = location.LocationName;

                                    if (walkRouteLocation.InventoryItem.Name.Equals(itemReceivingModels.First().InventoryItem.Name))
                                    {
                                        ReceivingSuggestion = "Receive " + quantityRemaining + " of " + ItemName + " @ bin: " + walkRouteLocation.LocationName;
                                        break;
                                    }
                                }
                            }
                        }

                        // The fallback applies only when the suggestion text is still empty after
                        // the loops.
                        if (string.IsNullOrWhiteSpace(ReceivingSuggestion))
                        {
                            suggestedBinName = "First Available Bin";
                            ReceivingSuggestion = "Receive " + ItemName + " in bin: " + suggestedBinName;
                        }
                    }
                    else
                    {
                        // Zero remaining replaces any bin suggestion with a finished message.
                        ReceivingSuggestion = "Finished receiving item " + ItemName;
                    }

                    ShowSuggestion = true;
                }
            }

            // License plate receiving overrides every branch above and hides the banner and the
            // Skip button.
            if (IsReceivingtoLP)
            {
                ReceivingSuggestion = "";
                ShowSuggestion = false;
                ShowSkipButton = false;
            }

            // Every flag this method may change is raised, whichever branch ran.
            RaisePropertyChanged(nameof(ReceivingSuggestion));

            RaisePropertyChanged(nameof(ShowSuggestion));

            RaisePropertyChanged(nameof(ShowSkipButton));

            RaisePropertyChanged(nameof(SelectedInventoryStatus));

            RaisePropertyChanged(nameof(CanSetInventoryStatus));

            RaisePropertyChanged(nameof(ShowExpirationDate));

            RaisePropertyChanged(nameof(ShowRestockControls));
        }

        /// <summary>
        /// Spreads quantityToReceive over the lines in order, using plain quantities. For example,
        /// with two lines each ordered 5 with 5 open, receiving 7 gives the first line an operation
        /// of 5 and the second an operation of 2, leaving 3 open. Receiving 12 fills both lines and
        /// hands 2 to OverReceiveItem, unless every line is a transfer order.
        /// </summary>
        private async void UpdateReceivingModels()
        {
            // Local copy that is reduced as lines take their share; whatever is left after the
            // loop is the over-received amount.
            double quantity = quantityToReceive;

            string receivedInventoryNumber = "";

            // Update the pre-assigned inventory numbers for the received numbers.
            PreAssignedInventoryNumber preAssignedNumber = null;

            // A serial number takes priority over a lot: the number becomes the serial and the
            // quantity becomes 1.
            if (!string.IsNullOrWhiteSpace(LotNumber))
            {
                receivedInventoryNumber = LotNumber;
            }

            if (!string.IsNullOrWhiteSpace(SerialNumber))
            {
                receivedInventoryNumber = SerialNumber;

                quantity = 1;
            }

            foreach (ItemReceivingModel itemModel in itemReceivingModels)
            {
                // Pre-assigned entries are matched by the suggested number's name, or by status
                // name when a status is suggested instead.
                if (!string.IsNullOrWhiteSpace(suggestedInventoryNumber))
                {
                    preAssignedNumber = itemModel.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.Name.Equals(receivedInventoryNumber));
                }
                else if (suggestedInventoryStatus != null)
                {
                    preAssignedNumber = itemModel.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.InventoryStatus.Name.Equals(SelectedInventoryStatus.Name));
                }

                if (preAssignedNumber != null)
                {
                    // The counter grows by the full received quantity but never passes the entry's
                    // quantity. For example, 8 of 10 plus 5 gives 13, which is lowered to 10.
                    itemModel.PreAssignedInventoryNumbers[preAssignedNumber] += quantity;

                    if (itemModel.PreAssignedInventoryNumbers[preAssignedNumber] >= preAssignedNumber.Quantity)
                    {
                        itemModel.PreAssignedInventoryNumbers[preAssignedNumber] = preAssignedNumber.Quantity;
                    }
                }
                // Now update the item receiving model quantities.
                if (IsNonSerialItem)
                {
                    // Once the quantity is used up, the remaining lines are not touched.
                    if (quantity == 0)
                    {
                        break;
                    }

                    // Lines with nothing open are skipped.
                    if (itemModel.Remaining == 0)
                    {
                        continue;
                    }
                    else if (quantity >= itemModel.QuantityOrdered || quantity > itemModel.Remaining)
                    {
                        // The whole open quantity is taken when the receipt is at least the
                        // ordered quantity or more than what is open. For example, ordered 5 with
                        // 3 received and 2 open, receiving 5 takes 2 and carries 3 forward.
                        quantity -= itemModel.Remaining;

                        UpdateReceivingOperations(itemModel, itemModel.Remaining);

                        itemModel.Received = itemModel.QuantityOrdered;

                        itemModel.Remaining = 0;

                        continue;
                    }
                    else
                    {
                        // A receipt that fits within the line is booked in full and ends the
                        // distribution.
                        UpdateReceivingOperations(itemModel, quantity);

                        itemModel.Received += quantity;

                        itemModel.Remaining -= quantity;
                    }

                    quantity = 0;

                    break;
                }
                else
                {
                    // A serial goes to the first line that still has quantity open. If no line
                    // does, quantity stays 1 and is treated as over-received.
                    if (itemModel.Remaining != 0)
                    {
                        UpdateReceivingOperations(itemModel, 1);

                        itemModel.Received += 1;

                        itemModel.Remaining -= 1;

                        quantity = 0;

                        break;
                    }
                }
            }

            // Leftover quantity is handed to OverReceiveItem unless every line is a transfer
            // order. In that case only the message, the debug log and any queued prints follow.
            if (quantity > 0)
            {
                if (!itemReceivingModels.All(x => x.OrderType == OrderType.TransferOrder))
                {
                    OverReceiveItem(quantity);
                }
                else
                {
                    messageService.Show("Item Received");

                    // The debug dump runs on a background task so it does not delay the page.
                    if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
                    {
                        Task.Run(() =>
                        {
                            foreach (ItemReceivingModel itemModel in itemReceivingModels)
                            {
                                loggingService.LogDebugEvent(nameof(ItemReceivingPageViewModel),
                                                             "Quantities for item " + itemModel.InventoryItem.Name + " from order " + itemModel.OrderNumber +
                                                             " after receiving the item. Received: " + itemModel.Received + " Remaining: " + itemModel.Remaining,
                                                             ApplicationCommon.MajorDebugLogEvent);
                            }
                        });
                    }

                    // workflowDrivenPrintData is filled by UpdateReceivingOperations through
                    // CreateWorkflowDrivenPrintEventData. The first entry is prepared with user
                    // data, and printing then starts with the processing flag set.
                    if (workflowDrivenPrintData.Count > 0)
                    {
                        processingWorkflowDrivenPrintData = true;

                        await GetUserDataForPrintEvent(workflowDrivenPrintData.FirstOrDefault());

                        ExecuteWorkflowDrivenPrint();
                    }
                }
            }
            else
            {
                // Totals are recomputed before the message so the page shows the new open
                // quantity.
                UpdateUIQuantities();

                messageService.Show("Item Received");

                if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
                {
                    Task.Run(() =>
                    {
                        foreach (ItemReceivingModel itemModel in itemReceivingModels)
                        {
                            loggingService.LogDebugEvent(nameof(ItemReceivingPageViewModel),
                                                         "Quantities for item " + itemModel.InventoryItem.Name + " from order " + itemModel.OrderNumber +
                                                         " after receiving the item. Received: " + itemModel.Received + " Remaining: " + itemModel.Remaining,
                                                         ApplicationCommon.MajorDebugLogEvent);
                        }
                    });
                }

                if (workflowDrivenPrintData.Count > 0)
                {
                    processingWorkflowDrivenPrintData = true;

                    await GetUserDataForPrintEvent(workflowDrivenPrintData.FirstOrDefault());

                    ExecuteWorkflowDrivenPrint();
                }
            }
        }

        /// <summary>
        /// Same distribution as UpdateReceivingModels, except that the entered quantity is in the
        /// selected unit while each line stores its own unit. Ordered and open quantities are
        /// converted into the selected unit for comparison, operations are recorded in the selected
        /// unit, and the line's Received and Remaining are updated in the line's unit.
        /// </summary>
        private async void UpdateReceivingModelsForUnitOfMeasure()
        {
            // The lot or serial name used to match pre-assigned entries; it stays empty when
            // neither was entered.
            string receivedInventoryNumber = "";

            double quantity = 0, convertedReceiveQty = 0, convertedRemaining = 0;

            // Update the pre-assigned inventory numbers for the received numbers.
            PreAssignedInventoryNumber preAssignedNumber = null;

            quantity = quantityToReceive;

            // The serial overrides the lot and forces a quantity of 1, as in the plain version.
            if (!string.IsNullOrWhiteSpace(LotNumber))
            {
                receivedInventoryNumber = LotNumber;
            }

            if (!string.IsNullOrWhiteSpace(SerialNumber))
            {
                receivedInventoryNumber = SerialNumber;

                quantity = 1;
            }

            foreach (ItemReceivingModel itemModel in itemReceivingModels)
            {
                if (!string.IsNullOrWhiteSpace(suggestedInventoryNumber))
                {
                    preAssignedNumber = itemModel.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.Name.Equals(receivedInventoryNumber));
                }
                else if (suggestedInventoryStatus != null)
                {
                    preAssignedNumber = itemModel.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.InventoryStatus.Name.Equals(SelectedInventoryStatus.Name));
                }

                // The pre-assigned counter grows by the quantity in the selected unit and is
                // capped at the entry quantity.
                if (preAssignedNumber != null)
                {
                    itemModel.PreAssignedInventoryNumbers[preAssignedNumber] += quantity;

                    if (itemModel.PreAssignedInventoryNumbers[preAssignedNumber] >= preAssignedNumber.Quantity)
                    {
                        itemModel.PreAssignedInventoryNumbers[preAssignedNumber] = preAssignedNumber.Quantity;
                    }
                }
                // Now update the item receiving model quantities.
                if (IsNonSerialItem)
                {
                    // Here we need to convert the UOM to the display uom qty to have a correct conparison of remaining vs selected quantity to receive
                    convertedReceiveQty = Math.Round(ApplicationCommon.CalculateUOMQty(itemModel.QuantityOrdered,
                                                                                   selectedUnitOfMeasure,
                                                                                   itemModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision);

                    // The open quantity is converted the same way as the ordered quantity, with
                    // the selected unit as the second argument and the line unit as the third.
                    convertedRemaining = Math.Round(ApplicationCommon.CalculateUOMQty(itemModel.Remaining,
                                                                                   selectedUnitOfMeasure,
                                                                                   itemModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision);

                    if (quantity == 0)
                    {
                        break;
                    }

                    // Lines with nothing open are skipped, tested on the unconverted Remaining.
                    if (itemModel.Remaining == 0)
                    {
                        continue;
                    }
                    else if (quantity >= convertedReceiveQty || quantity > convertedRemaining)
                    {
                        // For example, with 6 entered and a converted open quantity of 4, 2 are
                        // carried to the next line.
                        quantity = Math.Round(quantity, configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision) - Math.Round(convertedRemaining, configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision);

                        //We need to pass the numbers in the  quantities of the unit of measure
                        UpdateReceivingOperations(itemModel, Math.Round(ApplicationCommon.CalculateUOMQty(itemModel.Remaining,
                                                                                   selectedUnitOfMeasure,
                                                                                   itemModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision));

                        // A fully received line is set to its ordered quantity and zero open, in
                        // its own unit.
                        itemModel.Received = itemModel.QuantityOrdered;

                        itemModel.Remaining = 0;

                        continue;
                    }
                    else
                    {
                        //we need to pass the numbers in the  quantities of the unit of measure
                        UpdateReceivingOperations(itemModel, quantity);

                        // A partial receipt converts the entered quantity back into the line's
                        // unit by calling the conversion with the unit arguments swapped, and
                        // rounds both sides.
                        itemModel.Received = Math.Round(itemModel.Received, configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision) + Math.Round(ApplicationCommon.CalculateUOMQty(quantity,
                                                                                                                                                                                                        itemModel.LineItemUnitOfMeasure,
                                                                                                                                                                                                        selectedUnitOfMeasure), configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision);

                        itemModel.Remaining = Math.Round(itemModel.Remaining, configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision) - Math.Round(ApplicationCommon.CalculateUOMQty(quantity,
                                                                                                                                                                                                            itemModel.LineItemUnitOfMeasure,
                                                                                                                                                                                                            selectedUnitOfMeasure), configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision);
                    }

                    // The whole quantity now sits on this line, so nothing is over-received.
                    quantity = 0;

                    break;
                }
                else
                {
                    // A serial item adds one unit to the first line with quantity open.
                    if (itemModel.Remaining != 0)
                    {
                        UpdateReceivingOperations(itemModel, 1);

                        itemModel.Received += 1;

                        itemModel.Remaining -= 1;

                        quantity = 0;

                        break;
                    }
                }
            }

            // Leftover handling matches the plain version: OverReceiveItem, or just the message
            // and prints for transfer-order lines.
            if (quantity > 0)
            {
                if (!itemReceivingModels.All(x => x.OrderType == OrderType.TransferOrder))
                {
                    OverReceiveItem(quantity);
                }
                else
                {
                    messageService.Show("Item Received");

                    if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
                    {
                        Task.Run(() =>
                        {
                            foreach (ItemReceivingModel itemModel in itemReceivingModels)
                            {
                                loggingService.LogDebugEvent(nameof(ItemReceivingPageViewModel),
                                                             "Quantities for item " + itemModel.InventoryItem.Name + " from order " + itemModel.OrderNumber +
                                                             " after receiving the item. Received: " + itemModel.Received + " Remaining: " + itemModel.Remaining,
                                                             ApplicationCommon.MajorDebugLogEvent);
                            }
                        });
                    }

                    if (workflowDrivenPrintData.Count > 0)
                    {
                        processingWorkflowDrivenPrintData = true;

                        await GetUserDataForPrintEvent(workflowDrivenPrintData.FirstOrDefault());

                        ExecuteWorkflowDrivenPrint();
                    }
                }
            }
            else
            {
                // Totals are recomputed in the selected unit before the message.
                UpdateUIQuantitiesForUnitOfMeasure();

                messageService.Show("Item Received");

                if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
                {
                    Task.Run(() =>
                    {
                        foreach (ItemReceivingModel itemModel in itemReceivingModels)
                        {
                            loggingService.LogDebugEvent(nameof(ItemReceivingPageViewModel),
                                                         "Quantities for item " + itemModel.InventoryItem.Name + " from order " + itemModel.OrderNumber +
                                                         " after receiving the item. Received: " + itemModel.Received + " Remaining: " + itemModel.Remaining,
                                                         ApplicationCommon.MajorDebugLogEvent);
                        }
                    });
                }

                if (workflowDrivenPrintData.Count > 0)
                {
                    processingWorkflowDrivenPrintData = true;

                    await GetUserDataForPrintEvent(workflowDrivenPrintData.FirstOrDefault());

                    ExecuteWorkflowDrivenPrint();
                }
            }
        }

        /// <summary>
        /// Creates or updates the receive operation for a line and a quantity through
        /// ReceivingWorkflowCommon.CreateOrUpdateReceiveOperation. It fills in location, bin, lot,
        /// date and serial from the over-receive snapshot or the live fields. It then updates
        /// lastReceivedItem, queues workflow print data when configured, adds new operations to the
        /// list, and records the lot or serial in the line's received numbers.
        /// </summary>
        private void UpdateReceivingOperations(ItemReceivingModel itemReceivingModel,
                                               double quantity)
        {
            string location;
            string bin;
            string lotNumber;
            string expirationDate;
            string serialNumber;

            // Resolved from the location name when there is a group, otherwise the working
            // location.
            Location operationLocation = null;

            // Stays None unless restock controls are shown, meaning all lines are return
            // authorizations.
            ReceivingWorkflowCommon.RestockType restockType = ReceivingWorkflowCommon.RestockType.None;

            // Print option for the line's order type; null when none is configured.
            OrderPrintOption printOption = null;

            // If there is an overreceiving bin, location, lot, or serial available then use the value for it if there isn't a value for the variable.

            if (string.IsNullOrWhiteSpace(overReceiveLocation))
            {
                // With no over-receive snapshot, the selected location's name is used; it may be
                // null.
                location = ReceiveLocation?.LocationName;
            }
            else
            {
                location = overReceiveLocation;
            }

            if (string.IsNullOrWhiteSpace(overReceiveBin))
            {
                // A null bin becomes empty text before it is passed on.
                bin = ReceiveBin ?? "";
            }
            else
            {
                bin = overReceiveBin;
            }

            if (string.IsNullOrWhiteSpace(overReceivedLotNumber))
            {
                lotNumber = LotNumber;
            }
            else
            {
                lotNumber = overReceivedLotNumber;
            }

            if (string.IsNullOrWhiteSpace(overReceivedExpirationDate))
            {
                expirationDate = ExpirationDate;
            }
            else
            {
                expirationDate = overReceivedExpirationDate;
            }

            if (string.IsNullOrWhiteSpace(overReceivedSerialNumber))
            {
                serialNumber = SerialNumber;
            }
            else
            {
                serialNumber = overReceivedSerialNumber;
            }

            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                // The location is looked up by name in the group; a name that is not there results
                // in a null location.
                operationLocation = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(location));
            }
            else
            {
                operationLocation = ApplicationCommon.WorkingLocation;
            }

            // Restock is recorded only while the restock controls are visible.
            if (ShowRestockControls)
            {
                if (RestockItem)
                {
                    restockType = ReceivingWorkflowCommon.RestockType.Restock;
                }
                else
                {
                    restockType = ReceivingWorkflowCommon.RestockType.NoRestock;
                }
            }

            // Lot and serial are trimmed so the stored keys match the trimmed values Receive
            // checks.
            lotNumber = lotNumber?.Trim();

            serialNumber = serialNumber?.Trim();

            // The license plate values are null, and pickable is false, when not receiving onto a
            // plate.
            ReceiveOperationModel receiveOperation = ReceivingWorkflowCommon.CreateOrUpdateReceiveOperation(currentReceivingLocation.UseOzReceivingBin,
                                                                                                            itemReceivingModel,
                                                                                                            SelectedInventoryStatus,
                                                                                                            SelectedUnitOfMeasure,
                                                                                                            operationLocation,
                                                                                                            bin,
                                                                                                            currentReceivingLocation.BinId,
                                                                                                            lotNumber,
                                                                                                            expirationDate,
                                                                                                            serialNumber,
                                                                                                            quantity,
                                                                                                            restockType,
                                                                                                            receivingLicensePlateData?.LicensePlateNumber,
                                                                                                            receivingLicensePlateData?.Memo,
                                                                                                            receivingLicensePlateData?.IsPickable ?? false);

            // Every operation becomes the last received item, so the print page defaults to the
            // most recent one.
            lastReceivedItem.ItemName = itemReceivingModel.InventoryItem.Name;
            lastReceivedItem.ReceiveOperation = receiveOperation;

            // Workflow printing needs the item not to be excluded from it, session settings with
            // printing enabled, and a print option for the order type.
            if (!itemReceivingModel.InventoryItem.IgnoreForWorkflowDrivenPrinting && 
                sessionWorkflowPrintingSettings != null && sessionWorkflowPrintingSettings.WorkflowPrintingEnabled)
            {
                switch (itemReceivingModel.OrderType)
                {
                    case OrderType.PurchaseOrder:
                        sessionWorkflowPrintingSettings.OrderPrintOptions.TryGetValue("PurchaseOrder", out printOption);
                        break;
                    case OrderType.ReturnAuthorization:
                        sessionWorkflowPrintingSettings.OrderPrintOptions.TryGetValue("ReturnAuthorization", out printOption);
                        break;
                    case OrderType.TransferOrder:
                        sessionWorkflowPrintingSettings.OrderPrintOptions.TryGetValue("TransferOrder", out printOption);
                        break;
                }

                // The option must have label printing enabled and point to a workflow option whose
                // event is "Item Receipt".
                if (printOption != null && printOption.LabelPrintEnabled)
                {
                    WorkflowPrintingOption workflowPrintingOption = 
                        configurationService.CompanyConfiguration.ReceivingConfiguration.WorkflowPrintingOptions.FirstOrDefault(x => x.OptionName.Equals(printOption.WorkflowOptionToPrint));

                    if (workflowPrintingOption != null && workflowPrintingOption.WorkflowEvent.Equals("Item Receipt"))
                    {
                        // A label template must exist and the current user must have chosen a
                        // printer; otherwise nothing is queued.
                        if (configurationService.CompanyConfiguration.PrintingConfiguration.LabelTemplates.TryGetValue(workflowPrintingOption.Label, 
                            out LabelTemplate templateToPrint) && configurationService.AppSettings.UserSelectedPrinters.ContainsKey(ApplicationCommon.CurrentUser))
                        {
                            // The matching order supplies order details for the label, or null
                            // when the order is not among the receiving orders.
                            OrderReceivingModel orderReceivingModel = orderReceivingModels.FirstOrDefault(x => x.OrderNumber == receiveOperation.OrderNumber);

                            // The print data covers this operation's quantity, not the total
                            // received for the line.
                            CreateWorkflowDrivenPrintEventData(ReceivingWorkflowCommon.GenerateItemWorkflowDrivenPrintData(itemReceivingModel.InventoryItem,
                                                                                                                           receiveOperation,
                                                                                                                           quantity,
                                                                                                                           workflowPrintingOption,
                                                                                                                           templateToPrint,
                                                                                                                           orderReceivingModel));
                        }
                    }
                }
            }
            // Only add new operations to the list if the operation isn't found in the list,
            // we don't want to add the same operation twice if it's an existing one
            if (!ReceiveOperations.Contains(receiveOperation))
            {
                // New operations appear at the end of the flat list that the operations page binds
                // to.
                ReceiveOperations.Add(receiveOperation);
            }

            // Lot dates are keyed by the trimmed lot. An existing lot's date is replaced only when
            // a date was entered.
            if (IsLotItem)
            {
                if (itemReceivingModel.ReceivedInventoryNumbers.ContainsKey(lotNumber))
                {
                    if (!string.IsNullOrWhiteSpace(ExpirationDate))
                    {
                        // DateTime.Parse uses the current culture and reads the ExpirationDate
                        // field, not the over-receive snapshot.
                        itemReceivingModel.ReceivedInventoryNumbers[lotNumber] = DateTime.Parse(ExpirationDate);
                    }
                }
                else
                {
                    // Just put something in to avoid unexpected errors, a default datetime just indicates an unknown date
                    // so the user isn't forced to supply a matching date if there isn't one provided.
                    if (!string.IsNullOrWhiteSpace(ExpirationDate))
                    {
                        itemReceivingModel.ReceivedInventoryNumbers.Add(lotNumber, DateTime.Parse(ExpirationDate));
                    }
                    else
                    {
                        itemReceivingModel.ReceivedInventoryNumbers.Add(lotNumber, new DateTime());
                    }
                }
            }

            // Serial keys carry a default date; this key set is what the duplicate check in
            // Receive reads.
            if (IsSerialItem)
            {
                if (!itemReceivingModel.ReceivedInventoryNumbers.ContainsKey(serialNumber))
                {
                    itemReceivingModel.ReceivedInventoryNumbers.Add(serialNumber, new DateTime());
                }
            }
        }

        /// <summary>
        /// Handles quantity left after all lines were filled. When the lines span more than one
        /// order and over receiving is enabled, it saves the current entry and opens the
        /// over-commit dialog so the user can share out the leftover; DialogClosed then passes the
        /// result to OverReceiveAssignment. Otherwise it books the leftover on the first line.
        /// </summary>
        private async void OverReceiveItem(double quantityLeft)
        {
            // Distinct order numbers across the lines.
            var ordersOnReceivingTransaction = new List<string>();

            // Check to see if they are receiving from more than one order
            bool foundOrderToAssignTo = false;

            // A single line cannot span orders, so the dialog is needed only when there are
            // several lines with different order numbers. For example, PO1 and PO1 book directly,
            // while PO1 and PO2 open the dialog.
            if (itemReceivingModels.Count > 1)
            {
                foreach (ItemReceivingModel itemModel in itemReceivingModels)
                {
                    if (!ordersOnReceivingTransaction.Contains(itemModel.OrderNumber))
                    {
                        ordersOnReceivingTransaction.Add(itemModel.OrderNumber);
                    }
                }

                if (ordersOnReceivingTransaction.Count > 1)
                {
                    foundOrderToAssignTo = true;
                }
                else
                {
                    foundOrderToAssignTo = false;
                }
            }
            else
            {
                foundOrderToAssignTo = false;
            }

            // Nothing is booked when over receiving is disabled.
            if (configurationService.CompanyConfiguration.ReceivingConfiguration.AllowOverReceiving)
            {
                if (foundOrderToAssignTo)
                {
                    // Save over receive variables for later, we need to assign these to the first receive they do after picking a order to assign
                    // the remaining quantity to.
                    overReceiveLocation = ReceiveLocation?.LocationName;

                    // The snapshot overrides the live fields in UpdateReceivingOperations when the
                    // assignment arrives.
                    overReceiveBin = ReceiveBin;

                    overReceivedLotNumber = LotNumber;

                    overReceivedExpirationDate = ExpirationDate;

                    overReceivedSerialNumber = SerialNumber;

                    currentLocation = ReceiveLocation?.LocationName;

                    // The dialog receives the receiving type, the order numbers and the leftover
                    // quantity to share.
                    var parameters = new DialogParameters
                    {
                        { "OverCommitType", ApplicationCommon.OverCommitType.Receiving },
                        { "OverCommitOrders", ordersOnReceivingTransaction },
                        { "OverCommitQuantity", quantityLeft },
                    };

                    ShowDialog(nameof(OverCommitQuantityDialog), parameters);
                }
                else
                {
                    // Without the dialog, the leftover goes to the first line.
                    ItemReceivingModel itemModel = itemReceivingModels.First();

                    messageService.Show("Item Received");

                    if (itemModel != null)
                    {
                        if (IsNonSerialItem)
                        {
                            if (selectedUnitOfMeasure != null)
                            {
                                // The units are compared by conversion rate, not by ID. When the
                                // rates differ, the leftover is converted into the line's unit;
                                // equal rates add it directly. Only Received grows, and Remaining
                                // stays as it is.
                                if (selectedUnitOfMeasure.ConversionRate != itemModel.LineItemUnitOfMeasure.ConversionRate)
                                {
                                    itemModel.Received = Math.Round(itemModel.Received, configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision) +
                                        Math.Round(ApplicationCommon.CalculateUOMQty(quantityLeft, itemModel.LineItemUnitOfMeasure,
                                        selectedUnitOfMeasure), configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision);
                                }
                                else
                                {
                                    itemModel.Received += quantityLeft;
                                }
                            }
                            else
                            {
                                itemModel.Received += quantityLeft;
                            }
                        }
                        else
                        {
                            // A serial item adds one unit.
                            itemModel.Received += 1;
                        }

                        // The operation records the leftover in the entered unit, or 1 for a
                        // serial.
                        if (IsNonSerialItem)
                        {
                            UpdateReceivingOperations(itemModel, quantityLeft);
                        }
                        else
                        {
                            UpdateReceivingOperations(itemModel, 1);
                        }

                        // The totals method is chosen by whether the first line has a unit of
                        // measure.
                        if (itemModel.LineItemUnitOfMeasure == null)
                        {
                            UpdateUIQuantities();
                        }
                        else
                        {
                            UpdateUIQuantitiesForUnitOfMeasure();
                        }

                        if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
                        {
                            Task.Run(() =>
                            {
                                foreach (ItemReceivingModel item in itemReceivingModels)
                                {
                                    loggingService.LogDebugEvent(nameof(ItemReceivingPageViewModel),
                                                                 "Quantities for item " + item.InventoryItem.Name + " from order " + item.OrderNumber +
                                                                 " after over receiving the item. Received: " + item.Received + " Remaining: " + item.Remaining,
                                                                 ApplicationCommon.MajorDebugLogEvent);
                                }
                            });
                        }

                        // Queued workflow prints run after the totals are updated.
                        if (workflowDrivenPrintData.Count > 0)
                        {
                            processingWorkflowDrivenPrintData = true;

                            await GetUserDataForPrintEvent(workflowDrivenPrintData.FirstOrDefault());

                            ExecuteWorkflowDrivenPrint();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Books the amounts chosen in the over-commit dialog, keyed by order number, on the first
        /// line of each order. Amounts of zero and unknown orders are skipped. Each amount is added
        /// to Received, with a unit conversion when the conversion rates differ, and recorded as an
        /// operation.
        /// </summary>
        private async void OverReceiveAssignment(Dictionary<string, double> assignments)
        {
            ItemReceivingModel itemModel;

            foreach (KeyValuePair<string, double> pair in assignments)
            {
                if (pair.Value > 0)
                {
                    // Only the first line with that order number takes the amount, even if the
                    // order has several lines for the item.
                    itemModel = itemReceivingModels.FirstOrDefault(x => x.OrderNumber.Equals(pair.Key));

                    if (itemModel != null)
                    {
                        if (IsNonSerialItem)
                        {
                            if (selectedUnitOfMeasure != null)
                            {
                                // Conversion follows the same rate comparison as OverReceiveItem.
                                if (selectedUnitOfMeasure.ConversionRate != itemModel.LineItemUnitOfMeasure.ConversionRate)
                                {
                                    itemModel.Received = Math.Round(itemModel.Received, configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision) +
                                        Math.Round(ApplicationCommon.CalculateUOMQty(pair.Value, itemModel.LineItemUnitOfMeasure,
                                        selectedUnitOfMeasure), configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision);
                                }
                                else
                                {
                                    itemModel.Received += pair.Value;
                                }
                            }
                            else
                            {
                                itemModel.Received += pair.Value;
                            }
                        }
                        else
                        {
                            // A serial item adds one unit per assigned order, whatever the amount.
                            itemModel.Received += 1;
                        }

                        if (IsNonSerialItem)
                        {
                            UpdateReceivingOperations(itemModel, pair.Value);
                        }
                        else
                        {
                            UpdateReceivingOperations(itemModel, 1);
                        }
                    }
                }
            }

            // Totals are recomputed once after every assignment has been booked.
            if (itemReceivingModels[0].LineItemUnitOfMeasure == null)
            {
                UpdateUIQuantities();
            }
            else
            {
                UpdateUIQuantitiesForUnitOfMeasure();
            }

            if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
            {
                Task.Run(() =>
                {
                    foreach (ItemReceivingModel item in itemReceivingModels)
                    {
                        loggingService.LogDebugEvent(nameof(ItemReceivingPageViewModel),
                                                     "Quantities for item " + item.InventoryItem.Name + " from order " + item.OrderNumber +
                                                     " after over receiving the item. Received: " + item.Received + " Remaining: " + item.Remaining,
                                                     ApplicationCommon.MajorDebugLogEvent);
                    }
                });
            }

            // Any print data queued by the operations above is handled last.
            if (workflowDrivenPrintData.Count > 0)
            {
                processingWorkflowDrivenPrintData = true;

                await GetUserDataForPrintEvent(workflowDrivenPrintData.FirstOrDefault());

                ExecuteWorkflowDrivenPrint();
            }
        }

        /// <summary>
        /// Loads the selected operation back into the entry fields for correction. It first removes
        /// the operation from the flat list and from its line, then reloads location, bin,
        /// quantity, lot, date, serial, unit and status. Operations from another license plate, a
        /// plate when not receiving to one, or a different staging bin are refused.
        /// </summary>
        private async void EditReceiveOperation()
        {
            string serialOrLotNumber = "";

            if (SelectedOperation != null)
            {
                // Don't allow editing of receive operations made to a license plate
                if (IsReceivingtoLP)
                {
                    // While receiving onto a plate, only operations made on the same plate can be
                    // edited.
                    if (SelectedOperation.LicensePlateNumber != receivingLicensePlateData.LicensePlateNumber)
                    {
                        await ShowAlertDialog("Cannot Edit Operation", "This operation cannot be edited because it was created using a different license plate.", "OK");

                        return;
                    }
                }
                else
                {
                    // Don't allow editing of receive operations made to a license plate
                    if (SelectedOperation.ReceiveToLicensePlate)
                    {
                        // Without a plate, operations made on any plate are refused.
                        await ShowAlertDialog("Cannot Edit Operation", "This operation cannot be edited because it was created using a license plate.", "OK");

                        return;
                    }

                    // Don't allow editing of operations made to a different staging bin.
                    if (receivingOperation == ApplicationCommon.ReceivingOperation.ToStaging && SelectedOperation.Bin != ReceiveBin)
                    {
                        // For staging, the operation's bin must match the current staging bin.
                        await ShowAlertDialog("Cannot Edit Operation", "This operation cannot be edited because it was created using a different staging bin.", "OK");

                        return;
                    }
                }

                ApplicationCommon.LogAppCenterEvent("OperationEdit", new Dictionary<string, string> { { "Workflow", "Receiving" } });

                // Returns to the entry controls so the loaded values can be changed and received
                // again.
                ShowOperationList = false;

                ShowDataCollectionControls = true;

                // The lot or serial is passed to the removal so the line's record of that number
                // can be updated.
                if (IsLotItem)
                {
                    serialOrLotNumber = SelectedOperation.LotNumber;
                }
                else if (IsSerialItem)
                {
                    serialOrLotNumber = SelectedOperation.SerialNumber;
                }

                // Removed from the flat list first; the line's own list is then searched for the
                // same operation.
                ReceiveOperations.Remove(SelectedOperation);

                foreach (ItemReceivingModel itemModel in itemReceivingModels)
                {
                    if (itemModel.ReceiveOperations.Contains(SelectedOperation))
                    {
                        // ReceivingWorkflowCommon.RemoveReceivingOperation handles the line's
                        // bookkeeping, and only the first line holding the operation is affected.
                        ReceivingWorkflowCommon.RemoveReceivingOperation(serialOrLotNumber, itemModel, SelectedOperation, configurationService, loggingService);

                        break;
                    }
                }

                // Totals are recomputed before the fields are reloaded, so the open quantity
                // already includes the removed amount.
                if (itemReceivingModels[0].LineItemUnitOfMeasure == null)
                {
                    UpdateUIQuantities();
                }
                else
                {
                    UpdateUIQuantitiesForUnitOfMeasure();
                }

                // The location setter runs its staging-bin and suggestion logic; the bin is set
                // afterwards so the operation's own bin wins.
                ReceiveLocation = SelectedOperation.ReceiveLocation;

                ReceiveBin = SelectedOperation.Bin;

                // The quantity is restored in the operation's unit.
                quantityToReceive = SelectedOperation.Quantity;

                LotNumber = SelectedOperation.LotNumber;

                ExpirationDate = SelectedOperation.ExpirationDate;

                SerialNumber = SelectedOperation.SerialNumber;

                // The field is set directly, so the totals are not recalculated in the operation's
                // unit; the notification below updates the picker.
                selectedUnitOfMeasure = SelectedOperation.UnitOfMeasure;

                // The status setter may move focus to the next empty field.
                SelectedInventoryStatus = SelectedOperation.InventoryStatus;

                // Every reloaded field is raised, because most of them were set without
                // notification.
                RaisePropertyChanged(nameof(ShowOperationList));

                RaisePropertyChanged(nameof(ShowDataCollectionControls));

                RaisePropertyChanged(nameof(ReceiveLocation));

                RaisePropertyChanged(nameof(ReceiveBin));

                RaisePropertyChanged(nameof(QuantityToReceive));

                RaisePropertyChanged(nameof(LotNumber));

                RaisePropertyChanged(nameof(ExpirationDate));

                RaisePropertyChanged(nameof(SelectedUnitOfMeasure));

                RaisePropertyChanged(nameof(SerialNumber));

                RaisePropertyChanged(nameof(SelectedInventoryStatus));

                ReceiveRemainingCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Deletes the selected operation without reloading it. It logs the delete, removes the
        /// operation from the flat list and its line, and recomputes totals. There are no license
        /// plate or staging checks, unlike editing.
        /// </summary>
        private void RemoveReceiveOperation()
        {
            string serialOrLotNumber = "";

            if (SelectedOperation != null)
            {
                ApplicationCommon.LogAppCenterEvent("OperationDelete", new Dictionary<string, string> { { "Workflow", "Receiving" } });

                if (IsLotItem)
                {
                    serialOrLotNumber = SelectedOperation.LotNumber;
                }
                else if (IsSerialItem)
                {
                    serialOrLotNumber = SelectedOperation.SerialNumber;
                }

                ReceiveOperations.Remove(SelectedOperation);

                foreach (ItemReceivingModel itemModel in itemReceivingModels)
                {
                    if (itemModel.ReceiveOperations.Contains(SelectedOperation))
                    {
                        ReceivingWorkflowCommon.RemoveReceivingOperation(serialOrLotNumber, itemModel, SelectedOperation, configurationService, loggingService);

                        break;
                    }
                }

                if (itemReceivingModels[0].LineItemUnitOfMeasure == null)
                {
                    UpdateUIQuantities();
                }
                else
                {
                    UpdateUIQuantitiesForUnitOfMeasure();
                }

                ReceiveRemainingCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Handles three kinds of dialog results: over-commit assignments, a skip reason, and a
        /// camera scan. The scan check runs independently of the other two.
        /// </summary>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            // The over-commit dialog returns order-number-to-quantity assignments, which are
            // booked on the matching lines.
            if (result.Parameters.TryGetValue("OverCommitQuantityDialogClosed", out Dictionary<string, double> assignments))
            {
                OverReceiveAssignment(assignments);
            }
            else
            {
                // A skip reason is stored with the item and suggested bin on the first line, then
                // logged as a skipped suggestion.
                if (result.Parameters.TryGetValue("SelectedReason", out string selectedReason))
                {
                    itemReceivingModels.First().SkipReasonList.Add((ItemName, suggestedBinName, selectedReason));

                    ApplicationCommon.LogAppCenterEvent("SuggestionSkipped",
                                                        new Dictionary<string, string>
                                                        {
                                                            { "Workflow", "Receiving" },
                                                            { "Item", ItemName },
                                                            { "Reason", selectedReason }
                                                        });
                }
            }
            // Camera scans arrive as dialog results and are handled like hardware scans.
            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                BarcodeScanData barcodeScanData = GetCameraScanResults(result);

                if (barcodeScanData != null)
                {
                    BarcodeScanned(barcodeScanData);
                }
            }
        }

        // The page's viewmodel figures out which entry the scanned data belongs in.
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            // Works out which field the scanned data belongs to. Scans are ignored while any
            // dialog is shown. Button-trigger barcodes are handled first, and the field changes
            // run on the main thread. Once every required field is filled, the scan may start
            // Receive, depending on the scanning mode, over receiving, status selection and the
            // open quantity.
            if (DialogShown || pageDialogShown)
            {
                return;
            }

            // A scan can stand for a button press; "Complete" runs Receive, and every other
            // trigger event is swallowed.
            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out string scanEvent))
            {
                if (scanEvent == "Complete")
                {
                    Receive();
                }

                return;
            }

            // Only set the control with focus if the barcode scan will be setting the control focus,
            // if not, the user may have just tapped on the control that should have focus already.
            if (barcodeScanData.UseSourceControlID)
            {
                // The scanner says which control the scan came from, so the data is routed to that
                // control.
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            // Field updates and focus requests run on the main thread because the view binds to
            // them.
            Device.BeginInvokeOnMainThread(() =>
            {
                string itemId, lot, expiration, serial;

                // Handle multi part info if it exists
                if (barcodeScanData.MultiPartData != null)
                {
                    // Multi-part barcodes carry separate pieces. Lot, date and serial fill empty
                    // fields here, and the pieces also feed the switch below.
                    itemId = barcodeScanData.MultiPartData.ItemIdentifier;

                    lot = barcodeScanData.MultiPartData.LotNumber;

                    expiration = barcodeScanData.MultiPartData.ExpirationDate;

                    serial = barcodeScanData.MultiPartData.SerialNumber;

                    // If a value is already present, don't overwrite it.
                    if (IsLotItem)
                    {
                        if (string.IsNullOrWhiteSpace(LotNumber) && !string.IsNullOrWhiteSpace(barcodeScanData.MultiPartData.LotNumber))
                        {
                            LotNumber = barcodeScanData.MultiPartData.LotNumber;

                            RaisePropertyChanged(nameof(LotNumber));
                        }

                        if (string.IsNullOrWhiteSpace(ExpirationDate) && !string.IsNullOrWhiteSpace(barcodeScanData.MultiPartData.ExpirationDate))
                        {
                            ExpirationDate = barcodeScanData.MultiPartData.ExpirationDate;

                            // A scanned date counts as entered, so focus does not return to the
                            // date field.
                            skipExpirationDateFocus = true;

                            RaisePropertyChanged(nameof(ExpirationDate));
                        }
                    }
                    else if (IsSerialItem)
                    {
                        if (!string.IsNullOrWhiteSpace(barcodeScanData.MultiPartData.SerialNumber) && string.IsNullOrWhiteSpace(SerialNumber))
                        {
                            SerialNumber = barcodeScanData.MultiPartData.SerialNumber;

                            RaisePropertyChanged(nameof(SerialNumber));
                        }
                    }
                }
                else
                {
                    // A plain barcode is offered unchanged as the item, lot, date and serial
                    // candidate.
                    itemId = barcodeScanData.BarcodeData;

                    lot = barcodeScanData.BarcodeData;

                    expiration = barcodeScanData.BarcodeData;

                    serial = barcodeScanData.BarcodeData;
                }

                // Update the control the scan was scanned into if it is a different control than what the scan data indicates so it will get placed in the correct one.
                // Only update the controls if the data scanned isn't the same as what the control has in it already.
                switch (controlWithFocus)
                {
                    // The bin control always takes the raw barcode text.
                    case 1:
                        ReceiveBin = barcodeScanData.BarcodeData;

                        RaisePropertyChanged(nameof(ReceiveBin));

                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, false));

                        break;
                    case 3:
                        // Lot, date and serial are only replaced when the value differs, with
                        // focus staying on the control.
                        if (LotNumber != lot)
                        {
                            LotNumber = lot;

                            RaisePropertyChanged(nameof(LotNumber));

                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, false));
                        }

                        break;
                    case 4:
                        if (ExpirationDate != expiration)
                        {
                            ExpirationDate = expiration;

                            skipExpirationDateFocus = true;

                            RaisePropertyChanged(nameof(ExpirationDate));

                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((4, false));
                        }

                        break;
                    case 5:
                        if (SerialNumber != serial)
                        {
                            SerialNumber = serial;

                            RaisePropertyChanged(nameof(SerialNumber));

                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((5, false));
                        }

                        break;
                    // A scan into the quantity control is parsed as a number; text that is not a
                    // number becomes 0, which shows as empty.
                    case 6:
                        if (!double.TryParse(barcodeScanData.BarcodeData, out quantityToReceive))
                        {
                            quantityToReceive = 0;
                        }

                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((6, false));

                        RaisePropertyChanged(nameof(QuantityToReceive));

                        break;
                }

                // After all the entry fields are scanned into and the page still has focus, see if any scanning mode can be executed to save the user a tap of
                // a button here or there on the page.
                if (!SetControlFocus())
                {
                    // If the save steps from scanning mode are enabled, use the fields to determine if Receive should be executed.
                    if (configurationService.CompanyConfiguration.ReceivingConfiguration.ScanningMode == ReceivingConfiguration.FastScanScanningMode)
                    {
                        // In fast scan mode, a non-serial item receives only when the barcode
                        // identifies the item, the line, or the alternate lookup, or when it
                        // matches the lot that was entered. For example, scanning the item UPC
                        // with quantity preset to 1 receives one unit per scan.
                        if (IsNonSerialItem)
                        {
                            // For an item to be received from a single scan the item or line UPC should have been scanned, or the lot number in the case of a lot item
                            // and we must be able to receive either the scanned quantity or we must be able to over receive.
                            if (ApplicationCommon.ValidateInventoryItemBarcodeScan(itemId,
                                                                                   itemReceivingModels[0].LocationID,
                                                                                   itemReceivingModels[0].InventoryItem,
                                                                                   alternateLookup) ||
                                LotNumber == lot)
                            {
                                // Receiving then also needs over receiving enabled or quantity
                                // still open, and a selected status when statuses are enabled.
                                if (configurationService.CompanyConfiguration.ReceivingConfiguration.AllowOverReceiving)
                                {
                                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                    {
                                        if (SelectedInventoryStatus != null)
                                        {
                                            Receive();
                                        }
                                    }
                                    else
                                    {
                                        Receive();
                                    }
                                }
                                else if (quantityRemaining > 0)
                                {
                                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                    {
                                        if (SelectedInventoryStatus != null)
                                        {
                                            Receive();
                                        }
                                    }
                                    else
                                    {
                                        Receive();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Serial items in fast scan skip the barcode identity check; the
                            // serial was already placed above.
                            if (configurationService.CompanyConfiguration.ReceivingConfiguration.AllowOverReceiving)
                            {
                                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                {
                                    if (SelectedInventoryStatus != null)
                                    {
                                        Receive();
                                    }
                                }
                                else
                                {
                                    Receive();
                                }
                            }
                            else if (quantityRemaining > 0)
                            {
                                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                {
                                    if (SelectedInventoryStatus != null)
                                    {
                                        Receive();
                                    }
                                }
                                else
                                {
                                    Receive();
                                }
                            }
                        }
                    }
                    else if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                    {
                        // In other modes with statuses enabled, a selected status is required
                        // before the automatic receive.
                        if (SelectedInventoryStatus != null)
                        {
                            if (configurationService.CompanyConfiguration.ReceivingConfiguration.AllowOverReceiving)
                            {
                                Receive();
                            }
                            else if (quantityRemaining > 0)
                            {
                                Receive();
                            }
                        }
                    }
                    else
                    {
                        // Without statuses, only over receiving or open quantity is needed.
                        if (configurationService.CompanyConfiguration.ReceivingConfiguration.AllowOverReceiving)
                        {
                            Receive();
                        }
                        else if (quantityRemaining > 0)
                        {
                            Receive();
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Tracks focus from view events, where Item1 is the control ID and Item2 tells whether the
        /// control gained focus.
        /// </summary>
        private void ControlFocused((int, bool) eventData)
        {
            if (eventData.Item2)
            {
                controlWithFocus = eventData.Item1;
            }
            else
            {
                // Losing focus leaves no tracked control, so a scan without a source control
                // changes no field.
                controlWithFocus = -1;

                // If expiration date, is unfocused, set the skip expiration date check so we don't get stuck forever in a loop
                // in SetControlFocus().
                if (eventData.Item1 == 4)
                {
                    skipExpirationDateFocus = true;
                }
            }
        }

        /// <summary>
        /// Called when the user completes entry in a control. It records that control and tries an
        /// automatic receive once SetControlFocus finds nothing left to fill.
        /// </summary>
        private void ControlEntryComplete(int controlID)
        {
            controlWithFocus = controlID;

            // If expiration date entry is complete with the tap of a button then set the skip expiration date check.
            if (controlID == 4)
            {
                // Completing the date field stops further requests to focus it.
                skipExpirationDateFocus = true;
            }

            // After all the entry fields are filled in and the page still has focus, try to receive to save the user a tap of
            // a button here or there on the page.
            if (!SetControlFocus())
            {
                // The conditions for automatic receiving match the non-fast-scan branch of
                // BarcodeScanned.
                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                {
                    if (SelectedInventoryStatus != null)
                    {
                        if (configurationService.CompanyConfiguration.ReceivingConfiguration.AllowOverReceiving)
                        {
                            Receive();
                        }
                        else if (quantityRemaining > 0)
                        {
                            Receive();
                        }
                    }
                }
                else
                {
                    if (configurationService.CompanyConfiguration.ReceivingConfiguration.AllowOverReceiving)
                    {
                        Receive();
                    }
                    else if (quantityRemaining > 0)
                    {
                        Receive();
                    }
                }
            }
        }

        /// <summary>
        /// Requests focus on the first missing required field and returns true, or returns false
        /// when everything is filled. The order is bin (ToBin binned receiving without a plate),
        /// inventory status (changeable picker with none selected), lot, expiration date (shown and
        /// not skipped), serial, then quantity. For example, a lot item with a lot but no date
        /// focuses control 4 and returns true.
        /// </summary>
        public bool SetControlFocus()
        {
            bool focusSet = false;

            // The bin is requested only for ToBin receiving of binned items without a license
            // plate.
            if (receivingOperation == ApplicationCommon.ReceivingOperation.ToBin &&
                    itemReceivingModels.First().InventoryItem.IsBinnedItem && !IsReceivingtoLP)
            {
                if (string.IsNullOrWhiteSpace(ReceiveBin))
                {
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));

                    focusSet = true;
                }
            }

            if (!focusSet)
            {
                // The status is requested only when it is shown, can be changed, and has no
                // selection.
                if (HasInventoryStatus)
                {
                    if (CanSetInventoryStatus)
                    {
                        if (SelectedInventoryStatus == null)
                        {
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));

                            focusSet = true;
                        }
                    }
                }
            }

            if (!focusSet)
            {
                if (IsLotItem)
                {
                    if (string.IsNullOrWhiteSpace(LotNumber))
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));

                        focusSet = true;
                    }
                    else
                    {
                        // The date is requested only while it is shown and has not been skipped by
                        // a scan, loss of focus or completed entry.
                        if (ShowExpirationDate && !skipExpirationDateFocus)
                        {
                            if (string.IsNullOrWhiteSpace(ExpirationDate))
                            {
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((4, true));

                                focusSet = true;
                            }
                        }
                    }
                }
                else if (IsSerialItem)
                {
                    if (string.IsNullOrWhiteSpace(SerialNumber))
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((5, true));

                        focusSet = true;
                    }
                }
            }

            if (!focusSet)
            {
                // Only non-serial items need a typed quantity; an empty or zero quantity counts as
                // missing.
                if (IsNonSerialItem)
                {
                    // If the space is blank we need to indicate that a value is required.
                    if (string.IsNullOrWhiteSpace(QuantityToReceive))
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((6, true));

                        focusSet = true;
                    }
                }
            }

            // False tells the callers every required field is filled, so they may try an automatic
            // receive.
            return focusSet;
        }

        /// <summary>
        /// After a reconnect, runs Receive again if bin validation was interrupted by a closed
        /// connection, using whatever values are in the fields at that moment.
        /// </summary>
        private void ServerReconnect()
        {
            if (lastServerOperation == ServerOperation.BinValidation)
            {
                Receive();

                // Reset after Receive returns or reaches its first await, so a single reconnect
                // triggers one retry.
                lastServerOperation = ServerOperation.None;
            }
        }

        /// <summary>
        /// Loads the page state from navigation parameters. Order matters: the item lines come
        /// first because nearly everything after reads their first element. Then come the receiving
        /// location and operation, the license plate, item locations, walk route, statuses, print
        /// settings, parsed barcode data, unit and suggestion setup, the quantity preset, and
        /// finally notifications. "ItemsToReceive" must be present and non-empty.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            skipExpirationDateFocus = false;

            // The receipt record updated by every operation; it must be supplied.
            parameters.TryGetValue("LastReceivedItem", out lastReceivedItem);

            if (parameters.TryGetValue("ReceivableOrdersToReceive", out List<OrderReceivingModel> ordersForReceiving))
            {
                orderReceivingModels = ordersForReceiving;
            }
            else
            {
                // Orders are optional and only feed label data.
                orderReceivingModels = new List<OrderReceivingModel>();
            }

            parameters.TryGetValue("AlternateLookup", out alternateLookup);

            if (parameters.TryGetValue("ItemsToReceive", out List<ItemReceivingModel> itemsToReceive))
            {
                itemReceivingModels = itemsToReceive;

                // Name and description come from the first line, since every line is for the same
                // item.
                ItemName = itemReceivingModels.First().InventoryItem.Name;

                ItemDescription = itemReceivingModels.First().InventoryItem.Description;

                // Show the item image if there is one.
                (ImageSource itemSource, int imageWidth, int imageHeight) = ApplicationCommon.GetImageSourceFromInventoryItem(itemReceivingModels.First().InventoryItem, loggingService);

                // Without an image, the image stays hidden and the toggle does nothing.
                if (itemSource != null)
                {
                    ItemImageSource = itemSource;

                    ItemImageWidth = imageWidth;

                    ItemImageHeight = imageHeight;

                    ImageVisible = true;
                }
                else
                {
                    ImageVisible = false;
                }

                IsLotItem = itemReceivingModels.First().InventoryItem.IsLotItem;

                // Lot items start with the date visible; UpdateReceivingSuggestion may hide it
                // later.
                ShowExpirationDate = IsLotItem;

                IsSerialItem = itemReceivingModels.First().InventoryItem.IsSerialItem;

                // Binned items show bin controls by default; the receiving operation and license
                // plate settings below may change this.
                ShowBinControls = itemReceivingModels.First().InventoryItem.IsBinnedItem;

                if (IsSerialItem)
                {
                    IsNonSerialItem = false;
                }
                else
                {
                    IsNonSerialItem = true;
                }

                // Items with units of measure get a picker; items without them use plain quantity
                // totals.
                if (itemReceivingModels.First().InventoryItem.AvailableUnitOfMeasures.Count > 0)
                {
                    AvailableUnitsOfMeasure = new List<UnitOfMeasure>();

                    HasUnitOfMeasure = true;

                    // If all items are transfer order items, use the line item unit of measure.
                    if (itemReceivingModels.All(x => x.OrderType == OrderType.TransferOrder))
                    {
                        // Transfer orders are received only in the line's unit, with the picker
                        // locked.
                        CanSelectUnitOfMeasure = false;

                        if (itemReceivingModels.First().LineItemUnitOfMeasure != null)
                        {
                            AvailableUnitsOfMeasure.Add(itemReceivingModels.First().LineItemUnitOfMeasure);

                            // The field is set directly, so no total is computed here.
                            selectedUnitOfMeasure = AvailableUnitsOfMeasure.First();
                        }
                    }
                    else
                    {
                        AvailableUnitsOfMeasure = itemReceivingModels.First().InventoryItem.AvailableUnitOfMeasures;

                        // Without an alternate lookup, non-serial items start on the line's unit,
                        // matched by ID and parent unit type, and may change it.
                        if (alternateLookup == null)
                        {
                            if (IsNonSerialItem)
                            {
                                CanSelectUnitOfMeasure = true;

                                foreach (UnitOfMeasure unitOfMeasure in AvailableUnitsOfMeasure)
                                {
                                    if (unitOfMeasure.InternalID == itemReceivingModels.First().LineItemUnitOfMeasure.InternalID &&
                                        unitOfMeasure.ParentUnitType == itemReceivingModels.First().LineItemUnitOfMeasure.ParentUnitType)
                                    {
                                        selectedUnitOfMeasure = unitOfMeasure;
                                    }
                                }
                            }
                            else
                            {
                                // Serial items are locked to the base unit.
                                CanSelectUnitOfMeasure = false;

                                foreach (UnitOfMeasure unitOfMeasure in AvailableUnitsOfMeasure)
                                {
                                    if (unitOfMeasure.IsBaseUnit)
                                    {
                                        selectedUnitOfMeasure = unitOfMeasure;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With an alternate lookup, the lookup's unit is preselected, and only
                            // non-serial items can change it.
                            if (IsNonSerialItem)
                            {
                                CanSelectUnitOfMeasure = true;
                            }
                            else
                            {
                                CanSelectUnitOfMeasure = false;
                            }

                            foreach (UnitOfMeasure unitOfMeasure in AvailableUnitsOfMeasure)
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
                else
                {
                    // Without units, totals are summed from the lines here. The fields start at
                    // zero on a new view model.
                    HasUnitOfMeasure = false;

                    foreach (ItemReceivingModel itemModel in itemReceivingModels)
                    {
                        quantityReceived += itemModel.Received;

                        quantityRemaining += itemModel.Remaining;
                    }

                    QuantityReceived = quantityReceived.ToString();

                    QuantityRemaining = quantityRemaining.ToString();
                }

                // Operations already made on these lines appear in the list, so earlier work can
                // be edited or removed.
                foreach (ItemReceivingModel itemModel in itemReceivingModels)
                {
                    foreach (ReceiveOperationModel receiveOperationModel in itemModel.ReceiveOperations)
                    {
                        ReceiveOperations.Add(receiveOperationModel);
                    }
                }
            }

            // Location and operation setup runs only when both parameters are given; later code
            // relies on currentReceivingLocation being set.
            if (parameters.TryGetValue("CurrentReceivingLocation", out CurrentReceivingLocation receivingLocation) &&
                parameters.TryGetValue("ReceivingOperation", out receivingOperation))
            {
                currentReceivingLocation = receivingLocation;

                if (AvailableLocations != null)
                {
                    // With a location group, the first line's location must be in
                    // AvailableLocations, since First throws otherwise.
                    currentReceivingLocation.Location = AvailableLocations.First(l => l.InternalID == itemReceivingModels.First().LocationID);
                }
                else
                {
                    currentReceivingLocation.Location = ApplicationCommon.WorkingLocation;
                }

                // The field is set directly so the setter's staging-bin lookup does not run yet.
                receiveLocation = currentReceivingLocation.Location;

                ReceiveBin = currentReceivingLocation.Bin;

                switch (receivingOperation)
                {
                    // Bin receiving always starts with a blank bin that must be scanned or typed.
                    case ApplicationCommon.ReceivingOperation.ToBin:
                        CanEnterBin = true;

                        ShowBinControls = true;

                        currentReceivingLocation.UseOzReceivingBin = false;

                        //Always set receiving bin to empty when receiving to a 'Bin'
                        ReceiveBin = "";

                        break;
                    // Staging either uses the Oz receiving bin and hides the bin controls, or uses
                    // the configured staging bin and bin ID of the current location.
                    case ApplicationCommon.ReceivingOperation.ToStaging:
                        CanEnterBin = false;

                        currentReceivingLocation.UseOzReceivingBin = configurationService.AppSettings.Receiving.UseOzReceivingBin;

                        if (currentReceivingLocation.UseOzReceivingBin)
                        {
                            ReceiveBin = "Oz Receiving Bin";

                            ShowBinControls = false;
                        }
                        else
                        {
                            // A location without a staging entry leaves the bin taken from the
                            // receiving context.
                            StagingLocation stagingLocation = configurationService.AppSettings.StagingLocations.FirstOrDefault(l => l.LocationName == receiveLocation.LocationName);

                            if (stagingLocation != null)
                            {
                                ReceiveBin = stagingLocation.StagingBin;

                                currentReceivingLocation.BinId = stagingLocation.StagingBinId;

                                ShowBinControls = true;
                            }

                            // Remove the locations that don't have staging bins.
                            if (AvailableLocations != null)
                            {
                                // Locations without a staging bin are removed so the picker's
                                // setter always finds a staging bin. The loop runs over a copy,
                                // which allows removal from the list.
                                List<Location> modifiedLocations = new List<Location>(AvailableLocations);

                                modifiedLocations.ToList().ForEach(l =>
                                {
                                    var sLoc = configurationService.AppSettings.StagingLocations.FirstOrDefault(sl => sl.LocationName == l.LocationName);

                                    if (sLoc == null || string.IsNullOrWhiteSpace(sLoc.StagingBin))
                                    {
                                        modifiedLocations.Remove(l);
                                    }
                                });

                                AvailableLocations = modifiedLocations;
                            }
                        }

                        break;
                }

                // If the item being received is on a transfer order, only allow receiving the item to the receiving or transfer location we are in.
                if (itemReceivingModels.All(x => x.OrderType == OrderType.TransferOrder) ||
                    configurationService.CompanyConfiguration.ReceivingConfiguration.ReceiveToLineItemLocation)
                {
                    // Transfer orders and line-location receiving lock the location; the picker is
                    // shown only when there is a group.
                    if (AvailableLocations != null)
                    {
                        ShowLocations = true;
                    }
                    else
                    {
                        ShowLocations = false;
                    }

                    CanChangeLocation = false;
                }
                else if (AvailableLocations != null)
                {
                    // Otherwise a group allows choosing any location in it.
                    ShowLocations = true;

                    CanChangeLocation = true;
                }
                else
                {
                    ShowLocations = false;

                    CanChangeLocation = false;
                }
            }

            if (parameters.TryGetValue("OrderReceiveToLP", out bool orderReceiveToLP))
            {
                // The plate flag may be turned off below for non-binned items.
                IsReceivingtoLP = orderReceiveToLP;
            }

            // Bins and license plates are not supported with non binned items
            if (!itemReceivingModels.First().InventoryItem.IsBinnedItem)
            {
                // This forces plate receiving and bin controls off for non-binned items, whatever
                // the parameters said.
                IsReceivingtoLP = false;
                ShowBinControls = false;
            }

            if (IsReceivingtoLP)
            {
                // Plate details apply only when a plate number is present.
                if (parameters.TryGetValue("ReceivingLicensePlateData", out ReceivingLicensePlateData licensePlateData))
                {
                    receivingLicensePlateData = licensePlateData;

                    // Since we have a license plate, we don't need the bin for the final receive location.
                    if (!string.IsNullOrWhiteSpace(receivingLicensePlateData.LicensePlateNumber))
                    {
                        LicensePlateNumber = receivingLicensePlateData.LicensePlateNumber;

                        // The bin comes from the receiving context and cannot be changed, nor can
                        // the location.
                        ReceiveBin = currentReceivingLocation.Bin;

                        CanChangeLocation = false;

                        CanEnterBin = false;

                        // Hide the bin if none was entered for the license plate.
                        if (string.IsNullOrWhiteSpace(ReceiveBin))
                        {
                            // Bin controls are hidden when the plate has no bin.
                            ShowBinControls = false;
                        }

                        if (AvailableLocations != null)
                        {
                            // The receive location becomes the plate's location, found by name in
                            // the group, or the working location otherwise.
                            receiveLocation = AvailableLocations.First(l => l.LocationName == receivingLicensePlateData.LocationName);
                        }
                        else
                        {
                            receiveLocation = ApplicationCommon.WorkingLocation;
                        }
                    }
                }
            }

            // Fast scan mode counts scans, so the quantity cannot be typed.
            if (configurationService.CompanyConfiguration.ReceivingConfiguration.ScanningMode == ReceivingConfiguration.FastScanScanningMode)
            {
                // Fast scan mode presets the quantity to 1 later, and each scan receives that
                // quantity.
                CanEnterQuantityToReceive = false;
            }
            else
            {
                CanEnterQuantityToReceive = true;
            }

            // Known item locations are optional here, but bin matching, suggestions and skipping
            // read them.
            parameters.TryGetValue("ItemLocations", out itemLocations);

            // Update the UI for a walk route if the item is binned.
            if (parameters.TryGetValue("WalkRouteGenerator", out WalkRouteGenerator routeGenerator))
            {
                // The walk route is kept only for binned items not using the Oz receiving bin, and
                // the suggestion banner is shown only in that case.
                if (itemReceivingModels.First().InventoryItem.IsBinnedItem && !currentReceivingLocation.UseOzReceivingBin)
                {
                    walkRouteGenerator = routeGenerator;

                    ShowSuggestion = true;
                }
                else
                {
                    ShowSuggestion = false;
                }
            }

            if (parameters.TryGetValue("AvailableInventoryStatuses", out IEnumerable<InventoryStatus> availableInventoryStatuses))
            {
                // Statuses are stored for the picker, which is filled only when inventory status
                // is enabled.
                allInventoryStatuses = availableInventoryStatuses;

                HasInventoryStatus = true;

                RaisePropertyChanged(nameof(HasInventoryStatus));
            }

            // If any session printing settings were provided, save them off for when items are received
            parameters.TryGetValue("SessionWorkflowPrintingSettings", out sessionWorkflowPrintingSettings);

            // Barcode data parsed before navigation prefills lot, date and serial.
            if (parameters.TryGetValue("ParsedBarcodeData", out ParsedBarcodeData parsedBarcodeData))
            {
                LotNumber = parsedBarcodeData.LotNumber;

                ExpirationDate = parsedBarcodeData.ExpirationDate;

                SerialNumber = parsedBarcodeData.SerialNumber;

                RaisePropertyChanged(nameof(LotNumber));

                RaisePropertyChanged(nameof(ExpirationDate));

                RaisePropertyChanged(nameof(SerialNumber));
            }

            if (configurationService.CompanyConfiguration.ReceivingConfiguration.DisableReceiveRemaining)
            {
                // The button can be hidden by configuration, separately from whether the command
                // can run.
                ShowReceiveRemainingButton = false;
            }
            else
            {
                ShowReceiveRemainingButton = true;
            }

            // Check to see if we are using inventory status to show a picker to allow the user to select the availiable inventory statuses
            // Also make sure or allInventoryStatuses ienuemrable has been instantiated
            if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled && allInventoryStatuses != null)
            {
                // The picker gets every status. With a single status it is locked, since there is
                // nothing to choose.
                foreach (InventoryStatus inventoryStatus in allInventoryStatuses)
                {
                    AvailableInventoryStatuses.Add(inventoryStatus);
                }

                if (AvailableInventoryStatuses.Count == 1)
                {
                    CanSetInventoryStatus = false;
                }
                else
                {
                    CanSetInventoryStatus = true;
                }

                HasInventoryStatus = true;

                foreach (InventoryStatus myStatus in AvailableInventoryStatuses)
                {
                    if (myStatus.IsDefault)
                    {
                        // The first default status is selected through the setter, which may
                        // request focus.
                        SelectedInventoryStatus = myStatus;
                        break;
                    }
                }

                RaisePropertyChanged(nameof(AvailableInventoryStatuses));

                RaisePropertyChanged(nameof(HasInventoryStatus));

                RaisePropertyChanged(nameof(CanSetInventoryStatus));

                RaisePropertyChanged(nameof(SelectedInventoryStatus));
            }

            // Unit items refresh through the picker's notifications. Items without units build the
            // suggestion here from the totals summed above.
            if (HasUnitOfMeasure)
            {
                RaisePropertyChanged(nameof(AvailableUnitsOfMeasure));

                RaisePropertyChanged(nameof(SelectedUnitOfMeasure));
            }
            else
            {
                UpdateReceivingSuggestion();
            }

            if (alternateLookup == null)
            {
                // Preset the quantity to receive to one if the alternate is blank and scan count is configured.
                if (configurationService.CompanyConfiguration.ReceivingConfiguration.ScanningMode == ReceivingConfiguration.FastScanScanningMode)
                {
                    // Fast scan without an alternate lookup starts at 1 so that each scan receives
                    // one unit.
                    quantityToReceive = 1;
                }
            }
            else
            {
                // Set the quantity to receive from an alternate barcode if enabled
                if (configurationService.CompanyConfiguration.ReceivingConfiguration.AllowOverReceiving)
                {
                    // An alternate lookup presets its own quantity, capped at the open quantity
                    // when over receiving is off. For example, a lookup of 12 with 8 open presets
                    // 8.
                    quantityToReceive = alternateLookup.Quantity;
                }
                else
                {
                    if (alternateLookup.Quantity > quantityRemaining)
                    {
                        quantityToReceive = quantityRemaining;
                    }
                    else
                    {
                        quantityToReceive = alternateLookup.Quantity;
                    }
                }
            }

            // Every value set above without notification is raised now, in a single pass.
            ReceiveRemainingCommand.RaiseCanExecuteChanged();

            RaisePropertyChanged(nameof(CanEnterQuantityToReceive));

            RaisePropertyChanged(nameof(ItemName));

            RaisePropertyChanged(nameof(ItemDescription));

            RaisePropertyChanged(nameof(ItemImageSource));

            RaisePropertyChanged(nameof(ImageVisible));

            RaisePropertyChanged(nameof(QuantityReceived));

            RaisePropertyChanged(nameof(QuantityToReceive));

            RaisePropertyChanged(nameof(QuantityRemaining));

            RaisePropertyChanged(nameof(ShowLocations));

            RaisePropertyChanged(nameof(CanChangeLocation));

            RaisePropertyChanged(nameof(CanEnterBin));

            RaisePropertyChanged(nameof(ReceiveLocation));

            RaisePropertyChanged(nameof(ReceiveBin));

            RaisePropertyChanged(nameof(IsLotItem));

            RaisePropertyChanged(nameof(IsSerialItem));

            RaisePropertyChanged(nameof(ShowBinControls));

            RaisePropertyChanged(nameof(IsNonSerialItem));

            RaisePropertyChanged(nameof(CanSelectUnitOfMeasure));

            RaisePropertyChanged(nameof(HasUnitOfMeasure));

            RaisePropertyChanged(nameof(IsReceivingtoLP));

            RaisePropertyChanged(nameof(LicensePlateNumber));

            RaisePropertyChanged(nameof(ShowReceiveRemainingButton));

            RaisePropertyChanged(nameof(ItemImageWidth));

            RaisePropertyChanged(nameof(ItemImageHeight));
        }

        /// <summary>
        /// Subscribes to scans, focus changes, completed entries and reconnects when arriving by
        /// forward or back navigation. Each subscription token is queued in
        /// ApplicationCommon.ViewModelEventSubscriptionTokens.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Make sure we are responding to forward nav event or back nav, we don't want to interrupt going to a new screen.
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                // Hardware scan events are subscribed only when the camera scanner is off; camera
                // scans arrive through DialogClosed instead.
                if (!CameraScannerEnabled)
                {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }
                
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));

                // Reconnect events let an interrupted bin validation be retried through
                // ServerReconnect.
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
            }
        }
    }
}
