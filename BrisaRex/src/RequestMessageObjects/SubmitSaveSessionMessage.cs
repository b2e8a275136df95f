/*
 * Submits one saved session's data with the base request fields.
 */
using BrisaRex.DataObjects;

namespace BrisaRex.RequestMessageObjects
{
    public class SubmitSaveSessionMessage : RequestMessage
    {
        public SaveSessionInfo SaveData { get; set; }
    }
}
