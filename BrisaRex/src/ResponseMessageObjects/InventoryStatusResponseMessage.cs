/*
 * Wraps a sequence of InventoryStatus records in a ResponseMessage-derived reply.
 */
using BrisaRex.DataObjects;
using System.Collections.Generic;

namespace BrisaRex.ResponseMessageObjects
{
    public class InventoryStatusResponseMessage : ResponseMessage
    {
        public IEnumerable<InventoryStatus> InventoryStatuses { get; set; }

    }
}
