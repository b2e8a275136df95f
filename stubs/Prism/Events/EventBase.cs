// Stands in for Prism.Events.EventBase / SubscriptionToken / ThreadOption / DelegateReference (Prism.Core): not served.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Prism.Events
{
    /// <summary>Thread a subscriber is called on.</summary>
    public enum ThreadOption
    {
        /// <summary>The subscriber is called on the thread that publishes.</summary>
        PublisherThread
    }

    /// <summary>Identifies one subscription; disposing it unsubscribes.</summary>
    public class SubscriptionToken : IEquatable<SubscriptionToken>, IDisposable
    {
        private readonly Guid token = Guid.NewGuid();
        private Action<SubscriptionToken> unsubscribeAction;

        public SubscriptionToken(Action<SubscriptionToken> unsubscribeAction)
        {
            this.unsubscribeAction = unsubscribeAction;
        }

        public bool Equals(SubscriptionToken other)
        {
            return other != null && token == other.token;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SubscriptionToken);
        }

        public override int GetHashCode()
        {
            return token.GetHashCode();
        }

        public void Dispose()
        {
            unsubscribeAction?.Invoke(this);
            unsubscribeAction = null;
        }
    }

    /// <summary>Holds a delegate strongly, or weakly by its target so the subscriber can be collected.</summary>
    internal class DelegateReference
    {
        private readonly Delegate strongDelegate;
        private readonly WeakReference weakTarget;
        private readonly MethodInfo method;
        private readonly Type delegateType;

        public DelegateReference(Delegate @delegate, bool keepReferenceAlive)
        {
            // A null delegate fails here with NullReferenceException, where Prism's
            // DelegateReference throws ArgumentNullException.
            if (keepReferenceAlive || @delegate.Target == null)
            {
                strongDelegate = @delegate;
            }
            else
            {
                weakTarget = new WeakReference(@delegate.Target);
                method = @delegate.GetMethodInfo();
                delegateType = @delegate.GetType();
            }
        }

        /// <summary>The delegate, or null when its target has been collected.</summary>
        public Delegate Target
        {
            get
            {
                if (strongDelegate != null)
                {
                    return strongDelegate;
                }
                object target = weakTarget.Target;
                return target == null ? null : method.CreateDelegate(delegateType, target);
            }
        }

        public bool Matches(Delegate @delegate)
        {
            if (strongDelegate != null)
            {
                return strongDelegate.Equals(@delegate);
            }
            return weakTarget.Target == @delegate.Target && method.Equals(@delegate.GetMethodInfo());
        }
    }

    /// <summary>Base of all events of the event aggregator: keeps the subscriptions.</summary>
    public abstract class EventBase
    {
        internal class Subscription
        {
            public SubscriptionToken Token;
            public DelegateReference Action;
            public DelegateReference Filter;
        }

        /// <summary>
        /// Prism's EventBase also holds a SynchronizationContext for UIThread subscribers, which
        /// this stub does not have.
        /// </summary>
        private readonly List<Subscription> subscriptions = new List<Subscription>();

        internal SubscriptionToken InternalSubscribe(Delegate action, Delegate filter, bool keepSubscriberReferenceAlive)
        {
            var subscription = new Subscription
            {
                Token = new SubscriptionToken(Unsubscribe),
                Action = new DelegateReference(action, keepSubscriberReferenceAlive),
                Filter = filter == null ? null : new DelegateReference(filter, keepSubscriberReferenceAlive)
            };
            lock (subscriptions)
            {
                subscriptions.Add(subscription);
            }
            return subscription.Token;
        }

        /// <summary>Removes the subscription with the given token.</summary>
        public virtual void Unsubscribe(SubscriptionToken token)
        {
            lock (subscriptions)
            {
                subscriptions.RemoveAll(s => s.Token.Equals(token));
            }
        }

        internal void InternalUnsubscribe(Delegate action)
        {
            lock (subscriptions)
            {
                var subscription = subscriptions.FirstOrDefault(s => s.Action.Matches(action));
                if (subscription != null)
                {
                    subscriptions.Remove(subscription);
                }
            }
        }

        internal bool InternalContains(Delegate action)
        {
            lock (subscriptions)
            {
                return subscriptions.Exists(s => s.Action.Matches(action));
            }
        }

        /// <summary>Live subscriptions (actions whose subscriber is gone are dropped).</summary>
        internal List<(Delegate action, Delegate filter)> LiveSubscriptions()
        {
            var live = new List<(Delegate, Delegate)>();
            lock (subscriptions)
            {
                for (int i = subscriptions.Count - 1; i >= 0; i--)
                {
                    Delegate action = subscriptions[i].Action.Target;
                    Delegate filter = subscriptions[i].Filter?.Target;
                    if (action == null || (subscriptions[i].Filter != null && filter == null))
                    {
                        subscriptions.RemoveAt(i);
                        continue;
                    }
                    // Inserting at the front keeps the live subscriptions oldest first, while
                    // Prism's own pruning pass collects them newest first.
                    live.Insert(0, (action, filter));
                }
            }
            return live;
        }
    }
}
