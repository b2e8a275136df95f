/*
 * Values for one work order completion: item-kind flags, order and expiration text, a quantity,
 * and optional bin, inventory status and inventory number. Each optional object has a name
 * property that returns an empty string when the object is null, so a view can bind to it
 * directly.
 */
using BrisaRex.DataObjects;

namespace MisaVio.Models
{
    public class WorkOrderCompletionOperationModel
    {
        /// <summary>
        /// These flags are plain settable values; this class does not keep them consistent with
        /// each other or with the optional objects below.
        /// </summary>
        public bool IsBinnedItem { get; set; }
        public bool IsLotItem { get; set; }
        public bool IsSerialItem { get; set; }
        public bool IsNonSerialItem { get; set; }
        public bool HasInventoryStatus { get; set; }

        public string OrderNumber { get; set; }
        /// <summary>
        /// Stored as text; nothing here parses or checks the date format.
        /// </summary>
        public string ExpirationDate { get; set; }

        public Bin Bin { get; set; }
        public string BinName
        {
            get
            {
                return Bin is not null ? Bin.BinName : string.Empty;
            }
        }

        public InventoryStatus InventoryStatus { get; set; }
        public string InventoryStatusName
        {
            get
            {
                return InventoryStatus is not null ? InventoryStatus.Name : string.Empty;
            }
        }

        public double Quantity { get; set; }

        public InventoryNumber InventoryNumber { get; set; }
        public string InventoryNumberName
        {
            get
            {
                return InventoryNumber is not null ? InventoryNumber.Name : string.Empty;
            }
        }
    }
}
