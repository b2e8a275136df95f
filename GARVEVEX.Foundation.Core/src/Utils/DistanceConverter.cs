/*
 * Converts distances between meters and kilometers, miles or feet by dividing or multiplying by
 * exact meters-per-unit factors; meters and any unlisted unit pass through unchanged.
 */
using GARVEVEX.Foundation.Core.Enums;

namespace GARVEVEX.Foundation.Core.Utils
{
    public class DistanceConverter
    {
        public const double MetersPerKilometer = 1000.0;
        public const double MetersPerMile = 1609.344;
        public const double MetersPerFoot = 0.3048;

        public static double FromMeters(double meters, DistanceUnits toUnits)
        {
            switch (toUnits)
            {
                case DistanceUnits.Kilometers:
                    return meters / MetersPerKilometer;
                case DistanceUnits.Miles:
                    return meters / MetersPerMile;
                case DistanceUnits.Feet:
                    return meters / MetersPerFoot;
                case DistanceUnits.Meters:
                // An unlisted enum value is treated as meters, so it returns the input without
                // throwing.
                default:
                    return meters;
            }
        }

        public static double ToMeters(double dist, DistanceUnits fromUnits)
        {
            switch (fromUnits)
            {
                case DistanceUnits.Kilometers:
                    return dist * MetersPerKilometer;
                case DistanceUnits.Miles:
                    // For example, 5 miles times 1609.344 gives 8046.72 meters, and FromMeters
                    // divides by the same factor to return 5.
                    return dist * MetersPerMile;
                case DistanceUnits.Feet:
                    return dist * MetersPerFoot;
                case DistanceUnits.Meters:
                default:
                    return dist;
            }
        }
    }
}
