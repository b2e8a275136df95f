/*
 * Quantity counted for one lot or serial number, together with its inventory status ID.
 */
namespace BrisaRex.DataObjects
{
	public class InventoryCountInventoryNumbersCounted
	{
		public InventoryCountInventoryNumbersCounted()
        {
			// InventoryNumber starts empty rather than null.
			InventoryNumber = "";
        }

        public int InternalID { get; set; }
		public string InventoryNumber { get; set; }
		public double QuantityCounted { get; set; }
		public int InventoryStatusInternalID { get; set; }
	}
}
