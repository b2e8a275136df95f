/*
 * Carries the received result of one order: its id, number, receivable type, location, received
 * items, a restock flag, completion flags, and the reasons for skipped steps.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class ReceivedOrder
    {
        public ReceivedOrder()
        {
            // The order number starts empty, both flags start false, and both lists start empty.
            this.OrderNumber = "";
            this.AssignedJobWorkflow = false;
            this.IsComplete = false;
            this.ReceivedItems = new List<ReceivedInventoryItem>();
            this.SkipReasonList = new List<SkippedReason>();
        }

        public bool AssignedJobWorkflow { get; set; }

        public bool IsComplete { get; set; }

        public int InternalId { get; set; }

        public string OrderNumber { get; set; }

        public ReceivableOrder.ReceivableOrderType OrderType { get; set; }

        /// <summary>
        /// Unlike the other reference members, Location is not set here and stays null until
        /// assigned.
        /// </summary>
        public Location Location { get; set; }

        public List<ReceivedInventoryItem> ReceivedItems { get; set; }

        public bool RestockItem { get; set; }

        public List<SkippedReason> SkipReasonList { get; set; }
    }
}
