using System;

namespace GARVEVEX.Foundation.Comms.Helpers
{
    public static class UriExtensions
    {
        /// <summary>
        /// The URL without its query or fragment, so it can be logged without the values it
        /// carries.
        /// </summary>
        public static string GetBaseUrl(this Uri uri)
        {
            return uri?.GetLeftPart(UriPartial.Path);
        }
    }
}
