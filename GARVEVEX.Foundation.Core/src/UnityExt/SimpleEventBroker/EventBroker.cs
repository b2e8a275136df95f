using System;
using System.Collections.Generic;

namespace GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker
{
    /// <summary>
    /// Connects published .NET events to subscriber delegates by a published event name. A
    /// publisher's event, when raised, reaches every subscriber registered under the same name;
    /// publishers and subscribers may register in any order.
    /// </summary>
    public class EventBroker
    {
        private readonly Dictionary<string, PublishedEvent> eventPublishers = new Dictionary<string, PublishedEvent>();

        /// <summary>
        /// Hooks the publisher's event named eventName to the published event publishedEventName.
        /// </summary>
        public void RegisterPublisher(string publishedEventName, object publisher, string eventName)
        {
            GetEvent(publishedEventName).AddPublisher(publisher, eventName);
        }

        /// <summary>
        /// Adds a handler (object sender, TArgs e) called whenever publishedEventName is raised.
        /// </summary>
        public void RegisterSubscriber(string publishedEventName, Delegate subscriber)
        {
            GetEvent(publishedEventName).AddSubscriber(subscriber);
        }

        /// <summary>
        /// Removes a handler; an equal delegate (same target and method) is enough.
        /// </summary>
        public void UnregisterSubscriber(string publishedEventName, Delegate subscriber)
        {
            GetEvent(publishedEventName).RemoveSubscriber(subscriber);
        }

        private PublishedEvent GetEvent(string publishedEventName)
        {
            lock (eventPublishers)
            {
                if (!eventPublishers.TryGetValue(publishedEventName, out var publishedEvent))
                {
                    eventPublishers.Add(publishedEventName, publishedEvent = new PublishedEvent());
                }
                return publishedEvent;
            }
        }
    }
}
