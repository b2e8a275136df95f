/*
 * Records what was received for one order line: the item id and name, line number, the line's unit
 * of measure, item type, receipt data entries, and whether the item is lot-tracked.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class ReceivedInventoryItem
    {
        public ReceivedInventoryItem()
        {
            // The name and the receipt data list start empty rather than null.
            this.ItemName = "";
            this.ItemReceiptData = new List<InventoryItemReceiptData>();
        }

        public int InternalID { get; set; }

        public string ItemName { get; set; }

        public int LineNumber { get; set; }

        public UnitOfMeasure LineItemUnitOfMeasure { get; set; }

        public string ItemType { get; set; }

        public List<InventoryItemReceiptData> ItemReceiptData { get; set; }

        /// <summary>
        /// Marks the item as lot-tracked; it is false unless a caller sets it.
        /// </summary>
        public bool IsLotItem { get; set; }
    }
}
