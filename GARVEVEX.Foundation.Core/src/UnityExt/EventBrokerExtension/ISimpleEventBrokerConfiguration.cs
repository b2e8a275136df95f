/*
 * Unity extension configurator contract that exposes a SimpleEventBroker.EventBroker through its
 * Broker property.
 */
using Unity.Extension;

namespace GARVEVEX.Foundation.Core.UnityExt.EventBrokerExtension
{
    public interface ISimpleEventBrokerConfiguration : IUnityContainerExtensionConfigurator
    {
        SimpleEventBroker.EventBroker Broker { get; }
    }
}
