/*
 * Prism event that carries a ServerOperationStatusInfo payload to its subscribers.
 */
using BrisaRex.DataObjects;
using Prism.Events;

namespace BrisaRex.Events
{
    public class ServerOperationStatusInfoEvent : PubSubEvent<ServerOperationStatusInfo>
    {
    }
}
