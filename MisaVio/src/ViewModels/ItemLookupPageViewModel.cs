/*
 * Drives an item lookup screen: the user types or scans an identifier, SearchForItems sends it to
 * the data service, and the results are merged into itemList and the bound InventoryItems rows,
 * keyed by item name. If the accumulated list then holds exactly one item, the page loads its
 * inventory and license plate data and navigates straight to ItemDetailPage. Picking a row through
 * SelectedInventoryItem does the same, and also fetches full item detail and alternate lookups. A
 * status dialog covers each request and is closed by publishing CloseStatusDialogEvent. A request
 * blocked by a closed connection is recorded so ServerReconnect can replay it.
 */
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using MisaVio.DataObjects;
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using Xamarin.Forms;
using MisaVio.Models;
using MisaVio.Services;
using MisaVio.Common;
using MisaVio.Events;
using Prism.AppModel;
using BrisaRex.Services;

namespace MisaVio.ViewModels
{
    public class ItemLookupPageViewModel : ViewModelBase
    {
        #region Fields
        /// <summary>
        /// Id of the control that currently has input focus; -1 means none. Set from ControlFocused
        /// or a scan's source control, and read by BarcodeScanned.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// Operation to replay when ServerReconnectEvent fires; it is set only when a request was
        /// refused because the connection was closed.
        /// </summary>
        private ServerOperation lastServerOperation;
        /// <summary>
        /// Backing field for SelectedInventoryItem, also read directly by NavigateToItemDetailPage.
        /// </summary>
        private InventoryItemListViewModel selectedItem;
        /// <summary>
        /// Full InventoryItem objects behind the InventoryItems rows, kept in step with them; rows
        /// hold only name and description, so items are looked up here by name.
        /// </summary>
        private readonly List<InventoryItem> itemList;
        #endregion

        #region Constructors
        public ItemLookupPageViewModel(INavigationService navigationService, IDataCommunicationService dataCommunicationService, IDialogService dialogService, IPageDialogService pageDialogService, IEventAggregator eventAggregator, ILoggingService loggingService, IConfigurationService configurationService):base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            // Location choices exist only when a working location group is set; otherwise
            // AvailableLocations stays null and SearchForItems does not require a location.
            if(ApplicationCommon.WorkingLocationGroup != null)
            {
                List<string> locationNames = new List<string>();

                foreach (Location location in ApplicationCommon.WorkingLocationGroup.Locations)
                    locationNames.Add(location.LocationName);

                AvailableLocations = locationNames;

                // The default location is preselected only if its name is in the group's list, so
                // SelectedLocation always matches a selectable entry or stays unset.
                if (ApplicationCommon.DefaultLocationGroupLocation != null && AvailableLocations.Contains(ApplicationCommon.DefaultLocationGroupLocation.LocationName))
                    SelectedLocation = ApplicationCommon.DefaultLocationGroupLocation.LocationName;
            }
            controlWithFocus = -1;

            itemList = new List<InventoryItem>();
            InventoryItems = new ObservableCollection<InventoryItemListViewModel>();

            SearchForItemsCommand = new Prism.Commands.DelegateCommand(SearchForItems);
        }
        #endregion

        #region Property
        public bool UsingWorkingLocationGroup
        {
            get
            {
                // True whenever a working location group is set; it is computed on each read and
                // raises no change notification of its own.
                return ApplicationCommon.WorkingLocationGroup == null ? false : true;
            }
        }

        public IEnumerable<string> AvailableLocations { get; private set; }
        public string SelectedLocation { get; set; }

        public Prism.Commands.DelegateCommand SearchForItemsCommand { get; private set; }
        public string ItemsToSearchFor { get; set; }
        public ObservableCollection<InventoryItemListViewModel> InventoryItems { get; private set; }
        public InventoryItemListViewModel SelectedInventoryItem 
        { 
            get => selectedItem;
            // Assigning a non-null row starts navigation as a fire-and-forget async call;
            // NavigateToItemDetailPage then clears this value, so the same row can be picked
            // again.
            set
            {
                selectedItem = value;
                if (selectedItem != null)
                    NavigateToItemDetailPage();
            }
        }

