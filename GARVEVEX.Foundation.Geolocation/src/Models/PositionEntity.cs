/*
 * Default position entity. It stores nullable GPS readings and judges accuracy against one
 * threshold shared by all instances. Create and Clone let PositionService use a held entity as a
 * prototype and keep private copies.
 */
using GARVEVEX.Foundation.Core.Attributes;
using GARVEVEX.Foundation.Core.Models;
using GARVEVEX.Foundation.Geolocation.Interfaces;
using System;

namespace GARVEVEX.Foundation.Geolocation.Models
{

    [Preserve(AllMembers = true)]
    public class PositionEntity : EntityBase, IPositionEntity
    {

        /// <summary>
        /// Static, so changing it changes IsAccurate for every PositionEntity at once.
        /// </summary>
        public static double AccuracyThreshold { get; set; } = 50;
        


        /// <summary>
        /// A null accuracy counts as inaccurate. With the default of 50, an accuracy of 30 gives
        /// true, exactly 50 gives true, and 60 gives false.
        /// </summary>
        public bool IsAccurate
        {
            get
            {
                if (Accuracy != null)
                {
                    return Accuracy <= AccuracyThreshold;
                }
                return false;
            }
        }

        public double? Accuracy { get; set; }

        public double? Altitude { get; set; }

        public double? AltitudeAccuracy { get; set; }

        public double? Heading { get; set; }

        public double? Latitude { get; set; }

        public double? Longitude { get; set; }

        public double? Speed { get; set; }

        public DateTime? Timestamp { get; set; }
        
        public int? NumberOfSatellites { get; set; }


        /// <summary>
        /// Only latitude and longitude are required; the other readings may stay null.
        /// </summary>
        public bool IsValid => (Latitude != null && Longitude != null);



        public IPositionEntity Create()
        {
            return new PositionEntity();
        }


        /// <summary>
        /// Copies the GPS readings into a new PositionEntity, so the copy can change without
        /// touching this one.
        /// </summary>
        public IPositionEntity Clone()
        {
            return new PositionEntity
            {
                Accuracy = Accuracy, 
                Altitude = Altitude, 
                AltitudeAccuracy = AltitudeAccuracy, 
                Heading = Heading, 
                Latitude = Latitude, 
                Longitude = Longitude, 
                Speed = Speed, 
                Timestamp = Timestamp,
                NumberOfSatellites = NumberOfSatellites
            };
        }

    }
}
