/*
 * Request listing the counts whose data should be loaded.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.RequestMessageObjects
{
    public class GetInventoryCountsRequestMessage : RequestMessage
    {
        public IEnumerable<CountInformation> CountsToLoad { get; set; }
    }
}
