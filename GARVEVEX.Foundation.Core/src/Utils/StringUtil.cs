using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace GARVEVEX.Foundation.Core.Utils
{
    public static class StringUtil
    {
        public const string DomainPrefix = "@";
        /// <summary>
        /// Returning false makes ToNullableInt return null.
        /// </summary>
        public delegate bool NullableIntValidator(int val);
        /**
         * Parse string to integer if string is not empty. Otherwise return default
         */
        public static int ToInt(string str, int defaultVal = 0)
        {
            if (!string.IsNullOrEmpty(str))
            {
                int result = defaultVal;
                if (int.TryParse(str, out result))
                {
                    return result;
                }
            }
            return defaultVal;
        }


        /**
         * Parse string to integer if string is not empty and pass it to optional validator. 
         * Otherwise return null. 
         */
        public static int? ToNullableInt(string str, NullableIntValidator isValid = null)
        {
            int result;
            if (!string.IsNullOrEmpty(str) && int.TryParse(str, out result))
            {
                if (isValid == null || isValid(result))
                {
                    return result;
                }
            }
            return null;
        }

        /**
         * Parse string to decimal if string is not empty. Otherwise return default. 
         */
        public static decimal ToDecimal(string str, Decimal defaultVal = 0)
        {
            if (!String.IsNullOrEmpty(str))
            {
                decimal result = defaultVal;
                // Invariant culture with NumberStyles.Any: "1.5" gives 1.5, "1,5" gives 15 because
                // the comma is a group separator, and "(3)" gives -3.
                if (decimal.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
                {
                    return result;
                }
            }
            return defaultVal;
        }

        public static bool ToDecimal(string str, out decimal value)
        {
            value = default(decimal);
            if (!String.IsNullOrEmpty(str))
            {
                return decimal.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out value);
            }
            return false;
        }

        /**
        * Parse string to decimal if string is not empty. Otherwise return null
        */
        public static decimal? ToNullableDecimal(string str)
        {
            decimal result;
            // Uses the current culture and default styles, so the same text can parse differently
            // from ToDecimal.
            if (!String.IsNullOrEmpty(str) && decimal.TryParse(str, out result))
            {
                return result;
            }
            return null;
        }


        /**
         * Parse string to double if string is not empty. Otherwise return default.
         */
        public static double ToDouble(string str, double defaultVal = 0)
        {
            if (!String.IsNullOrEmpty(str))
            {
                double result = defaultVal;
                if (double.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
                {
                    return result;
                }
            }
            return defaultVal;
        }

        public static bool ToDouble(string str, out double value)
        {
            value = 0;
            if (!String.IsNullOrEmpty(str))
            {
                return double.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out value);
            }
            return false;
        }

        /**
         * Parse string to double if string is not empty. Otherwise return null
         */
        public static double? ToNullableDouble(string str)
        {
            double result;
            if (!String.IsNullOrEmpty(str) && double.TryParse(str, out result))
            {
                return result;
            }
            return null;
        }

        /**
         * Parse string to boolean if string is not empty. Otherwise return default. First try it parse
         * as a number (then 0 or 1 acceptable) then try it parse as a string (true/false case insensitive)
         */
        public static bool ToBool(this string str, bool defaultVal = false)
        {
            if (!string.IsNullOrEmpty(str))
            {
                int ival;
                // Any integer counts: "0" is false, "1" or "-2" true. Then "true"/"false" in any
                // case; "yes" falls back to the default.
                if (int.TryParse(str, out ival))
                {
                    return ival != 0;
                }
                bool val;
                if (bool.TryParse(str, out val))
                {
                    return val;
                }
            }
            return defaultVal;
        }

        public static string BoolToIntStr(bool bval)
        {
            return bval ? "1" : "0";
        }

        public static string BoolToXmlTrueOrNull(bool bval)
        {
            return bval ? "true" : null;
        }

        /**
         * Convert string to list by tokenizing it using comma or other predefined 
         * char as separator. If argument is null return null.
         */
        public static List<string> ToList(string str, char separator = ',')
        {
            // Empty pieces are dropped and pieces are not trimmed: "a,,b" gives ["a","b"], "a, b"
            // gives ["a"," b"], and "," gives an empty list rather than null.
            return string.IsNullOrEmpty(str) ? null
                 : str.Split(new char[] { separator }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        public static HashSet<string> StringToHashSet(string str, char separator = ',')
        {
            var list = StringUtil.ToList(str, separator);
            // Duplicates collapse: "a,b,a" gives two entries.
            return list == null ? null : new HashSet<string>(list);
        }

        /**
         * If collection is not empty join it as string separated by separator.
         * Return null if collection is null or empty
         */
        public static string CollectionToString(IEnumerable<string> coll, string separator = ",")
        {
            // An empty collection also gives null, not "".
            return coll != null && coll.Any() ? string.Join(separator, coll) : null;
        }

        /**
         * If string is not null and not empty return it. Otherwise return null.
         */
        public static string NullIfEmpty(string str)
        {
            return StringUtil.StringOrDefault(str, null);
        }

        /**
         * If string is null return it is empty. Otherwise return trimmed copy of the string.
         */
        public static string TrimNoNull(string str)
        {
            // Whitespace-only input gives "".
            return StringUtil.StringOrDefault(str?.Trim(), string.Empty);
        }

        /**
         * Return true if trimmed copy of the string is empty or null.
         */
        public static bool IsEmptyTrimmed(string str)
        {
            return string.IsNullOrEmpty(StringUtil.TrimNoNull(str));
        }

        /**
         * If string is null or empty return default otherwise str.
         */
        public static string StringOrDefault(string str, string defaultStr)
        {
            return string.IsNullOrEmpty(str) ? defaultStr : str;
        }

        /**
         * If string is not null and does not patch prepend string prepend it to the string and
         * return it. Otherwise return the string unchanged (null or not patching starter).
         */
        public static string PrependIfMissing(string str, string prependStr)
        {
            // StartsWith uses the current culture; a null prependStr throws ArgumentNullException.
            return (str == null || str.StartsWith(prependStr)) ? str : (prependStr + str);
        }

        /**
         * If string is not null and containes at least one occurence of search stringbstring replace first
         * occurence of the string with the replacement.
         */
        public static string ReplaceFirst(this string text, string search, string replace)
        {
            // Culture-sensitive search; a null text throws even though this is an extension
            // method.
            int pos = text.IndexOf(search);
            if (pos < 0)
            {
                return text;
            }
            return text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
        }

        /*
         * Check if string contains characters that require 32bits
         */
        public static bool Contains32bitChars(this string text)
        {
            // True for any surrogate char, paired or lone.
            return text.Any(c => Char.IsSurrogate(c));
        }

        /**
         * Null safe string lenthg. Return length or zero depending if string is null or not
         */
        public static int Length(string str)
        {
            return str == null ? 0 : str.Length;
        }

        /**
         * Null safe case ignoring comparison
         */
        public static bool EqualsInvariantIgnoreCase(string a, string b)
        {
            // Two nulls are equal; null never equals a non-null string.
            return string.Equals(a, b, StringComparison.InvariantCultureIgnoreCase);
        }

        /**
         * Null safe case ignoring comparison
         */
        public static int CompareInvariantIgnoreCase(string a, string b)
        {
            // Null sorts before any non-null string.
            return string.Compare(a, b, StringComparison.InvariantCultureIgnoreCase);
        }

        public static string GetPhoneUri(string number)
        {
            // Only spaces and parentheses are removed: "+1 (555) 123-4567" gives
            // "tel:+1555123-4567". A null number throws.
            return "tel:" + number.Replace(" ", "").Replace("(", "").Replace(")", "");
        }
    }
}
