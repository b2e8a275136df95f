// Stand-in for the Android services and helpers the Foundation Core Droid part (GARVEVEX.Foundation.Core.Droid) calls:
// ActivityManager, NotificationManager, BatteryManager, ConnectivityManager, the window's display,
// Process, SystemClock, Settings actions, MediaStore, assets, Uri, Preserve and JavaSystem.
// Memory figures are the host process's own; the battery and network come from host settings
// (MISAVIO_BATTERY_LEVEL, MISAVIO_BATTERY_CHARGING, MISAVIO_NETWORK_CONNECTED); the window's
// rotation from MISAVIO_ROTATION (0, 90, 180, 270); assets are files under the "assets" folder.
using System;
using System.Collections.Generic;
using System.IO;
using Android.OS;

namespace Android.App
{
    public class ActivityManager : Java.Lang.Object
    {
        public class MemoryInfo : Java.Lang.Object
        {
            public long AvailMem { get; internal set; }
        }

        public void GetMemoryInfo(MemoryInfo outInfo)
        {
            var info = GC.GetGCMemoryInfo();
            outInfo.AvailMem = info.TotalAvailableMemoryBytes - info.MemoryLoadBytes;
        }

        /// <summary>
        /// Only the host's own process can be measured; other ids give an empty entry.
        /// </summary>
        public Debug.MemoryInfo[] GetProcessMemoryInfo(int[] pids)
        {
            var result = new Debug.MemoryInfo[pids.Length];
            for (int i = 0; i < pids.Length; i++)
            {
                result[i] = new Debug.MemoryInfo();
                // TotalPss gets the working set in kB here, so a 52,428,800-byte working set gives
                // 51200. Android reports proportional set size instead, which divides shared pages
                // among the processes that share them.
                if (pids[i] == Process.MyPid())
                    result[i].TotalPss = (int)(System.Diagnostics.Process.GetCurrentProcess().WorkingSet64 / 1024);
            }
            return result;
        }
    }

    public class NotificationManager : Java.Lang.Object
    {
        private static readonly Dictionary<int, Notification> shown = new Dictionary<int, Notification>();

        /// <summary>
        /// The notifications now shown, by id.
        /// </summary>
        public static IReadOnlyDictionary<int, Notification> Shown => shown;

        internal static void Notify(int id, Notification notification)
        {
            lock (shown)
                shown[id] = notification;
        }

        public void CancelAll()
        {
            lock (shown)
                shown.Clear();
        }
    }

    public class Notification : Java.Lang.Object
    {
    }
}

namespace Android.OS
{
    public static class Process
    {
        public static int MyPid() => Environment.ProcessId;

        /// <summary>
        /// Raised instead of ending the host when the app kills its own process.
        /// </summary>
        public static event EventHandler<int> Killed;

        public static void KillProcess(int pid) => Killed?.Invoke(null, pid);

        private static class Environment
        {
            public static int ProcessId => System.Environment.ProcessId;
        }
    }

    public static class SystemClock
    {
        public static long ElapsedRealtime() => System.Environment.TickCount64;
    }

    public static class Debug
    {
        public class MemoryInfo : Java.Lang.Object
        {
            public int TotalPss { get; internal set; }
        }
    }

    public class BatteryManager : Java.Lang.Object
    {
        public int GetIntProperty(int id) => id == BatteryPropertyCapacity ? int.Parse(HostSettings.Get("MISAVIO_BATTERY_LEVEL", "100")) : 0;

        public bool IsCharging => bool.Parse(HostSettings.Get("MISAVIO_BATTERY_CHARGING", "true"));

        public const int BatteryPropertyCapacity = 4;
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private readonly string text;

        private Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public string Scheme => text.Contains(":") ? text.Substring(0, text.IndexOf(':')) : null;

        public override string ToString() => text;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected { get; internal set; }
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo =>
            bool.Parse(HostSettings.Get("MISAVIO_NETWORK_CONNECTED", "true")) ? new NetworkInfo { IsConnected = true } : null;
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionDateSettings = "android.settings.DATE_SETTINGS";
        public const string ActionBluetoothSettings = "android.settings.BLUETOOTH_SETTINGS";
        public const string ActionNfcSettings = "android.settings.NFC_SETTINGS";
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
    }

    /// <summary>
    /// The host keeps no media store: a query over it finds no rows.
    /// </summary>
    public static class MediaStore
    {
        public static class Images
        {
            public static class Media
            {
                public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse("content://media/external/images/media");

                public static class InterfaceConsts
                {
                    public const string Id = "_id";
                    public const string Data = "_data";
                }
            }
        }

        public static class Files
        {
            public static class FileColumns
            {
                public const string Data = "_data";
            }
        }
    }
}

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000
    }

    public class ContentResolver : Java.Lang.Object
    {
        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            // Every uri, selection and sort order is ignored, and the result is always an empty
            // cursor with the projection's columns. Android would query the provider behind the
            // uri.
            return new EmptyCursor(projection);
        }

        private class EmptyCursor : Android.Database.ICursor
        {
            private readonly string[] columns;

            public EmptyCursor(string[] columns)
            {
                this.columns = columns ?? new string[0];
            }

            public int Count => 0;
            public bool IsClosed { get; private set; }
            public bool MoveToNext() => false;
            /// <summary>
            /// Names must match exactly here; Android's AbstractCursor compares column names
            /// ignoring case, as RowCursor does.
            /// </summary>
            public int GetColumnIndex(string columnName) => Array.IndexOf(columns, columnName);
            /// <summary>
            /// Reading a column throws InvalidOperationException here; Android throws
            /// CursorIndexOutOfBoundsException when a cursor has no current row.
            /// </summary>
            public int GetInt(int columnIndex) => throw new InvalidOperationException("No row");
            public long GetLong(int columnIndex) => throw new InvalidOperationException("No row");
            public string GetString(int columnIndex) => throw new InvalidOperationException("No row");
            public void Close() => IsClosed = true;
            public void Dispose() => Close();
        }
    }
}

namespace Android.Content.Res
{
    /// <summary>
    /// The app's assets are the files in the "assets" folder under the host data folder.
    /// </summary>
    public class AssetManager : Java.Lang.Object
    {
        public System.IO.Stream Open(string fileName) => File.OpenRead(Path.Combine(HostSettings.Folder("assets"), fileName));
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum PackageInfoFlags
    {
        MatchDefaultOnly = 0x10000
    }

    public class ApplicationInfo : Java.Lang.Object
    {
    }

    public class ResolveInfo : Java.Lang.Object
    {
    }
}

namespace Android.Views
{
    public enum SurfaceOrientation
    {
        Rotation0 = 0,
        Rotation90 = 1,
        Rotation180 = 2,
        Rotation270 = 3
    }

    public class Display : Java.Lang.Object
    {
        public SurfaceOrientation Rotation => (SurfaceOrientation)(int.Parse(HostSettings.Get("MISAVIO_ROTATION", "0")) / 90);
    }

    public interface IWindowManager : Android.Runtime.IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    public class HostWindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }
}

namespace Android.Telephony.Gsm
{
    public class GsmCellLocation : Java.Lang.Object
    {
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }
    }
}

namespace Java.Lang
{
    public static class JavaSystem
    {
        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }
}
