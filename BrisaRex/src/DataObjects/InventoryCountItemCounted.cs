/*
 * Counted result for one item: its ID, name, chosen unit, quantity, count line and
 * per-inventory-number counts.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
	public class InventoryCountItemCounted
	{
		/// <summary>
		/// The name starts empty and the inventory number list starts empty. SelectedUnitOfMeasure
		/// stays null until it is set.
		/// </summary>
		public InventoryCountItemCounted()
        {
			ItemName = "";
			CountedInventoryNumbers = new List<InventoryCountInventoryNumbersCounted>();
        }

        public int InternalID { get; set; }
        public string ItemName { get; set; }
		public UnitOfMeasure SelectedUnitOfMeasure { get; set; }
		public double QuantityCounted { get; set; }
		public int CountedLine { get; set; }

		public List<InventoryCountInventoryNumbersCounted> CountedInventoryNumbers { get; set; }
	}

}
