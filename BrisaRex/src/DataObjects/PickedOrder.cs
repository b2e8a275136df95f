/*
 * Carries the picked result of one whole order: its identity, location, order type, tote,
 * completion flags, and the loose items and kits picked for it. It also holds extra key/value data
 * for the sales system, the wave iterations the order took part in, and the reasons recorded for
 * skipped picks.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class PickedOrder
    {
        public PickedOrder()
        {
            // Every string starts empty and every list and the dictionary start empty, while
            // LocationName and OrderType keep their type defaults until set.
            this.OrderNumber = "";
            this.AssignedTote = "";
            this.AssignedJobWorkflow = false;
            this.IsComplete = false;
            this.PickedItems = new List<PickedInventoryItem>();
            this.PickedKits = new List<PickedKit>();
            this.SalesSystemExtraData = new Dictionary<string, string>();
            this.WaveIterations = new List<int>();
            this.SkipReasonList = new List<SkippedReason>();
        }

        public bool AssignedJobWorkflow { get; set; }

        public bool IsComplete { get; set; }

        public int InternalId { get; set; }

        public string OrderNumber { get; set; }

        public int LocationID { get; set; }

        public string LocationName { get; set; }

        public PickableOrder.PickableOrderType OrderType { get; set; }

        public string AssignedTote { get; set; }

        /// <summary>
        /// Free-form string pairs that travel with the order; the shown code gives no fixed keys.
        /// </summary>
        public Dictionary<string, string> SalesSystemExtraData { get; set; }

        /// <summary>
        /// Integer ids of the wave iterations linked to this order, empty when none are.
        /// </summary>
        public List<int> WaveIterations { get; set; }

        public List<PickedInventoryItem> PickedItems { get; set; }

        public List<PickedKit> PickedKits { get; set; }

        public List<SkippedReason> SkipReasonList { get; set; }
    }
}
