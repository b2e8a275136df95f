/*
 * Pairs the picker's Date with a bindable, two-way, nullable NullableDate and keeps the two in
 * step. A non-null NullableDate is copied into Date, and a null one is replaced with the current
 * Date unless NullAllowed is true. Any change to Date is written back to NullableDate, which also
 * overwrites a null.
 */
using System;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.CSharpControls {
    public class NullableDatePicker : DatePicker {
        public static readonly BindableProperty NullableDateProperty = BindableProperty.Create("NullableDate", typeof(DateTime?), typeof(NullableDatePicker), null, BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) => ((NullableDatePicker)bindable).UpdateDate());
        public static readonly BindableProperty NullAllowedProperty = BindableProperty.Create("NullAllowed", typeof(bool), typeof(NullableDatePicker), false, BindingMode.OneWay);
        public static readonly BindableProperty NullStateTextProperty = BindableProperty.Create("NullStateText", typeof(string), typeof(NullableDatePicker), string.Empty, BindingMode.OneWay);

        public DateTime? NullableDate {
            get {
                return (DateTime?)GetValue(NullableDateProperty);
            }
            set {
                SetValue(NullableDateProperty, value);
                // UpdateDate also runs from the property-changed callback, so setting the value
                // through this property syncs twice.
                UpdateDate();
            }
        }

        public bool NullAllowed {
            get {
                return (bool)GetValue(NullAllowedProperty);
            }
            set {
                SetValue(NullAllowedProperty, value);
            }
        }

        public string NullStateText {
            get {
                return (string)GetValue(NullStateTextProperty);
            }
            set {
                SetValue(NullStateTextProperty, value);
            }
        }

        private void UpdateDate() {
            if(NullableDate.HasValue) {
                Date = NullableDate.Value;
            } else {
                // With NullAllowed true, Date keeps its last value while NullableDate stays null.
                if(!NullAllowed) {
                    // This set runs UpdateDate again, now with a value, which copies the same date
                    // back into Date.
                    NullableDate = Date;
                }
            }
        }

        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            // Reapplies the null rule whenever a new binding context arrives.
            UpdateDate();
        }

        protected override void OnPropertyChanged(string propertyName = null) {
            base.OnPropertyChanged(propertyName);
            if(propertyName == "Date") {
                NullableDate = Date;
            }
        }
    }
}
