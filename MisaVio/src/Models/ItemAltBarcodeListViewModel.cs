/*
 * Wraps one alternate lookup for display as a barcode row, exposing its fields as read-only text.
 * Every property reads through the wrapped object on each access. When the lookup is absent, the
 * text properties yield null and HasUnitOfMeasure yields false.
 */
using BrisaRex.DataObjects;

namespace MisaVio.Models
{
    public class ItemAltBarcodeListViewModel
    {
        private readonly AlternateLookup alternateLookup;

        public ItemAltBarcodeListViewModel(AlternateLookup alternateLookup)
        {
            this.alternateLookup = alternateLookup;
        }

        public string Barcode => alternateLookup?.LookupName;
        public string Location => alternateLookup?.LocationName;
        /// <summary>
        /// A null lookup gives null here, not the text for zero.
        /// </summary>
        public string Quantity => alternateLookup?.Quantity.ToString();
        public string UnitOfMeasure => alternateLookup?.UnitOfMeasure?.UnitName;
        public bool HasUnitOfMeasure
        {
            get
            {
                if (alternateLookup != null)
                {
                    if (alternateLookup.UnitOfMeasure != null)
                    {
                        return true;
                    }
                    return false;
                }

                return false;
            }
        }
    }
}
