/*
 * Prism pub/sub event whose payload is a single string value.
 */
using Prism.Events;

namespace MisaVio.Events
{
    public class ScannerSelectEvent : PubSubEvent<string> { }
}
