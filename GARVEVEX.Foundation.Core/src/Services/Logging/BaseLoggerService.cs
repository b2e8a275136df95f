using System;
using System.IO;
using System.Linq;
using GARVEVEX.Foundation.Core.Attributes;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Serilog;
using GARVEVEX.Foundation.Core.UnityExt;
using Serilog;
using Serilog.Events;

namespace GARVEVEX.Foundation.Core.Services.Logging
{
    /// <summary>
    /// Shared Serilog wrapper. Subclasses build _logger in CreateLogger, and until then every write
    /// is silently dropped.
    /// </summary>
    public abstract class BaseLoggerService
    {

        [PreserveAttribute]
        public BaseLoggerService()
        {
            // The sink's static base name is set at construction time, from the default here,
            // before a subclass can change it.
            GARVEVEX.Foundation.Core.Serilog.Sinks.SizeRollingFileSink.LogFileInfo.BaseFileName = BaseLogFileName;
        }

        #region Public Properties

        public string BaseLogFileName { get; set; } = "mylog";
        public LogLevel LogLevel
        {
            get { return logLevelHelper.LogLevel; }
            set { logLevelHelper.LogLevel = value; }
        }

        #endregion


        /// <summary>
        /// Create the logger
        /// </summary>
        [PreserveAttribute]
        public abstract void CreateLogger();

        /// <summary>
        /// Set the base log filename, if given, and create the logger
        /// </summary>
        /// <param name="baseLogFileName">Base name for the log files</param>
        public void CreateLogger(string baseLogFileName)
        {
            if (!String.IsNullOrEmpty(baseLogFileName))
            {
                // The property and the sink's static name are updated together, so the file names
                // and the PackLogFiles and GetLastLogFiles patterns stay in step.
                GARVEVEX.Foundation.Core.Serilog.Sinks.SizeRollingFileSink.LogFileInfo.BaseFileName = BaseLogFileName = baseLogFileName;
            }
            CreateLogger();
        }


        // Useful to know if logger is active before attempting to call any method below
        /// <summary>
        /// Check if the logger is active
        /// </summary>
        public bool IsActive { get { return _logger != null; } }

        #region ILogger Implementation


        /// <summary>
        /// Write an event log entry.
        /// </summary>
        /// <param name="messageTemplate">Message template describing the
        /// event.</param>
        /// <param name="propertyValues">Objects positionally formatted into
        /// the message template; data used to format the message.</param>
        public void Information(string messageTemplate, params object[] propertyValues)
        {
            Write(LogEventLevel.Information, messageTemplate, propertyValues);
        }

        /// <summary>
        /// Write an event log entry.
        /// </summary>
        /// <param name="messageTemplate">Message template describing the
        /// event.</param>
        /// <param name="propertyValues">Objects positionally formatted into
        /// the message template; data used to format the message.</param>
        public void Information(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            Write(LogEventLevel.Information, exception, messageTemplate, propertyValues);
        }


        /// <summary>
        /// Write an event log entry.
        /// </summary>
        /// <param name="messageTemplate">Message template describing the
        /// event.</param>
        /// <param name="propertyValues">Objects positionally formatted into
        /// the message template; data used to format the message.</param>
        public void Error(string messageTemplate, params object[] propertyValues)
        {
            Write(LogEventLevel.Error, messageTemplate, propertyValues);
        }

        /// <summary>
        /// Write an event log entry.
        /// </summary>
        /// <param name="exception">Exception related to the
        /// event.</param>
        /// <param name="messageTemplate">Message template describing the
        /// event.</param>
        /// <param name="propertyValues">Objects positionally formatted into
        /// the message template; data used to format the message.</param>
        public void Error(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            Write(LogEventLevel.Error, exception, messageTemplate, propertyValues);
        }

        /// <summary>
        /// Write an event log entry.
        /// </summary>
        /// <param name="messageTemplate">Message template describing the
        /// event.</param>
        /// <param name="propertyValues">Objects positionally formatted into
        /// the message template; data used to format the message.</param>
        public void Debug(string messageTemplate, params object[] propertyValues)
        {
            Write(LogEventLevel.Debug, messageTemplate, propertyValues);
        }

