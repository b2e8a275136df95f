/*
 * One item row from a bin lookup, holding the item's name, description, counted quantity and stock
 * unit.
 */
using BrisaRex.DataObjects;

namespace MisaVio.Models
{
    public class BinLookupItemListViewModel
    {
        public bool IsSelected { get; set; }
        public string ItemName { get; set; }
        public string ItemDescription { get; set; }
        public double ItemCount { get; set; }
        public string ItemCountDisplayText
        {
            get
            {
                // With a stock unit, the unit name follows the count, so 12 and "EA" give "12 EA";
                // without one only the number shows, "12".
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
    }
}
