/*
 * What was picked for one line: the bin, status, unit, inventory number and its ID, and the
 * quantity picked.
 */
namespace BrisaRex.DataObjects
{
    public class InventoryItemPickData
    {
		public int BinInternalID { get; set; }
		public string BinName { get; set; }
		public InventoryStatus PickedStatus { get; set; }
		public UnitOfMeasure PickedUnitOfMeasure { get; set; }
		public string PickedInventoryNumber { get; set; }
		public int PickedInventoryNumberInternalId { get; set; }
		public double QuantityPicked { get; set; }
    }
}
