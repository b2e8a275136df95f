/*
 * Wraps a sequence of AlternateLookup records in a ResponseMessage-derived reply.
 */
using BrisaRex.DataObjects;
using System.Collections.Generic;

namespace BrisaRex.ResponseMessageObjects
{
    public class LoadAlternateLookupDataResponseMessage : ResponseMessage
    {
        public IEnumerable<AlternateLookup> AlternateLookups { get; set; }
    }
}
