/*
 * Validates an inventory number for an item in a bin. It also states the item's type and whether
 * the item is binned.
 */
using System;

namespace BrisaRex.RequestMessageObjects
{
    public class ValidateInventoryNumberRequestMessage : RequestMessage
    {
        public int ItemInternalID { get; set; }
        public string ItemType { get; set; }
        public Int32 BinInternalID { get; set; }
        public string InventoryNumber { get; set; }
        public bool IsBinnedItem { get; set; }
    }
}
