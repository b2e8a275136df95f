/*
 * Drives a put-away lookup screen. The user picks a location when a working location group is
 * active, then chooses either a staging bin or the Oz receiving bin. The screen loads that bin's
 * license plates and items from the server and passes the chosen ones to the put-away item page. A
 * typed or scanned staging bin goes through ValidateBin, which records the bin's name and id on
 * success and calls LoadPutAwayItems again. LoadPutAwayItems saves the bin choice per location in
 * app settings and fills itemList, lpList and the grouped display collection; the two put-away
 * commands read all three. Event subscriptions made in OnNavigatedTo route scans, focus changes,
 * entry completion and reconnects back into these methods.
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
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using MisaVio.Dialogs;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Implements IInitialize so that Initialize restores the saved staging bin, or the
    /// receiving-bin choice, for the current location each time the page is navigated to.
    /// </summary>
    public class PutawayLookupPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Names the server call that was cut off by a closed connection, so that ServerReconnect
        /// knows which call to repeat.
        /// </summary>
        enum ServerOperation
        {
            None,
            LoadBinItems,
            LoadSelectedItems,
            LoadAllItems
        }

        /// <summary>
        /// Taken from the last successful bin lookup response, together with locationID, and passed
        /// unchanged to the put-away item page.
        /// </summary>
        private int binInternalID;
        private int locationID;
        /// <summary>
        /// Set when a load fails on a closed connection; ServerReconnect reads it and resets it to
        /// None after replaying the call.
        /// </summary>
        private ServerOperation lastServerOperation;

        /// <summary>
        /// Internal id of the staging bin in use; LoadPutAwayItems sends it as the lookup bin id,
        /// except when the receiving bin is chosen, where 0 is sent instead.
        /// </summary>
        private int stagingBinId;
        /// <summary>
        /// Name of the bin that last passed validation. When StagingBin differs from it,
        /// LoadPutAwayItems validates the bin first instead of loading.
        /// </summary>
        private string currentValidatedStagingBin;

        private bool useOzReceivingBin;

        private string selectedLocation;
        /// <summary>
        /// The StagingLocations entry in app settings for the current location, or null if there is
        /// none. It holds the same object that is in the settings list, so setting its fields in
        /// LoadPutAwayItems changes the entry that gets saved.
        /// </summary>
        private StagingLocation savedStagingLocation;

        /// <summary>
        /// -1 means no tracked control has focus; 0 is the staging bin entry, which is the only
        /// control that BarcodeScanned and ControlEntryComplete act on.
        /// </summary>
        private int controlWithFocus;

        /// <summary>
        /// itemList and lpList hold the contents of the last bin lookup. Their counts enable the
        /// put-away commands, and PutAwayItems maps selected rows back to these lists by item name
        /// and plate number.
        /// </summary>
        private List<InventoryItem> itemList;
        private List<LicensePlate> lpList;

        /// <summary>
        /// Builds the commands and, only when a working location group is active, fills
        /// AvailableLocations from the group's location names and picks a default. Example: the
        /// group holds A and B and the default location is C, so SelectedLocation becomes A; if the
        /// default is B, it becomes B. Assigning SelectedLocation runs its setter, which also loads
        /// the saved staging bin for that location.
        /// </summary>
        public PutawayLookupPageViewModel(INavigationService navigationService,
            IDataCommunicationService dataCommunicationService, IDialogService dialogService, IPageDialogService pageDialogService,
            IEventAggregator eventAggregator, IConfigurationService configurationService, ILoggingService loggingService) : base(eventAggregator, navigationService, configurationService,
            dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            itemList = new List<InventoryItem>();
            lpList = new List<LicensePlate>();

            BinLookupGroupModels = new ObservableCollection<BinLookupGroupListViewModel>();

            LoadPutAwayItemsCommand = new DelegateCommand(LoadPutAwayItems);
            // Both put-away commands share one guard; LoadPutAwayItems re-evaluates it by calling
            // RaiseCanExecuteChanged when it finishes.
            PutAwayAllCommand = new DelegateCommand(PutAwayAllItems, CanExecutePutAwayCommand);
            PutAwaySelectedCommand = new DelegateCommand(PutAwaySelectedItems, CanExecutePutAwayCommand);
            SettingsCommand = new DelegateCommand(ShowPutAwaySettings);

            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                List<string> locStringList = new List<string>();

                foreach (var location in ApplicationCommon.WorkingLocationGroup.Locations)
                {
                    locStringList.Add(location.LocationName);
                }
                AvailableLocations = locStringList;

                if (ApplicationCommon.DefaultLocationGroupLocation != null)
                {
                    if (AvailableLocations.Contains(ApplicationCommon.DefaultLocationGroupLocation.LocationName))
                    {
                        SelectedLocation = ApplicationCommon.DefaultLocationGroupLocation.LocationName;
                    }
                    else
                    {
                        SelectedLocation = AvailableLocations.First();
                    }
                }
                else
                {
                    SelectedLocation = AvailableLocations.First();
                }
            }
        }

        public DelegateCommand SettingsCommand { get; private set; }

        /// <summary>
        /// Plain auto-property with no change notification, so each assignment in this class is
        /// followed by an explicit RaisePropertyChanged.
        /// </summary>
        public string StagingBin { get; set; }

        public bool ShowStagingBinEntry { get; set; }

        /// <summary>
        /// Switching the receiving bin off shows the staging entry and refills it with the saved
        /// bin for the location. Switching it on only hides the entry and keeps the StagingBin
        /// text.
        /// </summary>
        public bool UseOzReceivingBin
        {
            get => useOzReceivingBin;
            set
            {
                useOzReceivingBin = value;

                if (value)
                {
                    ShowStagingBinEntry = false;
                }
                else
                {
                    ShowStagingBinEntry = true;

                    if (savedStagingLocation != null)
                    {
                        stagingBinId = savedStagingLocation.StagingBinId;
                        StagingBin = savedStagingLocation.StagingBin;
                        RaisePropertyChanged(nameof(StagingBin));
                    }
                }

                RaisePropertyChanged(nameof(UseOzReceivingBin));
                RaisePropertyChanged(nameof(ShowStagingBinEntry));
            }
        }

        /// <summary>
        /// True exactly when a working location group is set.
        /// </summary>
        public bool UsingWorkingLocationGroup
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
        /// A saved staging bin is used only when the app-wide receiving-bin setting is off.
        /// Example: with an entry for "East" holding bin S1 and the setting off, StagingBin becomes
        /// S1 and UseOzReceivingBin becomes false. With the setting on, or with no entry, the
        /// receiving bin is chosen and StagingBin keeps its previous text.
        /// </summary>
        public string SelectedLocation
        {
            get => selectedLocation;
            set
            {
                selectedLocation = value;

                // Matches on location name with ordinal string equality; the result may be null.
                savedStagingLocation = configurationService.AppSettings.StagingLocations.FirstOrDefault(l => l.LocationName == value);

                if (savedStagingLocation != null && !configurationService.AppSettings.Receiving.UseOzReceivingBin)
                {
                    StagingBin = savedStagingLocation.StagingBin;
                    stagingBinId = savedStagingLocation.StagingBinId;
                    UseOzReceivingBin = false;
                }
                else
                {
                    UseOzReceivingBin = true;
                }

                RaisePropertyChanged(nameof(SelectedLocation));
                RaisePropertyChanged(nameof(UseOzReceivingBin));
                RaisePropertyChanged(nameof(StagingBin));
            }
        }

        public DelegateCommand LoadPutAwayItemsCommand { get; private set; }
        public DelegateCommand PutAwayAllCommand { get; private set; }
        public DelegateCommand PutAwaySelectedCommand { get; private set; }

        public ObservableCollection<BinLookupGroupListViewModel> BinLookupGroupModels { get; private set; }

        /// <summary>
        /// True when the last lookup returned at least one item or one license plate, even if none
        /// of those plates got a display row.
        /// </summary>
        bool CanExecutePutAwayCommand()
        {
            if (itemList.Count > 0 || lpList.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Opens the put-away settings page; no parameters are passed.
        /// </summary>
        async void ShowPutAwaySettings()
        {
            await NavigateToNewPage("PutAwaySettingsPage");
        }

        /// <summary>
        /// Runs from LoadPutAwayItemsCommand, from ValidateBin after a staging bin is accepted, and
        /// from ServerReconnect. First it checks the inputs and saves the bin choice. Then it
        /// clears the lists, requests the bin contents, and builds a license plate group and an
        /// item group for display.
        /// </summary>
        async void LoadPutAwayItems()
        {
            bool taskError = false;

            BinLookupResponseMessage gotBinLookupResponse = null;
            
            Task<BinLookupResponseMessage> sendBinLookupTask= null;

            // A location is required only in group mode; with a single working location,
            // SelectedLocation is not used here.
            if (ApplicationCommon.WorkingLocationGroup != null && string.IsNullOrWhiteSpace(SelectedLocation))
            {
                await ShowAlertDialog("Location Required", "You must select a location to load the Valnolin receiving bin contents.", "OK");
                return;
            }

            // The receiving-bin choice is saved before the request, so it sticks even if the load
            // then fails.
            if (UseOzReceivingBin)
            {
                configurationService.AppSettings.Receiving.UseOzReceivingBin = true;
                configurationService.SaveApplicationSettings();
            }
            else
            {
                if (string.IsNullOrWhiteSpace(StagingBin))
                {
                    await ShowAlertDialog("Staging Bin Required", "You must enter a valid staging bin, or select the Valnolin receiving bin", "OK");
                    return;
                }

                // An unvalidated bin text starts ValidateBin and stops here. ValidateBin calls
                // this method again on success, and by then currentValidatedStagingBin matches.
                if (StagingBin != currentValidatedStagingBin)
                {
                    ValidateBin();
                    return;
                }

                // Adds a new settings entry for the location on first use, keyed by
                // SelectedLocation in group mode or by the working location's name otherwise. An
                // existing entry is updated in place instead.
                if (savedStagingLocation == null)
                {
                    if (ApplicationCommon.WorkingLocationGroup != null)
                    {
                        savedStagingLocation = new StagingLocation
                        {
                            LocationName = SelectedLocation,
                            StagingBin = StagingBin,
                            StagingBinId = stagingBinId
                        };
                    }
                    else if (ApplicationCommon.WorkingLocation != null)
                    {
                        savedStagingLocation = new StagingLocation
                        {
                            LocationName = ApplicationCommon.WorkingLocation.LocationName,
                            StagingBin = StagingBin,
                            StagingBinId = stagingBinId
                        };
                    }

                    configurationService.AppSettings.StagingLocations.Add(savedStagingLocation);
                }
                else
                {
                    savedStagingLocation.StagingBin = StagingBin;
                    savedStagingLocation.StagingBinId = stagingBinId;
                }

                configurationService.AppSettings.Receiving.UseOzReceivingBin = false;
                configurationService.SaveApplicationSettings();
            }

            // Cleared before the connection check, so a failed or skipped request leaves the lists
            // empty and the put-away commands disabled.
            itemList.Clear();
            lpList.Clear();
            BinLookupGroupModels.Clear();

            if (CanSendNetworkRequest())
            {
                int lookupBinId;

                // 0 asks for the receiving bin instead of a staging bin id.
                if (UseOzReceivingBin)
                {
                    lookupBinId = 0;
                }
                else
                {
                    lookupBinId = stagingBinId;
                }

                if (ApplicationCommon.WorkingLocationGroup != null)
                {
                    // In group mode the Location object is found by matching its name to
                    // SelectedLocation.
                    var location = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));

                    sendBinLookupTask = dataCommunicationService.LoadBinLookupDataAsync(location, lookupBinId, false);
                }

                if (ApplicationCommon.WorkingLocation != null)
                {
                    sendBinLookupTask = dataCommunicationService.LoadBinLookupDataAsync(ApplicationCommon.WorkingLocation, lookupBinId, false);
                }

                // With neither a location group nor a working location there is no request; the
                // method returns before showing the status dialog or refreshing the commands.
                if (sendBinLookupTask == null)
                {
                    return;
                }

                // The status dialog stays up while the request runs and is closed by publishing
                // CloseStatusDialogEvent, whether the await succeeded or threw.
                ShowDialog(nameof(StatusDialog));

                try
                {
                    gotBinLookupResponse = await sendBinLookupTask;
                }
                catch (Exception e)
                {
                    loggingService.LogEvent(nameof(PutawayLookupPageViewModel) + "." + nameof(LoadPutAwayItems),
                        "Exception occured during task execution of sending load bin data request. caught exception: " + e.Message + " task exception: " + sendBinLookupTask?.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    // Marks that the exception was already logged, so the "no response" alert
                    // below is not shown as well.
                    taskError = true;
                }

                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                // Three outcomes: a response without an error builds the lists, a response with an
                // error shows it, and no response alerts the user unless an exception was caught.
                if (gotBinLookupResponse != null)
                {
                    if (!gotBinLookupResponse.Error)
                    {
                        locationID = gotBinLookupResponse.LocationID;
                        binInternalID = gotBinLookupResponse.BinInternalID;

                        // Every returned plate goes into lpList, but rows are added only when the
                        // license plate workflow is enabled, and the group is shown only if it has
                        // rows. A plate's item count falls back to 0 when it has no item list.
                        if (gotBinLookupResponse.BinLookupLicensePlates != null && gotBinLookupResponse.BinLookupLicensePlates.Any())
                        {
                            BinLookupGroupListViewModel binLPGroupModel = new BinLookupGroupListViewModel()
                            {
                                HeaderText = "License Plates",
                                IsLicensePlateGroup = true
                            };

                            foreach (var binLP in gotBinLookupResponse.BinLookupLicensePlates)
                            {
                                lpList.Add(binLP);

                                if (configurationService.UserConfiguration.AvailableWorkflows.LicensePlateEnabled)
                                {
                                    binLPGroupModel.Add(new BinLookupListViewModel
                                    {
                                        IsLicensePlate = true,
                                        LicensePlateNumber = binLP.LicensePlateNumber,
                                        LicensePlateMemo = binLP.Memo,
                                        LicensePlateItemCount = binLP.LicensePlateItems?.Count() ?? 0
                                    });
                                }
                            }

                            if (binLPGroupModel.Any())
                            {
                                BinLookupGroupModels.Add(binLPGroupModel);
                            }
                        }

                        // Each bin item yields an InventoryItem, kept for put-away and marked as
                        // binned, plus a display row that carries the counted quantity. The Items
                        // group is added even when it has no rows.
                        IEnumerable<BinLookupItem> binLookupItems = gotBinLookupResponse.BinLookupItems;
                        BinLookupGroupListViewModel binLookupItemGroupModel = new BinLookupGroupListViewModel
                        {
                            HeaderText = "Items",
                            IsItemGroup = true
                        };

                        foreach (var binLookupItem in binLookupItems)
                        {
                            itemList.Add(new InventoryItem
                            {
                                InternalID = binLookupItem.InternalID,
                                Name = binLookupItem.Name,
                                Description = binLookupItem.Description,
                                IsBinnedItem = true,
                                IsLotItem = binLookupItem.IsLotItem,
                                IsSerialItem = binLookupItem.IsSerialItem,
                                AvailableUnitOfMeasures = binLookupItem.AvailableUnitOfMeasures,
                                StockUnitOfMeasure = binLookupItem.StockUnitOfMeasure,
                                StoreDisplayImageID = binLookupItem.DisplayImageID,
                                UPC = binLookupItem.UPC
                            });

                            binLookupItemGroupModel.Add(new BinLookupListViewModel
                            {
                                IsItem = true,
                                ItemName = binLookupItem.Name,
                                ItemDescription = binLookupItem.Description,
                                ItemCount = binLookupItem.ItemCount,
                                StockUnitOfMeasure = binLookupItem.StockUnitOfMeasure
                            });
                        }

                        BinLookupGroupModels.Add(binLookupItemGroupModel);
                    }
                    else
                    {
                        // The server reported an error; no groups are added.
                        await ShowErrorDialog("Request Error", "", gotBinLookupResponse);
                    }
                }
                else
                {
                    if (!taskError)
                    {
                        await ShowAlertDialog("Request Error", "No response received from server.", "OK");
                    }
                }
            }
            else
            {
                // The failed load is recorded for replay only when the connection is actually
                // closed; in every case the connection status is shown.
                if (dataCommunicationService.ConnectionClosed)
                {
                    lastServerOperation = ServerOperation.LoadBinItems;
                }

                DisplayConnectionStatus();
            }

            // The lists changed, so the put-away buttons' enabled state is refreshed.
            PutAwayAllCommand.RaiseCanExecuteChanged();
            PutAwaySelectedCommand.RaiseCanExecuteChanged();
        }
        /// <summary>
        /// async void wrappers let DelegateCommand and ServerReconnect start PutAwayItems without
        /// awaiting it.
        /// </summary>
        async void PutAwayAllItems()
        {
            await PutAwayItems(true);
        }

        async void PutAwaySelectedItems()
        {
            await PutAwayItems(false);
        }

        /// <summary>
        /// Collects the plates and items to put away, loads their inventory data and alternate
        /// lookup data, then opens the put-away item page. When allItems is true, every item row
        /// and, with the license plate workflow enabled, every plate row is included. Otherwise
        /// only the selected rows are.
        /// </summary>
        async Task PutAwayItems(bool allItems)
        {
            List<InventoryItem> inventoryItems = new List<InventoryItem>();
            Dictionary<InventoryItem, double> selectedItems = new Dictionary<InventoryItem, double>();
            List<LicensePlate> selectedLPs = new List<LicensePlate>();

            List<InventoryItem> loadedInventoryItems = new List<InventoryItem>();
            List<Location> inventoryData = new List<Location>();

            IEnumerable<AlternateLookup> alternateLookups = null;

            // Selected mode needs at least one selected row in any group, plate or item.
            if (!allItems)
            {
                if (!BinLookupGroupModels.Any(groupModel => groupModel.Any(model => model.IsSelected)))
                {
                    await ShowAlertDialog("Select Error", "You must make at least one selection to proceed!", "OK");
                    return;
                }
            }

            foreach (var binLPGroup in BinLookupGroupModels.Where(groupModel => groupModel.IsLicensePlateGroup))
            {
                foreach (var binLPModel in binLPGroup)
                {
                    // A plate row is mapped back to its LicensePlate by plate number, taking the
                    // first match in lpList.
                    if (binLPModel.IsSelected || (configurationService.UserConfiguration.AvailableWorkflows.LicensePlateEnabled && allItems))
                    {
                        LicensePlate lp = lpList.FirstOrDefault(lp => lp.LicensePlateNumber == binLPModel.LicensePlateNumber);

                        selectedLPs.Add(lp);
                    }
                }
            }

            foreach (var binItemGroup in BinLookupGroupModels.Where(groupModel => groupModel.IsItemGroup))
            {
                foreach (var binItemModel in binItemGroup)
                {
                    // Rows are matched to itemList by name, taking the first match. selectedItems
                    // keeps the count from the first row for each item. Example: two rows named
                    // Bolt with counts 5 and 3 both map to one InventoryItem; inventoryItems gets
                    // it twice, and selectedItems holds Bolt with 5.
                    if (binItemModel.IsSelected || allItems)
                    {
                        InventoryItem item;

                        item = itemList.FirstOrDefault(x => x.Name.Equals(binItemModel.ItemName));

                        inventoryItems.Add(item);

                        if (!selectedItems.ContainsKey(item))
                        {
                            selectedItems.Add(item, binItemModel.ItemCount);
                        }
                    }
                }
            }

            // Shown before loading, and closed on every return path below.
            ShowDialog(nameof(StatusDialog));

            if (inventoryItems.Any())
            {
                // Inventory data is fetched only when items were chosen; otherwise
                // loadedInventoryItems stays empty, and navigation then depends on plates alone.
                string[] searchSources = new string[] { "Virtual", "SavedSession", "LicensePlate", "Ignore" };

                (loadedInventoryItems, inventoryData) = await ApplicationCommon.LoadItemInventoryData(false, SelectedLocation, inventoryItems, null, searchSources,
                    dataCommunicationService, pageDialogService, configurationService, loggingService);
            }

            //If there's a discrepancy with the lists, remove the items
            for (int i = 0; i < inventoryItems.Count; i++)
            {
                if (!loadedInventoryItems.Contains(inventoryItems[i]))
                {
                    inventoryItems.Remove(inventoryItems[i]);
                }
            }

            // Navigation happens only when an item's data loaded or a plate was chosen. Otherwise
            // the status dialog just closes and the page stays.
            if (loadedInventoryItems.Count > 0 || selectedLPs.Any())
            {
                if (loadedInventoryItems.Count > 0)
                {
                    // Distinct internal ids of the loaded items, used for a single alternate
                    // lookup request.
                    List<int> itemIDs = new List<int>();

                    foreach (var invItem in loadedInventoryItems)
                    {
                        if (!itemIDs.Contains(invItem.InternalID))
                        {
                            itemIDs.Add(invItem.InternalID);
                        }
                    }

                    LoadAlternateLookupDataResponseMessage gotAlternateLookupData;
                    try
                    {
                        // An exception here is logged and handled the same way as a missing
                        // response.
                        gotAlternateLookupData = await dataCommunicationService.LoadAlternateLookupData(itemIDs);
                    }
                    catch (Exception ex)
                    {
                        loggingService.LogEvent(nameof(PutawayLookupPageViewModel) + "." + nameof(PutAwayItems), "Exception occured during task execution of sending load alternate lookup data request. caught exception: " + ex.Message);
                        gotAlternateLookupData = null;
                    }

                    if (gotAlternateLookupData != null)
                    {
                        if (!gotAlternateLookupData.Error)
                        {
                            alternateLookups = gotAlternateLookupData.AlternateLookups;
                        }
                        else
                        {
                            // The status dialog is closed here because the return below skips the
                            // close at the end of the method.
                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                            await ShowErrorDialog("Data Load Error", "Error loading alternate lookup data for items.", gotAlternateLookupData);
                            return;
                        }
                    }
                    else
                    {
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                        await ShowAlertDialog("Data Load Error", "No response received from loading alternate lookup data.", "OK");
                        return;
                    }
                }

                // The full lpList is always passed. Selected plates, selected items with their
                // item locations, and alternate lookups are added only when present; the location
                // and bin ids come from the last bin lookup.
                NavigationParameters navParams = new NavigationParameters();
                navParams.Add("PutAwayLicensePlates", lpList);
                if (selectedLPs.Any())
                {
                    navParams.Add("SelectedLicensePlates", selectedLPs);
                }
                if (selectedItems.Any())
                {
                    navParams.Add("SelectedItems", selectedItems);
                    navParams.Add("ItemLocations", inventoryData);
                }
                navParams.Add("LocationID", locationID);
                navParams.Add("BinInternalID", binInternalID);
                if (alternateLookups != null)
                {
                    navParams.Add("AlternateLookupsList", alternateLookups);
                }

                await NavigateToNewPage("PutawayItemPage", navParams);
            }

            // Also runs after navigation returns, closing the dialog that was opened before the
            // inventory load.
            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
        }

        /// <summary>
        /// Replays the recorded operation and clears it, so one reconnect triggers at most one
        /// replay.
        /// </summary>
        private void ServerReconnect()
        {
            switch (lastServerOperation)
            {
                case ServerOperation.LoadBinItems:
                    LoadPutAwayItems();
                    lastServerOperation = ServerOperation.None;
                    break;
                case ServerOperation.LoadAllItems:
                    PutAwayAllItems();
                    lastServerOperation = ServerOperation.None;
                    break;
                case ServerOperation.LoadSelectedItems:
                    PutAwaySelectedItems();
                    lastServerOperation = ServerOperation.None;
                    break;
            }
        }

        /// <summary>
        /// Ignored while any dialog is shown, and button-trigger barcodes take priority. A scan can
        /// name its own target control, which overrides the tracked focus; only control 0, the
        /// staging bin entry, is filled from a scan.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (DialogShown || pageDialogShown)
            {
                return;
            }

            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out string tag))
            {
                return;
            }

            if (barcodeScanData.UseSourceControlID)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            if (controlWithFocus == 0)
            {
                StagingBin = barcodeScanData.BarcodeData;
                RaisePropertyChanged(nameof(StagingBin));

                // Queues the focus change and the bin validation onto the UI thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, false));
                    ValidateBin();
                });
            }
        }

        /// <summary>
        /// Finishing entry in the staging bin field validates the bin, which in turn loads the bin
        /// on success.
        /// </summary>
        private void ControlEntryComplete(int controlID)
        {
            if (controlID == 0)
            {
                ValidateBin();
            }
        }

        /// <summary>
        /// Checks StagingBin against the server for the working location or, in group mode,
        /// SelectedLocation. Only a bin whose type is Staging is accepted; any other bin, or a
        /// failed check, clears the entry and publishes a focus request for it. With neither
        /// location kind set, the result tuple stays empty and the error dialog is shown with an
        /// empty message.
        /// </summary>
        private async void ValidateBin()
        {
            if (CanSendNetworkRequest())
            {

                (Location locationData, Bin binData, string errorMessage, ValidateBinResponseMessage gotValidateBinResponse) gotResponse = (null, null, "", null);

                if (ApplicationCommon.WorkingLocation != null)
                {
                    gotResponse = await ValidateEnteredBin(StagingBin, false, ApplicationCommon.WorkingLocation.LocationName, true);
                }

                if (ApplicationCommon.WorkingLocationGroup != null)
                {
                    gotResponse = await ValidateEnteredBin(StagingBin, false, SelectedLocation, true);
                }

                if (gotResponse.binData != null)
                {
                    if (gotResponse.binData.BinType == Bin.BinTypes.Staging)
                    {
                        // Recording the returned name and id is what lets the LoadPutAwayItems
                        // call below get past its validation check.
                        currentValidatedStagingBin = gotResponse.binData.BinName;
                        stagingBinId = gotResponse.binData.InternalID;
                        LoadPutAwayItems();
                    }
                    else
                    {
                        await ShowAlertDialog("Invalid Bin", "Bin " + StagingBin + " cannot be used because it is not a staging bin.", "OK");
                        StagingBin = "";
                        RaisePropertyChanged(nameof(StagingBin));
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                    }
                }
                else
                {
                    await ShowErrorDialog("Request Error", gotResponse.errorMessage, gotResponse.gotValidateBinResponse);
                    StagingBin = "";
                    RaisePropertyChanged(nameof(StagingBin));
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                }
            }
            else
            {
                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// Losing focus sets -1 rather than keeping the last control, so a scan without a source id
        /// does nothing after the entry is left.
        /// </summary>
        private void ControlFocused((int controlId, bool isFocused) eventData)
        {
            if (eventData.isFocused)
            {
                controlWithFocus = eventData.controlId;
            }
            else
            {
                controlWithFocus = -1;
            }
        }

        /// <summary>
        /// Camera scans come back as dialog results and are sent through the same BarcodeScanned
        /// path as hardware scans.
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
        /// Resets focus tracking and reloads the saved staging entry, found by SelectedLocation in
        /// group mode or by the working location's name otherwise. Unlike the SelectedLocation
        /// setter, it also marks the saved bin as already validated, so the next load does not
        /// validate it again.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            controlWithFocus = -1;

            savedStagingLocation = null;

            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                savedStagingLocation = configurationService.AppSettings.StagingLocations.FirstOrDefault(l => l.LocationName == SelectedLocation);
            }
            else if (ApplicationCommon.WorkingLocation != null)
            {
                savedStagingLocation = configurationService.AppSettings.StagingLocations.FirstOrDefault(l => l.LocationName == ApplicationCommon.WorkingLocation.LocationName);
            }

            if (savedStagingLocation != null && !configurationService.AppSettings.Receiving.UseOzReceivingBin)
            {
                currentValidatedStagingBin = savedStagingLocation.StagingBin;
                StagingBin = savedStagingLocation.StagingBin;
                stagingBinId = savedStagingLocation.StagingBinId;
                UseOzReceivingBin = false;
            }
            else
            {
                UseOzReceivingBin = true;
            }

            RaisePropertyChanged(nameof(UseOzReceivingBin));
            RaisePropertyChanged(nameof(StagingBin));
            RaisePropertyChanged(nameof(SelectedLocation));
        }

        /// <summary>
        /// Subscribes only on forward or back navigation, queuing the tokens in the shared
        /// ApplicationCommon queue. The hardware scan event is skipped when the camera scanner is
        /// enabled, because camera results arrive through DialogClosed.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                if (!CameraScannerEnabled)
                {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(
                        BarcodeScanned));
                }

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
            }
        }
    }
}
