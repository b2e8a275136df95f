/*
 * Prism event whose payload is a PrinterConnectionType value from ApplicationCommon.
 */
using Prism.Events;
using static MisaVio.Common.ApplicationCommon;

namespace MisaVio.Events
{
    public class StartPrinterDiscoveryEvent : PubSubEvent<PrinterConnectionType> { }
}
