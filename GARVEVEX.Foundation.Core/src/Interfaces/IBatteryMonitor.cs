/*
 * Read-only contract giving the battery level as an integer and whether it is charging.
 */
namespace GARVEVEX.Foundation.Core.Interfaces
{
    public interface IBatteryMonitor
    {
        int BatteryLevel { get; }
        bool IsBatteryCharging { get; }
    }
}
