/*
 * Bin, status and quantities reported for one inventory number during validation.
 */
namespace BrisaRex.DataObjects
{
    public class InventoryNumberValidationBinData
    {
		public int BinInternalId { get; set; }
		public string BinName { get; set; }
		public int StatusId { get; set; }
		public string Status { get; set; }
		public double QuantityOnHand { get; set; }
		public double QuantityAvailable { get; set; }
	}
}
