/*
 * Describes a position record whose GPS readings are all nullable, so any of them can be unknown,
 * plus IsAccurate and IsValid checks. Create makes an empty entity and Clone copies the readings.
 */
using GARVEVEX.Foundation.Core.Interfaces;
using System;

namespace GARVEVEX.Foundation.Geolocation.Interfaces
{

    public interface IPositionEntity : IEntityBase
    {

        bool IsAccurate { get; }

        double? Accuracy { get; set; }

        double? Altitude { get; set; }

        double? AltitudeAccuracy { get; set; }

        double? Heading { get; set; }

        double? Latitude { get; set; }

        double? Longitude { get; set; }

        double? Speed { get; set; }

        DateTime? Timestamp { get; set; }
        
        int? NumberOfSatellites { get; set; }
        
        bool IsValid { get; }

        IPositionEntity Create();

        IPositionEntity Clone();

    }
}
