/*
 * Describes which item's inventory to fetch: its name and ID, whether it is binned, lot or serial
 * controlled, an optional license plate ID, bin types to exclude, and whether on-hand data is
 * included.
 */
using System;
using System.Collections.Generic;

namespace BrisaRex.MessageObjects
{
    public class ItemInventoryRequestData
    {
        public bool IncludeOnHand { get; set; }
        public string ItemName { get; set; }
        public Int32 InternalID { get; set; }
        public bool IsBinned { get; set; }
        public bool IsLotControlled { get; set; }
        public bool IsSerialNumberControlled { get; set; }
        public Int32? LicensePlateInternalID { get; set; }
        public IEnumerable<string> BinTypesToExclude { get; set; }
    }
}
