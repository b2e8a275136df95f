/*
 * Prism pub/sub event carrying one BarcodeScanData payload to its subscribers.
 */
using Prism.Events;
using MisaVio.DataObjects;

namespace MisaVio.Events
{
    public class BarcodeScanEvent : PubSubEvent<BarcodeScanData> { }
}
