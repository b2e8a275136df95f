/*
 * Header data for a count task: transaction number, status, location and custom fields, with
 * strings starting empty.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
	public class CountInformation
	{
		public CountInformation()
		{
			TransactionNumber = "";
			Status = "";
			CustomFields = new List<CustomFieldData>();
		}
		public int InternalId { get; set; }

		public string TransactionNumber { get; set; }

		public string Status { get; set; }

		public int LocationId { get; set; }

		public List<CustomFieldData> CustomFields {get;set; }
	}
}
