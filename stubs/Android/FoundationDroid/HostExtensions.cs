// Stand-in for members of Android types that the host stand-in declares without them (Context,
// PackageManager, Build, TelephonyManager, Intent, Activity, Environment, Java.Lang.Thread), as the
// Foundation Android parts call them. They are C# extension members, so a member the host type
// gains later takes precedence over the one here. They are declared in the global namespace so
// that they are in scope in every file, as the type's own members would be.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Telephony;
using Environment = Android.OS.Environment;

public static class FoundationDroidContextExtensions
{
    private static readonly ConditionalWeakTable<Intent, IntentExtras> intentExtras = new ConditionalWeakTable<Intent, IntentExtras>();

    private class IntentExtras
    {
        public Android.Net.Uri Data;
        public ActivityFlags Flags;
    }

    /// <summary>
    /// Raised with each intent an activity is started for, so the host can show it.
    /// </summary>
    public static event EventHandler<Intent> ActivityStarted;

    extension(Context context)
    {
        public static string WindowService => "window";
        public static string ActivityService => "activity";
        public static string ConnectivityService => "connectivity";
        public static string NotificationService => "notification";
        public static string LocationService => "location";
        public static string BatteryService => "batterymanager";

        public ApplicationInfo ApplicationInfo => new ApplicationInfo();

        public ContentResolver ContentResolver => new ContentResolver();

        public AssetManager Assets => new AssetManager();

        public void StartActivity(Intent intent) => ActivityStarted?.Invoke(context, intent);

        public void StartActivity(Type activityType) => ActivityStarted?.Invoke(context, new Intent(context, activityType));

        /// <summary>
        /// The host has one storage volume: the app's external files folder on it.
        /// </summary>
        public Java.IO.File[] GetExternalFilesDirs(string type) => new[] { context.GetExternalFilesDir(type) };
    }

    extension(Intent intent)
    {
        public static string ActionCall => "android.intent.action.CALL";
        public static string ActionView => "android.intent.action.VIEW";

        public Android.Net.Uri Data => intentExtras.GetOrCreateValue(intent).Data;

        public ActivityFlags Flags => intentExtras.GetOrCreateValue(intent).Flags;

        public Intent SetData(Android.Net.Uri data)
        {
            intentExtras.GetOrCreateValue(intent).Data = data;
            return intent;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            intentExtras.GetOrCreateValue(intent).Flags |= flags;
            return intent;
        }
    }
}

public static class FoundationDroidPackageManagerExtensions
{
    extension(PackageManager packageManager)
    {
        public static string FeatureTelephony => "android.hardware.telephony";

        /// <summary>
        /// The app's label is the host setting MISAVIO_APP_LABEL.
        /// </summary>
        public string GetApplicationLabel(ApplicationInfo info) => HostSettings.Get("MISAVIO_APP_LABEL", "MisaVio");

        /// <summary>
        /// The host has no cellular radio; other features are listed in MISAVIO_FEATURES.
        /// </summary>
        public bool HasSystemFeature(string name) => Array.IndexOf(HostSettings.Get("MISAVIO_FEATURES", "").Split(','), name) >= 0;

        /// <summary>
        /// No other app is installed on the host, so no activity handles an intent.
        /// </summary>
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags) => new List<ResolveInfo>();
    }
}

public static class FoundationDroidOSExtensions
{
    extension(Build.VERSION)
    {
        public static string Release => HostSettings.Get("MISAVIO_OS_RELEASE", "11");

        public static string Sdk => ((int)Build.VERSION.SdkInt).ToString();
    }

    extension(BuildVersionCodes)
    {
        public static BuildVersionCodes Kitkat => (BuildVersionCodes)19;
        public static BuildVersionCodes JellyBeanMr2 => (BuildVersionCodes)18;
        public static BuildVersionCodes Lollipop => (BuildVersionCodes)21;
        public static BuildVersionCodes N => (BuildVersionCodes)24;
        public static BuildVersionCodes O => (BuildVersionCodes)26;
        public static BuildVersionCodes Oreo => (BuildVersionCodes)26;
    }

    extension(Environment)
    {
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(HostSettings.Folder("external"));

        /// <summary>
        /// The host's one volume is built in (emulated), never removable.
        /// </summary>
        public static bool InvokeIsExternalStorageRemovable(Java.IO.File path) => false;

        public static bool InvokeIsExternalStorageEmulated(Java.IO.File path) => true;
    }
}

namespace Android.Telephony
{
    public enum PhoneType
    {
        None = 0,
        Gsm = 1
    }
}

/// <summary>
/// The device's identity comes from MISAVIO_IMEI; the host has no phone, so the type is None.
/// </summary>
public static class FoundationDroidTelephonyExtensions
{
    extension(TelephonyManager manager)
    {
        public string Imei => HostSettings.Get("MISAVIO_IMEI", "");
        public string Meid => HostSettings.Get("MISAVIO_MEID", "");
        public string DeviceId => HostSettings.Get("MISAVIO_IMEI", "");
        public string DeviceSoftwareVersion => HostSettings.Get("MISAVIO_OS_RELEASE", "11");
        public PhoneType PhoneType => PhoneType.None;
    }
}

public static class FoundationDroidActivityExtensions
{
    /// <summary>
    /// Raised when an activity finishes, so the host can end its run.
    /// </summary>
    public static event EventHandler<Activity> Finished;

    internal static void OnFinished(Activity activity) => Finished?.Invoke(null, activity);

    extension(Activity activity)
    {
        public void FinishAndRemoveTask() => Finished?.Invoke(null, activity);
    }
}

public static class FoundationDroidManifestExtensions
{
    extension(Android.Manifest.Permission)
    {
        public static string ReadExternalStorage => "android.permission.READ_EXTERNAL_STORAGE";
    }
}

public static class FoundationDroidThreadExtensions
{
    extension(Java.Lang.Thread)
    {
        public static int ActiveCount() => System.Diagnostics.Process.GetCurrentProcess().Threads.Count;
    }
}

