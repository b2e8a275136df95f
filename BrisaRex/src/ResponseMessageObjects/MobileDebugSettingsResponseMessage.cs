/*
 * Returns a debugging flag, a log purge age in days and a debug message level.
 */
namespace BrisaRex.ResponseMessageObjects
{
    public class  MobileDebugSettingsResponseMessage : ResponseMessage
    {
        public bool DebuggingEnabled { get; set; }

        public int PurgeLogEventDays { get; set; }

        public int DebugMessageLevel { get; set; }

    }
}
