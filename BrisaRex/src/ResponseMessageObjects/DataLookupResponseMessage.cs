/*
 * Returns a sequence of DataLookupControlResponse entries, named UpdateControlList, in the reply.
 */
using BrisaRex.DataObjects;
using System.Collections.Generic;

namespace BrisaRex.ResponseMessageObjects
{
    public class DataLookupResponseMessage : ResponseMessage
    {
        public IEnumerable<DataLookupControlResponse> UpdateControlList { get; set; }
    }
}
