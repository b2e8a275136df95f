/*
 * Prism pub/sub event carrying one RequestPrintEventData payload to subscribers.
 */
using MisaVio.DataObjects;
using Prism.Events;

namespace MisaVio.Events
{
    public class RequestPrintEvent : PubSubEvent<RequestPrintEventData>
    {
    }
}
