/*
 * Forwards Microsoft.Extensions.Logging calls to the Prism event aggregator as LoggingRequestEvent
 * information entries. The provider creates one SignalRLogger on first use and hands that same
 * instance to every category.
 */
using Microsoft.Extensions.Logging;
using BrisaRex.Events;
using Prism.Events;
using System;

namespace BrisaRex.Services
{
    internal class SignalRLogger : ILogger
    {
        private readonly IEventAggregator eventAggregator;

        public SignalRLogger(IEventAggregator eventAggregator)
        {
            this.eventAggregator = eventAggregator;
        }

        /// <summary>
        /// Scopes are not supported; returning null means a using block around BeginScope does
        /// nothing.
        /// </summary>
        public IDisposable BeginScope<TState>(TState state)
        {
            return null;
        }

        /// <summary>
        /// Every level is reported as enabled, so each log call is published and any filtering must
        /// happen where the provider is registered.
        /// </summary>
        public bool IsEnabled(LogLevel logLevel)
        {
            return true;
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            // Every level is published as InformationLogEvent. The exception reaches the output
            // only through the formatter, and a null eventId.Name leaves "Event: " empty.
            eventAggregator.GetEvent<LoggingRequestEvent>().Publish(new LoggingData(false, "SignalRLogger", "Event: " + eventId.Name + ", Event Data: " + formatter(state, exception), LoggingData.LoggingLevel.InformationLogEvent));
        }
    }

    internal class SignalRLoggerProvider : ILoggerProvider
    {
        private SignalRLogger logger = null;
        private readonly IEventAggregator eventAggregator;

        public SignalRLoggerProvider(IEventAggregator eventAggregator)
        {
            this.eventAggregator = eventAggregator;
        }

        public ILogger CreateLogger(string categoryName)
        {
            // The logger is created on the first call and shared afterwards; categoryName is
            // ignored.
            if (logger == null)
                logger = new SignalRLogger(eventAggregator);
            return logger;
        }

        public void Dispose()
        {
            // Dispose only drops the reference, so a later CreateLogger builds a fresh logger.
            logger = null;
        }
    }
}
