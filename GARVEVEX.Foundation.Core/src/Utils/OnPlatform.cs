/*
 * Picks code or values per mobile platform, using flags read once from IPlatformService in the
 * static constructor. Run calls the first non-null delegate whose platform flag is set, then falls
 * back to Default. Select returns the iOS or Android argument and throws on any other platform.
 */
using System;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;

namespace GARVEVEX.Foundation.Core.Utils
{
    /// <summary>
    /// On platform "switch" utility
    /// </summary>
    public static class OnPlatform
    {
        public static bool IsIOS { get; }
        public static bool IsAndroid { get; }

        /// <summary>
        /// Runs on first use of the type. If Resolve returns null, the exception surfaces as
        /// TypeInitializationException and the type stays unusable for the rest of the process.
        /// </summary>
        static OnPlatform()
        {
            var platfromService = Resolver.Resolve<IPlatformService>();
            if (platfromService == null)
            {
                throw new Exception("IPlatformService not initialized");
            }
            IsIOS = platfromService.IsIOS;
            IsAndroid = platfromService.IsAndroid;
        }

        public static void Run(Action iOS = null, Action Android = null, Action Default = null)
        {
            // iOS is checked first. For example, on iOS, Run(Android: a, Default: d) runs d.
            if (IsIOS && iOS != null)
            {
                iOS();
            }
            else if (IsAndroid && Android != null)
            {
                Android();
            }
            else if (Default != null)
            {
                Default();
            }
        }

        public static T Select<T>(T iOS, T Android)
        {
            if (IsIOS)
            {
                return iOS;
            }
            else if (IsAndroid)
            {
                return Android;
            }

            throw new Exception("Your platform is not supported.");
        }

    }
}
