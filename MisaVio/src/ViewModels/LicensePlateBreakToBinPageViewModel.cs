/*
 * Drives a page that breaks a chosen license plate into a destination bin. Initialize takes the
 * plate from navigation parameters, and OnNavigatedTo subscribes to scan, focus, entry-complete
 * and reconnect events, then asks the view to focus the location picker (control 0) or the bin
 * entry (control 1). A typed or scanned bin is checked with ValidateEnteredBin, and the bin's
 * internal ID is cached in destinationBinInternalId. Changing the location or the bin resets that
 * cache to 0. SubmitBreak validates the bin again only when the cache is 0, then sends the break
 * request and returns to the root page on success.
 */
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    class LicensePlateBreakToBinPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Tracks which control receives scanned data: -1 for none, 0 for the location picker, 1
        /// for the bin entry. Only 1 is acted on when a scan or entry completes.
        /// </summary>
        int controlWithFocus = -1;
        enum ServerOperation
        {
            None = 0,
            ValidateBin,
            SubmitBreak
        }
        String selectedLocation;
        /// <summary>
        /// A value of 0 means the current bin has not been validated. A nonzero value is the
        /// InternalID from the last successful validation and is sent with the break request.
        /// </summary>
        int destinationBinInternalId = 0;
        ServerOperation lastServerOperation;

        /// <summary>
        /// Passed to every bin validation call, so bins of these types are excluded from the
        /// lookup.
        /// </summary>
        string[] binTypesToExclude = new string[] { "Ignore" };

        public string SelectedLicensePlate { get; private set; }
        /// <summary>
        /// True whenever a working location group is set. In that case the user must pick one of
        /// its locations before a bin is accepted.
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
        public string SelectedLocation
        {
            get
            {
                return selectedLocation;
            }
            set
            {
                // Bin lookups are made per location, so a different location makes the cached bin
                // ID stale.
                if (selectedLocation != value)
                {
                    destinationBinInternalId = 0;
                }
                selectedLocation = value;
                // Once a location is picked and no bin is entered yet, focus moves on to the bin
                // entry.
                if (!string.IsNullOrWhiteSpace(selectedLocation) && string.IsNullOrWhiteSpace(BreakToBin))
                {
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                }
            }
        }
        String breakToBin;
        public string BreakToBin
        {
            get
            {
                return breakToBin;
            }
            set
            {
                // A changed bin drops the ID cached for the earlier one, so submit validates the
                // bin shown.
                if (breakToBin != value)
                {
                    destinationBinInternalId = 0;
                }
                breakToBin = value;
            }
        }

        public DelegateCommand SubmitBreakCommand { get; private set; }

        public LicensePlateBreakToBinPageViewModel(INavigationService navigationService, IDataCommunicationService dataCommunicationService, IDialogService dialogService, IPageDialogService pageDialogService, IEventAggregator eventAggregator, ILoggingService loggingService, IConfigurationService configurationService)
            : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            SubmitBreakCommand = new DelegateCommand(SubmitBreak);
            controlWithFocus = -1;
            // AvailableLocations is filled only from a location group and stays null otherwise.
            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                List<string> locationNames = new List<string>();
                foreach (Location location in ApplicationCommon.WorkingLocationGroup.Locations)
                {
                    locationNames.Add(location.LocationName);
                }
                AvailableLocations = locationNames;
            }
        }

        /// <summary>
        /// Checks input, resolves the target location, makes sure a bin ID is known, and then sends
        /// the break request. Every failure shows an alert and returns early without sending
        /// anything.
        /// </summary>
        private async void SubmitBreak()
        {
            bool taskError = false;
            Location breakToLocation = null;

            if (ApplicationCommon.WorkingLocationGroup != null && string.IsNullOrWhiteSpace(SelectedLocation))
            {
                await ShowAlertDialog("Validation Error", "You must select a location to break the license plate to.", "OK");
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                return;
            }
            if (string.IsNullOrWhiteSpace(BreakToBin))
            {
                await ShowAlertDialog("Validation Error", "The license plate bin must be selected.", "OK");
                // The setter raises no change notification, so the property is cleared and then
                // announced by hand to empty the on-screen field.
                BreakToBin = "";
                RaisePropertyChanged(nameof(BreakToBin));
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                return;
            }

            // A location group takes precedence over a single working location. The group's
            // location is matched by exact, case-sensitive name against SelectedLocation.
            if (ApplicationCommon.WorkingLocation != null)
            {
                breakToLocation = ApplicationCommon.WorkingLocation;
            }
            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                breakToLocation = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
            }

            // Skips a second server round trip when the bin was already validated. For example, a
            // scanned bin that validated to ID 42 is submitted with 42 directly, but editing the
            // bin text afterwards resets the ID to 0 and forces validation here.
            if ((!string.IsNullOrWhiteSpace(BreakToBin)) && destinationBinInternalId == 0)
            {
                (Location location, Bin bin, string error, ValidateBinResponseMessage responseMessage) result = (null, null, "", null);
                result = await ValidateEnteredBin(BreakToBin, false, breakToLocation.LocationName, true, binTypesToExclude);
                if (result.bin != null)
                {
                    // The cached ID is kept even if the later network check fails, so a retry does
                    // not validate again.
                    destinationBinInternalId = result.bin.InternalID;
                }
                else
                {
                    await ShowAlertDialog("Validation Error", result.error, "OK");
                    BreakToBin = "";
                    RaisePropertyChanged(nameof(BreakToBin));
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                    return;
                }
            }
            if (CanSendNetworkRequest())
            {
                ShowDialog("StatusDialog");
                eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = $"Breaking license plate to bin {BreakToBin}." });
                // The task is held in a variable before it is awaited, so the catch block can log
                // the task's own exception next to the caught one.
                Task<ResponseMessage> breakTask = dataCommunicationService.SubmitLicensePlateBreakToBinAsync(SelectedLicensePlate, licensePlate.InternalID, breakToLocation.InternalID, destinationBinInternalId);
                ResponseMessage responseMessage;
                try
                {
                    responseMessage = await breakTask;
                }
                catch (Exception e)
                {
                    loggingService.LogEvent("LicensePlateBreakToBinPageViewModel.SubmitBreak", $"Exception occured during task execution of sending submit license plate break. caught exception: {e.Message} task exception: {breakTask.Exception?.Message}", BrisaRex.LoggingEnums.LogLevel.Error);
                    // Marks that the failure was already logged, so the "No response" alert below
                    // appears only when the call returned null without throwing.
                    taskError = true;
                    responseMessage = null;
                }
                // The status dialog is closed on every outcome of the request before any result
                // dialog is shown.
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                if (responseMessage != null)
                {
                    if (!responseMessage.Error)
                    {
                        ApplicationCommon.LogAppCenterEvent("LicensePlateBreak", new Dictionary<String, String> { { "Operation", "Break to Bin" } });
                        await ShowAlertDialog("Break Successful", $"The license plate was successfully broken.", "OK");
                        // Only a response with Error false reaches this point, so the user leaves
                        // the page only after a confirmed break.
                        await NavigateToRoot(null);
                    }
                    else
                    {
                        await ShowErrorDialog("Request Error", "", responseMessage);
                    }
                }
                else if (!taskError)
                {
                    await ShowAlertDialog("Request Error", $"No response received from server.", "OK");
                }
            }
            else
            {
                DisplayConnectionStatus();
            }
        }

        /// <summary>
        /// Runs the same pre-checks and location resolution as SubmitBreak. Unlike SubmitBreak, it
        /// always asks the server about the bin, ignoring any cached ID. It checks connectivity
        /// before the lookup, and when the lookup fails it clears both the ID and the entry.
        /// </summary>
        private async void ValidateBin()
        {
            Location breakToLocation = null;

            if (ApplicationCommon.WorkingLocationGroup != null && string.IsNullOrWhiteSpace(SelectedLocation))
            {
                await ShowAlertDialog("Validation Error", "You must select a location to break the license plate to.", "OK");
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
                return;
            }
            if (string.IsNullOrWhiteSpace(BreakToBin))
            {
                await ShowAlertDialog("Validation Error", "The license plate bin must be selected.", "OK");
                BreakToBin = "";
                RaisePropertyChanged(nameof(BreakToBin));
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                return;
            }

            if (ApplicationCommon.WorkingLocation != null)
            {
                breakToLocation = ApplicationCommon.WorkingLocation;
            }
            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                breakToLocation = ApplicationCommon.WorkingLocationGroup.Locations.FirstOrDefault(x => x.LocationName.Equals(SelectedLocation));
            }

            if (CanSendNetworkRequest())
            {
                (Location location, Bin bin, string error, ValidateBinResponseMessage responseMessage) result = (null, null, "", null);
                result = await ValidateEnteredBin(BreakToBin, false, breakToLocation.LocationName, true, binTypesToExclude);
                if (result.bin != null)
                {
                    destinationBinInternalId = result.bin.InternalID;
                }
                else
                {
                    destinationBinInternalId = 0;
                    await ShowAlertDialog("Validation Error", result.error, "OK");
                    BreakToBin = "";
                    RaisePropertyChanged(nameof(BreakToBin));
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                }
            }
            else
            {
                DisplayConnectionStatus("Failed to validate bin");
            }
        }

        /// <summary>
        /// Handles scans from the hardware event or from the camera dialog. Scans are ignored while
        /// any dialog is open, so input cannot land behind an alert.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            if (DialogShown || pageDialogShown)
            {
                return;
            }

            // A scan that maps to a button action is consumed here and is never treated as bin
            // data. Only "Submit" does anything, and only when the command can execute.
            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out string triggerAction))
            {
                if (triggerAction == "Submit")
                {
                    if (SubmitBreakCommand.CanExecute())
                    {
                        SubmitBreak();
                    }
                }
                return;
            }

            // A scan tagged with its source control overrides the focus tracked from focus events.
            if (barcodeScanData.UseSourceControlID)
            {
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            // The bound property is updated on the UI thread. Scans arriving while control 0 or no
            // control is focused are dropped.
            Device.BeginInvokeOnMainThread(() =>
            {
                switch (controlWithFocus)
                {
                    case 1:
                        {
                            // Publishes a focus request for control 1 with false before the
                            // scanned text is written and validated.
                            eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, false));
                            BreakToBin = barcodeScanData.BarcodeData;
                            RaisePropertyChanged(nameof(BreakToBin));
                            ValidateBin();
                            break;
                        }
                }
            });
        }

        /// <summary>
        /// Any loss of focus resets tracking to -1, whichever control loses it.
        /// </summary>
        private void ControlFocused((int viewID, bool focused) eventData)
        {
            if (eventData.focused)
            {
                controlWithFocus = eventData.viewID;
            }
            else
            {
                controlWithFocus = -1;
            }
        }

        /// <summary>
        /// Finishing entry in the bin field (control 1) triggers the same server validation as
        /// scanning a bin.
        /// </summary>
        private void ControlEntryComplete(int controlID)
        {
            controlWithFocus = controlID;
            switch (controlID)
            {
                case 1:
                    {
                        ValidateBin();
                        break;
                    }

            }
        }

        /// <summary>
        /// Replays the operation recorded in lastServerOperation once the server connection
        /// returns, then clears the record so the operation runs only once.
        /// </summary>
        private void ServerReconnect()
        {
            switch (lastServerOperation)
            {
                case ServerOperation.ValidateBin:
                    {
                        ControlEntryComplete(1);
                        lastServerOperation = ServerOperation.None;
                        break;
                    }
                case ServerOperation.SubmitBreak:
                    {
                        SubmitBreak();
                        lastServerOperation = ServerOperation.None;
                        break;
                    }

            }
        }

        /// <summary>
        /// Camera scanner results come back as a dialog result and are fed into the same path as
        /// hardware scans.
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

        LicensePlate licensePlate;
        /// <summary>
        /// The full plate object is kept for its InternalID, which is sent with the break request,
        /// and its number is shown on the page. If the parameter is missing, both stay null.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            if (parameters.TryGetValue("SelectedLicensePlate", out LicensePlate theSelectedLicensePlate))
            {
                licensePlate = theSelectedLicensePlate;
                SelectedLicensePlate = theSelectedLicensePlate.LicensePlateNumber;
            }
            RaisePropertyChanged(nameof(SelectedLicensePlate));
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Subscribes only on forward or back navigation. The tokens are queued on
            // ApplicationCommon.ViewModelEventSubscriptionTokens rather than held by this view
            // model.
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                // With the camera scanner enabled, scans arrive through DialogClosed instead, so
                // the hardware scan event is not subscribed.
                if (!CameraScannerEnabled)
                {
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
            }

            // Initial focus goes to the location picker when a group requires a choice, and
            // otherwise straight to the bin entry.
            if (ApplicationCommon.WorkingLocationGroup != null)
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
            }
            else
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
            }
        }
    }
}
