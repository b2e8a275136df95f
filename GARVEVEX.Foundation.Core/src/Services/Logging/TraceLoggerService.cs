using System;
using System.Diagnostics;
using GARVEVEX.Foundation.Core.Interfaces;
using Serilog;
using Serilog.Context;
using Serilog.Formatting.Display;
using GARVEVEX.Foundation.Core.Serilog;
using GARVEVEX.Foundation.Core.Serilog.Sinks.SizeRollingFileSink;
using Serilog.Configuration;
using Serilog.Events;

namespace GARVEVEX.Foundation.Core.Services.Logging
{
    /// <summary>
    /// Writes only to the trace output, at Debug and above. No files are written, so the file
    /// helpers in the base class have nothing to work on.
    /// </summary>
    public class TraceLoggerService : BaseLoggerService, ILoggerService
    {
        protected const string ConsoleLogFormat = "{Timestamp:HH:mm:ss.fff zzz} [{Level:u3}] {Message}{NewLine}{Exception}";

        #region Constructors and destructors
        
        /// <summary>
        /// Constructor will use the setting properties to create a logger upon instantiation
        /// </summary>
        [GARVEVEX.Foundation.Core.Attributes.Preserve]
        public TraceLoggerService()
        {
            // Unlike LoggerService, this builds the logger right away, with no permission check.
            CreateLogger();

        }
        #endregion

        #region Logger Methods

        /// <summary>
        /// Create a trace logger
        /// </summary>
        public override void CreateLogger()
        {
            if (_logger != null)
                return;

            // Fixed at Debug, which overrides any level set earlier.
            logLevelHelper.LogLevel = LogLevel.Debug;

            _logger = new global::Serilog.LoggerConfiguration()
                .MinimumLevel.ControlledBy(logLevelHelper) // ensures looging picks up externally set level
                .WriteTo.Trace(LogEventLevel.Debug, ConsoleLogFormat)
                .CreateLogger();

        }


        #endregion

        /// <summary>
        /// Nothing to roll over when writing to trace output
        /// </summary>
        public void ForceRollOver()
        {
        }
    }
}
