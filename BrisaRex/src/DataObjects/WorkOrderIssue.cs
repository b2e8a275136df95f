/*
 * Carries the issue of components to a work order: its id, number, manufacturing order type, tote,
 * extra sales system data, the picked items, the reasons for skipped picks, the job workflow and
 * completion flags, and the start and end operations.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class WorkOrderIssue
    {
        public WorkOrderIssue()
        {
            // The strings start empty, the flags start false, and the list and dictionary start
            // empty; StartOperation and EndOperation stay unset.
            this.OrderNumber = "";
            this.AssignedTote = "";
            this.AssignedJobWorkflow = false;
            this.IsComplete = false;
            this.PickedItems = new List<ManufacturedInventoryItem>();
            this.SalesSystemExtraData = new Dictionary<string, string>();
            this.SkipReasonList = new List<SkippedReason>();
        }

        public int InternalID { get; set; }

        public string OrderNumber { get; set; }

        public ManufactureOrder.ManufacturingOrderType OrderType { get; set; }

        public string AssignedTote { get; set; }

        /// <summary>
        /// Free-form string pairs that travel with the issue, matching the same member on
        /// PickedOrder.
        /// </summary>
        public Dictionary<string, string> SalesSystemExtraData { get; set; }

        public List<ManufacturedInventoryItem> PickedItems { get; set; }

        public List<SkippedReason> SkipReasonList { get; set; }

        public bool AssignedJobWorkflow { get; set; }

        public bool IsComplete { get; set; }

        public ManufacturingOperations StartOperation { get; set; }

        public ManufacturingOperations EndOperation { get; set; }
    }
}
