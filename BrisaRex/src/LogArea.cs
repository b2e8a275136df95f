using System.Diagnostics;

namespace BrisaRex
{
    /// <summary>
    /// Level values for the app's logging service, which files events by their TraceLevel number.
    /// </summary>
    public static class LogArea
    {
        public static class LogLevel
        {
            public const int Error = (int)TraceLevel.Error;
        }
    }
}
