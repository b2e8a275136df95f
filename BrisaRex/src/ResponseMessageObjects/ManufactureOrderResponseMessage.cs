/*
 * Returns one ManufactureOrder plus inventory data as a sequence of Location records.
 */
using BrisaRex.DataObjects;
using System.Collections.Generic;

namespace BrisaRex.ResponseMessageObjects
{
    public class ManufactureOrderResponseMessage : ResponseMessage
    {
        public ManufactureOrder Order { get; set; }
        public IEnumerable<Location> InventoryData { get; set; }

    }
}
