// Stand-in for Android.Locations, Google Play location services (Android.Gms.Location,
// Android.Gms.Common) and Android.App.Service with its binding, as the Foundation geolocation
// part (GARVEVEX.Foundation.Geolocation.Droid) calls them. Positions come from the host: HostLocation.Report hands a fix to every
// fused-location callback and location listener registered, after a satellite status
// (MISAVIO_GPS_SATELLITES satellites in fix, default 8). Google Play services count as present
// unless MISAVIO_GOOGLE_PLAY is "false". Services run in-process: StartService creates the
// service and calls OnCreate/OnStartCommand, BindService hands its OnBind binder to the connection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public Location(string provider)
        {
            Provider = provider;
        }

        public Location(Location l)
        {
            Provider = l.Provider;
            Latitude = l.Latitude;
            Longitude = l.Longitude;
            Altitude = l.Altitude;
            HasAltitude = l.HasAltitude;
            Accuracy = l.Accuracy;
            HasAccuracy = l.HasAccuracy;
            VerticalAccuracyMeters = l.VerticalAccuracyMeters;
            HasVerticalAccuracy = l.HasVerticalAccuracy;
            Bearing = l.Bearing;
            HasBearing = l.HasBearing;
            Speed = l.Speed;
            HasSpeed = l.HasSpeed;
            Time = l.Time;
            IsFromMockProvider = l.IsFromMockProvider;
        }

        public string Provider { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public bool HasAltitude { get; set; }
        public float Accuracy { get; set; }
        public bool HasAccuracy { get; set; }
        public float VerticalAccuracyMeters { get; set; }
        public bool HasVerticalAccuracy { get; set; }
        public float Bearing { get; set; }
        public bool HasBearing { get; set; }
        public float Speed { get; set; }
        public bool HasSpeed { get; set; }
        /// <summary>Milliseconds since 1970-01-01 UTC.</summary>
        public long Time { get; set; }
        public bool IsFromMockProvider { get; set; }
    }

    public enum Accuracy
    {
        NoRequirement = 0,
        Fine = 1,
        Coarse = 2
    }

    public enum Power
    {
        NoRequirement = 0,
        Low = 1,
        Medium = 2,
        High = 3
    }

    public enum Availability
    {
        OutOfService = 0,
        TemporarilyUnavailable = 1,
        Available = 2
    }

    public enum GpsEvent
    {
        Started = 1,
        Stopped = 2,
        FirstFix = 3,
        SatelliteStatus = 4
    }

    public class Criteria : Java.Lang.Object
    {
        public Accuracy Accuracy { get; set; }
        public Power PowerRequirement { get; set; }
    }

    public class ProviderDisabledEventArgs : EventArgs
    {
        public ProviderDisabledEventArgs(string provider)
        {
            Provider = provider;
        }

        public string Provider { get; }
    }

    public class ProviderEnabledEventArgs : EventArgs
    {
        public ProviderEnabledEventArgs(string provider)
        {
            Provider = provider;
        }

        public string Provider { get; }
    }

    public interface ILocationListener : Android.Runtime.IJavaObject
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    public class GpsSatellite : Java.Lang.Object
    {
        private readonly bool usedInFix;

        internal GpsSatellite(bool usedInFix)
        {
            this.usedInFix = usedInFix;
        }

        public bool UsedInFix() => usedInFix;
    }

    public class GpsStatus : Java.Lang.Object
    {
        public interface IListener : Android.Runtime.IJavaObject
        {
            void OnGpsStatusChanged(GpsEvent e);
        }

        internal GpsStatus(int satellitesInFix)
        {
            Satellites = new Java.Util.HostIterable(Enumerable.Range(0, satellitesInFix).Select(i => (Java.Lang.Object)new GpsSatellite(true)).ToList());
        }

        public Java.Util.HostIterable Satellites { get; }
    }

    public class GnssStatus : Java.Lang.Object
    {
        internal GnssStatus(int satellitesInFix)
        {
            SatelliteCount = satellitesInFix;
        }

        public int SatelliteCount { get; }

        /// <summary>
        /// Every index below the count reports used in fix, where Android reports each satellite's
        /// own state.
        /// </summary>
        public bool UsedInFix(int satelliteIndex) => satelliteIndex < SatelliteCount;

        public abstract class Callback : Java.Lang.Object
        {
            public virtual void OnSatelliteStatusChanged(GnssStatus status)
            {
            }
        }
    }

    /// <summary>
    /// One provider, "gps", enabled unless MISAVIO_GPS_ENABLED is "false".
    /// </summary>
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        internal static readonly List<(string Provider, ILocationListener Listener)> listeners = new List<(string, ILocationListener)>();
        internal static readonly List<GnssStatus.Callback> gnssCallbacks = new List<GnssStatus.Callback>();
        internal static readonly List<GpsStatus.IListener> gpsStatusListeners = new List<GpsStatus.IListener>();

        public bool IsProviderEnabled(string provider) => provider == GpsProvider && HostSettings.Get("MISAVIO_GPS_ENABLED", "true") != "false";

        /// <summary>
        /// The criteria are not read, where Android keeps only the providers that meet their
        /// accuracy and power; the network provider is never listed.
        /// </summary>
        public IList<string> GetProviders(Criteria criteria, bool enabledOnly) =>
            new[] { GpsProvider }.Where(p => !enabledOnly || IsProviderEnabled(p)).ToList();

        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            // minTime and minDistance are not read, so every reported fix reaches the listener.
            // Registering a listener twice adds it twice, where Android replaces its earlier
            // request.
            lock (listeners)
                listeners.Add((provider, listener));
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            lock (listeners)
                listeners.RemoveAll(l => l.Listener == listener);
        }

        public bool RegisterGnssStatusCallback(GnssStatus.Callback callback)
        {
            lock (gnssCallbacks)
                gnssCallbacks.Add(callback);
            return true;
        }

        public void UnregisterGnssStatusCallback(GnssStatus.Callback callback)
        {
            lock (gnssCallbacks)
                gnssCallbacks.Remove(callback);
        }

        public bool AddGpsStatusListener(GpsStatus.IListener listener)
        {
            lock (gpsStatusListeners)
                gpsStatusListeners.Add(listener);
            return true;
        }

        public void RemoveGpsStatusListener(GpsStatus.IListener listener)
        {
            lock (gpsStatusListeners)
                gpsStatusListeners.Remove(listener);
        }

        /// <summary>
        /// The status passed in is neither reused nor filled, where Android fills it when it is not
        /// null. A new one is built on each call.
        /// </summary>
        public GpsStatus GetGpsStatus(GpsStatus status) => new GpsStatus(Android.Gms.Location.HostLocation.SatellitesInFix);
    }
}

