/*
 * Adds no members, so the reply is only what ResponseMessage carries.
 */
namespace BrisaRex.ResponseMessageObjects
{
    public class InventoryCountSubmitResponseMessage : ResponseMessage
    {
    }
}
