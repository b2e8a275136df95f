/*
 * Runs the screen that lists the lines still to be picked across a set of orders, and holds the
 * commands behind its menu and buttons. Choosing an entry, through the SelectedItem setter, runs
 * PickItem. PickItem gathers the matching item lines from orderPickingModels according to the
 * current grouping or filter, adds their locations, license plates, kits and alternate lookups,
 * and navigates to the item picking page with them. Typing in the scanned item field either
 * filters the list or rebuilds it in the current grouping. Scanning the bin to pick from moves
 * walkRouteGenerator along and loads that bin's items. Submit and Save carry can-execute
 * predicates based on picked quantities, so PickItem ends by raising Submit's can-execute change.
 */
using Prism.Commands;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using BrisaRex.DataObjects;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MisaVio.Services;
using BrisaRex.Services;
using MisaVio.Common;
using Xamarin.CommunityToolkit.Extensions;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ConfigurationObjects;

namespace MisaVio.ViewModels
{
    public partial class OrderItemPickingPageViewModel : ViewModelBase, IInitialize
    {
        #region Private Variables
        private bool submitRequest;
        private bool printerSetupPrompt;
        /// <summary>
        /// While true, the ScannedItem setter only stores the value and skips filtering and
        /// regrouping; the not-found path in PickItem sets it around clearing the field.
        /// </summary>
        private bool ignoreSetter;
        private int savedSessionID;
        private int assignedJobInternalID;
        /// <summary>
        /// Set by the ScannedItem setter when a non-blank value is typed; PickItem reads it first,
        /// so a filtered list is matched across every order regardless of itemGrouping.
        /// </summary>
        private bool itemListFiltered;
        private bool toteBasedPicking;
        private int controlWithFocus;
        private ApplicationCommon.WalkRouteDirection walkRouteDirection;
        /// <summary>
        /// Picks which list builder runs when the scanned item is cleared and which matching branch
        /// PickItem uses.
        /// </summary>
        private ApplicationCommon.PickingItemGrouping itemGrouping;
        private bool showArrivalScanPaperTapeGroup;
        private string currentBin;
        private string scannedItem;
        /// <summary>
        /// The CurrentBin setter compares each scanned bin against this value, and only an exact
        /// match advances the walk route.
        /// </summary>
        private string binToPickFrom;
        private string suggestedLocation;
        private string suggestedZone;
        private string suggestedBinOrBinlessLP;
        private string suggestedItem;
        private List<(string itemName, string binName, string skipReason)> skipReasonList;
        private ServerOperation lastServerOperation;
        private int savedSessionBinId;
        private bool autoSubmitSentFlag;
        /// <summary>
        /// Passed unchanged to the item picking page under "AlternateLookupsList" whenever it is
        /// not null.
        /// </summary>
        private IEnumerable<AlternateLookup> allAlternateLookups;
        private List<AssignedTask> assignedTasks;
        /// <summary>
        /// Backing field of SelectedItem; PickItem reads it as the line the user chose and may set
        /// it back to null before loading an image.
        /// </summary>
        private ItemPickingListViewModel selectedItemToPick;
        /// <summary>
        /// Every order in the picking session; PickItem searches it for matching lines, and both
        /// can-execute checks scan its picked quantities.
        /// </summary>
        private List<OrderPickingModel> orderPickingModels;
        private List<PickingContainer> pickingContainerList;
        /// <summary>
        /// PickItem looks up each chosen line's LocationID here by InternalID; a line with no match
        /// is logged but still picked.
        /// </summary>
        private List<Location> itemLocations;
        /// <summary>
        /// Handed to the item picking page only when the chosen lines belong to at least one kit.
        /// </summary>
        private Dictionary<int, double> maximumKitPickQuantities;
        /// <summary>
        /// PickItem passes on only the plates that hold the chosen item, matched by the item's
        /// InternalID.
        /// </summary>
        private IEnumerable<LicensePlate> availableLicensePlates;
        private InventoryStatus defaultInventoryStatus;
        /// <summary>
        /// The same generator instance is handed to the item picking page, so both pages share the
        /// walk route's progress.
        /// </summary>
        private WalkRouteGenerator walkRouteGenerator;
        private Dictionary<string, bool> showItemOverpickPrompt;
        private Dictionary<string, bool> overpickItemSetting;
        private readonly IValidationService validationService;
        private readonly IMessageService messageService;

