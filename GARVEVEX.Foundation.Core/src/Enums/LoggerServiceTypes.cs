/*
 * Lists logger kinds; None is first, so it is the default value.
 */
namespace GARVEVEX.Foundation.Core.Enums
{
    public enum LoggerServiceTypes
    {
        None,
        FileLogger,
        TraceLogger
    };
}
