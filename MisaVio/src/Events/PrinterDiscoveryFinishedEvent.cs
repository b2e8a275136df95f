/*
 * Prism event pairing discovered printers with a connection-type string in one tuple payload.
 */
using System.Collections.Generic;
using Prism.Events;
using MisaVio.DataObjects;

namespace MisaVio.Events
{
    public class PrinterDiscoveryFinishedEvent : PubSubEvent<(IEnumerable<DiscoveredPrinterData> printers, string connectionType)>
    {
    }
}
