/*
 * Holds one selectable inventory item row with its name and description.
 */
namespace MisaVio.Models
{
    public class InventoryItemListViewModel
    {
        public bool IsSelected { get; set; }

        public string ItemName{ get; set; }

        public string ItemDescription { get; set; }
    }
}
