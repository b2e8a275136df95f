/*
 * Writes log entries to the local database and, when live logging is on, also publishes each one
 * as device debug data to be sent to the server. Its debug switches and log purge period come from
 * debug settings events. Callers can log by calling LogEvent or LogDebugEvent directly, or by
 * publishing a LoggingRequestEvent, which is turned into a TraceLevel and routed to one of the
 * two. Ordinary events are stored every time; debug events are stored only when debug logging is
 * on and their level passes DebugLevel.
 */
using MisaVio.Common;
using MisaVio.DBModels;
using BrisaRex.DataObjects;
using BrisaRex.Events;
using BrisaRex.ResponseMessageObjects;
using Prism.Events;
using System;
using System.Diagnostics;

namespace MisaVio.Services
{
    public class LoggingService : ILoggingService
    {
        private readonly Prism.Events.IEventAggregator eventAggregator;
        private readonly ILocalDBService localDBService;
        public LoggingService(Prism.Events.IEventAggregator eventAggregator, ILocalDBService localDBService)
        {
            this.eventAggregator = eventAggregator;
            this.localDBService = localDBService;

            this.eventAggregator.GetEvent<UpdateDebugSettingsEvent>().Subscribe(UpdateSettings);
            this.eventAggregator.GetEvent<LoggingRequestEvent>().Subscribe(LoggingRequest);
            // LiveLogging is switched straight from the published flag, with no other settings
            // involved.
            this.eventAggregator.GetEvent<LiveDebuggingEvent>().Subscribe((liveLogging) => { LiveLogging = liveLogging; });
        }

        public bool DebugLogging { get; set; }

        public int DebugLevel { get; set; }

        public bool LiveLogging { get; set; }

        /// <summary>
        /// Copies three values from a server response: the debug enable flag, the highest level
        /// kept for debug events, and the purge period, which is handed on to the local database
        /// service.
        /// </summary>
        void UpdateSettings(MobileDebugSettingsResponseMessage mobileDebugSettings)
        {
            DebugLogging = mobileDebugSettings.DebuggingEnabled;
            DebugLevel = mobileDebugSettings.DebugMessageLevel;
            localDBService.PurgeLogEventDays = mobileDebugSettings.PurgeLogEventDays;
        }

        void LoggingRequest(LoggingData loggingData)
        {
            // A level that matches no case below keeps 0, which LogEvent stores with an empty
            // category.
            int internalLogLevel = 0; // TraceLevel.Info
            switch (loggingData.Level)
            {
                case LoggingData.LoggingLevel.ErrorLogEvent:
                    internalLogLevel = (int)TraceLevel.Error;
                    break;
                case LoggingData.LoggingLevel.InformationLogEvent:
                    internalLogLevel = (int)TraceLevel.Info;
                    break;
                // Major debug events map to Error and minor ones to Warning, so with DebugLevel
                // set to Warning both pass the filter in LogDebugEvent.
                case LoggingData.LoggingLevel.MajorDebugLogEvent:
                    internalLogLevel = (int)TraceLevel.Error;
                    break;
                case LoggingData.LoggingLevel.VerboseDebugLogEvent:
                    internalLogLevel = (int)TraceLevel.Verbose;
                    break;
                case LoggingData.LoggingLevel.WarningLogEvent:
                    internalLogLevel = (int)TraceLevel.Warning;
                    break;
                case LoggingData.LoggingLevel.MinorDebugLogEvent:
                    internalLogLevel = (int)TraceLevel.Warning;
                    break;
            }

            // The IsDebugEvent flag alone picks the path: debug requests go through the
            // DebugLogging and DebugLevel filter, others are stored unconditionally.
            if (loggingData.IsDebugEvent)
            {
                LogDebugEvent(loggingData.Source, loggingData.Message, internalLogLevel);
            }
            else
            {
                LogEvent(loggingData.Source, loggingData.Message, internalLogLevel);
            }
        }

        /// <summary>
        /// Inserts the entry whenever it is called. Category text is set only for Info, Warning and
        /// Error, so Verbose or 0 get an empty string. Without a level argument the entry is logged
        /// as Error.
        /// </summary>
        public void LogEvent(string source, string message, int level = (int)TraceLevel.Error)
        {
            LogEvent logEvent = new LogEvent()
            {
                EventTime = DateTime.Now,
                Level = level,
                Message = message,
                Source = source,
            };
            switch (level)
            {
                case (int)TraceLevel.Info:
                    logEvent.Category = "Information";
                    break;
                case (int)TraceLevel.Warning:
                    logEvent.Category = "Warning";
                    break;
                case (int)TraceLevel.Error:
                    logEvent.Category = "Error";
                    break;
                default:
                    logEvent.Category = "";
                    break;
            }

            // insert to database
            localDBService.InsertLogEvent(logEvent);

            // if live logging then send log back through to server right away!
            if (LiveLogging)
            {
                // The live copy reuses the stored entry's time and category, so the server record
                // and the local record match.
                BrisaRex.DataObjects.DeviceDebugEventData deviceDebugEventData = new BrisaRex.DataObjects.DeviceDebugEventData();
                deviceDebugEventData.EventTime = logEvent.EventTime;
                deviceDebugEventData.CurrentUser = ApplicationCommon.CurrentUser;
                deviceDebugEventData.Message = message;
                deviceDebugEventData.MessageType = logEvent.Category;
                eventAggregator.GetEvent<SendDeviceLiveLoggingEvent>().Publish(deviceDebugEventData);
            }
        }

        public void LogDebugEvent(string source, string message, int level = (int)TraceLevel.Error)
        {
            DateTime dbgInsertTime = DateTime.Now;

            // TraceLevel numbers rise with detail (Error 1, Warning 2, Info 3, Verbose 4), so
            // level <= DebugLevel keeps messages at or above the chosen severity. With DebugLevel
            // 2, Error and Warning are stored and Info is dropped. When DebugLogging is false,
            // nothing is stored.
            if (DebugLogging && (level <= DebugLevel))
            {
                LogEvent logEvent = new LogEvent()
                {
                    EventTime = dbgInsertTime,
                    Level = level,
                    Message = message,
                    Source = source,
                    Category = "Debug"
                };

                // insert to database
                localDBService.InsertLogEvent(logEvent);
            }

            // if live logging then send log back through to server right away!
            if (LiveLogging)
            {
                // Live publishing sits outside the DebugLogging check, so with live logging on,
                // every debug message is sent even when it is not stored locally.
                BrisaRex.DataObjects.DeviceDebugEventData deviceDebugEventData = new BrisaRex.DataObjects.DeviceDebugEventData();
                deviceDebugEventData.EventTime = dbgInsertTime;
                deviceDebugEventData.CurrentUser = ApplicationCommon.CurrentUser;
                deviceDebugEventData.Message = message;
                deviceDebugEventData.MessageType = "Debug";
                eventAggregator.GetEvent<SendDeviceLiveLoggingEvent>().Publish(deviceDebugEventData);
            }
        }
    }
}
