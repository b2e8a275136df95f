/*
 * Collects, for one built type, the events it publishes and the methods it subscribes. The two Add
 * methods fill plain lists, and the two properties read them back.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace GARVEVEX.Foundation.Core.UnityExt.EventBrokerExtension
{
    /// <summary>
    /// The publications and subscriptions of one built type, collected by
    /// EventBrokerReflectionStrategy and wired by EventBrokerWireupStrategy.
    /// </summary>
    public class EventBrokerInfoPolicy : IEventBrokerInfoPolicy
    {
        /// <summary>
        /// Kept in the order added; a repeated pair is added again, not filtered out.
        /// </summary>
        private readonly List<PublicationInfo> publications = new List<PublicationInfo>();
        private readonly List<SubscriptionInfo> subscriptions = new List<SubscriptionInfo>();

        /// <summary>
        /// Returns the list itself as a sequence, so entries added later also appear in it.
        /// </summary>
        public IEnumerable<PublicationInfo> Publications => publications;
        public IEnumerable<SubscriptionInfo> Subscriptions => subscriptions;

        public void AddPublication(string publishedEventName, string eventName)
        {
            publications.Add(new PublicationInfo(publishedEventName, eventName));
        }

        public void AddSubscription(string publishedEventName, Type eventArgsType, MethodInfo subscriber)
        {
            subscriptions.Add(new SubscriptionInfo(publishedEventName, eventArgsType, subscriber));
        }
    }
}
