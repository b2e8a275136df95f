/*
 * One put-away entry: quantity, target bin, unit, status and the inventory numbers put away.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class InventoryItemPutAwayData
    {
		/// <summary>
		/// The inventory number list starts empty; the unit and status references stay null until
		/// they are set.
		/// </summary>
		public InventoryItemPutAwayData()
		{
			InventoryNumbers = new List<PutAwayInventoryNumber>();
		}

		public double QuantityPutAway { get; set; }
		public int BinInternalId { get; set; }
		public string BinName { get; set; }
		public UnitOfMeasure PutAwayUnitOfMeasure { get; set; }
		public InventoryStatus PutAwayInventoryStatus { get; set; }
		public List<PutAwayInventoryNumber> InventoryNumbers { get; set; }
	}
}
