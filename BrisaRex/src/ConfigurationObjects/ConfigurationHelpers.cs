/*
 * Provides null-tolerant parsers that turn an optional XElement or XAttribute into a typed value.
 * They return the supplied default when the node is missing or its text does not parse, which lets
 * every configuration class fall back field by field.
 */
using System.Xml.Linq;

namespace BrisaRex.ConfigurationObjects
{
	public static class ConfigurationHelpers
	{
		/// <summary>
		/// double.TryParse uses the current culture; text such as "abc" returns defaultValue.
		/// </summary>
		public static double ParseDouble(XElement element, double defaultValue)
		{
			if (element != null)
			{
				double parsedValue;
				if (double.TryParse(element.Value, out parsedValue))
					return parsedValue;
			}

			return defaultValue;
		}

		/// <summary>
		/// Text outside the Int32 range, such as "3000000000", fails TryParse and returns
		/// defaultValue, as does "abc".
		/// </summary>
		public static int ParseInt(XElement element, int defaultValue)
		{
			if (element != null)
			{
				int parsedValue;
				if (int.TryParse(element.Value, out parsedValue))
					return parsedValue;
			}

			return defaultValue;
		}

		/// <summary>
		/// Declared as an extension method, so it can also be called as element.ParseBool(false).
		/// bool.TryParse accepts "true" and "false" in any letter case, which covers the text
		/// XElement writes for bool values.
		/// </summary>
		public static bool ParseBool(this XElement element, bool defaultValue)
		{
			if (element != null)
			{
				bool parsedValue;
				if (bool.TryParse(element.Value, out parsedValue))
					return parsedValue;
			}

			return defaultValue;
		}

		public static bool ParseBool(XAttribute attribute, bool defaultValue)
		{
			if (attribute != null)
			{
				bool parsedValue;
				if (bool.TryParse(attribute.Value, out parsedValue))
					return parsedValue;
			}

			return defaultValue;
		}

		/// <summary>
		/// Unlike the other parsers, any existing element wins: an empty element returns "" rather
		/// than defaultValue.
		/// </summary>
		public static string ParseString(XElement element, string defaultValue)
		{
			if (element != null)
				return element.Value;

			return defaultValue;
		}
	}
}
