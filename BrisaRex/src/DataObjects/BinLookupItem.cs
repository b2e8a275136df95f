/*
 * An item found by a bin lookup, with quantities, lot and serial flags, units of measure,
 * inventory numbers, alternate lookups and custom fields.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
	public class BinLookupItem
	{
		/// <summary>
		/// Sets the strings to empty and creates the inventory number, alternate lookup and custom
		/// field lists. AvailableUnitOfMeasures and StockUnitOfMeasure are not set here and start
		/// as null.
		/// </summary>
		public BinLookupItem()
		{
			Name = "";
			Description = "";
			UPC = "";
			InventoryNumbers = new List<InventoryNumber>();
			AlternateLookups = new List<AlternateLookup>();
			CustomFields = new List<CustomFieldData>();
		}
		public int InternalID { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public double ItemCount { get; set; }
		public bool IsLotItem { get; set; }
		public bool IsSerialItem { get; set; }

		public List<UnitOfMeasure> AvailableUnitOfMeasures { get; set; }
		public UnitOfMeasure StockUnitOfMeasure { get; set; }

		public int DisplayImageID { get; set; }

		public string UPC { get; set; }

		public double QuantityAvailable { get; set; }
		public double QuantityOnHand { get; set; }

		public List<InventoryNumber> InventoryNumbers { get; set; }

		public InventoryStatus InventoryStatus { get; set; }
		public List<AlternateLookup> AlternateLookups { get; set; }
		public List<CustomFieldData> CustomFields { get; set; }
	}
}