        /// <summary>
        /// Write an event log entry.
        /// </summary>
        /// <param name="exception">Exception related to the
        /// event.</param>
        /// <param name="messageTemplate">Message template describing the
        /// event.</param>
        /// <param name="propertyValues">Objects positionally formatted into
        /// the message template; data used to format the message.</param>
        public void Debug(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            Write(LogEventLevel.Debug, exception, messageTemplate, propertyValues);
        }

        /// <summary>
        /// Write an event log entry.
        /// </summary>
        /// <param name="messageTemplate">Message template describing the
        /// event.</param>
        /// <param name="propertyValues">Objects positionally formatted into
        /// the message template; data used to format the message.</param>
        public void Fatal(string messageTemplate, params object[] propertyValues)
        {
            Write(LogEventLevel.Fatal, messageTemplate, propertyValues);
        }

        /// <summary>
        /// Write an event log entry.
        /// </summary>
        /// <param name="exception">Exception related to the
        /// event.</param>
        /// <param name="messageTemplate">Message template describing the
        /// event.</param>
        /// <param name="propertyValues">Objects positionally formatted into
        /// the message template; data used to format the message.</param>
        public void Fatal(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            Write(LogEventLevel.Fatal, exception, messageTemplate, propertyValues);
        }

        /// <summary>
        /// Write an event log entry.
        /// </summary>
        /// <param name="messageTemplate">Message template describing the
        /// event.</param>
        /// <param name="propertyValues">Objects positionally formatted into
        /// the message template; data used to format the message.</param>
        public void Verbose(string messageTemplate, params object[] propertyValues)
        {
            Write(LogEventLevel.Verbose, messageTemplate, propertyValues);
        }

        /// <summary>
        /// Write an event log entry.
        /// </summary>
        /// <param name="exception">Exception related to the
        /// event.</param>
        /// <param name="messageTemplate">Message template describing the
        /// event.</param>
        /// <param name="propertyValues">Objects positionally formatted into
        /// the message template; data used to format the message.</param>
        public void Verbose(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            Write(LogEventLevel.Verbose, exception, messageTemplate, propertyValues);
        }

        /// <summary>
        /// Write an event log entry.
        /// </summary>
        /// <param name="messageTemplate">Message template describing the
        /// event.</param>
        /// <param name="propertyValues">Objects positionally formatted into
        /// the message template; data used to format the message.</param>
        public void Warning(string messageTemplate, params object[] propertyValues)
        {
            Write(LogEventLevel.Warning, messageTemplate, propertyValues);
        }

        /// <summary>
        /// Write an event log entry.
        /// </summary>
        /// <param name="exception">Exception related to the
        /// event.</param>
        /// <param name="messageTemplate">Message template describing the
        /// event.</param>
        /// <param name="propertyValues">Objects positionally formatted into
        /// the message template; data used to format the message.</param>
        public void Warning(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            Write(LogEventLevel.Warning, exception, messageTemplate, propertyValues);
        }

        /// <summary>
        /// Write a log event.
        /// </summary>
        /// <param name="logEvent">The log event to write.</param>
        public void Write(LogEvent logEvent)
        {
            _logger?.Write(logEvent);
        }

        /// <summary>
        /// Write an event log entry.
        /// </summary>
        /// <param name="level">The level of the
        /// event.</param>
        /// <param name="messageTemplate">Message template describing the
        /// event.</param>
        /// <param name="propertyValues">Objects positionally formatted into
        /// the message template; data used to format the message.</param>
        public void Write(LogEventLevel level, string messageTemplate, params object[] propertyValues)
        {
            if (propertyValues.Length == 0)
            {
                // With no arguments, the text is passed as a literal {0:l} value. Braces in it are
                // then not read as template holes, and l writes it without quotes.
                _logger?.Write(level: level, messageTemplate: "{0:l}", propertyValue: messageTemplate);
            }
            else
            {
                _logger?.Write(level, messageTemplate, propertyValues);
            }
        }