        #endregion Properties
        #region Methods
        /// <summary>
        /// Async void command handler. It validates input, shows the status dialog, awaits the
        /// search, and then branches on exception, null response, error flag, empty result, or a
        /// merged result.
        /// </summary>
        public async void SearchForItems()
        {
            // The location check runs before the text check, so a missing location is reported
            // first when both are absent.
            if (ApplicationCommon.WorkingLocationGroup != null && string.IsNullOrWhiteSpace(SelectedLocation))
            {
                await ShowAlertDialog("Location Required", "You must select a location to search for an item.", "OK");
                return;
            }

            if (string.IsNullOrWhiteSpace(ItemsToSearchFor))
            {
                await ShowAlertDialog("Cannot search for all Items.", "Please enter some data to perform an item search.", "OK");
                return;
            }

            if (CanSendNetworkRequest())
            {
                // DialogClosed is passed as the callback so that camera scan results returned
                // through this dialog reach BarcodeScanned.
                dialogService.ShowDialog("StatusDialog", DialogClosed);
                Task<ItemSearchResponseMessage> itemSearchTask = dataCommunicationService.SearchItemsDataAsync(ItemsToSearchFor);
                ItemSearchResponseMessage response;
                bool taskError = false;

                try
                {
                    response = await itemSearchTask;
                }
                catch (Exception ex)
                {
                    // An exception is logged and flagged in taskError; the later null-response
                    // branch then skips its "No response" alert, so the user sees no dialog for a
                    // thrown request.
                    loggingService.LogEvent("ItemLookupPageViewModel.SearchForItems", "Exception occured during task execution of sending item search request. " +
                        "caught exception: " + ex.Message + " task exception: " + itemSearchTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                    response = null;
                }

                if (response != null)
                {
                    if (!response.Error)
                    {
                        var returnedItems = response.InventoryItems;
                        if (returnedItems != null && returnedItems.Any())
                        {
                            //Add new items to the current item list
                            foreach(InventoryItem item in returnedItems)
                            {
                                //Only add the new item if it doesn't already exist within the list
                                if(itemList.FirstOrDefault(x => x.Name.Equals(item.Name)) == null)
                                {
                                    itemList.Add(item);
                                    InventoryItems.Add(new InventoryItemListViewModel()
                                    {
                                        ItemName = item.Name,
                                        ItemDescription = item.Description                            
                                    });
                                }
                            }

                            // The count is taken over the accumulated list, not this batch. For
                            // example, one earlier item plus one new match gives 2, so no
                            // automatic navigation happens and only the dialog is closed.
                            if(itemList.Count == 1)
                            {
                                //navigate to the ItemDetailPage sending in the item object
                                InventoryItem invItem = itemList.FirstOrDefault();
                                if(invItem != null)
                                {
                                    // Both parts of the tuple may be null when a request fails or
                                    // license plates are disabled; a null Item2 is simply left out
                                    // of the parameters.
                                    var inventoryData = await GetItemInventoryData(invItem);

                                    // Image content is fetched only when an image id is set (> 0)
                                    // but no encoded image is held yet.
                                    if(invItem.StoreDisplayImageID > 0 && string.IsNullOrWhiteSpace(invItem.EncodedStoreDisplayImage))
                                        await GetImageContent(invItem, false);

                                    NavigationParameters navParams = new NavigationParameters();
                                    
                                    navParams.Add("SelectedItem", invItem);
                                    navParams.Add("CanEditItemInventory", true);
                                    navParams.Add("CanLookupNewItem", true);

                                    if(ApplicationCommon.WorkingLocationGroup != null)
                                    {
                                        // LocationID is sent only when SelectedLocation matches a
                                        // group location name exactly; otherwise the detail page
                                        // receives no location id.
                                        var loc = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
                                        if (loc != null)
                                        {
                                            navParams.Add("LocationID", loc.InternalID);
                                        }
                                    }

                                    navParams.Add("ItemLocations", inventoryData.Item1);

                                    if(inventoryData.Item2 != null)
                                    {
                                        navParams.Add("LicensePlates", inventoryData.Item2);
                                    }

                                    // The status dialog is closed just before navigating, so it
                                    // does not remain over the detail page.
                                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                    await NavigateToNewPage("ItemDetailPage", navParams);
                                }
                            }
                            else
                            {
                                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            }
                        }
                        else
                        {
                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            
                            // ItemsToSearchFor was already checked as non-blank at entry, so the
                            // second message, which names the search text, is the one shown here.
                            if(string.IsNullOrWhiteSpace(ItemsToSearchFor))
                                await ShowAlertDialog("Item(s) Not Found","No items could be found when searching for all items.", "OK");
                            else
                                await ShowAlertDialog("Item(s) Not Found", "No items could be found when searching for " + ItemsToSearchFor + ".", "OK");

                            loggingService.LogEvent("ItemLookupPageViewModel", @"No items could be found when searching for " + ItemsToSearchFor + ".", BrisaRex.LoggingEnums.LogLevel.Error);

                            // Clearing the text needs an explicit RaisePropertyChanged because
                            // ItemsToSearchFor is an auto-property with no notification.
                            ItemsToSearchFor = "";
                            RaisePropertyChanged(nameof(ItemsToSearchFor));

                            // Control 0 is the search entry, the same id ControlEntryComplete
                            // treats as the trigger for a search; true asks for focus to be set.
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                        }
                    }
                    else
                    {
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                        await ShowErrorDialog("Request Error", "Error occurred when retrieving inventory data for item.", response);
                        ItemsToSearchFor = "";
                        RaisePropertyChanged(nameof(ItemsToSearchFor));

                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                    }
                }
                else
                {
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    if(!taskError)
                        await ShowAlertDialog("Request Error", "No response received from server.", "OK");
                    ItemsToSearchFor = "";
                    RaisePropertyChanged(nameof(ItemsToSearchFor));

                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                }
            }
            else
            {
                // The operation is recorded only for a closed connection, so other reasons for
                // being unable to send are shown but not replayed on reconnect.
                if (dataCommunicationService.ConnectionClosed)
                    lastServerOperation = ServerOperation.ItemSearch;

                DisplayConnectionStatus();
            }
        }
        #region Methods
        #region Data Methods
        /// <summary>
        /// Fetches full data for one item and returns the first item in the response. It returns
        /// null after showing an alert for an empty result, a server error or no response, and also
        /// when the request cannot be sent or throws.
        /// </summary>
        public async Task<InventoryItem> GetItemDetail(InventoryItem item)
        {
            bool taskError = false;

            if (CanSendNetworkRequest())
            {
                Task<InventoryItemResponseMessage> task = dataCommunicationService.GetInventoryItemDataAsync(item);
                InventoryItemResponseMessage response;

                try
                {
                    response = await task;
                }
                catch (Exception ex)
                {
                    loggingService.LogEvent("ItemLookupPageViewModel.GetItemDetail", "Exception occured during task execution of sending get item data request. " +
                        "caught exception: " + ex.Message + " task exception: " + task.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                    response = null;
                }

                if (response != null)
                {
                    if (!response.Error)
                    {
                        // Only the first returned item is used, even when the server returns
                        // several.
                        if (response.InventoryItems != null && response.InventoryItems.Count() > 0)
                            return response.InventoryItems.First();
                        else
                        {
                            await ShowAlertDialog("No Data Returned", "No data returned from server for selected inventory item.", "OK");
                            return null;
                        }
                    }
                    else
                    {
                        await ShowErrorDialog("Request Error", "Error occurred when retrieving data for inventory item", response);
                    }
                }
                else
                {
                    if(!taskError)
                        await ShowAlertDialog("Request Error", "No response received from server when retrieving data for inventory item.", "OK");
                }
            }
            else
            {
                // Recording ItemLoad lets ServerReconnect call NavigateToItemDetailPage again.
                if (dataCommunicationService.ConnectionClosed)
                    lastServerOperation = ServerOperation.ItemLoad;

                DisplayConnectionStatus();
            }

            return null;
        }

        /// <summary>
        /// Loads everything the detail page needs for the selected row: item detail, an image if
        /// one is missing, inventory locations, license plates and alternate lookups. It stops with
        /// an alert if the detail or alternate lookup request fails.
        /// </summary>
        private async void NavigateToItemDetailPage()
        {
            if (selectedItem == null)
                return;

            // Maps the row back to its InventoryItem by name, relying on the name uniqueness that
            // SearchForItems keeps.
            InventoryItem selectedInvItem = itemList.FirstOrDefault(x => x.Name.Equals(selectedItem.ItemName));

            if (selectedInvItem == null)
                return;

            // The selection is cleared before the network calls so the list shows no highlighted
            // row while loading.
            selectedItem = null;
            RaisePropertyChanged(nameof(SelectedInventoryItem));

            ShowDialog("StatusDialog", null);
            // GetItemDetail shows its own alerts, so a null result here only needs the selection
            // reset and the status dialog closed.
            InventoryItem response = await GetItemDetail(selectedInvItem);
            if (response == null)
            {
                SelectedInventoryItem = null;
                RaisePropertyChanged(nameof(SelectedInventoryItem));
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
            }
            else
            {
                if(response.StoreDisplayImageID > 0 && string.IsNullOrWhiteSpace(response.EncodedStoreDisplayImage))
                    await GetImageContent(response, false);

                // Assigned only on the success path, because both failure branches below return
                // first; this keeps it definitely assigned at its later use.
                IEnumerable<AlternateLookup> alternateLookups;

                
                (IEnumerable<Location> inventoryData, IEnumerable<LicensePlate> licensePlates) = await GetItemInventoryData(response);

                // This call is made without the CanSendNetworkRequest check, unlike the other
                // requests. An exception is logged and treated as no response.
                LoadAlternateLookupDataResponseMessage alternateLookupDataResponse;
                try
                {
                    // The id comes from the list item picked by the user, not from the detail
                    // response.
                    alternateLookupDataResponse = await dataCommunicationService.LoadAlternateLookupData(new List<int>() { selectedInvItem.InternalID });
                }
                catch (Exception ex)
                {
                    loggingService.LogEvent("ItemLookupPageViewModel.NavigateToItemDetailPage", "Exception occured during task execution of sending load alternate lookup data request. " +
                        "caught exception: " + ex.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    alternateLookupDataResponse = null;
                }
                if(alternateLookupDataResponse != null)
                {
                    if (!alternateLookupDataResponse.Error)
                    {
                        alternateLookups = alternateLookupDataResponse.AlternateLookups;
                    }
                    else
                    {
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                        await ShowErrorDialog("Request Error", "Error loading alternate lookup data for item.", alternateLookupDataResponse);
                        return;
                    }
                }
                else
                {
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                    await ShowAlertDialog("Request Error", "No response received from loading alternate lookup data.", "OK");
                    return;
                }
                

                NavigationParameters navParams = new NavigationParameters();

                navParams.Add("SelectedItem", response);
                navParams.Add("CanEditItemInventory", true);
                navParams.Add("CanLookupNewItem", true);

                if (ApplicationCommon.WorkingLocationGroup != null)
                {
                    var loc = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
                    if (loc != null)
                    {
                        navParams.Add("LocationID", loc.InternalID);
                    }
                }

                // ItemLocations is always added, even as null, while LicensePlates and
                // AlternateLookupsList are added only when present.
                navParams.Add("ItemLocations", inventoryData);

                if (licensePlates != null)
                {
                    navParams.Add("LicensePlates", licensePlates);
                }

                if(alternateLookups != null)
                {
                    navParams.Add("AlternateLookupsList", alternateLookups);
                }

                loggingService.LogDebugEvent("ItemLookupPageViewModel", "Viewing details on item " + response.Name, ApplicationCommon.MinorDebugLogEvent);

                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                await NavigateToNewPage("ItemDetailPage", navParams);
            }
        }

        /// <summary>
        /// Fetches inventory locations and, when the license plate workflow is enabled, the license
        /// plates that hold the item. A failed part comes back as null rather than raising an
        /// alert, and both parts are null when no request can be sent.
        /// </summary>
        private async Task<(IEnumerable<Location>, IEnumerable<LicensePlate>)> GetItemInventoryData(InventoryItem inventoryItem)
        {
            (IEnumerable<Location>, IEnumerable<LicensePlate>) returnData = (null, null);

            if (CanSendNetworkRequest())
            {
                // Both requests are started before either is awaited, so they run at the same
                // time.
                var inventoryDataTask = dataCommunicationService.GetItemInventoryDataAsync(inventoryItem, null, true);
                var licensePlateTask = dataCommunicationService.GetLicensePlatesContainingItemsAsync(false, new List<int>() { inventoryItem.InternalID });
                ItemInventoryDataResponseMessage inventoryDataResponse;
                ItemLicensePlateDataResponseMessage licensePlateResponse;

                try
                {
                    inventoryDataResponse = await inventoryDataTask;
                }
                catch (Exception ex)
                {
                    loggingService.LogEvent("ItemLookupPageViewModel.GetItemInventoryData", "Exception occured during task execution of sending get item inventory data request. " +
                        "caught exception: " + ex.Message + " task exception: " + inventoryDataTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    inventoryDataResponse = null;
                }

                if (inventoryDataResponse != null)
                {
                    if (!inventoryDataResponse.Error)
                        returnData.Item1 = inventoryDataResponse.InventoryData;
                }

                // When license plates are disabled, the request already started is not awaited and
                // its result is not read, so Item2 stays null.
                if (configurationService.UserConfiguration.AvailableWorkflows.LicensePlateEnabled)
                {
                    try
                    {
                        licensePlateResponse = await licensePlateTask;
                    }
                    catch (Exception ex)
                    {
                        loggingService.LogEvent("ItemLookupPageViewModel.GetItemInventoryData", "Exception occured during task execution of sending get license plates containing items request. " +
                            "caught exception: " + ex.Message + " task exception: " + licensePlateTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                        licensePlateResponse = null;
                    }

                    if (licensePlateResponse != null)
                    {
                        if(!licensePlateResponse.Error)
                            returnData.Item2 = licensePlateResponse.LicensePlateData;
                    }
                }
            }
            return returnData;
        }
        #endregion
        #region Event handlers
        /// <summary>
        /// Puts a scanned code into the search field and starts a search on the UI thread. Scans
        /// are ignored while any dialog is shown.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (DialogShown || pageDialogShown)
                return;

            // A scan that names its source control overrides the tracked focus.
            if (barcodeScanData.UseSourceControlID)
                controlWithFocus = barcodeScanData.SourceControlID;

            try
            {
                // The switch has only a default case, so a scan is treated as an item search
                // whichever control has focus.
                switch(controlWithFocus)
                {
                    default:
                        // Multi-part barcodes supply only their item identifier; plain barcodes
                        // supply the raw data.
                        if (barcodeScanData.MultiPartData == null)
                            ItemsToSearchFor = barcodeScanData.BarcodeData;
                        else
                            ItemsToSearchFor = barcodeScanData.MultiPartData.ItemIdentifier;

                        RaisePropertyChanged(nameof(ItemsToSearchFor));

                        // The focus request and the search are posted to the main thread because
                        // scan events may arrive on another thread; false asks control 0 to
                        // release focus.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, false));
                            SearchForItems();
                        });
                        break;
                }
            }
            catch (Exception ex)
            {
                loggingService.LogEvent("ItemLookupPageViewModel", "Error occured processing barcode scan event. " + ex.Message, 2);
            }
        }

        /// <summary>
        /// Item1 is the control id and Item2 is whether it gained focus; any loss of focus resets
        /// tracking to -1, whichever control lost it.
        /// </summary>
        private void ControlFocused((int Item1, bool Item2) eventData)
        {
            if (eventData.Item2)
                controlWithFocus = eventData.Item1;
            else
                controlWithFocus = -1;
        }

        private void ControlEntryComplete(int controlID)
        {
            if (controlID == 0)
                SearchForItems();
        }

        /// <summary>
        /// Replays the operation recorded while the connection was closed, then resets the marker
        /// to None once the replayed call hands back control.
        /// </summary>
        private void ServerReconnect()
        {
            switch (lastServerOperation)
            {
                case ServerOperation.ItemSearch:
                    SearchForItems();
                    lastServerOperation = ServerOperation.None;
                    break;

                case ServerOperation.ItemLoad:
                    NavigateToItemDetailPage();
                    lastServerOperation = ServerOperation.None;
                    break;
            }
        }

        #endregion
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            // Both collections are cleared together so that rows and the items behind them stay
            // matched for the next visit.
            itemList.Clear();
            InventoryItems.Clear();
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Subscriptions are made only on forward or back navigation. Their tokens go into the
            // shared ApplicationCommon queue rather than being kept by this view model.
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                //Only subscribe to this event if we aren't using the camera scanner
                if (!CameraScannerEnabled)
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
            }
        }

        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            // Only dialogs that return a ScanComplete parameter carry camera scan results; those
            // results are then handled like a hardware scan.
            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                BarcodeScanData cameraScannerResults = GetCameraScanResults(result);

                if (cameraScannerResults != null)
                    BarcodeScanned(cameraScannerResults);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Operations ServerReconnect can replay; None means nothing is pending.
        /// </summary>
        private enum ServerOperation
        {
            None = 0,
            ItemSearch = 1,
            ItemLoad = 2,
        }
    }
}
