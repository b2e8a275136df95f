/*
 * One bin in a count, paired with the items expected in it.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
	public class InventoryCountBin
	{
		public InventoryCountBin()
		{
			// Items starts empty; Bin stays null until it is assigned.
			Items = new List<InventoryCountItem>();
		}
		public List<InventoryCountItem> Items { get; set; }
		public Bin Bin { get; set; }
	}
}
