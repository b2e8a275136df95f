/*
 * Lets the user enter or scan a bin and make it the preferred bin for the inventory item passed in
 * on navigation. Initialize takes the item, and OnNavigatedTo subscribes the scan and focus
 * handlers. Typed or scanned text fills Bin, whose setter turns MakePreferredCommand on or off.
 * MakePreferredBin validates the bin against the working location or location group, sends the
 * request through the data communication service, and on success goes back to the previous page
 * with the bin and its location ID. The canExecutePreferredBin flag is shared by the Bin setter
 * and MakePreferredBin, which clears it while a request runs.
 */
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
using System;
using System.Linq;
using System.Threading.Tasks;

namespace MisaVio.ViewModels
{
    //Screen used to scan an item to set preferred bin
    public class SetPreferredBinViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Index of the control that last took focus, set by ControlFocused or by a scan's
        /// SourceControlID. Scans fill Bin only when it is 0, which is also its starting value, so
        /// on a fresh page scans land in the bin field.
        /// </summary>
        private int controlWithFocus;
        /// <summary>
        /// Assigned only by Initialize from the "SelectedItem" parameter; its InternalID and Name
        /// are sent with the request.
        /// </summary>
        private InventoryItem inventoryItem;

        /// <summary>
        /// Backs CanExecutePreferredBin; it is true only when Bin holds non-whitespace text and no
        /// request is in progress.
        /// </summary>
        private bool canExecutePreferredBin = false;
        private string bin;

        /// <summary>
        /// Passed as the last argument to both ValidateEnteredBin calls.
        /// </summary>
        private string[] binTypesToExclude = { "Ignore" };

        public SetPreferredBinViewModel(INavigationService navigationService, IEventAggregator eventAggregator, IDialogService dialogService,
                                            IPageDialogService pageDialogService, IDataCommunicationService dataCommunicationService,
                                            ILoggingService loggingService, IConfigurationService configurationService) :
            base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
        {
            // The command's enabled state follows canExecutePreferredBin and is re-queried each
            // time RaiseCanExecuteChanged is called.
            MakePreferredCommand = new DelegateCommand(MakePreferredBin, CanExecutePreferredBin);
            DoneCommand = new DelegateCommand(Done);
        }

        public string ItemName { get; private set; }

        public string ItemDescription { get; private set; }

        public string Bin
        {
            get { return bin; }
            // Setting "A12" enables the command, while "", "   " or null disables it. The setter
            // raises no PropertyChanged for Bin, so code that sets it outside a binding must raise
            // it itself, as BarcodeScanned does.
            set
            {
                bin = value;
                if (!string.IsNullOrWhiteSpace(bin))
                {
                    canExecutePreferredBin = true;
                }
                else
                {
                    canExecutePreferredBin = false;
                }
                MakePreferredCommand.RaiseCanExecuteChanged();
            }
        }

        public DelegateCommand MakePreferredCommand { get; private set; }

        public DelegateCommand DoneCommand { get; private set; }


        private bool CanExecutePreferredBin()
        {
            //Only allow the command to be executed if there is something in the bin text box.
            return canExecutePreferredBin;
        }

