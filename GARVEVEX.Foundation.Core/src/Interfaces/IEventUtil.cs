/*
 * Contract for invoking plain and typed EventHandler delegates on behalf of a sender.
 */
using System;

namespace GARVEVEX.Foundation.Core.Interfaces
{
    public interface IEventUtil
    {
        void PublishEvent(object sender, EventHandler handlers);

        void PublishEvent<T>(object sender, EventHandler<T> handlers, T args) where T : EventArgs;
    }
}
