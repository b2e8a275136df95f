/*
 * Declares lookups for the app's version text and device type.
 */
using MisaVio.Common;

namespace MisaVio.Services
{
    public interface IApplicationInfoService
    {
        string GetVersionNumber();
        ApplicationCommon.DeviceType GetDeviceType();
    }
}
