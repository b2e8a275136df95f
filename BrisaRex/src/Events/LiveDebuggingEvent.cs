/*
 * Prism event whose payload is a single boolean flag passed to its subscribers.
 */
using Prism.Events;

namespace BrisaRex.Events
{
    public class LiveDebuggingEvent : PubSubEvent<bool>
    {
    }
}
