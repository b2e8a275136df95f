/*
 * Reply to a work order issue that adds nothing to the base response fields.
 */
namespace BrisaRex.ResponseMessageObjects
{
    public class WorkOrderIssueSubmitResponseMessage : ResponseMessage
    {
    }
}
