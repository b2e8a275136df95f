// Stand-in for Microsoft.AppCenter.AppCenter and Microsoft.AppCenter.LogLevel (App Center SDK, not served).
// Start only records that it was called and writes it to the trace log; nothing is sent anywhere.
using System;
using System.Diagnostics;
using System.Linq;

namespace Microsoft.AppCenter
{
    /// <summary>
    /// Log levels of the App Center SDK.
    /// </summary>
    public enum LogLevel
    {
        Verbose = 2,
        Debug = 3,
        Info = 4,
        Warn = 5,
        Error = 6,
        Assert = 7,
        None = 99
    }

    /// <summary>
    /// Entry point of the SDK: records the start, the user id and the log level.
    /// </summary>
    public static class AppCenter
    {
        /// <summary>True once <see cref="Start"/> has been called.</summary>
        public static bool Configured { get; private set; }

        /// <summary>Least level the stand-in writes to the trace log.</summary>
        public static LogLevel LogLevel { get; set; } = LogLevel.Assert;

        /// <summary>The user id set by <see cref="SetUserId"/>.</summary>
        public static string UserId { get; private set; }

        public static void Start(string appSecret, params Type[] services)
        {
            Configured = true;
            Log(LogLevel.Assert, $"Start({appSecret}) services: {string.Join(", ", (services ?? new Type[0]).Where(s => s != null).Select(s => s.Name))}");
        }

        public static void SetUserId(string userId)
        {
            UserId = userId;
            Log(LogLevel.Info, $"SetUserId({userId})");
        }

        internal static void Log(LogLevel level, string message)
        {
            if (level >= LogLevel && LogLevel != LogLevel.None)
            {
                Trace.WriteLine(message, "AppCenter");
            }
        }
    }
}
