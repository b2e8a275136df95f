using Android.Locations;

namespace GARVEVEX.Foundation.Geolocation.Droid.Helpers
{
    /// <summary>
    /// 为 android位置定义了一个额外的值，该值引用可用gps卫星的实际数量。
    /// </summary>
    class ExtendedAndroidLocation : Location
    {
        /// <summary>
        /// Gets the number of satellites that this Location is based on.
        /// </summary>
        /// <value>在使用这个位置的Fix中使用的卫星的数量</value>
        internal int? SatellitesCount { get; set; }

        /// <summary>
        /// Copies all fields of the given Android location; SatellitesCount starts as null until
        /// set by the service.
        /// </summary>
        public ExtendedAndroidLocation(Location l) : base(l)
        {
        }
    }
}
