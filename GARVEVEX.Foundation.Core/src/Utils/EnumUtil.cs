using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace GARVEVEX.Foundation.Core.Utils
{
    /// <summary>
    /// Extension class for utility methods on enums
    /// </summary>
    public static class EnumUtil
    {
        /// <summary>
        /// Parses a string value to an enum type
        /// Example : EnumUtil.ToEnum<Status>("INVOICED");
        /// </summary>
        /// <param name="str">String value to be converted</param>
        /// <param name="defaultValue">Default Value</param>
        /// <typeparam name="T"></typeparam>
        /// <returns>An Enum value that corresponds to string value</returns>
        public static T Parse<T>(string str, T defaultValue = default(T)) where T : struct
        {
            T result = defaultValue;

            // Matching ignores case, so "invoiced" and "INVOICED" give the same value. A numeric
            // string such as "7" also parses, even if no member has that value.
            if (Enum.TryParse(str, true, out result))
            {
                return result;
            }

            // TryParse overwrites result on failure, so the caller's default must be returned
            // explicitly rather than result.
            return defaultValue;
        }

        /// <summary>
        /// Parses a string value to an enum type, returns default value if conversion fails
        /// Example : EnumUtil.ParseToString<Status>("INVOICED", Status.TEST);
        /// </summary>
        /// <param name="str"></param>
        /// <param name="defaultValue"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns> An enumerated value, default value if parsing fails</returns>
        public static string ParseToString<T>(string str, T defaultValue) where T : struct
        {
            // The string comes from the parsed value, so a failed parse yields the name of
            // defaultValue, not the input text.
            return Parse<T>(str, defaultValue).ToString();
        }

        /// <summary>
        /// Returns a list of values from a enumerable given a type
        /// Example : var validValues = EnumUtil.ToEnumerable()<Status>();
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns>An enumerable of enumerated values.</returns>
        public static IEnumerable<T> ToEnumerable<T>() where T : struct
        {
            // Values come back in order of their underlying numbers, not declaration order, and
            // members sharing a number each appear.
            return ((T[]) Enum.GetValues(typeof(T))).Cast<T>();
        }

        /// <summary>
        /// String extension method; easy version of ParseToString<T>()
        /// Example : var magicEnumValue = mystringValue.ToEnum<Status>();
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns>An enumerated value</returns>
        public static T ToEnum<T>(this string value, T defaultValue = default(T)) where T : struct
        {
            return Parse<T>(value, defaultValue);
        }

        /// <summary>
        /// Integer extension method; easy version of parse int to enum given type
        /// Example : var myEnumValue = myIntValue.ToEnum<Status>();
        /// </summary>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static T ToEnum<T>(this int value, T defaultValue = default(T)) where T : struct
        {
            // The int goes through the string parser, which accepts any number, so the
            // defined-value check below is what rejects unknown numbers.
            T result = Parse<T>(value.ToString(), defaultValue);

            // Without this check, 99 would become an enum holding 99 even when no member has that
            // value.
            if (Enum.IsDefined(typeof(T), result))
            {
                return result;
            }

            // For flags enums, a combined value such as 3 is not defined as a single member, so it
            // falls back to the default here.
            return defaultValue;
        }

        /// <summary>
        /// Returns an array from an enumerable
        /// Example : EnumUtil.ToArray<Status>(exclude default = false);
        /// </summary>
        /// <param name="excludeDefault"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns>Array of enums</returns>
        public static T[] ToArray<T>(bool excludeDefault = false) where T : struct
        {
            T[] array = ToEnumerable<T>().ToArray();

            if (excludeDefault)
            {
                // The default is the zero value, which may not be a named member at all; then
                // nothing is removed.
                T defValue = default(T);
                string defStr = defValue.ToString();
                // Matching is done by name text, so every member whose value is zero, including
                // aliases that print under the same name, is dropped.
                array = array.Where((source, indx) => source.ToString() != defStr).ToArray();
            }

            return array;
        }

        /// <summary>
        /// Returns a list of values from an enumerable
        /// Example : EnumUtil.ToList<Status>();
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns>List of enums</returns>
        public static List<T> ToList<T>() where T : struct
        {
            return ToEnumerable<T>().ToList();
        }

        /// <summary>
        /// ToList<T> overload
        /// Example : EnumUtil.ToList<Status>;
        /// </summary>
        /// <param name="predicate"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns>List of enums</returns>
        public static List<T> ToList<T>(Func<T, bool> predicate) where T : struct
        {
            return ToEnumerable<T>().Where(predicate).ToList();
        }
    }
}
