/*
 * A storage bin with its name, sort key, quantity data keyed by integer, custom fields and a bin
 * type. The string constants and GetBinTypeFromString turn a bin type text into the BinTypes enum.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class Bin
    {
		public const string BinTypeNone = "None";
		public const string BinTypeStaging = "Staging";
		public const string BinTypePickableStaging = "PickableStaging";
		public const string BinTypeVirtual = "Virtual";
		public const string BinTypeSavedSession = "SavedSession";
		public const string BinTypeLicensePlate = "LicensePlate";
		public const string BinTypeIgnore = "Ignore";
		/// <summary>
		/// Starts strings empty and collections non-null, so callers can add entries or compare
		/// names without null checks.
		/// </summary>
		public Bin()
		{
			BinName = "";
			SortKey = "";
			BinData = new Dictionary<int, BinData>();
			CustomFields = new List<CustomFieldData>();
		}

		public int InternalID { get; set; }
		public string BinName { get; set; }
		public string SortKey { get; set; }
		public Dictionary<int, BinData> BinData { get; set; }
		public bool Virtual { get; set; }

		/// <summary>
		/// True only for a bin that is virtual and has ID 0; a virtual bin with any other ID gives
		/// false.
		/// </summary>
		public bool IsBinForNonBinnedItems => Virtual && InternalID == 0;

		public InventoryStatus InventoryStatus { get; set; }
		public List<CustomFieldData> CustomFields { get; set; }
		public BinTypes BinType { get; set; }

		public override string ToString() => BinName;

		/// <summary>
		/// Exact, case-sensitive match against the constants above; "None", null and any unmatched
		/// text all give None. Order, TransferBin, CartPosition, StagingLane, PickingLane and
		/// StagedForPutAway have no matching string, so this method never returns them.
		/// </summary>
		public static BinTypes GetBinTypeFromString(string binType)
		{
			switch (binType)
			{
				case BinTypeStaging:
					return BinTypes.Staging;
				case BinTypePickableStaging:
					return BinTypes.PickableStaging;
				case BinTypeVirtual:
					return BinTypes.Virtual;
				case BinTypeSavedSession:
					return BinTypes.SavedSession;
				case BinTypeLicensePlate:
					return BinTypes.LicensePlate;
				case BinTypeIgnore:
					return BinTypes.Ignore;
				case BinTypeNone:
				default:
					return BinTypes.None;
			}
		}

		public enum BinTypes
		{
			None,
			Staging,
			PickableStaging,
			Virtual,
			SavedSession,
			LicensePlate,
			Ignore,
			Order,
			TransferBin,
			CartPosition,
			StagingLane,
			PickingLane,
			StagedForPutAway
		}
	}
}
