/*
 * Submits one inventory status change header with the base request fields.
 */
using BrisaRex.DataObjects;

namespace BrisaRex.RequestMessageObjects
{
    public class InventoryStatusChangeSubmitMessage : RequestMessage
    {
        public InventoryStatusChangeHeader Header { get; set; }
    }
}
