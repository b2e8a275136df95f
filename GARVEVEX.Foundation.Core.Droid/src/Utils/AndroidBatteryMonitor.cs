using Android.App;
using Android.Content;
using Android.OS;
using GARVEVEX.Foundation.Core.Interfaces;

namespace GARVEVEX.Foundation.Core.Droid.Utils
{
	/// <summary>
	/// Reads the battery level and charging state from the system battery service each time they
	/// are asked for.
	/// </summary>
	public class AndroidBatteryMonitor : IBatteryMonitor
	{
		private static AndroidBatteryMonitor _instance;

		public static AndroidBatteryMonitor GetInstance()
		{
			return _instance ?? (_instance = new AndroidBatteryMonitor());
		}

		private BatteryManager BatteryMgr => (BatteryManager)Application.Context.ApplicationContext.GetSystemService(Context.BatteryService);

		/// <summary>
		/// Remaining charge in percent.
		/// </summary>
		public int BatteryLevel => BatteryMgr.GetIntProperty(BatteryManager.BatteryPropertyCapacity);

		public bool IsBatteryCharging => BatteryMgr.IsCharging;
	}
}
