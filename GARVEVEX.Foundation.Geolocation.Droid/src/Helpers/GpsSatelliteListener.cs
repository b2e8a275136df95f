/*
 * Counts the satellites used in the current fix on devices below Android 7.0 by polling the
 * deprecated GpsStatus. The owning service is registered as the GpsStatus listener and forwards
 * each event to OnGpsStatusChanged. While the service is listening, that method recounts at most
 * once per 3000 ms. GetNumOfSatellitesInUse runs one count on the thread pool and stores it in
 * satellitesCount.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.Locations;
using Java.Util;
using GARVEVEX.Foundation.Core.Interfaces;

namespace GARVEVEX.Foundation.Geolocation.Droid.Helpers
{
    /// <summary>
    /// GPS卫星（旧版）监听器
    /// </summary>
    [Obsolete("Use " + nameof(GnssSatelliteListener) + " for Android 7.0 and above")]
    class GpsSatelliteListener : ISatelliteListener
    {
        private readonly GpsLocationService locService;
        private readonly ILoggerService logger;

        private int satellitesCount;
        private long lastSatsCountTicks;
        private bool isRegistered;

        /// <inheritdoc/>
        public int SatelliteCount => satellitesCount;

        /// <summary>
        /// GPS卫星监听器构造器
        /// </summary>
        /// <param name="locService">位置服务</param>
        /// <param name="logger">日志</param>
        public GpsSatelliteListener(GpsLocationService locService, ILoggerService logger)
        {
            this.locService = locService;
            this.logger = logger;
        }

        /// <inheritdoc/>
        public void RegisterListener()
        {
            if (!isRegistered) {
                locService.LocMgr.AddGpsStatusListener(locService);
                isRegistered = true;
            }
        }

        /// <inheritdoc/>
        public void UnregisterListener()
        {
            if (isRegistered) {
                locService.LocMgr.RemoveGpsStatusListener(locService);
                isRegistered = false;
            }

            satellitesCount = 0;
        }

        /// <inheritdoc/>
        public Task GetNumOfSatellitesInUse()
        {
            return Task.Run(() => {
                try {
                    // The time stamp is taken before counting, so a count that throws still starts
                    // a new 3000 ms wait.
                    Interlocked.Exchange(ref lastSatsCountTicks, DateTime.Now.Ticks);
                    Interlocked.Exchange(ref satellitesCount, GetSatCount());
                } catch {
                    logger.Warning("unable to retrieve number of satellites");
                }
            });
        }

        /// <inheritdoc/>
        public void OnGpsStatusChanged(GpsEvent e)
        {
            // Event is also needed for calculating the number of satellites currently in use
            if (locService.IsListening && e == GpsEvent.SatelliteStatus && locService.LocMgr != null) {
                // Ticks are 100 ns, so with the 30,000,000-tick limit a status event 2.5 s after
                // the last count is skipped, and one 3.1 s after it recounts.
                if (DateTime.Now.Ticks - lastSatsCountTicks > GpsLocationService.GPS_SAT_COUNT_MIN_DELAY_TICKS) {
                    // Not awaited; the count completes in the background.
                    GetNumOfSatellitesInUse();
                }
            }
        }

        private int GetSatCount()
        {
            var num = 0;
            // Passing null lets the LocationManager supply a fresh GpsStatus; only satellites
            // flagged as used in the fix are counted.
            IIterator gpsStats = locService.LocMgr.GetGpsStatus(null).Satellites.Iterator();
            while (gpsStats.HasNext) {
                if (((GpsSatellite) gpsStats.Next()).UsedInFix()) num++;
            }
            logger.Debug($"GPS satellite count: {num}");
            return num;
        }
    }
}
