/*
 * Carries one log entry as the payload of LoggingRequestEvent: its source, message, level, and
 * whether it is a debug entry. The values are fixed at construction.
 */
using Prism.Events;

namespace BrisaRex.Events
{
    public class LoggingData
    {
        #region Enums
        /// <summary>
        /// Three ordinary levels come first, then three debug levels. IsDebugEvent is passed in
        /// separately and is not derived from this level.
        /// </summary>
        public enum LoggingLevel
        {
            InformationLogEvent,
            WarningLogEvent,
            ErrorLogEvent,
            MinorDebugLogEvent,
            MajorDebugLogEvent,
            VerboseDebugLogEvent
        }
        #endregion

        #region Constructor
        public LoggingData(bool isDebug, string source, string message, LoggingLevel level)
        {
            IsDebugEvent = isDebug;
            Source = source;
            Message = message;
            Level = level;
        }
        #endregion

        #region Properties
        public bool IsDebugEvent { get; private set; }
        public string Source { get; private set; }
        public string Message { get; private set; }
        public LoggingLevel Level { get; private set; }
        #endregion
    }
}
