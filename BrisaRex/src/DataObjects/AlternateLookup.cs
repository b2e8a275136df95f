/*
 * Holds an alternate lookup name for an item at a location, with a quantity and unit of measure.
 */
namespace BrisaRex.DataObjects
{
    public class AlternateLookup
    {
        /// <summary>
        /// Both strings start empty rather than null, so readers need no null check. UnitOfMeasure
        /// stays null until it is assigned.
        /// </summary>
        public AlternateLookup()
        {
            LocationName = "";
            LookupName = "";
        }
        public int ItemID { get; set; }
        public int LocationID { get; set; }
        public string LocationName { get; set; }
        public string LookupName { get; set; }
        public double Quantity { get; set; }
        public UnitOfMeasure UnitOfMeasure { get; set; }
        
    }
}
