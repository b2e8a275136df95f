/*
 * Answers platform queries for the shared code on Android: app and device identity, OS and memory
 * figures, connectivity, GPS state, orientation and clocks. It also performs actions such as
 * calling a number, opening links and system settings, beeping and closing the app. Most members
 * read the application context or a system service on each call. AppName is set once in the
 * constructor, the window manager is fetched at construction, and the tone service is resolved
 * lazily. Device identifiers are read only when the resolved permission service reports phone
 * permission.
 */
using System;
using System.Data;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Telephony;
using Android.Telephony.Gsm;
using Android.Views;
using GARVEVEX.Foundation.Core.Droid.Interfaces;
using GARVEVEX.Foundation.Core.Droid.Utils;
using GARVEVEX.Foundation.Core.Enums;
using GARVEVEX.Foundation.Core.Extensions;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Services;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.Utils;

namespace GARVEVEX.Foundation.Core.Droid.Services
{
	public class DroidPlatformService : IPlatformService
	{
		private IDroidToneService _toneService;
		public bool IsIOS
		{
			get { return false; }
		}

		public bool IsAndroid
		{
			get { return true; }
		}

		#region Private member variables

        /// <summary>
        /// Fetched when the instance is created and reused by DeviceOrientation.
        /// </summary>
        private IWindowManager WindowManager = Application.Context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
		#endregion

		[Preserve]
		public DroidPlatformService()
		{
			this.AppName = Application.Context.PackageManager.GetApplicationLabel(Application.Context.ApplicationInfo);
		}

		public string AppName { get; private set; }
		public string PackageName { get { return Application.Context.PackageName; } }

		/// <summary>
		/// Returns a placeholder without phone permission or a telephony manager. On Android 8.0
		/// and later it uses the IMEI and falls back to the MEID when that is empty; since GetIMEI
		/// returns an empty string on exceptions, a failed IMEI read also falls through to the
		/// MEID, which may itself be empty.
		/// </summary>
		public string DeviceName
		{
			get
			{
				string result = "device-name-unavailable";
				if (HasPhonePermission)
				{
					var tm = GetTelephonyManager();
					if (tm != null)
					{
						if (Build.VERSION.SdkInt >= BuildVersionCodes.Oreo)
						{
							result = GetIMEI(tm);
							if (string.IsNullOrEmpty(result))
							{
								result = GetMEID(tm);
							}
						}
						else
						{
							result = tm.DeviceId;
						}
					}
				}
				return result;
			}
		}

		public string OSInfo
		{
			get
			{
				string result = "Android ";
				try
				{
					var version = Build.VERSION.Release;
					var sdk = Build.VERSION.Sdk;
					result += $"{version} (API-{sdk})";
				}
				catch
				{
					result += "UNKNOWN";
				}
				return result;
			}
		}

		public string DeviceManufacturer
		{
			get
			{
				string manufacturer = null;
				try
				{
					manufacturer = Build.Manufacturer?.Trim();
				}
				catch
				{
					//ignore
				}
				return strOrUnknown(manufacturer);
			}
		}

		public string DeviceModel
		{
			get
			{
				string model = null;
				try
				{
					model = Build.Model?.Trim();
				}
				catch
				{
					//ignore
				}
				return strOrUnknown(model);
			}
		}

		/// <summary>
		/// Maps null or empty to the literal UNKNOWN, so the manufacturer and model properties
		/// never return an empty value.
		/// </summary>
		private string strOrUnknown(string str)
		{
			if (string.IsNullOrEmpty(str))
			{
				return "UNKNOWN";
			}
			return str;
		}

