/*
 * Prism event carrying error text, a request id and a submitted-item count.
 */
using Prism.Events;

namespace MisaVio.Events
{
    public class PrintingErrorEvent : PubSubEvent<(string errorText, int requestId, int numItemsSubmitted)> { }
}
