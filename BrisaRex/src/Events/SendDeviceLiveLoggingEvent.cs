/*
 * Prism event that carries a DeviceDebugEventData payload to its subscribers.
 */
using BrisaRex.DataObjects;
using Prism.Events;

namespace BrisaRex.Events
{
    public class SendDeviceLiveLoggingEvent : PubSubEvent<DeviceDebugEventData>
    {
    }
}