namespace Java.Util
{
    public interface IIterator
    {
        bool HasNext { get; }
        Java.Lang.Object Next();
    }

    /// <summary>
    /// A Java collection the host hands out, read through its iterator.
    /// </summary>
    public class HostIterable : Java.Lang.Object
    {
        private readonly IList<Java.Lang.Object> items;

        public HostIterable(IList<Java.Lang.Object> items)
        {
            this.items = items;
        }

        public IIterator Iterator() => new HostIterator(items);

        private class HostIterator : IIterator
        {
            private readonly IList<Java.Lang.Object> items;
            private int next;

            public HostIterator(IList<Java.Lang.Object> items)
            {
                this.items = items;
            }

            public bool HasNext => next < items.Count;

            public Java.Lang.Object Next() => items[next++];
        }
    }
}

namespace Android.Gms.Common
{
    public enum ConnectionResult
    {
        Success = 0,
        ServiceMissing = 1
    }

    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        public ConnectionResult IsGooglePlayServicesAvailable(Context context) =>
            HostSettings.Get("MISAVIO_GOOGLE_PLAY", "true") == "false" ? ConnectionResult.ServiceMissing : ConnectionResult.Success;
    }
}

namespace Android.Gms.Location
{
    public class LocationResult : Java.Lang.Object
    {
        internal LocationResult(IList<Android.Locations.Location> locations)
        {
            Locations = locations;
        }

