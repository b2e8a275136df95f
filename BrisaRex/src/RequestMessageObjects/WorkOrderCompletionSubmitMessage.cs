/*
 * Submits one work order completion with the base request fields.
 */
using BrisaRex.DataObjects;

namespace BrisaRex.RequestMessageObjects
{
    public class WorkOrderCompletionSubmitMessage : RequestMessage
    {
        public WorkOrderCompletion WorkOrderCompletion { get; set; }
    }
}
