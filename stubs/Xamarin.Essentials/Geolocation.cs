// Stands in for Xamarin.Essentials.Geolocation and Location: the position is the setting MISAVIO_LOCATION
// ("latitude,longitude" with invariant decimals); without it there is no fix and GetLocationAsync gives null.
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class Location
    {
        public Location()
        {
        }

        public DateTimeOffset Timestamp { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double? Altitude { get; set; }

        public double? Accuracy { get; set; }

        public double? VerticalAccuracy { get; set; }

        public double? Speed { get; set; }

        public double? Course { get; set; }

        public bool IsFromMockProvider { get; set; }
    }

    public static class Geolocation
    {
        public static Task<Location> GetLocationAsync()
        {
            string value = Environment.GetEnvironmentVariable("MISAVIO_LOCATION");
            if (string.IsNullOrWhiteSpace(value))
            {
                return Task.FromResult<Location>(null);
            }
            string[] parts = value.Split(',');
            return Task.FromResult(new Location
            {
                Timestamp = DateTimeOffset.UtcNow,
                Latitude = double.Parse(parts[0], CultureInfo.InvariantCulture),
                Longitude = double.Parse(parts[1], CultureInfo.InvariantCulture),
                // Not a satellite fix: the position comes from a setting.
                IsFromMockProvider = true
            });
        }
    }
}
