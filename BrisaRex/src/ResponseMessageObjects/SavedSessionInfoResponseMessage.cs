/*
 * Returns the saved session information entries.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.ResponseMessageObjects
{
    public class SavedSessionInfoResponseMessage : ResponseMessage
    {
        public IEnumerable<SaveSessionInfo> SaveSessionInformation { get; set; }
    }
}
