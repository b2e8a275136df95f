/*
 * Submits counted bins for one count transaction at a location. It also flags whether the count is
 * complete and whether it comes from the assigned-job workflow.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.RequestMessageObjects
{
    public class InventoryCountSubmitMessage : RequestMessage
    {
        public int InternalID { get; set; }
        public string TransactionNumber { get; set; }
        public int LocationID { get; set; }
        public bool AssignedJobWorkflow { get; set; }
        public bool IsComplete { get; set; }
        public List<InventoryCountBinCounted> CountedBins { get; set; }
    }
}
