/*
 * Assembly-internal Prism event carrying a sequence of CustomFieldData records.
 */
using System.Collections.Generic;
using Prism.Events;
using BrisaRex.DataObjects;

namespace MisaVio.Events
{
    class PassCustomControlDataEvent : PubSubEvent<IEnumerable<CustomFieldData>> { }
}
