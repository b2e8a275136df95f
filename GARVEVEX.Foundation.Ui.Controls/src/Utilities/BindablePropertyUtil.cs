/*
 * Helpers for declaring Xamarin.Forms bindable properties with a typed default and a chosen
 * binding mode, for coercing string properties through a localization service, and for reading or
 * writing values around existing bindings by reflection. Create builds every property;
 * CreateOneWay and CreateStaticText build on it, and CreateStaticText plugs CoerceText or
 * CoercePrompt in as the coercion callback. GetBinding reaches into BindableObject's non-public
 * per-property context to recover a Binding, which SetBoundValue re-applies after a direct
 * SetValue. GetBoundObject reads a named property off the BindingContext and turns any failure
 * into null.
 */
using System;
using System.Reflection;

using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;

using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.Utilities
{
    public class BindablePropertyUtil
    {
        /// <summary>
        /// Wraps BindableProperty.Create with the property type taken from T, so defaultValue is
        /// typed; this helper's binding mode is TwoWay when the caller passes none.
        /// </summary>
        public static BindableProperty Create<T>(string propertyName, Type declaringType,
                                                BindingMode bindingMode = BindingMode.TwoWay,
                                                BindableProperty.ValidateValueDelegate validateValue = null,
                                                BindableProperty.BindingPropertyChangedDelegate propertyChanged = null,
                                                BindableProperty.BindingPropertyChangingDelegate propertyChanging = null,
                                                BindableProperty.CoerceValueDelegate coerceValue = null,
                                                BindableProperty.CreateDefaultValueDelegate defaultValueCreator = null,
                                                T defaultValue = default)
        {
            var r = BindableProperty.Create(propertyName, typeof(T), declaringType,
                            defaultValue, bindingMode, validateValue,
                            propertyChanged, propertyChanging,
                            coerceValue, defaultValueCreator);

            return r;
        }

        /// <summary>
        /// Same as Create, but the binding mode is fixed to OneWay and every other argument is
        /// forwarded unchanged.
        /// </summary>
        public static BindableProperty CreateOneWay<T>(string propertyName, Type declaringType,
                                                BindableProperty.ValidateValueDelegate validateValue = null,
                                                BindableProperty.BindingPropertyChangedDelegate propertyChanged = null,
                                                BindableProperty.BindingPropertyChangingDelegate propertyChanging = null,
                                                BindableProperty.CoerceValueDelegate coerceValue = null,
                                                BindableProperty.CreateDefaultValueDelegate defaultValueCreator = null,
                                                T defaultValue = default)
        {
            var r = Create<T>(propertyName, declaringType, BindingMode.OneWay, validateValue,
                                propertyChanged, propertyChanging, coerceValue, defaultValueCreator, defaultValue);

            return r;
        }

        /// <summary>
        /// Declares a OneWay string property whose assigned values are localized. A caller-supplied
        /// coerceValue wins; otherwise isPrompt picks CoercePrompt over CoerceText. No default
        /// value is forwarded, so the default is null.
        /// </summary>
        public static BindableProperty CreateStaticText(string propertyName, Type declaringType,
                                                        BindableProperty.ValidateValueDelegate validateValue = null,
                                                        BindableProperty.BindingPropertyChangedDelegate propertyChanged = null,
                                                        BindableProperty.BindingPropertyChangingDelegate propertyChanging = null,
                                                        BindableProperty.CoerceValueDelegate coerceValue = null,
                                                        BindableProperty.CreateDefaultValueDelegate defaultValueCreator = null,
                                                        bool isPrompt = false)
        {
            if (coerceValue is null)
            {
                // The cast gives the conditional operator a delegate type that both method groups
                // can convert to.
                coerceValue = isPrompt ? CoercePrompt : (BindableProperty.CoerceValueDelegate)CoerceText;
            }

            return CreateOneWay<string>(propertyName, declaringType, validateValue,
                                propertyChanged, propertyChanging, coerceValue, defaultValueCreator);
        }

        public static object CoercePrompt(BindableObject bindable, object newValue)
        {
            return CoerceTextOrPrompt(bindable, newValue, true);
        }

        public static object CoerceText(BindableObject bindable, object newValue)
            => CoerceTextOrPrompt(bindable, newValue, false);

        /// <summary>
        /// A non-string value, including null, becomes an empty string. A string is passed through
        /// the service's GetString and, for a prompt, then through PromptString, so a prompt gets
        /// both steps in that order.
        /// </summary>
        public static object CoerceTextOrPrompt(BindableObject bindable, object newValue, bool isPrompt)
        {
            if (!(newValue is string result))
            {
                // not a string
                return string.Empty;
            }

            // get the translated text
            var ils = Resolver.Resolve<ILocalizationService>();
            // If no ILocalizationService is resolved, translation is skipped and the raw string is
            // returned for both text and prompts.
            if (ils is object)
            {
                result = ils.GetString(result, true);
                if (!isPrompt)
                {
                    return result;
                }

                // and if it is a prompt, turn it into a prompt string
                return ils.PromptString(result, false);
            }

            return result;
        }


        /// <summary>
        /// Gets a value from the object bound to a <see cref="BindableObject"/>.
        /// </summary>
        /// <returns>The value of the <paramref name="bindingPath"/> property
        /// of the currently bound object, or null.
        /// </returns>
        /// <param name="boundToObj"></param>
        /// <param name="bindingPath"></param>
        public static object GetBoundObject(BindableObject boundToObj,
                                                        string bindingPath)
        {
            // GetProperty returns null for a missing public property, so the GetGetMethod call
            // throws and the catch yields null; a null BindingContext, a property without a public
            // getter, or an exception from the getter also end in null.
            try
            {
                var boundobj = boundToObj?.BindingContext;
                if (boundobj != null)
                {
                    return boundobj.GetType().GetProperty(bindingPath)
                                            .GetGetMethod()
                                            .Invoke(boundobj, null);
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Gets the binding of the specified <paramref name="self"/> property.
        /// </summary>
        /// <returns>The binding of the specified property, or null.</returns>
        /// <param name="self">Self.</param>
        /// <param name="property">Property of the specified object to get the binding from.</param>
        public static Binding GetBinding(BindableObject self,
                                                        BindableProperty property)
        {
            // GetDeclaredMethod also finds non-public methods, so the internal GetContext can be
            // reached by name; its result is the per-property context whose declared Binding field
            // holds the applied binding. If the method or field is not found, the null-conditional
            // chain gives null instead of throwing.
            var boundContext = typeof(BindableObject)
                .GetTypeInfo()
                .GetDeclaredMethod("GetContext")?.Invoke(self, new object[] { property });

            var fieldBoundProp = boundContext?.GetType()?.GetTypeInfo()?.GetDeclaredField("Binding");
            var boundObj = fieldBoundProp?.GetValue(boundContext);
            // An 'as' cast, so a binding that is some other BindingBase type is returned as null
            // too.
            return (boundObj as Binding);
        }
        /// <summary>
        /// Sets the value on the specified <paramref name="self"/> property, keeping its binding.
        /// </summary>
        /// <param name="self">Self.</param>
        /// <param name="property">Property of the specified object to set a value on.</param>
        /// <param name="value">The value to set.</param>
        public static void SetBoundValue(BindableObject self,
                                            BindableProperty property,
                                            object value)
        {
            // The binding is captured before SetValue so it can be re-applied afterward, leaving
            // the property bound to its source after the direct assignment. Any exception along
            // the way falls back to a plain SetValue.
            try
            {
                var potentialBoundProp = GetBinding(self, property);

                self.SetValue(property, value);

                // Only a property that had a Binding is re-bound; an unbound one just keeps the
                // new value.
                if (potentialBoundProp != null)
                {
                    // Restore the binding
                    self.SetBinding(property, potentialBoundProp);
                }
            }
            catch
            {
                // not bound.  nothing interesting to do..
                self.SetValue(property, value);
            }
        }
    }
}
