/*
 * A count transaction with its number, location, status, custom fields and the bins to count. The
 * constructor sets the strings to empty and creates both lists.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
	public class InventoryCount
	{
		public InventoryCount()
		{
			TransactionNumber = "";
			Status = "";
			CustomFields = new List<CustomFieldData>();
			Bins = new List<InventoryCountBin>();
		}
		public int InternalId { get; set; }

		public string TransactionNumber { get; set; }

		public int LocationId { get; set; }

		public string Status { get; set; }
		public List<CustomFieldData> CustomFields { get; set; }
		public List<InventoryCountBin> Bins { get; set; }
	}
}
