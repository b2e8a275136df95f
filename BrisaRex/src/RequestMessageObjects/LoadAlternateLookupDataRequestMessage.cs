/*
 * Asks for alternate lookup data for the given item IDs.
 */
using System.Collections.Generic;

namespace BrisaRex.RequestMessageObjects
{
    public class LoadAlternateLookupDataRequestMessage : RequestMessage
    {
        public IEnumerable<int> ItemIds { get; set; }
    }
}
