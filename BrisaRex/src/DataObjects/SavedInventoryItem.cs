/*
 * Stores an item's state in a saved session: its id, name and type, whether it is binned, lot or
 * serial tracked, its stock unit, line number, and the ordered, total and remaining quantities.
 */
namespace BrisaRex.DataObjects
{
    public class SavedInventoryItem
    {
        public SavedInventoryItem()
        {
            this.ItemName = "";
        }

        public int ItemInternalID { get; set; }

        public string ItemName { get; set; }

        public string ItemType { get; set; }

        public bool IsBinnedItem { get; set; }

        public bool IsLotItem { get; set; }

        public bool IsSerialItem { get; set; }

        /// <summary>
        /// The stock unit is kept as a full object, while the order's unit below is kept only by
        /// id.
        /// </summary>
        public UnitOfMeasure StockUnitOfMeasure { get; set; }

        public int LineNumber { get; set; }

        public double QuantityOrdered { get; set; }

        public int OrderUnitOfMeasureID { get; set; }

        public double TotalQuantity { get; set; }

        public double RemainingQuantity { get; set; }
    }
}
