using System.Collections.Generic;

namespace GARVEVEX.Foundation.Core.UnityExt.EventBrokerExtension
{
    /// <summary>
    /// Available at container build time, it exposes all the Publication and Subscription information.
    /// </summary>
    public interface IEventBrokerInfoPolicy
    {
        /// <summary>
        /// Both lists are read while the container is built, to wire each publication to its
        /// subscriptions.
        /// </summary>
        IEnumerable<PublicationInfo> Publications { get; }
        IEnumerable<SubscriptionInfo> Subscriptions { get; }
    }
}
