/*
 * Submits item moves as a list of item details.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.RequestMessageObjects
{
    public class MoveSubmitMessage : RequestMessage
    {
        /// <summary>
        /// The list is created up front so callers can add details without a null check.
        /// </summary>
        public MoveSubmitMessage()
        {
            ItemDetails = new List<MoveSubmitItemDetails>();
        }

        public List<MoveSubmitItemDetails> ItemDetails { get; set; }
    }
}
