/*
 * Builds the app's Serilog logger: a rolling file sink writing into today's dated log folder, plus
 * a trace sink in debug builds, both gated by a level that can be changed at run time.
 * CreateLogger runs its setup at most once, and does nothing while storage permission is missing,
 * so the base class's write methods stay no-ops until a logger exists. The rolling sink is kept so
 * ForceRollOver can start a new file, and two private enrichers add the thread id and thread
 * counts that the output templates print.
 */
using System;
using System.Threading;
using GARVEVEX.Foundation.Core.Serilog;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Serilog.Sinks.SizeRollingFileSink;
using GARVEVEX.Foundation.Core.UnityExt;
using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using ILogger = Serilog.ILogger;

namespace GARVEVEX.Foundation.Core.Services.Logging
{
    public class LoggerService : BaseLoggerService, ILoggerService
    {
        /// <summary>
        /// Set through the out parameter of RollingFile during CreateLogger; stays null if the
        /// logger was never built.
        /// </summary>
        private RollingFileSink _rollingFileSink;


        #region Constructors and destructors


        /// <summary>
        /// Constructor will use the setting properties to create a logger upon instantiation
        /// </summary>
        [GARVEVEX.Foundation.Core.Attributes.Preserve]
        public LoggerService()
        {

        }

        #endregion

        #region Logger Methods

        /// <summary>
        /// Create a file logger
        /// </summary>
        [GARVEVEX.Foundation.Core.Attributes.Preserve]
        public override void CreateLogger()
        {
            // Repeat calls keep the first logger, so the level and sinks set here are not rebuilt.
            if (_logger != null)
            {
                return;
            }

            // A missing permission service counts as no permission; _logger then stays null and
            // IsActive reports false, so a later call can retry once permission is granted.
            bool allowLog = Resolver.Resolve<IPermissionService>()?.HasStoragePermission ?? false;
            if (allowLog)
            {
                #region Logging Setup
                bool debugBuild = CoreRegistrar.IsDebugBuild;

                // Debug builds log from Debug upward, release builds from Information upward;
                // setting LogLevel later changes this through the same helper.
                logLevelHelper.LogLevel = debugBuild ? LogLevel.Debug : LogLevel.Information;

                // ControlledBy makes the helper the global gate, so the sink's own Debug minimum
                // only filters further, and the enrichers run before every sink sees the event.
                var loggerConfig = new global::Serilog.LoggerConfiguration()
                    .MinimumLevel.ControlledBy(logLevelHelper) // ensures looging picks up externally set level
                    .Enrich.With(new ThreadIdEnricher()) // my custom enricher thats included in serilog.enricher.thread
                    .Enrich.With(new ThreadCountEnricher()) // set/log number of threads
                    .WriteTo.RollingFile(
                        out _rollingFileSink,
                        minimumLevel: LogEventLevel.Debug,
                        outputTemplate: FileLogFormat,
                        logDirectoryDelegate: GetLogPathForNow,
                        fileSizeLimitBytes: debugBuild ? (long?)null : MaxLogFileSizeBytes // default limit while debugging
                        );



                if (debugBuild)
                {
                    // Trace output uses the time-only template, since the date is already in the
                    // file log.
                    loggerConfig.WriteTo.Trace(LogEventLevel.Debug, ConsoleLogFormat);
                }

                _logger = loggerConfig.CreateLogger();

                if (debugBuild)
                {
                    // Written through _logger directly, so it is logged whatever LogLevel holds
                    // beyond the Debug-or-Information floor set above.
                    _logger.Warning($"CoreRegistrar.IsDebugBuild: {debugBuild} (app sets this, not Foundation)");
                }

                #endregion
            }
        }


        /// <summary>
        /// Construct the log path based on the current date
        /// </summary>
        protected string GetLogPathForNow()
        {
            // Creates the folder on every call, e.g. a call on 5 March 2024 yields LogPath
            // combined with "240305".
            return GetLogPathForDate(DateTime.Now, createFolder: true);
        }




        /// <summary>
        /// Force logger to rewrite to different log file
        /// </summary>
        public void ForceRollOver()
        {
            // force logger to rewrite to different log file
            // new logs (with current timestamps) usually written to different folder
            _rollingFileSink?.ForceRollOver();
        }

        #endregion



        /// <summary>
        /// Used only for release builds; 1024 * 1024 is 1 MB.
        /// </summary>
        private const int MaxLogFileSizeBytes = 1024 * 1024;
        protected const string LogFormat = "[{Level:u3}] ({ThreadId}) (T - OS/TP: {ThreadCountOS}/{ThreadCountTP}) {Message}{NewLine}{Exception}";
        /// <summary>
        /// ThreadId, ThreadCountOS and ThreadCountTP are filled in by the enrichers below; the file
        /// format adds the full date before the level.
        /// </summary>
        protected const string FileLogFormat = "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] ({ThreadId}) (T - OS/TP: {ThreadCountOS}/{ThreadCountTP}) {Message}{NewLine}{Exception}";
        protected const string ConsoleLogFormat = "{Timestamp:HH:mm:ss.fff zzz} [{Level:u3}] ({ThreadId}) (T - OS/TP: {ThreadCountOS}/{ThreadCountTP}) {Message}{NewLine}{Exception}";







        /// <summary>
        /// AddPropertyIfAbsent leaves an existing ThreadId property in place, so an event that
        /// already carries one keeps its own value.
        /// </summary>
        private class ThreadIdEnricher : ILogEventEnricher
        {
            public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
            {
                logEvent.AddPropertyIfAbsent(
                    propertyFactory.CreateProperty("ThreadId",
                        Thread.CurrentThread.ManagedThreadId));
            }
        }

        private class ThreadCountEnricher : ILogEventEnricher
        {
            private IPlatformService _platformService;


            /// <summary>
            /// Runs for every event, on the thread that logs it.
            /// </summary>
            public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
            {
                logEvent.AddPropertyIfAbsent(
                    propertyFactory.CreateProperty("ThreadCountOS",
                        PlatformService.ActiveThreadCount));

                // .NET Thread pools
                ThreadPool.GetMaxThreads(out int tpMax, out int c);
                // The out variable c is reused for completion-port counts and is discarded both
                // times.
                ThreadPool.GetAvailableThreads(out int avail, out c);

                // Busy pool workers are max minus available, e.g. a max of 32767 and 32760
                // available gives 7.
                logEvent.AddPropertyIfAbsent(
                    propertyFactory.CreateProperty("ThreadCountTP",
                        tpMax - avail));
            }

            /// <summary>
            /// Resolved on first use rather than at construction, so the platform service needs to
            /// be registered only by the time the first event is logged.
            /// </summary>
            private IPlatformService PlatformService => _platformService ?? (_platformService = Resolver.Resolve<IPlatformService>());
        }
    }
}
