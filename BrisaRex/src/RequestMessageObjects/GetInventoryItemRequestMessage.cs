/*
 * Request that wraps one inventory item with the base request fields.
 */
using BrisaRex.DataObjects;

namespace BrisaRex.RequestMessageObjects
{
    public class GetInventoryItemRequestMessage : RequestMessage
    {
        public InventoryItem Item { get; set; }
    }
}
