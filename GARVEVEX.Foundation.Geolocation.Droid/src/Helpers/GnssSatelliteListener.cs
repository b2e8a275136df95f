/*
 * Counts the satellites used in the current fix on Android 7.0 and later through GnssStatus
 * callbacks, and lets callers await the next status report. GetNumOfSatellitesInUse hands out a
 * pending task. The next OnSatelliteStatusChanged recounts, stores SatelliteCount, completes that
 * task and clears it, so the count is only refreshed while someone is waiting. Registration goes
 * through the owning service's LocationManager.
 */
using System.Threading.Tasks;
using Android.Locations;
using GARVEVEX.Foundation.Core.Interfaces;

namespace GARVEVEX.Foundation.Geolocation.Droid.Helpers
{
    /// <summary>
    /// GNSS卫星扩展监听器（Android 7.0及以上版本实现）
    /// </summary>
    class GnssSatelliteListener : GnssStatus.Callback, ISatelliteListener
    {
        private readonly GpsLocationService locService;
        private readonly ILoggerService logger;

        /// <summary>
        /// Keeps repeated register or unregister calls from reaching the LocationManager twice.
        /// </summary>
        private bool isRegistered;

        private TaskCompletionSource<object> tcs;

        /// <inheritdoc/>
        public int SatelliteCount { get; private set; }

        /// <summary>
        /// GNSS卫星监听器扩展构造器
        /// </summary>
        /// <param name="locService">位置服务</param>
        /// <param name="logger">日志</param>
        public GnssSatelliteListener(GpsLocationService locService, ILoggerService logger)
        {
            this.locService = locService;
            this.logger = logger;
        }

        /// <inheritdoc/>
        public void RegisterListener()
        {
            if (!isRegistered) {
                locService.LocMgr.RegisterGnssStatusCallback(this);
                isRegistered = true;
            }
        }

        /// <inheritdoc/>
        public void UnregisterListener()
        {
            if (isRegistered) {
                locService.LocMgr.UnregisterGnssStatusCallback(this);
                isRegistered = false;
            }

            // Reset even when the listener was never registered.
            SatelliteCount = 0;
        }

        /// <inheritdoc/>
        public Task GetNumOfSatellitesInUse()
        {
            // Reuses any earlier pending task, so every waiter is completed by the next status
            // callback.
            tcs ??= new TaskCompletionSource<object>();
            return tcs.Task;
        }

        /// <inheritdoc/>
        public void OnGpsStatusChanged(GpsEvent e)
        {
            // do nothing (using GnssStatus.Callback)
        }

        /// <inheritdoc/>
        public override void OnSatelliteStatusChanged(GnssStatus status)
        {
            // Status reports that arrive with no waiter are dropped without recounting.
            if (tcs != null) {
                if (status is not null) {
                    var num = 0;
                    for (var i = 0; i < status.SatelliteCount; i++) {
                        if (status.UsedInFix(i)) num++;
                    }
                    logger.Debug($"GNSS satellite fix count: {num}");
                    SatelliteCount = num;
                } else {
                    logger.Debug("GnssStatus is null");
                }
                // Completed even for a null status, so waiters do not hang on it; in that case the
                // previous count is kept.
                tcs.TrySetResult(null);
                tcs = null;
            }
        }
    }
}
