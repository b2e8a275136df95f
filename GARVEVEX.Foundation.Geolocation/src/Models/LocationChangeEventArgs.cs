/*
 * Event payload carrying the position entity that a location change event announces.
 */
using GARVEVEX.Foundation.Geolocation.Interfaces;
using System;

namespace GARVEVEX.Foundation.Geolocation.Models
{

    public class LocationChangeEventArgs : EventArgs
    {
        public IPositionEntity Position { get; set; }


        public LocationChangeEventArgs(IPositionEntity position)
        {
            Position = position;
        }
    }
}
