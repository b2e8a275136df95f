// Stands in for Prism.Unity.UnityContainerExtension (Prism.Unity.Forms): not served. Runs on the Unity container (served).
using System;
using System.Linq;
using Prism.Ioc;
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using Unity.Resolution;

namespace Prism.Unity
{
    /// <summary>The Prism container interfaces over a Unity container.</summary>
    public class UnityContainerExtension : IContainerRegistry, IContainerProvider
    {
        public UnityContainerExtension(IUnityContainer container)
        {
            Instance = container;
        }

        public IUnityContainer Instance { get; }

        public IContainerRegistry RegisterInstance(Type type, object instance)
        {
            Instance.RegisterInstance(type, instance);
            return this;
        }

        public IContainerRegistry RegisterSingleton(Type from, Type to)
        {
            Instance.RegisterType(from, to, new ContainerControlledLifetimeManager());
            return this;
        }

        public IContainerRegistry Register(Type from, Type to)
        {
            Instance.RegisterType(from, to);
            return this;
        }

        public IContainerRegistry Register(Type from, Type to, string name)
        {
            // A view with a parameterless constructor is built with it (a NavigationPage must start empty,
            // not with a root page Unity would make up for its longer constructor), unless a longer one
            // takes only services, which Unity (as Prism uses it) injects.
            if (to.GetConstructor(Type.EmptyTypes) != null && to.GetConstructors().Length > 1
                && !to.GetConstructors().Any(c => c.GetParameters().Length > 0 && c.GetParameters().All(p => p.ParameterType.IsInterface)))
            {
                Instance.RegisterType(from, to, name, new InjectionConstructor());
            }
            else
            {
                Instance.RegisterType(from, to, name);
            }
            return this;
        }

        public object Resolve(Type type)
        {
            return Instance.Resolve(type);
        }

        public object Resolve(Type type, string name)
        {
            return Instance.Resolve(type, name);
        }

        public object Resolve(Type type, params (Type Type, object Instance)[] parameters)
        {
            var overrides = parameters.Select(p => (ResolverOverride)new DependencyOverride(p.Type, p.Instance)).ToArray();
            return Instance.Resolve(type, overrides);
        }
    }
}
