// Stands in for Prism.Mvvm.ViewModelLocator (Prism.Forms) with ViewModelLocationProvider (Prism.Core): not served.
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Prism.Mvvm
{
    /// <summary>
    /// Sets a view's BindingContext to its view model when AutowireViewModel is set to true: the type
    /// registered for the view, else by name (MisaVio.Views.XPage to MisaVio.ViewModels.XPageViewModel).
    /// </summary>
    public static class ViewModelLocator
    {
        private static readonly Dictionary<Type, Type> viewModelTypes = new Dictionary<Type, Type>();

        public static readonly BindableProperty AutowireViewModelProperty =
            BindableProperty.CreateAttached("AutowireViewModel", typeof(bool?), typeof(ViewModelLocator), null, propertyChanged: OnAutowireViewModelChanged);

        /// <summary>Builds a view model of the given type for the given view (set by the application).</summary>
        internal static Func<object, Type, object> ViewModelFactory { get; set; } = (view, type) => Activator.CreateInstance(type);

        public static bool? GetAutowireViewModel(BindableObject bindable)
        {
            return (bool?)bindable.GetValue(AutowireViewModelProperty);
        }

        public static void SetAutowireViewModel(BindableObject bindable, bool? value)
        {
            bindable.SetValue(AutowireViewModelProperty, value);
        }

        internal static void Register(Type viewType, Type viewModelType)
        {
            lock (viewModelTypes)
            {
                viewModelTypes[viewType] = viewModelType;
            }
        }

        private static void OnAutowireViewModelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bool?)newValue != true)
            {
                return;
            }
            Type viewModelType = GetViewModelType(bindable.GetType());
            if (viewModelType != null)
            {
                bindable.BindingContext = ViewModelFactory(bindable, viewModelType);
            }
        }

        private static Type GetViewModelType(Type viewType)
        {
            lock (viewModelTypes)
            {
                if (viewModelTypes.TryGetValue(viewType, out Type registered))
                {
                    return registered;
                }
            }
            string viewName = viewType.FullName.Replace(".Views.", ".ViewModels.");
            string suffix = viewName.EndsWith("View") ? "Model" : "ViewModel";
            return viewType.Assembly.GetType(viewName + suffix);
        }
    }
}
