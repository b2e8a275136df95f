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
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    /// <summary>
    /// Screen for finding license plates by typed or scanned value, with an optional custom filter
    /// and, when a working location group is set, a required location. Results are held twice:
    /// searchResultList keeps the server records and RetrievedLPs keeps the list rows, and
    /// LicensePlateLoad needs both to hold matching InternalIDs.
    /// </summary>
    public class LicensePlateSearchPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Enum for tracking when last server operation requests were sent, in order to automatically restart the request when the server reconnects
        /// </summary>
        private enum ServerOperation
        {
            /// <summary>
            /// No request sent to server
            /// </summary>
            None,
            /// <summary>
            /// LP Search
            /// </summary>
            LicensePlateSearch,
            /// <summary>
            /// LP Load
            /// </summary>
            LicensePlateLoad
        }

        #region Fields

        /// <summary>
        /// Last server operation request sent
        /// </summary>
        private ServerOperation lastServerOperation;

        /// <summary>
        /// Control results list for when search by LP was performed (will be used as source of information for when an item from list is selected)
        /// </summary>
        protected List<LicensePlateSearchResult> searchResultList;

        /// <summary>
        /// Message service
        /// </summary>
        readonly IMessageService messageService;

        /// <summary>
        /// ID of control currently holding focus
        /// </summary>
        protected int controlWithFocus = -1;

        #endregion

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="navigationService">Service providing navigation between UI pages</param>
        /// <param name="eventAggregator">Service providing Prism event control</param>
        /// <param name="dialogService">Dialog service</param>
        /// <param name="pageDialogService">Page dialog service</param>
        /// <param name="configurationService">Service providing current configuration details</param>
        /// <param name="dataCommunicationService">Service providing server communication</param>
        /// <param name="loggingService">Logging service</param>
        /// <param name="messageService">Message service</param>
        public LicensePlateSearchPageViewModel(INavigationService navigationService, IEventAggregator eventAggregator, IDialogService dialogService, IPageDialogService pageDialogService, IConfigurationService configurationService,
            BrisaRex.Services.IDataCommunicationService dataCommunicationService, ILoggingService loggingService, IMessageService messageService) :
            base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            this.messageService = messageService;

            SearchForLPsCommand = new DelegateCommand(LicensePlateSearch);
            LoadLPCommand = new DelegateCommand(LicensePlateLoad);

            // Created before any search runs, so the clear and append logic in LicensePlateSearch
            // never meets a null list.
            searchResultList = new List<LicensePlateSearchResult>();
            RetrievedLPs = new ObservableCollection<LicensePlateListViewModel>();

            FiltersList = new List<string>();
            // "None" is always the first entry and is the value that means no filter.
            // LicensePlateSearch compares against this exact string, so both places must change
            // together.
            FiltersList.Add("None");
            ShowSearchFilters = false;
            foreach (var broadFilter in this.configurationService.CompanyConfiguration.LicensePlateConfiguration.CustomSearchFilters)
            {
                FiltersList.Add(broadFilter.FilterName);
                // The filter picker is shown only if the configuration lists at least one custom
                // filter. With zero filters the list holds just "None" and stays hidden.
                ShowSearchFilters = true;
            }
            // Set initial value
            SelectedFilter = "None";

            // setup location values, if working locationgroup is set show optional location selection
            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                List<string> locationNames = new List<string>();
                foreach (var location in ApplicationCommon.WorkingLocationGroup.Locations)
                {
                    locationNames.Add(location.LocationName);
                }
                // Without a working location group, AvailableLocations stays null and
                // SelectedLocation stays unset. The location check in LicensePlateSearch is
                // skipped in that case.
                AvailableLocations = locationNames;
                // The default location is preselected only when its name is one of the group's
                // locations. Otherwise the user must pick one before searching.
                if (ApplicationCommon.DefaultLocationGroupLocation != null && AvailableLocations.Contains(ApplicationCommon.DefaultLocationGroupLocation.LocationName))
                {
                    SelectedLocation = ApplicationCommon.DefaultLocationGroupLocation.LocationName;
                }
            }
        }

        #region Properties

        /// <summary>
        /// Indicator if location groups are being used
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

        /// <summary>
        /// If configured for location group operations, locations available for source location
        /// </summary>
        public IEnumerable<string> AvailableLocations { get; private set; }

        /// <summary>
        /// If configured for location group operations, currently selected source location
        /// </summary>
        public string SelectedLocation { get; set; }


        /// <summary>
        /// List of retrieved license plates from search criteria
        /// </summary>
        public ObservableCollection<LicensePlateListViewModel> RetrievedLPs { get; private set; }

        /// <summary>
        /// LP to use search criteria for
        /// </summary>
        public string LPToSearchFor { get; set; }

        /// <summary>
        /// List of filters declared for display in search filter picker
        /// </summary>
        public List<string> FiltersList { get; set; }

        /// <summary>
        /// The currently selected search filter
        /// </summary>
        public string SelectedFilter { get; set; }

        /// <summary>
        /// Boolean value indicating if search filter options should be shown on the page
        /// </summary>
        public bool ShowSearchFilters { get; set; }

        #endregion

        #region Commands

        /// <summary>
        /// Command to start search for LP
        /// </summary>
        public DelegateCommand SearchForLPsCommand { get; private set; }

        /// <summary>
        /// Command to attach an LP to the current task
        /// </summary>
        public DelegateCommand LoadLPCommand { get; private set; }

        #endregion

        #region Command Methods

        /// <summary>
        /// Searches for license plates associated with barcode, or all LP if no barcode is present
        /// </summary>
        async void LicensePlateSearch()
        {
            bool taskError = false;

            // With a location group, a search with no selected location is refused before the
            // server is contacted.
            if (UsingWorkingLocationGroup && string.IsNullOrWhiteSpace(SelectedLocation))
            {
                await ShowAlertDialog("Location Required", "You must select a location to search for a license plate.", "OK");
                return;
            }

            // if no license plate is included in search, it will return all license plates in current context
            if (string.IsNullOrWhiteSpace(LPToSearchFor))
            {
                // remove event subscription from previous search items and clear previous results
                foreach (LicensePlateListViewModel currentModel in RetrievedLPs)
                {
                    // Handlers are detached before the rows are dropped, so cleared rows no longer
                    // call LPModel_Selected. Results are only cleared when the search value is
                    // blank. A search with a value appends to the current list and relies on the
                    // duplicate check below.
                    currentModel.Selected -= LPModel_Selected;
                }
                searchResultList.Clear();
                RetrievedLPs.Clear();
            }
            // An unknown filter name is not rejected here. The only check is the required-value
            // rule of a filter found in configuration.
            if (ShowSearchFilters && SelectedFilter != "None")
            {
                // search parameters valid?
                var configuredFilter = configurationService.CompanyConfiguration.LicensePlateConfiguration.CustomSearchFilters.FirstOrDefault(
                    x => { return x.FilterName == SelectedFilter; });

                if (configuredFilter != null)
                {
                    if (configuredFilter.SearchValueRequired && string.IsNullOrWhiteSpace(LPToSearchFor))
                    {
                        await ShowAlertDialog("Invalid Search", $"A search value must be provided when search filter {SelectedFilter} is selected.", "OK");
                        return;
                    }
                }
            }

            if (CanSendNetworkRequest())
            {
                if (string.IsNullOrWhiteSpace(LPToSearchFor))
                {
                    loggingService.LogDebugEvent("LicensePlateSearchPageViewModel", "Searching for license plates", ApplicationCommon.MinorDebugLogEvent);
                }
                else
                {
                    loggingService.LogDebugEvent("LicensePlateSearchPageViewModel", $"Searching for license plates {LPToSearchFor} using the selected filter of {SelectedFilter}", ApplicationCommon.MinorDebugLogEvent);
                }

                ShowDialog("StatusDialog", null);
                eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = $"Searching for license plate {LPToSearchFor}" });

                // Location ID 0 is sent when no working location exists. A location chosen from
                // the group overrides the working location, and if the name is not found the
                // earlier value is kept.
                int selectedLocationID = 0;
                if (ApplicationCommon.WorkingLocation != null)
                {
                    selectedLocationID = ApplicationCommon.WorkingLocation.InternalID;
                }
                if (ApplicationCommon.WorkingLocationGroup != null)
                {
                    Location selectedLocation = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
                    if (selectedLocation != null)
                    {
                        selectedLocationID = selectedLocation.InternalID;
                    }
                }

                Task<LicensePlateSearchResponseMessage> task = dataCommunicationService.LicensePlateSearchAsync(LPToSearchFor, selectedLocationID, SelectedFilter);

                LicensePlateSearchResponseMessage responseMessage = null;
                try
                {
                    // Exceptions are logged and flagged so that the "no response" alert is not
                    // shown on top of a failure that was already logged.
                    responseMessage = await task;
                }
                catch (Exception e)
                {
                    loggingService.LogEvent("LicensePlateSearchPageViewModel.LicensePlateSearch", $"Exception occured during task execution of sending license plate search request. caught exception: {e.Message} task exception: {task.Exception?.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                }

                if (responseMessage != null)
                {
                    if (!responseMessage.Error) // check if error flag is set in response
                    {
                        if (responseMessage.SingleResultData != null)
                        {
                            // only one result was found, load the single result
                            NavigationParameters navigationParam = new NavigationParameters();
                            navigationParam.Add("SelectedLicensePlate", responseMessage.SingleResultData);
                            // A single result opens the status page directly and the list is left
                            // unchanged. The status dialog is closed only after navigation
                            // completes.
                            await NavigateToNewPage("LicensePlateStatusPage", navigationParam);
                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                        }
                        else if (responseMessage.SearchResults != null && responseMessage.SearchResults.Count() > 0)
                        {
                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            foreach (LicensePlateSearchResult searchResult in responseMessage.SearchResults)
                            {
                                bool addEntry = false;
                                if (!string.IsNullOrWhiteSpace(LPToSearchFor))
                                {
                                    // if search contained an LP number, will only want one LP in list with matching number
                                    // add LP to current output if it does not exist
                                    LicensePlateSearchResult match = searchResultList.FirstOrDefault(x => { return x.LicensePlateNumber.Equals(searchResult.LicensePlateNumber); });
                                    if (match == null)
                                    {
                                        addEntry = true;
                                    }
                                }
                                else
                                {
                                    // add any returned LP
                                    addEntry = true;
                                }

                                // add result
                                if (addEntry)
                                {
                                    searchResultList.Add(searchResult);
                                    LicensePlateListViewModel viewModel = new LicensePlateListViewModel();
                                    viewModel.InternalID = searchResult.InternalID;
                                    viewModel.LPNumber = searchResult.LicensePlateNumber;
                                    viewModel.ItemCount = searchResult.ItemQuantity;
                                    viewModel.CurrentBin = searchResult.CurrentBin;
                                    viewModel.IsPickable = searchResult.IsPickable;
                                    // Each row gets a handler so that selecting it clears the
                                    // other rows' selection. Every handler added here must be
                                    // removed again in the clearing loop above.
                                    viewModel.Selected += LPModel_Selected;
                                    RetrievedLPs.Add(viewModel);
                                }
                            }
                        }
                        else
                        {
                            eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                            if (string.IsNullOrWhiteSpace(LPToSearchFor))
                            {
                                await ShowAlertDialog("License plates(s) Not Found", "No license plates could be found when searching for all license plates.", "OK");
                            }
                            else
                            {
                                await ShowAlertDialog("License plates(s) Not Found", $"No license plates could be found when searching for {LPToSearchFor}.", "OK");
                            }
                            
                            
                            // On not found, error or no response, the entry is cleared and focus
                            // is asked back for control 0 so the next scan or typed value starts
                            // fresh.
                            LPToSearchFor = "";
                            RaisePropertyChanged(nameof(LPToSearchFor));
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                        }
                    }
                    else
                    {
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                        await ShowErrorDialog("Request Error", "Error occurred while processing request for license plates.", responseMessage);
                        LPToSearchFor = "";
                        RaisePropertyChanged(nameof(LPToSearchFor));
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                    }
                }
                else
                {
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    if (!taskError)
                    {
                        await ShowAlertDialog("Submit Error", "No response received from server.", "OK");
                    }
                    LPToSearchFor = "";
                    RaisePropertyChanged(nameof(LPToSearchFor));
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                }
            }
            else
            {
                if (dataCommunicationService.ConnectionClosed)
                {
                    // The search is remembered for a retry only when the connection is closed.
                    // ServerReconnect runs it again with whatever LPToSearchFor and filter hold at
                    // that time.
                    lastServerOperation = ServerOperation.LicensePlateSearch;
                }
                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// Attempts to load an LP to the currently configured workflow type
        /// </summary>
        async void LicensePlateLoad()
        {
            bool taskError = false;

            LicensePlateListViewModel selectedLicensePlateFromList = null;
            // The first selected row counts only if a stored search result has the same
            // InternalID. Rows without one are skipped, and the "No LP Selected" alert is shown if
            // none match.
            foreach (LicensePlateListViewModel viewModel in RetrievedLPs)
            {
                if (viewModel.IsSelected)
                {
                    LicensePlateSearchResult searchResult = searchResultList.FirstOrDefault(x => { return x.InternalID.Equals(viewModel.InternalID); });
                    if (searchResult != null)
                    {
                        loggingService.LogDebugEvent("LicensePlateSearchPageViewModel", $"LP {viewModel.LPNumber} selected for loading. Internal ID: {viewModel.InternalID}", ApplicationCommon.MinorDebugLogEvent);
                        selectedLicensePlateFromList = viewModel;
                        break;
                    }
                }
            }

            if (selectedLicensePlateFromList != null)
            {
                loggingService.LogDebugEvent("LicensePlateSearchPageViewModel", $"Attempting to loading selected License Plate", ApplicationCommon.MinorDebugLogEvent);
                ShowDialog("StatusDialog", null);
                // The LP number and internal ID are sent together with the fixed flag true.
                Task<LicensePlateLoadResponseMessage> task = dataCommunicationService.LicensePlateLoadAsync(selectedLicensePlateFromList.LPNumber, true, selectedLicensePlateFromList.InternalID);

                LicensePlateLoadResponseMessage responseMessage = null;
                try
                {
                    responseMessage = await task;
                }
                catch (Exception e)
                {
                    loggingService.LogEvent("LicensePlateSearchPageViewModel.LicensePlateLoad", $"Exception occured during task execution of sending license plate load request. caught exception: {e.Message} task exception: {task.Exception?.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                }

                if (responseMessage != null)
                {
                    if (!responseMessage.Error) // check if error flag is set in response
                    {
                        NavigationParameters navigationParam = new NavigationParameters();
                        navigationParam.Add("SelectedLicensePlate", responseMessage.LicensePlateData);
                        await NavigateToNewPage("LicensePlateStatusPage", navigationParam);
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    }
                    else
                    {
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                        await ShowErrorDialog("Request Error", "Error occurred loading selected license plate.", responseMessage);
                    }
                }
                else
                {
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    if (!taskError)
                    {
                        await ShowAlertDialog("Request Error", "", "OK");
                    }
                }
            }
            else
            {
                await ShowAlertDialog("No LP Selected", "At least one license plate must be selected.", "OK");
            }
        }

        #endregion

        #region Event Methods

        /// <summary>
        /// Method for handling barcode scan event
        /// </summary>
        /// <param name="barcodeScanData">Barcode scan event context</param>
        void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            // Scans are ignored while any dialog is open, so a scan cannot start a second request
            // while the status dialog is up.
            if (DialogShown || pageDialogShown)
                return;

            if (barcodeScanData.UseSourceControlID)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            LPToSearchFor = barcodeScanData.BarcodeData;
            RaisePropertyChanged("LPToSearchFor");
            // BeginInvokeOnMainThread required for updating UI
            Device.BeginInvokeOnMainThread(() =>
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, false));
                LicensePlateSearch();
            });
        }

        /// <summary>
        /// Manage entry complete events
        /// </summary>
        /// <param name="controlID">Control that data enter is complete for</param>
        void ControlEntryComplete(int controlID)
        {
            // for search, if entry is detected from control with ID = 0, run the search
            switch (controlID)
            {
                // Only control 0, the search entry, starts a search when entry completes. Other
                // control IDs are ignored.
                case 0:
                    LicensePlateSearch();
                    break;
            }
        }

        /// <summary>
        /// Method to restart the last pending server operation when the server connection is re-established
        /// </summary>
        void ServerReconnect()
        {
            switch (lastServerOperation)
            {
                // The operation is reset right after the call starts. Because the command methods
                // are async void, the reset does not wait for the retried request to finish.
                case ServerOperation.LicensePlateSearch:
                    LicensePlateSearch();
                    lastServerOperation = ServerOperation.None;
                    break;
                case ServerOperation.LicensePlateLoad:
                    LicensePlateLoad();
                    lastServerOperation = ServerOperation.None;
                    break;
            }
        }

        /// <summary>
        /// Method to process control focus event which manages the controlWithFocus field
        /// </summary>
        /// <param name="eventData">Event data with IntegerID = control instance ID and BooleanID = focus is being gained by control</param>
        protected virtual void ControlFocused((int IntegerID, bool BooleanID) eventData)
        {
            if (eventData.BooleanID)
            {
                controlWithFocus = eventData.IntegerID;
            }
            else
            {
                controlWithFocus = -1;
            }
        }

        /// <summary>
        /// Event method to clear selection of other items on source item's selection event firing
        /// </summary>
        /// <param name="sender">Object firing event</param>
        /// <param name="e">Event args</param>
        protected virtual void LPModel_Selected(object sender, EventArgs e)
        {
            // event fires when model is updated, loop backwards through list to remove last item first,
            // otherwise will get "collection was modified message when items are inserted (shifting following item indices)"
            for (int x = RetrievedLPs.Count - 1; x > -1; x--)
            {
                if (!RetrievedLPs[x].Equals(sender))
                {
                    LicensePlateListViewModel oldListItem = RetrievedLPs[x];
                    oldListItem.SetSelected(false);
                    RetrievedLPs.Remove(oldListItem);
                    RetrievedLPs.Insert(x, oldListItem);
                }
            }
        }

        /// <summary>
        /// Process result returned from a closed dialog
        /// </summary>
        /// <param name="result">DialogResult object with dialog result</param>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                // Camera scan results come back through dialog parameters and take the same path
                // as hardware scans.
                BarcodeScanData scanResultData = GetCameraScanResults(result);

                if (scanResultData != null)
                {
                    BarcodeScanned(scanResultData);
                }

            }
        }

        /// <summary>
        /// Method for handling navigation into this item
        /// </summary>
        /// <param name="parameters">Navigation parameters provided</param>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Subscriptions are made only on forward or back navigation. Each token is queued on
            // the shared ApplicationCommon queue for later unsubscribing. The hardware scan event
            // is skipped when the camera scanner is on, because camera scans arrive through
            // DialogClosed.
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                if (!CameraScannerEnabled)
                {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(
                    eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(
                    eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(
                    eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(
                    eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
            }
        }

        #endregion
    }
}
