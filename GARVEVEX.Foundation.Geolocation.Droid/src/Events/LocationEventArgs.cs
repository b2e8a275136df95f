using System;
using GARVEVEX.Foundation.Geolocation.Droid.Helpers;

namespace GARVEVEX.Foundation.Geolocation.Droid.Events
{
    /// <summary>
    /// LocationChanged event EventArgs
    /// </summary>
    class LocationEventArgs : EventArgs
    {
        /// <summary>
        /// Extended location received from EventArgs
        /// </summary>
        public ExtendedAndroidLocation Location { get; set; }

        /// <summary>
        /// ctor
        /// </summary>
        public LocationEventArgs()
        {
        }

        /// <summary>
        /// ctor with Location attribution
        /// </summary>
        /// <param name="location">extended location object</param>
        public LocationEventArgs(ExtendedAndroidLocation location)
        {
            // Carries the extended location so subscribers get the satellite count along with the
            // standard fields.
            Location = location;
        }
    }
}
