/*
 * View model for a settings page where the user picks a working location group and a default
 * location within it, or a single working location when the user has no location groups.
 * Initialize reads the user configuration and the current values in ApplicationCommon to fill the
 * picker lists, and subscribes to the server reconnect event; OnNavigatedFrom removes that
 * subscription. Save writes the choice into ApplicationCommon and the local database, then sends
 * the settings to the server while a status dialog is shown. If the request cannot be sent and the
 * connection is closed, the save is marked pending and ServerReconnect replays it. The
 * canExecuteSaveCommand flag keeps the save command disabled while a save is running.
 */
using MisaVio.Common;
using MisaVio.Events;
using MisaVio.Services;
using BrisaRex.DataObjects;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace MisaVio.ViewModels
{
    public class LocationSettingsPageViewModel : ViewModelBase, IInitialize
    {
        #region Private Fields

        /// <summary>
        /// Backing flag for SaveCommand's CanExecute. It is false until Initialize sets it, and
        /// Save clears it for the duration of a save.
        /// </summary>
        bool canExecuteSaveCommand;
        string selectedLocationGroup;
        /// <summary>
        /// Copies of the selected values taken at the start of Save; all lookups after the first
        /// await use these copies.
        /// </summary>
        string currentLocation;
        string currentLocationGroup;
        /// <summary>
        /// Set to SaveSettings when a save could not reach the server because the connection was
        /// closed; ServerReconnect checks it and resets it.
        /// </summary>
        ServerOperation lastServerOperation;

        readonly ILocalDBService localDBService;

        #endregion

        #region Constructor

        public LocationSettingsPageViewModel(INavigationService navigationService, IEventAggregator eventAggregator, IConfigurationService configurationService, ILocalDBService localDBService,
            IDialogService dialogService, IPageDialogService pageDialogService,
            BrisaRex.Services.IDataCommunicationService dataCommunicationService, ILoggingService loggingService)
            : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            this.localDBService = localDBService;

            // Created once and afterwards only cleared and refilled in place, so bindings to this
            // collection stay attached.
            SelectedLocationGroupLocations = new ObservableCollection<string>();

            // The button stays disabled until Initialize sets canExecuteSaveCommand and raises
            // CanExecuteChanged.
            SaveCommand = new DelegateCommand(Save, CanExecuteSaveCommand);
        }

        #endregion

        #region Public Fields

        /// <summary>
        /// Holds the name of the current working group or location, or the literal "None" when none
        /// is set; Save compares against that literal.
        /// </summary>
        public string UserCurrentLocation { get; private set; }

        public bool LocationGroupsAvailable { get; private set; }

        public IEnumerable<string> AvailableLocationGroups { get; private set; }

        /// <summary>
        /// The setter does not raise PropertyChanged for itself; Initialize raises it after setting
        /// the value.
        /// </summary>
        public string SelectedLocationGroup
        {
            get { return selectedLocationGroup; }
            set
            {
                selectedLocationGroup = value;
                SaveCommand.RaiseCanExecuteChanged();

                // Clear previous location group's locations
                SelectedLocationGroupLocations.Clear();

                if (!string.IsNullOrWhiteSpace(selectedLocationGroup))
                {
                    // The match is an exact, case-sensitive Equals on Name, and FirstOrDefault
                    // takes the first of any duplicate names. An unknown name leaves the location
                    // list empty.
                    LocationGroup selectedGroup = configurationService.UserConfiguration.AvailableLocationGroups.FirstOrDefault(x => x.Name.Equals(selectedLocationGroup));
                    if (selectedGroup != null)
                    {
                        foreach (var item in selectedGroup.Locations)
                        {
                            SelectedLocationGroupLocations.Add(item.LocationName);
                        }
                    }
                }
            }
        }

        public ObservableCollection<string> SelectedLocationGroupLocations { get; private set; }

        public bool LocationsAvailable { get; private set; }

        /// <summary>
        /// In group mode this is one flat list of every group's locations, with each group's block
        /// preceded by "Nothing". In individual mode it holds only the individual location names.
        /// </summary>
        public IEnumerable<string> AvailableLocations { get; private set; }

        /// <summary>
        /// A plain property with no change notification; Initialize raises PropertyChanged for it.
        /// </summary>
        public string SelectedLocation { get; set; }

        public DelegateCommand SaveCommand { get; private set; }
        
        #endregion

        #region Private Methods

        bool CanExecuteSaveCommand()
        {
            return canExecuteSaveCommand;
        }

        /// <summary>
        /// Updates the user settings with the selected locations and passes the mobile settings to the server.
        /// </summary>
        async void Save()
        {
            // Separates a thrown exception from a request that completed with a null response.
            bool taskError = false;

            // Disabled straight away so a second tap cannot start another save while this one
            // awaits.
            canExecuteSaveCommand = false;
            SaveCommand.RaiseCanExecuteChanged();

            currentLocation = SelectedLocation;
            currentLocationGroup = selectedLocationGroup;

            // The early returns and the network branch close this dialog by publishing
            // CloseStatusDialogEvent.
            ShowDialog("StatusDialog");

            #region Location Update

            // Group mode takes precedence; Initialize sets at most one of the two availability
            // flags.
            if (LocationGroupsAvailable)
            {
                // If user has no current location settings and has not selected new location settings
                if (UserCurrentLocation.Equals("None") && string.IsNullOrWhiteSpace(currentLocationGroup))
                {
                    // The status dialog is closed before the alert is shown. The flag is restored
                    // here because returning early skips the reset at the end of the method.
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    await ShowAlertDialog("No Location Group Set", "You don't have a working location group set and haven't selected one. A working location group must be set for workflow functionality.", "OK");
                    canExecuteSaveCommand = true;
                    SaveCommand.RaiseCanExecuteChanged();
                    return;
                }

                eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = "Updating working location group"});

                // This local variable shadows the field of the same name. If no group matches,
                // ApplicationCommon is left as it was and the old values are sent. For example,
                // with UserCurrentLocation "North" and no group picked, Name.Equals(null) is false
                // for every group.
                LocationGroup selectedLocationGroup = configurationService.UserConfiguration.AvailableLocationGroups.FirstOrDefault(x => x.Name.Equals(currentLocationGroup));
                if (selectedLocationGroup != null)
                {
                    // Set working location group and locations
                    ApplicationCommon.WorkingLocationGroup = selectedLocationGroup;
                    // This is null when currentLocation is "Nothing" or names a location from
                    // another group, which AvailableLocations can offer; the null is then also
                    // saved.
                    ApplicationCommon.DefaultLocationGroupLocation = selectedLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(currentLocation));

                    // Update user settings (config)
                    localDBService.SaveWorkingLocationSettings(ApplicationCommon.CurrentCompany, ApplicationCommon.CurrentUser, null, ApplicationCommon.WorkingLocationGroup, ApplicationCommon.DefaultLocationGroupLocation);
                }
            }
            else if (LocationsAvailable)
            {
                // If user has no current location settings and has not selected new location settings
                if (UserCurrentLocation.Equals("None") && string.IsNullOrWhiteSpace(currentLocation))
                {
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    await ShowAlertDialog("No Location Set", "You don't have a working location set and haven't selected one. A working location must be set for workflow functionality.", "OK");
                    canExecuteSaveCommand = true;
                    SaveCommand.RaiseCanExecuteChanged();
                    return;
                }

                eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = "Updating working location" });

                // Set working location
                Location selectedLocation = configurationService.UserConfiguration.AvailableLocations.FirstOrDefault(x => x.LocationName.Equals(currentLocation));
                // An unmatched name leaves WorkingLocation unchanged, but the server request below
                // still runs.
                if (selectedLocation != null)
                {
                    ApplicationCommon.WorkingLocation = selectedLocation;

                    // Update user settings (config)
                    localDBService.SaveWorkingLocationSettings(ApplicationCommon.CurrentCompany, ApplicationCommon.CurrentUser, ApplicationCommon.WorkingLocation, null, null);
                }
            }

            #endregion

            if (CanSendNetworkRequest())
            {
                // Both values are sent. In group mode WorkingLocation is whatever
                // ApplicationCommon already held, and in location mode the same is true of
                // WorkingLocationGroup.
                Task<BrisaRex.ResponseMessageObjects.ResponseMessage> task = dataCommunicationService.SendUserMobileAppSettings(ApplicationCommon.WorkingLocationGroup,
                    ApplicationCommon.WorkingLocation);

                BrisaRex.ResponseMessageObjects.ResponseMessage responseMessage;
                try
                {
                    // Awaiting inside the try catches a faulted task; the log also records
                    // task.Exception, which wraps the fault.
                    responseMessage = await task;
                }
                catch (System.Exception e)
                {
                    loggingService.LogEvent("LocationSettingsPageViewModel.Save", "Exception occured during task execution of sending user mobile app settings. " +
                        "caught exception: " + e.Message + " task exception: " + task.Exception?.Message);
                    taskError = true;
                    responseMessage = null;
                }

                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                // Three outcomes follow: a response with Error set shows the error dialog, a null
                // response with no exception reports no response, and a caught exception reports a
                // failure. A response without an error shows nothing.
                if (responseMessage != null)
                {
                    if (responseMessage.Error)
                    {
                        await ShowErrorDialog("Request Error", "Failed to send mobile application settings to the server.", responseMessage);
                    }
                }
                else if (!taskError)
                {
                    await ShowAlertDialog("Request Error", "No response received from the server.", "OK");
                }
                else
                {
                    await ShowAlertDialog("Request Error", "Failed to send mobile application settings to the server.", "OK");
                }

                // Navigation back happens after every outcome of the request, failures included;
                // the local settings were already saved above.
                await NavigateToPreviousPage();
            }
            else
            {
                // The save is marked for replay only when the connection is closed, not for other
                // reasons the request could not be sent.
                if (dataCommunicationService.ConnectionClosed)
                {
                    lastServerOperation = ServerOperation.SaveSettings;
                }
                DisplayConnectionStatus();
            }

            // Reached after both branches, so the command is enabled again whether or not a
            // request was sent.
            canExecuteSaveCommand = true;
            SaveCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Handler for ServerReconnectEvent that replays a pending save once. Save is async void,
        /// so the reset below runs as soon as Save yields at its first await or returns, not when
        /// the save completes.
        /// </summary>
        void ServerReconnect()
        {
            if (lastServerOperation == ServerOperation.SaveSettings)
            {
                Save();
                lastServerOperation = ServerOperation.None;
            }
        }

        #endregion

        /// <summary>
        /// Sets up the page state from the configuration, then raises change notifications in one
        /// batch, because the private setters do not notify.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            // Get working settings
            List<string> locationGroups = new List<string>();
            List<string> locationList = new List<string>();

            canExecuteSaveCommand = true;
            // Subscribed here and unsubscribed in OnNavigatedFrom, so a reconnect only replays a
            // save while this page is active.
            eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect);

            if (configurationService.UserConfiguration.AvailableLocationGroups.Count > 0)   // Location groups available
            {
                LocationGroupsAvailable = true;

                locationGroups = new List<string>();
                foreach (var group in configurationService.UserConfiguration.AvailableLocationGroups)
                {
                    locationGroups.Add(group.Name);
                    // Adds a "Nothing" entry before each group's locations; groups A{L1,L2} and
                    // B{L3} give Nothing, L1, L2, Nothing, L3.
                    locationList.Add("Nothing");
                    foreach (var location in group.Locations)
                    {
                        locationList.Add(location.LocationName);

                    }
                    // The same list reference is assigned on every iteration, so the final value
                    // holds all groups.
                    AvailableLocations = locationList;
                }
                AvailableLocationGroups = locationGroups;

                if (ApplicationCommon.WorkingLocationGroup != null) // Working location group available
                {
                    // Set and load any necessary working settings
                    UserCurrentLocation = ApplicationCommon.WorkingLocationGroup.Name;
                    // The setter fills the locations by a name lookup in the configuration. The
                    // list is then refilled directly from the WorkingLocationGroup object, so it
                    // matches that group even if its name is not found there.
                    SelectedLocationGroup = ApplicationCommon.WorkingLocationGroup.Name;

                    SelectedLocationGroupLocations.Clear();
                    foreach (var location in ApplicationCommon.WorkingLocationGroup.Locations)
                    {
                        SelectedLocationGroupLocations.Add(location.LocationName);
                    }
                    
                    if (ApplicationCommon.DefaultLocationGroupLocation != null) // Working location group location available
                    {
                        SelectedLocation = ApplicationCommon.DefaultLocationGroupLocation.LocationName;
                    }
                }
                else // Working location group not set
                {
                    // The literal "None" makes Save refuse to proceed when no group has been
                    // picked.
                    UserCurrentLocation = "None";
                }

            }
            else if (configurationService.UserConfiguration.AvailableLocations.Count > 0)  // Individual Locations available
            {
                LocationsAvailable = true;

                if (ApplicationCommon.WorkingLocation != null)
                {
                    UserCurrentLocation = ApplicationCommon.WorkingLocation.LocationName;
                }
                else
                {
                    UserCurrentLocation = "None";
                }

                foreach (var location in configurationService.UserConfiguration.AvailableLocations)
                {
                    locationList.Add(location.LocationName);
                }
                AvailableLocations = locationList;
            }

            // Raised so the command picks up canExecuteSaveCommand, which was set to true above.
            SaveCommand.RaiseCanExecuteChanged();

            RaisePropertyChanged(nameof(LocationGroupsAvailable));
            RaisePropertyChanged(nameof(AvailableLocationGroups));
            RaisePropertyChanged(nameof(SelectedLocationGroup));
            RaisePropertyChanged(nameof(LocationsAvailable));
            RaisePropertyChanged(nameof(UserCurrentLocation));
            RaisePropertyChanged(nameof(AvailableLocations));
            RaisePropertyChanged(nameof(SelectedLocation));
        }

        /// <summary>
        /// When neither locations nor groups exist, both availability flags stay false, so Save
        /// skips the location update and only sends the request.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Notify user of invalid configuration settings
            if (configurationService.UserConfiguration.AvailableLocations.Count == 0 && configurationService.UserConfiguration.AvailableLocationGroups.Count == 0)
            {
                await ShowAlertDialog("Invalid Configuration", "Current user has no available location groups or individual locations assigned to them. All user's must have at least one location group or individual location assigned to them.", "OK");
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            eventAggregator.GetEvent<ServerReconnectEvent>().Unsubscribe(ServerReconnect);
        }

        /// <summary>
        /// Records which server operation is waiting for a reconnect; only saving settings is
        /// tracked.
        /// </summary>
        private enum ServerOperation
        {
            None,
            SaveSettings
        }
    }
}
