using System;
using Android.Locations;

namespace GARVEVEX.Foundation.Geolocation.Droid.Services
{
    public partial class AndroidGpsListener
    {
        /// <summary>
        /// Android fix time (milliseconds since the Unix epoch) as a UTC date.
        /// </summary>
        private static DateTime GetTimestamp(Location location)
        {
            return Epoch.AddMilliseconds(location.Time);
        }
    }
}
