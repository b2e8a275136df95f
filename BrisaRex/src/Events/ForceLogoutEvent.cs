/*
 * Prism event with no payload. Publishing it is the whole message to its subscribers.
 */
using Prism.Events;

namespace BrisaRex.Events
{
    public class ForceLogoutEvent : PubSubEvent
    {
    }
}
