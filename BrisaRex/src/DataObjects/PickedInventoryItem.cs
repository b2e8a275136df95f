/*
 * Records what was picked for one order line: the item, its line number, type, location and unit
 * of measure, plus a list of per-pick data entries and a completion flag.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class PickedInventoryItem
    {
        public PickedInventoryItem()
        {
            // The name starts empty and the pick data list starts empty, so a new record has no
            // null string or list until a caller sets one.
            this.ItemName = "";
            this.ItemPickData = new List<InventoryItemPickData>();
        }

        public int InternalID { get; set; }

        public string ItemName { get; set; }

        public int LineNumber { get; set; }

        public string ItemType { get; set; }

        public int LocationID { get; set; }

        public bool IsComplete { get; set; }

        public UnitOfMeasure LineUnitOfMeasure { get; set; }

        public List<InventoryItemPickData> ItemPickData { get; set; }
    }
}
