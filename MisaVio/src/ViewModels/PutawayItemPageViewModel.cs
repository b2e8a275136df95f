/*
 * Runs a warehouse put-away session that moves stock out of one source bin (putAwayBinInternalID)
 * into destination bins, for loose items, for license plates, or for both. Initialize builds
 * itemList, the location data and the walk route from the navigation parameters. Scans and typed
 * entries go through BarcodeScanned or ControlEntryComplete to PutAwayCheck, which either records
 * one unit directly in fast scan mode or opens the item put-away page, where PutAwayOperations are
 * added to the shared ItemPutAwayModel objects. SubmitPutAway merges those operations into one
 * MoveSubmitMessage, and PutAwaySubmitResult then deletes a saved session, breaks the single plate
 * or submits the plate requests. The selectedLicensePlateOperation string, set once by
 * SelectLicensePlateOperation, controls submit availability, scan handling and which plate queue
 * SubmitPutAwayLicensePlates sends.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using MisaVio.Comparers;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using BrisaRex.ConfigurationObjects;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    public partial class PutawayItemPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Prefix for LicensePlateOperationText. For example, "Break to Bin" becomes "License
        /// Plates: Break to Bin", while "Put-Away as License Plate" gets its own fixed wording
        /// instead.
        /// </summary>
        private const string lpOperationTextPrefix = "License Plates: ";
        /// <summary>
        /// Set from the SelectedItems parameter count and used only in the session result analytics
        /// events. licensePlateCount is set to 1 only when a single plate is broken.
        /// </summary>
        private int itemCount;
        private int licensePlateCount;
        /// <summary>
        /// Greater than zero only when the session resumes a saved session. After a successful move
        /// submit, that saved session is deleted on the server.
        /// </summary>
        private int savedSessionID;
        /// <summary>
        /// Identifies the entry that receives the next scan: 0 is the item entry, 1 is the plate
        /// entry, 2 is the plate bin entry and -1 means unknown. ControlFocused and scan source ids
        /// update it.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// Set to forward only when SelectedItems is passed. CreateListViewItems uses it to choose
        /// between the default sort and ReverseBinPutAwayComparer.
        /// </summary>
        private ApplicationCommon.WalkRouteDirection walkRouteDirection;
        /// <summary>
        /// True for sessions started from a resumed pick. These sessions cannot be cancelled, must
        /// be fully put away before submit, and on success return their results to the previous
        /// page instead of the root.
        /// </summary>
        private bool goBackToItemPickingPage;
        /// <summary>
        /// Holds the current suggestion chosen by UpdatePutAwayInstructions. The skip command reads
        /// it, and DialogClosed stores it with the chosen skip reason.
        /// </summary>
        private string suggestedBin;
        private string suggestedItem;
        private int locationID;
        /// <summary>
        /// Internal id of the bin that stock is moved from. It becomes FromBin in every submitted
        /// move, and it is left out of the walk route bins built in Initialize.
        /// </summary>
        private int putAwayBinInternalID;
        /// <summary>
        /// Records a submit that could not be sent because the connection was closed, so that
        /// ServerReconnect can retry it.
        /// </summary>
        private ServerOperation lastServerOperation;
        /// <summary>
        /// Each tuple is (item name, bin name, reason). SubmitPutAway attaches the matching
        /// reasons, by item name, to that item's move details.
        /// </summary>
        private List<(string, string, string)> skipReasonList;
        private List<LicensePlate> licensePlatesInBin;
        private bool hasItems;
        private bool hasLPs;
        /// <summary>
        /// Holds (plate, bin name, bin id) entries queued for "Put-Away as License Plate". There is
        /// at most one entry per plate number, because a new bin replaces the earlier entry.
        /// </summary>
        private List<(LicensePlate, string, int)> licensePlatesToMove;
        /// <summary>
        /// For "Break and Put-Away", holds plates from which at least one unit has been put away.
        /// UpdateLicensePlatesToBreakAndPutAway keeps it current, and submit sends a break request
        /// for each plate in it.
        /// </summary>
        private List<LicensePlate> licensePlatesToBreak;
        /// <summary>
        /// Holds (plate, bin name, bin id) entries queued for "Break to Bin", with one entry per
        /// plate number.
        /// </summary>
        private List<(LicensePlate, string, int)> licensePlatesToBreakToBin;
        /// <summary>
        /// Plate numbers that are started but not finished in "Break and Put-Away". SubmitPutAway
        /// asks for confirmation before submitting while this list is not empty.
        /// </summary>
        private List<string> partialPutAwayLPs;
        /// <summary>
        /// Bin types rejected when validating the destination bin for a plate.
        /// </summary>
        private string[] binTypesToExclude;
        /// <summary>
        /// Alternate barcode lookups from the navigation parameters, merged with each plate's
        /// ItemAlternateLookups and deduplicated by item id and lookup name. They are used for scan
        /// matching and passed to the item page.
        /// </summary>
        private IEnumerable<AlternateLookup> allAlternateLookups;
        /// <summary>
        /// Set when a single plate arrives as SelectedLicensePlate. Its binned items fill itemList,
        /// and a break request for it follows a successful move submit.
        /// </summary>
        private LicensePlate licensePlateToBreak;
        /// <summary>
        /// The put-away models for this session. Rows, operations and remaining counts are all read
        /// from, and written back to, these shared objects.
        /// </summary>
        private List<ItemPutAwayModel> itemList;
        private ItemPutAwayListViewModel selectedItemToPutAway;
        /// <summary>
        /// Locations with their bins and per-item bin data. They supply the source bin, destination
        /// bins and lot lookups.
        /// </summary>
        private List<Location> itemLocations;
        /// <summary>
        /// Set only when inventory status is enabled and the user may change status. It is passed
        /// to the item page.
        /// </summary>
        private IEnumerable<InventoryStatus> availableInventoryStatuses;
        private LicensePlatePutAwayListViewModel selectedLicensePlateToPutAway;
        private readonly WalkRouteGenerator walkRouteGenerator;
        private readonly IValidationService validationService;
        private readonly IMessageService messageService;
        /// <summary>
        /// Backing field for ScannedItem. The scan handlers write it directly so that the list is
        /// not filtered again while a put-away starts.
        /// </summary>
        private string scannedItem = string.Empty;
        /// <summary>
        /// Holds "Put-Away as License Plate", "Break to Bin" or "Break and Put-Away" once chosen.
        /// It is empty before the choice and can briefly hold "Put-Away as Items". All code
        /// compares it as an exact string.
        /// </summary>
        private string selectedLicensePlateOperation = string.Empty;

        /// <summary>
        /// Names the work to retry after a server reconnect.
        /// </summary>
        private enum ServerOperation
        {
            None,
            PutAwaySubmit
        }

        /// <summary>
        /// Prism injects the services. The constructor creates every collection empty and wires the
        /// commands; Initialize fills the collections afterwards.
        /// </summary>
        public PutawayItemPageViewModel(
            INavigationService navigationService,
            IDataCommunicationService dataCommunicationService,
            IDialogService dialogService,
            IPageDialogService pageDialogService,
            IEventAggregator eventAggregator,
            IConfigurationService configurationService,
            ILoggingService loggingService,
            IMessageService messageService) : base(
                eventAggregator,
                navigationService,
                configurationService,
                dialogService,
                pageDialogService,
                dataCommunicationService,
                loggingService)
        {
            this.validationService = new PutAwayValidationService(configurationService);
            this.messageService = messageService;
            // Replaces the shared static queue so that serial validations queued by an earlier
            // session are not processed in this one.
            PutAwayWorkflowCommon.QueuedInventoryNumberValidations = new Queue<ValidateInventoryNumberRequestMessage>();

            // With -1, the first scan falls back to whichever list is currently visible.
            controlWithFocus = -1;
            itemList = new List<ItemPutAwayModel>();
            PutAwayItems = new ObservableCollection<ItemPutAwayModelGroup>();
            itemLocations = new List<Location>();
            walkRouteGenerator = new WalkRouteGenerator(this.configurationService.CompanyConfiguration, this.loggingService);
            skipReasonList = new List<(string, string, string)>();
            licensePlatesInBin = new List<LicensePlate>();
            PutAwayLicensePlates = new ObservableCollection<LicensePlatePutAwayListViewModel>();
            licensePlatesToMove = new List<(LicensePlate, string, int)>();
            licensePlatesToBreak = new List<LicensePlate>();
            licensePlatesToBreakToBin = new List<(LicensePlate, string, int)>();
            partialPutAwayLPs = new List<string>();
            binTypesToExclude = new string[] { "Virtual", "SavedSession", "LicensePlate", "Ignore" };

            SkipCommand = new DelegateCommand(SkipPutAwaySuggestion);
            // Submit and cancel availability is evaluated only when RaiseCanExecuteChanged is
            // called, so every state change that matters calls it.
            SubmitCommand = new DelegateCommand(SubmitPutAway, CanExecuteSubmitCommand);
            CancelCommand = new DelegateCommand(CancelPutAway, CanExecuteCancelCommand);
            ItemsCommand = new DelegateCommand(ViewItems);
            LicensePlatesCommand = new DelegateCommand(ViewLicensePlates);
            SettingsCommand = new DelegateCommand(ShowPutAwaySettings);
            DoneCommand = new DelegateCommand(LicensePlatePutAwayDone);
            enableResizeContentForInputUI = true;
        }

        public DelegateCommand DoneCommand { get; private set; }
        public DelegateCommand SettingsCommand { get; private set; }
        /// <summary>
        /// These auto properties do not raise change notifications themselves; the code calls
        /// RaisePropertyChanged after it sets them.
        /// </summary>
        public bool ShowLicensePlateBin { get; set; }
        public string PutAwayLicensePlateBin { get; set; }
        public string LicensePlateOperationText { get; set; }

        public bool HasItems
        {
            get => hasItems;
            set
            {
                hasItems = value;
                RaisePropertyChanged("HasItems");
            }
        }

        public bool HasLPs
        {
            get => hasLPs;
            set
            {
                hasLPs = value;
                RaisePropertyChanged("HasLPs");
            }
        }

        public bool ShowItems { get; set; }
        public bool ShowLicensePlates { get; set; }
        public DelegateCommand ItemsCommand { get; private set; }
        public DelegateCommand LicensePlatesCommand { get; private set; }
        public string NextItemToPutAway { get; private set; }
        public DelegateCommand SkipCommand { get; private set; }
        public DelegateCommand CancelCommand { get; private set; }

        /// <summary>
        /// Non-blank text replaces the list with one "Search Result" group. Blank text rebuilds the
        /// full walk-route list. The setter raises no change notification; callers raise it.
        /// </summary>
        public string ScannedItem
        {
            get => scannedItem;
            set
            {
                scannedItem = value;

                if (!string.IsNullOrWhiteSpace(scannedItem))
                {
                    FilterItemList();
                }
                else
                {
                    CreateListViewItems();
                }
            }
        }

        public string ScannedLP { get; set; }
        public ObservableCollection<ItemPutAwayModelGroup> PutAwayItems { get; private set; }

        /// <summary>
        /// Tapping a row stores it before PutAwayItem runs, because PutAwayItem reads the
        /// destination bin name from selectedItemToPutAway.
        /// </summary>
        public ItemPutAwayListViewModel SelectedItem
        {
            get => selectedItemToPutAway;

            set
            {
                selectedItemToPutAway = value;

                if (selectedItemToPutAway != null)
                {
                    // A manual selection has no barcode data or lookup, so the item page starts
                    // without a prefilled lot, serial or alternate.
                    PutAwayItem(selectedItemToPutAway.ItemPutAwayModel, null, null);
                }
            }
        }

        public ObservableCollection<LicensePlatePutAwayListViewModel> PutAwayLicensePlates { get; private set; }

        /// <summary>
        /// For the bin-based plate operations, tapping a plate that is not yet put away fills
        /// ScannedLP and moves focus to the bin entry. For "Break and Put-Away", tapping has no
        /// effect.
        /// </summary>
        public LicensePlatePutAwayListViewModel SelectedLicensePlate
        {
            get => selectedLicensePlateToPutAway;

            set
            {
                selectedLicensePlateToPutAway = value;

                if (selectedLicensePlateToPutAway != null)
                {
                    if (selectedLicensePlateOperation == "Put-Away as License Plate" ||
                        selectedLicensePlateOperation == "Break to Bin")
                    {
                        if (!selectedLicensePlateToPutAway.IsPutAway)
                        {
                            ScannedLP = selectedLicensePlateToPutAway.LicensePlateNumber;
                            RaisePropertyChanged("ScannedLP");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                        }

                        // Resetting to null lets the same row be tapped again. The nested set does
                        // nothing because its value is null.
                        SelectedLicensePlate = null;
                        RaisePropertyChanged("SelectedLicensePlate");
                    }
                }
            }
        }

        public bool ShowDoneButton { get; set; }
        public DelegateCommand SubmitCommand { get; private set; }

        /// <summary>
        /// Submit needs both an items side and a plates side to be ready, and a side with no
        /// content counts as ready. Example: HasItems true, nothing put away yet and HasLPs false
        /// gives false; with HasLPs true, the result depends only on the plate queue.
        /// </summary>
        private bool CanExecuteSubmitCommand()
        {
            bool includesItems = false;
            bool includesLPs = false;

            if (HasItems)
            {
                if (itemList != null)
                {
                    // All items are VIP
                    if (itemList.All(x => x.PutAway == 0))
                    {
                        // When no unit has been put away, items can never enable submit on their
                        // own; only plate work can.
                        if (HasLPs)
                        {
                            includesItems = true;
                        }
                        else
                        {
                            includesItems = false;
                        }
                    }
                    else
                    {
                        includesItems = true;
                    }
                }
                else
                {
                    includesItems = false;
                }
            }
            else
            {
                includesItems = true;
            }

            // Any operation value not listed below, such as the empty string before a choice is
            // made, leaves includesLPs false and keeps submit disabled.
            if (HasLPs)
            {
                switch (selectedLicensePlateOperation)
                {
                    case "Put-Away as License Plate":
                        // Plates moved one at a time are already marked IsPutAway and have no
                        // queue entry, so those also count.
                        if (licensePlatesToMove.Any() || PutAwayLicensePlates.Any(lp => lp.IsPutAway))
                        {
                            includesLPs = true;
                        }
                        else
                        {
                            includesLPs = false;
                        }

                        break;

                    case "Break to Bin":
                        if (licensePlatesToBreakToBin.Any())
                        {
                            includesLPs = true;
                        }
                        else
                        {
                            includesLPs = false;
                        }

                        break;

                    case "Break and Put-Away":
                        if (licensePlatesToBreak.Any())
                        {
                            includesLPs = true;
                        }
                        else
                        {
                            includesLPs = false;
                        }

                        break;
                }
            }
            else
            {
                includesLPs = true;
            }

            return includesItems && includesLPs;
        }

        /// <summary>
        /// Pick-resume sessions can never be cancelled. A single-plate break can be cancelled only
        /// until its first unit is put away.
        /// </summary>
        private bool CanExecuteCancelCommand()
        {
            if (goBackToItemPickingPage)
            {
                return false;
            }

            if (licensePlateToBreak != null)
            {
                if (itemList.All(x => x.PutAway == 0))
                {
                    return true;
                }

                return false;
            }

            return true;
        }

        private async void ShowPutAwaySettings()
        {
            await NavigateToNewPage("PutAwaySettingsPage");
        }

        /// <summary>
        /// Handles the Done button, which is shown only for individual plate moves. It returns to
        /// the item list when items exist and to the root otherwise.
        /// </summary>
        private async void LicensePlatePutAwayDone()
        {
            if (HasItems)
            {
                ViewItems();
            }
            else
            {
                await NavigateToRoot();
            }
        }

        /// <summary>
        /// Switches to the item list and asks the view to focus the item entry (control 0).
        /// </summary>
        private void ViewItems()
        {
            ShowItems = true;
            ShowLicensePlates = false;

            RaisePropertyChanged("ShowItems");
            RaisePropertyChanged("ShowLicensePlates");
            RaisePropertyChanged("ShowLicensePlateBin");
            ItemsCommand.RaiseCanExecuteChanged();
            LicensePlatesCommand.RaiseCanExecuteChanged();
            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
        }

        /// <summary>
        /// Does not request focus here; SelectLicensePlateOperation requests plate entry focus once
        /// the operation is known.
        /// </summary>
        private void ViewLicensePlates()
        {
            ShowItems = false;
            ShowLicensePlates = true;

            RaisePropertyChanged("ShowItems");
            RaisePropertyChanged("ShowLicensePlates");
            LicensePlatesCommand.RaiseCanExecuteChanged();
            ItemsCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Keeps models whose item name or UPC contains the search text; string.Contains is
        /// case-sensitive here. For example, "AB" matches "XABY" but not "xaby". Unlike
        /// CreateListViewItems, the result is not sorted.
        /// </summary>
        public void FilterItemList()
        {
            var filteredItems = new ItemPutAwayModelGroup("Search Result", "Search Result");
            PutAwayItems.Clear();

            foreach (var itemModel in itemList)
            {
                if (itemModel.InventoryItem.Name.Contains(scannedItem) || itemModel.InventoryItem.UPC.Contains(scannedItem))
                {
                    filteredItems.Add(new ItemPutAwayListViewModel(itemModel,
                        walkRouteGenerator.GetLocationForItem(itemModel.InventoryItem.Name, locationID)));
                }
            }

            PutAwayItems.Add(filteredItems);
        }

        /// <summary>
        /// Checks the bin entered for the scanned license plate. A valid bin moves the plate at once
        /// when plates are put away one at a time, otherwise it is queued for the session submit;
        /// an invalid bin is cleared and asked for again.
        /// </summary>
        private async void ValidateLicensePlateBin()
        {
            // Both the scanned plate row and the session location must be found. Otherwise the
            // method returns silently.
            var lpListViewModel = PutAwayLicensePlates.FirstOrDefault(lp => lp.LicensePlateNumber == ScannedLP);
            var location = itemLocations.FirstOrDefault(x => x.InternalID == locationID);

            if (lpListViewModel == null || location == null)
            {
                return;
            }

            if (CanSendNetworkRequest())
            {
                // A null bin in the result means the entry was rejected. The message is shown only
                // when it is not blank.
                var binValidationResult = await ValidateEnteredBin(PutAwayLicensePlateBin, false, location.LocationName, true, binTypesToExclude);

                if (binValidationResult.bin == null)
                {
                    if (!string.IsNullOrWhiteSpace(binValidationResult.message))
                    {
                        await ShowAlertDialog("Invalid Bin", binValidationResult.message, "OK");
                    }

                    // Only the bin is cleared, so the scanned plate stays selected while the user
                    // enters a different bin.
                    PutAwayLicensePlateBin = "";
                    RaisePropertyChanged("PutAwayLicensePlateBin");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));

                    return;
                }

                // Individual mode sends the move immediately. Every other case queues the bin for
                // the session submit.
                if (selectedLicensePlateOperation == "Put-Away as License Plate" &&
                    configurationService.CompanyConfiguration.PutAwayConfiguration.AllowIndividualPutAwayForLPs)
                {
                    SubmitLicensePlatePutAwayToBin(lpListViewModel, binValidationResult.bin.BinName, binValidationResult.bin.InternalID);
                }
                else
                {
                    UpdateLicensePlateBinForPutAway(lpListViewModel, binValidationResult.bin.BinName, binValidationResult.bin.InternalID);
                    // Clears both entries and returns focus to the plate entry (control 1), ready
                    // for the next plate. Submit is re-evaluated because a queue changed.
                    ScannedLP = "";
                    PutAwayLicensePlateBin = "";
                    RaisePropertyChanged("ScannedLP");
                    RaisePropertyChanged("PutAwayLicensePlateBin");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                    SubmitCommand.RaiseCanExecuteChanged();
                }
            }
            else
            {
                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// Removes any earlier entry with the same plate number before adding the new one, so the
        /// last bin entered wins. Example: LP1 to bin A, then LP1 to bin B, leaves the single entry
        /// (LP1, B, id of B).
        /// </summary>
        private void UpdateLicensePlateBinForPutAway(LicensePlatePutAwayListViewModel lpListViewModel, string putawayBin, int putawayBinId)
        {
            lpListViewModel.Bin = putawayBin;

            if (selectedLicensePlateOperation == "Put-Away as License Plate")
            {
                licensePlatesToMove.RemoveAll(lpToMove => lpToMove.Item1.LicensePlateNumber == lpListViewModel.LicensePlateNumber);
                licensePlatesToMove.Add((lpListViewModel.LicensePlate, putawayBin, putawayBinId));
            }
            else if (selectedLicensePlateOperation == "Break to Bin")
            {
                licensePlatesToBreakToBin.RemoveAll(lpToMove => lpToMove.Item1.LicensePlateNumber == lpListViewModel.LicensePlateNumber);
                licensePlatesToBreakToBin.Add((lpListViewModel.LicensePlate, putawayBin, putawayBinId));
            }
        }

        /// <summary>
        /// Fetches the item image when the item has an image id but no encoded content yet.
        /// Optional parameters are added only when they are non-null, so the item page can test for
        /// their presence.
        /// </summary>
        private async void PutAwayItem(ItemPutAwayModel itemPutAwayModel, ParsedBarcodeData parsedBarcodeData, AlternateLookup alternateLookup)
        {
            if (string.IsNullOrWhiteSpace(itemPutAwayModel.InventoryItem.EncodedStoreDisplayImage) && itemPutAwayModel.InventoryItem.StoreDisplayImageID != 0)
            {
                await GetImageContent(itemPutAwayModel.InventoryItem, false, true);
            }

            loggingService.LogEvent("PutawayItemPageViewModel", $"Attempting to put away item {itemPutAwayModel.InventoryItem.Name}", 0);

            var parameters = new NavigationParameters();
            parameters.Add("ItemLocations", itemLocations);
            parameters.Add("SelectedItem", itemPutAwayModel);
            parameters.Add("ValidationService", validationService);
            parameters.Add("LocationID", locationID);
            parameters.Add("BinInternalID", putAwayBinInternalID);
            // Comes from the selected row rather than from itemPutAwayModel, so callers must set
            // selectedItemToPutAway first.
            parameters.Add("BinToPutAwayTo", selectedItemToPutAway.BinName);
            parameters.Add("WalkRouteGenerator", walkRouteGenerator);

            if (parsedBarcodeData != null)
            {
                parameters.Add("ParsedBarcodeData", parsedBarcodeData);
            }

            if (availableInventoryStatuses != null)
            {
                parameters.Add("AvailableInventoryStatuses", availableInventoryStatuses);
            }

            if (alternateLookup != null)
            {
                parameters.Add("AlternateLookup", alternateLookup);
            }

            if (allAlternateLookups != null)
            {
                parameters.Add("AlternateLookupsList", allAlternateLookups);
            }

            await NavigateToNewPage("ItemPutawayPage", parameters);
        }

        /// <summary>
        /// Finds the model in itemList again from the selected row. Serial items match on item id
        /// only, because Initialize builds one status-less model per serial item. When statuses are
        /// enabled but fixed, models are split by status, so the status must match too.
        /// </summary>
        private async void PutAwayCheck(ParsedBarcodeData parsedBarcodeData, AlternateLookup alternateLookup)
        {
            ItemPutAwayModel itemPutAwayModel;

            if (selectedItemToPutAway.ItemPutAwayModel.InventoryItem.IsSerialItem)
            {
                itemPutAwayModel = itemList.FirstOrDefault(x =>
                    x.InventoryItem.InternalID == selectedItemToPutAway.ItemPutAwayModel.InventoryItem.InternalID);
            }
            else if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled && 
                     !configurationService.UserConfiguration.CanChangeInventoryStatus)
            {
                itemPutAwayModel = itemList.FirstOrDefault(x =>
                    x.InventoryItem.InternalID == selectedItemToPutAway.ItemPutAwayModel.InventoryItem.InternalID &&
                    x.Status.InternalID == selectedItemToPutAway.ItemPutAwayModel.Status.InternalID);
            }
            else
            {
                itemPutAwayModel = itemList.FirstOrDefault(x =>
                    x.InventoryItem.InternalID == selectedItemToPutAway.ItemPutAwayModel.InventoryItem.InternalID);
            }

            if (itemPutAwayModel == null)
            {
                await ShowAlertDialog("Put Away Error", "Could not load item data.", "OK");

                return;
            }

            // Fast scan mode tries to put away one unit without opening the item page. When that
            // is not possible, the item page opens as usual.
            if (configurationService.CompanyConfiguration.PutAwayConfiguration.ScanningMode == PutAwayConfiguration.FastScanScanningMode)
            {
                var putAwayResult = await AutoPutAwayItem(itemPutAwayModel, parsedBarcodeData);

                if (putAwayResult)
                {
                    // Item was successfully auto put away.
                    return;
                }
            }

            PutAwayItem(itemPutAwayModel, parsedBarcodeData, alternateLookup);
        }

        /// <summary>
        /// Returns false whenever one unit cannot be placed without further input, and the caller
        /// then opens the item page. On success it records one unit into the row's suggested bin
        /// and refreshes the screen.
        /// </summary>
        private async Task<bool> AutoPutAwayItem(ItemPutAwayModel itemPutAwayModel, ParsedBarcodeData parsedBarcodeData)
        {
            var lpNumber = "";
            var lotNumber = "";
            var serialNumber = "";
            var inventoryNumberId = 0;

            if (itemPutAwayModel.Remaining == 0)
            {
                return false;
            }

            // Lot and serial items can only be auto put away when the barcode itself carries the
            // number.
            if ((itemPutAwayModel.InventoryItem.IsLotItem || itemPutAwayModel.InventoryItem.IsSerialItem) && parsedBarcodeData == null)
            {
                return false;
            }

            if (parsedBarcodeData != null)
            {
                if (!string.IsNullOrWhiteSpace(parsedBarcodeData.LotNumber))
                {
                    lotNumber = parsedBarcodeData.LotNumber;
                }

                if (!string.IsNullOrWhiteSpace(parsedBarcodeData.SerialNumber))
                {
                    serialNumber = parsedBarcodeData.SerialNumber;
                }
            }

            // Stock on plates is allowed only when it all sits on exactly one plate. Example:
            // Remaining 5 with 3 on LP1 returns false; Remaining 3 with 3 on LP1 uses LP1.
            if (itemPutAwayModel.RemainingOnLicensePlates.Any())
            {
                if (itemPutAwayModel.RemainingOnLicensePlates.Count == 1)
                {
                    if (itemPutAwayModel.Remaining > itemPutAwayModel.RemainingOnLicensePlates.First().Value)
                    {
                        return false;
                    }

                    lpNumber = itemPutAwayModel.RemainingOnLicensePlates.First().Key;
                }
                else
                {
                    return false;
                }
            }

            var selectedLocation = itemLocations.FirstOrDefault(l => l.InternalID == locationID);

            if (selectedLocation == null)
            {
                return false;
            }

            // The destination is the bin named on the selected row, looked up in the session
            // location.
            var destinationBin = selectedLocation.Bins.FirstOrDefault(b => b.BinName == selectedItemToPutAway.BinName);

            if (destinationBin == null)
            {
                return false;
            }

            // This is the source bin. Lots are checked against the item's inventory numbers held
            // in that bin.
            var putawayBin = selectedLocation.Bins.FirstOrDefault(x => x.InternalID == putAwayBinInternalID);

            if (itemPutAwayModel.InventoryItem.IsLotItem && !string.IsNullOrWhiteSpace(lotNumber))
            {
                var lot = putawayBin.BinData[itemPutAwayModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name == lotNumber);

                if (lot != null)
                {
                    inventoryNumberId = lot.InternalID;
                }
                else
                {
                    // Clearing the parsed lot means the item page, which opens next, starts
                    // without the lot that was rejected.
                    await ShowAlertDialog("Invalid Lot", "Lot number provided is not a valid lot number to be put away.", "OK");
                    parsedBarcodeData.LotNumber = "";

                    return false;
                }
            }
            else if (configurationService.CompanyConfiguration.GeneralConfiguration.RealTimeSerialNumberValidation && 
                     itemPutAwayModel.InventoryItem.IsSerialItem && 
                     !string.IsNullOrWhiteSpace(serialNumber))
            {
                // Validates the serial against the server. When validation does not complete, the
                // operation is still recorded with inventory number id 0, and the shared queue
                // passed here is processed later by CheckQueuedSerialNumberValidation.
                var (validationCompleted, isValid, validateBinData, inventoryNumber) = await ValidateSerialNumberExists(
                    itemPutAwayModel.InventoryItem.InternalID,
                    itemPutAwayModel.InventoryItem.ItemType,
                    putawayBin.InternalID,
                    serialNumber,
                    itemPutAwayModel.InventoryItem.IsBinnedItem,
                    PutAwayWorkflowCommon.QueuedInventoryNumberValidations);

                if (validationCompleted)
                {
                    if (isValid)
                    {
                        // Adding the validated number to the source bin lets later lookups in this
                        // session find it.
                        putawayBin.BinData[itemPutAwayModel.InventoryItem.InternalID].InventoryNumbers.Add(inventoryNumber);
                        inventoryNumberId = inventoryNumber.InternalID;
                    }
                    else
                    {
                        parsedBarcodeData.SerialNumber = "";

                        return false;
                    }
                }
            }

            loggingService.LogEvent("PutawayItemPageViewModel", $"Attempting to auto put away item {itemPutAwayModel.InventoryItem.Name}", 0);

            // A model without a status, when statuses are enabled, takes the source bin's status
            // as both the from and to status. Otherwise the model's own status is used for both.
            // The quantity is always 1, in the put-away unit or else the stock unit.
            if (itemPutAwayModel.Status == null && configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
            {
                PutAwayWorkflowCommon.CreateOrUpdatePutAwayOperation(itemPutAwayModel, putawayBin.InventoryStatus, putawayBin.InventoryStatus,
                    itemPutAwayModel.PutAwayUnitOfMeasure ?? itemPutAwayModel.StockUnitOfMeasure, destinationBin.BinName,
                        destinationBin.InternalID, lotNumber, serialNumber, inventoryNumberId, lpNumber, 1);
            }
            else
            {
                PutAwayWorkflowCommon.CreateOrUpdatePutAwayOperation(itemPutAwayModel, itemPutAwayModel.Status, itemPutAwayModel.Status,
                    itemPutAwayModel.PutAwayUnitOfMeasure ?? itemPutAwayModel.StockUnitOfMeasure, destinationBin.BinName,
                        destinationBin.InternalID, lotNumber, serialNumber, inventoryNumberId, lpNumber, 1);
            }

            // Reducing the plate's remaining count lets UpdateLicensePlatesToBreakAndPutAway see
            // progress on that plate.
            itemPutAwayModel.PutAway += 1;
            itemPutAwayModel.Remaining -= 1;

            if (!string.IsNullOrWhiteSpace(lpNumber))
            {
                itemPutAwayModel.RemainingOnLicensePlates[lpNumber] -= 1;
            }

            // Setting the property to blank goes through the setter, which rebuilds the full list.
            ScannedItem = "";
            messageService.Show($"Item Put Away: {itemPutAwayModel.InventoryItem.Name}" +
                $"{Environment.NewLine}Total Put Away: {itemPutAwayModel.PutAway}" +
                $"{Environment.NewLine}Total Remaining: {itemPutAwayModel.Remaining}");

            // List rows must be rebuilt before the instructions, because UpdatePutAwayInstructions
            // reads the rows.
            CreateListViewItems();
            UpdatePutAwayInstructions();
            UpdateLicensePlatesToBreakAndPutAway();
            RaisePropertyChanged("PutAwayItems");
            RaisePropertyChanged("ScannedItem");
            SubmitCommand.RaiseCanExecuteChanged();

            return true;
        }

        /// <summary>
        /// After confirmation, navigates to the root and logs an incomplete session. Durations are
        /// formatted as hours, minutes and seconds; for example, 1 h 5 min 3 s gives "01:05:03".
        /// </summary>
        private async void CancelPutAway()
        {
            var cancelPutAwayResult =
                await ShowAlertDialog("Discard Put Away", "Do you want to discard your current put away session and return to the main menu?", "Yes", "No");

            if (cancelPutAwayResult)
            {
                await NavigateToRoot();

                ApplicationCommon.LogAppCenterEvent("PutAwaySessionResults", new Dictionary<string, string>()
                {
                    { "Completed", "false" },
                    { "Duration", DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString("hh':'mm':'ss") },
                    { "ItemCount", itemCount.ToString() },
                    { "LicensePlateCount", licensePlateCount.ToString() }
                });

                if (licensePlateToBreak != null)
                {
                    ApplicationCommon.LogAppCenterEvent("LicensePlateBreak", new Dictionary<string, string>()
                    {
                        { "Completed", "false" },
                        { "Duration", DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString("hh':'mm':'ss") },
                        { "Operation", "Break and Put-Away" }
                    });
                }
            }
        }

        /// <summary>
        /// Runs the submit checks, then builds one MoveSubmitMessage from every recorded operation
        /// and sends it. Follow-up work happens in PutAwaySubmitResult.
        /// </summary>
        private async void SubmitPutAway()
        {
            var taskError = false;
            var moveSubmitMessage = new MoveSubmitMessage();

            // Pick-resume and single-plate sessions require every model's Remaining to be zero
            // before submit.
            if (goBackToItemPickingPage || licensePlateToBreak != null)
            {
                if (itemList.Any(x => x.Remaining > 0))
                {
                    await ShowAlertDialog("Put Away All Items", "All items must be put away to completion before a submit is allowed.", "OK");
                    return;
                }
            }

            // Cancelling this warning stops the submit.
            if (HasLPs && selectedLicensePlateOperation == "Break and Put-Away" && partialPutAwayLPs.Any())
            {
                var partialPutAwayLPsText = string.Join(", ", partialPutAwayLPs);

                if (!await ShowAlertDialog("Partial Put-Away for License Plate(s)",
                    $"The following license plates have items that were not put away: {partialPutAwayLPsText}" + 
                    $"{Environment.NewLine}{Environment.NewLine}The remaining items will be removed from their license plate and placed in the staging bin.",
                    "Ok",
                    "Cancel"))
                {
                    return;
                }
            }

            // With plates only, there are no item moves to send, so the plate requests are sent
            // directly.
            if (!HasItems && HasLPs)
            {
                SubmitPutAwayLicensePlates();

                return;
            }

            // Queued serial validations must be processed first. If they cannot be processed, the
            // submit stops. If the user declines to continue after operations are removed, the
            // list is refreshed to show what remains.
            if (PutAwayWorkflowCommon.QueuedInventoryNumberValidations.Count > 0)
            {
                var (result, shouldContinue) = await CheckQueuedSerialNumberValidation();

                if (!result)
                {
                    if (await ShowAlertDialog("Cannot Submit",
                        "Unable to process serial numbers that needed validation, put away submit cannot be performed. Do you want to view the connection status page to verify the connection with the server?",
                        "Yes",
                        "No"))
                    {
                        await NavigateToNewPage("ConnectionStatusPage");
                    }

                    return;
                }

                if (!shouldContinue)
                {
                    if (HasItems)
                    {
                        CreateListViewItems();
                        UpdatePutAwayInstructions();
                        RaisePropertyChanged("PutAwayItems");
                    }
                    return;
                }
            }

            // Looks up the source bin in the session location; it becomes FromBin on every move
            // detail.
            var location = itemLocations.FirstOrDefault(x => x.InternalID == locationID);
            Bin bin;

            if (location != null)
            {
                bin = location.Bins.FirstOrDefault(x => x.InternalID == putAwayBinInternalID);
            }
            else
            {
                bin = null;
            }

            // Operations are merged into one details entry per item, or per item and unit when the
            // item has alternate units. Example: 2 EA to B1 and 3 EA to B2 give one entry with
            // total 5 and two detail rows; 1 CS gets its own entry.
            foreach (var itemData in itemList)
            {
                if (itemData.PutAway > 0)
                {
                    foreach (var putAwayOperation in itemData.PutAwayOperations)
                    {
                        MoveSubmitItemDetails itemMoveData;

                        if (itemData.InventoryItem.AvailableUnitOfMeasures != null && itemData.InventoryItem.AvailableUnitOfMeasures.Count > 0)
                        {
                            itemMoveData = moveSubmitMessage.ItemDetails.FirstOrDefault(x =>
                                x.InventoryItem.InternalID == itemData.InventoryItem.InternalID &&
                                x.SelectedUnitOfMeasure.InternalID == putAwayOperation.PutAwayUnitOfMeasure.InternalID);
                        }
                        else
                        {
                            itemMoveData = moveSubmitMessage.ItemDetails.FirstOrDefault(x =>
                                x.InventoryItem.InternalID == itemData.InventoryItem.InternalID);
                        }

                        if (itemMoveData == null)
                        {
                            itemMoveData = new MoveSubmitItemDetails();
                            itemMoveData.InventoryItem = itemData.InventoryItem;
                            itemMoveData.SelectedUnitOfMeasure = putAwayOperation.PutAwayUnitOfMeasure;
                            itemMoveData.TotalQuantityMoved = putAwayOperation.Quantity;

                            // Skip reasons are attached only when the entry is first created, so
                            // they appear once per item and unit entry. A reason without a bin
                            // name keeps the default bin id.
                            if (skipReasonList.Count > 0)
                            {
                                foreach (var skipData in skipReasonList.FindAll(x => x.Item1.Equals(itemData.InventoryItem.Name)))
                                {
                                    var skippedReasonToAdd = new SkippedReason
                                    {
                                        ItemInternalID = itemData.InventoryItem.InternalID,
                                        OrderInternalID = 0,
                                        Reason = skipData.Item3
                                    };

                                    if (!string.IsNullOrWhiteSpace(skipData.Item2))
                                    {
                                        skippedReasonToAdd.BinInternalID = GetBinInternalID(skipData.Item2);
                                    }

                                    itemMoveData.SkipReasonList.Add(skippedReasonToAdd);
                                }
                            }

                            moveSubmitMessage.ItemDetails.Add(itemMoveData);
                        }
                        else
                        {
                            itemMoveData.TotalQuantityMoved = itemMoveData.TotalQuantityMoved + putAwayOperation.Quantity;
                        }

                        // Every move stays within the session location, so the from and to
                        // location are the same.
                        var moveSubmitInventoryDetail = new MoveSubmitInventoryDetails()
                        {
                            FromLocation = new RecordRef(location.InternalID, location.LocationName),
                            ToLocation = new RecordRef(location.InternalID, location.LocationName),
                            FromBin = new RecordRef(bin.InternalID, bin.BinName),
                            ToBin = new RecordRef(putAwayOperation.BinInternalID, putAwayOperation.BinName),
                            QuantityMoved = putAwayOperation.Quantity
                        };

                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                        {
                            moveSubmitInventoryDetail.FromInventoryStatus = new RecordRef(putAwayOperation.FromStatus.InternalID, putAwayOperation.FromStatus.Name);

                            if (configurationService.UserConfiguration.CanChangeInventoryStatus)
                            {
                                // The destination status is honoured only when the user may change
                                // status; otherwise the stock keeps its current status.
                                moveSubmitInventoryDetail.ToInventoryStatus = new RecordRef(putAwayOperation.ToStatus.InternalID, putAwayOperation.ToStatus.Name);
                            }
                            else
                            {
                                moveSubmitInventoryDetail.ToInventoryStatus = new RecordRef(putAwayOperation.FromStatus.InternalID, putAwayOperation.FromStatus.Name);
                            }
                        }

                        // When both a lot and a serial are set, the serial is applied last and
                        // overwrites the lot.
                        if (!string.IsNullOrWhiteSpace(putAwayOperation.LotNumber))
                        {
                            moveSubmitInventoryDetail.InventoryNumber = new RecordRef(putAwayOperation.InventoryNumberInternalId, putAwayOperation.LotNumber);
                        }

                        if (!string.IsNullOrWhiteSpace(putAwayOperation.SerialNumber))
                        {
                            moveSubmitInventoryDetail.InventoryNumber = new RecordRef(putAwayOperation.InventoryNumberInternalId, putAwayOperation.SerialNumber);
                        }

                        itemMoveData.InventoryDetails.Add(moveSubmitInventoryDetail);
                    }
                }
            }

            if (CanSendNetworkRequest())
            {
                // The whole message is serialized only at the minor debug level or higher.
                if (loggingService.DebugLevel >= ApplicationCommon.MinorDebugLogEvent)
                {
                    loggingService.LogDebugEvent("PutawayItemPageViewModel", $"Put away submit data: {Newtonsoft.Json.JsonConvert.SerializeObject(moveSubmitMessage)}", ApplicationCommon.MinorDebugLogEvent);
                }

                ShowDialog("StatusDialog");
                var submitTask = dataCommunicationService.SubmitMoveOperationsAsync(moveSubmitMessage);
                MoveSubmitResponseMessage responseMessage;

                try
                {
                    responseMessage = await submitTask;
                }
                catch (Exception e)
                {
                    loggingService.LogEvent("PutawayItemPageViewModel.SubmitPutAway",
                        $"Exception occured during task execution of sending submit put away request. caught exception: {e.Message} task exception: {submitTask.Exception?.Message}",
                        BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                    responseMessage = null;
                }

                // The status dialog is closed whether the request succeeded or threw. An exception
                // has already been logged, so no second alert is shown for it.
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (responseMessage != null)
                {
                    PutAwaySubmitResult(responseMessage);
                }
                else if (!taskError)
                {
                    await ShowAlertDialog("Submit Error", "No response received from server for the put-away submit.", "OK");
                }
            }
            else
            {
                // A retry is remembered only when the connection is closed; ServerReconnect then
                // runs SubmitPutAway again.
                if (dataCommunicationService.ConnectionClosed)
                {
                    lastServerOperation = ServerOperation.PutAwaySubmit;
                }

                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// Returns the id of the first bin, across locations in list order, whose name matches
        /// exactly, or 0 when no bin matches.
        /// </summary>
        private int GetBinInternalID(string binName)
        {
            var id = 0;

            foreach (var location in itemLocations)
            {
                var bin = location.Bins.FirstOrDefault(x => x.BinName.Equals(binName));

                if (bin != null)
                {
                    id = bin.InternalID;
                    break;
                }
            }

            return id;
        }

        /// <summary>
        /// On success there are three outcomes. Pick-resume returns the results to the previous
        /// page. Otherwise the saved session is deleted, then the single plate is broken, the
        /// plates are submitted, or the session ends at the root.
        /// </summary>
        private async void PutAwaySubmitResult(MoveSubmitResponseMessage responseMessage)
        {
            var taskError = false;

            if (!responseMessage.Error)
            {
                if (goBackToItemPickingPage)
                {
                    ApplicationCommon.LogAppCenterEvent("PutAwaySessionResults", new Dictionary<string, string>()
                    {
                        { "Completed", "true" },
                        { "Duration", DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString("hh':'mm':'ss") },
                        { "ItemCount", itemCount.ToString() },
                        { "LicensePlateCount", licensePlateCount.ToString() }
                    });

                    await ShowAlertDialog("Put-Away Submitted", "Put-Away successfully submitted.", "OK");
                    var returnParams = new NavigationParameters();
                    var putAwayList = new List<ItemPutAwayInfo>();

                    // Builds one ItemPutAwayInfo per operation with order, quantity, unit and lot
                    // or serial, which the previous page receives as "ItemPutAwayResults".
                    foreach (var itemPutAwayData in itemList)
                    {
                        foreach (var operation in itemPutAwayData.PutAwayOperations)
                        {
                            var putAwayInfo = new ItemPutAwayInfo();
                            putAwayInfo.OrderID = itemPutAwayData.OrderID;
                            putAwayInfo.Item = itemPutAwayData.InventoryItem;
                            putAwayInfo.PutAwayQuantity = operation.Quantity;
                            putAwayInfo.PutAwayUnitOfMeasure = operation.PutAwayUnitOfMeasure;

                            // An operation with neither a lot nor a serial leaves InventoryNumber
                            // unset.
                            if (operation.IsLotItem)
                            {
                                putAwayInfo.InventoryNumber = operation.LotNumber;
                            }
                            else if (operation.IsSerialItem)
                            {
                                putAwayInfo.InventoryNumber = operation.SerialNumber;
                            }

                            putAwayList.Add(putAwayInfo);
                        }
                    }

                    returnParams.Add("ItemPutAwayResults", putAwayList);
                    await NavigateToPreviousPage(returnParams);
                }
                else
                {
                    if (savedSessionID > 0)
                    {
                        var deleteTask = dataCommunicationService.DeleteSavedSessionAsync(savedSessionID);

                        try
                        {
                            // A failed delete shows only the last HTTP error; the submit result is
                            // still processed.
                            if (!await deleteTask)
                            {
                                await ShowAlertDialog("Request Failure", dataCommunicationService.LastHTTPErrorMessage, "OK");
                            }
                        }
                        catch (Exception e)
                        {
                            loggingService.LogEvent("PutawayItemPageViewModel.PutAwaySubmitResult",
                                $"Exception occured during task execution of sending delete saved session request. caught exception: {e.Message} task exception: {deleteTask.Exception?.Message}",
                                BrisaRex.LoggingEnums.LogLevel.Error);
                        }
                    }

                    // The moves have already succeeded, so the plate is broken afterwards. The
                    // session is logged complete and returns to the root only when the break
                    // succeeds.
                    if (licensePlateToBreak != null)
                    {
                        if (CanSendNetworkRequest())
                        {
                            var lpBreakTask = dataCommunicationService.SubmitLicensePlateBreakAsync(licensePlateToBreak.LicensePlateNumber,
                                licensePlateToBreak.InternalID);
                            ShowDialog("StatusDialog");
                            eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = "Breaking license plate" });
                            ResponseMessage lpBreakResponseMessage;

                            try
                            {
                                lpBreakResponseMessage = await lpBreakTask;
                            }
                            catch (Exception e)
                            {
                                loggingService.LogEvent("PutawayItemPageViewModel.PutAwaySubmitResult",
                                    $"Exception occured during task execution of sending break license plate request. caught exception: {e.Message} task exception: {lpBreakTask.Exception?.Message}",
                                    BrisaRex.LoggingEnums.LogLevel.Error);
                                lpBreakResponseMessage = null;
                                taskError = true;
                            }

                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                            if (lpBreakResponseMessage != null)
                            {
                                if (!lpBreakResponseMessage.Error)
                                {
                                    ApplicationCommon.LogAppCenterEvent("LicensePlateBreak", new Dictionary<string, string>()
                                    {
                                        { "Completed", "true" },
                                        { "Duration", DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString("hh':'mm':'ss") },
                                        { "Operation", "Break and Put-Away" }
                                    });

                                    ApplicationCommon.LogAppCenterEvent("PutAwaySessionResults", new Dictionary<string, string>()
                                    {
                                        { "Completed", "true" },
                                        { "Duration", DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString("hh':'mm':'ss") },
                                        { "ItemCount", itemCount.ToString() },
                                        { "LicensePlateCount", licensePlateCount.ToString() }
                                    });

                                    await ShowAlertDialog("Put-Away Submitted", "Put-Away successfully submitted.", "OK");
                                    await NavigateToRoot();
                                }
                                else
                                {
                                    await ShowErrorDialog("Request Error", "An error occurred while attempting to break the license plate.", lpBreakResponseMessage);
                                }
                            }
                            else if (!taskError)
                            {
                                await ShowAlertDialog("Request Error", "No response received from server, license plate cannot be broken.", "OK");
                            }
                        }
                        else
                        {
                            DisplayConnectionStatus();
                        }
                    }
                    else if (HasLPs)
                    {
                        // Item moves and plate work were both part of this session; the plate
                        // requests are sent now that the moves succeeded.
                        SubmitPutAwayLicensePlates();
                    }
                    else
                    {
                        ApplicationCommon.LogAppCenterEvent("PutAwaySessionResults", new Dictionary<string, string>()
                        {
                            { "Completed", "true" },
                            { "Duration", DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString("hh':'mm':'ss") },
                            { "ItemCount", itemCount.ToString() },
                            { "LicensePlateCount", licensePlateCount.ToString() }
                        });

                        await ShowAlertDialog("Put-Away Submitted", "Put-Away successfully submitted.", "OK");
                        await NavigateToRoot();
                    }
                }
            }
            else
            {
                await ShowErrorDialog("Submit Error", "Error occurred while getting the put away submit result data.", responseMessage);
            }
        }

        /// <summary>
        /// Sends one request per queued plate, one after another, for the chosen operation. Each
        /// failure is alerted as it happens. The page goes to the root only when lpErrors stays
        /// empty.
        /// </summary>
        private async void SubmitPutAwayLicensePlates()
        {
            var taskError = false;
            var lpErrors = new List<LicensePlate>();
            var lpStatusText = "";

            if (CanSendNetworkRequest())
            {
                ShowDialog("StatusDialog");

                switch (selectedLicensePlateOperation)
                {
                    case "Put-Away as License Plate":
                        foreach (var (lp, bin, binId) in licensePlatesToMove)
                        {
                            var lpTask = dataCommunicationService.SubmitLicensePlateMoveAsync(lp.InternalID, locationID, binId);

                            // A bin id of 0 or less gives status text without a bin name.
                            if (binId > 0)
                            {
                                lpStatusText = $"Moving license plate {lp.LicensePlateNumber} to bin {bin}";
                            }
                            else
                            {
                                lpStatusText = $"Moving license plate {lp.LicensePlateNumber}";
                            }

                            eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = lpStatusText });
                            ResponseMessage lpResponseMessage;

                            try
                            {
                                lpResponseMessage = await lpTask;
                            }
                            catch (Exception e)
                            {
                                loggingService.LogEvent("PutawayItemPageViewModel.SubmitPutAwayLicensePlates",
                                    $"Exception occured during task execution of sending request for {lpStatusText}. caught exception: {e.Message} task exception: {lpTask.Exception?.Message}",
                                    BrisaRex.LoggingEnums.LogLevel.Error);
                                taskError = true;
                                lpResponseMessage = null;
                            }

                            if (lpResponseMessage != null)
                            {
                                if (lpResponseMessage.Error)
                                {
                                    lpErrors.Add(lp);
                                    await ShowErrorDialog("Request Error", $"An error occurred while {lpStatusText}.", lpResponseMessage);
                                }
                            }
                            else if (!taskError)
                            {
                                lpErrors.Add(lp);
                                await ShowAlertDialog("Request Error", $"No response received from server, license plate {lp.LicensePlateNumber} cannot be moved.", "OK");
                            }
                        }

                        break;

                    case "Break to Bin":
                        foreach (var (lp, bin, binId) in licensePlatesToBreakToBin)
                        {
                            var lpTask = dataCommunicationService.SubmitLicensePlateBreakToBinAsync(lp.LicensePlateNumber, lp.InternalID, locationID, binId);
                            lpStatusText = $"Breaking license plate {lp.LicensePlateNumber} and moving items to bin {bin}";
                            eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = lpStatusText });
                            ResponseMessage lpResponseMessage;

                            try
                            {
                                lpResponseMessage = await lpTask;
                            }
                            catch (Exception e)
                            {
                                loggingService.LogEvent("PutawayItemPageViewModel.SubmitPutAwayLicensePlates",
                                    $"Exception occured during task execution of sending request for {lpStatusText}. caught exception: {e.Message} task exception: {lpTask.Exception?.Message}",
                                    BrisaRex.LoggingEnums.LogLevel.Error);
                                taskError = true;
                                lpResponseMessage = null;
                            }

                            if (lpResponseMessage != null)
                            {
                                if (lpResponseMessage.Error)
                                {
                                    lpErrors.Add(lp);
                                    await ShowErrorDialog("Request Error", $"An error occurred while {lpStatusText}.", lpResponseMessage);
                                }
                            }
                            else if (!taskError)
                            {
                                lpErrors.Add(lp);
                                await ShowAlertDialog("Request Error", $"No response received from server, license plate {lp.LicensePlateNumber} cannot be broken.", "OK");
                            }
                        }

                        break;

                    // Breaks only the plates in licensePlatesToBreak, which are the plates with at
                    // least one unit put away.
                    case "Break and Put-Away":
                        foreach (var lp in licensePlatesToBreak)
                        {
                            var lpTask = dataCommunicationService.SubmitLicensePlateBreakAsync(lp.LicensePlateNumber, lp.InternalID);
                            lpStatusText = $"Breaking license plate {lp.LicensePlateNumber}";
                            eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = lpStatusText });
                            ResponseMessage lpResponseMessage;

                            try
                            {
                                lpResponseMessage = await lpTask;
                            }
                            catch (Exception e)
                            {
                                loggingService.LogEvent("PutawayItemPageViewModel.SubmitPutAwayLicensePlates",
                                    $"Exception occured during task execution of sending request for {lpStatusText}. caught exception: {e.Message} task exception: {lpTask.Exception?.Message}",
                                    BrisaRex.LoggingEnums.LogLevel.Error);
                                taskError = true;
                                lpResponseMessage = null;
                            }

                            if (lpResponseMessage != null)
                            {
                                if (lpResponseMessage.Error)
                                {
                                    lpErrors.Add(lp);
                                    await ShowErrorDialog("Request Error", $"An error occurred while {lpStatusText}.", lpResponseMessage);
                                }
                            }
                            else if (!taskError)
                            {
                                lpErrors.Add(lp);
                                await ShowAlertDialog("Request Error", $"No response received from server, license plate {lp.LicensePlateNumber} cannot be broken.", "OK");
                            }
                        }

                        break;
                }

                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (!lpErrors.Any())
                {
                    await ShowAlertDialog("Put-Away Submitted", "Put-Away successfully submitted.", "OK");
                    await NavigateToRoot();
                }
            }
            else
            {
                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// Moves one plate at once in individual mode. On success the row is marked put away with
        /// its bin, and focus returns to the plate entry only while unplaced plates remain.
        /// </summary>
        private async void SubmitLicensePlatePutAwayToBin(LicensePlatePutAwayListViewModel lpListViewModel, string putawayBin, int putawayBinId)
        {
            var taskError = false;
            var lpStatusText = "";

            if (CanSendNetworkRequest())
            {
                ShowDialog("StatusDialog");
                var lpTask = dataCommunicationService.SubmitLicensePlateMoveAsync(lpListViewModel.LicensePlate.InternalID, locationID, putawayBinId);

                if (putawayBinId > 0)
                {
                    lpStatusText = $"Moving license plate {lpListViewModel.LicensePlate.LicensePlateNumber} to bin {putawayBin}";
                }
                else
                {
                    lpStatusText = $"Moving license plate {lpListViewModel.LicensePlate.LicensePlateNumber}";
                }

                eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = lpStatusText });
                ResponseMessage responseMessage;

                try
                {
                    responseMessage = await lpTask;
                }
                catch (Exception e)
                {
                    loggingService.LogEvent("PutawayItemPageViewModel.SubmitLicensePlatePutAwayToBin",
                        $"Exception occured during task execution of sending request for {lpStatusText}. caught exception: {e.Message} task exception: {lpTask.Exception?.Message}",
                        BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                    responseMessage = null;
                }

                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (responseMessage != null)
                {
                    if (responseMessage.Error)
                    {
                        await ShowErrorDialog("Request Error", $"An error occurred while {lpStatusText}.", responseMessage);
                    }
                    else
                    {
                        await ShowAlertDialog("Put-Away Submitted",
                            $"License plate {lpListViewModel.LicensePlate.LicensePlateNumber} was successfully put away.",
                            "OK");
                        lpListViewModel.Bin = putawayBin;
                        lpListViewModel.IsPutAway = true;
                        ScannedLP = "";
                        PutAwayLicensePlateBin = "";
                        RaisePropertyChanged("ScannedLP");
                        RaisePropertyChanged("PutAwayLicensePlateBin");

                        if (PutAwayLicensePlates.Any(lp => !lp.IsPutAway))
                        {
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                        }

                        // Re-evaluated because plates marked IsPutAway count toward enabling
                        // submit for "Put-Away as License Plate".
                        SubmitCommand.RaiseCanExecuteChanged();
                    }
                }
                else if (!taskError)
                {
                    await ShowAlertDialog("Request Error", $"No response received from server, license plate {lpListViewModel.LicensePlate.LicensePlateNumber} cannot be moved.", "OK");
                }
            }
            else
            {
                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// Slots are 0 for the item, 1 for the bin and 2 for the location id; slot 3 stays null.
        /// The reason dialog is not awaited; DialogClosed records the reason with the suggestion
        /// values current when it closes.
        /// </summary>
        private void SkipPutAwaySuggestion()
        {
            var walkLocationSkuList = new string[4];

            if (configurationService.CompanyConfiguration.PutAwayConfiguration.MustProvideReasonForSkip)
            {
                var skipSuggestionDialogParams = new DialogParameters();
                skipSuggestionDialogParams.Add("PreDefinedSkipReasons", configurationService.CompanyConfiguration.PutAwayConfiguration.SkipSuggestionReasons);
                skipSuggestionDialogParams.Add("AllowFreeFormSkipReason", configurationService.CompanyConfiguration.PutAwayConfiguration.AllowFreeFormSkipReason);
                ShowDialog("SkipSuggestionDialog", skipSuggestionDialogParams);
            }

            walkLocationSkuList[1] = suggestedBin;
            walkLocationSkuList[0] = suggestedItem;
            walkLocationSkuList[2] = locationID.ToString();

            // After skipping, the list and suggestion are rebuilt from the walk route the
            // generator now produces.
            walkRouteGenerator.SkipWalkRouteLocation(walkLocationSkuList);
            CreateListViewItems();
            UpdatePutAwayInstructions();
        }

        /// <summary>
        /// Picks the first row, in group then row order, with remaining quantity that is not marked
        /// "All Bins Skipped". Example: rows (A, skipped, 2), (B, bin 5, 0), (C, bin 7, 1) suggest
        /// C in bin 7. If no row qualifies, it shows "Put Away Complete".
        /// </summary>
        private void UpdatePutAwayInstructions()
        {
            if (PutAwayItems.Count > 0)
            {
                NextItemToPutAway = "";

                foreach (var itemModelGroup in PutAwayItems)
                {
                    foreach (var itemModel in itemModelGroup)
                    {
                        if (itemModel.RemainingQty > 0)
                        {
                            // A row marked "All Bins Skipped" is passed over without becoming the
                            // suggestion. The later rows and groups are still searched.
                            if (itemModel.BinName.Equals("All Bins Skipped"))
                            {
                                continue;
                            }

                            suggestedBin = itemModel.BinName;
                            suggestedItem = itemModel.ItemName;
                            NextItemToPutAway = $"Put away item: {suggestedItem} in bin: {suggestedBin}";

                            break;
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(NextItemToPutAway))
                    {
                        break;
                    }
                }

                if (string.IsNullOrWhiteSpace(NextItemToPutAway))
                {
                    suggestedBin = "";
                    suggestedItem = "";
                    NextItemToPutAway = "Put Away Complete";
                }
            }

            RaisePropertyChanged("NextItemToPutAway");
        }

        /// <summary>
        /// Builds one sorted "All Items" group. Rows come from walk-route entries first, then
        /// models found by GetLocationForItem, then models whose operation bins are added to the
        /// route, and the rest are shown as "First Available Bin".
        /// </summary>
        private void CreateListViewItems()
        {
            var containsDuplicates = false;
            var all = new ItemPutAwayModelGroup("All Items", "All Items");
            var filteredList = new List<ItemPutAwayListViewModel>();
            var remainderList = new List<ItemPutAwayListViewModel>();

            PutAwayItems.Clear();

            foreach (var walkRouteLocation in walkRouteGenerator.GenerateItemStockingWalkRoute())
            {
                // Each route entry is matched to the first model with the same item id.
                filteredList.Add(new ItemPutAwayListViewModel(itemList.FirstOrDefault(x => x.InventoryItem.InternalID == walkRouteLocation.InventoryItem.InternalID),
                    walkRouteLocation.LocationName));
            }

            foreach (var putAwayModel in itemList)
            {
                if (filteredList.FirstOrDefault(x => x.ItemPutAwayModel.Equals(putAwayModel)) == null)
                {
                    // Models with no route location but with recorded operations add their
                    // operation bins to the route. Each operation bin is looked up by name in the
                    // first location that has it.
                    if (string.IsNullOrWhiteSpace(walkRouteGenerator.GetLocationForItem(putAwayModel.InventoryItem.Name, locationID)))
                    {
                        if (putAwayModel.PutAwayOperations.Count > 0)
                        {
                            var binsToWalkRouteWith = new List<Bin>();

                            foreach (var operation in putAwayModel.PutAwayOperations)
                            {
                                foreach (var location in itemLocations)
                                {
                                    var bin = location.Bins.FirstOrDefault(x => x.BinName.Equals(operation.BinName));

                                    if (bin != null)
                                    {
                                        binsToWalkRouteWith.Add(bin);
                                        break;
                                    }
                                }
                            }

                            if (binsToWalkRouteWith.Count > 0)
                            {
                                walkRouteGenerator.AddItem(putAwayModel.InventoryItem, locationID, null, binsToWalkRouteWith, new List<PreAssignedInventoryNumber>());
                                containsDuplicates = true;
                            }
                            else
                            {
                                remainderList.Add(new ItemPutAwayListViewModel(putAwayModel, "First Available Bin"));
                            }
                        }
                        else
                        {
                            remainderList.Add(new ItemPutAwayListViewModel(putAwayModel, "First Available Bin"));
                        }
                    }
                    else
                    {
                        filteredList.Add(new ItemPutAwayListViewModel(putAwayModel, walkRouteGenerator.GetLocationForItem(putAwayModel.InventoryItem.Name, locationID)));
                    }
                }
            }

            // Regenerates the rows from the route so that items added above appear at their route
            // positions.
            if (containsDuplicates)
            {
                filteredList.Clear();

                foreach (var walkRouteLocation in walkRouteGenerator.GenerateItemStockingWalkRoute())
                {
                    filteredList.Add(new ItemPutAwayListViewModel(itemList.FirstOrDefault(x => x.InventoryItem.InternalID == walkRouteLocation.InventoryItem.InternalID),
                        walkRouteLocation.LocationName));
                }
            }

            if (remainderList.Count > 0)
            {
                foreach (var putAwayListModel in remainderList)
                {
                    filteredList.Add(putAwayListModel);
                }
            }

            foreach (var putAwayList in filteredList)
            {
                all.Add(putAwayList);
            }

            if (walkRouteDirection == ApplicationCommon.WalkRouteDirection.ForwardWalkRoute)
            {
                all.Sort();
            }
            else
            {
                all.Sort(new ReverseBinPutAwayComparer());
            }

            PutAwayItems.Add(all);
        }

        /// <summary>
        /// Offers one choice per distinct name and status text. On a listed choice it sets
        /// selectedItemToPutAway and returns true. Cancel returns false. A choice not in the map
        /// makes TryGetValue set the field to null and return false.
        /// </summary>
        private async Task<bool> PromptForItemToPutAway(string itemName)
        {
            var actionSheetChoices = new List<string>();
            var buttonToItemMap = new Dictionary<string, ItemPutAwayListViewModel>();

            foreach (var itemModelGroup in PutAwayItems)
            {
                foreach (var itemModel in itemModelGroup)
                {
                    if (itemModel.ItemName.Equals(itemName))
                    {
                        var actionText = $"{itemName}{Environment.NewLine}Status: {itemModel.Status}";

                        if (!buttonToItemMap.ContainsKey(actionText))
                        {
                            actionSheetChoices.Add(actionText);
                            buttonToItemMap.Add(actionText, itemModel);
                        }
                    }
                }
            }

            var choice = await ShowActionSheetDialog("Select Item", "Cancel", null, actionSheetChoices.ToArray());

            return !choice.Equals("Cancel") && buttonToItemMap.TryGetValue(choice, out selectedItemToPutAway);
        }

        /// <summary>
        /// Scans are ignored while any dialog is shown. Button barcodes are handled first, and the
        /// remaining scans go to the focused entry.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (DialogShown || pageDialogShown)
            {
                return;
            }

            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out var buttonName))
            {
                switch (buttonName)
                {
                    case "Submit":
                        if (SubmitCommand.CanExecute())
                        {
                            SubmitPutAway();
                        }

                        break;

                    case "Cancel":
                    case "Complete":
                        if (ShowLicensePlates)
                        {
                            LicensePlatePutAwayDone();
                        }
                        else if (CancelCommand.CanExecute())
                        {
                            CancelPutAway();
                        }

                        break;
                }

                return;
            }

            // A scan that carries its source control id overrides the tracked focus.
            if (barcodeScanData.UseSourceControlID)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            if (controlWithFocus == -1)
            {
                if (ShowItems)
                {
                    controlWithFocus = 0;
                }
                else if (ShowLicensePlates)
                {
                    controlWithFocus = 1;
                }
            }

            switch (controlWithFocus)
            {
                // Item scanned
                case 0:
                    // Multi-part barcodes supply the item identifier. If that identifier is blank,
                    // the scan is ignored.
                    string itemId;

                    if (barcodeScanData.MultiPartData != null)
                    {
                        itemId = barcodeScanData.MultiPartData.ItemIdentifier;

                        if (string.IsNullOrWhiteSpace(itemId))
                        {
                            return;
                        }
                    }
                    else
                    {
                        itemId = barcodeScanData.BarcodeData;
                    }

                    var alternateLookups = new List<AlternateLookup>();
                    var itemModels = new List<ItemPutAwayModel>();
                    AlternateLookup lookup = null;

                    // One code can match several models, for example status-split models, so each
                    // match and any alternate lookup used is collected.
                    foreach (var itemModel in itemList)
                    {
                        if (ApplicationCommon.ValidateInventoryItemBarcodeScan(itemId, locationID,
                            itemModel.InventoryItem, allAlternateLookups?.Where(x => x.ItemID == itemModel.InventoryItem.InternalID), out lookup))
                        {
                            itemModels.Add(itemModel);

                            if (lookup != null)
                            {
                                alternateLookups.Add(lookup);
                            }
                        }
                    }

                    // Dialogs and list changes must run on the main thread.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        if (itemModels.Count > 0)
                        {
                            ItemPutAwayModel item = null;

                            // Filter list to compatible items with an alternate lookup used
                            if (alternateLookups.Count > 1)
                            {
                                // Maps each item name to its first matching lookup and asks the
                                // user to choose. Cancel or an unknown choice leaves item null, so
                                // nothing happens.
                                var alternateLookupMap = new Dictionary<string, AlternateLookup>();

                                foreach (var alternateLookup in alternateLookups)
                                {
                                    if (!alternateLookupMap.ContainsKey(itemModels.FirstOrDefault(x => x.InventoryItem.InternalID == alternateLookup.ItemID).InventoryItem.Name))
                                    {
                                        alternateLookupMap.Add(
                                            itemModels.FirstOrDefault(x => x.InventoryItem.InternalID == alternateLookup.ItemID).InventoryItem.Name,
                                            alternateLookup);
                                    }
                                }

                                var selection = await ShowActionSheetDialog("Select Item", "Cancel", null, alternateLookupMap.Keys.ToArray());

                                if (alternateLookupMap.TryGetValue(selection, out lookup))
                                {
                                    itemModels.RemoveAll(x => x.InventoryItem.Name != selection);
                                    item = itemModels.FirstOrDefault(x => x.InventoryItem.Name.Equals(selection));
                                }
                            }
                            else if (alternateLookups.Count == 1)
                            {
                                // A single alternate lookup narrows the matches to that lookup's
                                // item.
                                itemModels.RemoveAll(x => x.InventoryItem.InternalID != alternateLookups.First().ItemID);
                                item = itemModels.FirstOrDefault(x => x.InventoryItem.InternalID == alternateLookups.First().ItemID);
                            }
                            else
                            {
                                item = itemModels.FirstOrDefault();
                            }

                            // Item barcode compatible in item list
                            if (item != null)
                            {
                                // The lookup passed on is the one whose name equals the scanned
                                // text; it is null when the scan matched in another way.
                                lookup = alternateLookups.FirstOrDefault(x => x.LookupName.Equals(itemId));
                                var counter = 0;

                                // Check if multiple list view items for an item are needed
                                foreach (var itemModelGroup in PutAwayItems)
                                {
                                    foreach (var itemModel in itemModelGroup)
                                    {
                                        if (itemModel.ItemName.Equals(item.InventoryItem.Name))
                                        {
                                            counter++;
                                        }
                                    }
                                }

                                // Several rows for the item prompt for one, exactly one row is
                                // used directly, and no row does nothing.
                                if (counter > 1)
                                {
                                    var continuePutAway = await PromptForItemToPutAway(item.InventoryItem.Name);

                                    if (continuePutAway)
                                    {
                                        // Writing the field rather than the property keeps the
                                        // list from being filtered.
                                        scannedItem = itemId;
                                        PutAwayCheck(barcodeScanData.MultiPartData, lookup);
                                    }
                                }
                                else if (counter == 1)
                                {
                                    ItemPutAwayListViewModel itemToPutAway = null;

                                    foreach (var itemModelGroup in PutAwayItems)
                                    {
                                        foreach (var itemModel in itemModelGroup)
                                        {
                                            if (itemModel.ItemName.Equals(item.InventoryItem.Name))
                                            {
                                                itemToPutAway = itemModel;
                                                break;
                                            }
                                        }

                                        if (itemToPutAway != null)
                                        {
                                            break;
                                        }
                                    }

                                    scannedItem = itemId;
                                    selectedItemToPutAway = itemToPutAway;
                                    PutAwayCheck(barcodeScanData.MultiPartData, lookup);
                                }
                            }
                        }
                        // Item barcode not compatible
                        else
                        {
                            await ShowAlertDialog("Item Not Found", $"Item {itemId} is not an available item to put away.", "OK");
                        }
                    });

                    break;

                // License plate scanned
                case 1:
                    // Multi-part barcodes are ignored for plate and bin entries. "Break and
                    // Put-Away" takes no plate scans at all.
                    if (barcodeScanData.MultiPartData == null)
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            if (selectedLicensePlateOperation != "Break and Put-Away")
                            {
                                var isValidLP = false;

                                foreach (var putAwayLP in PutAwayLicensePlates)
                                {
                                    if (putAwayLP.LicensePlateNumber == barcodeScanData.BarcodeData)
                                    {
                                        if (putAwayLP.IsPutAway)
                                        {
                                            await ShowAlertDialog("Invalid License Plate", $"License plate {barcodeScanData.BarcodeData} has already been put away.", "OK");
                                            ScannedLP = "";
                                            RaisePropertyChanged("ScannedLP");
                                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));

                                            return;
                                        }
                                        else
                                        {
                                            isValidLP = true;
                                            break;
                                        }
                                    }
                                }

                                if (isValidLP)
                                {
                                    ScannedLP = barcodeScanData.BarcodeData;
                                    RaisePropertyChanged("ScannedLP");

                                    // If a bin is already entered, it is validated for this plate
                                    // at once; otherwise focus moves to the bin entry.
                                    if (string.IsNullOrWhiteSpace(PutAwayLicensePlateBin))
                                    {
                                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                                    }
                                    else
                                    {
                                        ValidateLicensePlateBin();
                                    }
                                }
                                else
                                {
                                    await ShowAlertDialog("Invalid License Plate", $"{barcodeScanData.BarcodeData} is not an available license plate to put away.", "OK");
                                    ScannedLP = "";
                                    RaisePropertyChanged("ScannedLP");
                                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                                }
                            }
                        });
                    }

                    break;

                // Bin scanned
                case 2:
                    if (barcodeScanData.MultiPartData == null)
                    {
                        // Sets the bin text, then validates it against the plate currently in
                        // ScannedLP.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            PutAwayLicensePlateBin = barcodeScanData.BarcodeData;
                            RaisePropertyChanged("PutAwayLicensePlateBin");
                            ValidateLicensePlateBin();
                        });
                    }

                    break;
            }
        }

        /// <summary>
        /// A focus loss resets the target to -1, so the next scan falls back to the visible list.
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
        /// The reset runs after SubmitPutAway reaches its first await, so it does not cancel the
        /// retry.
        /// </summary>
        private void ServerReconnect()
        {
            if (lastServerOperation == ServerOperation.PutAwaySubmit)
            {
                SubmitPutAway();
                lastServerOperation = ServerOperation.None;
            }
        }

        /// <summary>
        /// Records a skip reason against the current suggestion. Camera scan results are routed
        /// into BarcodeScanned, as hardware scans are.
        /// </summary>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            if (result.Parameters.TryGetValue("SelectedReason", out string skipReason))
            {
                skipReasonList.Add(new ValueTuple<string, string, string>(suggestedItem, suggestedBin, skipReason));
            }

            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                var barcodeData = GetCameraScanResults(result);
                
                if (barcodeData != null)
                {
                    BarcodeScanned(barcodeData);
                }
            }
        }

        /// <summary>
        /// Chooses the plate operation from the enabled workflow operations, asking the user when
        /// there is more than one. Single expects exactly one configuration entry for each of the
        /// four names. A dismissed choice restarts the whole selection.
        /// </summary>
        private async void SelectLicensePlateOperation()
        {
            bool selectOperation = false;
            var subOperations = new List<string>();

            if (configurationService.UserConfiguration.AvailableWorkflows.PutAwayOperations.Single(o => o.Operation == "Break to Bin").IsEnabled)
            {
                subOperations.Add("Break to Bin");
            }

            if (configurationService.UserConfiguration.AvailableWorkflows.PutAwayOperations.Single(o => o.Operation == "Break and Put-Away").IsEnabled)
            {
                subOperations.Add("Break and Put-Away");
            }

            // When both plate and item put-away are enabled, the user chooses. When only plate
            // put-away is enabled, it is used without asking.
            if (configurationService.UserConfiguration.AvailableWorkflows.PutAwayOperations.Single(o => o.Operation == "Put-Away as License Plate").IsEnabled)
            {
                if (configurationService.UserConfiguration.AvailableWorkflows.PutAwayOperations.Single(o => o.Operation == "Put-Away as Items").IsEnabled)
                {
                    selectOperation = true;
                }
                else
                {
                    selectedLicensePlateOperation = "Put-Away as License Plate";
                }
            }
            else if (configurationService.UserConfiguration.AvailableWorkflows.PutAwayOperations.Single(o => o.Operation == "Put-Away as Items").IsEnabled)
            {
                // When item put-away is enabled but no break operation is, the session cannot
                // continue and returns to the root.
                if (!subOperations.Any())
                {
                    await ShowAlertDialog("Configuration Error", $"The license plate(s) cannot be put away because no put-away operations are enabled for this workflow.", "OK");
                    await NavigateToRoot();

                    return;
                }

                if (subOperations.Count == 1)
                {
                    selectedLicensePlateOperation = subOperations.First();
                }
                else
                {
                    var operation = await ShowActionSheetDialog("How do you want to break the license plate(s)?", null, null, subOperations.ToArray());
                    selectedLicensePlateOperation = operation;

                    if (string.IsNullOrWhiteSpace(selectedLicensePlateOperation))
                    {
                        SelectLicensePlateOperation();

                        return;
                    }
                }
            }
            else
            {
                await ShowAlertDialog("Configuration Error", $"The license plate(s) cannot be put away because no put-away operations are enabled for this workflow.", "OK");
                await NavigateToRoot();

                return;
            }

            if (selectOperation)
            {
                var operation = await ShowActionSheetDialog("What do you want to do with items on the license plate(s)?", null, null, 
                    new [] { "Put-Away as Items", "Put-Away as License Plate" });
                selectedLicensePlateOperation = operation;

                if (string.IsNullOrWhiteSpace(selectedLicensePlateOperation))
                {
                    SelectLicensePlateOperation();

                    return;
                }

                if (selectedLicensePlateOperation == "Put-Away as Items")
                {
                    if (!subOperations.Any())
                    {
                        await ShowAlertDialog("Configuration Error", $"The license plate(s) cannot be put away because no put-away operations are enabled for this workflow.", "OK");
                        await NavigateToRoot();

                        return;
                    }

                    if (subOperations.Count == 1)
                    {
                        selectedLicensePlateOperation = subOperations.First();
                    }
                    else
                    {
                        operation = await ShowActionSheetDialog("How do you want to break the license plate(s)?", null, null, subOperations.ToArray());
                        selectedLicensePlateOperation = operation;

                        if (string.IsNullOrWhiteSpace(selectedLicensePlateOperation))
                        {
                            SelectLicensePlateOperation();

                            return;
                        }
                    }
                }
            }

            switch (selectedLicensePlateOperation)
            {
                case "Put-Away as License Plate":
                case "Break to Bin":
                    // Bin-based operations show a bin column, starting as a blank placeholder, and
                    // focus the plate entry.
                    foreach (var lpModel in PutAwayLicensePlates)
                    {
                        lpModel.Bin = " ";
                        lpModel.ShowBinText = true;
                        ShowLicensePlateBin = true;
                        RaisePropertyChanged("ShowLicensePlateBin");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                    }

                    break;

                case "Break and Put-Away":
                    // After confirmation, loads inventory data for each plate's items, merges it
                    // into itemLocations, and turns the plate contents into item models tracked
                    // per plate.
                    var confirmedLPBreak = await ShowAlertDialog("Break and Put Away",
                        "Are you sure you want to break the license plate(s) and put away the items? This action cannot be undone.",
                        "Yes",
                        "No");

                    if (confirmedLPBreak)
                    {
                        var itemsOnLP = new List<string>();

                        if (configurationService.UserConfiguration.CanChangeInventoryStatus && 
                            configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                        {
                            if (availableInventoryStatuses == null || !availableInventoryStatuses.Any())
                            {
                                availableInventoryStatuses = ApplicationCommon.InventoryStatuses;
                            }
                        }

                        foreach (var lpModel in PutAwayLicensePlates)
                        {
                            lpModel.ShowBinText = false;

                            foreach (var data in lpModel.LicensePlate.LicensePlateItems)
                            {
                                // itemsOnLP collects distinct item names from the plates processed
                                // so far. Its count is compared with the number of items loaded,
                                // and a mismatch aborts the whole operation.
                                if (!itemsOnLP.Contains(data.Item.Name))
                                {
                                    itemsOnLP.Add(data.Item.Name);
                                }
                            }

                            if (CanSendNetworkRequest())
                            {
                                ShowDialog("StatusDialog");
                                var bypassBinTypes = new string[] {"Virtual", "SavedSession", "Ignore"};

                                var (items, locations) = await ApplicationCommon.LoadItemInventoryData(true,
                                    lpModel.LicensePlate.CurrentLocation.LocationName,
                                    lpModel.LicensePlate.LicensePlateItems.Select(x => x.Item),
                                    lpModel.LicensePlate,
                                    bypassBinTypes,
                                    dataCommunicationService,
                                    pageDialogService,
                                    configurationService,
                                    loggingService);
                                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                                if (items.Count != itemsOnLP.Count)
                                {
                                    await ShowAlertDialog("Cannot Break License Plate", "Loading inventory data for one or more of the items on the license plate failed. The license plate cannot be broken and put away.", "OK");

                                    return;
                                }

                                // The first load adopts its locations. Later loads merge into the
                                // first location: unknown bins are appended, and known bins gain
                                // only the item data they lack.
                                if (itemLocations == null || !itemLocations.Any())
                                {
                                    itemLocations = locations;
                                }
                                else
                                {
                                    foreach (var lpItemLocation in locations)
                                    {
                                        foreach (var lpItemBin in lpItemLocation.Bins)
                                        {
                                            var location = itemLocations.FirstOrDefault();

                                            if (location != null)
                                            {
                                                var bin = location.Bins.FirstOrDefault(b => b.InternalID == lpItemBin.InternalID);

                                                if (bin == null)
                                                {
                                                    location.Bins.Add(lpItemBin);
                                                }
                                                else
                                                {
                                                    foreach (var pair in lpItemBin.BinData)
                                                    {
                                                        if (!bin.BinData.ContainsKey(pair.Key))
                                                        {
                                                            bin.BinData.Add(pair.Key, pair.Value);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            var location2 = itemLocations.FirstOrDefault(x => x.InternalID == locationID);
                            var updatedAlternateLookups = new List<AlternateLookup>();

                            if (allAlternateLookups != null)
                            {
                                updatedAlternateLookups.AddRange(allAlternateLookups);
                            }

                            // Alternate lookups on the plate are merged, skipping any pair of item
                            // id and lookup name that is already present.
                            foreach (var lookupList in lpModel.LicensePlate.ItemAlternateLookups.Values)
                            {
                                foreach (var lookup in lookupList)
                                {
                                    if (!updatedAlternateLookups.Any(x => x.ItemID == lookup.ItemID && x.LookupName == lookup.LookupName))
                                    {
                                        updatedAlternateLookups.Add(lookup);
                                    }
                                }
                            }

                            allAlternateLookups = updatedAlternateLookups;

                            foreach (var lpItem in lpModel.LicensePlate.LicensePlateItems)
                            {
                                ItemPutAwayModel putAwayModel;
                                
                                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                {
                                    // With statuses enabled, a status-less model matches any
                                    // status; otherwise the plate line's status must match.
                                    putAwayModel = itemList.FirstOrDefault(x => x.InventoryItem.Name.Equals(lpItem.Item.Name) &&
                                        (x.Status == null || x.Status?.InternalID == lpItem.InventoryStatus?.InternalID));
                                }
                                else
                                {
                                    putAwayModel = itemList.FirstOrDefault(x => x.InventoryItem.Name.Equals(lpItem.Item.Name));
                                }

                                if (putAwayModel == null)
                                {
                                    // A new model starts from the plate line. Its remaining on
                                    // this plate is the line quantity, converted to the stock unit
                                    // and rounded to 6 places when a stock unit exists.
                                    putAwayModel = new ItemPutAwayModel(lpItem, lpModel.LicensePlateNumber);

                                    if (putAwayModel.StockUnitOfMeasure == null)
                                    {
                                        putAwayModel.RemainingOnLicensePlates.Add(lpModel.LicensePlateNumber, lpItem.Quantity);
                                    }
                                    else
                                    {
                                        putAwayModel.RemainingOnLicensePlates.Add(lpModel.LicensePlateNumber,
                                            Math.Round(ApplicationCommon.CalculateUOMQty(lpItem.Quantity, putAwayModel.StockUnitOfMeasure, lpItem.SelectedUnitOfMeasure), 6));
                                    }

                                    itemList.Add(putAwayModel);

                                    if (location2 != null)
                                    {
                                        // The route for a new item uses the item's zones and bins,
                                        // excluding the plate's current bin.
                                        var bypassBins = location2.GetBinsForItem(putAwayModel.InventoryItem.InternalID).Where(x => x.InternalID != lpModel.LicensePlate.CurrentBin.InternalID);
                                        walkRouteGenerator.AddItem(putAwayModel.InventoryItem, locationID, location2.GetZonesForItem(putAwayModel.InventoryItem.InternalID),
                                            bypassBins, new List<PreAssignedInventoryNumber>());
                                    }
                                }
                                else
                                {
                                    // Per-plate entries are created first so that the additions
                                    // below have keys to add to.
                                    if (!putAwayModel.RemainingOnLicensePlates.ContainsKey(lpModel.LicensePlateNumber))
                                    {
                                        putAwayModel.RemainingOnLicensePlates.Add(lpModel.LicensePlateNumber, 0);
                                    }

                                    if (!putAwayModel.InventoryNumbersOnLicensePlatesToPutAway.ContainsKey(lpModel.LicensePlateNumber))
                                    {
                                        putAwayModel.InventoryNumbersOnLicensePlatesToPutAway.Add(lpModel.LicensePlateNumber,
                                            new Dictionary<PreAssignedInventoryNumber, double>());
                                    }

                                    // Lot lines add to Remaining and to this plate's remaining.
                                    // Example with no stock unit: Remaining 5 and plate remaining
                                    // 0, plus a line of 3, give 8 and 3. The lot is tracked per
                                    // plate, merging repeated lots.
                                    if (lpItem.Item.IsLotItem)
                                    {
                                        if (putAwayModel.StockUnitOfMeasure == null)
                                        {
                                            putAwayModel.Remaining += lpItem.Quantity;
                                            putAwayModel.RemainingOnLicensePlates[lpModel.LicensePlateNumber] += lpItem.Quantity;
                                        }
                                        else
                                        {
                                            putAwayModel.Remaining = Math.Round(
                                                putAwayModel.Remaining,
                                                6) + ApplicationCommon.CalculateUOMQty(lpItem.Quantity, putAwayModel.StockUnitOfMeasure, lpItem.SelectedUnitOfMeasure);
                                            
                                            putAwayModel.RemainingOnLicensePlates[lpModel.LicensePlateNumber] +=
                                                Math.Round(ApplicationCommon.CalculateUOMQty(lpItem.Quantity, putAwayModel.StockUnitOfMeasure, lpItem.SelectedUnitOfMeasure), 6);
                                        }

                                        var putAwayLotNumber = putAwayModel.InventoryNumbersOnLicensePlatesToPutAway[lpModel.LicensePlateNumber].Keys.FirstOrDefault(x => x.Name == lpItem.LotNumber);
                                        if (putAwayLotNumber == null)
                                        {
                                            putAwayLotNumber = new PreAssignedInventoryNumber();
                                            putAwayLotNumber.InternalID = lpItem.InventoryNumberInternalID;
                                            putAwayLotNumber.InventoryStatus = lpItem.InventoryStatus;
                                            putAwayLotNumber.Name = lpItem.LotNumber;
                                            putAwayLotNumber.Quantity = lpItem.Quantity;
                                            putAwayModel.InventoryNumbersOnLicensePlatesToPutAway[lpModel.LicensePlateNumber].Add(putAwayLotNumber, 0);
                                        }
                                        else
                                        {
                                            if (putAwayModel.StockUnitOfMeasure == null)
                                            {
                                                putAwayLotNumber.Quantity += lpItem.Quantity;
                                            }
                                            else
                                            {
                                                putAwayLotNumber.Quantity = Math.Round(
                                                    putAwayLotNumber.Quantity,
                                                    6) + ApplicationCommon.CalculateUOMQty(lpItem.Quantity, putAwayModel.StockUnitOfMeasure, lpItem.SelectedUnitOfMeasure);
                                            }
                                        }
                                    }
                                    else if (lpItem.Item.IsSerialItem)
                                    {
                                        // Each serial line counts as one unit and is tracked as
                                        // its own inventory number for this plate.
                                        putAwayModel.Remaining += 1;
                                        putAwayModel.RemainingOnLicensePlates[lpModel.LicensePlateNumber] += 1;

                                        var putAwaySerialNumber = new PreAssignedInventoryNumber();
                                        putAwaySerialNumber.InternalID = lpItem.InventoryNumberInternalID;
                                        putAwaySerialNumber.InventoryStatus = lpItem.InventoryStatus;
                                        putAwaySerialNumber.Name = lpItem.SerialNumber;
                                        putAwaySerialNumber.Quantity = 1;
                                        putAwayModel.InventoryNumbersOnLicensePlatesToPutAway[lpModel.LicensePlateNumber].Add(putAwaySerialNumber, 0);
                                    }
                                    else
                                    {
                                        if (putAwayModel.StockUnitOfMeasure == null)
                                        {
                                            putAwayModel.Remaining += lpItem.Quantity;
                                            putAwayModel.RemainingOnLicensePlates[lpModel.LicensePlateNumber] += lpItem.Quantity;
                                        }
                                        else
                                        {
                                            putAwayModel.Remaining = Math.Round(putAwayModel.Remaining, 6) + ApplicationCommon.CalculateUOMQty(
                                                lpItem.Quantity, putAwayModel.StockUnitOfMeasure, lpItem.SelectedUnitOfMeasure);
                                            
                                            putAwayModel.RemainingOnLicensePlates[lpModel.LicensePlateNumber] +=
                                                Math.Round(ApplicationCommon.CalculateUOMQty(lpItem.Quantity, putAwayModel.StockUnitOfMeasure, lpItem.SelectedUnitOfMeasure), 6);
                                        }
                                    }
                                }
                            }
                        }

                        // Once all plates are processed, the item list is built and shown, and the
                        // item entry takes focus.
                        HasItems = true;
                        CreateListViewItems();
                        UpdatePutAwayInstructions();
                        RaisePropertyChanged("PutAwayItems");
                        ViewItems();
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                    }
                    else if (subOperations.Count == 1)
                    {
                        await NavigateToRoot();
                    }
                    else
                    {
                        SelectLicensePlateOperation();
                    }

                    break;
            }

            if (selectedLicensePlateOperation == "Put-Away as License Plate")
            {
                LicensePlateOperationText = "License Plates: Put-Away to Bin";
            }
            else
            {
                LicensePlateOperationText = $"{lpOperationTextPrefix}{selectedLicensePlateOperation}";
            }

            RaisePropertyChanged("LicensePlateOperationText");

            // The Done button is shown only when plates are moved one at a time.
            if (selectedLicensePlateOperation == "Put-Away as License Plate" &&
                configurationService.CompanyConfiguration.PutAwayConfiguration.AllowIndividualPutAwayForLPs)
            {
                ShowDoneButton = true;
            }
            else
            {
                ShowDoneButton = false;
            }

            RaisePropertyChanged("ShowDoneButton");
            SubmitCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Handles completed typed entries, mirroring the scan paths. Item text must equal a row's
        /// item name exactly. Plate entries must name a plate that is not yet put away. Bin entries
        /// validate against the current plate.
        /// </summary>
        private async void ControlEntryComplete(int controlID)
        {
            switch (controlID)
            {
                case 0:
                    var foundItem = false;

                    foreach (var itemModelGroup in PutAwayItems)
                    {
                        foreach (var itemListViewModel in itemModelGroup)
                        {
                            if (itemListViewModel.ItemPutAwayModel.InventoryItem.Name == ScannedItem)
                            {
                                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                {
                                    // With statuses enabled, several rows in the group for the
                                    // same item prompt for one. Cancelling returns without the
                                    // "not found" alert.
                                    if (itemModelGroup.FindAll(x =>
                                        x.ItemPutAwayModel.InventoryItem.InternalID ==
                                        itemListViewModel.ItemPutAwayModel.InventoryItem.InternalID).Count > 1)
                                    {
                                        var choseItem = await PromptForItemToPutAway(itemListViewModel.ItemName);

                                        if (choseItem)
                                        {
                                            foundItem = true;
                                            PutAwayCheck(null, null);
                                            break;
                                        }

                                        return;
                                    }
                                }

                                selectedItemToPutAway = itemListViewModel;
                                PutAwayCheck(null, null);
                                foundItem = true;
                                break;
                            }
                        }

                        if (foundItem)
                        {
                            break;
                        }
                    }

                    if (!foundItem)
                    {
                        await ShowAlertDialog("Item Not Found", $"Item {ScannedItem} is not an available item to put away.", "OK");
                    }

                    break;

                // "Break and Put-Away" does not use the plate entry, so typed plates are ignored.
                case 1:
                    if (selectedLicensePlateOperation == "Break and Put-Away")
                    {
                        return;
                    }

                    bool validLP = false;

                    foreach (var lpModel in PutAwayLicensePlates)
                    {
                        if (lpModel.LicensePlateNumber == ScannedLP)
                        {
                            if (lpModel.IsPutAway)
                            {
                                await ShowAlertDialog("Invalid License Plate", $"License plate {ScannedLP} has already been put away.", "OK");
                                ScannedLP = "";
                                RaisePropertyChanged("ScannedLP");
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));

                                return;
                            }
                            else
                            {
                                validLP = true;
                                break;
                            }
                        }
                    }

                    if (!validLP)
                    {
                        await ShowAlertDialog("Invalid License Plate", $"{ScannedLP} is not an available license plate to put away.", "OK");
                        ScannedLP = "";
                        RaisePropertyChanged("ScannedLP");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));

                        return;
                    }

                    if (string.IsNullOrWhiteSpace(PutAwayLicensePlateBin))
                    {
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                    }
                    else
                    {
                        ValidateLicensePlateBin();
                    }

                    break;

                case 2:
                    ValidateLicensePlateBin();
                    break;
            }
        }

        /// <summary>
        /// Compares each plate line with the model's remaining on that plate, in the stock unit
        /// rounded to 6 places. Example with a line of 10: remaining 10 leaves the plate out of
        /// both lists; 4 adds it to the break and partial lists; 0 keeps it in the break list only.
        /// </summary>
        private void UpdateLicensePlatesToBreakAndPutAway()
        {
            foreach (var lpListViewModel in PutAwayLicensePlates)
            {
                var partialPutAway = false;
                var quantityPutAwayList = new List<double>();

                foreach (var itemModel in itemList)
                {
                    if (itemModel.RemainingOnLicensePlates.ContainsKey(lpListViewModel.LicensePlateNumber))
                    {
                        // Uses the first plate line with this item id for the comparison.
                        var lpItemData = lpListViewModel.LicensePlate.LicensePlateItems.FirstOrDefault(i => i.Item.InternalID == itemModel.InventoryItem.InternalID);

                        if (lpItemData != null)
                        {
                            var lpItemRemainingOnModel = itemModel.RemainingOnLicensePlates[lpListViewModel.LicensePlateNumber];
                            quantityPutAwayList.Add(lpItemRemainingOnModel);
                            
                            if (itemModel.StockUnitOfMeasure == null)
                            {
                                if (lpItemRemainingOnModel < lpItemData.Quantity)
                                {
                                    partialPutAway = true;
                                }
                            }
                            else if (lpItemRemainingOnModel < Math.Round(
                                ApplicationCommon.CalculateUOMQty(lpItemData.Quantity, itemModel.StockUnitOfMeasure, lpItemData.SelectedUnitOfMeasure),
                                    6))
                            {
                                partialPutAway = true;
                            }
                        }
                    }
                }

                if (partialPutAway)
                {
                    // Values here are remaining amounts, so all zero means the plate is fully put
                    // away and is no longer partial.
                    if (quantityPutAwayList.All(x => x == 0))
                    {
                        partialPutAwayLPs.RemoveAll(lpNumber => lpNumber == lpListViewModel.LicensePlateNumber);
                    }
                    else if (!partialPutAwayLPs.Contains(lpListViewModel.LicensePlateNumber))
                    {
                        partialPutAwayLPs.Add(lpListViewModel.LicensePlateNumber);
                    }

                    if (!licensePlatesToBreak.Select(lp => lp.LicensePlateNumber).Contains(lpListViewModel.LicensePlateNumber))
                    {
                        licensePlatesToBreak.Add(lpListViewModel.LicensePlate);
                    }
                }
                else
                {
                    licensePlatesToBreak.RemoveAll(x => x.LicensePlateNumber == lpListViewModel.LicensePlateNumber);
                }
            }
        }

        /// <summary>
        /// Returns whether queued results were processed and whether the submit may continue. It
        /// starts as (false, true), so nothing queued or no results reports not processed.
        /// </summary>
        private async Task<(bool queuedValidationExecuted, bool shouldContinue)> CheckQueuedSerialNumberValidation(bool promptForContinue = true)
        {
            var result = (false, true);

            if (PutAwayWorkflowCommon.QueuedInventoryNumberValidations.Count > 0)
            {
                var results = await ProcessQueuedSerialNumberValidationRequest(PutAwayWorkflowCommon.QueuedInventoryNumberValidations);

                if (results != null && results.Any())
                {
                    var removedSerialNumbers = new List<string>();

                    foreach (var validationResult in results)
                    {
                        var serialNumber = validationResult.Item1;
                        var response = validationResult.Item2;

                        foreach (var itemModel in itemList)
                        {
                            // Walking backwards keeps the indexes still to visit valid if the
                            // current operation is taken out of the list.
                            for (var i = itemModel.PutAwayOperations.Count - 1; i >= 0; i--)
                            {
                                if (itemModel.InventoryItem.IsSerialItem && itemModel.PutAwayOperations[i].SerialNumber == serialNumber)
                                {
                                    var location = itemLocations.FirstOrDefault(x => x.InternalID == locationID);

                                    // An error or an invalid response removes the operation for
                                    // that serial and lists the serial for the user.
                                    if (response.Error || !response.IsValid)
                                    {
                                        removedSerialNumbers.Add(serialNumber);
                                        PutAwayWorkflowCommon.RemovePutAwayOperation(serialNumber, location, putAwayBinInternalID, itemModel, itemModel.PutAwayOperations[i], loggingService);
                                    }
                                    else if (response.IsValid)
                                    {
                                        Bin modelsBin;

                                        // A valid response is tied to the item's bin that matches
                                        // the first returned bin, and its status when statuses are
                                        // enabled. That bin's status becomes the from status and
                                        // fills a missing to status.
                                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                        {
                                            modelsBin = location.GetBinsForItem(itemModel.InventoryItem.InternalID)
                                                .FirstOrDefault(x => x.InternalID == response.Bins.First().BinInternalId &&
                                                    x.InventoryStatus.InternalID == response.Bins.First().StatusId);
                                        }
                                        else
                                        {
                                            modelsBin = location.GetBinsForItem(itemModel.InventoryItem.InternalID)
                                                .FirstOrDefault(x => x.InternalID == response.Bins.First().BinInternalId);
                                        }

                                        if (modelsBin != null)
                                        {
                                            itemModel.PutAwayOperations[i].InventoryNumberInternalId = response.InventoryNumberInternalId;

                                            if (itemModel.PutAwayOperations[i].ToStatus == null)
                                            {
                                                itemModel.PutAwayOperations[i].ToStatus = modelsBin.InventoryStatus;
                                            }

                                            itemModel.PutAwayOperations[i].FromStatus = modelsBin.InventoryStatus;
                                            modelsBin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.Add(new InventoryNumber()
                                            {
                                                InternalID = response.InventoryNumberInternalId,
                                                Name = response.InventoryNumber,
                                                QuantityAvailable = response.TotalQuantityAvailable,
                                                QuantityOnHand = response.TotalQuantityOnHand
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (removedSerialNumbers.Count > 0)
                    {
                        var errorMessage = "Validation of the following inventory numbers failed, put away operations in relation to these inventory numbers have been removed." +
                            Environment.NewLine;

                        foreach (var serialNumber in removedSerialNumbers)
                        {
                            errorMessage += Environment.NewLine + serialNumber;
                        }

                        // With promptForContinue false, the user is only informed and continuing
                        // stays true.
                        if (!promptForContinue)
                        {
                            await ShowAlertDialog("Operations Removed", errorMessage, "OK");
                        }
                        else
                        {
                            var continuePutAway = await ShowAlertDialog("Operations Removed",
                                $"{errorMessage}{Environment.NewLine}{Environment.NewLine}Do you wish to continue with the submit?", "Yes", "No");
                            result.Item2 = continuePutAway;
                        }
                    }

                    // Marked processed whenever results arrived, even if some operations were
                    // removed.
                    result.Item1 = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the session from the navigation parameters, which may be combined: selected
        /// items, resumed items, one plate to break, plates already in the source bin, and plates
        /// to put away. It ends by choosing the plate view or the item view.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            if (configurationService.UserConfiguration.CanChangeInventoryStatus &&
                configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
            {
                availableInventoryStatuses = ApplicationCommon.InventoryStatuses;
            }

            parameters.TryGetValue("AlternateLookupsList", out allAlternateLookups);

            // The cast requires that the parameter was passed as a List<Location>.
            if (parameters.TryGetValue("ItemLocations", out IEnumerable<Location> locations))
            {
                itemLocations = (List<Location>)locations;
            }

            // A pick resume and a saved-session resume are mutually exclusive; a pick resume takes
            // precedence.
            if (parameters.TryGetValue("PutAwayForPickResume", out bool resumePick))
            {
                goBackToItemPickingPage = resumePick;
            }
            else if (parameters.TryGetValue("PutAwayForSavedSessionResume", out int savedSessionId))
            {
                savedSessionID = savedSessionId;
            }

            foreach (var location in itemLocations)
            {
                validationService.AddLocation(location);
            }

            if (parameters.TryGetValue("LocationID", out int locationID))
            {
                this.locationID = locationID;
            }

            if (parameters.TryGetValue("BinInternalID", out int binId))
            {
                putAwayBinInternalID = binId;
            }

            // True when statuses are enabled but fixed for this user. Models are then built from
            // what the source bin actually holds per status, and plate quantities in the bin are
            // later subtracted.
            var containsInventoryOnly = false;

            if (parameters.TryGetValue("SelectedItems", out Dictionary<InventoryItem, double> selectedItemData))
            {
                HasItems = true;

                var locationForItems = itemLocations.FirstOrDefault(x => x.InternalID == locationID);

                itemCount = selectedItemData.Count;

                foreach (var pair in selectedItemData)
                {
                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled &&
                        !configurationService.UserConfiguration.CanChangeInventoryStatus)
                    {
                        containsInventoryOnly = true;

                        if (locationForItems != null)
                        {
                            // Only the non-virtual source bin counts. Example: 5 in a Good bin and
                            // 2 in a Damaged bin give two models of 5 and 2, while a serial item
                            // gets one model of 7.
                            foreach (var bin in locationForItems.GetBinsForItem(pair.Key.InternalID))
                            {
                                if (bin.InternalID == putAwayBinInternalID && !bin.Virtual)
                                {
                                    if (pair.Key.IsSerialItem)
                                    {
                                        var itemModel = itemList.FirstOrDefault(x => x.InventoryItem.InternalID == pair.Key.InternalID);

                                        if (itemModel == null)
                                        {
                                            itemList.Add(new ItemPutAwayModel(pair.Key, null, bin.BinData[pair.Key.InternalID].QuantityAvailable));
                                        }
                                        else
                                        {
                                            itemModel.Remaining += bin.BinData[pair.Key.InternalID].QuantityAvailable;
                                        }
                                    }
                                    else if (!itemList.Any(x => x.Status?.InternalID == bin.InventoryStatus.InternalID && x.InventoryItem.InternalID == pair.Key.InternalID))
                                    {
                                        itemList.Add(new ItemPutAwayModel(pair.Key, bin.InventoryStatus, bin.BinData[pair.Key.InternalID].QuantityAvailable));
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        containsInventoryOnly = false;
                        // Otherwise one status-less model is created with the requested quantity.
                        itemList.Add(new ItemPutAwayModel(pair.Key, null, pair.Value));
                    }

                    if (locationForItems != null)
                    {
                        var binsToWalkRouteWith = new List<Bin>();

                        // Route bins are the item's bins other than the source bin and virtual
                        // bins.
                        foreach (var bin in locationForItems.GetBinsForItem(pair.Key.InternalID))
                        {
                            if (bin.InternalID != putAwayBinInternalID && !bin.Virtual)
                            {
                                binsToWalkRouteWith.Add(bin);
                            }
                        }

                        if (binsToWalkRouteWith.Count > 0)
                        {
                            walkRouteGenerator.AddItem(pair.Key, locationID, null, binsToWalkRouteWith, new List<PreAssignedInventoryNumber>());
                        }
                    }
                }

                walkRouteDirection = ApplicationCommon.WalkRouteDirection.ForwardWalkRoute;
                walkRouteGenerator.SortWalkRoute(walkRouteDirection);
            }
            else
            {
                HasItems = false;
            }

            if (parameters.TryGetValue("SaveResumeItemsToPutAway", out IEnumerable<ResumePickSessionPutAwayItem> resumePickItems))
            {
                HasItems = true;

                foreach (var resumePickItem in resumePickItems)
                {
                    // Resumed items use the item's zones and all of its bins for the route.
                    var location = itemLocations.FirstOrDefault(x => x.InternalID == locationID);
                    itemList.Add(new ItemPutAwayModel(resumePickItem));

                    if (location != null)
                    {
                        walkRouteGenerator.AddItem(resumePickItem.ItemToPutAway,
                            locationID,
                            location.GetZonesForItem(resumePickItem.ItemToPutAway.InternalID),
                            location.GetBinsForItem(resumePickItem.ItemToPutAway.InternalID),
                            new List<PreAssignedInventoryNumber>());
                    }
                }
            }

            if (parameters.TryGetValue("SelectedLicensePlate", out LicensePlate licensePlate))
            {
                HasItems = true;
                licensePlateCount = 1;
                licensePlateToBreak = licensePlate;

                // The source bin becomes the plate's current bin, or its virtual bin when it has
                // none.
                if (licensePlate.CurrentBin != null)
                {
                    putAwayBinInternalID = licensePlate.CurrentBin.InternalID;
                }
                else
                {
                    putAwayBinInternalID = licensePlate.VirtualBin.InternalID;
                }

                var updatedAlternateLookups = new List<AlternateLookup>();

                if (allAlternateLookups != null)
                {
                    updatedAlternateLookups.AddRange(allAlternateLookups);
                }

                foreach (var lookupList in licensePlate.ItemAlternateLookups.Values)
                {
                    foreach (var lookup in lookupList)
                    {
                        if (!updatedAlternateLookups.Any(x => x.ItemID == lookup.ItemID && x.LookupName == lookup.LookupName))
                        {
                            updatedAlternateLookups.Add(lookup);
                        }
                    }
                }

                allAlternateLookups = updatedAlternateLookups;

                foreach (var item in licensePlate.LicensePlateItems)
                {
                    // Only binned items on the plate become models; other lines are ignored.
                    if (item.Item.IsBinnedItem)
                    {
                        ItemPutAwayModel model;

                        // Serial items are never split by status here.
                        if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled && !item.Item.IsSerialItem)
                        {
                            model = itemList.FirstOrDefault(x => x.InventoryItem.Name.Equals(item.Item.Name) && x.Status.InternalID == item.InventoryStatus.InternalID);
                        }
                        else
                        {
                            model = itemList.FirstOrDefault(x => x.InventoryItem.Name.Equals(item.Item.Name));
                        }

                        if (model == null)
                        {
                            itemList.Add(new ItemPutAwayModel(item));
                        }
                        else
                        {
                            if (item.Item.IsLotItem)
                            {
                                if (model.StockUnitOfMeasure == null)
                                {
                                    model.Remaining += item.Quantity;
                                }
                                else
                                {
                                    model.Remaining =
                                        Math.Round(model.Remaining, 6) + ApplicationCommon.CalculateUOMQty(item.Quantity, model.StockUnitOfMeasure, item.SelectedUnitOfMeasure);
                                }

                                // Lots from the single plate are tracked in
                                // InventoryNumbersToPutAway, merged by lot name.
                                var putAwayLotNumber = model.InventoryNumbersToPutAway.Keys.FirstOrDefault(x => x.Name.Equals(item.LotNumber));

                                if (putAwayLotNumber == null)
                                {
                                    putAwayLotNumber = new PreAssignedInventoryNumber();
                                    putAwayLotNumber.InternalID = item.InventoryNumberInternalID;
                                    putAwayLotNumber.InventoryStatus = item.InventoryStatus;
                                    putAwayLotNumber.Name = item.LotNumber;
                                    putAwayLotNumber.Quantity = item.Quantity;
                                    model.InventoryNumbersToPutAway.Add(putAwayLotNumber, 0);
                                }
                                else
                                {
                                    if (model.StockUnitOfMeasure == null)
                                    {
                                        putAwayLotNumber.Quantity += item.Quantity;
                                    }
                                    else
                                    {
                                        putAwayLotNumber.Quantity = Math.Round(
                                            putAwayLotNumber.Quantity,
                                            6) + ApplicationCommon.CalculateUOMQty(item.Quantity, model.StockUnitOfMeasure, item.SelectedUnitOfMeasure);
                                    }
                                }
                            }
                            else if (item.Item.IsSerialItem)
                            {
                                model.Remaining += 1;
                                var putAwaySerialNumber = new PreAssignedInventoryNumber();
                                putAwaySerialNumber.InternalID = item.InventoryNumberInternalID;
                                putAwaySerialNumber.InventoryStatus = item.InventoryStatus;
                                putAwaySerialNumber.Name = item.SerialNumber;
                                putAwaySerialNumber.Quantity = 1;
                                model.InventoryNumbersToPutAway.Add(putAwaySerialNumber, 0);
                            }
                            else
                            {
                                if (model.StockUnitOfMeasure == null)
                                {
                                    model.Remaining += item.Quantity;
                                }
                                else
                                {
                                    model.Remaining = Math.Round(model.Remaining, 6) + ApplicationCommon.CalculateUOMQty(
                                        item.Quantity, model.StockUnitOfMeasure, item.SelectedUnitOfMeasure);
                                }
                            }
                        }
                    }
                }

                // Route entries exclude the source bin. They are added for every model in
                // itemList, including models created from earlier parameters.
                foreach (var itemModel in itemList)
                {
                    var location = itemLocations.FirstOrDefault(x => x.InternalID == locationID);

                    if (location != null)
                    {
                        IEnumerable<Bin> bypassBins;

                        if (licensePlate.CurrentBin != null)
                        {
                            bypassBins = location.GetBinsForItem(itemModel.InventoryItem.InternalID).Where(x => x.InternalID != licensePlate.CurrentBin.InternalID);
                        }
                        else
                        {
                            bypassBins = location.GetBinsForItem(itemModel.InventoryItem.InternalID).Where(x => x.InternalID != licensePlate.VirtualBin.InternalID);
                        }

                        walkRouteGenerator.AddItem(itemModel.InventoryItem, locationID, location.GetZonesForItem(itemModel.InventoryItem.InternalID), bypassBins, new List<PreAssignedInventoryNumber>());
                    }
                }
            }

            if (parameters.TryGetValue("PutAwayLicensePlates", out List<LicensePlate> putAwayLicensePlates))
            {
                // For plates sitting in the source bin, each plate line adds to the first matching
                // model's QuantityOnLicensePlatesInBin and its per-lot or per-serial quantities.
                // When containsInventoryOnly is set, the line is also subtracted from Remaining.
                licensePlatesInBin = putAwayLicensePlates;

                if (HasItems)
                {
                    foreach (var lp in putAwayLicensePlates)
                    {
                        foreach (var lpItemData in lp.LicensePlateItems)
                        {
                            foreach (var itemModel in itemList)
                            {
                                var validData = false;

                                if (itemModel.InventoryItem.InternalID == lpItemData.Item.InternalID)
                                {
                                    if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled &&
                                        !configurationService.UserConfiguration.CanChangeInventoryStatus)
                                    {
                                        if (itemModel.InventoryItem.IsSerialItem)
                                        {
                                            validData = true;
                                        }
                                        else if (itemModel.Status?.InternalID == lpItemData.InventoryStatus?.InternalID)
                                        {
                                            validData = true;
                                        }
                                    }
                                    else
                                    {
                                        validData = true;
                                    }
                                }

                                if (validData)
                                {
                                    if (itemModel.StockUnitOfMeasure == null)
                                    {
                                        itemModel.QuantityOnLicensePlatesInBin += lpItemData.Quantity;

                                        if (containsInventoryOnly)
                                        {
                                            itemModel.Remaining -= lpItemData.Quantity;
                                        }
                                    }
                                    else
                                    {
                                        itemModel.QuantityOnLicensePlatesInBin = Math.Round(itemModel.QuantityOnLicensePlatesInBin, 6) + ApplicationCommon.CalculateUOMQty(lpItemData.Quantity, itemModel.StockUnitOfMeasure, lpItemData.SelectedUnitOfMeasure);
                                        
                                        if (containsInventoryOnly)
                                        {
                                            itemModel.Remaining = Math.Round(itemModel.Remaining, 6) - ApplicationCommon.CalculateUOMQty(lpItemData.Quantity, itemModel.StockUnitOfMeasure, lpItemData.SelectedUnitOfMeasure);
                                        }
                                    }

                                    if (lpItemData.Item.IsLotItem)
                                    {
                                        if (!itemModel.InventoryNumberQuantityOnLicensePlatesInBin.ContainsKey(lpItemData.LotNumber))
                                        {
                                            itemModel.InventoryNumberQuantityOnLicensePlatesInBin.Add(lpItemData.LotNumber, 0);
                                        }

                                        if (itemModel.StockUnitOfMeasure == null)
                                        {
                                            itemModel.InventoryNumberQuantityOnLicensePlatesInBin[lpItemData.LotNumber] += lpItemData.Quantity;
                                        }
                                        else
                                        {
                                            itemModel.InventoryNumberQuantityOnLicensePlatesInBin[lpItemData.LotNumber] = Math.Round(itemModel.InventoryNumberQuantityOnLicensePlatesInBin[lpItemData.LotNumber], 6) + ApplicationCommon.CalculateUOMQty(lpItemData.Quantity, itemModel.StockUnitOfMeasure, lpItemData.SelectedUnitOfMeasure);
                                        }
                                    }
                                    else if (lpItemData.Item.IsSerialItem)
                                    {
                                        itemModel.InventoryNumberQuantityOnLicensePlatesInBin.Add(lpItemData.SerialNumber, 1);
                                    }

                                    break;
                                }
                            }
                        }
                    }

                    // Models left with exactly zero remaining are dropped. If none remain, the
                    // items side is turned off.
                    itemList.RemoveAll(i => i.Remaining == 0);

                    if (!itemList.Any())
                    {
                        HasItems = false;
                    }
                }
            }

            if (parameters.TryGetValue("SelectedLicensePlates", out List<LicensePlate> licensePlates))
            {
                // Plate rows are created and the plate view shown. The operation choice is posted
                // to the main thread, so it runs after Initialize returns.
                HasLPs = true;
                ShowLicensePlateBin = false;
                LicensePlateOperationText = "License Plates";
                RaisePropertyChanged("ShowLicensePlateBin");
                RaisePropertyChanged("LicensePlateOperationText");

                foreach (var lp in licensePlates)
                {
                    var lpModel = new LicensePlatePutAwayListViewModel(lp);
                    PutAwayLicensePlates.Add(lpModel);
                }

                ViewLicensePlates();
            }
            else
            {
                HasLPs = false;
                ViewItems();
            }

            RaisePropertyChanged("HasItems");
            RaisePropertyChanged("HasLPs");

            if (HasLPs)
            {
                Device.BeginInvokeOnMainThread(() => { SelectLicensePlateOperation(); });
            }
            else
            {
                ShowDoneButton = false;
                RaisePropertyChanged("ShowDoneButton");
            }

            // Start time for the duration reported by the session analytics events.
            ApplicationCommon.SessionStartTime = DateTime.Now;
        }

        /// <summary>
        /// Clears the fields rather than the properties, so returning to the page does not trigger
        /// the setters' navigation or list rebuild.
        /// </summary>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            selectedItemToPutAway = null;
            scannedItem = "";
            RaisePropertyChanged("SelectedItem");
            RaisePropertyChanged("ScannedItem");
        }

        /// <summary>
        /// Subscribes to scan, focus, entry and reconnect events only when navigation parameters
        /// mark a forward or back navigation. It reprocesses queued serial validations without a
        /// continue prompt and refreshes the plate bookkeeping and list every time the page
        /// appears.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            if (ignoreNavigatedTo)
            {
                ignoreNavigatedTo = false;

                return;
            }

            base.OnNavigatedTo(parameters);

            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                // With the camera scanner enabled, hardware scans are not subscribed; camera
                // results arrive through DialogClosed instead.
                if (!CameraScannerEnabled)
                {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
            }

            await CheckQueuedSerialNumberValidation(false);

            if (loggingService.DebugLogging || loggingService.LiveLogging)
            {
                if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
                {
                    // Serializing every model can be slow, so the major-level debug dump runs off
                    // the UI thread.
                    await Task.Run(() => {
                        var debugMessage = "Current put away model data";

                        foreach (var itemModel in itemList)
                        {
                            debugMessage = $"{debugMessage}{Environment.NewLine}{Newtonsoft.Json.JsonConvert.SerializeObject(itemModel)}";
                        }

                        loggingService.LogDebugEvent("PutawayItemPageViewModel", debugMessage, ApplicationCommon.MajorDebugLogEvent);
                    });
                }
            }

            if (HasLPs)
            {
                UpdateLicensePlatesToBreakAndPutAway();
            }

            if (HasItems)
            {
                CreateListViewItems();
                UpdatePutAwayInstructions();
                RaisePropertyChanged("PutAwayItems");
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
            }

            SubmitCommand.RaiseCanExecuteChanged();
            CancelCommand.RaiseCanExecuteChanged();
        }
    }
}
