/*
 * Lets the user toggle SignalR tracing. Initialize copies ApplicationCommon.SignalRTracing into
 * the bound property, and SaveCommand writes it back and rebuilds the server connection. The
 * rebuild stops the connection, resets the server with the configured address, secure-connection
 * flag and new tracing flag, then starts it again. A status message is published before each step
 * for the status dialog. CloseStatusDialogEvent closes that dialog whether the restart succeeds or
 * not, and only success is followed by an alert.
 */
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services.Dialogs;
using Prism.Services;
using BrisaRex.Services;
using MisaVio.Common;
using MisaVio.Events;
using MisaVio.Services;

namespace MisaVio.ViewModels
{
    public class AdvancedLoggingPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// The base receives null as its logging service.
        /// </summary>
        public AdvancedLoggingPageViewModel(IEventAggregator eventAggregator, INavigationService navigationService, IConfigurationService configurationService, IDialogService dialogService, IPageDialogService pageDialogService, IDataCommunicationService dataCommunicationService)
            : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, null)
        {
            SaveCommand = new DelegateCommand(SaveSettings);
        }

        #region Binded Properties
        /// <summary>
        /// Plain auto-property with no notification; Initialize raises the change itself after
        /// setting it.
        /// </summary>
        public bool SignalRTracing { get; set; }

        // Commands
        public DelegateCommand SaveCommand { get; private set; }
        #endregion

        // Private methods
        private async void SaveSettings()
        {
            // Update application common
            ApplicationCommon.SignalRTracing = SignalRTracing;

            // Show status dialog while updating connection
            ShowDialog("StatusDialog");

            // Stop connection
            eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage()
            {
                Message = "Stopping connection to server"
            });
            // The steps are awaited strictly in order: stop, reset, start. ApplicationCommon was
            // already updated above, so the global flag changes even if the restart fails.
            await dataCommunicationService.StopConnection();

            // Reset server connection data and start a new server connection
            eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage()
            {
                Message = "Resetting server connection data"
            });
            // Only the tracing flag comes from this page; the server address and secure-connection
            // flag are re-read from AppSettings.
            await dataCommunicationService.SetServer(configurationService.AppSettings.Server, configurationService.AppSettings.UseSecureConnection, SignalRTracing);
            eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage()
            {
                Message = "Starting server connection"
            });
            // StartConnection returns a bool; when it is false, the dialog is closed and no alert
            // is shown.
            if (await dataCommunicationService.StartConnection(configurationService.UserConfiguration
                , ApplicationCommon.CurrentAppVerison
                , configurationService.AppSettings.DeviceID))
            {
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (SignalRTracing)
                {
                    await ShowAlertDialog("Tracing Enabled", "Advanced SignalR tracing enabled.", "OK");
                } 
                else
                {
                    await ShowAlertDialog("Tracing Disabled", "Advanced SignalR tracing disabled.", "OK");
                }
            } 
            else
            {
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
            }
        }

        #region IInitialize Members
        // Public methods
        public void Initialize(INavigationParameters parameters)
        {
            // Reads the shared flag on each initialization, so the page reflects the last saved
            // value.
            SignalRTracing = ApplicationCommon.SignalRTracing;
            RaisePropertyChanged(nameof(SignalRTracing));
        }
        #endregion

    }
}
