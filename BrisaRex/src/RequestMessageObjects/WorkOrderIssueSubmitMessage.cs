/*
 * Submits one work order issue with the base request fields.
 */
using BrisaRex.DataObjects;

namespace BrisaRex.RequestMessageObjects
{
    public class WorkOrderIssueSubmitMessage : RequestMessage
    {
        public WorkOrderIssue WorkOrderIssue { get; set; }
    }
}
