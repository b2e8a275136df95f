/*
 * One bin lookup row type whose flags say whether it shows an item or a license plate, so a
 * BinLookupGroupListViewModel can hold either kind with the same element type.
 */
using BrisaRex.DataObjects;

namespace MisaVio.Models
{
    public class BinLookupListViewModel
    {
        public bool IsSelected { get; set; }
        public bool IsItem { get; set; }
        public bool IsLicensePlate { get; set; }

        //For item and license plate lines
        public string ItemName { get; set; }
        public string ItemDescription { get; set; }
        public double ItemCount { get; set; }
        public string ItemCountDisplayText
        {
            get
            {
                // Count plus stock unit name, or the bare count when no unit is set; 4 with no
                // unit gives "4".
                if (StockUnitOfMeasure != null)
                {
                    return $"{ItemCount} {StockUnitOfMeasure.UnitName}";
                }
                else
                {
                    return ItemCount.ToString();
                }
            }
        }
        public UnitOfMeasure StockUnitOfMeasure { get; set; }

        //For license plate lines
        public string LicensePlateNumber { get; set; }
        public string LicensePlateMemo { get; set; }
        /// <summary>
        /// A whole-number count for the plate, kept apart from the fractional ItemCount.
        /// </summary>
        public int LicensePlateItemCount { get; set; }
    }
}