        #region Commands
        public DelegateCommand SettingsCommand { get; private set; }
        public DelegateCommand OrderDataCommand { get; private set; }
        public DelegateCommand ForwardWalkRouteCommand { get; private set; }
        public DelegateCommand ReverseWalkRouteCommand { get; private set; }
        public DelegateCommand GroupByItemsCommand { get; private set; }
        public DelegateCommand GroupByKitCommand { get; private set; }
        public DelegateCommand GroupByOrderCommand { get; private set; }
        public DelegateCommand ArrivalScanGlobalPaperTapeCommand { get; private set; }
        public DelegateCommand PrintCommand { get; private set; }

        #endregion Commands
        #endregion Private Variables

        // -----------------------------------------------------------------------------------------------------------------------
        #region Public Variables
        /// <summary>
        /// Gets the menu title text of the global paper tape menu button
        /// </summary>
        public string GlobalPaperTapeMenuText { get; private set; }

        public bool SkipEnabled { get; private set; }

        public DelegateCommand SkipCommand { get; private set; }

        public DelegateCommand DoneCommand { get; private set; }

        public DelegateCommand EditContainerCommand { get; private set; }

        public DelegateCommand SubmitCommand { get; private set; }

        /// <summary>
        /// Hidden when no configuration service is present, otherwise follows the resume setting of
        /// the user's workflows.
        /// </summary>
        public bool ShowSaveButton
        {
            get { return configurationService != null && configurationService.UserConfiguration.AvailableWorkflows.ResumeEnabled; }
        }
        public DelegateCommand SaveCommand { get; private set; }
        public DelegateCommand CancelCommand { get; private set; }

        public bool ArrivalScanMode { get; private set; }
        public string NextItemToPick { get; private set; }
        public string CurrentBin
        {
            get { return currentBin; }
            set
            {
                // The value is always stored, even when it is not the bin to pick from, so the
                // field keeps showing what was scanned.
                currentBin = value;

                // Only a non-blank scan that exactly equals binToPickFrom moves the generator and
                // loads that bin's items; the generator is updated first so PopulateBinItems sees
                // the new bin.
                if (!string.IsNullOrWhiteSpace(currentBin) && binToPickFrom.Equals(currentBin))
                {
                    walkRouteGenerator.CurrentBin = currentBin;
                    PopulateBinItems(currentBin);
                }
            }
        }
        public bool EnableCurrentBin { get; private set; }

        public string ScannedItem
        {
            get { return scannedItem; }
            set
            {
                // The field is written before the ignoreSetter check, so a suppressed write still
                // changes the stored text.
                scannedItem = value;

                if (!ignoreSetter)
                {
                    // A non-blank value switches to filtered mode and narrows the list; for
                    // example typing "A1" filters, while clearing the field rebuilds the full list
                    // in the grouping chosen last.
                    if (!string.IsNullOrWhiteSpace(scannedItem))
                    {
                        itemListFiltered = true;
                        FilterItemList();
                    }
                    else
                    {
                        // Rebuilds the unfiltered list with the builder that matches the stored
                        // grouping; a grouping value outside these three leaves the list as it is.
                        switch (itemGrouping)
                        {
                            case ApplicationCommon.PickingItemGrouping.Items:
                                GroupByItems();
                                break;
                            case ApplicationCommon.PickingItemGrouping.Orders:
                                GroupByOrders();
                                break;
                            case ApplicationCommon.PickingItemGrouping.Kits:
                                GroupByKits();
                                break;
                        }
                    }
                }
            }
        }

        public bool ContainerSupport { get; set; }

        public ObservableCollection<ItemPickingModelGroup> ItemsToPick { get; }
        public ObservableCollection<PickingContainer> PickingContainers { get; private set; }
        public ItemPickingListViewModel SelectedItem
        {
            get
            {
                return selectedItemToPick;
            }
            set
            {
                // Assigning null only clears the selection; any non-null selection opens that item
                // at once, with no barcode data or alternate lookup attached.
                selectedItemToPick = value;

                if (selectedItemToPick != null)
                {
                    PickItem(null, null);
                }
            }
        }
        public PickingContainer SelectedContainer { get; set; }

