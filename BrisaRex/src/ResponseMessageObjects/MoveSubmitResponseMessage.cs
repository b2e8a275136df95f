/*
 * Returns a Guid for result retrieval and an integer transfer ID.
 */
using System;

namespace BrisaRex.ResponseMessageObjects
{
    public class MoveSubmitResponseMessage : ResponseMessage
    {
        public Guid ResultRetrievalID { get; set; }
        public int TransferID { get; set; }
    }
}
