using GARVEVEX.Foundation.Core.Interfaces;
using Serilog.Core;
using Serilog.Events;

namespace GARVEVEX.Foundation.Core.Services.Logging
{
    /// <summary>
    /// The level switch a logger service hands to MinimumLevel.ControlledBy, read and set as a
    /// LogLevel. LogLevel values match Serilog's levels one to one.
    /// </summary>
    internal class LogLevelHelper : LoggingLevelSwitch
    {
        public LogLevel LogLevel
        {
            get { return (LogLevel)MinimumLevel; }
            set { MinimumLevel = (LogEventLevel)value; }
        }
    }
}
