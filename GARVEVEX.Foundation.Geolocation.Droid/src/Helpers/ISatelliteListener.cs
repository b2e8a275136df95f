using System.Threading.Tasks;
using Android.Locations;

namespace GARVEVEX.Foundation.Geolocation.Droid.Helpers
{
    /// <summary>
    /// 卫星监听器
    /// </summary>
    interface ISatelliteListener
    {
        /// <summary>
        /// 可用卫星数量
        /// </summary>
        int SatelliteCount { get; }

        /// <summary>
        /// 注册监听器
        /// </summary>
        void RegisterListener();

        /// <summary>
        /// 取消注册监听器
        /// </summary>
        void UnregisterListener();

        /// <summary>
        /// 获取在用卫星数量
        /// </summary>
        /// <returns>任务</returns>
        Task GetNumOfSatellitesInUse();

        /// <summary>
        /// GPS状态已被修改
        /// </summary>
        /// <param name="e">GPS状态事件</param>
        void OnGpsStatusChanged(GpsEvent e);
    }
}
