/*
 * Extends the Xamarin.Essentials Location with a satellite count, so a fix can carry that count
 * into a position entity.
 */
using Xamarin.Essentials;

namespace GARVEVEX.Foundation.Geolocation.Models
{

    class ExtendedLocation : Location
    {
        internal int? SatellitesCount { get; set; }

        public ExtendedLocation() { }

        /// <summary>
        /// Copies the base readings field by field; SatellitesCount stays null because the wrapped
        /// Location has no such value.
        /// </summary>
        public ExtendedLocation(Location location)
        {
            this.Timestamp = location.Timestamp;
            this.Latitude = location.Latitude;
            this.Longitude = location.Longitude;
            this.Altitude = location.Altitude;
            this.Accuracy = location.Accuracy;
            this.VerticalAccuracy = location.VerticalAccuracy;
            this.Speed = location.Speed;
            this.Course = location.Course;
            this.IsFromMockProvider = location.IsFromMockProvider;
        }
    }
}
