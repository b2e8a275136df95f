/*
 * Counted results for one bin: its ID, name, status and the items counted in it. Strings start
 * empty and the list starts empty.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
	public class InventoryCountBinCounted
	{
		public InventoryCountBinCounted()
		{
			BinName = "";
			Status = "";
			CountedItems = new List<InventoryCountItemCounted>();
		}

        public int InternalID { get; set; }
        public string BinName { get; set; }
		public string Status { get; set; }
		public List<InventoryCountItemCounted> CountedItems { get; set; }
	}
}
