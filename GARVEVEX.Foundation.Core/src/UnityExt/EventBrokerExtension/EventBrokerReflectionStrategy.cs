/*
 * Connects objects built by a Unity container to an event broker. A PreCreation strategy reflects
 * over the type being built for events marked [Publishes] and methods marked [SubscribesTo], and
 * stores them in an EventBrokerInfoPolicy keyed by type and build name. A later strategy reads
 * that policy once an instance exists. It registers the instance as publisher of each listed event
 * and binds each listed method to it as a subscriber delegate. PublicationInfo and
 * SubscriptionInfo hold the name and method pairs that the wiring step reads back.
 */
using System;
using System.Linq;
using System.Reflection;
using GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker;
using Unity;
using Unity.Builder;
using Unity.Strategies;

namespace GARVEVEX.Foundation.Core.UnityExt.EventBrokerExtension
{
	/// <summary>
	/// Runs at the PreCreation stage and reads the [Publishes] events and [SubscribesTo] methods of
	/// the type being built into an EventBrokerInfoPolicy, for the wiring strategy to use.
	/// </summary>
	public class EventBrokerReflectionStrategy : BuilderStrategy
	{
		public override void PreBuildUp(ref BuilderContext context)
		{
			// A stored policy is reused. A type with no publications or subscriptions gets no
			// stored policy, so it is reflected over again on every build.
			if (context.List.Get(context.Type, context.Name, typeof(EventBrokerInfoPolicy)) == null)
			{
				var policy = new EventBrokerInfoPolicy();
				foreach (EventInfo eventInfo in context.Type.GetEvents())
				{
					foreach (PublishesAttribute attr in eventInfo.GetCustomAttributes(typeof(PublishesAttribute), true))
					{
						policy.AddPublication(attr.EventName, eventInfo.Name);
					}
				}

				// GetMethods without binding flags returns only public methods, so [SubscribesTo]
				// on a non-public method is not picked up.
				foreach (MethodInfo method in context.Type.GetMethods())
				{
					foreach (SubscribesToAttribute attr in method.GetCustomAttributes(typeof(SubscribesToAttribute), true))
					{
						policy.AddSubscription(attr.EventName, attr.EventHandlerType, method);
					}
				}

				if (policy.Publications.Any() || policy.Subscriptions.Any())
				{
					context.List.Set(context.Type, context.Name, typeof(EventBrokerInfoPolicy), policy);
				}
			}

			base.PreBuildUp(ref context);
		}
	}

	public class EventBrokerWireupStrategy : BuilderStrategy
	{
		private GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker.EventBroker broker;

		public EventBrokerWireupStrategy(GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker.EventBroker broker)
		{
			this.broker = broker;
		}

		public override void PreBuildUp(ref BuilderContext context)
		{
			// Existing is the built instance; without one, there is no target for the publisher
			// registration or the delegates.
			if (context.Existing != null)
			{
				var info = context.List.Get(context.Type, context.Name, typeof(EventBrokerInfoPolicy)) as IEventBrokerInfoPolicy;
				if (info != null)
				{
					GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker.EventBroker broker = GetBroker(context);
					foreach (PublicationInfo publication in info.Publications)
					{
						broker.RegisterPublisher(publication.PublishedEventName, context.Existing, publication.EventName);
					}

					foreach (SubscriptionInfo subscription in info.Subscriptions)
					{
						// With no EventArgsType, the method is bound as a plain EventHandler, so
						// its signature must fit (object, EventArgs); otherwise CreateDelegate
						// throws.
						if (subscription.EventArgsType == null)
						{
							broker.RegisterSubscriber(subscription.PublishedEventName,
								subscription.Subscriber.CreateDelegate(typeof(EventHandler), context.Existing));
						}
						else
						{
							broker.RegisterSubscriber(subscription.PublishedEventName,
								subscription.Subscriber.CreateDelegate(subscription.EventArgsType, context.Existing));
						}
					}
				}
			}

			base.PreBuildUp(ref context);
		}

		/// <summary>
		/// A null broker given to the constructor only surfaces here, as an
		/// InvalidOperationException, and only for a type that has a stored policy.
		/// </summary>
		private GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker.EventBroker GetBroker(BuilderContext context)
		{
			if (broker == null)
				throw new InvalidOperationException("No event broker available");
			return broker;
		}
	}

	/// <summary>
	/// Pairs a broker event name with the name of an event member on the publishing object, in the
	/// order RegisterPublisher takes them.
	/// </summary>
	public struct PublicationInfo
	{
		public string PublishedEventName;
		public string EventName;

		public PublicationInfo(string publishedEventName, string eventName)
		{
			this.PublishedEventName = publishedEventName;
			this.EventName = eventName;
		}
	}

	public struct SubscriptionInfo
	{
		public string PublishedEventName;
		public MethodInfo Subscriber;
		public Type EventArgsType;

		public SubscriptionInfo(string publishedEventName, Type eventArgsType, MethodInfo subscriber)
		{
			this.PublishedEventName = publishedEventName;
			this.EventArgsType = eventArgsType;
			this.Subscriber = subscriber;
		}
	}
}
