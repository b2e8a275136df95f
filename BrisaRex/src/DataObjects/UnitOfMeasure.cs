/*
 * Describes a unit of measure: its id, parent unit type, long and short names, conversion rate,
 * whether it is the base unit, and the base unit's id. It also gives a display string and a
 * multi-line dump of all fields.
 */
namespace BrisaRex.DataObjects
{
    public class UnitOfMeasure
    {
        public UnitOfMeasure()
        {
            // Both names start empty, so ToString returns an empty string, not null, on a new
            // unit.
            this.UnitName = "";
            this.ShortName = "";
        }

        /// <summary>
        /// Returns only UnitName, so lists and text bindings show the long name, never ShortName.
        /// </summary>
        public override string ToString()
        {
            return this.UnitName;
        }

        public int InternalID { get; set; }

        public int ParentUnitType { get; set; }

        public string UnitName { get; set; }

        public string ShortName { get; set; }

        public double ConversionRate { get; set; }

        public bool IsBaseUnit { get; set; }

        public int BaseUnitID { get; set; }

        /// <summary>
        /// Builds a header line and one "Name: value" line per field, joined with
        /// Environment.NewLine and with no newline after the last one. The numbers use ToString
        /// without a culture, so a ConversionRate of 2.5 can print as "2,5" under some cultures.
        /// </summary>
        public string PrintObjectContent()
        {
            return "Unit of Measure Content" + System.Environment.NewLine +
                          "InternalID: " + this.InternalID.ToString() + System.Environment.NewLine +
                          "ParentUnitType: " + this.ParentUnitType.ToString() + System.Environment.NewLine +
                          "UnitName: " + this.UnitName + System.Environment.NewLine +
                          "ShortName: " + this.ShortName + System.Environment.NewLine +
                          "ConversionRate: " + this.ConversionRate.ToString() + System.Environment.NewLine +
                          "IsBaseUnit: " + this.IsBaseUnit.ToString() + System.Environment.NewLine +
                          "BaseUnitID: " + this.BaseUnitID.ToString();
        }
    }
}
