using GARVEVEX.Foundation.Core.UnityExt.EventBrokerExtension;
using System;
using System.Collections.Generic;
using System.Linq;
using Unity;
using Unity.Exceptions;
using Unity.Lifetime;

namespace GARVEVEX.Foundation.Core.UnityExt
{
    /// <summary>
    /// Static locator over the one Unity container of the Foundation libraries. The container
    /// carries the simple event broker extension, so [Publishes] and [SubscribesTo] members of
    /// every object it builds are wired to the shared broker.
    /// </summary>
    public static class Resolver
    {
        private static readonly IUnityContainer container = new UnityContainer().AddExtension(new SimpleEventBrokerExtension());

        /// <summary>
        /// Registers T as the one instance of I, built on first resolve.
        /// </summary>
        public static void RegisterSingleton<I, T>() where T : I
        {
            container.RegisterType<I, T>(new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Registers an existing instance as the one instance of T.
        /// </summary>
        public static void RegisterSingleton<T>(T instance)
        {
            container.RegisterInstance<T>(instance);
        }

        public static void RegisterInstance<T>(T instance)
        {
            container.RegisterInstance<T>(instance);
        }

        /// <summary>
        /// Registers a named instance, so several can stand under one type (see ResolveAll).
        /// </summary>
        public static void RegisterInstance(Type type, string name, object instance)
        {
            container.RegisterInstance(type, name, instance);
        }

        /// <summary>
        /// Registers T for I, built anew on every resolve.
        /// </summary>
        public static void RegisterType<I, T>() where T : I
        {
            container.RegisterType<I, T>();
        }

        /// <summary>
        /// Removes every singleton registration that holds this instance: later resolves of those types give
        /// null until they are registered again.
        /// </summary>
        public static void RemoveDependencies(object instance)
        {
            foreach (var registration in container.Registrations.ToList())
            {
                if (instance != null && registration.LifetimeManager is ContainerControlledLifetimeManager lifetime && lifetime.TryGetValue(null) == instance)
                {
                    container.RegisterFactory(registration.RegisteredType, registration.Name, c => null);
                }
            }
        }

        /// <summary>
        /// Returns null (default) when T is not registered or cannot be built.
        /// </summary>
        public static T Resolve<T>()
        {
            try
            {
                return container.Resolve<T>();
            }
            catch (ResolutionFailedException)
            {
                return default(T);
            }
        }

        /// <summary>
        /// Returns every named registration of T, in registration order.
        /// </summary>
        public static IEnumerable<T> ResolveAll<T>()
        {
            return container.ResolveAll<T>().Where(o => o != null).ToList();
        }
    }
}
