/*
 * Returns a sequence of InventoryItem records, the same shape as ItemSearchResponseMessage.
 */
using BrisaRex.DataObjects;
using System.Collections.Generic;

namespace BrisaRex.ResponseMessageObjects
{
    public class InventoryItemResponseMessage : ResponseMessage
    {
        public IEnumerable<InventoryItem> InventoryItems { get; set; }
    }
}
