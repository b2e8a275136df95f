/*
 * Quantity put away for one inventory number, with that number's expiration date.
 */
using System;

namespace BrisaRex.DataObjects
{
    public partial class PutAwayInventoryNumber
    {
		public int InternalID { get; set; }
		public string InventoryNumber { get; set; }
		public double QuantityPutAway { get; set; }
		public DateTime InventoryNumberExpirationDate { get; set; }
	}
}