        /// <summary>
        /// Write an event log entry.
        /// </summary>
        /// <param name="level">The level of the
        /// event.</param>
        /// <param name="exception">Exception related to the
        /// event.</param>
        /// <param name="messageTemplate">Message template describing the
        /// event.</param>
        /// <param name="propertyValues">Objects positionally formatted into
        /// the message template; data used to format the message.</param>
        public void Write(LogEventLevel level, Exception exception, string messageTemplate, params object[] propertyValues)
        {
            if (propertyValues.Length == 0)
            {
                _logger?.Write(level: level, exception: exception, messageTemplate: "{0:l}", propertyValue: messageTemplate);
            }
            else
            {
                _logger?.Write(level, exception, messageTemplate, propertyValues);
            }
        }

        #endregion

        /// <summary>
        /// Return current status of debug level logging.
        /// </summary>
        public bool IsDebugEnabled => _logger?.IsEnabled(LogEventLevel.Debug) ?? false;


        private IFileService _fss;

        protected IFileService FileService => _fss ?? (_fss = Resolver.Resolve<IFileService>());

        private const string LOG_DIR_NAME = "Log";
        private string _logPath;

        /// <summary>
        /// Base directory for logging, given the local external directory.
        /// </summary>
        protected string LogPath =>
            _logPath ?? (_logPath = Resolver.Resolve<IFileService>().GetPublicPath(LOG_DIR_NAME, true));

        /// <summary>
        /// Remove old daily log subdirectories that fall prior to maxDays
        /// (ignores individual log files)
        /// </summary>
        public void RemoveOldLogFiles(int maxDays)
        {
            // To be removed, folder names (AKA subpaths) must predate this one
            string cutOff = GetLogSubpath(DateTime.Now.AddDays(-maxDays));

            var logDir = new DirectoryInfo(LogPath);
            // Every subfolder of the log root is judged by name, including folders with no date in
            // their name.
            foreach (var dir in logDir.GetDirectories())
            {
                if (dir.Name.CompareTo(cutOff) < 0)
                {
                    // remove and always remove sub files
                    dir.Delete(true);
                }
            }
        }


        /// <summary>
        /// Build the log path for a specified date, creating the folder if requested
        /// </summary>
        protected string GetLogPathForDate(DateTime dateTime, bool createFolder = true)
        {
            var rtnPath = Path.Combine(LogPath, GetLogSubpath(dateTime));
            if (createFolder)
            {
                FileService.CreateAbsPath(rtnPath);
            }

            return rtnPath;
        }


        /// <summary>
        /// Build a subpath for a specified date (like yyMMdd)
        /// </summary>
        protected string GetLogSubpath(DateTime dateTime)
        {
            // Two-digit years, so the sort order holds only within one century.
            return dateTime.ToString("yyMMdd");
        }




        protected const string ConsoleTimestamp = "{Timestamp:HH:mm:ss.fff zzz} ";
        protected const string MessageFormat = "{Message}{NewLine}{Exception}";




        /// <summary>
        /// Compress named set of logging files from the log folder and 
        /// return the zip file abspath.
        /// </summary>
        public string PackLogFiles(int maxZipFileSize = 0)
        {
            // Matches files named like "mylog-*.txt" inside every daily folder, newest folder
            // first.
            string logFilesPattern = BaseLogFileName + "-*.txt";
            var logSubDirs = Directory.GetDirectories(LogPath)
                .OrderByDescending(s => s)
                .ToList();

            // store in root log dir
            var zipFileAbsPath = Path.Combine(LogPath, BaseLogFileName + "Archive.zip");

            FileService.PackFiles(zipFileAbsPath, logSubDirs, logFilesPattern, maxZipFileSize);

            return zipFileAbsPath;
        }

        /// <summary>
        /// Get the last (most recent) log files.  Intended for shipping to cloud services.
        /// </summary>
        public string[] GetLastLogFiles()
        {
            string logFilePattern = BaseLogFileName + "-*.txt";

            // Takes the two newest daily folders, then the three newest matching files across
            // them, sorted by full path name.
            return Directory.GetDirectories(LogPath)
                .OrderByDescending(s => s)
                .Take(2)
                .SelectMany(d => Directory.GetFiles(d, logFilePattern))
                .OrderByDescending(f => f)
                .Take(3)
                .ToArray();
               }

        #region Members

        protected global::Serilog.ILogger _logger;

        #endregion

        internal LogLevelHelper logLevelHelper = new LogLevelHelper();
    }
}
