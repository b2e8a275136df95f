/*
 * Groups one put-away line: order ID, item, inventory number, and a quantity with its unit of
 * measure.
 */
using BrisaRex.DataObjects;

namespace MisaVio.DataObjects
{
    internal class ItemPutAwayInfo
    {
        public int OrderID { get; set; }
        public InventoryItem Item { get; set; }
        public double PutAwayQuantity { get; set; }
        public string InventoryNumber { get; set; }
        public UnitOfMeasure PutAwayUnitOfMeasure { get; set; }
    }
}
