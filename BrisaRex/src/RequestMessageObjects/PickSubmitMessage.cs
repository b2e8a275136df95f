/*
 * Submits picked orders along with the internal ID of a saved session bin.
 */
using System;
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.RequestMessageObjects
{
    public class PickSubmitMessage : RequestMessage
    {
        public IEnumerable<PickedOrder> PickedOrders { get; set; }
        public Int32 SavedSessionBinId { get; set; }
    }
}