        public IList<Android.Locations.Location> Locations { get; }
    }

    public abstract class LocationCallback : Java.Lang.Object
    {
        public virtual void OnLocationResult(LocationResult result)
        {
        }
    }

    public class LocationRequest : Java.Lang.Object
    {
        public int Priority { get; private set; }
        public long Interval { get; private set; }
        public long FastestInterval { get; private set; }
        public float SmallestDisplacement { get; private set; }

        public LocationRequest SetPriority(int priority) { Priority = priority; return this; }
        public LocationRequest SetInterval(long millis) { Interval = millis; return this; }
        public LocationRequest SetFastestInterval(long millis) { FastestInterval = millis; return this; }
        public LocationRequest SetSmallestDisplacement(float meters) { SmallestDisplacement = meters; return this; }
    }

    public class FusedLocationProviderClient : Java.Lang.Object
    {
        internal static readonly List<LocationCallback> callbacks = new List<LocationCallback>();

        public Task RequestLocationUpdatesAsync(LocationRequest request, LocationCallback callback, Looper looper)
        {
            // The request's priority and intervals and the looper are not read, so every reported
            // fix reaches the callback on the reporting thread. A callback registered twice is
            // called twice, where Android replaces the earlier request.
            lock (callbacks)
                callbacks.Add(callback);
            return Task.CompletedTask;
        }

        public Task RemoveLocationUpdatesAsync(LocationCallback callback)
        {
            lock (callbacks)
                callbacks.Remove(callback);
            return Task.CompletedTask;
        }
    }

    public static class LocationServices
    {
        public static FusedLocationProviderClient GetFusedLocationProviderClient(Context context) => new FusedLocationProviderClient();
    }

    /// <summary>
    /// The host's entry for positions: what a GPS receiver would report.
    /// </summary>
    public static class HostLocation
    {
        internal static int SatellitesInFix => int.Parse(HostSettings.Get("MISAVIO_GPS_SATELLITES", "8"));

        /// <summary>
        /// Reports a fix: the satellite status first, then the position to the fused-location
        /// callbacks and to the listeners of the fix's provider.
        /// </summary>
        public static void Report(Android.Locations.Location location)
        {
            var status = new Android.Locations.GnssStatus(SatellitesInFix);
            foreach (var callback in Snapshot(Android.Locations.LocationManager.gnssCallbacks))
                callback.OnSatelliteStatusChanged(status);
            foreach (var listener in Snapshot(Android.Locations.LocationManager.gpsStatusListeners))
                listener.OnGpsStatusChanged(Android.Locations.GpsEvent.SatelliteStatus);
            var result = new LocationResult(new List<Android.Locations.Location> { location });
            foreach (var callback in Snapshot(FusedLocationProviderClient.callbacks))
                callback.OnLocationResult(result);
            foreach (var l in Snapshot(Android.Locations.LocationManager.listeners))
            {
                if (l.Provider == location.Provider)
                    l.Listener.OnLocationChanged(location);
            }
        }

        private static List<T> Snapshot<T>(List<T> list)
        {
            lock (list)
                return list.ToList();
        }
    }
}

namespace Android.App
{
    [Flags]
    public enum ForegroundService
    {
        Location = 8
    }

    public enum StartCommandResult
    {
        StickyCompatibility = 0,
        Sticky = 1,
        NotSticky = 2
    }

    [Flags]
    public enum StartCommandFlags
    {
        Redelivery = 1,
        Retry = 2
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Label { get; set; }
        public ForegroundService ForegroundServiceType { get; set; }
    }

    public abstract class Service : ContextWrapper
    {
        internal readonly List<IServiceConnection> connections = new List<IServiceConnection>();
        internal bool stopRequested;
        internal bool destroyed;

        public virtual void OnCreate()
        {
        }

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;

        public abstract IBinder OnBind(Intent intent);

        public virtual void OnDestroy()
        {
        }

