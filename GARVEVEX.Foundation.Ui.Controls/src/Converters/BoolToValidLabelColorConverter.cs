/*
 * Maps a bound boolean to a label color, giving ValidColor for true and InvalidColor for false,
 * and converting back is not supported.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace GARVEVEX.Foundation.Ui.Controls.Converters
{
	public class BoolToValidLabelColorConverter : IValueConverter
	{
		public bool IsValid { get; set; }
		/// <summary>
		/// The static default is read when the converter is created, so changing DefaultValidColor
		/// later does not affect existing converters.
		/// </summary>
		public Color ValidColor { get; set; } = DefaultValidColor;
		public Color InvalidColor { get; set; } = DefaultInvalidColor;

		public static Color DefaultValidColor { get; set; } = Color.Black;
		public static Color DefaultInvalidColor { get; set; } = Color.Red;

		public BoolToValidLabelColorConverter()
		{
		}

		public BoolToValidLabelColorConverter(bool isValid)
		{
			IsValid = isValid;
		}

		public Color GetColor(bool isValid)
		{
			return isValid ? ValidColor : InvalidColor;
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A null or non-bool value makes this cast throw.
			var isValid = (bool)value;
			return isValid? ValidColor : InvalidColor;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
