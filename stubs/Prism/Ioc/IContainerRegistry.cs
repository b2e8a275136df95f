// Stands in for Prism.Ioc.IContainerRegistry / IContainerProvider and their extension methods (Prism.Core, Prism.Forms): not served.
using System;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services.Dialogs;

namespace Prism.Ioc
{
    /// <summary>Registers types with the container.</summary>
    public interface IContainerRegistry
    {
        IContainerRegistry RegisterInstance(Type type, object instance);

        IContainerRegistry RegisterSingleton(Type from, Type to);

        IContainerRegistry Register(Type from, Type to);

        IContainerRegistry Register(Type from, Type to, string name);
    }

    /// <summary>Resolves types from the container.</summary>
    public interface IContainerProvider
    {
        object Resolve(Type type);

        object Resolve(Type type, string name);

        object Resolve(Type type, params (Type Type, object Instance)[] parameters);
    }

    public static class IContainerRegistryExtensions
    {
        public static IContainerRegistry RegisterSingleton<TFrom, TTo>(this IContainerRegistry containerRegistry) where TTo : TFrom
        {
            return containerRegistry.RegisterSingleton(typeof(TFrom), typeof(TTo));
        }

        public static IContainerRegistry Register<TFrom, TTo>(this IContainerRegistry containerRegistry) where TTo : TFrom
        {
            return containerRegistry.Register(typeof(TFrom), typeof(TTo));
        }

        /// <summary>Registers a page for navigation under its class name; its view model is found by name.</summary>
        public static void RegisterForNavigation<TView>(this IContainerRegistry containerRegistry, string name = null)
        {
            RegisterView(containerRegistry, typeof(TView), null, name ?? typeof(TView).Name);
        }

        /// <summary>Registers a page for navigation under its class name with the given view model.</summary>
        public static void RegisterForNavigation<TView, TViewModel>(this IContainerRegistry containerRegistry, string name = null)
        {
            RegisterView(containerRegistry, typeof(TView), typeof(TViewModel), name ?? typeof(TView).Name);
        }

        /// <summary>Registers a dialog view under its class name with the given view model.</summary>
        public static void RegisterDialog<TView, TViewModel>(this IContainerRegistry containerRegistry, string name = null) where TViewModel : IDialogAware
        {
            RegisterView(containerRegistry, typeof(TView), typeof(TViewModel), name ?? typeof(TView).Name);
        }

        private static void RegisterView(IContainerRegistry containerRegistry, Type viewType, Type viewModelType, string name)
        {
            ViewRegistry.Register(name, viewType);
            if (viewModelType != null)
            {
                ViewModelLocator.Register(viewType, viewModelType);
            }
            containerRegistry.Register(typeof(object), viewType, name);
        }
    }

    public static class IContainerProviderExtensions
    {
        public static T Resolve<T>(this IContainerProvider provider)
        {
            return (T)provider.Resolve(typeof(T));
        }
    }
}
