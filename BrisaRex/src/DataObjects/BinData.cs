/*
 * Quantity-on-hand, available quantity, preferred flag and inventory numbers for one bin entry.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class BinData
    {
		public BinData()
		{
			// Starts the inventory number list empty rather than null.
			InventoryNumbers = new List<InventoryNumber>();
		}

		public double QuantityOnHand { get; set; }
		public double QuantityAvailable { get; set; }
		public bool IsPreferred { get; set; }

		public List<InventoryNumber> InventoryNumbers { get; set; }
	}
}
