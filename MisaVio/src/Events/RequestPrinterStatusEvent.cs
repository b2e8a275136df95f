/*
 * Prism pub/sub event whose payload is a single string value.
 */
using Prism.Events;

namespace MisaVio.Events
{
    public class RequestPrinterStatusEvent : PubSubEvent<string>
    {
    }
}
