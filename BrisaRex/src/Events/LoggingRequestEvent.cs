/*
 * Prism event that delivers LoggingData entries to its subscribers.
 */
using Prism.Events;

namespace BrisaRex.Events
{
    public class LoggingRequestEvent : PubSubEvent<LoggingData>
    {
    }
}
