/*
 * A Unity container extension that creates one event broker and registers it as a container
 * instance. It adds the reflection strategy at PreCreation and the wiring strategy at
 * Initialization, so every object the container builds has its attributed events and handlers
 * connected to that single broker.
 */
using GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker;
using Unity;
using Unity.Builder;
using Unity.Extension;
using Unity.Lifetime;
using Unity.Strategies;

namespace GARVEVEX.Foundation.Core.UnityExt.EventBrokerExtension
{
	public class SimpleEventBrokerExtension : UnityContainerExtension, ISimpleEventBrokerConfiguration, IUnityContainerExtensionConfigurator
	{
		private GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker.EventBroker broker;

		protected override void Initialize()
		{
			// The container holds the broker under this lifetime manager but does not dispose it.
			Context.Container.RegisterInstance(broker = new GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker.EventBroker(), new ExternallyControlledLifetimeManager());
			Context.Strategies.Add(new EventBrokerReflectionStrategy(), UnityBuildStage.PreCreation);
			Context.Strategies.Add(new EventBrokerWireupStrategy(broker), UnityBuildStage.Initialization);
		}

		public GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker.EventBroker Broker { get { return broker; } }
	}
}
