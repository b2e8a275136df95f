using GARVEVEX.Foundation.Core.Utils;

namespace GARVEVEX.Foundation.Core.Extensions
{
    /// <summary>
    /// Extension form of StringUtil.StringOrDefault (StringUtil.ToBool is an extension itself).
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// If string is null or empty return default otherwise str.
        /// </summary>
        public static string StringOrDefault(this string str, string defaultStr)
        {
            return StringUtil.StringOrDefault(str, defaultStr);
        }
    }
}
