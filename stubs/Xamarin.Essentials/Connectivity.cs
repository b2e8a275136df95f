// Stands in for Xamarin.Essentials.Connectivity: the network state is the setting MISAVIO_NETWORK_ACCESS
// (a NetworkAccess name, Internet when unset) and MISAVIO_CONNECTION_PROFILES (ConnectionProfile names,
// comma separated, WiFi when unset). A change of the setting made while the program runs raises ConnectivityChanged.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Where Xamarin.Essentials reads the device, every reading here comes from process environment
    /// variables, and a name that is not a member of the enum makes either property throw from
    /// Enum.Parse. CheckSettings runs on a thread-pool timer and compares each reading with
    /// lastAccess and lastProfiles under the lock, so one change of the settings raises
    /// ConnectivityChanged once.
    /// </summary>
    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet
    }

    public enum ConnectionProfile
    {
        Unknown,
        Bluetooth,
        Cellular,
        Ethernet,
        WiFi
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access, IEnumerable<ConnectionProfile> connectionProfiles)
        {
            NetworkAccess = access;
            ConnectionProfiles = connectionProfiles;
        }

        public NetworkAccess NetworkAccess { get; }

        public IEnumerable<ConnectionProfile> ConnectionProfiles { get; }
    }

    public static class Connectivity
    {
        private const string NetworkAccessSetting = "MISAVIO_NETWORK_ACCESS";
        private const string ConnectionProfilesSetting = "MISAVIO_CONNECTION_PROFILES";

        private static readonly object sync = new object();
        private static EventHandler<ConnectivityChangedEventArgs> connectivityChanged;
        private static Timer watchTimer;
        private static NetworkAccess lastAccess;
        private static string lastProfiles;

        public static NetworkAccess NetworkAccess
        {
            get
            {
                string value = Environment.GetEnvironmentVariable(NetworkAccessSetting);
                return string.IsNullOrWhiteSpace(value) ? NetworkAccess.Internet : (NetworkAccess)Enum.Parse(typeof(NetworkAccess), value.Trim(), true);
            }
        }

        public static IEnumerable<ConnectionProfile> ConnectionProfiles
        {
            get
            {
                string value = Environment.GetEnvironmentVariable(ConnectionProfilesSetting);
                if (value == null)
                {
                    // Only an unset variable gives WiFi; a variable that is set but empty splits
                    // into no profiles.
                    return new[] { ConnectionProfile.WiFi };
                }
                return value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                            .Select(p => (ConnectionProfile)Enum.Parse(typeof(ConnectionProfile), p.Trim(), true))
                            .ToArray();
            }
        }

        /// <summary>Raised when the settings change; they are looked at once a second while anyone listens.</summary>
        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged
        {
            add
            {
                lock (sync)
                {
                    if (connectivityChanged == null)
                    {
                        lastAccess = NetworkAccess;
                        lastProfiles = string.Join(",", ConnectionProfiles);
                        watchTimer = new Timer(CheckSettings, null, 1000, 1000);
                    }
                    connectivityChanged += value;
                }
            }
            remove
            {
                lock (sync)
                {
                    connectivityChanged -= value;
                    if (connectivityChanged == null)
                    {
                        watchTimer?.Dispose();
                        watchTimer = null;
                    }
                }
            }
        }

        private static void CheckSettings(object state)
        {
            EventHandler<ConnectivityChangedEventArgs> handler;
            NetworkAccess access;
            IEnumerable<ConnectionProfile> profiles;
            lock (sync)
            {
                access = NetworkAccess;
                profiles = ConnectionProfiles;
                string profileText = string.Join(",", profiles);
                if (access == lastAccess && profileText == lastProfiles)
                {
                    return;
                }
                lastAccess = access;
                lastProfiles = profileText;
                handler = connectivityChanged;
            }
            handler?.Invoke(null, new ConnectivityChangedEventArgs(access, profiles));
        }
    }
}
