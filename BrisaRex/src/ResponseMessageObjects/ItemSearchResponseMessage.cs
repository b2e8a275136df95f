/*
 * Returns search results as a sequence of InventoryItem records.
 */
using BrisaRex.DataObjects;
using System.Collections.Generic;

namespace BrisaRex.ResponseMessageObjects
{
    public class ItemSearchResponseMessage : ResponseMessage
    {
        public IEnumerable<InventoryItem> InventoryItems { get; set; }
    }
}
