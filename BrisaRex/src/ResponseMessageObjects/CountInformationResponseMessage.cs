/*
 * Wraps a sequence of CountInformation records in a ResponseMessage-derived reply.
 */
using BrisaRex.DataObjects;
using System.Collections.Generic;

namespace BrisaRex.ResponseMessageObjects
{
    public class CountInformationResponseMessage : ResponseMessage
    {
        public IEnumerable<CountInformation> CountInformation { get; set; }

    }
}
