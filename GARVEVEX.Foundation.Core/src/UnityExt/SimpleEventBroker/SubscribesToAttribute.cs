using System;

namespace GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker
{
    /// <summary>
    /// Marks a method (object sender, TArgs e) that is called when EventName is published.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public class SubscribesToAttribute : Attribute
    {
        public SubscribesToAttribute(string eventName, Type eventHandlerType = null)
        {
            EventName = eventName;
            EventHandlerType = eventHandlerType;
        }

        public string EventName { get; }

        /// <summary>
        /// The delegate type the method is bound as; null binds it as a plain EventHandler.
        /// </summary>
        public Type EventHandlerType { get; }
    }
}
