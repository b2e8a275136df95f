/*
 * A binder that hands bound clients the GpsLocationService instance and carries an IsBound flag
 * that the connection sets and clears.
 */
using Android.OS;

namespace GARVEVEX.Foundation.Geolocation.Droid.Helpers
{
    public class LocationServiceBinder : Binder
    {
        protected GpsLocationService service;

        public GpsLocationService Service => service;

        public bool IsBound { get; set; }

        public LocationServiceBinder(GpsLocationService service)
        {
            this.service = service;
        }
    }
}
