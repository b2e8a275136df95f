/*
 * Holds one inventory number's split: its status, the quantity split off against the total, and
 * the chosen unit of measure.
 */
using BrisaRex.DataObjects;

namespace MisaVio.DataObjects
{
    internal class LicensePlateSplitQuantityData
    {
        public string InventoryNumber { get; set; }
        public InventoryStatus Status { get; set; }
        public double QuantitySplit { get; set; }
        public double TotalQuantity { get; set; }
        public UnitOfMeasure SelectedUnitOfMeasure { get; set; }
    }
}
