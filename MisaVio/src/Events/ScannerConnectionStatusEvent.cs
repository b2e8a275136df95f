/*
 * Prism pub/sub event whose payload is a single status string.
 */
using Prism.Events;

namespace MisaVio.Events
{
    public class ScannerConnectionStatusEvent : PubSubEvent<string> { }
}
