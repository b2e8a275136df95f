/*
 * Holds one inventory number row for a list, with preformatted quantity text and a flag for
 * whether to show it.
 */
using Prism.Mvvm;

namespace MisaVio.Models
{
    public class InventoryDataListViewModel : BindableBase
    {
        public string InventoryNumber { get; set; }
        public string QuantityText { get; set; }
        public bool ShowQuantity { get; set; }
    }
}