		/// <summary>
		/// Builds a labelled list from the telephony manager, or returns an empty string when there
		/// is none, for example without phone permission.
		/// </summary>
		public string DeviceInfo
		{
			get
			{
				var tm = GetTelephonyManager();
				if (tm != null)
				{
					LogInfoList messages = new LogInfoList();
					messages.AddInfo("Android version", tm.DeviceSoftwareVersion);
					messages.AddInfo("Type", tm.PhoneType.ToString());
					messages.AddInfo("IMEI", GetIMEI(tm));
					messages.AddInfo("MEID", GetMEID(tm));
					return messages.ToString();
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Any exception from the property read becomes an empty string, which DeviceName treats as
		/// missing.
		/// </summary>
		private string GetIMEI(TelephonyManager tm)
		{
			try
			{
				return tm.Imei;
			}
			catch
			{
				return "";
			}
		}

		private string GetMEID(TelephonyManager tm)
		{
			try
			{
				return tm.Meid;
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Returns null without phone permission, so every caller null-checks the result.
		/// </summary>
		public static TelephonyManager GetTelephonyManager()
		{
			if(HasPhonePermission == false)
            {
				return null;
            }

			return (TelephonyManager)Application.Context.ApplicationContext.GetSystemService(Context.TelephonyService);
		}

		/// <summary>
		/// A missing permission service counts as no permission.
		/// </summary>
		private static bool HasPhonePermission 
			=> Resolver.Resolve<IPermissionService>()?.HasPhonePermission ?? false;

		public bool IsTelephonyAvailable
		{
			get { return Application.Context.ApplicationContext.PackageManager.HasSystemFeature(PackageManager.FeatureTelephony); }
		}

		public bool IsNetworkConnected
		{
			get
			{
				var cm = (ConnectivityManager)Application.Context.ApplicationContext.GetSystemService(Context.ConnectivityService);
				var activeNetwork = cm.ActiveNetworkInfo;
				return activeNetwork != null && activeNetwork.IsConnected;
			}
		}

		public int ActiveThreadCount
		{
			get { return Java.Lang.Thread.ActiveCount(); }
		}

		public double AvailableMemory
		{
            get
            {
				var info = new ActivityManager.MemoryInfo();
				ActivityMgr.GetMemoryInfo(info);

				// AvailMem is a long, so dividing by 1048576 truncates to whole megabytes before
				// the conversion to double; 1.5 MB reads as 1.
				return (info.AvailMem / 1048576L);
			}
		}

		public double AppConsumedMemory
		{
			get
			{
				var temp = ActivityMgr.GetProcessMemoryInfo(new int[] { Android.OS.Process.MyPid() });
				if (temp != null && temp.Length > 0)
				{
					// TotalPss is in kilobytes; integer division by 1024 gives whole megabytes,
					// and 0 is returned when no info comes back.
					return temp[0].TotalPss / 1024;
				}
				return 0;
			}
		}

		private ActivityManager ActivityMgr
		{
			get
			{
				return (ActivityManager)Application.Context.ApplicationContext.GetSystemService(Context.ActivityService);
			}
		}

		public IBatteryMonitor BatteryMonitor
		{
			get { return AndroidBatteryMonitor.GetInstance(); }
		}

		public DeviceOrientation DeviceOrientation
		{
			get
			{
				var orientation = WindowManager.DefaultDisplay.Rotation;
				// Both 90 and 270 degree rotations count as landscape, and 0 and 180 count as
				// portrait.
				return orientation == SurfaceOrientation.Rotation90 || orientation == SurfaceOrientation.Rotation270 ?
					DeviceOrientation.Landscape : DeviceOrientation.Portrait;
			}
		}

		/// <summary>
		/// Starts the call intent directly rather than opening a dialer screen; NewTask is required
		/// because the activity is started from the application context.
		/// </summary>
		public void CallNumber(string number)
		{
			var phoneUri = StringUtil.GetPhoneUri(number);

			var dialerIntent = new Intent(Intent.ActionCall);
			dialerIntent.SetData(Android.Net.Uri.Parse(phoneUri));
			dialerIntent.AddFlags(ActivityFlags.NewTask);
			AppContext.StartActivity(dialerIntent);
		}

		/// <summary>
		/// Notifications are cancelled, audio is released and the activity is finished before the
		/// process is killed, since nothing runs after KillProcess.
		/// </summary>
		public void CloseApp()
		{
			// Cancel notifications first.
			NotificationManager notificationMgr = (NotificationManager)Application.Context.ApplicationContext.GetSystemService(Context.NotificationService);
			notificationMgr.CancelAll();
			Logger?.Information("Application closed");

			Resolver.Resolve<IDroidToneService>()?.Release();

			var activity = Resolver.Resolve<Activity>();
			// Use platform-specific method to close the application
			if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
			{
				activity?.FinishAndRemoveTask();
			}
			else
			{
				activity?.Finish();
			}
			Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
		}

		/// <summary>
		/// Rewrites the text for DataColumn.Expression: it lowercases it, turns true and false into
		/// 1 and 0, and into *, or into +, and removes spaces. It then reads the computed bool
		/// column from one new row. Example: "true and false" becomes 1*0, which reads as false.
		/// Parse or cast failures are logged and return false.
		/// </summary>
		public bool Evaluate(string expression)
		{
			var pre = expression;
			try
			{
				expression = expression.ToLower().Replace("true", "1").Replace("false", "0")
						.Replace("and", "*").Replace("or", "+").Replace(" ", string.Empty);

				DataTable dt = new DataTable();
				dt.Columns.Add("", typeof(bool));
				dt.Columns[0].Expression = expression;
				DataRow r = dt.NewRow();
				dt.Rows.Add(r);
				return (bool)r[0];
			}
			catch (Exception ex)
			{
				Logger?.Error(ex, "Condition Evaluation error: " + pre);
				return false;
			}
		}

		public bool OpenAppByLink(string link)
		{
			var context = AppContext;
			var viewIntent = new Intent(Intent.ActionView);
			viewIntent.SetData(Android.Net.Uri.Parse(link));
			viewIntent.AddFlags(ActivityFlags.NewTask);
			// Starts the activity only when some app handles the link under the default category;
			// otherwise it returns false without attempting to start anything.
			var activities = context.ApplicationContext.PackageManager.QueryIntentActivities(viewIntent, PackageInfoFlags.MatchDefaultOnly);
			if(activities.Count > 0)
            {
				context.StartActivity(viewIntent);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Failures to open the settings screen are logged and swallowed.
		/// </summary>
		private void OpenAndroidSetting(string setting)
		{
			try
			{
				var intent = new Intent(setting);
				intent.AddFlags(ActivityFlags.NewTask);
				AppContext.StartActivity(intent);
			}
			catch (Exception e)
			{
				Logger?.Error(e, $"Exception opening {setting}");
			}
		}

		public void OpenTimeSettings()
		{
			OpenAndroidSetting(Android.Provider.Settings.ActionDateSettings);
		}

		public void OpenBluetoothSettings()
		{
			OpenAndroidSetting(Android.Provider.Settings.ActionBluetoothSettings);
		}

		public void OpenNFCSettings()
		{
			OpenAndroidSetting(Android.Provider.Settings.ActionNfcSettings);
		}

		public void OpenGpsSettings()
		{
			OpenAndroidSetting(Android.Provider.Settings.ActionLocationSourceSettings);
		}

		/// <summary>
		/// An exception from the lookup or from the provider check returns true, so an unknown
		/// state reads as enabled.
		/// </summary>
		public bool IsGpsEnabled
		{
			get
			{

				try
				{
					var locationMgr = (LocationManager)AppContext.ApplicationContext.GetSystemService(Context.LocationService);
					return locationMgr.IsProviderEnabled(LocationManager.GpsProvider);
				}
				catch
				{
					return true;
				}
			}
		}

		public void GoodBeep()
		{
			ToneService?.GoodBeep();
		}

		public void BadBeep()
		{
			ToneService?.BadBeep();
		}

		/// <summary>
		/// Milliseconds since boot, including deep sleep, so changes to the wall clock do not
		/// affect it, unlike GetMSescSinceEpoch.
		/// </summary>
		public long GetUpTimeMs()
		{
			return (Android.OS.SystemClock.ElapsedRealtime());
		}

		public long GetMSescSinceEpoch()
		{
			return Java.Lang.JavaSystem.CurrentTimeMillis();
		}

		#region Private methods
		/// <summary>
		/// Resolved on first use and cached; a null result is not cached, so resolution is tried
		/// again on the next call.
		/// </summary>
		private IDroidToneService ToneService => _toneService ?? (_toneService = Resolver.Resolve<IDroidToneService>());
		#endregion
		private Context AppContext => Android.App.Application.Context;
		private ILoggerService Logger => Resolver.Resolve<ILoggerService>();
	}
}
