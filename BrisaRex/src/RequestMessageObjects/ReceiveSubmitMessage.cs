/*
 * Submits received orders and binless license plates. Flags say whether to receive to staging and
 * whether to return inventory number IDs.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.RequestMessageObjects
{
    public class ReceiveSubmitMessage : RequestMessage
    {
        public bool ToStaging { get; set; }
        public bool ReturnInventoryNumberIDs { get; set; }
        public IEnumerable<ReceivedOrder> ReceivedOrders { get; set; }
        public IEnumerable<string> BinlessLicensePlates { get; set; }
    }
}
