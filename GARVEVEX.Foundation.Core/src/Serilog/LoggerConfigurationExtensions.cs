using System;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Serilog.Sinks.SizeRollingFileSink;
using GARVEVEX.Foundation.Core.UnityExt;
using Serilog;
using Serilog.Configuration;
using Serilog.Events;
using Serilog.Formatting;
using Serilog.Formatting.Display;

namespace GARVEVEX.Foundation.Core.Serilog
{
    /// <summary>
    /// LoggerConfiguration extensions for DiagnosticTraceSink
    /// </summary>
    public static class LoggerConfigurationExtensions
    {
        /// <summary>
        /// Used when the caller passes no limit: 2 MB per file.
        /// </summary>
        private const long DefaultFileSizeLimitBytes = 2 * 1024 * 1024;

        /// <summary>
        /// Configures Serilog to write events to the DiagnosticTraceSink.
        /// </summary>
        /// <param name="loggerConfiguration">The logger configuration.</param>
        /// <param name="minimumLevel">
        /// The minimum log event level required in order to write an event to the sink.
        /// </param>
        /// <param name="outputTemplate">A message template describing the format used to write to the sink.
        /// the default is "{Message}" so the <see cref="T:GARVEVEX.Foundation.Core.Serilog.DiagnosticTraceSink" /> and this extension 
        /// should be considered absolute when used.
        /// </param>
        /// <param name="formatProvider">Supplies culture-specific formatting information, or null.</param>
        /// <returns>Logger configuration, allowing configuration to continue.</returns>
        /// <exception cref="T:System.ArgumentNullException">A required parameter is null.</exception>
        public static LoggerConfiguration Trace(this LoggerSinkConfiguration loggerConfiguration,
            LogEventLevel minimumLevel = LogEventLevel.Verbose,
            string outputTemplate = "",
            IFormatProvider formatProvider = null)
        {
            if (loggerConfiguration == null)
                throw new ArgumentNullException(nameof(loggerConfiguration));

            ITextFormatter formatter = null;

            // Null or empty means no formatter, and the sink then writes the bare rendered
            // message.
            if (!string.IsNullOrEmpty(outputTemplate))
            {
                formatter = new MessageTemplateTextFormatter(outputTemplate, formatProvider);
            }

            return loggerConfiguration.Sink(new DiagnosticTraceSink( formatter), minimumLevel);
        }

        public static LoggerConfiguration RollingFile(
            this LoggerSinkConfiguration configuration,
        out RollingFileSink sink,
            LogEventLevel minimumLevel,
            string outputTemplate,
            Func<string> logDirectoryDelegate,
            IFormatProvider formatProvider = null,
            long? fileSizeLimitBytes = null)
        {
            if (configuration == null)
                throw new ArgumentNullException(nameof(configuration));

            var fss = Resolver.Resolve<IFileService>();

            var formatter = new MessageTemplateTextFormatter(outputTemplate,
                formatProvider);

            sink = new RollingFileSink(
                logDirectoryDelegate,
                formatter,
                fileSizeLimitBytes ?? DefaultFileSizeLimitBytes,
                fss,
                null);

            // The sink is handed out through the out parameter so the caller can force a rollover
            // later.
            return configuration.Sink(sink, minimumLevel);
        }






    }
}
