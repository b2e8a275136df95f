using MisaVio.Common;
using MisaVio.Events;
using MisaVio.Services;
using BrisaRex.DataObjects;
using BrisaRex.Events;
using Prism.AppModel;
using Prism.Events;
using Prism.Mvvm;
using Prism.Services.Dialogs;
using System;
using System.Linq;

namespace MisaVio.ViewModels
{
    //This is the view model for the dialog that displays when the user is waiting for a response from the server.
    public class StatusDialogViewModel : BindableBase, IDialogAware
    {
        private readonly IEventAggregator eventAggregator;
        private readonly ILoggingService loggingService;

        /// <summary>
        /// A null value means the operation has no known step count, so messages only update
        /// Status.
        /// </summary>
        private ServerOperationStatusInfo serverOperationStatusInfo;

        /// <summary>
        /// The amount of progress added for each counted step, taken from 1 / NumberOfSteps.
        /// </summary>
        private float progressIncreaseAmount = 0.0f;

        public bool IndeterminateProgressBar { get; private set; } = true;

        public StatusDialogViewModel(IEventAggregator eventAggregator, ILoggingService loggingService)
        {
            this.eventAggregator = eventAggregator;
            this.loggingService = loggingService;
            // Subscribed in the constructor and released in OnDialogClosed, so each dialog
            // instance listens only while it is open.
            this.eventAggregator.GetEvent<DeviceStatusMessageEvent>().Subscribe(SetDeviceStatusMessage);
            this.eventAggregator.GetEvent<ServerOperationStatusInfoEvent>().Subscribe(SetServerOperationStatusInfo);
            this.eventAggregator.GetEvent<ServerStatusMessageEvent>().Subscribe(SetServerStatusMessage);
            this.eventAggregator.GetEvent<CloseStatusDialogEvent>().Subscribe(CloseDialog);
        }

        public event Action<IDialogParameters> RequestClose;

        //The current status message to display on this dialog.
        public string Status { get; private set; }
        //Show the determinate progress bar if true.
        public bool DeterminateProgressBar { get; private set; }
        //Current progress. Between 0.0 and 1.0.
        public float CurrentProgress { get; private set; }

        //Called when a DeviceStatusMessage object is received by this class through the DeviceStatusMessageEvent.
        private void SetDeviceStatusMessage(DeviceStatusMessage statusMessage)
        {
            try
            {
                //If the application is running.
                if (ApplicationCommon.ApplicationRunning)
                {
                    // A message without text keeps the previous Status but still raises the
                    // change.
                    if (statusMessage != null)
                    {
                        if (!String.IsNullOrWhiteSpace(statusMessage.Message))
                        {
                            //If a message was passed, set the value of the Status property and update the UI.
                            Status = statusMessage.Message;
                        }

                        RaisePropertyChanged("Status");

                    }
                }
            }
            catch (Exception ex)
            {
                loggingService.LogEvent("StatusDialogViewModel", "Exception occured in SetDeviceStatusMessage method, " + ex.Message, BrisaRex.LoggingEnums.LogLevel.Error);
            }
        }

        //Called when a ServerOperationStatusInfo object is received by this class through the ServerOperationStatusInfoEvent.
        private void SetServerOperationStatusInfo(ServerOperationStatusInfo operationStatusInfo)
        {
            // Events are ignored once the application is no longer running.
            if (ApplicationCommon.ApplicationRunning)
            {
                serverOperationStatusInfo = operationStatusInfo;
                try
                {
                    if (serverOperationStatusInfo != null)
                    {
                        //Show the determinate progress bar for operations with a known number of steps.
                        if (serverOperationStatusInfo.DeterminateOperation)
                        {
                            IndeterminateProgressBar = false;
                            DeterminateProgressBar = true;
                            //increase the progress by this much each time a server status message is received.
                            progressIncreaseAmount = 1.0f / serverOperationStatusInfo.NumberOfSteps;
                            // Progress is reset for each new operation.
                            CurrentProgress = 0.0f;
                        }
                        else
                        {
                            //Stick with just the indeterminate progress indicator.
                            DeterminateProgressBar = false;
                        }
                    }
                    else
                    {
                        // IndeterminateProgressBar is not set back to true here, so after a
                        // determinate operation it stays false.
                        DeterminateProgressBar = false;
                    }
                    RaisePropertyChanged("IndeterminateProgressBar");
                    RaisePropertyChanged("DeterminateProgressBar");
                    RaisePropertyChanged("CurrentProgress");
                }
                catch (Exception ex)
                {
                    loggingService.LogEvent("StatusDialogViewModel", "Exception occured in SetServerOperationStatusInfo method, " + ex.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                }
            }
        }

        //Called when a ServerStatusMessage object is received by this class through the ServerStatusMessageEvent.
        //This will basically always be an intermediate step from the server to keep the device updated on the progress of a long running operation.
        private void SetServerStatusMessage(ServerStatusMessage statusMessage)
        {
            if (ApplicationCommon.ApplicationRunning)
            {
                try
                {
                    if (statusMessage != null)
                    {
                        if (serverOperationStatusInfo != null)
                        {
                            //Update the progress bar for each message received.
                            //Update UI.
                            if (!String.IsNullOrWhiteSpace(statusMessage.Message))
                            {
                                Status = statusMessage.Message;
                            }
                            //Only increase the progress bar if the flag is set.
                            if (statusMessage.IncreaseCurrentStep)
                            {
                                // No clamp is applied, so extra counted steps can push progress
                                // past 1.0.
                                CurrentProgress += progressIncreaseAmount;
                            }
                        }
                        else
                        {
                            //Only show the message.
                            if (!String.IsNullOrWhiteSpace(statusMessage.Message))
                            {
                                Status = statusMessage.Message;
                            }
                        }
                        RaisePropertyChanged("Status");
                        RaisePropertyChanged("CurrentProgress");
                    }
                }
                catch (Exception ex)
                {
                    loggingService.LogEvent("StatusDialogViewModel", "Exception occured in SetServerStatusMessage method, " + ex.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                }
            }
        }

        //Close this dialog.
        private void CloseDialog()
        {
            // Null parameters are passed because callers only need the close, not a result.
            RequestClose?.Invoke(null);
        }

        public bool CanCloseDialog()
        {
            return true;
        }

        //Dialog closed. Toggle screen sleep back and unsubscribe from all of the events.
        public void OnDialogClosed()
        {
            // Re-enables screen sleep, which OnDialogOpened turned off for the duration of the
            // operation.
            eventAggregator.GetEvent<ToggleScreenSleepEvent>().Publish(true);
            eventAggregator.GetEvent<DeviceStatusMessageEvent>().Unsubscribe(SetDeviceStatusMessage);
            eventAggregator.GetEvent<ServerOperationStatusInfoEvent>().Unsubscribe(SetServerOperationStatusInfo);
            eventAggregator.GetEvent<ServerStatusMessageEvent>().Unsubscribe(SetServerStatusMessage);
            eventAggregator.GetEvent<CloseStatusDialogEvent>().Unsubscribe(CloseDialog);
        }

        public void OnDialogOpened(IDialogParameters parameters)
        {
            eventAggregator.GetEvent<ToggleScreenSleepEvent>().Publish(false);
        }
    }
}
