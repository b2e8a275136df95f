/*
 * Prism event that carries a ServerStatusMessage payload to its subscribers.
 */
using BrisaRex.DataObjects;
using Prism.Events;

namespace BrisaRex.Events
{
    public class ServerStatusMessageEvent : PubSubEvent<ServerStatusMessage>
    {
    }
}
