/*
 * Returns inventory data as a sequence of Location records in the reply.
 */
using BrisaRex.DataObjects;
using System.Collections.Generic;

namespace BrisaRex.ResponseMessageObjects
{
    public class ItemInventoryDataResponseMessage : ResponseMessage
    {
        public IEnumerable<Location> InventoryData { get; set; }

    }
}
