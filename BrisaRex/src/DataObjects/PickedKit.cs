/*
 * Groups the picked component items of one kit line under the kit's id, name, line number,
 * location and quantity.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class PickedKit
    {
        public PickedKit()
        {
            // Starts with no component items; callers add a PickedInventoryItem for each component
            // they pick.
            this.PickedItems = new List<PickedInventoryItem>();
        }

        public int InternalID { get; set; }

        public string KitName { get; set; }

        public int LineNumber { get; set; }

        public int LocationID { get; set; }

        public double Quantity { get; set; }

        public List<PickedInventoryItem> PickedItems { get; set; }
    }
}
