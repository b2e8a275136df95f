/*
 * What was received for one line: bin, quantity, unit, inventory number and its expiration date
 * and quantity, location, status and license plate details.
 */
using System;

namespace BrisaRex.DataObjects
{
	public class InventoryItemReceiptData
	{
		/// <summary>
		/// Only BinName and ReceivedInventoryNumber start empty. ReceivedExpirationDate stays
		/// DateTime.MinValue and LicensePlateNumber stays null until they are set.
		/// </summary>
		public InventoryItemReceiptData()
		{
			BinName = "";
			ReceivedInventoryNumber = "";
		}
		public int BinInternalID { get; set; }
		public string BinName { get; set; }
		public bool UseOzReceivingBin { get; set; }
		public double QuantityReceived { get; set; }
		public UnitOfMeasure ReceivedUnitOfMeasure { get; set; }
		public string ReceivedInventoryNumber { get; set; }
		public DateTime ReceivedExpirationDate { get; set; }
		public double InventoryNumberQuantityReceived { get; set; }
		public Location Location { get; set; }
		public InventoryStatus ReceivedInventoryStatus { get; set; }
		public string LicensePlateNumber { get; set; }
		public bool LicensePlateIsBinned { get; set; }
	}
}
