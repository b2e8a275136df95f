/*
 * Backs a page where the user searches the server for inventory counts, picks one and loads it for
 * counting. SearchForCounts resolves a location id, fetches count headers and fills
 * RetrievedCounts, which holds one selectable row per transaction number. LoadCount sends the
 * selected rows, checks the first returned count and gathers alternate lookups and, when
 * configured, item quantities, then opens InventoryCountBinPage with them. Barcode scans, entry
 * completion and focus changes arrive as event-aggregator subscriptions made in OnNavigatedTo. If
 * the connection is closed when a request is attempted, lastServerOperation records it so
 * ServerReconnect can run it again.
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
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// The view model keeps at most one row selected: each row's Selected event clears the others,
    /// and a scanned transaction number selects the matching row.
    /// </summary>
    public class InventoryCountSearchPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Id of the control that last reported focus; -1 means no control holds focus, which is
        /// also the starting value.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// The request that could not be sent because the connection was closed; ServerReconnect
        /// replays it and sets it back to None.
        /// </summary>
        private ServerOperation lastServerOperation;
        /// <summary>
        /// Raw CountInformation records kept alongside RetrievedCounts; both are added to in the
        /// same loop and cleared at the same points.
        /// </summary>
        private readonly List<CountInformation> countList;

        public InventoryCountSearchPageViewModel(INavigationService navigationService, IConfigurationService configurationService, IEventAggregator eventAggregator, IDialogService dialogService, IPageDialogService pageDialogService, IDataCommunicationService dataCommunicationService, ILoggingService loggingService) : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            // Starts with no control focused until a ControlFocusEvent or a scan with a source
            // control id sets one.
            controlWithFocus = -1;
            countList = new List<CountInformation>();
            RetrievedCounts = new ObservableCollection<CountListViewModel>();

            SearchForCountsCommand = new DelegateCommand(SearchForCounts);
            LoadCountCommand = new DelegateCommand(LoadCount);

            //If we are using a working location group create our list of Locations, otherwise we won't need any of the Location stuff to be populated.
            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                //Create our list of Location to populate our picker.
                List<String> availableLocations = new List<string>();
                // Builds the picker entries from location names only, so SelectedLocation later
                // has to be matched back to a Location by its name.
                foreach (Location location in ApplicationCommon.WorkingLocationGroup.Locations)
                {
                    availableLocations.Add(location.LocationName);
                }
                // Left null when there is no working location group, since the picker is only used
                // with a group.
                AvailableLocations = availableLocations;

                //If we have a default Location, we are going to set that Location as selected once we enter this page.
                if (ApplicationCommon.DefaultLocationGroupLocation != null && AvailableLocations.Contains(ApplicationCommon.DefaultLocationGroupLocation.LocationName))
                {
                    // The default is preselected only if its name appears in the group's list, so
                    // the picker never starts on a value it cannot show.
                    SelectedLocation = ApplicationCommon.DefaultLocationGroupLocation.LocationName;
                }
            }
        }

        //Properties
        public bool UsingWorkingLocationGroup => ApplicationCommon.WorkingLocationGroup != null ? true : false;
        /// <summary>
        /// Names of the working group's locations, in group order; null when no group is in use.
        /// </summary>
        public IEnumerable<string> AvailableLocations { get; private set; }
        /// <summary>
        /// Holds a location name, not an id; SearchForCounts and LoadCount look up the Location
        /// whose LocationName equals it.
        /// </summary>
        public string SelectedLocation { get; set; }
        /// <summary>
        /// Bound to the search action; runs SearchForCounts.
        /// </summary>
        public DelegateCommand SearchForCountsCommand
        {
            get;
            private set;
        }
        /// <summary>
        /// Bound to the load action; runs LoadCount on whichever rows are selected.
        /// </summary>
        public DelegateCommand LoadCountCommand
        {
            get;
            private set;
        }
        /// <summary>
        /// One row per count returned by a search; results of later non-empty searches are
        /// appended, and an empty search clears the list first.
        /// </summary>
        public ObservableCollection<CountListViewModel> RetrievedCounts
        {
            get;
            private set;
        }
        /// <summary>
        /// The search text, which may list one or more counts; the setter raises no change
        /// notification, so code that assigns it calls RaisePropertyChanged itself.
        /// </summary>
        public string CountsToSearchFor
        {
            get;
            set;
        }

        /// <summary>
        /// Async void because it runs from commands and events; every failure is reported through
        /// dialogs or the log and nothing is thrown to the caller.
        /// </summary>
        private async void SearchForCounts()
        {
            // Set when the request throws, so the "no response" alert is skipped for a failure
            // that has already been logged.
            bool taskError = false;
            // Zero means no location was resolved; with a location group that blocks the search.
            int locationId = 0;

            if (CanSendNetworkRequest())
            {
                CountInformationResponseMessage responseMessage;

                // Blank text means "all counts", so the list is rebuilt from scratch; with text,
                // new results are appended to what is already shown.
                if (string.IsNullOrWhiteSpace(CountsToSearchFor))
                {
                    // Handlers are detached before the rows are dropped so removed rows no longer
                    // call CountModel_Selected.
                    foreach (CountListViewModel countModel in RetrievedCounts)
                    {
                        countModel.Selected -= CountModel_Selected;
                    }

                    countList.Clear();
                    RetrievedCounts.Clear();
                }

                // With a group, the id comes from the picked name; otherwise the single working
                // location is used and no choice is required.
                if (ApplicationCommon.WorkingLocationGroup != null)
                {
                    Location workingLocation = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));

                    if (workingLocation != null)
                    {
                        locationId = workingLocation.InternalID;
                    }

                    // Returns before the status dialog is shown, so there is nothing to close; an
                    // empty search has already cleared the list by this point.
                    if (locationId == 0)
                    {
                        await ShowAlertDialog("Location", "Location Required for Inventory Count search.", "OK");
                        return;
                    }
                }
                else
                {
                    locationId = ApplicationCommon.WorkingLocation.InternalID;
                }

                // The status dialog stays open while the request runs and is closed through
                // CloseStatusDialogEvent.
                ShowDialog("StatusDialog", null);

                var searchForCountTask = dataCommunicationService.GetInventoryCountInformationAsync(CountsToSearchFor, locationId);

                try
                {
                    responseMessage = await searchForCountTask;
                }
                catch (Exception ex)
                {
                    // Logs both the caught exception and the task's own exception message, which
                    // is null-safe when the task holds none.
                    loggingService.LogEvent("InventoryCountSearchPageViewModel.SearchForCounts", "Exception occured during task execution of sending get inventory count information request. caught exception: " + ex.Message + " task exception: " + searchForCountTask.Exception?.Message);

                    taskError = true;
                    responseMessage = null;
                }

                // Closed before any result dialog, so the alerts below never stack on top of the
                // status dialog.
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (responseMessage != null)
                {
                    if (!responseMessage.Error)
                    {
                        // Each returned count becomes a row unless a row with the same transaction
                        // number is already shown; for example, searching "A" and then "A,B"
                        // leaves two rows, not three.
                        if (responseMessage.CountInformation != null && responseMessage.CountInformation.Count() > 0)
                        {
                            // Each new row subscribes to Selected so picking it clears the other
                            // rows.
                            foreach (CountInformation count in responseMessage.CountInformation)
                            {
                                // Prevent dupes from being listed due to bad sql queries or anything
                                if (RetrievedCounts.FirstOrDefault(f => f.TransactionNumber.Equals(count.TransactionNumber)) == null)
                                {
                                    countList.Add(count);
                                    CountListViewModel countListModel = new CountListViewModel();
                                    countListModel.TransactionNumber = count.TransactionNumber;
                                    countListModel.Status = count.Status;
                                    countListModel.InternalId = count.InternalId;
                                    countListModel.LocationId = count.LocationId;
                                    countListModel.Selected += CountModel_Selected;

                                    RetrievedCounts.Add(countListModel);
                                }
                            }
                        }
                        //If the list is empty throw a message to the user.  Also clear any searched for counts.
                        else
                        {
                            // The message names the searched text, or says "all counts" when the
                            // text was blank.
                            if (string.IsNullOrWhiteSpace(CountsToSearchFor))
                            {
                                await ShowAlertDialog("Count(s) Not Found", "No inventory counts could be found when searching for all counts.", "OK");
                            }
                            else
                            {
                                await ShowAlertDialog("Count(s) Not Found", "No inventory counts could be found when searching for " + CountsToSearchFor + ".", "OK");
                            }
                            // Clears the search text and asks control 0, the search entry, to take
                            // focus so the user can type or scan again.
                            CountsToSearchFor = "";
                            RaisePropertyChanged("CountsToSearchFor");
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                        }
                    }
                    //MessageResponse has an error.
                    else
                    {
                        // A server-side error is shown with the response details, then the entry
                        // is reset the same way as for an empty result.
                        await ShowErrorDialog("Request Error", "Error occurred while processing request for inventory counts.", responseMessage);
                        CountsToSearchFor = "";
                        RaisePropertyChanged("CountsToSearchFor");
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                    }
                }
                else
                {
                    // A null response with no exception means the server sent nothing; after an
                    // exception the log entry is the only report.
                    if (!taskError)
                    {
                        await ShowAlertDialog("Request Error", "No response received from the server.", "OK");
                    }

                    CountsToSearchFor = "";
                    RaisePropertyChanged("CountsToSearchFor");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                }
            }
            else
            {
                // The operation is remembered only when the connection is closed, so a later
                // ServerReconnectEvent can rerun the search.
                if (dataCommunicationService.ConnectionClosed)
                {
                    lastServerOperation = ServerOperation.CountSearch;
                }

                // Shown whether or not the operation was remembered.
                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// Loads the selected count and opens the bin page; the status dialog stays open across all
        /// of its server calls and is closed before every message and after navigation.
        /// </summary>
        private async void LoadCount()
        {
            bool taskError = false;
            Location itemLocation;

            if (CanSendNetworkRequest())
            {
                InventoryCountResponseMessage responseMessage;
                // Built from row data only (id, transaction number and location id), not from the
                // CountInformation objects kept in countList.
                List<CountInformation> countJobList = new List<CountInformation>();

                foreach (CountListViewModel viewModel in RetrievedCounts)
                {
                    if (viewModel.IsSelected)
                    {
                        countJobList.Add(new CountInformation() { InternalId = viewModel.InternalId, TransactionNumber = viewModel.TransactionNumber, LocationId = viewModel.LocationId });
                    }
                }

                //If a job is selected, then we'll try to get the data for that job.
                if (countJobList.Count > 0)
                {
                    // No status dialog is shown when nothing is selected; that case goes straight
                    // to the alert at the end.
                    ShowDialog("StatusDialog", null);

                    var loadCountTask = dataCommunicationService.GetInventoryCountDataAsync(countJobList);

                    try
                    {
                        responseMessage = await loadCountTask;
                    }
                    catch (Exception ex)
                    {
                        loggingService.LogEvent("InventoryCountSearchPageViewModel.LoadCount", "Exception occured during task execution of sending get inventory count data request. caught exception: " + ex.Message + " task exception: " + loadCountTask.Exception?.Message);

                        taskError = true;
                        responseMessage = null;
                    }

                    // Response handling runs from the outside in: no response, then error flag,
                    // then empty data, then invalid data, and each branch closes the status dialog
                    // itself.
                    if (responseMessage != null)
                    {
                        if (!responseMessage.Error)
                        {
                            if (responseMessage.InventoryCounts != null && responseMessage.InventoryCounts.Any())
                            {
                                bool countDataError = false;
                                // Only the first returned count is used; row selection keeps at
                                // most one row selected, so one count is expected.
                                InventoryCount selectedInventoryCount = responseMessage.InventoryCounts.First();

                                // A count with no bins, no transaction number, a zero id or no
                                // status cannot be counted and is reported as a load error.
                                if (selectedInventoryCount.Bins == null || selectedInventoryCount.Bins.Count == 0 || String.IsNullOrEmpty(selectedInventoryCount.TransactionNumber) || selectedInventoryCount.InternalId == 0 || String.IsNullOrEmpty(selectedInventoryCount.Status))
                                {
                                    countDataError = true;
                                }

                                if (!countDataError)
                                {
                                    NavigationParameters navigationParameters = new NavigationParameters();
                                    // The count passes to the next page under the key "CountJob".
                                    navigationParameters.Add("CountJob", selectedInventoryCount);

                                    //Clear our queue of ValidateInventoryNumberRequestMessages, these are the validations that are done when scanning of the take quantity controls.
                                    CountWorkflowCommon.QueuedInventoryNumberValidations = new Queue<ValidateInventoryNumberRequestMessage>();

                                    //Before navigating to populate our take page data, we need to load our alternate lookup data.
                                    //So create list of unique item ids, load the alternate lookups, then save them to the navigation parameter list.
                                    List<int> alternateLookupItemIds = new List<int>();
                                    // Collects each item id once across all bins; for example bins
                                    // holding items {10, 20} and {20, 30} give [10, 20, 30].
                                    foreach (InventoryCountBin bin in selectedInventoryCount.Bins)
                                    {
                                        foreach (InventoryCountItem countItem in bin.Items)
                                        {
                                            if (!alternateLookupItemIds.Contains(countItem.InternalID))
                                            {
                                                alternateLookupItemIds.Add(countItem.InternalID);
                                            }
                                        }
                                    }

                                    // Alternate lookups are needed before navigation; any failure
                                    // here stops the load and the bin page is not opened.
                                    var alternateLookupTask = dataCommunicationService.LoadAlternateLookupData(alternateLookupItemIds);
                                    IEnumerable<AlternateLookup> alternateLookups;
                                    // An exception here is logged and the status dialog is closed
                                    // before returning.
                                    LoadAlternateLookupDataResponseMessage alternateLookupResponse;
                                    try
                                    {
                                        alternateLookupResponse = await alternateLookupTask;
                                    }
                                    catch (Exception ex)
                                    {
                                        loggingService.LogEvent("InventoryCountSearchPageViewModel.LoadCount", "Exception occured during task execution of loading alternate lookup data. caught exception: " + ex.Message + " task exception: " + alternateLookupTask.Exception?.Message);
                                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                        // Returns without an alert, so this failure is reported
                                        // only in the log.
                                        return;
                                    }
                                    if (alternateLookupResponse != null)
                                    {
                                        if (!alternateLookupResponse.Error)
                                        {
                                            alternateLookups = alternateLookupResponse.AlternateLookups;
                                        }
                                        //An error response from the WHSE.
                                        else
                                        {
                                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                            await ShowErrorDialog("Count Load Error", "Error loading alternate lookup data for items.", alternateLookupResponse);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                        await ShowAlertDialog("Count Load Error", "No response received from loading alternate lookup data.", "OK");
                                        return;
                                    }

                                    //Check for the single Location or Location Group.
                                    if (UsingWorkingLocationGroup)
                                    {
                                        itemLocation = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
                                    }
                                    else
                                    {
                                        itemLocation = ApplicationCommon.WorkingLocation;
                                    }
                                    // The bin page receives the location's InternalID under
                                    // "LocationID".
                                    navigationParameters.Add("LocationID", itemLocation.InternalID);

                                    //Load item quantities on request
                                    if (configurationService.CompanyConfiguration.CountConfiguration.ShowExpectedAmount)
                                    {
                                        // Item quantities are loaded only when the company
                                        // configuration asks for expected amounts; each item id
                                        // appears once, marked as binned.
                                        List<InventoryItem> inventoryItems = new List<InventoryItem>();
                                        foreach (InventoryCountBin bin in selectedInventoryCount.Bins)
                                        {
                                            foreach (InventoryCountItem countItem in bin.Items)
                                            {
                                                //Check that this item has not been added already.
                                                if (!inventoryItems.Any(x => x.InternalID == countItem.InternalID))
                                                {
                                                    inventoryItems.Add(new InventoryItem
                                                    {
                                                        InternalID = countItem.InternalID,
                                                        Name = countItem.Name,
                                                        Description = countItem.Description,
                                                        IsBinnedItem = true,
                                                        IsLotItem = countItem.IsLotItem,
                                                        IsSerialItem = countItem.IsSerialItem
                                                    });
                                                }
                                            }
                                        }

                                        // Passed to LoadItemInventoryData as the workflow steps to
                                        // treat as bypassing scan validation.
                                        String[] bypassScanValidationWorkflowSteps = new String[] { "Ignore" };

                                        //No default location returned if we are not using a location group since the user here cannot change locations.
                                        List<Location> returnedLocationData = (await ApplicationCommon.LoadItemInventoryData(false, itemLocation.LocationName, inventoryItems, null, bypassScanValidationWorkflowSteps, dataCommunicationService, pageDialogService, configurationService, loggingService)).inventoryLocations;
                                        navigationParameters.Add("ItemLocations", returnedLocationData);
                                    }

                                    // Alternate lookups are passed only when the response held a
                                    // list.
                                    if (alternateLookups != null)
                                    {
                                        navigationParameters.Add("AlternateLookupsList", alternateLookups);
                                    }

                                    // The status dialog is closed only after navigation completes,
                                    // so it covers the whole transition.
                                    await NavigateToNewPage("InventoryCountBinPage", navigationParameters);
                                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                }
                                else
                                {
                                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                    await ShowAlertDialog("Request Error", "Error occured while loading inventory count data.", "OK");
                                }
                            }
                            else
                            {
                                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                                await ShowAlertDialog("No Count Data", "No inventory count data returned, cannot perform inventory count for selected count job.", "OK");
                            }
                        }
                        //An error response from the WHSE.
                        else
                        {
                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            await ShowErrorDialog("Request Error", "Error occurred while processing request for counts.", responseMessage);
                        }
                    }
                    //No response
                    else
                    {
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                        if (!taskError)
                        {
                            await ShowAlertDialog("Request Error", "No response received from the server.", "OK");
                        }
                    }
                }
                else
                {
                    // Reached only when the connection is usable but no row is selected.
                    await ShowAlertDialog("No Counts Selected", "At least one inventory count must be selected for counting.", "OK");
                }
            }
            else
            {
                // Same reconnect bookkeeping as SearchForCounts, but replay runs LoadCount.
                if (dataCommunicationService.ConnectionClosed)
                {
                    lastServerOperation = ServerOperation.CountLoad;
                }

                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// Clears selection on every row except the sender, so at most the sender stays selected.
        /// </summary>
        private void CountModel_Selected(object sender, EventArgs e)
        {
            // Walks from the end so removing and reinserting at index i never shifts an index
            // still to be visited.
            for (int i = RetrievedCounts.Count - 1; i > -1; i--)
            {
                if (!RetrievedCounts[i].Equals(sender))
                {
                    CountListViewModel countModel = RetrievedCounts[i];
                    countModel.SetSelected(false);
                    // Removing and reinserting at the same index raises ObservableCollection
                    // Remove and Add notifications, so a bound list redraws the row with its new
                    // state while the order stays the same.
                    RetrievedCounts.Remove(countModel);
                    RetrievedCounts.Insert(i, countModel);
                }
            }
        }

        /// <summary>
        /// Handles scans from the hardware subscription and from camera results; scans are ignored
        /// while any dialog is showing.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (DialogShown || pageDialogShown)
            {
                return;
            }

            // A scan that names its source control takes priority over the focus last reported.
            if (barcodeScanData.UseSourceControlID)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            // Every control id takes the same path: a scan that matches a listed count selects it,
            // and any other scan runs a search.
            switch (controlWithFocus)
            {
                default:

                    bool raiseEnterKeyCommand = true;

                    if (!string.IsNullOrEmpty(barcodeScanData.BarcodeData))
                    {
                        // Match on the exact transaction number of a listed row; for example,
                        // scanning a number already shown selects that row and no request is sent.
                        CountListViewModel aCountModel = RetrievedCounts.FirstOrDefault(f => f.TransactionNumber.Equals(barcodeScanData.BarcodeData));

                        if (aCountModel != null)
                        {
                            // Rows are compared by reference; the matched row is removed and
                            // reinserted at its own index so the list redraws it as selected.
                            for (int i = RetrievedCounts.Count - 1; i > -1; i--)
                            {
                                if (RetrievedCounts[i].Equals(aCountModel))
                                {
                                    RetrievedCounts.Remove(aCountModel);
                                    aCountModel.SetSelected(true);
                                    RetrievedCounts.Insert(i, aCountModel);
                                }
                            }
                            raiseEnterKeyCommand = false;
                        }
                    }

                    //If we haven't returned yet we assume we are intending to search for a count.
                    if (raiseEnterKeyCommand)
                    {
                        // Runs on the UI thread because the scan event may arrive on another
                        // thread and the search updates bound collections and shows dialogs.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // Publishes a focus request for control 0 with false before searching.
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, false));

                            CountsToSearchFor = barcodeScanData.BarcodeData;
                            RaisePropertyChanged("CountsToSearchFor");
                            SearchForCounts();

                            return;
                        });
                    }

                    return;
            }
        }

        /// <summary>
        /// Tracks focus reports: a successful focus stores the control id, and any failure resets
        /// to -1 rather than keeping the old id.
        /// </summary>
        protected virtual void ControlFocused((int controlID, bool focusResult) eventData)
        {
            if (eventData.focusResult)
            {
                controlWithFocus = eventData.controlID;
            }
            else
            {
                controlWithFocus = -1;
            }
        }

        /// <summary>
        /// Control 0 is the search entry, the same id the focus requests target; finishing entry
        /// there runs a search, and other ids are ignored.
        /// </summary>
        private void ControlEntryComplete(int controlID)
        {
            switch (controlID)
            {
                case 0:

                    SearchForCounts();
                    break;
            }
        }

        /// <summary>
        /// Replays the request that was blocked by a closed connection, once, then forgets it; with
        /// None nothing runs.
        /// </summary>
        private void ServerReconnect()
        {
            switch (lastServerOperation)
            {
                case ServerOperation.CountSearch:
                    SearchForCounts();
                    lastServerOperation = ServerOperation.None;
                    break;

                case ServerOperation.CountLoad:
                    LoadCount();
                    lastServerOperation = ServerOperation.None;
                    break;
            }
        }

        /// <summary>
        /// Camera scans come back as dialog results; results that carry "ScanComplete" are turned
        /// into scan data and handled like hardware scans.
        /// </summary>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                BarcodeScanData barcodeScanData = GetCameraScanResults(result);
                if (barcodeScanData != null)
                {
                    BarcodeScanned(barcodeScanData);
                }
            }
        }

        //Perform some clean up so the screen looks right when we return to it later.
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            // Rows and raw records are dropped on leaving, so returning always starts with an
            // empty list.
            countList.Clear();
            RetrievedCounts.Clear();
        }

        /// <summary>
        /// Subscriptions are made only for navigation that carries "ForwardNav" or "BackNav"; each
        /// token is queued in ApplicationCommon's shared queue.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                //If the CameraScanner isn't enabled, allow events to be set up by the viewmodel.
                //Remember that sometimes viewmodels are re-instantiated so we always need to make sure everything is cleared up and configured at this point.
                if (!CameraScannerEnabled)
                {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
            }
        }

        /// <summary>
        /// Names the request a reconnect should replay; None means nothing is pending.
        /// </summary>
        private enum ServerOperation
        {
            None,
            CountSearch,
            CountLoad
        }
    }
}
