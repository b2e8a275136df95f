// Stand-in for Android.Content.PM: permission results, configuration changes and the package
// manager (the version comes from the host setting MISAVIO_VERSION_NAME).
using System;
using Android.OS;

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            return new PackageInfo { VersionName = HostSettings.Get("MISAVIO_VERSION_NAME", "1.0") };
        }
    }
}
