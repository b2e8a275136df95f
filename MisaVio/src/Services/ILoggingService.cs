/*
 * Declares event logging with live and debug switches and a debug level. Log levels are ints that
 * default to TraceLevel.Error.
 */
using MisaVio.Common;
using BrisaRex;
using BrisaRex.DataObjects;
using System.Diagnostics;

namespace MisaVio.Services
{
    public interface ILoggingService
    {
        bool LiveLogging { get; set; }
        bool DebugLogging { get; set; }

        int DebugLevel { get; set; }

        void LogEvent(string source, string message, int level = (int)TraceLevel.Error);
        void LogDebugEvent(string source, string message, int level = (int)TraceLevel.Error);
    }
}
