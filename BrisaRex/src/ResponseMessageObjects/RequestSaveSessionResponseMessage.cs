/*
 * Returns saved session info along with pickable orders and their item locations, an assigned job,
 * and items to put away with their locations.
 */
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace BrisaRex.ResponseMessageObjects
{
    public class RequestSaveSessionResponseMessage : ResponseMessage
    {
        public SaveSessionInfo SaveSessionInfo { get; set; }
        public IEnumerable<PickableOrder> PickableOrders { get; set; }
        public IEnumerable<Location> PickableOrderItemLocations { get; set; }
        public AssignedJob Job { get; set; }
        public IEnumerable<ResumePickSessionPutAwayItem> ItemsToPutAway { get; set; }
        public IEnumerable<Location> ItemsToPutAwayLocations { get; set; }
    }
}
