/*
 * Prism pub/sub event carrying one DetailedConnectionStatus payload to subscribers.
 */
using Prism.Events;
using MisaVio.DataObjects;

namespace MisaVio.Events
{
    public class DetailedConnectionStatusEvent : PubSubEvent<DetailedConnectionStatus> { }
}
