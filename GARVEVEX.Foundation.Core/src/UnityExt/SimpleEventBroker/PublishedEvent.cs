/*
 * Each publisher event bound here calls OnPublisherFiring. That method copies the subscriber list
 * under its lock, then invokes each subscriber outside the lock with the publisher's sender and
 * args.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker
{
    /// <summary>
    /// One published event name: the events it listens to and the subscribers it forwards to.
    /// </summary>
    internal class PublishedEvent
    {
        /// <summary>
        /// Looked up once by reflection, because the method is private; it is the target of every
        /// publisher delegate.
        /// </summary>
        private static readonly MethodInfo FiringMethod = typeof(PublishedEvent).GetMethod(nameof(OnPublisherFiring), BindingFlags.NonPublic | BindingFlags.Instance);

        private readonly List<Delegate> subscribers = new List<Delegate>();

        public void AddPublisher(object publisher, string eventName)
        {
            EventInfo targetEvent = publisher.GetType().GetEvent(eventName);
            // A missing event fails here, naming the type and event, instead of failing silently
            // later.
            if (targetEvent == null)
                throw new ArgumentException($"{publisher.GetType().Name} has no event {eventName}");

            // (object, EventArgs) binds to any EventHandler<T> by parameter contravariance.
            targetEvent.AddEventHandler(publisher, Delegate.CreateDelegate(targetEvent.EventHandlerType, this, FiringMethod));
        }

        public void AddSubscriber(Delegate subscriber)
        {
            lock (subscribers)
            {
                subscribers.Add(subscriber);
            }
        }

        public void RemoveSubscriber(Delegate subscriber)
        {
            lock (subscribers)
            {
                subscribers.Remove(subscriber);
            }
        }

        private void OnPublisherFiring(object sender, EventArgs e)
        {
            Delegate[] targets;
            lock (subscribers)
            {
                // The snapshot means a handler that adds or removes subscribers does not change
                // the list being walked, and the lock is not held while handlers run.
                targets = subscribers.ToArray();
            }

            foreach (var subscriber in targets)
            {
                // Arguments are checked at run time; an exception from a handler comes out wrapped
                // in TargetInvocationException, and the remaining handlers are not called.
                subscriber.DynamicInvoke(sender, e);
            }
        }
    }
}