        #endregion Public Variables

        #region Constructors
        /// <summary>
        /// The services are stored by the base class; messageService is the only one kept here, and
        /// the picking validation service is built from the configuration.
        /// </summary>
        public OrderItemPickingPageViewModel(
            INavigationService navigationService,
            IDialogService dialogService,
            IPageDialogService pageDialogService,
            IEventAggregator eventAggregator,
            IConfigurationService configurationService,
            IDataCommunicationService dataCommunicationService,
            IMessageService messageService,
            ILoggingService loggingService)
            : base(eventAggregator,
                  navigationService,
                  configurationService,
                  dialogService,
                  pageDialogService,
                  dataCommunicationService,
                  loggingService)
        {
            this.messageService = messageService;
            validationService = new PickingValidationService(configurationService);
            // Resets a shared static queue on PickingWorkflowCommon, so creating this view model
            // discards any inventory number validations queued earlier.
            PickingWorkflowCommon.QueuedInventoryNumberValidations = new Queue<ValidateInventoryNumberRequestMessage>();
            printerSetupPrompt = true;
            // -1 starts the session with no control recorded as focused.
            controlWithFocus = -1;
            showArrivalScanPaperTapeGroup = false;

            orderPickingModels = new List<OrderPickingModel>();

            ItemsToPick = new ObservableCollection<ItemPickingModelGroup>();

            // Built from the company configuration, so walk routes follow company settings for the
            // whole session.
            walkRouteGenerator = new WalkRouteGenerator(this.configurationService.CompanyConfiguration, this.loggingService);
            showItemOverpickPrompt = new Dictionary<string, bool>();
            overpickItemSetting = new Dictionary<string, bool>();

            skipReasonList = new List<(string, string, string)>();
            maximumKitPickQuantities = new Dictionary<int, double>();

            GlobalPaperTapeMenuText = "Show Other Items";

            SettingsCommand = new DelegateCommand(ShowPickingSettings);
            OrderDataCommand = new DelegateCommand(ShowOrderDataScreen);
            ForwardWalkRouteCommand = new DelegateCommand(ForwardWalkRoute);
            ReverseWalkRouteCommand = new DelegateCommand(ReverseWalkRoute);
            // Each grouping command logs which grouping was chosen for the picking workflow and
            // then rebuilds the list in that grouping.
            GroupByItemsCommand = new DelegateCommand(() =>
            {
                ApplicationCommon.LogAppCenterEvent("ItemGroupingChange", new Dictionary<string, string>()
                {
                    { "Workflow", "Picking" },
                    { "Grouping", "Items" }
                });
                GroupByItems();
            });
            GroupByKitCommand = new DelegateCommand(() =>
            {
                ApplicationCommon.LogAppCenterEvent("ItemGroupingChange", new Dictionary<string, string>()
                {
                    { "Workflow", "Picking" },
                    { "Grouping", "Kits" }
                });
                GroupByKits();
            });
            GroupByOrderCommand = new DelegateCommand(() =>
            {
                ApplicationCommon.LogAppCenterEvent("ItemGroupingChange", new Dictionary<string, string>()
                {
                    { "Workflow", "Picking" },
                    { "Grouping", "Orders" }
                });
                GroupByOrders();
            });
            ArrivalScanGlobalPaperTapeCommand = new DelegateCommand(ArrivalScanGlobalPaperTapeGroup);
            PrintCommand = new DelegateCommand(Print);
            SkipCommand = new DelegateCommand(SkipPickingSuggestion);
            DoneCommand = new DelegateCommand(DoneAtBin);
            EditContainerCommand = new DelegateCommand(EditContainer);
            // Submit and Save carry can-execute predicates, so the button state only changes when
            // RaiseCanExecuteChanged is called on them.
            SubmitCommand = new DelegateCommand(SubmitPick, CanExecuteSubmitCommand);
            SaveCommand = new DelegateCommand(SavePick, CanExecuteSaveCommand);
            CancelCommand = new DelegateCommand(CancelPick);
            enableResizeContentForInputUI = true;
        }

