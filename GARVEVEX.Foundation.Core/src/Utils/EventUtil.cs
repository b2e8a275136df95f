using System;

using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Attributes;

namespace GARVEVEX.Foundation.Core.Utils
{
    /// <summary>
    /// Event util to help facilitate better exception handling when listeners have unhandled exceptions when listening in on an event
    /// </summary>
    public class EventUtil : IEventUtil
    {
        private readonly Delegate[] EmptyInvocationList = new Delegate[0];

        [Preserve]
        public EventUtil()
        {
        }

        [Preserve, Unity.Dependency]
        public Unity.IUnityContainer Container { get; set; }

        [Preserve, Unity.Dependency]
        public ILoggerService Logger { get; set; }

        /// <summary>
        /// Boradcasts out an Event Handler that contains the sender and listeners to handle them accordingly
        /// </summary>
        /// <param name="sender">Sender sending out the event</param>
        /// <param name="handlers">Event Handler containing a bunch of delegates </param>
        public void PublishEvent(object sender, EventHandler handlers)
        {
            if (handlers == null)
            {
                return;
            }

            // handlers is already known to be non-null, so GetInvocationList returns a snapshot;
            // listeners added or removed during dispatch do not affect this loop.
            var delegates = handlers?.GetInvocationList();

            if (delegates == null)
            {
                delegates = EmptyInvocationList;
            }

            // Each listener runs in its own try, so one failing listener does not stop the ones
            // after it.
            foreach (var item in delegates)
            {
                try
                {
                    ((EventHandler) item).Invoke(sender, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    // Logger is filled by Unity property injection; an instance built without the
                    // container has no logger, and this catch would then throw on the first
                    // listener failure.
                    Logger.Error(ex, "EventUtil : A listener threw an exception in its handler");
                }

            }
        }

        /// <summary>
        /// Boradcasts out an Event Handler that contains the sender, Event Arguments, and listeners to handle them accordingly
        /// </summary>
        /// <typeparam name="T">Type that is an Event Argen</typeparam>
        /// <param name="sender">Sender sending out the event</param>
        /// <param name="handlers">Event Handler containing a bunch of delegates </param>
        /// <param name="args">Event Arguments</param>
        public void PublishEvent<T>(object sender, EventHandler<T> handlers, T args) where T : EventArgs
        {
            if (handlers == null)
            {
                return;
            }

            var delegates = handlers?.GetInvocationList();

            if (delegates == null)
            {
                delegates = EmptyInvocationList;
            }

            // Every listener receives the same args instance, so changes one listener makes to it
            // are seen by the listeners after it.
            foreach (var item in delegates)
            {
                try
                {
                    ((EventHandler<T>)item).Invoke(sender, args);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "EventUtil : A listener threw an exception in its handler");
                }

            }
        }
    }
}
