/*
 * Request listing the receivable orders to load, as OrderLoadRequestData entries.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.RequestMessageObjects
{
    public class LoadReceivableOrdersRequestMessage : RequestMessage
    {
        public IEnumerable<OrderLoadRequestData> OrderData { get; set; }
    }
}