        /// <summary>
        /// Returns true as soon as one order has any line with a non-zero picked amount; a null or
        /// empty order list gives false. For example orders A with all lines at 0 and B with one
        /// line at 2 give false after A and true at B.
        /// </summary>
        private bool CanExecuteSubmitCommand()
        {
            bool canSubmitOrders = false;
            if (orderPickingModels != null)
            {
                foreach (OrderPickingModel order in orderPickingModels)
                {
                    // A line with a negative picked amount also counts as picked here, because the
                    // check is against zero rather than greater than zero.
                    if (order.GetAllItemsToPick().All(x => x.Picked == 0))
                    {
                        canSubmitOrders = false;
                    }
                    else
                    {
                        canSubmitOrders = true;
                        break;
                    }
                }
            }

            return canSubmitOrders;
        }

        private bool CanExecuteSaveCommand()
        {
            // Once the next item text reads "Picking Complete" saving is disabled, even if lines
            // have been picked.
            if (!string.IsNullOrWhiteSpace(NextItemToPick) && NextItemToPick.Equals("Picking Complete"))
            {
                return false;
            }
            else
            {
                foreach (OrderPickingModel order in orderPickingModels)
                {
                    // Otherwise saving is allowed only when at least one line in some order has a
                    // picked amount above zero.
                    if (order.GetAllItemsToPick().Any(x => x.Picked > 0))
                    {
                        return true;
                    }
                }

                return false;
            }
        }
        #endregion Constructors

        // -----------------------------------------------------------------------------------------------------------------------

        #region Methods

        #region Async / Task Methods

        /// <summary>
        /// Show the picking settings page to the user
        /// </summary>
        private async void ShowPickingSettings()
        {
            // Opens the settings page with no parameters and awaits the navigation.
            await NavigateToNewPage("PickingSettingsPage");
        }

        /// <summary>
        /// Show the order data page to the user
        /// </summary>
        private async void ShowOrderDataScreen()
        {
            // The order list is handed to the order data page under the "OrdersToPick" key.
            NavigationParameters navParms = new NavigationParameters
            {
                { "OrdersToPick", orderPickingModels }
            };
            
            await NavigateToNewPage("PickingOrderDataPage", navParms);
        }

