/*
 * Base GPS listener that turns platform location fixes into position entities. Subclasses do the
 * platform start and stop. This class starts listening only once location permission is granted.
 * LocationUpdated turns each fix into an entity, stores it in the shared IPositionService and
 * publishes LocationChange through the event broker. UpdatePosition fetches one fix on demand and
 * sends it through the same path.
 */
using GARVEVEX.Foundation.Core.Attributes;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.Utils;
using System;
using System.Threading.Tasks;
using GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker;
using GARVEVEX.Foundation.Geolocation.Interfaces;
using GARVEVEX.Foundation.Geolocation.Models;
using Unity;
using Xamarin.Essentials;

namespace GARVEVEX.Foundation.Geolocation.Services
{
    public abstract class AbstractGpsListener : IGpsListener
    {

        /// <summary>
        /// Converts the platform speed from meters per second to km/h; for example, 10 m/s becomes
        /// 36.
        /// </summary>
        public const double MetersPerSecToKph = 3.6;


        [Publishes(GeolocationConst.LocationChangeEvent, typeof(EventHandler<LocationChangeEventArgs>))]
        public event EventHandler<LocationChangeEventArgs> LocationChange;

        [Publishes(GeolocationConst.GpsEnabledEvent)]
        public event EventHandler GpsEnabled;

        [Publishes(GeolocationConst.GpsDisabledEvent)]
        public event EventHandler GpsDisabled;


        /// <summary>
        /// Runs as async void from the broker. Without permission it returns after CheckPermissions
        /// logs a warning, and StartListening is never called.
        /// </summary>
        [SubscribesTo(GeolocationConst.StartGpsListeningEvent, typeof(EventHandler<StartGpsEventArgs>))]
        public async void OnStartListening(object sender, StartGpsEventArgs e)
        {
            if (await CheckPermissions())
            {
                StartListening();
            }
        }

        [SubscribesTo(GeolocationConst.StopGpsListeningEvent)]
        public void OnStopListening(object sender, EventArgs e)
        {
            StopListening();
        }

        /// <summary>
        /// Set by Unity property injection. NotifyGpsEnabled, NotifyGpsDisabled and LocationUpdated
        /// all need it assigned before they run.
        /// </summary>
        [Preserve]
        [Dependency]
        public IEventUtil EventUtil { get; set; }

        protected void NotifyGpsEnabled()
        {
            EventUtil.PublishEvent(this, GpsEnabled);
        }

        protected void NotifyGpsDisabled()
        {
            EventUtil.PublishEvent(this, GpsDisabled);
        }


        protected abstract void StartListening();

        protected abstract void StopListening();

        public abstract bool IsListening { get; }


        protected ILoggerService Logger => new PrefixLoggerProxy("GPS");


        public async Task UpdatePosition()
        {
            if (await CheckPermissions())
            {
                Location location  = await Xamarin.Essentials.Geolocation.GetLocationAsync();
                if (location != null)
                {
                    LocationUpdated(new ExtendedLocation(location));
                }
            }
        }


        /// <summary>
        /// Only checks the when-in-use location permission and never requests it. Subclasses may
        /// override this rule.
        /// </summary>
        protected virtual async Task<bool> CheckPermissions()
        {
            var permissionStatus = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();

            if (permissionStatus != PermissionStatus.Granted)
            {
                Logger.Warning($"{nameof(Permissions.LocationWhenInUse)} permission was not granted: {permissionStatus}");
                return false;
            }

            return true;
        }


        private protected void LocationUpdated(ExtendedLocation location)
        {
            if (location == null) return;

            // Resolved on every update. CreateInstance gives a blank entity of the same kind as
            // the one the service holds.
            IPositionService ps = Resolver.Resolve<IPositionService>();
            IPositionEntity pos = ps.CreateInstance();

            Logger.Debug(
                $"Location updated, Coordinates[{location.Longitude}, {location.Latitude}], Accuracy[{location.Accuracy}]");

            pos.Accuracy = location.Accuracy;
            pos.Altitude = location.Altitude;
            pos.AltitudeAccuracy = location.VerticalAccuracy;
            // A negative course is treated as unknown. A null course also ends up null, because
            // the lifted comparison is false.
            pos.Heading = (location.Course < 0) ? null : location.Course;
            pos.Latitude = location.Latitude;
            pos.Longitude = location.Longitude;
            pos.Speed = location.Speed * MetersPerSecToKph;
            // Stamped with the processing time in UTC, not with the fix's own Timestamp.
            pos.Timestamp = DateTime.UtcNow;
            pos.NumberOfSatellites = location.SatellitesCount;

            // The service stores a clone, so subscribers that change the entity sent in the event
            // below do not alter the stored position.
            ps.SetPosition(pos);
            
            EventUtil.PublishEvent(this, LocationChange, new LocationChangeEventArgs(pos));

        }

    }
}
