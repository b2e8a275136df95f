/*
 * Shows live network and server-connection status and lets the user restart the server connection.
 * Initialize starts a timer that fires at once and then every 15 seconds. Each tick publishes a
 * request for detailed connection data and refreshes network access, connection type and server
 * state on the main thread. Detailed WiFi or cellular figures arrive separately through
 * DetailedConnectionStatusEvent and are formatted into ConnectionStrength. ReconnectCommand is
 * enabled only with full internet access. It runs a restart through the data communication service
 * behind a status dialog and then reports the outcome in an alert. Leaving the page disposes the
 * timer and drops the subscription that Initialize created.
 */
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Services;
using BrisaRex.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Linq;
using System.Threading;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    public class ConnectionStatusPageViewModel : ViewModelBase, IInitialize
    {
        // Timer
        private Timer timer;

        public ConnectionStatusPageViewModel(IEventAggregator eventAggregator, INavigationService navigationService,
            IConfigurationService configurationService, IDialogService dialogService, IPageDialogService pageDialogService,
            IDataCommunicationService dataCommunicationService)
            : base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, null)
        {
            // CanExecuteReconnectCommand reads Connectivity directly, so the button state changes
            // only when a timer tick calls RaiseCanExecuteChanged.
            ReconnectCommand = new DelegateCommand(ReconnectToServer, CanExecuteReconnectCommand);
        }

        public string NetworkConnection { get; private set; }

        public string ConnectionType { get; private set; }

        public string ConnectionStrength { get; private set; }

        public string ServerConnection { get; private set; }

        public DelegateCommand ReconnectCommand { get; private set; }

        /// <summary>
        /// ConstrainedInternet disables reconnect, even though the status text shows it as
        /// Connection Available.
        /// </summary>
        private bool CanExecuteReconnectCommand() { return Connectivity.NetworkAccess == NetworkAccess.Internet; }

        /// <summary>
        /// async void, so callers cannot await it; the restart call is wrapped so that its failures
        /// surface as an alert. CloseStatusDialogEvent is published on both paths before any alert,
        /// so the alert follows the closing of the status dialog.
        /// </summary>
        private async void ReconnectToServer()
        {
            try
            {
                ShowDialog("StatusDialog", null);
                // Progress text goes out through the event aggregator rather than being set on the
                // dialog directly.
                eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage { Message = "Restarting server connection" });
                (bool Success, string Message) response = await dataCommunicationService.RestartConnection(configurationService.UserConfiguration, Common.ApplicationCommon.CurrentAppVerison, configurationService.AppSettings.DeviceID,
                    Common.ApplicationCommon.WorkingLocationGroup, Common.ApplicationCommon.WorkingLocation);
                bool success = response.Success;
                string message = response.Message;

                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                if (success)
                {
                    await ShowAlertDialog("Reconnect Successful", "Reconnection attempt with the server was successful.", "OK");
                }
                else
                {
                    // The service message is embedded in the text; for example a message "timeout"
                    // gives "Failed to reconnect with the server, timeout.".
                    await ShowAlertDialog("Reconnect Failed", $"Failed to reconnect with the server, {message}.", "OK");
                }
            }
            catch (Exception ex)
            {
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                await ShowAlertDialog("Reconnect Failed", $"Exception occured during reconnect attempt, {ex.Message}", "OK");
            }

            // Runs after either outcome, so ServerConnection follows the service's Connected flag
            // rather than the reported success.
            if (dataCommunicationService.Connected)
            {
                ServerConnection = "Connected";
            }
            else
            {
                ServerConnection = "Disconnected";
            }
            RaisePropertyChanged(nameof(ServerConnection));
        }

        /// <summary>
        /// System.Threading.Timer invokes this on a thread-pool thread, so every bindable property
        /// change is marshalled to the main thread; only the event publish happens off it.
        /// </summary>
        private void TimerCallback(object state)
        {
            eventAggregator.GetEvent<GetDetailedConnectionStatusEvent>().Publish();

            Device.BeginInvokeOnMainThread(() =>
            {
                switch (Connectivity.NetworkAccess)
                {
                    case NetworkAccess.Internet:
                        NetworkConnection = "Connection Available";
                        break;
                    case NetworkAccess.ConstrainedInternet:
                        NetworkConnection = "Connection Available";
                        break;
                    case NetworkAccess.Local:
                        NetworkConnection = "Poor Connection Available";
                        break;
                    case NetworkAccess.None:
                        NetworkConnection = "Connection Unavailable";
                        break;
                    case NetworkAccess.Unknown:
                        NetworkConnection = "Unknown";
                        break;
                }

                // WiFi wins when both profiles are present. With neither profile, ConnectionType
                // keeps its previous value, which is null before the first match.
                if (Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi))
                {
                    ConnectionType = "WiFi";
                }
                else if (Connectivity.ConnectionProfiles.Contains(ConnectionProfile.Cellular))
                {
                    ConnectionType = "Cellular";
                }

                if (dataCommunicationService.Connected)
                {
                    ServerConnection = "Connected";
                }
                else
                {
                    ServerConnection = "Disconnected";
                }

                RaisePropertyChanged(nameof(NetworkConnection));
                RaisePropertyChanged(nameof(ConnectionType));
                // ConnectionStrength is set only by UpdateDetailedStatus, but it is raised here
                // too on every tick.
                RaisePropertyChanged(nameof(ConnectionStrength));
                RaisePropertyChanged(nameof(ServerConnection));
                // Re-checks CanExecuteReconnectCommand against the current network access on each
                // 15-second tick.
                ReconnectCommand.RaiseCanExecuteChanged();
            });
        }

        /// <summary>
        /// Prism delivers this on the publisher's thread by default, hence the marshal to the main
        /// thread. ConnectionStrength is rebuilt from scratch as multi-line text on each call, with
        /// WiFi checked before cellular as in TimerCallback. For example, cellular level 2, state
        /// Connected and activity In give three lines: "Signal Strength: Good", "Data State:
        /// Connected, IP traffic should be available" and "Data Activity: Receiving IP Traffic".
        /// </summary>
        private void UpdateDetailedStatus(DetailedConnectionStatus detailedConnection)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi))
                {
                    ConnectionStrength = $"Link Speed: {detailedConnection.WiFiLinkSpeed.ToString()} {detailedConnection.WiFiLinkSpeedUnit}";
                    ConnectionStrength += $"{Environment.NewLine}Max Signal Strength: {detailedConnection.MaxRssiValue.ToString()}";
                    ConnectionStrength += $"{Environment.NewLine}Signal Strength: {detailedConnection.WiFiRssi.ToString()}";
                }
                else if (Connectivity.ConnectionProfiles.Contains(ConnectionProfile.Cellular))
                {
                    // Levels 0 to 4 map to Very Poor through Very Strong; any other value reads
                    // Unknown.
                    switch (detailedConnection.CellularSignalStrengthLevel)
                    {
                        case 0:
                            ConnectionStrength = "Signal Strength: Very Poor";
                            break;
                        case 1:
                            ConnectionStrength = "Signal Strength: Poor";
                            break;
                        case 2:
                            ConnectionStrength = "Signal Strength: Good";
                            break;
                        case 3:
                            ConnectionStrength = "Signal Strength: Strong";
                            break;
                        case 4:
                            ConnectionStrength = "Signal Strength: Very Strong";
                            break;
                        default:
                            ConnectionStrength = "Signal Strength: Unknown";
                            break;
                    }

                    switch (detailedConnection.CellularDataState)
                    {
                        case DetailedConnectionStatus.CellularDataStateDisconnected:
                            ConnectionStrength += $"{Environment.NewLine}Data State: Disconnected, IP traffic not available";
                            break;
                        case DetailedConnectionStatus.CellularDataStateConnecting:
                            ConnectionStrength += $"{Environment.NewLine}Data State: Connecting";
                            break;
                        case DetailedConnectionStatus.CellularDataStateConnected:
                            ConnectionStrength += $"{Environment.NewLine}Data State: Connected, IP traffic should be available";
                            break;
                        case DetailedConnectionStatus.CellularDataStateSuspended:
                            ConnectionStrength += $"{Environment.NewLine}Data State: Connection is up, but IP traffic is temporarily unavailable";
                            break;
                        case DetailedConnectionStatus.CellularDataStateDisconnecting:
                            ConnectionStrength += $"{Environment.NewLine}Data State: Disconnecting. IP traffic may be available but will cease working imminently";
                            break;
                        default:
                            ConnectionStrength += $"{Environment.NewLine}Data State: Unknown";
                            break;
                    }

                    // No default case: an activity value not listed here adds no Data Activity
                    // line.
                    switch (detailedConnection.CellularDataActivity)
                    {
                        case DetailedConnectionStatus.CellularDataActivityNone:
                            ConnectionStrength += $"{Environment.NewLine}Data Activity: None";
                            break;
                        case DetailedConnectionStatus.CellularDataActivityIn:
                            ConnectionStrength += $"{Environment.NewLine}Data Activity: Receiving IP Traffic";
                            break;
                        case DetailedConnectionStatus.CellularDataActivityOut:
                            ConnectionStrength += $"{Environment.NewLine}Data Activity: Sending IP Traffic";
                            break;
                        case DetailedConnectionStatus.CellularDataActivityInout:
                            ConnectionStrength += $"{Environment.NewLine}Data Activity: Sending and Receiving IP Traffic";
                            break;
                        case DetailedConnectionStatus.CellularDataActivityDormant:
                            ConnectionStrength += $"{Environment.NewLine}Data Activity: Physical Link Down";
                            break;
                    }
                }
                else
                {
                    // Used when the device reports neither a WiFi nor a cellular profile at the
                    // moment the details arrive.
                    ConnectionStrength = "No activity reported by device WiFi or cellular connection";
                }

                RaisePropertyChanged(nameof(ConnectionStrength));
            });
        }

        public void Initialize(INavigationParameters parameters)
        {
            // A due time of zero runs the first tick immediately, so the page fills without
            // waiting 15 seconds.
            timer = new Timer(TimerCallback, null, TimeSpan.Zero, new TimeSpan(0, 0, 15));

            // Subscribe to the event about current network strength
            eventAggregator.GetEvent<DetailedConnectionStatusEvent>().Subscribe(UpdateDetailedStatus);
        }

        /// <summary>
        /// Relies on Initialize having run first, because timer is created only there. Unsubscribe
        /// gets the same method reference that Subscribe was given, so the handler can be matched
        /// and removed.
        /// </summary>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            timer.Dispose();

            // Unsubscribe to the event about current network strength
            eventAggregator.GetEvent<DetailedConnectionStatusEvent>().Unsubscribe(UpdateDetailedStatus);
        }
    }
}
