/*
 * Returns pickable orders together with inventory data grouped as locations.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.ResponseMessageObjects
{
    public class PickableOrderResponseMessage : ResponseMessage
    {
        public IEnumerable<PickableOrder> Orders { get; set; }
        public IEnumerable<Location> InventoryData { get; set; }
    }
}
