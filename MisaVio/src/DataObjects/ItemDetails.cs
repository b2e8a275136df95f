/*
 * Describes an item by name, whether it is lot or serial tracked, and its inventory entries.
 */
using System.Collections.Generic;

namespace MisaVio.DataObjects
{
    public class ItemDetails
    {
        public string ItemName { get; set; }
        public bool IsLotItem { get; set; }
        public bool IsSerialItem { get; set; }
        public List<InventoryData> InventoryData { get; set; }

    }
}
