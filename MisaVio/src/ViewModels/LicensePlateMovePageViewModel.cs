/*
 * Runs the page that moves one license plate to another bin, out of its bin, or to another
 * location. Initialize takes the plate from the navigation parameters and decides whether the
 * location picker (control 0) is shown; the constructor fills that picker's names. OnNavigatedTo
 * subscribes to scan, focus, entry-complete and reconnect events, and these track which control
 * has focus and send bin-field input (control 1) to ValidateBin. ValidateBin checks the fields
 * locally, then asks the server and stores the bin's internal id in destinationBinInternalId. The
 * MoveToBin and SelectedLocation setters reset that id whenever their value changes. SubmitMove
 * repeats the local checks, validates the bin only when no id is stored yet, sends the move, then
 * reports the result and returns to the root page on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Services;
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Xamarin.Essentials;
using Xamarin.Forms;
using Location = BrisaRex.DataObjects.Location;

namespace MisaVio.ViewModels
{
    public class LicensePlateMovePageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Names the server call to repeat when ServerReconnect runs; None makes ServerReconnect do
        /// nothing.
        /// </summary>
        private enum ServerOperation
        {
            None,
            ValidateBin,
            SubmitMove
        }

        /// <summary>
        /// Id of the focused control: -1 for none, 0 for the location picker and 1 for the
        /// destination bin entry, matching the ids published in RequestControlFocusEvent.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// Server id of the validated destination bin. Zero means no bin has been validated for the
        /// current location and bin text, and it is also the id sent when the plate is moved
        /// without a bin.
        /// </summary>
        private int destinationBinInternalId;
        private ServerOperation lastServerOperation;
        private LicensePlate licensePlate;

        /// <summary>
        /// Passed to ValidateEnteredBin as the bin types to exclude when the server checks the
        /// entered bin.
        /// </summary>
        private string[] binTypesToExclude = new string[] {"Ignore"};

        public LicensePlateMovePageViewModel(INavigationService navigationService, IConfigurationService configurationService,
            IDataCommunicationService dataCommunicationService,
            IDialogService dialogService, IPageDialogService pageDialogService, IEventAggregator eventAggregator,
            ILoggingService loggingService)
            : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            SubmitMoveCommand = new DelegateCommand(SubmitMove);
            // Starts with no control focused, so a hardware scan does nothing until a control
            // reports focus or the scan carries its own source control id.
            controlWithFocus = -1;

            // With more than one available location, the picker lists every location name and
            // preselects the working location. FirstOrDefault leaves SelectedLocation null if no
            // name matches.
            if (ApplicationCommon.WorkingLocation != null &&
                configurationService.UserConfiguration.AvailableLocations.Count > 1)
            {
             
                List<string> locations = new List<string>();
                foreach (Location location in configurationService.UserConfiguration.AvailableLocations)
                {
                    locations.Add(location.LocationName);
                }

                AvailableLocations = locations;

                SelectedLocation = AvailableLocations.FirstOrDefault(x => x.Equals(ApplicationCommon.WorkingLocation.LocationName));
            }

            //Check if a location group is being used and set the location accordingly.
            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                // This runs after the block above, so a working location group replaces any list
                // built from the user's available locations.
                List<string> locations = new List<string>();
                foreach (Location location in ApplicationCommon.WorkingLocationGroup.Locations)
                {
                    locations.Add(location.LocationName);
                }

                AvailableLocations = locations;

                // Only a default group location is preselected; without one, SelectedLocation
                // keeps its earlier value, or stays null.
                if (ApplicationCommon.DefaultLocationGroupLocation != null)
                {
                    SelectedLocation = AvailableLocations.FirstOrDefault(x => x.Equals(ApplicationCommon.DefaultLocationGroupLocation.LocationName));
                }
            }
        }

        /// <summary>
        /// These have private setters and raise no change notice of their own, so Initialize raises
        /// PropertyChanged for them after assigning them.
        /// </summary>
        public string SelectedLicensePlate { get; private set; }
        public string MoveFromLocation { get; private set; }
        public string MoveFromBinName { get; private set; }

        public bool ShowToLocationControls { get; private set; }

        public IEnumerable<string> AvailableLocations { get; private set; }

        private string selectedLocation;
        public string SelectedLocation
        {
            get => selectedLocation;
            set
            {
                // A different location can hold a different bin with the same name, so any earlier
                // validation is discarded and SubmitMove validates again.
                if (selectedLocation != value)
                    destinationBinInternalId = 0;
                selectedLocation = value;
            }
        }

        private string moveToBin;
        public string MoveToBin
        {
            get => moveToBin;
            set
            {
                // Editing or clearing the bin text discards the stored bin id. For example, after
                // "A1" validates to id 57, typing "A2" resets the id to 0, and the next submit
                // validates "A2" first.
                if (moveToBin != value)
                    destinationBinInternalId = 0;
                moveToBin = value;
            }
        }

        public DelegateCommand SubmitMoveCommand { get; private set; }

        /// <summary>
        /// Command handler for the submit button and for a "Submit" scan action. It is async void,
        /// so callers cannot await it, and any exception not caught inside it is not returned to
        /// them.
        /// </summary>
        private async void SubmitMove()
        {
            string operation = "";
            bool taskError = false;

            // Set only after the local checks pass and a network request is possible; it supplies
            // the destination location id for the move request.
            Location moveToLocation = null;

            //Validate if no move to location for Yard operation or no bin for non Yard operation
            if (ShowToLocationControls && string.IsNullOrWhiteSpace(SelectedLocation))
            {
                await ShowAlertDialog("Validation Error", "You must select a location to move the license plate to.",
                    "OK");

                //Set the Focus back to the controls
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                return;
            }
            
            // A blank bin is allowed only when the result still changes something. Without the
            // picker, the plate must currently be in a bin, so it is moved out of it. With the
            // picker, a plate that has no bin must go to a different location. For example, a
            // plate in location X with no bin is rejected for X with a blank bin, and accepted for
            // Y.
            if (string.IsNullOrWhiteSpace(MoveToBin))
            {
                if (ShowToLocationControls)
                {
                    if (MoveFromLocation.Equals(SelectedLocation) && string.IsNullOrWhiteSpace(MoveFromBinName))
                    {
                        await ShowAlertDialog("Validation Error",
                            "The license plate must be moved to a valid bin as it is not currently in a bin.", "OK");
                        // Clearing the text goes through the setter, so the stored bin id is reset
                        // as well. The property raises no notice of its own, so the view is told
                        // explicitly.
                        MoveToBin = "";
                        RaisePropertyChanged(nameof(MoveToBin));
                        //Set the Focus back to the controls
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                        return;
                    }
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(MoveFromBinName))
                    {
                        await ShowAlertDialog("Validation Error",
                            "The license plate must be moved to a valid bin as it is not currently in a bin.", "OK");
                        MoveToBin = "";
                        RaisePropertyChanged(nameof(MoveToBin));
                        //Set the Focus back to the controls
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                        return;
                    }
                }
            }
            else if (ShowToLocationControls)
            {
                // Only the same location together with the same bin name is rejected; the same bin
                // name at another location is allowed.
                if (MoveFromLocation.Equals(SelectedLocation) && MoveToBin.Equals(MoveFromBinName))
                {
                    // Both fields can be blank here when the plate has no bin, so this gives the
                    // message for a missing bin instead of the one for the same bin.
                    if (string.IsNullOrWhiteSpace(MoveFromBinName))
                    {
                        await ShowAlertDialog("Validation Error",
                            "The license plate must be moved to a valid bin as it is not currently in a bin.", "OK");
                    }
                    else
                    {
                        await ShowAlertDialog("Validation Error",
                            "The bin the license plate is being moved to cannot be same as the current bin it is in.",
                            "OK");
                    }

                    MoveToBin = "";
                    RaisePropertyChanged(nameof(MoveToBin));

                    //Set the Focus back to the controls
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                    return;
                }
            }
            else
            {
                // Without the picker, the location cannot change, so entering the current bin name
                // again is rejected.
                if (MoveToBin.Equals(MoveFromBinName))
                {
                    if (string.IsNullOrWhiteSpace(MoveFromBinName))
                    {
                        await ShowAlertDialog("Validation Error",
                            "The license plate must be moved to a valid bin as it is not currently in a bin.", "OK");
                    }
                    else
                    {
                        await ShowAlertDialog("Validation Error",
                            "The bin the license plate is being moved to cannot be same as the current bin it is in.",
                            "OK");
                    }

                    MoveToBin = "";
                    RaisePropertyChanged(nameof(MoveToBin));

                    //Set the Focus back to the controls
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                    return;
                }
            }

            Task<ResponseMessage> moveTask;
            // When no request can be sent, nothing is validated or submitted, and only the
            // connection status is shown.
            if (CanSendNetworkRequest())
            {
                if (ShowToLocationControls)
                {
                    //get the actual Location data object for the selectedLocation
                    if (ApplicationCommon.WorkingLocation != null)
                        moveToLocation = configurationService.UserConfiguration.AvailableLocations
                            .FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));

                    //if location group die get the location data object from the group.
                    if (ApplicationCommon.WorkingLocationGroup != null)
                        moveToLocation = ApplicationCommon.WorkingLocationGroup.Locations
                            .FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
                }
                else
                {
                    // Without the picker, the move always stays in the working location.
                    moveToLocation = ApplicationCommon.WorkingLocation;
                }

                // The status dialog stays open during bin validation and the move request, and
                // CloseStatusDialogEvent closes it further down.
                ShowDialog("StatusDialog", null);

                //Only validate if a value has been entered in the To Bin field and the bin hasn't been validated yet
                if (!string.IsNullOrWhiteSpace(MoveToBin) && destinationBinInternalId == 0)
                {
                    // ValidateBin gets false because the status dialog is already open. On failure
                    // it has already alerted the user and cleared the bin.
                    if (!await ValidateBin(false))
                    {
                        return;
                    }
                }

                // The label is recorded with the success event. A plate with no bin and a blank
                // destination moves only to another location, so the label stays empty and no
                // status message is published.
                if (licensePlate.CurrentBin == null)
                {
                    if (!string.IsNullOrWhiteSpace(MoveToBin))
                    {
                        operation = "To Bin";
                        eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage
                        {
                            Message = "Moving license plate to bin " + MoveToBin + "."
                        });
                    }
                }
                else if (string.IsNullOrWhiteSpace(MoveToBin))
                {
                    operation = "Out of Bin";
                    eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage
                    {
                        Message = "Moving license plate out of bin " + licensePlate.CurrentBin.BinName + "."
                    });
                }
                else
                {
                    operation = "Between Bins";
                    eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage
                    {
                        Message = "Moving license plate from bin " + licensePlate.CurrentBin.BinName + " to bin " + MoveToBin + "."
                    });
                }
                
                // destinationBinInternalId is 0 here when no bin was entered, which asks for the
                // plate to be moved without a bin.
                moveTask = dataCommunicationService.SubmitLicensePlateMoveAsync(licensePlate.InternalID, moveToLocation.InternalID, destinationBinInternalId);

                ResponseMessage response;
                try
                {
                    // Awaiting inside try lets a failed request be logged instead of ending the
                    // async void handler.
                    response = await moveTask;
                }
                catch (Exception ex)
                {
                    loggingService.LogEvent("LicensePlateMovePageViewModel.SubmitMove", "Exception occured during task execution of sending submit license plate move. caught exception: " + ex.Message + " task exception: " + moveTask.Exception?.Message, BrisaRex.LogArea.LogLevel.Error);
                    // Marks the failure as already logged, so the "No response received" alert
                    // below is not also shown.
                    taskError = true;
                    response = null;
                }

                // Closed before any result dialog so the result dialog is not left behind the
                // status dialog.
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (response != null)
                {
                    if (!response.Error)
                    {
                        // Success records an analytics event with the operation label, confirms
                        // the move, and then returns to the root page.
                        ApplicationCommon.LogAppCenterEvent("LicensePlateMove", new Dictionary<string, string>{ {"Operation", operation} } );
                        await ShowAlertDialog("Move Successful",
                            "The license plate was successfully moved.", "OK");
                        await NavigateToRoot();
                    }
                    else
                    {
                        // A response that carries an error is shown through ShowErrorDialog with
                        // the response itself.
                        await ShowErrorDialog("Request Error", "", response);
                    }
                }
                else if(!taskError)
                {
                    await ShowAlertDialog("Request Error", "No response received from server.",
                        "OK");
                }
            }
            else
            {
                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// Returns true when the destination is acceptable: either a permitted blank bin, with the
        /// id reset to 0, or a bin the server found, whose id is stored. Each failure alerts the
        /// user and, for bin problems, clears the bin field and focuses it. showStatusDialog is
        /// passed through to ValidateEnteredBin.
        /// </summary>
        private async Task<bool> ValidateBin(bool showStatusDialog)
        {
            bool valid = false;
            Location location = null;

            //Validate if no move to location for Yard operation or no bin for non Yard operation
            if (ShowToLocationControls && string.IsNullOrWhiteSpace(SelectedLocation))
            {
                await ShowAlertDialog("Validation Error", "You must select a location to move the license plate to.",
                    "OK");

                //Set the Focus back to the controls
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                return valid;
            }

            if (string.IsNullOrWhiteSpace(MoveToBin))
            {
                if (ShowToLocationControls)
                {
                    if (MoveFromLocation.Equals(SelectedLocation) && string.IsNullOrWhiteSpace(MoveFromBinName))
                    {
                        await ShowAlertDialog("Validation Error",
                            "The license plate must be moved to a valid bin as it is not currently in a bin.", "OK");
                        MoveToBin = "";
                        RaisePropertyChanged(nameof(MoveToBin));
                        //Set the Focus back to the controls
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                        return valid;
                    }
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(MoveFromBinName))
                    {
                        await ShowAlertDialog("Validation Error",
                            "The license plate must be moved to a valid bin as it is not currently in a bin.", "OK");
                        MoveToBin = "";
                        RaisePropertyChanged(nameof(MoveToBin));
                        //Set the Focus back to the controls
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                        return valid;
                    }
                }
            }
            else if (ShowToLocationControls)
            {
                if (MoveFromLocation.Equals(SelectedLocation) && MoveToBin.Equals(MoveFromBinName))
                {
                    if (string.IsNullOrWhiteSpace(MoveFromBinName))
                    {
                        await ShowAlertDialog("Validation Error",
                            "The license plate must be moved to a valid bin as it is not currently in a bin.", "OK");
                    }
                    else
                    {
                        await ShowAlertDialog("Validation Error",
                            "The bin the license plate is being moved to cannot be same as the current bin it is in.",
                            "OK");
                    }
                    MoveToBin = "";
                    RaisePropertyChanged(nameof(MoveToBin));
                    //Set the Focus back to the controls
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                    return valid;
                }
            }
            else
            {
                if (MoveToBin.Equals(MoveFromBinName))
                {
                    if (string.IsNullOrWhiteSpace(MoveFromBinName))
                    {
                        await ShowAlertDialog("Validation Error",
                            "The license plate must be moved to a valid bin as it is not currently in a bin.", "OK");
                    }
                    else
                    {
                        await ShowAlertDialog("Validation Error",
                            "The bin the license plate is being moved to cannot be same as the current bin it is in.",
                            "OK");
                    }
                    MoveToBin = "";
                    RaisePropertyChanged(nameof(MoveToBin));
                    //Set the Focus back to the controls
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                    return valid;
                }
            }
            // A blank bin that passed the checks above needs no server call.
            if (string.IsNullOrWhiteSpace(MoveToBin))
            {
                valid = true;
                destinationBinInternalId = 0;
            }
            else
            {
                // Chooses the location the bin is looked up in, using the same selection that
                // SubmitMove uses for the move.
                if (ShowToLocationControls)
                {
                    //get the actual Location data object for the selectedLocation
                    if (ApplicationCommon.WorkingLocation != null)
                        location = configurationService.UserConfiguration.AvailableLocations
                            .FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));

                    //if location group die get the location data object from the group.
                    if (ApplicationCommon.WorkingLocationGroup != null)
                        location = ApplicationCommon.WorkingLocationGroup.Locations
                            .FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
                }
                else
                {
                    location = ApplicationCommon.WorkingLocation;
                }

                if (CanSendNetworkRequest())
                {
                    //Perform the validation on the server
                    (Location binLocation, Bin bin, string validationMessage, ValidateBinResponseMessage validateBinResponse) validateResult = (null, null, "", null);
                    // The server lookup uses the location name; a non-null bin in the result means
                    // the entered text names a bin there.
                    validateResult = await ValidateEnteredBin(MoveToBin, false, location.LocationName, showStatusDialog, binTypesToExclude);

                    if (validateResult.bin != null)
                    {
                        valid = true;
                        // Storing the id lets SubmitMove skip validating this bin again until the
                        // location or bin text changes.
                        destinationBinInternalId = validateResult.bin.InternalID;
                    }
                    else
                    {
                        // Closes any status dialog before the alert so the alert is not hidden
                        // behind it.
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                        // The message comes from the validation result and is shown as it was
                        // returned.
                        await ShowAlertDialog("Validation Error", validateResult.validationMessage, "OK");
                        MoveToBin = "";
                        RaisePropertyChanged(nameof(MoveToBin));

                        //Set the Focus back to the controls
                        eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                    }
                }
                else
                {
                    // Without a connection the method returns false and the bin text is left
                    // unchanged.
                    DisplayConnectionStatus("Failed to validate bin");
                }
            }

            return valid;
        }

        /// <summary>
        /// Handles hardware scans and camera results passed on by DialogClosed. Scans are ignored
        /// while any dialog is open. A scan tied to a button action only triggers submit when that
        /// action is "Submit".
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (DialogShown || pageDialogShown)
                return;

            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out string buttonAction))
            {
                if (buttonAction == "Submit")
                    SubmitMove();

                return;
            }

            // A scan can name its source control, which then overrides the tracked focus.
            if (barcodeScanData.UseSourceControlID)
                controlWithFocus = barcodeScanData.SourceControlID;

            // Runs on the main thread because it changes a bound property and publishes UI events.
            // Only the bin field accepts scanned data; scans while the location picker or no
            // control has focus are dropped.
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (controlWithFocus == 1)
                {
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, false));
                    // Setting the bin through the setter resets any earlier validated id before
                    // ValidateBin runs.
                    MoveToBin = barcodeScanData.BarcodeData;
                    RaisePropertyChanged(nameof(MoveToBin));
                    await ValidateBin(true);
                }
            });
        }

        /// <summary>
        /// Tracks focus from the view; any loss of focus, even by a control that did not hold it,
        /// resets the value to -1.
        /// </summary>
        private void ControlFocused((int controlID, bool focused) eventData)
        {
            if (eventData.focused)
                controlWithFocus = eventData.controlID;
            else
                controlWithFocus = -1;
        }

        /// <summary>
        /// Completing entry in the bin field (id 1) validates it with a status dialog. Other
        /// control ids only update the tracked focus.
        /// </summary>
        private async void ControlEntryComplete(int controlID)
        {
            controlWithFocus = controlID;

            switch (controlID)
            {
                case 1:
                    await ValidateBin(true);
                    break;
            }
        }

        /// <summary>
        /// Repeats the operation stored in lastServerOperation after the connection returns, then
        /// resets it to None so it runs once.
        /// </summary>
        private void ServerReconnect()
        {
            switch (lastServerOperation)
            {
                case ServerOperation.ValidateBin:
                    ControlEntryComplete(1);
                    lastServerOperation = ServerOperation.None;
                    break;
                case ServerOperation.SubmitMove:
                    SubmitMove();
                    lastServerOperation = ServerOperation.None;
                    break;
            }
        }

        /// <summary>
        /// Camera scans arrive as dialog results marked "ScanComplete" and go through the same
        /// BarcodeScanned path as hardware scans.
        /// </summary>
        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);

            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                BarcodeScanData scanData = GetCameraScanResults(result);

                if (scanData != null)
                    BarcodeScanned(scanData);
            }
        }

        /// <summary>
        /// Prism calls this before OnNavigatedTo, so ShowToLocationControls is set before the first
        /// focus request. A plate with no bin leaves MoveFromBinName null, which the
        /// IsNullOrWhiteSpace checks treat as no bin.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            if (parameters.TryGetValue("SelectedLicensePlate", out LicensePlate selectedLicensePlate))
            {
                licensePlate = selectedLicensePlate;
                SelectedLicensePlate = selectedLicensePlate.LicensePlateNumber;
                MoveFromLocation = selectedLicensePlate.CurrentLocation.LocationName;
                if (licensePlate.CurrentBin != null)
                    MoveFromBinName = licensePlate.CurrentBin.BinName;
            }

            // The picker is shown only when there is more than one location to choose from, and
            // always when a location group is in use. The group check runs second and takes
            // precedence.
            if (ApplicationCommon.WorkingLocation != null)
            {
                if (configurationService.UserConfiguration.AvailableLocations.Count > 1)
                {
                    ShowToLocationControls = true;
                }
                else
                {
                    ShowToLocationControls = false;
                }
            }

            //Check if a location group is being used and set the location accordingly.
            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                ShowToLocationControls = true;
            }

            RaisePropertyChanged(nameof(SelectedLicensePlate));
            RaisePropertyChanged(nameof(MoveFromLocation));
            RaisePropertyChanged(nameof(MoveFromBinName));
            RaisePropertyChanged(nameof(ShowToLocationControls));
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Subscriptions are made only on forward or back navigation. The tokens go to the
            // shared ApplicationCommon queue. Hardware scan events are subscribed only when the
            // camera scanner is off, since camera results come through DialogClosed.
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                if (!CameraScannerEnabled)
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));

                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
            }

            // Focus starts on the location picker only while no location is selected; otherwise it
            // starts on the bin entry.
            if (ShowToLocationControls)
            {
                if (string.IsNullOrWhiteSpace(SelectedLocation))
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                else
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
            }
            else
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
            }
        }
    }
}
