/*
 * A general item record with identity, cost, lot, serial and bin flags, units of measure, custom
 * fields, image data, alternate lookups and an inventory number selection method. The type name
 * constants and IsNonInventoryItem classify the item by its ItemType string.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
	public class InventoryItem
	{
		/// <summary>
		/// Strings start empty, collections start empty, and HasInventoryData starts true. Unit of
		/// measure references stay null until they are set.
		/// </summary>
		public InventoryItem()
		{
			Name = "";
			Description = "";
			ItemType = "";
			UPC = "";
			HasInventoryData = true;
			UnitOfMeasureTypeText = "";
			AvailableUnitOfMeasures = new List<UnitOfMeasure>();
			CustomFields = new List<CustomFieldData>();
			EncodedStoreDisplayImage = "";
			AlternateLookups = new List<AlternateLookup>();
		}
		public int InternalID { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string ItemType { get; set; }
		public string UPC { get; set; }
		public double Cost { get; set; }
		public bool IsBinnedItem { get; set; }

		public bool HasInventoryStatus { get; set; }
		public bool IsLotItem { get; set; }
		public bool IsSerialItem { get; set; }
		public bool HasInventoryData { get; set; }

		public const string InventoryItemName = "InvtPart";
		public const string AssemblyItemName = "Assembly";
		public const string KitItemName = "Kit";
		public const string NonInventoryItemName = "NonInvtPart";
		public const string ServiceItemName = "Service";

		/// <summary>
		/// Returns false only for the exact strings "InvtPart" and "Assembly". Kit, NonInvtPart,
		/// Service, the empty default and any unmatched or differently cased text all return true.
		/// </summary>
		public bool IsNonInventoryItem()
		{
			if (ItemType == InventoryItemName || ItemType == AssemblyItemName)
				return false;
			return true;
		}

		public int UnitOfMeasureType { get; set; }
		public string UnitOfMeasureTypeText { get; set; }
		public UnitOfMeasure StockUnitOfMeasure { get; set; }
		public UnitOfMeasure PurchaseUnitOfMeasure { get; set; }
		public UnitOfMeasure SaleUnitOfMeasure { get; set; }
		public List<UnitOfMeasure> AvailableUnitOfMeasures { get; set; }

		public List<CustomFieldData> CustomFields { get; set; }

		public int StoreDisplayImageID { get; set; }
		public string EncodedStoreDisplayImage { get; set; }
		public bool StoreDisplayImageLoadError { get; set; }

		public enum InventoryNumberSelectionMethods
		{
			/// <summary>
			/// This is the first member and so has the value 0, which means an item whose method is
			/// never set uses UseGlobalSetting.
			/// </summary>
			UseGlobalSetting,
			None,
			ExpirationDate,
			ReceiptDate
		}

		public InventoryNumberSelectionMethods InventoryNumberSelectionMethod { get; set; }

		public bool IgnoreForWorkflowDrivenPrinting { get; set; }
		public List<AlternateLookup> AlternateLookups { get; set; }
	}
}
