/*
 * Parameters for starting GPS listening: the wanted update interval and a minimum distance.
 */
using System;

namespace GARVEVEX.Foundation.Geolocation.Models
{
    public class StartGpsEventArgs : EventArgs
    {
        private static readonly TimeSpan defaultTimeInterval = new TimeSpan(0, 0, 3);
        private static readonly double defaultMinDistance = 0;

        public TimeSpan TimeInterval { get; set; }
        public double MinDistance { get; set; }

        /// <summary>
        /// Defaults to a 3 second interval and a minimum distance of 0.
        /// </summary>
        public StartGpsEventArgs()
        {
            TimeInterval = defaultTimeInterval;
            MinDistance = defaultMinDistance;
        }

        public StartGpsEventArgs(TimeSpan timeInterval, double minDistance)
        {
            TimeInterval = timeInterval;
            MinDistance = minDistance;
        }

        
    }
}
