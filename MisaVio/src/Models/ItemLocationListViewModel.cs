/*
 * Holds one location row for an item's stock, with quantities as preformatted text and an optional
 * inventory status, license plate and bin type.
 */
using BrisaRex.DataObjects;

namespace MisaVio.Models
{
    public class ItemLocationListViewModel
    {
        public string LocationName { get; set; }

        public InventoryStatus Status { get; set; }

        /// <summary>
        /// Empty string when no status is set, matching HasInventoryStatus being false.
        /// </summary>
        public string InventoryStatusText
        {
            get
            {
                if (Status != null)
                {
                    return Status.Name;
                }
                return "";
            }
        }

        public bool HasInventoryStatus
        {
            get
            {
                if (Status == null)
                {
                    return false;
                }

                return true;
            }
        }

        public string QuantityOnHand { get; set; }

        public string QuantityAvailable { get; set; }

        public LicensePlate LicensePlate { get; set; }

        public string BinType { get; set; }
    }
}
