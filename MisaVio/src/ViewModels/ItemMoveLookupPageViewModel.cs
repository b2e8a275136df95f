/*
 * Backs a lookup page where the user searches inventory items by text or barcode, ticks results
 * and starts a move of those items out of one location. SearchForItems sends the search text to
 * the data communication service and appends new, name-unique results both to the private itemList
 * of full InventoryItem objects and to the bound InventoryItems rows, which are later matched back
 * to each other by name. NavigateToNextPage loads detail for each ticked row, loads inventory for
 * the source location, drops items that cannot be moved, and navigates to a single-item or
 * multi-item move page with the rest. Barcode, focus, entry-complete and reconnect events reach
 * their handlers only after OnNavigatedTo subscribes them. A request refused while the connection
 * is closed is recorded in lastServerOperation so that ServerReconnect can run it again.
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
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Item move lookup page view model.
    /// </summary>
    public class ItemMoveLookupPageViewModel : ViewModelBase
    {
        // Integer value to hold current control with focus.
        private int controlWithFocus;
        // The associated item list to search against.
        private List<InventoryItem> itemList;
        // Enum to track the last server operation that was attempted that never got a response.
        private ServerOperation lastServerOperation;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:MisaVio.ViewModels.ItemMoveLookupPageViewModel"/> class.
        /// </summary>
        /// <param name="navigationService">Navigation service.</param>
        /// <param name="dataCommunicationService">Data communication service.</param>
        /// <param name="dialogService">Dialog service.</param>
        /// <param name="pageDialogService">Page dialog service.</param>
        /// <param name="eventAggregator">Event aggregator.</param>
        /// <param name="configurationService">Configurations service.</param>
        /// <param name="loggingService">Logging service.</param>
        public ItemMoveLookupPageViewModel(INavigationService navigationService, IDataCommunicationService dataCommunicationService, IDialogService dialogService,
                                            IPageDialogService pageDialogService, IEventAggregator eventAggregator, IConfigurationService configurationService,
                                            ILoggingService loggingService) : base(eventAggregator, navigationService, configurationService, dialogService,
                                                                                    pageDialogService, dataCommunicationService, loggingService)
        {
            // -1 means no control has focus. ControlFocused returns to this value when a control
            // loses focus, and BarcodeScanned overwrites it with a scan's source control ID.
            controlWithFocus = -1;

            // Initialize available locations data (if a working location group is selected)
            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                // The location picker is filled only when a working location group is active;
                // otherwise AvailableLocations and SelectedLocation stay null.
                var newAvailableLocations = new List<string>();
                foreach (var location in ApplicationCommon.WorkingLocationGroup.Locations)
                {
                    newAvailableLocations.Add(location.LocationName);
                }
                AvailableLocations = newAvailableLocations;
                // The default location is preselected only when its name is in the current group's
                // list, so the picker never starts on a name it does not offer.
                if (ApplicationCommon.DefaultLocationGroupLocation != null && AvailableLocations.Contains(ApplicationCommon.DefaultLocationGroupLocation.LocationName))
                {
                    SelectedLocation = ApplicationCommon.DefaultLocationGroupLocation.LocationName;
                }
            }

            // itemList holds the full InventoryItem objects behind the bound InventoryItems rows;
            // SearchForItems grows both together, and NavigateToNextPage joins them by item name.
            itemList = new List<InventoryItem>();
            InventoryItems = new ObservableCollection<InventoryItemListViewModel>();
            // SearchForItems and NavigateToNextPage are async void, so these commands start them
            // and return without waiting for them to finish.
            SearchForItemsCommand = new DelegateCommand(SearchForItems);
            LoadItemsCommand = new DelegateCommand(NavigateToNextPage);
        }

        /// <summary>
        /// Internal enum to track the last server operation that was attempted that never got a response (used when reconnecting to server).
        /// </summary>
        private enum ServerOperation
        {
            /// <summary>
            /// Default value; ServerReconnect does nothing while the field holds None.
            /// </summary>
            None,
            /// <summary>
            /// Recorded when SearchForItems could not send its request because the connection was
            /// closed.
            /// </summary>
            ItemSearch,
            /// <summary>
            /// Recorded when NavigateToNextPage could not send. Replaying it reruns the whole move
            /// preparation, including the selection and location checks.
            /// </summary>
            ItemLoad
        }

        /// <summary>
        /// Gets a value indicating whether this instance is using a working location group.
        /// </summary>
        /// <value><c>true</c> if this instance is using working location group; otherwise, <c>false</c>.</value>
        public bool UsingWorkingLocationGroup
        {
            get
            {
                // Read from the shared ApplicationCommon state each time, so it reflects whichever
                // group is current when the binding reads it.
                if (ApplicationCommon.WorkingLocationGroup != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the available locations.
        /// </summary>
        /// <value>The available locations.</value>
        public IEnumerable<string> AvailableLocations { get; private set; }

        /// <summary>
        /// Gets the selected location.
        /// </summary>
        /// <value>The selected location.</value>
        public string SelectedLocation { get; set; }

        /// <summary>
        /// Gets the search for items command.
        /// </summary>
        /// <value>The search for items command.</value>
        public DelegateCommand SearchForItemsCommand { get; private set; }

        /// <summary>
        /// Gets the load items command.
        /// </summary>
        /// <value>The load items command.</value>
        public DelegateCommand LoadItemsCommand { get; private set; }

        /// <summary>
        /// Gets or sets the items to search for.
        /// </summary>
        /// <value>The items to search for.</value>
        public string ItemsToSearchFor { get; set; }

        /// <summary>
        /// Gets the inventory items.
        /// </summary>
        /// <value>The inventory items.</value>
        public ObservableCollection<InventoryItemListViewModel> InventoryItems { get; private set; }

        /// <summary>
        /// Searches for items based on the search parameter.
        /// </summary>
        public async void SearchForItems()
        {
            // Set only when the request task threw. This stops the generic no-response alert from
            // appearing for an exception that has already been logged.
            Boolean taskError = false;

            // Blank or whitespace input is refused before any network use, and both result lists
            // are cleared so no earlier results stay listed.
            if (string.IsNullOrWhiteSpace(ItemsToSearchFor))
            {
                itemList.Clear();
                InventoryItems.Clear();
                await ShowAlertDialog("Cannot search for all Items.", "Please enter some data to perform an item search.", "OK");
                return;
            }

            // When a request cannot be sent, the else branch records the operation for replay on
            // reconnect and shows the connection status instead.
            if (CanSendNetworkRequest())
            {
                // The status dialog opened here is closed by publishing CloseStatusDialogEvent
                // right after the request completes, before any result or error dialog is shown.
                ShowDialog("StatusDialog");

                // The task is kept in a variable so that its own Exception can be logged alongside
                // the caught one.
                var task = dataCommunicationService.SearchItemsDataAsync(ItemsToSearchFor);

                ItemSearchResponseMessage response;
                try
                {
                    response = await task;
                }
                catch (Exception e)
                {
                    loggingService.LogEvent("ItemMoveLookupPageViewModel.SearchForItems", "Exception occured during task execution of sending item search request. caught exception: " + e.Message +
                        " task exception: " + task.Exception?.Message);
                    taskError = true;
                    response = null;
                }

                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (response != null)
                {
                    if (!response.Error)
                    {
                        var returnedItems = response.InventoryItems;

                        // A null or empty result list is handled as not found.
                        if (returnedItems != null && returnedItems.Count() > 0)
                        {
                            foreach (var item in returnedItems)
                            {
                                // New results are added to earlier ones rather than replacing
                                // them. An item is skipped when one with the same Name is already
                                // in itemList. For example, searching "A" and then "B" lists the
                                // matches of both searches, and an item returned by both appears
                                // once.
                                if (itemList.FirstOrDefault(x => x.Name.Equals(item.Name)) == null)
                                {
                                    itemList.Add(item);
                                    InventoryItems.Add(new InventoryItemListViewModel
                                    {
                                        ItemName = item.Name,
                                        ItemDescription = item.Description
                                    });
                                }
                            }
                        }
                        else
                        {
                            if (string.IsNullOrWhiteSpace(ItemsToSearchFor))
                            {
                                await ShowAlertDialog("Item(s) Not Found", "No items could be found when searching for all items.", "OK");
                            }
                            else
                            {
                                await ShowAlertDialog("Item(s) Not Found", "No items could be found when searching for " + ItemsToSearchFor + ".", "OK");
                            }

                            // After a not-found alert, the search text is cleared, the view is
                            // told the property changed, and a focus request for control 0 is
                            // published for the next entry.
                            ItemsToSearchFor = "";
                            RaisePropertyChanged("ItemsToSearchFor");

                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                        }
                    }
                    else
                    {
                        // A server-reported error shows the response's error details and resets
                        // the search entry the same way as a not-found result. Rows already listed
                        // are left unchanged.
                        await ShowErrorDialog("Request Error", "Error occurred when retrieving available inventory items.", response);
                        ItemsToSearchFor = "";
                        RaisePropertyChanged("ItemsToSearchFor");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                    }
                }
                else
                {
                    // A null response caused by a caught exception was already logged, so only a
                    // plain null result shows this alert. The entry is reset in both cases.
                    if (!taskError)
                    {
                        await ShowAlertDialog("Request Error", "No response received from server.", "OK");
                    }

                    ItemsToSearchFor = "";
                    RaisePropertyChanged("ItemsToSearchFor");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                }
            }
            else
            {
                // The operation is queued for replay only when the connection is known to be
                // closed; other reasons for refusing the request just show the connection status.
                if (dataCommunicationService.ConnectionClosed)
                {
                    lastServerOperation = ServerOperation.ItemSearch;
                }
                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// Gets the item detail for an item.
        /// </summary>
        /// <returns>An inventory item.</returns>
        /// <param name="item">Item.</param>
        public async Task<InventoryItem> GetItemDetail(InventoryItem item)
        {
            // Unlike SearchForItems, this neither checks CanSendNetworkRequest nor opens the
            // status dialog. NavigateToNextPage does both before calling it once for each ticked
            // item.
            Boolean taskError = false;

            var task = dataCommunicationService.GetInventoryItemDataAsync(item);

            InventoryItemResponseMessage response;
            try
            {
                response = await task;
            }
            catch (Exception e)
            {
                loggingService.LogEvent("ItemMoveLookupPageViewModel.GetItemDetail", "Exception occured during task execution of sending get item data request. caught exception: " + e.Message +
                    " task exception: " + task.Exception?.Message);
                taskError = true;
                response = null;
            }

            if (response != null)
            {
                if (!response.Error)
                {
                    // A successful response with no item list yields null. Otherwise the first
                    // returned item is the loaded detail, or null when the list is empty.
                    if (response.InventoryItems == null)
                    {
                        return null;
                    }
                    else
                    {
                        return response.InventoryItems.FirstOrDefault();
                    }
                }
                else
                {
                    // The error and no-response cases show a dialog and then fall through to
                    // return null, which NavigateToNextPage treats as an item to skip.
                    await ShowErrorDialog("Request Error", "Error occurred when retrieving selected inventory item data.", response);
                }
            }
            else
            {
                if (!taskError)
                {
                    await ShowAlertDialog("Request Error", "No response received from server when getting selected inventory item data.", "OK");
                }
            }

            return null;
        }

        /// <summary>
        /// Navigates to the next page.
        /// </summary>
        private async void NavigateToNextPage()
        {
            // taskError records a caught exception from the license plate request so that its
            // no-response alert is suppressed. message collects the names of items with no bins in
            // the source location, one per line.
            var taskError = false;
            var message = "";

            Location moveFromLocation = null;
            var selectedItems = new List<InventoryItem>();

            // Nothing is requested unless at least one row is ticked.
            if (!InventoryItems.Any(x => x.IsSelected == true))
            {
                await ShowAlertDialog("Must Select An Item", "You must select at least one item to move.", "OK");
                return;
            }

            // If a working location has been set, use that one.
            if (ApplicationCommon.WorkingLocation != null)
            {
                // The source starts as the single working location. When a working location group
                // is active, the block below replaces it with the group location named by
                // SelectedLocation.
                moveFromLocation = ApplicationCommon.WorkingLocation;
            }

            // If a working location group is being used, use the selected location.
            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                if (string.IsNullOrWhiteSpace(SelectedLocation))
                {
                    await ShowAlertDialog("Location Required", "A location must be selected to move selected items.", "OK");
                    return;
                }

                // The first group location whose name equals SelectedLocation is chosen. That name
                // came from the same group's location list in the constructor.
                moveFromLocation = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
            }

            // When the request is refused, selectedItems stays empty, so control passes to the
            // last else at the end, which only publishes CloseStatusDialogEvent.
            if (CanSendNetworkRequest())
            {
                ShowDialog("StatusDialog");

                // Ticked rows are handled one at a time, each detail request awaited before the
                // next. Each row is matched back to its InventoryItem by name, and a row with no
                // match raises the load error alert.
                foreach (var item in InventoryItems)
                {
                    if (item.IsSelected)
                    {
                        var selectedItem = itemList.FirstOrDefault(x => x.Name.Equals(item.ItemName));

                        if (selectedItem != null)
                        {
                            var loadedItem = await GetItemDetail(selectedItem);

                            if (loadedItem != null)
                            {
                                // A non-binned item is dropped with an alert when the user works
                                // from a working location and has only one available location,
                                // because there is no other location to move it to.
                                if (!loadedItem.IsBinnedItem)
                                {
                                    if (ApplicationCommon.WorkingLocation != null)
                                    {
                                        if (configurationService.UserConfiguration.AvailableLocations.Count == 1)
                                        {
                                            await ShowAlertDialog("Cannot Move Item", "Cannot move item " + loadedItem.Name + " as it is non-binned and you only have access to one available working location.", "OK");
                                            continue;
                                        }
                                    }
                                }

                                // Binned items, and non-binned items that passed the check above,
                                // go on to the inventory load.
                                selectedItems.Add(loadedItem);
                            }
                        }
                        else
                        {
                            await ShowAlertDialog("Item Load Error", "Unable to get item data for selected item " + item.ItemName, "OK");
                        }
                    }
                }
            }
            else
            {
                if (dataCommunicationService.ConnectionClosed)
                {
                    lastServerOperation = ServerOperation.ItemLoad;
                }
                DisplayConnectionStatus();
            }

            // Continues only if at least one item detail loaded.
            if (selectedItems.Count > 0)
            {
                // LoadItemInventoryData gets the loaded details, the selected location name and an
                // ignore list holding "Ignore". It returns a tuple: the item list used from here
                // on, and the locations in which moveFromLocation is looked up.
                var ignoreValidations = new string[] { "Ignore" };
                var data = await ApplicationCommon.LoadItemInventoryData(false, SelectedLocation, selectedItems, null, ignoreValidations, dataCommunicationService, pageDialogService, configurationService, loggingService);
                var items = data.Item1;
                var returnedLocations = data.Item2;

                // The source location is matched by InternalID among the returned locations. If it
                // is absent, the else branch below shows alerts and returns without navigating.
                var inventoryLocation = returnedLocations.FirstOrDefault(x => x.InternalID == moveFromLocation.InternalID);

                if (inventoryLocation != null)
                {
                    // The list is walked from the end so that RemoveAt(i) cannot shift items not
                    // yet checked. For example, with [A, B, C] where A and C have no bins, C is
                    // removed at i = 2 and A at i = 0. That leaves [B], with message "C", a
                    // newline, then "A".
                    for (int i = items.Count - 1; i >= 0; i--)
                    {
                        if (inventoryLocation.GetBinsForItem(items[i].InternalID).Count() == 0)
                        {
                            if (string.IsNullOrWhiteSpace(message))
                            {
                                message = items[i].Name;
                            }
                            else
                            {
                                message = message + Environment.NewLine + items[i].Name;
                            }

                            items.RemoveAt(i);
                        }
                    }

                    // If every item lacked bins, the move cannot start. The alert wording depends
                    // on whether a working location or a working location group is active.
                    if (items.Count == 0)
                    {
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                        if (ApplicationCommon.WorkingLocation != null)
                        {
                            await ShowAlertDialog("No Available Inventory", "No available inventory for the selected item(s) exist in your working location.", "OK");
                        }

                        if (ApplicationCommon.WorkingLocationGroup != null)
                        {
                            await ShowAlertDialog("No Available Inventory", "No available inventory for the selected item(s) exist in your selected location.", "OK");
                        }

                        return;
                    }
                    else if (!string.IsNullOrWhiteSpace(message))
                    {
                        // When some items remain, the removed names are listed in one alert and
                        // the move continues with the rest.
                        if (ApplicationCommon.WorkingLocation != null)
                        {
                            await ShowAlertDialog("No Available Inventory", "No available inventory for the following item(s) exist in your working location. You will not be able to move these items." + Environment.NewLine + Environment.NewLine + message, "OK");
                        }
                        if (ApplicationCommon.WorkingLocationGroup != null)
                        {
                            await ShowAlertDialog("No Available Inventory", "No available inventory for the following item(s) exist in your selected location. You will not be able to move these items." + Environment.NewLine + Environment.NewLine + message, "OK");
                        }
                    }
                }
                else
                {
                    // Without a matching source location, the alerts are shown and the method
                    // returns before any navigation.
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                    if (ApplicationCommon.WorkingLocation != null)
                    {
                        await ShowAlertDialog("No Available Inventory", "No available inventory for the selected item(s) exist in your working location.", "OK");
                    }

                    if (ApplicationCommon.WorkingLocationGroup != null)
                    {
                        await ShowAlertDialog("No Available Inventory", "No available inventory for the selected item(s) exist in your selected location.", "OK");
                    }

                    return;
                }

                if (items.Count > 0)
                {
                    var parameters = new NavigationParameters();

                    // License plate data is fetched only when that workflow is enabled for the
                    // user. The IDs of all remaining items are sent in one request.
                    if (configurationService.UserConfiguration.AvailableWorkflows.LicensePlateEnabled)
                    {
                        var returnedLicensePlates = new List<int>();

                        // Load license plates that contain the selected inventory items and pass them to the following move workflow pages as they will need to check against license plates too.
                        foreach (var inventoryItem in items)
                        {
                            returnedLicensePlates.Add(inventoryItem.InternalID);
                        }

                        var licensePlateTask = dataCommunicationService.GetLicensePlatesContainingItemsAsync(false, returnedLicensePlates);
                        ItemLicensePlateDataResponseMessage licensePlateResponseMessage;
                        try
                        {
                            licensePlateResponseMessage = await licensePlateTask;
                        }
                        catch (Exception e)
                        {
                            loggingService.LogEvent("ItemDetailPageViewModel.NavigateToNextPage", "Exception occured during task execution of sending get license plates containing items request. caught exception: " + e.Message +
                                                    " task exception: " + licensePlateTask.Exception?.Message);
                            taskError = true;
                            licensePlateResponseMessage = null;
                        }

                        if (licensePlateResponseMessage != null)
                        {
                            if (!licensePlateResponseMessage.Error)
                            {
                                // The plate-based filtering and the LicensePlates parameter apply
                                // only when at least one plate contains a selected item.
                                if (licensePlateResponseMessage.LicensePlateData.Count() > 0)
                                {
                                    var message2 = "";

                                    // determine if any of the items exist in a non-virtual bin other than the license plates, if they exist only on license plates then they shouldn't be in list
                                    // as they can not be moved outside of the license plate lookup workflow.
                                    for (int i = items.Count - 1; i >= 0; i--)
                                    {
                                        // Only binned items are checked here; non-binned items
                                        // always stay in the list.
                                        if (items[i].IsBinnedItem)
                                        {
                                            var binnedInLocation = false;
                                            foreach (var bin in inventoryLocation.GetBinsForItem(items[i].InternalID))
                                            {
                                                // Virtual bins are ignored. The first non-virtual
                                                // bin whose remaining quantity, computed with the
                                                // plate data, is above zero keeps the item and ends
                                                // the bin loop.
                                                if (!bin.Virtual)
                                                {
                                                    var quantityInBin = ApplicationCommon.GetRemainingQuantityInBin(licensePlateResponseMessage.LicensePlateData, bin, items[i], "", 6);
                                                    if (quantityInBin > 0)
                                                    {
                                                        binnedInLocation = true;
                                                        break;
                                                    }
                                                }
                                            }

                                            // An item with no such bin is removed from both the
                                            // working list and the bound rows, so it disappears
                                            // from the page even when the move goes ahead for
                                            // other items.
                                            if (!binnedInLocation)
                                            {
                                                // Remove the item from the UI list
                                                var foundItem = InventoryItems.FirstOrDefault(x => x.ItemName.Equals(items[i].Name));
                                                if (foundItem != null)
                                                {
                                                    InventoryItems.Remove(foundItem);
                                                }

                                                // Names are appended as "Name, ", and the trailing
                                                // separator is trimmed before display.
                                                message2 = message2 + items[i].Name + ", ";
                                                items.RemoveAt(i);
                                            }
                                        }
                                    }

                                    // If no item remains, the status dialog is closed and the
                                    // method stops before navigating.
                                    if (items.Count == 0)
                                    {
                                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                        await ShowAlertDialog("Cannot Move Item(s)", "The selected items cannot be moved as they only exist on license plates. Items on a license plate can only be moved via the license plate lookup workflow.", "OK");
                                        return;
                                    }
                                    else if (!string.IsNullOrWhiteSpace(message2))
                                    {
                                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                        // Removes the final ", "; for example "A, B, " becomes "A,
                                        // B".
                                        message2 = message2.Substring(0, (message2.Length - 2));
                                        await ShowAlertDialog("Cannot Move Item(s)", "Item(s) " + message2 + " cannot be moved as they only exist on license plates. Items on a license plate can only be moved via the license plate lookup workflow.", "OK");
                                    }

                                    // The plate data is passed to the next page only when the
                                    // response contained plates.
                                    parameters.Add("LicensePlates", licensePlateResponseMessage.LicensePlateData);
                                }
                            }
                            else
                            {
                                // A plate request error is reported, but navigation still goes
                                // ahead without the LicensePlates parameter.
                                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                await ShowErrorDialog("Request Error", "Error occurred when loading license plates containing the selected items.", licensePlateResponseMessage);
                            }
                        }
                        else if (!taskError)
                        {
                            // The same applies when no plate response arrived and no exception was
                            // caught.
                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            await ShowAlertDialog("Request Error", "No response received from server when loading license plates containing the selected items.", "OK");
                        }
                    }

                    // A fresh, empty validation queue is placed on the shared MoveWorkflowCommon
                    // before either move page opens, so no queued validations from an earlier move
                    // carry over.
                    MoveWorkflowCommon.QueuedInventoryNumberValidations = new Queue<ValidateInventoryNumberRequestMessage>();
                    // Exactly one item goes to ItemMovePage. Two or more go to MultiItemMovePage,
                    // which also receives alternate lookup data.
                    if (items.Count == 1)
                    {
                        var inventoryItem = items.First();

                        // Retrieve the initial store display image content if has an image and not one already loaded.
                        if (inventoryItem.StoreDisplayImageID > 0 && string.IsNullOrWhiteSpace(inventoryItem.EncodedStoreDisplayImage))
                        {
                            // The image is fetched only when the item has an image ID above zero
                            // and no encoded content yet, so an already loaded image is reused.
                            await GetImageContent(inventoryItem, false, false);
                        }
                        parameters.Add("SelectedItem", inventoryItem);
                        parameters.Add("SelectedLocation", inventoryLocation);

                        // With a working location, CanMoveBetweenLocations is true only when the
                        // user has more than one available location. Within a working location
                        // group, it is always true.
                        if (ApplicationCommon.WorkingLocation != null)
                        {
                            if (configurationService.UserConfiguration.AvailableLocations.Count > 1)
                            {
                                parameters.Add("CanMoveBetweenLocations", true);
                            }
                            else
                            {
                                parameters.Add("CanMoveBetweenLocations", false);
                            }
                        }
                        if (ApplicationCommon.WorkingLocationGroup != null)
                        {
                            parameters.Add("CanMoveBetweenLocations", true);
                        }
                        await NavigateToNewPage("ItemMovePage", parameters);
                    }
                    else
                    {
                        // Item IDs are deduplicated so that each item is requested once in the
                        // alternate lookup load.
                        var itemIDs = new List<int>();
                        foreach (var inventoryItem in items)
                        {
                            if (!itemIDs.Contains(inventoryItem.InternalID))
                            {
                                itemIDs.Add(inventoryItem.InternalID);
                            }
                        }

                        var alternateLookupTask = dataCommunicationService.LoadAlternateLookupData(itemIDs);
                        try
                        {
                            // This first await only catches failure; on an exception, the method
                            // logs it, closes the status dialog and ends.
                            await alternateLookupTask;
                        }
                        catch (Exception e)
                        {
                            loggingService.LogEvent("ItemMoveLookupPageViewModel.NavigateToNextPage", "Exception occured during task execution of sending load alternate lookup data request. caught exception: " + e.Message +
                                                    " task exception: " + alternateLookupTask.Exception?.Message);
                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            return;
                        }

                        // Awaiting the already completed task again returns its result without
                        // sending another request.
                        var alternateLookupResponseMessage = await alternateLookupTask;

                        IEnumerable<AlternateLookup> alternateLookups = null;
                        // An error or null response ends the method with an alert. A successful
                        // response may still carry null AlternateLookups, and that parameter is
                        // then left out.
                        if (alternateLookupResponseMessage != null)
                        {
                            if (!alternateLookupResponseMessage.Error)
                            {
                                alternateLookups = alternateLookupResponseMessage.AlternateLookups;
                            }
                            else
                            {
                                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                await ShowErrorDialog("Request Error", "Error loading alternate lookup data for items.", alternateLookupResponseMessage);
                                return;
                            }
                        }
                        else
                        {
                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            await ShowAlertDialog("Request Error", "No response received from loading alternate lookup data.", "OK");
                            return;
                        }

                        parameters.Add("SelectedItems", items);
                        parameters.Add("SelectedLocation", inventoryLocation);

                        if (ApplicationCommon.WorkingLocation != null)
                        {
                            if (configurationService.UserConfiguration.AvailableLocations.Count > 1)
                            {
                                parameters.Add("CanMoveBetweenLocations", true);
                            }
                            else
                            {
                                parameters.Add("CanMoveBetweenLocations", false);
                            }
                        }
                        if (ApplicationCommon.WorkingLocationGroup != null)
                        {
                            parameters.Add("CanMoveBetweenLocations", true);
                        }
                        if (alternateLookups != null)
                        {
                            parameters.Add("AlternateLookupsList", alternateLookups);
                        }
                        await NavigateToNewPage("MultiItemMovePage", parameters);
                    }
                }

                // Reached after navigation, or when the loaded item list is empty, to close the
                // status dialog opened before the detail requests.
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
            }
            else
            {
                // Reached when no item detail was loaded, including when the network request was
                // refused.
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
            }
        }

        /// <summary>
        /// Handles barcode scans
        /// </summary>
        /// <param name="barcodeScanData">Barcode scan data details including barcode value.</param>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            // Only process the barcode scan if no dialog or page dialog is shown.
            if (DialogShown || pageDialogShown)
            {
                return;
            }

            // Scans that carry a source control ID also update which control is treated as
            // focused.
            if (barcodeScanData.UseSourceControlID)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            // Update the fields from the scanned data on Main Thread
            Device.BeginInvokeOnMainThread(() =>
            {
                // Multi-part scans supply only their ItemIdentifier; plain scans use the raw
                // barcode text. The update runs on the main thread because it changes the bound
                // property and starts the search.
                if (barcodeScanData.MultiPartData == null)
                {
                    ItemsToSearchFor = barcodeScanData.BarcodeData;
                }
                else
                {
                    ItemsToSearchFor = barcodeScanData.MultiPartData.ItemIdentifier;
                }
                RaisePropertyChanged("ItemsToSearchFor");
                // A focus request for control 0 is published before the search starts. The search
                // adds its results to any rows already listed.
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, false));
                SearchForItems();
            });
        }

        /// <summary>
        /// Called when the control focus message is received.
        /// </summary>
        /// <param name="eventData">Event data, that contains the control ID and a flag that indicates whether the control has focus.</param>
        private void ControlFocused((int controlID, Boolean hasFocus) eventData)
        {
            // controlWithFocus keeps the last control reported as focused and returns to -1 on any
            // focus-lost event, whichever control sent it.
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
        /// Called when the user has pressed the enter key on a control (only called by scanner UI).
        /// </summary>
        /// <param name="controlID">Control identifier.</param>
        private void ControlEntryComplete(int controlID)
        {
            // controlID is not used. Only null or empty text is skipped here; whitespace-only text
            // still reaches SearchForItems, which shows its blank-search alert.
            if (!String.IsNullOrEmpty(ItemsToSearchFor))
            {
                SearchForItems();
            }
        }

        /// <summary>
        /// Called when when the app receives a network packet after being disconnected from the server.
        /// Retries the server operation that was being attempted when the connection was closed.
        /// </summary>
        private void ServerReconnect()
        {
            // If there was a server operation being attempted when the connection was closed, try it again.
            switch (lastServerOperation)
            {
                // The reset to None runs when the replayed async void method returns to this
                // caller, which happens at its first incomplete await or at its end.
                case ServerOperation.ItemSearch:
                    SearchForItems();
                    lastServerOperation = ServerOperation.None;
                    break;

                case ServerOperation.ItemLoad:
                    NavigateToNextPage();
                    lastServerOperation = ServerOperation.None;
                    break;
            }
        }

        /// <summary>
        /// Handles when dialog is closed.
        /// </summary>
        /// <param name="result">Result data that may contain camera scan results.</param>
        protected override void DialogClosed(IDialogResult result)
        {
            // Base handling runs first. Then only results carrying ScanComplete are treated as
            // camera scans and routed through BarcodeScanned, with its dialog check and search.
            base.DialogClosed(result);

            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                var scanResults = GetCameraScanResults(result);
                if (scanResults != null)
                {
                    BarcodeScanned(scanResults);
                }
            }
        }

        /// <summary>
        /// Called when navigated to this page; subscribes to our events on forward or back navigation.
        /// </summary>
        /// <param name="parameters">Navigation parameters.</param>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            // Handlers are subscribed only for ForwardNav or BackNav parameters, so other arrivals
            // at this page do not subscribe them again.
            base.OnNavigatedTo(parameters);

            // Only subscribe to events on forward or back navigation.
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                // With the camera scanner enabled, hardware barcode events are not subscribed,
                // because camera scans arrive through DialogClosed. Each subscription token goes
                // on the shared ApplicationCommon queue rather than being held by this view model.
                if (!CameraScannerEnabled)
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
            }
        }
    }
}