        /// <summary>
        /// Navigate to the item picking page, passing along the item we would like to pick and all
        /// of the orders the item exists in
        /// 
        /// Also, if the picked item is part of any kits, pass kit data along
        /// </summary>
        private async void PickItem(ParsedBarcodeData parsedBarcodeData, AlternateLookup alternateLookup)
        {
            // Set when a kit line is found in the kit grouping branch, so the loops over kits and
            // orders can stop after the first match.
            bool itemFoundInKit = false;
            List<ItemPickingModel> itemsToPick = new List<ItemPickingModel>();
            List<KitPickingModel> kitsToPick = new List<KitPickingModel>();
            List<Location> itemsToPickLocations = new List<Location>();
            List<LicensePlate> licensePlates = new List<LicensePlate>();

            // With no selection, a blank scanned item ends the call, while a non-blank one falls
            // through with no lines collected and reaches the not-found alert.
            if (selectedItemToPick != null)
            {
                //Filtered list
                if (itemListFiltered)
                {
                    // In filtered mode the chosen entry is matched against every order, since the
                    // filtered list may mix lines from several orders.
                    foreach (OrderPickingModel order in orderPickingModels)
                    {
                        foreach (ItemPickingModel item in order.GetAllItemsToPick())
                        {
                            if (item.InventoryItem.Name.Equals(selectedItemToPick.ItemName))
                            {
                                
                                // Zero in both the unit of measure ID and the location ID means
                                // the entry was not split by either, so the item name alone
                                // decides the match.
                                if (selectedItemToPick.UnitOfMeasureInternalID == 0 && selectedItemToPick.LocationID == 0)
                                {
                                    itemsToPick.Add(item);
                                }
                                else if (selectedItemToPick.UnitOfMeasureInternalID != 0 && selectedItemToPick.LocationID != 0)
                                {
                                    // With both set, a line must match the unit of measure ID, its
                                    // parent unit type and the location; for example unit 5 at
                                    // location 12 skips a unit 5 line at location 14.
                                    if ((selectedItemToPick.UnitOfMeasureInternalID == item.LineItemUnitOfMeasure.InternalID) &&
                                        (selectedItemToPick.ParentUnitOfMeasureType == item.LineItemUnitOfMeasure.ParentUnitType) &&
                                        (item.LocationID == selectedItemToPick.LocationID))
                                    {
                                        itemsToPick.Add(item);
                                    }
                                }
                                else if (selectedItemToPick.UnitOfMeasureInternalID != 0)
                                {
                                    // Only a unit of measure is set, so the unit ID and parent
                                    // unit type must match while the location is ignored.
                                    if ((selectedItemToPick.UnitOfMeasureInternalID == item.LineItemUnitOfMeasure.InternalID) &&
                                        (selectedItemToPick.ParentUnitOfMeasureType == item.LineItemUnitOfMeasure.ParentUnitType))
                                    {
                                        itemsToPick.Add(item);
                                    }
                                }
                                else if (selectedItemToPick.LocationID != 0)
                                {
                                    // Only a location is set, so the line matches on the item name
                                    // and its LocationID.
                                    if (item.LocationID == selectedItemToPick.LocationID)
                                    {
                                        itemsToPick.Add(item);
                                    }
                                }
                            }
                        }
                    }
                }
                //Grouped by bin
                else if (itemGrouping == ApplicationCommon.PickingItemGrouping.Items)
                {
                    // Item grouping uses the same matching rules as the filtered list, gathering
                    // the item's lines from every order.
                    loggingService.LogDebugEvent("OrderItemPickingPageViewModel", "Bin walk route grouping selected, gather item models from each order to pass to item picking page", ApplicationCommon.MinorDebugLogEvent);
                    foreach (OrderPickingModel order in orderPickingModels)
                    {
                        foreach (ItemPickingModel item in order.GetAllItemsToPick())
                        {
                            if (item.InventoryItem.Name.Equals(selectedItemToPick.ItemName))
                            {
                                if (selectedItemToPick.UnitOfMeasureInternalID == 0 && selectedItemToPick.LocationID == 0)
                                {
                                    itemsToPick.Add(item);
                                }
                                else if (selectedItemToPick.UnitOfMeasureInternalID != 0 && selectedItemToPick.LocationID != 0)
                                {
                                    if ((selectedItemToPick.UnitOfMeasureInternalID == item.LineItemUnitOfMeasure.InternalID) &&
                                        (selectedItemToPick.ParentUnitOfMeasureType == item.LineItemUnitOfMeasure.ParentUnitType) &&
                                        (item.LocationID == selectedItemToPick.LocationID))
                                    {
                                        itemsToPick.Add(item);
                                    }
                                }
                                else if (selectedItemToPick.UnitOfMeasureInternalID != 0)
                                {
                                    if ((selectedItemToPick.UnitOfMeasureInternalID == item.LineItemUnitOfMeasure.InternalID) &&
                                        (selectedItemToPick.ParentUnitOfMeasureType == item.LineItemUnitOfMeasure.ParentUnitType))
                                    {
                                        itemsToPick.Add(item);
                                    }
                                }
                                else if (selectedItemToPick.LocationID != 0)
                                {
                                    if (item.LocationID == selectedItemToPick.LocationID)
                                    {
                                        itemsToPick.Add(item);
                                    }
                                }
                            }
                        }
                    }
                }
                //Grouped by order
                else if (itemGrouping == ApplicationCommon.PickingItemGrouping.Orders)
                {
                    // In order grouping only the order behind the chosen entry is searched.
                    loggingService.LogDebugEvent("OrderItemPickingPageViewModel", "Order grouping selected, gather item models from order " + selectedItemToPick.OrderNumber + " to pass to item picking page", ApplicationCommon.MinorDebugLogEvent);
                    foreach (OrderPickingModel order in orderPickingModels)
                    {
                        bool foundOrder = false;
                        // Entries carrying a tote are tied to their order by tote number, others
                        // by order number.
                        if (selectedItemToPick.HasTote)
                        {
                            foundOrder = order.ToteNumber.Equals(selectedItemToPick.Tote);
                        }
                        else
                        {
                            foundOrder = order.OrderNumber.Equals(selectedItemToPick.OrderNumber);
                        }

                        if (foundOrder)
                        {
                            foreach (ItemPickingModel item in order.GetAllItemsToPick())
                            {
                                if (item.InventoryItem.Name.Equals(selectedItemToPick.ItemName))
                                {
                                    if (selectedItemToPick.UnitOfMeasureInternalID == 0 && selectedItemToPick.LocationID == 0)
                                    {
                                        itemsToPick.Add(item);
                                    }
                                    else if (selectedItemToPick.UnitOfMeasureInternalID != 0 && selectedItemToPick.LocationID != 0)
                                    {
                                        if ((selectedItemToPick.UnitOfMeasureInternalID == item.LineItemUnitOfMeasure.InternalID) &&
                                            (selectedItemToPick.ParentUnitOfMeasureType == item.LineItemUnitOfMeasure.ParentUnitType) &&
                                            (item.LocationID == selectedItemToPick.LocationID))
                                        {
                                            itemsToPick.Add(item);
                                        }
                                    }
                                    else if (selectedItemToPick.UnitOfMeasureInternalID != 0)
                                    {
                                        if ((selectedItemToPick.UnitOfMeasureInternalID == item.LineItemUnitOfMeasure.InternalID) &&
                                            (selectedItemToPick.ParentUnitOfMeasureType == item.LineItemUnitOfMeasure.ParentUnitType))
                                        {
                                            itemsToPick.Add(item);
                                        }
                                    }
                                    else if (selectedItemToPick.LocationID != 0)
                                    {
                                        if (item.LocationID == selectedItemToPick.LocationID)
                                        {
                                            itemsToPick.Add(item);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //Grouped by kit
                else if (itemGrouping == ApplicationCommon.PickingItemGrouping.Kits)
                {
                    // An entry with a kit name stands for one kit line, so at most one matching
                    // line is taken from that kit in the entry's order.
                    if (!string.IsNullOrWhiteSpace(selectedItemToPick.KitName))
                    {
                        foreach (OrderPickingModel order in orderPickingModels)
                        {
                            if (order.OrderNumber.Equals(selectedItemToPick.OrderNumber))
                            {
                                foreach (KitPickingModel kit in order.KitPickingModels)
                                {
                                    if (kit.KitName.Equals(selectedItemToPick.KitName))
                                    {
                                        ItemPickingModel item;

                                        // Uses the same unit of measure and location rules as the
                                        // other branches, but takes only the first matching line
                                        // in the kit.
                                        if (selectedItemToPick.UnitOfMeasureInternalID != 0 && selectedItemToPick.LocationID != 0)
                                        {
                                            item = kit.ItemPickingModels.FirstOrDefault(x => x.InventoryItem.Name.Equals(selectedItemToPick.ItemName) &&
                                                x.LineItemUnitOfMeasure.InternalID == selectedItemToPick.UnitOfMeasureInternalID &&
                                                x.LineItemUnitOfMeasure.ParentUnitType == selectedItemToPick.ParentUnitOfMeasureType &&
                                                x.LocationID == selectedItemToPick.LocationID);
                                        }
                                        else if (selectedItemToPick.UnitOfMeasureInternalID != 0)
                                        {
                                            item = kit.ItemPickingModels.FirstOrDefault(x => x.InventoryItem.Name.Equals(selectedItemToPick.ItemName) &&
                                                x.LineItemUnitOfMeasure.InternalID == selectedItemToPick.UnitOfMeasureInternalID &&
                                                x.LineItemUnitOfMeasure.ParentUnitType == selectedItemToPick.ParentUnitOfMeasureType);
                                        }
                                        else if (selectedItemToPick.LocationID != 0)
                                        {
                                            item = kit.ItemPickingModels.FirstOrDefault(x => x.InventoryItem.Name.Equals(selectedItemToPick.ItemName) &&
                                                x.LocationID == selectedItemToPick.LocationID);
                                        }
                                        else
                                        {
                                            item = kit.ItemPickingModels.FirstOrDefault(x => x.InventoryItem.Name.Equals(selectedItemToPick.ItemName));
                                        }
                                        
                                        if (item != null)
                                        {
                                            itemsToPick.Add(item);
                                            itemFoundInKit = true;
                                            // Leaves the kit loop; the flag below then ends the
                                            // order loop too, so later orders with the same number
                                            // are not searched.
                                            break;
                                        }
                                    }
                                }
                                if (itemFoundInKit)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // An entry without a kit name is matched across all orders, but against
                        // each order's ItemPickingModels rather than GetAllItemsToPick.
                        foreach (OrderPickingModel order in orderPickingModels)
                        {
                            foreach (ItemPickingModel item in order.ItemPickingModels)
                            {
                                if (item.InventoryItem.Name.Equals(selectedItemToPick.ItemName))
                                {
                                    if (selectedItemToPick.UnitOfMeasureInternalID == 0 && selectedItemToPick.LocationID == 0)
                                    {
                                        itemsToPick.Add(item);
                                    }
                                    else if (selectedItemToPick.UnitOfMeasureInternalID != 0 && selectedItemToPick.LocationID != 0)
                                    {
                                        if ((selectedItemToPick.UnitOfMeasureInternalID == item.LineItemUnitOfMeasure.InternalID) &&
                                            (selectedItemToPick.ParentUnitOfMeasureType == item.LineItemUnitOfMeasure.ParentUnitType) &&
                                            (item.LocationID == selectedItemToPick.LocationID))
                                        {
                                            itemsToPick.Add(item);
                                        }
                                    }
                                    else if (selectedItemToPick.UnitOfMeasureInternalID != 0)
                                    {
                                        if ((selectedItemToPick.UnitOfMeasureInternalID == item.LineItemUnitOfMeasure.InternalID) &&
                                            (selectedItemToPick.ParentUnitOfMeasureType == item.LineItemUnitOfMeasure.ParentUnitType))
                                        {
                                            itemsToPick.Add(item);
                                        }
                                    }
                                    else if (selectedItemToPick.LocationID != 0)
                                    {
                                        if (item.LocationID == selectedItemToPick.LocationID)
                                        {
                                            itemsToPick.Add(item);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (string.IsNullOrWhiteSpace(scannedItem))
            {
                // Neither a selection nor a scanned item is present, so nothing is picked and the
                // alert is not shown.
                return;
            }

            if (itemsToPick.Count > 0)
            {
                NavigationParameters navParms = new NavigationParameters();
                // Read now because the selection may be cleared below before navigation takes
                // place.
                bool canPickItem = selectedItemToPick.PaperTapeViewEntry;
                // The image is fetched only when the item has an image ID, no image data is loaded
                // yet and automatic image loading is not turned off in the picking configuration.
                if (itemsToPick.First().InventoryItem.StoreDisplayImageID > 0 &&
                    string.IsNullOrWhiteSpace(itemsToPick.First().InventoryItem.EncodedStoreDisplayImage) &&
                    !configurationService.CompanyConfiguration.PickingConfiguration.DisableAutomaticImageLoading)
                {
                    // The selection is cleared and announced before the await, so the list is left
                    // unselected while the image loads.
                    ignoreNavigatedTo = true;
                    selectedItemToPick = null;
                    RaisePropertyChanged("SelectedItem");

                    //Get the item image data before navigating to the item picking screen
                    await GetImageContent(itemsToPick.First().InventoryItem, false, true);
                    // The fetched image is copied onto every gathered line, so each line carries
                    // the image data the first line received.
                    if (!string.IsNullOrWhiteSpace(itemsToPick.First().InventoryItem.EncodedStoreDisplayImage))
                    {
                        foreach (ItemPickingModel item in itemsToPick)
                        {
                            item.InventoryItem.EncodedStoreDisplayImage = itemsToPick.First().InventoryItem.EncodedStoreDisplayImage;
                        }
                    }
                }


                // Builds the list of distinct locations for the gathered lines, keyed by
                // InternalID, so two lines in one bin yield one location.
                foreach (ItemPickingModel item in itemsToPick)
                {
                    Location itemLocation = itemLocations.FirstOrDefault(x => x.InternalID == item.LocationID);

                    if (itemLocation != null)
                    {
                        if (itemsToPickLocations.FirstOrDefault(x => x.InternalID == itemLocation.InternalID) == null)
                        {
                            itemsToPickLocations.Add(itemLocation);
                        }
                    }
                    else
                    {
                        // A line whose location is unknown is logged as an error but stays in the
                        // list sent to the item picking page.
                        loggingService.LogEvent("OrderItemPickingPageViewModel", "PickItem(...) - No location object found for selected item " + item.InventoryItem.Name + " to pick.", BrisaRex.LoggingEnums.LogLevel.Error);
                    }
                }

                // Only plates holding the first gathered item are passed on; all gathered lines
                // share the item name, so one check covers them.
                if (availableLicensePlates != null)
                {
                    foreach (LicensePlate licensePlate in availableLicensePlates)
                    {
                        if (licensePlate.LicensePlateItems.Any(x => x.Item.InternalID == itemsToPick.First().InventoryItem.InternalID))
                        {
                            licensePlates.Add(licensePlate);
                        }
                    }
                }

                // Collects every kit, across all orders, whose line list holds one of the gathered
                // lines, so the item page can respect kit limits.
                foreach (ItemPickingModel item in itemsToPick)
                {
                    foreach (OrderPickingModel order in orderPickingModels)
                    {
                        foreach (KitPickingModel kit in order.KitPickingModels)
                        {
                            if (kit.ItemPickingModels.Contains(item))
                            {
                                kitsToPick.Add(kit);
                            }
                        }
                    }
                }

                loggingService.LogEvent("OrderItemPickingPageViewModel", "Attempting to pick item " + itemsToPick.First().InventoryItem.Name, 0);
                
                // Locations, lines, the walk route generator and the validation service are always
                // sent; the optional entries below are added only when present.
                navParms.Add("ItemLocations", itemsToPickLocations);
                navParms.Add("ItemsToPick", itemsToPick);
                navParms.Add("WalkRouteGenerator", walkRouteGenerator);
                navParms.Add("ValidationService", validationService);
                
                if (kitsToPick.Count > 0)
                {
                    navParms.Add("KitsToPick", kitsToPick);
                    navParms.Add("MaximumKitPickQuantities", maximumKitPickQuantities);
                }

                if (licensePlates.Count > 0)
                {
                    navParms.Add("LicensePlatesToPickFrom", licensePlates);
                }

                if (SelectedContainer != null)
                {
                    navParms.Add("SelectedContainer", SelectedContainer);
                }

                // The flag is added only when true, so its absence on the item page means the
                // entry was not a paper tape view entry.
                if (canPickItem)
                {
                    navParms.Add("CanPickItem", true);
                }

                if (parsedBarcodeData != null)
                {
                    navParms.Add("ParsedBarcodeData", parsedBarcodeData);
                }

                if (alternateLookup != null)
                {
                    navParms.Add("AlternateLookup", alternateLookup);
                }

                if (allAlternateLookups != null)
                {
                    navParms.Add("AlternateLookupsList", allAlternateLookups);
                }

                // Only reached with at least one gathered line, so the item picking page never
                // opens with an empty list.
                await NavigateToNewPage("ItemPickingPage", navParms);
            }
            else
            {
                // Shown on the main thread because this path can run after an await.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
                {
                    // Suppresses the ScannedItem setter while the field is cleared, so the binding
                    // echo does not filter or regroup the list.
                    ignoreSetter = true;
                    await ShowAlertDialog("Item Not Found", "Item " + scannedItem + " is not on any of the orders you are picking.", "OK");
                    // Clears the field itself and announces the change, so the view shows an empty
                    // scan field for the next entry.
                    scannedItem = "";
                    RaisePropertyChanged(nameof(ScannedItem));
                    ignoreSetter = false;
                    // Only in standard item picking mode is a focus request published so the user
                    // can scan again.
                    if (configurationService.CompanyConfiguration.PickingConfiguration.ItemPickingMode == PickingConfiguration.StandardItemPickingMode)
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                    }
                });
            }

            // Picked amounts may have changed, so the Submit button rechecks whether any order has
            // picked lines.
            SubmitCommand.RaiseCanExecuteChanged();
        }
        #endregion
        #endregion
    }
}
