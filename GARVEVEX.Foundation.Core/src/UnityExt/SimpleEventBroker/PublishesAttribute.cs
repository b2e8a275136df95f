using System;

namespace GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker
{
    /// <summary>
    /// Marks an event whose raising is published under EventName to the broker's subscribers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Event, Inherited = true)]
    public class PublishesAttribute : Attribute
    {
        public PublishesAttribute(string eventName, Type eventHandlerType = null)
        {
            EventName = eventName;
            EventHandlerType = eventHandlerType;
        }

        public string EventName { get; }

        /// <summary>
        /// The delegate type of the event, when it is not a plain EventHandler.
        /// </summary>
        public Type EventHandlerType { get; }
    }
}
