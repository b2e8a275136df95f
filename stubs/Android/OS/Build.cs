// Stand-in for Android.OS.Build: manufacturer, model and API level come from host settings
// (MISAVIO_MANUFACTURER, MISAVIO_MODEL, MISAVIO_SDK_INT), so each scanner driver can be chosen.
namespace Android.OS
{
    public enum BuildVersionCodes
    {
        M = 23,
        P = 28,
        Q = 29,
        R = 30
    }

    public static class Build
    {
        public static string Manufacturer => HostSettings.Get("MISAVIO_MANUFACTURER", "Zebra Technologies");

        public static string Model => HostSettings.Get("MISAVIO_MODEL", "TC52");

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => (BuildVersionCodes)int.Parse(HostSettings.Get("MISAVIO_SDK_INT", "30"));
        }
    }
}
