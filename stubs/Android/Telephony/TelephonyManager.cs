// Stand-in for Android.Telephony: the host has no cellular radio, so data is disconnected and idle.
namespace Android.Telephony
{
    public enum DataConnectionStatus
    {
        Disconnected = 0,
        Connecting = 1,
        Connected = 2,
        Suspended = 3,
        Disconnecting = 4
    }

    public enum DataActivity
    {
        None = 0,
        In = 1,
        Out = 2,
        InOut = 3,
        Dormant = 4
    }

    public class SignalStrength : Java.Lang.Object
    {
        public int Level { get; }
    }

    public class TelephonyManager : Java.Lang.Object
    {
        public SignalStrength SignalStrength => null;

        public DataConnectionStatus DataState => DataConnectionStatus.Disconnected;

        public DataActivity DataActivity => DataActivity.None;
    }
}
