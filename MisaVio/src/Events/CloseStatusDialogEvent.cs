/*
 * Prism event with no payload; publishing it only signals subscribers.
 */
using Prism.Events;

namespace MisaVio.Events
{
    public class CloseStatusDialogEvent : PubSubEvent
    {
    }
}
