using System;
using GARVEVEX.Foundation.Core.Enums;

namespace GARVEVEX.Foundation.Core.Interfaces
{
    // Contract for LogLevel is Verbose=0, Debug=1, Information=2, Warning=3, Error=4, Fatal=5.
    // This corresponds to Serilog levels
    public enum LogLevel
    {
        /// <summary>
        /// The order matters: the values 0 to 5 match Serilog's levels, so reordering or inserting
        /// a member breaks that mapping.
        /// </summary>
        Verbose,
        Debug,
        Information,
        Warning,
        Error,
        Fatal
    };

    public interface ILoggerService
    {
        bool IsActive { get; }

        void CreateLogger();
        void CreateLogger(string baseLogFileName);

        // Caution - follow the log practice prescribed in the Serilog manual:
        // https://github.com/serilog/serilog/wiki/Formatting-Output Don't pass in parm values to the messageTemplate because it breaks
        // the internal ForMat mechanism. You have to use a message template *and* supply properties.
        // String.Format(@"Message {0} " , "X") will *not* be parsed as a render. You must say:
        // Log.Information(@"Message {0}", "X")
        void Information(string messageTemplate, params object[] propertyValue);
        void Information(Exception exception, string messageTemplate, params object[] propertyValues);
        /// <summary>
        /// Pass the exception as its own argument, so it stays attached to the event rather than
        /// being flattened into the template text.
        /// </summary>
        void Error(string messageTemplate, params object[] propertyValues);
        void Error(Exception exception, string messageTemplate, params object[] propertyValues);
        void Fatal(string messageTemplate, params object[] propertyValues);
        void Fatal(Exception exception, string messageTemplate, params object[] propertyValues);
        void Debug(string messageTemplate, params object[] propertyValues);
        void Debug(Exception exception, string messageTemplate, params object[] propertyValues);
        void Verbose(string messageTemplate, params object[] propertyValues);
        void Verbose(Exception exception, string messageTemplate, params object[] propertyValues);
        void Warning(string messageTemplate, params object[] propertyValues);
        void Warning(Exception exception, string messageTemplate, params object[] propertyValues);

        void ForceRollOver();
        /// <summary>
        /// Check this before building costly debug messages, so they are skipped when debug output
        /// is off.
        /// </summary>
        bool IsDebugEnabled { get; }
        /// <summary>
        /// maxDays is an age in days.
        /// </summary>
        void RemoveOldLogFiles(int maxDays);

        /// <summary>
        /// Packs all log files into a zip, including updated current log. Returns zip path.
        /// </summary>
        string PackLogFiles(int maxZipFileSize = 0);

        /// <summary>
        /// Get last two log files (used by file uploader)
        /// </summary>
        /// <returns></returns>
        string[] GetLastLogFiles();

        /// <summary>
        /// Used as a Serilog minimum level, Warning (3) keeps Warning, Error and Fatal and drops
        /// levels 0 to 2.
        /// </summary>
        LogLevel LogLevel { get; set; }
    }
}
