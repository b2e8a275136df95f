// Stands in for Prism.Services.Dialogs.Xaml.DialogLayout (Prism.Forms): not served.
using Xamarin.Forms;

namespace Prism.Services.Dialogs.Xaml
{
    /// <summary>Layout settings a dialog view declares for the popup it is shown in.</summary>
    public static class DialogLayout
    {
        /// <summary>
        /// Only width and background-tap settings are declared here, while Prism's DialogLayout
        /// also declares RelativeHeightRequest and LayoutBounds.
        /// </summary>
        public static readonly BindableProperty RelativeWidthRequestProperty =
            BindableProperty.CreateAttached("RelativeWidthRequest", typeof(double?), typeof(DialogLayout), null);

        public static readonly BindableProperty CloseOnBackgroundTappedProperty =
            BindableProperty.CreateAttached("CloseOnBackgroundTapped", typeof(bool?), typeof(DialogLayout), null);

        public static double? GetRelativeWidthRequest(BindableObject bindable)
        {
            return (double?)bindable.GetValue(RelativeWidthRequestProperty);
        }

        public static void SetRelativeWidthRequest(BindableObject bindable, double? value)
        {
            bindable.SetValue(RelativeWidthRequestProperty, value);
        }

        public static bool? GetCloseOnBackgroundTapped(BindableObject bindable)
        {
            return (bool?)bindable.GetValue(CloseOnBackgroundTappedProperty);
        }

        public static void SetCloseOnBackgroundTapped(BindableObject bindable, bool? value)
        {
            bindable.SetValue(CloseOnBackgroundTappedProperty, value);
        }
    }
}
