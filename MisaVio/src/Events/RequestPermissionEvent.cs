/*
 * Prism event with an int code payload; ExternalStorage is its only defined code.
 */
using Prism.Events;

namespace MisaVio.Events
{
    public class RequestPermissionEvent : PubSubEvent<int>
    {
        public const int ExternalStorage = 1;
    }
}
