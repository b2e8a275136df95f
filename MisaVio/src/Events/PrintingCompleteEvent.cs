/*
 * Prism event carrying a request id and the count of submitted items.
 */
using Prism.Events;

namespace MisaVio.Events
{
    public class PrintingCompleteEvent : PubSubEvent<(int requestId, int numItemsSubmitted)> { }
}
