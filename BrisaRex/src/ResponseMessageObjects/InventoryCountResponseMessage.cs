/*
 * Wraps a sequence of InventoryCount records in a ResponseMessage-derived reply.
 */
using BrisaRex.DataObjects;
using System.Collections.Generic;

namespace BrisaRex.ResponseMessageObjects
{
    public class InventoryCountResponseMessage : ResponseMessage
    {
        public IEnumerable<InventoryCount> InventoryCounts { get; set; }

    }
}
