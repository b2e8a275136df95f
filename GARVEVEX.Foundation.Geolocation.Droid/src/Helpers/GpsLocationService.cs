/*
 * Runs as an Android service that produces positions for bound clients. It uses the fused provider
 * when Google Play services are available, and otherwise every enabled fine-accuracy
 * LocationManager provider plus a satellite listener. The binder returned by OnBind lets a client
 * reach the instance and call StartLocationUpdates, which picks the source and sets IsListening;
 * until then OnLocationChanged drops fixes. Each accepted fix is wrapped in an
 * ExtendedAndroidLocation with an optional satellite count and raised as PositionChanged on the
 * thread pool. OnDestroy stops the fused client or the satellite listener and removes provider
 * updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Common;
using Android.Gms.Location;
using Android.Locations;
using Android.OS;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Geolocation.Droid.Events;
using GARVEVEX.Foundation.Geolocation.Droid.Utils;

namespace GARVEVEX.Foundation.Geolocation.Droid.Helpers
{
    [Service(Label = "GPS location service", ForegroundServiceType = ForegroundService.Location)]
    public class GpsLocationService : Service, ILocationListener, GpsStatus.IListener
    {
        /// <summary>
        /// Minimum time between updates requested from each LocationManager provider.
        /// </summary>
        internal static readonly int GPS_MIN_DELAY_MSECS = 3000;
        /// <summary>
        /// Window in milliseconds within which a fix from another provider counts as simultaneous;
        /// it is also passed as the fused fastest interval.
        /// </summary>
        internal static readonly int GPS_PROVIDER_DELAY_TOLERANCE_MSECS = 2000;
        internal static readonly int GPS_SAT_COUNT_MIN_DELAY_MSECS = 3000;
        /// <summary>
        /// 3000 ms expressed in 100-nanosecond ticks, that is 30,000,000, for comparison with
        /// DateTime.Ticks.
        /// </summary>
        internal static readonly long GPS_SAT_COUNT_MIN_DELAY_TICKS = TimeSpan.FromMilliseconds(GPS_SAT_COUNT_MIN_DELAY_MSECS).Ticks;
        private static readonly int GPS_MIN_DISTANCE_METERS = 0;
        private static readonly int GPS_PRIORITY = 100;

        /// <summary>
        /// Static, so the per-provider last fixes are shared by every instance; it is keyed by
        /// provider name and reset by ListenToProviders.
        /// </summary>
        private static Dictionary<string, Android.Locations.Location> providersLastLocation;
        private FusedLocationProvider FusedLocation;
        private readonly ISatelliteListener satelliteListener;
        private IBinder binder;

        public bool IsGooglePlayServiceActive { get; private set; }

        public PrefixLoggerProxy Logger { get; }

        private readonly object positionSync = new object();

        /// <summary>
        /// Both satellite listeners register through this manager.
        /// </summary>
        internal LocationManager LocMgr = Application.Context.GetSystemService("location") as LocationManager;

        public GpsLocationService()
        {
            Logger = new PrefixLoggerProxy(GetType().Name);

            // GnssStatus callbacks exist from Android 7.0 (API 24), so older devices fall back to
            // the deprecated GpsStatus listener.
            if (global::Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.N) {
                Logger.Information("Using GnssSatelliteListener");
                satelliteListener = new GnssSatelliteListener(this, Logger);
            } else {
#pragma warning disable 618
                Logger.Information("Using old GpsSatelliteListener");
                satelliteListener = new GpsSatelliteListener(this, Logger);
#pragma warning restore 618
            }
        }

        public bool IsListening { get; private set; }

        public double DesiredAccuracy { get; set; }

        public bool SupportsHeading => false;

        private bool GooglePlayServiceAvailable()
        {
            return GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(Application.Context) == ConnectionResult.Success;
        }

        internal event EventHandler<LocationEventArgs> PositionChanged;

        public event EventHandler<ProviderDisabledEventArgs> ProviderDisabled;

        public event EventHandler<ProviderEnabledEventArgs> ProviderEnabled;

        public override void OnCreate()
        {
            base.OnCreate();
            Logger.Debug("OnCreate");
        }

        // This gets called when StartService is called in our App class
        [Obsolete("deprecated in base class")]
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            Logger.Information("Started");

            // The service enters the foreground only when the application has supplied a
            // notification factory.
            if (GeolocationUtils.CreateOnStartNotification != null) {
                var notification = GeolocationUtils.CreateOnStartNotification(this);
                StartForeground(64, notification);
            }

            // This tells Android not to restart the service if it is killed to reclaim resources.
            return StartCommandResult.NotSticky;
        }

        // This gets called once, the first time any client bind to the Service and returns an instance of the LocationServiceBinder.
        // All future clients will reuse the same instance of the binder.
        public override IBinder OnBind(Intent intent)
        {
            Logger.Debug("Client now bound to service");
            binder ??= new LocationServiceBinder(this);

            return binder;
        }

        /// <summary>
        /// Async void: exceptions thrown after the await cannot be caught by the caller, and
        /// with the GPS provider enabled IsListening is set only after the first satellite status
        /// arrives.
        /// </summary>
        public async void StartLocationUpdates()
        {
            Logger.Debug("StartLocationUpdates");

            // The choice is made on each call and stored in IsGooglePlayServiceActive, which
            // OnLocationChanged and OnDestroy later branch on.
            if (GooglePlayServiceAvailable()) {
                Logger.Information("Google play services is installed & enabled");
                FusedLocation = new FusedLocationProvider();
                FusedLocation.LocationChange += FusedLocationManager_LocationChange;
                // The fused request uses a 3000 ms interval, a 2000 ms fastest interval and no
                // minimum distance.
                FusedLocation.Start(GPS_PRIORITY, GPS_SAT_COUNT_MIN_DELAY_MSECS,
                                    GPS_PROVIDER_DELAY_TOLERANCE_MSECS,
                                    GPS_MIN_DISTANCE_METERS);

                IsGooglePlayServiceActive = true;
            } else {
                IsGooglePlayServiceActive = false;
                ListenToProviders();
                Logger.Information("Register listener " + satelliteListener.GetType().Name);
                satelliteListener.RegisterListener();
                // Awaits the first satellite status so a count is available before updates are
                // reported; without the GPS provider no satellite status arrives.
                if (LocMgr.IsProviderEnabled(LocationManager.GpsProvider)) await satelliteListener.GetNumOfSatellitesInUse();
            }

            IsListening = true;
            Logger.Debug("Now sending location updates");
        }

        private void FusedLocationManager_LocationChange(object sender, LocationResult e)
        {
            // A result may carry several fixes; only the last one is passed on. An empty or null
            // list yields null, which OnLocationChanged ignores.
            OnLocationChanged(e.Locations?.LastOrDefault());
        }

        private void ListenToProviders()
        {
            Logger.Information("Listen to providers");

            // Clearing rather than adding keeps the map to the providers enabled right now, since
            // this also runs on every provider enable or disable.
            if (providersLastLocation == null) {
                providersLastLocation = new Dictionary<string, Android.Locations.Location>();
            } else {
                providersLastLocation.Clear();
            }

            var locationCriteria = new Criteria {
                Accuracy = Accuracy.Fine,
                PowerRequirement = Power.NoRequirement
            };

            var allProviders = LocMgr.GetProviders(locationCriteria, enabledOnly: true);
            foreach (var provider in allProviders) {
                // Every matching provider reports to this service with a 3000 ms minimum interval
                // and no minimum distance; each key starts with a null fix.
                LocMgr.RequestLocationUpdates(provider, GPS_MIN_DELAY_MSECS, GPS_MIN_DISTANCE_METERS, this);
                providersLastLocation.Add(provider, null);
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            Logger.Information("Terminated");
            FusedLocation?.Stop();
            // The satellite listener was only registered on the LocationManager path.
            if (!IsGooglePlayServiceActive) {
                Logger.Information("Unregister listener " + satelliteListener.GetType().Name);
                satelliteListener.UnregisterListener();
            }

            LocMgr.RemoveUpdates(this);
        }

        public async void OnLocationChanged(Android.Locations.Location location)
        {
            // Fixes that arrive before StartLocationUpdates finishes are dropped.
            if (location == null || !IsListening) {
                return;
            }
            if (!IsGooglePlayServiceActive) {
                // The indexer adds the provider when it is missing, so a provider cleared by a
                // rescan is re-added by its next fix.
                providersLastLocation[location.Provider] = location;

                Logger.Debug("OnLocationChanged method called, " + location.Provider);

                // A fix is dropped when another provider's stored fix has an accuracy radius no
                // larger than its own and a time at most 2000 ms earlier. Example: a network fix
                // with 25 m at time 10,000 against a GPS fix with 8 m at 9,000 gives 25 >= 8 and
                // 1,000 <= 2000, so it is dropped. When the stored fix is newer, the difference is
                // negative and still within the window.
                if (providersLastLocation.Count > 1) {
                    foreach (var item in providersLastLocation) {
                        if (!item.Key.Equals(location.Provider)
                            && item.Value != null
                            && location.Accuracy >= item.Value.Accuracy
                            && location.Time - item.Value.Time <= GPS_PROVIDER_DELAY_TOLERANCE_MSECS) {
                            Logger.Debug("provider " + item.Key + " has better results than " + location.Provider);
                            return;
                        }
                    }
                }
            } else {
                Logger.Debug("OnLocationChanged method called, FusedLocationProvider");
            }

            var lockTaken = false;
            try {
                Monitor.Enter(positionSync, ref lockTaken);

                // Copies the Android fix into the subclass so a satellite count can be attached.
                var extLocation = new ExtendedAndroidLocation(location);

                // some additional non-standard location data
                if (!IsGooglePlayServiceActive) {
                    // Waits for the next satellite update so the count reflects this fix; a
                    // network fix takes no count, so it does not wait.
                    if (location.Provider != LocationManager.NetworkProvider) await satelliteListener.GetNumOfSatellitesInUse();

                    // networks don't provide sat count, use a fixed value instead
                    extLocation.SatellitesCount = (location.Provider == LocationManager.NetworkProvider)
                                                      ? 3
                                                      : satelliteListener.SatelliteCount;
                } else {
                    // The fused path has no satellite count, so consumers receive null.
                    extLocation.SatellitesCount = null;
                }

                // Raised on the thread pool so subscribers do not block this method.
                Task.Run(() => PositionChanged?.Invoke(this, new LocationEventArgs(extLocation)));
            } finally {
                if (lockTaken) Monitor.Exit(positionSync);
            }
        }

        public void OnProviderDisabled(string provider)
        {
            // Rescans so the provider map and registrations follow the new set of enabled
            // providers.
            ListenToProviders();
            Task.Run(() => ProviderDisabled?.Invoke(this, new ProviderDisabledEventArgs(provider)));
        }

        public void OnProviderEnabled(string provider)
        {
            ListenToProviders();
            Task.Run(() => ProviderEnabled?.Invoke(this, new ProviderEnabledEventArgs(provider)));
        }

        public void OnStatusChanged(string provider, Availability status, Bundle extras) { }

        /// <summary>
        /// GpsSatelliteListener registers this service itself as the GpsStatus listener, so status
        /// events arrive here and are forwarded.
        /// </summary>
        public void OnGpsStatusChanged(GpsEvent e)
        {
            satelliteListener.OnGpsStatusChanged(e);
        }
    }
}
