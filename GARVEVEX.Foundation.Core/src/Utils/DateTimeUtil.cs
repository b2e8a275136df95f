/*
 * Formats, parses and validates DateTime values around two marker values. DefaultDateTime is a
 * time just after DateTime.MinValue that stands for no value, and wGlnMinDateTime is the lower
 * limit for wGL values. String output uses one invariant, sortable pattern with no time zone, so
 * callers convert to UTC first where that is needed. IsValidDateTime, from the extension class,
 * decides which values count as real dates in Compare, FirstValid and FixWGlnDateTime.
 */
using System;
using System.Globalization;

namespace GARVEVEX.Foundation.Core.Utils
{
    public class DateTimeUtil
    {
        /// <summary>
        /// This is 0001-01-01 01:01:00, which falls within the two days after MinValue that
        /// IsValidDateTime rejects, so the default never counts as valid.
        /// </summary>
        private static readonly DateTime defaultDateTime = DateTime.MinValue.AddHours(1).AddMinutes(1);
        private static readonly string dateTimeFmt = "yyyy-MM-ddTHH:mm:ss";
        private static readonly string fileDateTimeFmt = "yyyy-MM-dd_HHmmss";
        /// <summary>
        /// Precomputed as 0001-01-01T01:01:00 and returned for null or empty inputs.
        /// </summary>
        private static readonly string defaultDateTimeStr = defaultDateTime.ToString(dateTimeFmt, CultureInfo.InvariantCulture);

        // wGL may assume dateTimes have min value prior to 0 AD, whereas .NET min is 1 AD!
        public static readonly DateTime wGlnMinDateTime = new DateTime(year: 1800, month: 1, day: 1);
        public static readonly string wGlnMinDateTimeStr = wGlnMinDateTime.ToString(dateTimeFmt, CultureInfo.InvariantCulture);


        public static DateTime DefaultDateTime() => defaultDateTime;

        public static string DefaultDateTimeString() => defaultDateTimeStr;

        public static string NowString() => ToString(DateTime.Now);

        public static string UtcNowString() => ToString(DateTime.UtcNow);

        public static string UtcString(DateTime dateTime) => ToString(dateTime.ToUniversalTime());

        public static string ToString(DateTime? dt)
        {
            // A null input gives the default string rather than null.
            return dt.HasValue ? dt.Value.ToString(dateTimeFmt, CultureInfo.InvariantCulture) : DefaultDateTimeString();
        }

        public static string ToFilenameString(DateTime dt)
        {
            return dt.ToString(fileDateTimeFmt, CultureInfo.InvariantCulture);
        }

        public static string ToString(string dtStr)
        {
            return string.IsNullOrEmpty(dtStr) ? DefaultDateTimeString() : dtStr;
        }

        /// <summary>
        /// Pads single-digit values, so 7 gives 07 and 12 stays 12.
        /// </summary>
        public static string To2DigitString(int ival) => ival >= 10 ? ival.ToString() : $"0{ival}";

        public static int Compare(DateTime dt1, DateTime dt2)
        {
            bool dt1valid = dt1.IsValidDateTime();
            bool dt2valid = dt2.IsValidDateTime();

            if (dt1valid && dt2valid)
                return dt1.CompareTo(dt2);

            // Valid dates sort after invalid ones, and two invalid dates compare as equal.
            if (dt1valid)
                return 1;
            
            if (dt2valid)
                return -1;

            return 0; // neither are valid
        }

        public static DateTime TStampToDateTime(string str, DateTime defaultVal = default)
        {
            if (!string.IsNullOrEmpty(str))
            {
                DateTime retVal = defaultVal;
                // The string is parsed with the current culture; a zone designator is adjusted to UTC,
                // otherwise the kind is relabeled as UTC without converting the value.
                if (DateTime.TryParse(str, CultureInfo.CurrentCulture, DateTimeStyles.AdjustToUniversal, out retVal))
                    return DateTime.SpecifyKind(retVal, DateTimeKind.Utc);
            }
            return defaultVal;
        }

        /// <summary>
        /// default(DateTime) passes through unconverted in both directions, so the no-value marker
        /// is never shifted by the local offset.
        /// </summary>
        public static DateTime ToUtc(DateTime localTime) => localTime == default ? localTime : localTime.ToUniversalTime();

        public static DateTime ToLocalTime(DateTime utcTime) => utcTime == default ? utcTime : utcTime.ToLocalTime();

        public static string ToValidwGLNDateTimeStr(string dateTimeStr)
        {
            // An unparsable string becomes DateTime.MinValue, which fails the wGL check and so
            // becomes 1800-01-01T00:00:00.
            return ToString(ToValidwGLNDateTime(TStampToDateTime(dateTimeStr)));
        }

        public static string ToValidwGLNDateTimeStr(DateTime dateTime, bool nullIfNotValid = false)
        {
            // ToUniversalTime treats a value of Unspecified kind as local time before the check.
            var utc = dateTime.ToUniversalTime();
            if (IsValidwGLNDateTime(utc))
                return ToString(utc);
            
            // With nullIfNotValid set, an out-of-range value returns null instead of the
            // lower-limit string.
            if (nullIfNotValid)
                return null;
            
            return ToString(wGlnMinDateTime);
        }

        public static DateTime ToValidwGLNDateTime(DateTime dateTime) => !IsValidwGLNDateTime(dateTime) ? wGlnMinDateTime : dateTime;

        /// <summary>
        /// The comparison is strict, so 1800-01-01T00:00:00 itself counts as invalid and is
        /// replaced by the same value.
        /// </summary>
        public static bool IsValidwGLNDateTime(DateTime dateTime) => dateTime > wGlnMinDateTime;

        public static DateTime ParsewGlnDateTime(string dtStr)
        {
            // Parses with the current culture and returns DefaultDateTime on failure instead of
            // throwing.
            if (DateTime.TryParse(dtStr, out var dateTime))
                return FixWGlnDateTime(dateTime);
            
            return DefaultDateTime();
        }

        public static DateTime FixWGlnDateTime(DateTime dt)
        {
            if (dt.IsValidDateTime() &&
                dt.Kind == DateTimeKind.Unspecified)
            {
                // Only changes the kind to Local and keeps the clock value, so a later conversion
                // to UTC applies the local offset.
                return DateTime.SpecifyKind(dt, DateTimeKind.Local);
            }
            return dt;
        }

        /// <summary>
        /// This will return DefaultDateTime if no dates are valid
        /// </summary>
        public static DateTime FirstValid(params DateTime[] dateTimes)
        {
            // Dates are checked in argument order, so an earlier valid argument takes priority.
            foreach (var dt in dateTimes)
            {
                if (dt.IsValidDateTime())
                    return dt;
            }
            return DefaultDateTime();
        }
    }

    public static class DateTimeExtension
    {
        private static DateTime minValidDateTime = DateTime.MinValue.AddDays(2);

        /// <summary>
        /// A date is valid only when it is later than 0001-01-03 00:00, which excludes
        /// default(DateTime) and the DefaultDateTime marker.
        /// </summary>
        public static bool IsValidDateTime(this DateTime dt) => dt != default && dt > minValidDateTime;
    }
}
