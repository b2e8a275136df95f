/*
 * Prism event pairing a LabelTemplate with a sequence of CustomPagePrintData in one tuple payload.
 */
using System.Collections.Generic;
using Prism.Events;
using BrisaRex.DataObjects;
using MelnoVan.DataObjects;

namespace MisaVio.Events
{
    public class CustomPagePrintDataEvent : PubSubEvent<(LabelTemplate template, IEnumerable<CustomPagePrintData> data)>
    {
    }
}