        public Notification ForegroundNotification { get; private set; }

        public void StartForeground(int id, Notification notification)
        {
            ForegroundNotification = notification;
            NotificationManager.Notify(id, notification);
        }

        public void StopForeground(bool removeNotification)
        {
            if (removeNotification)
                ForegroundNotification = null;
        }

        /// <summary>
        /// As on Android: the service is destroyed once stopped and no client is bound.
        /// </summary>
        public void StopSelf()
        {
            stopRequested = true;
            ServiceHost.DestroyIfDone(this);
        }
    }
}

namespace Android.Content
{
    [Flags]
    public enum Bind
    {
        AutoCreate = 1
    }

    public interface IServiceConnection : Android.Runtime.IJavaObject
    {
        void OnServiceConnected(ComponentName name, IBinder service);
        void OnServiceDisconnected(ComponentName name);
    }

    /// <summary>
    /// Runs the app's services in-process, one instance per service class.
    /// </summary>
    public static class ServiceHost
    {
        private static readonly ConditionalWeakTable<Intent, Type> components = new ConditionalWeakTable<Intent, Type>();
        private static readonly Dictionary<Type, Service> running = new Dictionary<Type, Service>();
        private static int startId;

        /// <summary>
        /// Names the class an explicit intent is for (the Intent(Context, Type) constructor).
        /// </summary>
        public static void SetComponent(Intent intent, Type type) => components.AddOrUpdate(intent, type);

        private static Service GetOrCreate(Intent intent)
        {
            if (!components.TryGetValue(intent, out Type type))
                throw new ArgumentException("Intent names no service class");
            lock (running)
            {
                if (running.TryGetValue(type, out Service service))
                    return service;
                service = (Service)Activator.CreateInstance(type);
                running[type] = service;
                service.OnCreate();
                return service;
            }
        }

        internal static void DestroyIfDone(Service service)
        {
            lock (running)
            {
                // A service that was only bound and never started keeps stopRequested false, so it
                // is not destroyed when its last client unbinds, where Android destroys it.
                if (!service.stopRequested || service.connections.Count > 0 || service.destroyed)
                    return;
                service.destroyed = true;
                running.Remove(service.GetType());
            }
            service.OnDestroy();
        }

        public static ComponentName StartService(Intent intent)
        {
            var service = GetOrCreate(intent);
            service.stopRequested = false;
            service.OnStartCommand(intent, 0, ++startId);
            // Returns null, where Android returns the started service's component name.
            return null;
        }

        public static bool BindService(Intent intent, IServiceConnection connection, Bind flags)
        {
            // The flags are not read, so the service is created even without AutoCreate, where
            // Android would not create it.
            var service = GetOrCreate(intent);
            // OnBind runs on every bind, where Android calls it once and hands the same binder to
            // later clients. The connection is then told synchronously and with a null name.
            var binder = service.OnBind(intent);
            lock (running)
                service.connections.Add(connection);
            connection.OnServiceConnected(null, binder);
            return true;
        }

        public static void UnbindService(IServiceConnection connection)
        {
            Service service;
            lock (running)
            {
                service = running.Values.FirstOrDefault(s => s.connections.Remove(connection));
            }
            if (service == null)
                throw new ArgumentException("Service not registered: " + connection);
            DestroyIfDone(service);
        }
    }
}

public static class FoundationDroidServiceExtensions
{
    extension(Context context)
    {
        public ComponentName StartService(Intent service) => ServiceHost.StartService(service);

        public bool BindService(Intent service, IServiceConnection conn, Bind flags) => ServiceHost.BindService(service, conn, flags);

        public void UnbindService(IServiceConnection conn) => ServiceHost.UnbindService(conn);
    }
}

public static class FoundationDroidLogExtensions
{
    extension(Android.Util.Log)
    {
        public static int Debug(string tag, string msg)
        {
            System.Console.Error.WriteLine("D/" + tag + ": " + msg);
            // Always 0, where Android returns the number of bytes written.
            return 0;
        }
    }
}
