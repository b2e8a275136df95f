/*
 * Describes one order line that can be picked: the inventory item or kit on it, how much to pick,
 * how much is committed and remaining, its unit of measure, and any inventory numbers assigned in
 * advance.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class PickableOrderItem
    {
        public PickableOrderItem()
        {
            // The list starts empty rather than null, so a line with no pre-assigned numbers can
            // be looped over directly.
            this.PreAssignedInventoryNumbers = new List<PreAssignedInventoryNumber>();
        }

        public int LocationInternalId { get; set; }

        public int LineNumber { get; set; }

        public InventoryItem InventoryItem { get; set; }

        public Kit KitItem { get; set; }

        public double QuantityToPick { get; set; }

        public double QuantityCommitted { get; set; }

        public double QuantityRemaining { get; set; }

        public List<PreAssignedInventoryNumber> PreAssignedInventoryNumbers { get; set; }

        public UnitOfMeasure UnitOfMeasure { get; set; }
    }
}
