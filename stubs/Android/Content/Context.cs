// Stand-in for Android.Content.Context: the app's folders lie under the host data folder
// (MISAVIO_DATA_DIR); broadcasts go to the receivers registered in this process.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content.PM;
using Android.OS;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string WifiService = "wifi";
        public const string TelephonyService = "phone";

        private static readonly List<(BroadcastReceiver Receiver, IntentFilter Filter, Context Context)> receivers =
            new List<(BroadcastReceiver, IntentFilter, Context)>();

        public virtual Context ApplicationContext => Android.App.Application.Context;

        public virtual string PackageName => HostSettings.Get("MISAVIO_PACKAGE_NAME", "com.misavio.droid");

        public virtual PackageManager PackageManager { get; } = new PackageManager();

        public virtual Java.IO.File GetExternalFilesDir(string type)
        {
            return new Java.IO.File(HostSettings.Folder(type == null ? "external" : Path.Combine("external", type)));
        }

        public virtual Java.IO.File GetDatabasePath(string name)
        {
            return new Java.IO.File(Path.Combine(HostSettings.Folder("databases"), name));
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            // Each call builds a new manager, while Android hands back the same system service
            // object for a given name.
            switch (name)
            {
                case WifiService:
                    return new Android.Net.Wifi.WifiManager();
                case TelephonyService:
                    return new Android.Telephony.TelephonyManager();
                case "activity":
                    return new Android.App.ActivityManager();
                case "connectivity":
                    return new Android.Net.ConnectivityManager();
                case "location":
                    return new Android.Locations.LocationManager();
                case "notification":
                    return new Android.App.NotificationManager();
                case "window":
                    return new Android.Views.HostWindowManager();
                case "batterymanager":
                    return new Android.OS.BatteryManager();
                default:
                    return null;
            }
        }

        /// <summary>
        /// The host grants every permission the app asks for.
        /// </summary>
        public virtual Permission CheckSelfPermission(string permission) => Permission.Granted;

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (receivers)
                receivers.Add((receiver, filter, this));
            // Always null, even where Android would return the current sticky broadcast that
            // matches the filter.
            return null;
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers)
            {
                if (receivers.RemoveAll(r => r.Receiver == receiver) == 0)
                    throw new System.ArgumentException("Receiver not registered: " + receiver);
            }
        }

        /// <summary>
        /// Delivers the intent, on the calling thread, to each receiver whose filter matches it.
        /// </summary>
        public virtual void SendBroadcast(Intent intent)
        {
            List<(BroadcastReceiver Receiver, IntentFilter Filter, Context Context)> matching;
            lock (receivers)
                matching = receivers.Where(r => r.Filter.Match(intent)).ToList();
            // Delivery is synchronous here, while Android's SendBroadcast returns at once and runs
            // OnReceive later on the main thread.
            foreach (var r in matching)
                r.Receiver.OnReceive(r.Context, intent);
        }
    }

    public class ContextWrapper : Context
    {
    }
}
