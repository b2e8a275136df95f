/*
 * Implements the platform GPS listener by starting and binding GpsLocationService and turning its
 * events into ExtendedLocation updates and GPS enable or disable notifications. Starting is queued
 * on the thread pool, while stopping runs synchronously. Both take serviceLock, and a counter lets
 * a later start or stop cancel a start still waiting in the queue. Once bound, the connection's
 * ServiceConnected handler subscribes to the service's position and provider events, and the
 * connection then calls StartLocationUpdates. IsListening reports whether a start succeeded, not
 * whether the service is connected.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using GARVEVEX.Foundation.Core.Attributes;
using GARVEVEX.Foundation.Geolocation.Droid.Events;
using GARVEVEX.Foundation.Geolocation.Droid.Helpers;
using GARVEVEX.Foundation.Geolocation.Models;
using GARVEVEX.Foundation.Geolocation.Services;

namespace GARVEVEX.Foundation.Geolocation.Droid.Services
{
    public partial class AndroidGpsListener : AbstractGpsListener
    {
        private LocationServiceConnection locationServiceConnection;
        private bool isServiceStarted;
        /// <summary>
        /// Serialises starting and stopping; a queued start only runs if no later start or stop
        /// request has been made.
        /// </summary>
        private readonly object serviceLock = new object();
        /// <summary>
        /// Incremented by every start and stop; a start proceeds only if the value it captured is
        /// still current. Example: two starts queue with ids 1 and 2; the first task sees 1 against
        /// 2 and returns, and the second starts the service.
        /// </summary>
        private int startRequestId;

        [Preserve]
        public AndroidGpsListener()
        {
        }

        /// <summary>
        /// Location service instance
        /// </summary>
        public GpsLocationService GpsLocationService => locationServiceConnection?.Binder?.Service;

        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <inheritdoc />
        protected override void StartListening()
        {
            StartLocationService();
        }

        /// <inheritdoc />
        protected override void StopListening()
        {
            StopLocationService();
        }

        /// <inheritdoc />
        public override bool IsListening => isServiceStarted;

        /// <summary>
        /// Converts the service's extended Android location into the platform model and reports it
        /// through the base class.
        /// </summary>
        private void PositionChanged(object sender, LocationEventArgs e)
        {
            LocationUpdated(ToLocation(e?.Location));
        }

        /// <summary>
        /// Only the GPS provider's state is reported; network and other providers are ignored.
        /// </summary>
        private void OnProviderDisabled(object sender, ProviderDisabledEventArgs e)
        {
            if (e.Provider == LocationManager.GpsProvider) NotifyGpsDisabled();
        }

        /// <inheritdoc/>
        public void OnProviderEnabled(object sender, ProviderEnabledEventArgs e)
        {
            if (e.Provider == LocationManager.GpsProvider) NotifyGpsEnabled();
        }

        /// <summary>
        /// 将 位置数据映射到ExtendedLocation
        /// </summary>
        /// <param name="location">扩展Android位置</param>
        /// <returns>ExtendedLocation</returns>
        internal ExtendedLocation ToLocation(ExtendedAndroidLocation location)
        {
            // Optional readings map to null when the Android fix lacks them. Vertical accuracy
            // needs API 26 and the mock flag needs API 18, so older devices get null and false.
            var loc = new ExtendedLocation {
                Latitude = location.Latitude,
                Longitude = location.Longitude,
                Altitude = location.HasAltitude ? location.Altitude : (double?)null,
                Timestamp = GetTimestamp(location).ToUniversalTime(),
                Accuracy = location.HasAccuracy ? location.Accuracy : (float?)null,
                VerticalAccuracy = global::Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.O && location.HasVerticalAccuracy ? location.VerticalAccuracyMeters : (float?)null,
                Course = location.HasBearing ? location.Bearing : (float?)null,
                Speed = location.HasSpeed ? location.Speed : (float?)null,
                IsFromMockProvider = global::Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr2 && location.IsFromMockProvider,
                SatellitesCount = location.SatellitesCount
            };

            return loc;
        }

        /// <summary>
        /// Starts the location service.
        /// </summary>
        public void StartLocationService()
        {
            // The id is taken before queueing, so the order of calls, not the order in which tasks
            // run, decides which start wins.
            var requestId = Interlocked.Increment(ref startRequestId);
            Task.Run(() => { lock (serviceLock) {
                if (isServiceStarted || requestId != Volatile.Read(ref startRequestId)) return;

                Logger.Information("Starting service...");

                try {
                    var intent = new Intent(Application.Context, typeof(GpsLocationService));

                    Application.Context.StartService(intent);

                    // The connection and its handlers are created once and reused across restarts,
                    // so they are not attached twice to the connection.
                    if (locationServiceConnection == null) {
                        locationServiceConnection = new LocationServiceConnection(null);

                        // Subscribes to the service's events when the binder arrives, which is
                        // before StartLocationUpdates is called.
                        locationServiceConnection.ServiceConnected += (object s, Core.Droid.Events.ServiceConnectionEventArgs e) => {
                            if (e.Binder is LocationServiceBinder locationServiceBinder && locationServiceBinder is { Service: { } }) {
                                Logger.Information("Connected to location service");

                                locationServiceBinder.Service.PositionChanged += PositionChanged;
                                locationServiceBinder.Service.ProviderEnabled += OnProviderEnabled;
                                locationServiceBinder.Service.ProviderDisabled += OnProviderDisabled;
                            }
                        };

                        locationServiceConnection.ServiceDisconnected += (object s, Core.Droid.Events.ServiceConnectionEventArgs e) => {
                            if (e.Binder is LocationServiceBinder locationServiceBinder && locationServiceBinder is { Service: { } }) {
                                Logger.Information("Disconnected from location service");

                                locationServiceBinder.Service.PositionChanged -= PositionChanged;
                                locationServiceBinder.Service.ProviderEnabled -= OnProviderEnabled;
                                locationServiceBinder.Service.ProviderDisabled -= OnProviderDisabled;
                            }
                        };
                    }

                    // AutoCreate creates the service for the binding if it is not already running.
                    Application.Context.BindService(intent, locationServiceConnection, Bind.AutoCreate);

                    // Set once StartService and BindService have returned, before the service has
                    // actually connected.
                    isServiceStarted = true;

                    Logger.Information("Starting service...[OK]");
                } catch (Exception ex) {
                    Logger.Error(ex, "Starting service...[ERROR]");
                }
            } });
        }

        /// <summary>
        /// Stops the location service.
        /// </summary>
        public void StopLocationService()
        {
            // Raising the counter first cancels any start still queued, even while the lock is
            // busy.
            Interlocked.Increment(ref startRequestId);
            lock (serviceLock) try {
                if (!isServiceStarted) return;

                Logger.Information("Stopping service...");

                if (locationServiceConnection != null) {
                    Application.Context.UnbindService(locationServiceConnection);
                }

                // Resolved through the stored binder, which the connection does not clear, so the
                // instance is still reachable after unbinding.
                if (GpsLocationService != null) {
                    GpsLocationService.StopSelf();
                    // Passing false keeps the foreground notification on screen.
                    GpsLocationService.StopForeground(false);
                }

                isServiceStarted = false;

                Logger.Information("Stopping service...[OK]");
            } catch (Exception e) {
                Logger.Information(e, "Stopping service...[ERROR]");
            }
        }
    }
}
