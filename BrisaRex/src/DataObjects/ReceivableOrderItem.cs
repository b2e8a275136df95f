/*
 * Describes one line of a receivable order: its location, line number, inventory item, ordered
 * quantity, unit of measure, and any inventory numbers assigned ahead of receipt.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class ReceivableOrderItem
    {
        public ReceivableOrderItem()
        {
            // Starts empty, so lines without pre-assigned numbers still give a list to loop over.
            this.PreAssignedInventoryNumbers = new List<PreAssignedInventoryNumber>();
        }

        public int LocationInternalID { get; set; }

        public int LineNumber { get; set; }

        public InventoryItem InventoryItem { get; set; }

        public double QuantityOrdered { get; set; }

        public UnitOfMeasure UnitOfMeasure { get; set; }

        public List<PreAssignedInventoryNumber> PreAssignedInventoryNumbers { get; set; }
    }
}
