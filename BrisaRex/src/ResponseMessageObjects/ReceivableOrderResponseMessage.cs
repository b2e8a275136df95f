/*
 * Returns one receivable order together with inventory data grouped as locations.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.ResponseMessageObjects
{
    public class ReceivableOrderResponseMessage : ResponseMessage
    {
        public ReceivableOrder Order { get; set; }
        public IEnumerable<Location> InventoryData { get; set; }
    }
}
