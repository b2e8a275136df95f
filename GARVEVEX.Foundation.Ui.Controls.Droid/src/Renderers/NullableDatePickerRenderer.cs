/*
 * Android date picker renderer that shows the element's NullStateText instead of a date when null
 * is allowed and no date is set. It applies this after the element is attached and again whenever
 * the nullable date or the null-state text changes.
 */
using System.ComponentModel;
using GARVEVEX.Foundation.Ui.Controls.CSharpControls;
using Android.Content;
using Xamarin.Forms.Platform.Android;

namespace GARVEVEX.Foundation.Ui.Controls.Droid.Renderers
{
    public class NullableDatePickerRenderer : DatePickerRenderer
    {
        public NullableDatePickerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.DatePicker> e)
        {
            base.OnElementChanged(e);
            // The base call must come first, because it creates Control, whose text is then
            // overwritten.
            TryShowNullState();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == NullableDatePicker.NullableDateProperty.PropertyName
                || e.PropertyName == NullableDatePicker.NullStateTextProperty.PropertyName)
            {
                TryShowNullState();
            }
        }

        private void TryShowNullState()
        {
            var element = Element as NullableDatePicker;
            if (element == null)
            {
                return;
            }

            // When a date is present, or null is not allowed, the text produced by the base
            // renderer is left as it is.
            if (element.NullAllowed)
            {
                if (!element.NullableDate.HasValue)
                {
                    Control.Text = element.NullStateText;
                }
            }
        }
    }
}
