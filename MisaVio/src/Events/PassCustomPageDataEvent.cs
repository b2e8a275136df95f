/*
 * Assembly-internal Prism event carrying CustomPageControlData values keyed by string.
 */
using System.Collections.Generic;
using Prism.Events;
using MisaVio.DataObjects;

namespace MisaVio.Events
{
    class PassCustomPageDataEvent : PubSubEvent<Dictionary<string, CustomPageControlData>> { }
}
