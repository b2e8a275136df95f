using System;

namespace Evsanix.DataCapture.Core.Additions
{
    internal static class EventHelper
    {
        /// <summary>
        /// Adds new event handler if needed.
        /// </summary>
        /// <typeparam name="TInterface">The type of interface.</typeparam>
        /// <typeparam name="TImplementor">The type of implementing class.</typeparam>
        /// <param name="implementor">The instance of the implementing class.</param>
        /// <param name="creator">Creator of new instance of the implementing class.</param>
        /// <param name="setListener">Method to set the implementor as listener of the event.</param>
        /// <param name="add">Method to add event handler.</param>
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor,
            Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : class, TInterface
        {
            TImplementor instance = null;
            // A missing reference or a collected target both count as no listener, so a fresh
            // implementor is created.
            if (implementor == null || (instance = implementor.Target as TImplementor) == null)
            {
                instance = creator();
                implementor = new WeakReference(instance, true);
                // The listener is set only when a new implementor is made, so one shared native
                // listener serves every handler.
                setListener(instance);
            }

            // Runs on every call, including the one that created the implementor.
            add(instance);
        }

        /// <summary>
        /// Removes existing event handler if exists.
        /// </summary>
        /// <typeparam name="TInterface">The type of interface.</typeparam>
        /// <typeparam name="TImplementor">The type of implementing class.</typeparam>
        /// <param name="implementor">The instance of the implementing class.</param>
        /// <param name="empty">Predicate to check if the class has any handlers.</param>
        /// <param name="unsetListener">Method to remove the implementor as listener of the event.</param>
        /// <param name="remove">Method to remove event handler.</param>
        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor,
            Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : class, TInterface
        {
            TImplementor instance = null;
            // Without a live implementor there is no handler to remove, so the call does nothing.
            if (implementor == null || (instance = implementor.Target as TImplementor) == null)
            {
                return;
            }

            remove(instance);

            // The native listener is unset only after its last handler goes; clearing the
            // reference makes the next add create and register a new implementor.
            if (empty(instance))
            {
                unsetListener(instance);
                instance = null;
                implementor.Target = null;
                implementor = null;
            }
        }
    }
}
