/*
 * Carries the completion of a work order: its number, id, location, built and completed
 * quantities, the inventory data for completed output, the start and end operations, timing for
 * each operation, and the job workflow and completion flags.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class WorkOrderCompletion
    {
        public WorkOrderCompletion()
        {
            // Both flags start false and both lists start empty; OrderNumber is not set here and
            // stays null until assigned.
            this.AssignedJobWorkflow = false;
            this.IsComplete = false;
            this.InventoryData = new List<WorkOrderCompletionInventoryData>();
            this.OperationTimerList = new List<WorkOrderOperationTimerData>();
        }

        public string OrderNumber { get; set; }

        public int InternalID { get; set; }

        public int LocationID { get; set; }

        public double BuiltQuantity { get; set; }

        public double CompletedQuantity { get; set; }

        public List<WorkOrderCompletionInventoryData> InventoryData { get; set; }

        public bool AssignedJobWorkflow { get; set; }

        public bool IsComplete { get; set; }

        public ManufacturingOperations StartOperation { get; set; }

        public ManufacturingOperations EndOperation { get; set; }

        public List<WorkOrderOperationTimerData> OperationTimerList { get; set; }
    }
}
