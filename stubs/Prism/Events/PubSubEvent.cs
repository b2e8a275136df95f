// Stands in for Prism.Events.PubSubEvent / PubSubEvent<TPayload> (Prism.Core): not served.
using System;

namespace Prism.Events
{
    /// <summary>An event without payload.</summary>
    public class PubSubEvent : EventBase
    {
        public SubscriptionToken Subscribe(Action action)
        {
            return Subscribe(action, ThreadOption.PublisherThread, false);
        }

        public virtual SubscriptionToken Subscribe(Action action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            // threadOption is ignored: subscribers run on the publishing thread, while Prism sends
            // UIThread ones to the UI thread and BackgroundThread ones to the thread pool.
            return InternalSubscribe(action, null, keepSubscriberReferenceAlive);
        }

        public virtual void Publish()
        {
            foreach (var (action, _) in LiveSubscriptions())
            {
                ((Action)action)();
            }
        }

        public virtual void Unsubscribe(Action subscriber)
        {
            InternalUnsubscribe(subscriber);
        }
    }

    /// <summary>An event carrying a payload of type <typeparamref name="TPayload"/>.</summary>
    public class PubSubEvent<TPayload> : EventBase
    {
        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            return Subscribe(action, ThreadOption.PublisherThread, false);
        }

        public virtual SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter = null)
        {
            // threadOption is ignored here too.
            return InternalSubscribe(action, filter, keepSubscriberReferenceAlive);
        }

        public virtual void Publish(TPayload payload)
        {
            foreach (var (action, filter) in LiveSubscriptions())
            {
                if (filter == null || ((Predicate<TPayload>)filter)(payload))
                {
                    ((Action<TPayload>)action)(payload);
                }
            }
        }

        public virtual void Unsubscribe(Action<TPayload> subscriber)
        {
            InternalUnsubscribe(subscriber);
        }

        /// <summary>Whether <paramref name="subscriber"/> is subscribed to this event.</summary>
        public virtual bool Contains(Action<TPayload> subscriber)
        {
            return InternalContains(subscriber);
        }
    }
}
