/*
 * Distance units whose XmlEnum attributes make XML serialization write each unit as a digit, 0
 * through 3.
 */
using System.Xml.Serialization;

namespace GARVEVEX.Foundation.Core.Enums
{
    public enum DistanceUnits
    {
        [XmlEnum("0")] Meters,

        [XmlEnum("1")] Kilometers,

        [XmlEnum("2")] Feet,

        [XmlEnum("3")] Miles
    };
}
