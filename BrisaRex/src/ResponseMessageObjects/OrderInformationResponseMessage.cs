/*
 * Wraps a sequence of OrderInformation records in a ResponseMessage-derived reply.
 */
using BrisaRex.DataObjects;
using System.Collections.Generic;

namespace BrisaRex.ResponseMessageObjects
{
    public class OrderInformationResponseMessage : ResponseMessage
    {
        public IEnumerable<OrderInformation> OrderInformation { get; set; }

    }
}
