/*
 * Tracks one bin's progress during an inventory count. The constructor gives every item on the
 * wrapped InventoryCountBin a zero count, keyed by item InternalID, and starts with no recorded
 * count operations and a "Pending" status. ResetCount rebuilds that same starting state.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace MisaVio.Models
{
    public class ActiveBinCountModel
    {
        public ActiveBinCountModel(InventoryCountBin inventoryCountBin)
        {
            CountBin = inventoryCountBin;
            ItemCounts = new Dictionary<int, double>();
            CountOperations = new Dictionary<int, List<CountOperationModel>>();
            foreach (var item in inventoryCountBin.Items)
            {
                // Dictionary.Add throws if two items in the bin share an InternalID.
                ItemCounts.Add(item.InternalID, 0.00);
            }
            Status = "Pending";
        }

        public InventoryCountBin CountBin { get; }

        public string Status { get; set; }

        public Dictionary<int, double> ItemCounts { get; private set; }

        public Dictionary<int, List<CountOperationModel>> CountOperations { get; private set; }

        public void ResetCount()
        {
            // New dictionary instances are assigned rather than the old ones cleared, so any
            // reference a caller kept to the old collections still holds the earlier counts.
            ItemCounts = new Dictionary<int, double>();
            CountOperations = new Dictionary<int, List<CountOperationModel>>();
            foreach (var item in CountBin.Items)
            {
                ItemCounts.Add(item.InternalID, 0.00);
            }
            Status = "Pending";
        }
    }
}
