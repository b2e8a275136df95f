/*
 * Assembly-internal Prism event with no payload; publishing it only signals subscribers.
 */
using Prism.Events;

namespace MisaVio.Events
{
    class UserLogoutEvent : PubSubEvent
    {
    }
}
