/*
 * Assembly-internal Prism event carrying string values keyed by string names.
 */
using System.Collections.Generic;
using Prism.Events;

namespace MisaVio.Events
{
    class SetControlValueEvent : PubSubEvent<Dictionary<string, string>>
    {
    }
}
