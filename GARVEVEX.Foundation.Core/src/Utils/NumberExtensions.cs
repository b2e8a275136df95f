/*
 * Formats double and decimal values with the current culture's ToString, then replaces every comma
 * with a dot. For example, "1,5" from a comma-decimal culture becomes "1.5".
 */
using System;

namespace GARVEVEX.Foundation.Core.Utils
{
    public static class NumberExtensions
    {
        public static string ToDecimalPtString(this double dval)
        {
            return dval.ToString().Replace(',', '.');
        }

        public static string ToDecimalPtString(this double? dval)
        {
            // A missing value gives null, not an empty string.
            if(!dval.HasValue)
            {
                return null;
            }
            return ToDecimalPtString(dval.Value);
        }

        public static string ToDecimalPtString(this decimal dval)
        {
            return dval.ToString().Replace(',', '.');
        }

        public static string ToDecimalPtString(this decimal? dval)
        {
            if (!dval.HasValue)
            {
                return null;
            }
            return ToDecimalPtString(dval.Value);
        }


    };
}
