using System.Diagnostics;
using BrisaRex.ConfigurationObjects;

/// <summary>
/// Message types for the app's logging service: ERROR goes to LogEvent, which files events by
/// their TraceLevel number; DEBUG goes to LogDebugEvent, which keeps events up to the server's
/// debug level.
/// </summary>
public static class VALNETIAStatusCommon
{
    public static class MessageType
    {
        public const int ERROR = (int)TraceLevel.Error;

        public const int DEBUG = VALNETIAServerSettings.VerboseDebugLevel;
    }
}
