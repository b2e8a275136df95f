// Stands in for Prism.Events.IEventAggregator / EventAggregator (Prism.Core): not served.
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    /// <summary>Hands out one instance per event type.</summary>
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (events)
            {
                if (!events.TryGetValue(typeof(TEventType), out EventBase existing))
                {
                    // Prism also gives each new event the aggregator's SynchronizationContext,
                    // which this stub does not do.
                    existing = new TEventType();
                    events[typeof(TEventType)] = existing;
                }
                return (TEventType)existing;
            }
        }
    }
}
