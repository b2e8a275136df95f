/*
 * Describes an item to put away when a saved pick session resumes: the order id, the item, the
 * inventory numbers to put away by name, the quantity, its unit of measure, and its inventory
 * status.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class ResumePickSessionPutAwayItem
    {
        public ResumePickSessionPutAwayItem()
        {
            // Numbers are held as plain strings and the list starts empty.
            this.InventoryNumbersToPutAway = new List<string>();
        }

        public int OrderInternalID { get; set; }

        public InventoryItem ItemToPutAway { get; set; }

        public List<string> InventoryNumbersToPutAway { get; set; }

        public double PutAwayQuantity { get; set; }

        public UnitOfMeasure PutAwayUnitOfMeasure { get; set; }

        public InventoryStatus PutAwayInventoryStatus { get; set; }
    }
}
