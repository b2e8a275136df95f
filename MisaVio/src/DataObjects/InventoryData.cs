/*
 * Pairs an inventory number with a quantity that may be fractional.
 */
namespace MisaVio.DataObjects
{
    public class InventoryData
    {
        public string InventoryNumber { get; set; }
        public double Quantity { get; set; }
    }
}