        //Execute the command. This does all the validation and then send the set preferred bin request to the server.
        public async void MakePreferredBin()
        {
            bool taskError = false;
            // Starts with a null bin, so if neither validation below runs, the request is not sent
            // and the validation-failure branch is taken.
            var binValidationResult = (location: (Location)null, bin: (Bin)null, reason: "", validationResponse: (ValidateBinResponseMessage)null);
            // Whitespace-only text counts as empty, and this alert is shown before any network
            // check.
            if (string.IsNullOrWhiteSpace(Bin))
            {
                await ShowAlertDialog("Bin Validation Error", "Bin required!", "OK");
                return;
            }

            Task<ResponseMessage> submitTask;
            // When no request can be sent, only the connection status is shown and the command
            // state is left as it was.
            if (CanSendNetworkRequest())
            {
                // The command is disabled and the status dialog shown before validation, so a
                // second submit can't start while validation and the request are pending. Each
                // path below re-enables the command and publishes CloseStatusDialogEvent.
                canExecutePreferredBin = false;
                MakePreferredCommand.RaiseCanExecuteChanged();
                ShowDialog("StatusDialog");
                if (ApplicationCommon.WorkingLocation != null)
                {
                    //validate the entered bin, this displays a dialog if necessary
                    binValidationResult = await ValidateEnteredBin(Bin, false, ApplicationCommon.WorkingLocation.LocationName, false, binTypesToExclude);
                }
                // This is not an else: if both a working location and a working location group are
                // set, this second validation replaces the first result.
                if (ApplicationCommon.WorkingLocationGroup != null)
                {
                    //validate the entered bin, no location name is passed because we're not working in a specific location, this displays a dialog if necessary
                    binValidationResult = await ValidateEnteredBin(Bin, false, "", false, binTypesToExclude);
                }
                if (binValidationResult.bin != null)
                {
                    // The location ID is taken from the validation result, the same location that
                    // is later passed back to the previous page.
                    submitTask = dataCommunicationService.SubmitSetPreferredBin(inventoryItem.InternalID, inventoryItem.Name, binValidationResult.bin.InternalID, binValidationResult.bin.BinName, binValidationResult.location.InternalID);
                    ResponseMessage response = null;
                    // An exception from the awaited request is logged and recorded in taskError,
                    // so the messages below can tell a send failure from a missing response.
                    try
                    {
                        response = await submitTask;
                    }
                    catch (Exception ex)
                    {
                        loggingService.LogEvent("SetPreferredBinViewModel.MakePreferredBin", "Exception occured during task execution of sending submit set preferred bin request. caught exception: " + ex.Message + " task exception: " + submitTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                        taskError = true;
                    }
                    // The status dialog is closed and the command re-enabled before any result is
                    // shown, so the user can retry after an error.
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    canExecutePreferredBin = true;
                    MakePreferredCommand.RaiseCanExecuteChanged();
                    if (response != null)
                    {
                        if (response.Error)
                        {
                            await ShowErrorDialog("Request Error", "Error occurred while processing set preferred bin request.", response);
                            return;
                        }
                        else
                        {
                            await ShowAlertDialog("Preferred Bin Set", "Preferred bin for " + ItemName + " successfully set to " + Bin + ".", "OK");
                            NavigationParameters parameters = new NavigationParameters();
                            // The previous page receives the validated Bin object under
                            // "PreferredBin" and its location's ID under "LocationID".
                            parameters.Add("PreferredBin", binValidationResult.bin);
                            parameters.Add("LocationID", binValidationResult.location.InternalID);
                            await NavigateToPreviousPage(parameters);
                            return;
                        }
                    }
                    else if(!taskError)
                    {
                        await ShowAlertDialog("Request Error", "No response received from server for set preferred bin request.", "OK");
                        return;
                    }
                    else
                    {
                        await ShowAlertDialog("Request Error", "Error occurred while sending set preferred bin request.", "OK");
                        return;
                    }
                }
                else
                {
                    // Validation failed: restore the command and close the status dialog, then
                    // show the reason returned by ValidateEnteredBin.
                    canExecutePreferredBin = true;
                    MakePreferredCommand.RaiseCanExecuteChanged();
                    eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    //validation failed, error occured, show the message.
                    await ShowAlertDialog("Bin Validation Error", binValidationResult.reason, "OK");
                    return;
                }
            }
            else
            {
                DisplayConnectionStatus();
            }
        }

        //Done button is selected.
        private async void Done()
        {
            // Goes back without any parameters, unlike a successful submit.
            await NavigateToPreviousPage();
        }

        /// <summary>
        /// Called for scanner events and for camera scans passed on from DialogClosed.
        /// </summary>
        private void BarcodeScanned(BarcodeScanData barcodeScanData)
        {
            //Figure out what to do with the scan based on the context.
            //If the app is displaying a dialog, ignore the scan for this page.
            if (DialogShown || pageDialogShown)
            {
                return;
            }
            //First, check if one of the toolbar buttons should be triggered.
            string buttonAction;
            // A scan that maps to a toolbar action runs that action and is not used as bin text.
            // Submit still checks CanExecute, so it does nothing while a request runs or while Bin
            // is empty.
            if (TriggerButtonActionForBarcodeScan(barcodeScanData, out buttonAction))
            {
                if (buttonAction == "Submit")
                {
                    if (MakePreferredCommand.CanExecute())
                    {
                        MakePreferredBin();
                    }
                }
                else if (buttonAction == "Cancel" || buttonAction == "Complete")
                {
                    Done();
                }
                return;
            }

            //Check the override flag.
            if (barcodeScanData.UseSourceControlID)
            {
                //Override the control with focus.
                controlWithFocus = barcodeScanData.SourceControlID;
            }

            // Only control 0 takes scan text, so scans while focus is -1 (focus lost) or on
            // another control are dropped unless the scan overrides the control.
            if (controlWithFocus == 0)
            {
                Bin = barcodeScanData.BarcodeData;
                // Needed because the Bin setter does not raise PropertyChanged itself.
                RaisePropertyChanged("Bin");
            }
        }

        /// <summary>
        /// Event data is (control index, gained focus). Losing focus sets -1, so later scans are
        /// ignored until a control gains focus again or a scan names its own control.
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

        protected override void DialogClosed(IDialogResult result)
        {
            base.DialogClosed(result);
            // Camera scan results come back in the closed dialog's parameters and take the same
            // path as scanner events.
            if (result.Parameters.ContainsKey("ScanComplete"))
            {
                //If scan data was passed into the dialog, handle that as if it were a Bluetooth scan event.
                BarcodeScanData cameraScanResults = GetCameraScanResults(result);
                if (cameraScanResults != null)
                {
                    BarcodeScanned(cameraScanResults);
                }
            }
        }

        public void Initialize(INavigationParameters parameters)
        {
            // If "SelectedItem" is missing, inventoryItem is null and the item name and
            // description stay empty.
            if (parameters.TryGetValue("SelectedItem", out inventoryItem))
            {
                ItemName = inventoryItem.Name;
                ItemDescription = inventoryItem.Description;
                RaisePropertyChanged("ItemName");
                RaisePropertyChanged("ItemDescription");
            }
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            //Subscribe to events when arriving on this page from another page of the app.
            if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
            {
                // With the camera scanner enabled, scans arrive only through DialogClosed, so the
                // scanner event is not subscribed.
                if (!CameraScannerEnabled)
                {
                    // Subscription tokens go into the shared ApplicationCommon queue rather than
                    // being kept in this class.
                    ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
                }
                ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
            }
        }

    }
}
