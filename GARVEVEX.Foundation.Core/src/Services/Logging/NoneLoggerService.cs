/*
 * A do-nothing logger with the same surface as the real ones: every write, rollover and cleanup
 * call returns at once and never touches files or sinks. Queries report an empty state: IsActive
 * and IsDebugEnabled are false, PackLogFiles returns null and GetLastLogFiles an empty array.
 * Callers that use the packed path should therefore check for null.
 */
using System;
using GARVEVEX.Foundation.Core.Attributes;
using GARVEVEX.Foundation.Core.Interfaces;

namespace GARVEVEX.Foundation.Core.Services.Logging
{
    public class NoneLoggerService : ILoggerService
    {
        [GARVEVEX.Foundation.Core.Attributes.Preserve]
        public void CreateLogger() {}

        [GARVEVEX.Foundation.Core.Attributes.Preserve]
        public void CreateLogger(string baseLogFileName) { }

        public void Information(string messageTemplate, params object[] propertyValue) { }

        public void Information(Exception exception, string messageTemplate, params object[] propertyValues) {}

        public void Error(string messageTemplate, params object[] propertyValues) {}

        public void Error(Exception exception, string messageTemplate, params object[] propertyValues) {}

        public void Fatal(string messageTemplate, params object[] propertyValues) {}

        public void Fatal(Exception exception, string messageTemplate, params object[] propertyValues) {}

        public void Debug(string messageTemplate, params object[] propertyValues) {}

        public void Debug(Exception exception, string messageTemplate, params object[] propertyValues) {}

        public void Verbose(string messageTemplate, params object[] propertyValues) {}

        public void Verbose(Exception exception, string messageTemplate, params object[] propertyValues) {}

        public void Warning(string messageTemplate, params object[] propertyValues) {}

        public void Warning(Exception exception, string messageTemplate, params object[] propertyValues) {}

        /// <summary>
        /// There is no file to roll over, so this is empty.
        /// </summary>
        public void ForceRollOver()
        {
        }

        /// <summary>
        /// Always false, so callers that test it before building costly debug messages skip that
        /// work.
        /// </summary>
        public bool IsDebugEnabled => false;

        public void RemoveOldLogFiles(int maxDays) { }

        /// <summary>
        /// Returns null rather than a path because no archive is ever made.
        /// </summary>
        public string PackLogFiles(int maxZipFileSize = 0) { return null; }

        /// <summary>
        /// Get the last (most recent) log files.  Intended for shipping to cloud services.
        /// </summary>
        public string[] GetLastLogFiles() {return new string[0];    }

        /// <summary>
        /// Stores whatever is assigned, but nothing reads it to filter output.
        /// </summary>
        public LogLevel LogLevel { get; set; }
        /// <summary>
        /// Fixed at false, even after CreateLogger is called.
        /// </summary>
        public bool IsActive { get { return false; } }
    }
}
