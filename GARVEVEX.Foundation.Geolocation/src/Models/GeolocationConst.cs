/*
 * Holds the broker event names used by the Publishes and SubscribesTo attributes. A publisher and
 * its subscribers must use the same string for an event to reach them.
 */
namespace GARVEVEX.Foundation.Geolocation.Models
{
    public static class GeolocationConst
    {
        public const string LocationChangeEvent = "LocationChange";
        public const string ReportedLocationChange = "ReportedLocationChange";

        public const string StartGpsListeningEvent = "StartGpsListening";
        public const string StopGpsListeningEvent = "StopGpsListening";

        public const string GpsEnabledEvent = "GpsEnabled";
        public const string GpsDisabledEvent = "GpsDisabledEvent";
    }
}
