/*
 * Prism pub/sub event whose payload is a sequence of CustomPagePrintData records.
 */
using System.Collections.Generic;
using Prism.Events;
using MelnoVan.DataObjects;

namespace MisaVio.Events
{
    public class AvailableCustomPagePrintDataEvent : PubSubEvent<IEnumerable<CustomPagePrintData>>
    {
    }
}
