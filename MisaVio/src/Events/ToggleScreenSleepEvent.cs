/*
 * Prism pub/sub event whose payload is a single boolean flag.
 */
using Prism.Events;

namespace MisaVio.Events
{
    public class ToggleScreenSleepEvent : PubSubEvent<bool> { }
}
