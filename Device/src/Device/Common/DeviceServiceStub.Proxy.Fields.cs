/*
 * Holds the state that the Proxy binding shares across its instances: the JNI member table for the
 * Java class IDeviceService$Stub$Proxy and one static slot for each bound Java method's marshal
 * delegate.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common
{
	public abstract partial class DeviceServiceStub
	{
		/// <summary>
		/// The member table and the cached callback delegates of the Proxy, whose methods and
		/// handlers stand in DeviceServiceStub.cs and DeviceServiceStub.Proxy.GetScannerToSetEnabled.cs.
		/// </summary>
		public partial class Proxy : global::Java.Lang.Object
		{
			/// <summary>
			/// In the Java name, each $ marks a nested class, so Proxy sits inside Stub, which sits
			/// inside IDeviceService. The type argument ties this table to the managed Proxy.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("device/common/IDeviceService$Stub$Proxy", typeof (Proxy));

			static Delegate cb_getStreamMaxVolume_I;
			static Delegate cb_getStreamVolume_I;
			static Delegate cb_hasUserRestriction_Ljava_lang_String_;
			static Delegate cb_isApplicationHidden_Ljava_lang_String_;
			static Delegate cb_isStreamAffectedByRingerMode_I;
			static Delegate cb_isStreamMute_I;
			static Delegate cb_isUninstallBlocked_Ljava_lang_String_;
			static Delegate cb_lockNow_Z;
			/// <summary>
			/// Example: the suffix ZLjava_lang_String_Z reads as reboot(boolean, String, boolean);
			/// the L and the trailing underscore mark where the class name begins and ends.
			/// </summary>
			static Delegate cb_reboot_ZLjava_lang_String_Z;
			static Delegate cb_saveWifiConfig_Landroid_net_wifi_WifiConfiguration_;
			static Delegate cb_set24GHzChannelList_arrayI;
			static Delegate cb_set5GHzChannelList_arrayI;
			static Delegate cb_setApplicationEnabledSetting_Ljava_lang_String_I;
			static Delegate cb_setApplicationHidden_Ljava_lang_String_Z;
			static Delegate cb_setCountryCode_Ljava_lang_String_Z;
			static Delegate cb_setCustomerMfgData_arrayB;
			static Delegate cb_setCustomerMfgStringData_Ljava_lang_String_;
			static Delegate cb_setDataEnabled_Z;
			static Delegate cb_setEnabledOtherSounds_II;
			static Delegate cb_setExpansion3p3vPower_Z;
			static Delegate cb_setExpansion5vPower_Z;
			static Delegate cb_setExpansionGpio_Z;
			static Delegate cb_setGpsAlwaysOff_Z;
			static Delegate cb_setGpsAlwaysOn_Z;
			static Delegate cb_setGpsPower_Z;
			static Delegate cb_setJeitaTestMode_I;
			static Delegate cb_setMockLocationApp_Ljava_lang_String_;
			static Delegate cb_setNfcEnabled_Z;
			static Delegate cb_setNonMarketAppsAllowed_Z;
			static Delegate cb_setPowerSaveModeJEITA_Z;
			static Delegate cb_setReconnectionInterval_I;
			static Delegate cb_setRotationLock_Z;
			static Delegate cb_setScreenBrightness_ZI;
			static Delegate cb_setScreenOffTimeout_I;
			static Delegate cb_setStreamVolume_III;
			static Delegate cb_setStyluspenMode_Z;
			static Delegate cb_setUninstallBlocked_Ljava_lang_String_Z;
			static Delegate cb_setUsbPriority_I;
			static Delegate cb_setUserRestriction_Ljava_lang_String_Z;
			static Delegate cb_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z;
			static Delegate cb_setWifiEnabled_Z;
			static Delegate cb_turnOnKeyboardBacklight_Z;
		}
	}
}
