using GARVEVEX.Foundation.Core.Enums;

namespace GARVEVEX.Foundation.Core.Interfaces
{
    public interface IPlatformService
    {
        /// <summary>
        /// Shared code branches on IsIOS and IsAndroid; some members behave differently per
        /// platform, as IBusyIndicator notes for iOS.
        /// </summary>
        bool IsIOS { get; }
        bool IsAndroid { get; }
        string AppName { get; }
        string PackageName { get; }
        string DeviceName { get; }
        string DeviceManufacturer { get; }
        string DeviceModel { get; }
        string DeviceInfo { get; }
        string OSInfo { get; }
        /// <summary>
        /// Check IsTelephonyAvailable before calling CallNumber.
        /// </summary>
        void CallNumber(string uri);
        bool IsTelephonyAvailable { get; }
        bool IsNetworkConnected { get; }
        void OpenTimeSettings();
        void OpenBluetoothSettings();
        void OpenNFCSettings();
        void OpenGpsSettings();
        bool IsGpsEnabled { get; }
        /// <summary>
        /// This first tries to open an external browser by the link, else opens an external map app (igoogle).
        /// There are brittle error cases I haven't found yet.
        /// </summary>
        /// <param name="link"></param>
        /// <returns></returns>
        bool OpenAppByLink(string link);
        bool Evaluate(string expression);
        void CloseApp();
        int ActiveThreadCount { get; }
        double AvailableMemory { get; }
        double AppConsumedMemory { get; }
        IBatteryMonitor BatteryMonitor { get; }
        DeviceOrientation DeviceOrientation { get; }
        void GoodBeep();
        void BadBeep();
        /// <summary>
        /// Both values are in milliseconds. Use GetUpTimeMs for intervals and GetMSescSinceEpoch
        /// for timestamps.
        /// </summary>
        long GetUpTimeMs();
        long GetMSescSinceEpoch();
    }
}
