/*
 * A lot or serial number with quantities, expiration and receipt dates, and custom fields. Its
 * dates default to DateTime.MinValue until they are set.
 */
using System;
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class InventoryNumber
    {
		public InventoryNumber()
		{
			Name = "";
			CustomFields = new List<CustomFieldData>();
		}
		public int InternalID { get; set; }
		public string Name { get; set; }
		public double QuantityOnHand { get; set; }
		public double QuantityAvailable { get; set; }
		public DateTime ExpirationDate { get; set; }
		public DateTime ReceiptDate { get; set; }
		public List<CustomFieldData> CustomFields { get; set; }
	}
}
