/*
 * Prism event with no payload; publishing it only signals its subscribers.
 */
using Prism.Events;

namespace MisaVio.Events
{
    public class RequestScannerConnectionStatusEvent : PubSubEvent { }
}
