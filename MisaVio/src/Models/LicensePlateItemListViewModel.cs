/*
 * A bindable display row for one item on a license plate.
 */
using BrisaRex.DataObjects;
using Prism.Mvvm;
using Xamarin.Forms;

namespace MisaVio.Models
{
    public class LicensePlateItemListViewModel : BindableBase
    {
        private string quantityText;

        public string ItemName { get; set; }

        public double Quantity { get; set; }

        /// <summary>
        /// The only property here that raises PropertyChanged, so changing the others after binding
        /// does not refresh the view.
        /// </summary>
        public string QuantityText
        {
            get { return quantityText; }
            set
            {
                quantityText = value;
                RaisePropertyChanged("QuantityText");
            }
        }

        public bool IsLotItem { get; set; }

        public bool IsSerialItem { get; set; }

        /// <summary>
        /// True when the item is lot controlled, serial controlled, or both.
        /// </summary>
        public bool IsInventoryNumberControlled
        {
            get
            {
                if (IsLotItem || IsSerialItem)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public UnitOfMeasure SelectedUnitOfMeasure { get; set; }

        public UnitOfMeasure StockUnitOfMeasure { get; set; }
    }
}
