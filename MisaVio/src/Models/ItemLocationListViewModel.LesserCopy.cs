/*
 * Row in the move page's list of other bins that hold the item, with the bin name, its inventory
 * status and the quantity already formatted as text.
 */
using BrisaRex.DataObjects;

namespace MisaVio.Models
{
    public class ItemLocationListViewModel
    {
        public ItemLocationListViewModel()
        {
        }

        public string LocationName { get; set; }

        public InventoryStatus Status { get; set; }

        public string QuantityAvailable { get; set; }
    }
}
