/*
 * Prism pub/sub event whose payload is a single int value.
 */
using Prism.Events;

namespace MisaVio.Events
{
    public class UserDataEntryCompleteEvent : PubSubEvent<int> { }
}
