/*
 * Converts boxed Java values returned by Android into .NET primitives and strings, and converts
 * between Java dates and DateTime through Unix epoch milliseconds. ConvertFromNative chooses a
 * branch from the requested type T and passes the value through
 * ArgumentValidation.RequireCondition, whose non-null result opens that branch.
 * TryConvertFromNative matches the same five types but reports a mismatch by returning false
 * instead.
 */
using System;

namespace Evsanix.DataCapture.Core.Additions.Internal
{
    public static class AndroidTypeConversion
    {
        public static T ConvertFromNative<T>(this Java.Lang.Object value)
        {
            T result = default(T);

            // The typeof(T) test comes first, so through && short-circuiting RequireCondition runs
            // only for the branch that matches T.
            if (typeof(T) == typeof(bool) &&
                ArgumentValidation.RequireCondition(value,
                    v => v is Java.Lang.Boolean,
                    "value",
                    "Returned value is not of " + typeof(bool).Name + " type.") != null)
            {
                // A generic T cannot be cast directly from bool, so Convert.ChangeType boxes the
                // value as object first; because T equals the target type here, the final cast is
                // an unboxing.
                result = (T)Convert.ChangeType(((Java.Lang.Boolean)value).BooleanValue(), typeof(T));
            }
            else if (typeof(T) == typeof(int) &&
                ArgumentValidation.RequireCondition(value,
                    v => v is Java.Lang.Integer,
                    "value",
                    "Returned value is not of " + typeof(int).Name + " type.") != null)
            {
                // The Integer is viewed as a Number so that IntValue can be called on it.
                result = (T)Convert.ChangeType(((Java.Lang.Number)(Java.Lang.Integer)value).IntValue(), typeof(T));
            }
            else if (typeof(T) == typeof(float) &&
                ArgumentValidation.RequireCondition(value,
                    v => v is Java.Lang.Float,
                    "value",
                    "Returned value is not of " + typeof(float).Name + " type.") != null)
            {
                result = (T)Convert.ChangeType(((Java.Lang.Number)(Java.Lang.Float)value).FloatValue(), typeof(T));
            }
            else if (typeof(T) == typeof(double) &&
                ArgumentValidation.RequireCondition(value,
                    v => v is Java.Lang.Double,
                    "value",
                    "Returned value is not of " + typeof(double).Name + " type.") != null)
            {
                result = (T)Convert.ChangeType(((Java.Lang.Number)(Java.Lang.Double)value).DoubleValue(), typeof(T));
            }
            else if (typeof(T) == typeof(string) &&
                ArgumentValidation.RequireCondition(value,
                    v => v is Java.Lang.String,
                    "value",
                    "Returned value is not of " + typeof(string).Name + " type.") != null)
            {
                result = (T)Convert.ChangeType(((Java.Lang.String)value).ToString(), typeof(T));
            }

            // For any T other than bool, int, float, double or string, such as long, no branch
            // runs and default(T) is returned without checking value.
            return result;
        }

        public static bool TryConvertFromNative<T>(this Java.Lang.Object value, out T result)
        {
            result = default(T);

            // The is test is false for a null value, so null yields false with result left at
            // default(T).
            if (typeof(T) == typeof(bool) && value is Java.Lang.Boolean)
            {
                result = (T)Convert.ChangeType(((Java.Lang.Boolean)value).BooleanValue(), typeof(T));
                return true;
            }
            else if (typeof(T) == typeof(int) && value is Java.Lang.Integer)
            {
                result = (T)Convert.ChangeType(((Java.Lang.Number)(Java.Lang.Integer)value).IntValue(), typeof(T));
                return true;
            }
            else if (typeof(T) == typeof(float) && value is Java.Lang.Float)
            {
                result = (T)Convert.ChangeType(((Java.Lang.Number)(Java.Lang.Float)value).FloatValue(), typeof(T));
                return true;
            }
            else if (typeof(T) == typeof(double) && value is Java.Lang.Double)
            {
                result = (T)Convert.ChangeType(((Java.Lang.Number)(Java.Lang.Double)value).DoubleValue(), typeof(T));
                return true;
            }
            else if (typeof(T) == typeof(string) && value is Java.Lang.String)
            {
                result = (T)Convert.ChangeType(((Java.Lang.String)value).ToString(), typeof(T));
                return true;
            }

            return false;
        }

        public static DateTime ToUniversalDateTime(this Java.Util.Date date)
        {
            // FromUnixTimeMilliseconds gives an offset of zero, so the returned DateTime holds UTC
            // clock time but has Kind Unspecified.
            return DateTimeOffset.FromUnixTimeMilliseconds(date.Time).DateTime;
        }

        public static Java.Util.Date ToNativeDate(this DateTime dateTime)
        {
            // The constructor applies the local offset to Local or Unspecified values and a zero
            // offset to Utc values, so an Unspecified result of ToUniversalDateTime is read as
            // local time here.
            var dateTimeOffset = new DateTimeOffset(dateTime);
            return new Java.Util.Date(dateTimeOffset.ToUnixTimeMilliseconds());
        }
    }
}
