// Stand-in for Android.Net.Wifi: the host reports a Wi-Fi link only when MISAVIO_WIFI_RSSI is
// set (its signal in dBm; MISAVIO_WIFI_LINK_SPEED in Mbps, default 72): Wi-Fi is then on and connected.
using Android.OS;

namespace Android.Net.Wifi
{
    public enum SupplicantState
    {
        Disconnected,
        Completed
    }

    public class WifiInfo : Java.Lang.Object
    {
        public SupplicantState SupplicantState { get; internal set; }

        public int Rssi { get; internal set; }

        public int LinkSpeed { get; internal set; }
    }

    public class WifiManager : Java.Lang.Object
    {
        private const int MinRssi = -100;
        private const int MaxRssi = -55;

        public bool IsWifiEnabled => HostSettings.Get("MISAVIO_WIFI_RSSI", null) != null;

        public WifiInfo ConnectionInfo
        {
            get
            {
                string rssi = HostSettings.Get("MISAVIO_WIFI_RSSI", null);
                if (rssi == null)
                    return null;
                return new WifiInfo { SupplicantState = SupplicantState.Completed, Rssi = int.Parse(rssi), LinkSpeed = int.Parse(HostSettings.Get("MISAVIO_WIFI_LINK_SPEED", "72")) };
            }
        }

        public int MaxSignalLevel => 4;

        public int CalculateSignalLevel(int rssi) => CalculateSignalLevel(rssi, MaxSignalLevel + 1);

        /// <summary>
        /// As Android computes it: the RSSI spread evenly over numLevels levels between -100 and
        /// -55 dBm.
        /// </summary>
        public static int CalculateSignalLevel(int rssi, int numLevels)
        {
            if (rssi <= MinRssi)
                return 0;
            if (rssi >= MaxRssi)
                return numLevels - 1;
            float inputRange = MaxRssi - MinRssi;
            float outputRange = numLevels - 1;
            return (int)((rssi - MinRssi) * outputRange / inputRange);
        }
    }
}
