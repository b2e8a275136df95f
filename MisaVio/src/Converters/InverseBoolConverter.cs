/*
 * Flips a bool for bindings; ConvertBack returns the incoming value unchanged, without inverting
 * it.
 */
using System;
using Xamarin.Forms;
using System.Globalization;

namespace MisaVio.Converters
{
    public class InverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-bool value throws on this cast.
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
