/*
 * Static logging front for the SSO code. Each method forwards to one shared logger created with
 * the "SSO" prefix, with Info mapped to Information and the other levels kept by name.
 */
using System;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Utils;

namespace GARVEVEX.Foundation.Sso.Services
{
    public class SsoLogger
    {
        static ILoggerService Logger = new PrefixLoggerProxy("SSO");

        public static void Error(string msg)
        {
            Logger.Error(msg);
        }

        public static void Error(Exception ex, string msg)
        {
            Logger.Error(ex, msg);
        }

        public static void Info(string msg)
        {
            Logger.Information(msg);
        }

        public static void Warning(string msg)
        {
            Logger.Warning(msg);
        }

        public static void Debug(string msg)
        {
            Logger.Debug(msg);
        }
    }
}
