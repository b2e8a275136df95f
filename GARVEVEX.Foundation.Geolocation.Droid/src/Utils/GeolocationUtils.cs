using System;
using Android.App;
using Android.Content;

namespace GARVEVEX.Foundation.Geolocation.Droid.Utils
{
    /// <summary>
    /// Settings of the location service that the app provides.
    /// </summary>
    public static class GeolocationUtils
    {
        /// <summary>
        /// Builds the notification shown while the location service runs in the foreground; when
        /// not set, the service does not go to the foreground.
        /// </summary>
        public static Func<Context, Notification> CreateOnStartNotification { get; set; }
    }
}
