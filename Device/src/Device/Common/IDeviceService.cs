/*
 * Declares the C# view of a Java interface, device/common/IDeviceService, so managed code can call
 * a device-management service through the Java bridge. Each member carries a Register attribute
 * that gives three things: the Java method name, its JNI type signature, and a connector naming a
 * handler on the IDeviceServiceInvoker type. Calls on a wrapped Java object go through that
 * invoker; when a managed class implements the interface instead, the connectors let Java calls
 * reach it. Java getter and setter pairs whose types match are folded into properties. Pairs that
 * differ in type, arity or return value stay split between a read-only property and a method.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Runtime;


namespace Device.Common
{
	/// <summary>
	/// The first argument is the Java type name in JNI form, with slashes in place of dots. The
	/// empty second argument is the signature slot, which a type leaves blank. The third argument
	/// names the invoker class that wraps a Java object implementing this interface when such an
	/// object is handed to managed code. Because the interface extends IInterface, any
	/// implementation must also supply that interface's AsBinder member.
	/// </summary>
	[Register("device/common/IDeviceService", "", "Device.Common.IDeviceServiceInvoker")]
	public interface IDeviceService : IInterface
	{

		#region Methods

		/// <summary>
		/// Signatures use JNI type codes. (III)V reads as three int arguments and a void return,
		/// matching the three int parameters. Connector names follow one pattern: Get, then the
		/// capitalized Java name, then an underscore and the parameter codes if there are any, then
		/// Handler. Here that gives GetAdjustStreamVolume_IIIHandler, followed after the colon by
		/// the invoker type and its assembly. The Java name and signature must match the Java side
		/// exactly, or the method cannot be found when called.
		/// </summary>
		[Register("adjustStreamVolume", "(III)V", "GetAdjustStreamVolume_IIIHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void AdjustStreamVolume(int p0, int p1, int p2);

		/// <summary>
		/// ()Z means no arguments and a Java boolean result, which surfaces here as bool.
		/// </summary>
		[Register("areAllRotationsAllowed", "()Z", "GetAreAllRotationsAllowedHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool AreAllRotationsAllowed();

		/// <summary>
		/// Object arguments are written as L, then the slash-separated class name, then a
		/// semicolon. So this Java method takes a String, an
		/// android.content.pm.IPackageDeleteObserver and an int, in that order. The connector
		/// flattens the same codes with underscores: Ljava_lang_String_, then
		/// Landroid_content_pm_IPackageDeleteObserver_, then I. Arguments are passed by position,
		/// so the C# parameter order must follow the signature.
		/// </summary>
		[Register("deletePackage", "(Ljava/lang/String;Landroid/content/pm/IPackageDeleteObserver;I)V", "GetDeletePackage_Ljava_lang_String_Landroid_content_pm_IPackageDeleteObserver_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void DeletePackage(string p0, Android.Content.PM.IPackageDeleteObserver p1, int p2);

		[Register("get24GHzChannelList", "()[I", "GetGet24GHzChannelListHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		int[] Get24GHzChannelList();

		/// <summary>
		/// Same shape as the 2.4 GHz getter. Set5GHzChannelList below takes the matching int[]
		/// shape, so a value read here has the right type to be passed back there.
		/// </summary>
		[Register("get5GHzChannelList", "()[I", "GetGet5GHzChannelListHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		int[] Get5GHzChannelList();

		/// <summary>
		/// (Ljava/lang/String;)Ljava/lang/String; takes one String and returns one String.
		/// </summary>
		[Register("getCameraFirmwareVersion", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetCameraFirmwareVersion_Ljava_lang_String_Handler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		string GetCameraFirmwareVersion(string p0);

		/// <summary>
		/// ()[B returns a Java byte array as byte[]. SetCustomerMfgData accepts the same byte[]
		/// shape and reports a boolean. The String-typed CustomerMfgStringData property and
		/// SetCustomerMfgStringData method form a separate pair.
		/// </summary>
		[Register("getCustomerMfgData", "()[B", "GetGetCustomerMfgDataHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		byte[] GetCustomerMfgData();

		[Register("getEnabledOtherSounds", "(I)I", "GetGetEnabledOtherSounds_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		int GetEnabledOtherSounds(int p0);

		/// <summary>
		/// One int in, one int out, like GetStreamMaxVolume and GetStreamVolume further down.
		/// </summary>
		[Register("getLastAudibleStreamVolume", "(I)I", "GetGetLastAudibleStreamVolume_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		int GetLastAudibleStreamVolume(int p0);

		/// <summary>
		/// (I)Ljava/lang/String; takes an int and returns a String. GetRfidSamInfo,
		/// GetScannerClassName and GetScannerName share this exact shape.
		/// </summary>
		[Register("getModuleName", "(I)Ljava/lang/String;", "GetGetModuleName_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		string GetModuleName(int p0);

		[Register("getRfidSamInfo", "(I)Ljava/lang/String;", "GetGetRfidSamInfo_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		string GetRfidSamInfo(int p0);

		/// <summary>
		/// Returns an int for an int argument. This is distinct from the ScannerType property,
		/// whose Java getter takes no argument.
		/// </summary>
		[Register("getScannerClass", "(I)I", "GetGetScannerClass_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		int GetScannerClass(int p0);

		[Register("getScannerClassName", "(I)Ljava/lang/String;", "GetGetScannerClassName_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		string GetScannerClassName(int p0);

		[Register("getScannerName", "(I)Ljava/lang/String;", "GetGetScannerName_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		string GetScannerName(int p0);

		/// <summary>
		/// Together with GetStreamVolume, this reads with one int argument. SetStreamVolume and
		/// AdjustStreamVolume write with three ints, so none of these can be folded into a
		/// property.
		/// </summary>
		[Register("getStreamMaxVolume", "(I)I", "GetGetStreamMaxVolume_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		int GetStreamMaxVolume(int p0);

		[Register("getStreamVolume", "(I)I", "GetGetStreamVolume_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		int GetStreamVolume(int p0);

		/// <summary>
		/// Read side of a pair: (Ljava/lang/String;)Z here, and SetUserRestriction with
		/// (Ljava/lang/String;Z)V further down.
		/// </summary>
		[Register("hasUserRestriction", "(Ljava/lang/String;)Z", "GetHasUserRestriction_Ljava_lang_String_Handler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool HasUserRestriction(string p0);

		/// <summary>
		/// Read side of SetApplicationHidden. Unlike most setters here, that setter returns a
		/// boolean.
		/// </summary>
		[Register("isApplicationHidden", "(Ljava/lang/String;)Z", "GetIsApplicationHidden_Ljava_lang_String_Handler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool IsApplicationHidden(string p0);

		/// <summary>
		/// (I)Z takes an int and returns a boolean. IsStreamMute below has the same signature.
		/// </summary>
		[Register("isStreamAffectedByRingerMode", "(I)Z", "GetIsStreamAffectedByRingerMode_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool IsStreamAffectedByRingerMode(int p0);

		[Register("isStreamMute", "(I)Z", "GetIsStreamMute_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool IsStreamMute(int p0);

		/// <summary>
		/// Paired with SetUninstallBlocked, which takes the same String plus a boolean and returns
		/// void.
		/// </summary>
		[Register("isUninstallBlocked", "(Ljava/lang/String;)Z", "GetIsUninstallBlocked_Ljava_lang_String_Handler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool IsUninstallBlocked(string p0);

		/// <summary>
		/// (Z)V takes a single boolean and returns nothing.
		/// </summary>
		[Register("lockNow", "(Z)V", "GetLockNow_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void LockNow(bool p0);

		/// <summary>
		/// Codes are read left to right, and a class name runs up to its semicolon. So
		/// (ZLjava/lang/String;Z)V is a boolean, then a String, then a boolean, with a void return.
		/// </summary>
		[Register("reboot", "(ZLjava/lang/String;Z)V", "GetReboot_ZLjava_lang_String_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void Reboot(bool p0, string p1, bool p2);

		/// <summary>
		/// The Java android.net.wifi.WifiConfiguration argument is bound to the platform type
		/// Android.Net.Wifi.WifiConfiguration. SetWifiApEnabled below takes the same type.
		/// </summary>
		[Register("saveWifiConfig", "(Landroid/net/wifi/WifiConfiguration;)V", "GetSaveWifiConfig_Landroid_net_wifi_WifiConfiguration_Handler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void SaveWifiConfig(Android.Net.Wifi.WifiConfiguration p0);

		/// <summary>
		/// ([I)V takes an int array and returns nothing. It is the write side of
		/// Get24GHzChannelList.
		/// </summary>
		[Register("set24GHzChannelList", "([I)V", "GetSet24GHzChannelList_arrayIHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void Set24GHzChannelList(int[] p0);

		[Register("set5GHzChannelList", "([I)V", "GetSet5GHzChannelList_arrayIHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void Set5GHzChannelList(int[] p0);

		/// <summary>
		/// (Ljava/lang/String;I)V takes a String and an int and returns void.
		/// </summary>
		[Register("setApplicationEnabledSetting", "(Ljava/lang/String;I)V", "GetSetApplicationEnabledSetting_Ljava_lang_String_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void SetApplicationEnabledSetting(string p0, int p1);

		/// <summary>
		/// (Ljava/lang/String;Z)Z returns a boolean. SetUninstallBlocked and SetUserRestriction
		/// take the same arguments but return V (void).
		/// </summary>
		[Register("setApplicationHidden", "(Ljava/lang/String;Z)Z", "GetSetApplicationHidden_Ljava_lang_String_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool SetApplicationHidden(string p0, bool p1);

		/// <summary>
		/// Takes a String and a boolean. Because the setter has two arguments, it cannot serve as
		/// the setter of the CountryCode property, which stays read-only.
		/// </summary>
		[Register("setCountryCode", "(Ljava/lang/String;Z)V", "GetSetCountryCode_Ljava_lang_String_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void SetCountryCode(string p0, bool p1);

		/// <summary>
		/// ([B)Z takes a byte array and reports a boolean. SetCustomerMfgStringData below does the
		/// same for a String.
		/// </summary>
		[Register("setCustomerMfgData", "([B)Z", "GetSetCustomerMfgData_arrayBHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool SetCustomerMfgData(byte[] p0);

		[Register("setCustomerMfgStringData", "(Ljava/lang/String;)Z", "GetSetCustomerMfgStringData_Ljava_lang_String_Handler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool SetCustomerMfgStringData(string p0);

		/// <summary>
		/// (Z)V. There is no matching getter in this interface.
		/// </summary>
		[Register("setDataEnabled", "(Z)V", "GetSetDataEnabled_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void SetDataEnabled(bool p0);

		[Register("setEnabledOtherSounds", "(II)V", "GetSetEnabledOtherSounds_IIHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void SetEnabledOtherSounds(int p0, int p1);

		/// <summary>
		/// These three expansion setters take a boolean. Their getters, the Expansion3p3vPower,
		/// Expansion5vPower and ExpansionGpio properties, return a String. Because the types
		/// differ, each pair is split into a read-only property and a method.
		/// </summary>
		[Register("setExpansion3p3vPower", "(Z)V", "GetSetExpansion3p3vPower_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void SetExpansion3p3vPower(bool p0);

		[Register("setExpansion5vPower", "(Z)V", "GetSetExpansion5vPower_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void SetExpansion5vPower(bool p0);

		[Register("setExpansionGpio", "(Z)V", "GetSetExpansionGpio_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void SetExpansionGpio(bool p0);

		/// <summary>
		/// SetGpsAlwaysOff and SetGpsAlwaysOn are separate boolean setters. Neither has a getter
		/// here.
		/// </summary>
		[Register("setGpsAlwaysOff", "(Z)V", "GetSetGpsAlwaysOff_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void SetGpsAlwaysOff(bool p0);

		[Register("setGpsAlwaysOn", "(Z)V", "GetSetGpsAlwaysOn_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void SetGpsAlwaysOn(bool p0);

		/// <summary>
		/// Takes a boolean while the GpsPower property returns a String, so the two are not
		/// combined.
		/// </summary>
		[Register("setGpsPower", "(Z)V", "GetSetGpsPower_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void SetGpsPower(bool p0);

		/// <summary>
		/// (I)Z takes an int and returns a boolean. A C# property setter cannot return a value, so
		/// the JeitaTestMode property, whose getter returns int, stays read-only and the write goes
		/// through this method.
		/// </summary>
		[Register("setJeitaTestMode", "(I)Z", "GetSetJeitaTestMode_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool SetJeitaTestMode(int p0);

		[Register("setMockLocationApp", "(Ljava/lang/String;)Z", "GetSetMockLocationApp_Ljava_lang_String_Handler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool SetMockLocationApp(string p0);

		[Register("setNfcEnabled", "(Z)I", "GetSetNfcEnabled_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		int SetNfcEnabled(bool p0);

		/// <summary>
		/// (Z)Z returns a boolean, so it cannot be the setter of IsNonMarketAppsAllowed.
		/// NonMarketAppsAllowedOption is a separate boolean property with a void setter.
		/// </summary>
		[Register("setNonMarketAppsAllowed", "(Z)Z", "GetSetNonMarketAppsAllowed_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool SetNonMarketAppsAllowed(bool p0);

		/// <summary>
		/// (Z)Z again. The value read back through PowerSaveModeJEITA is a boolean, but this
		/// setter's return value keeps the pair split.
		/// </summary>
		[Register("setPowerSaveModeJEITA", "(Z)Z", "GetSetPowerSaveModeJEITA_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool SetPowerSaveModeJEITA(bool p0);

		/// <summary>
		/// (I)Z: the int written here is read back through the ReconnectionInterval property. The
		/// boolean result keeps the pair split.
		/// </summary>
		[Register("setReconnectionInterval", "(I)Z", "GetSetReconnectionInterval_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool SetReconnectionInterval(int p0);

		[Register("setRotationLock", "(Z)V", "GetSetRotationLock_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void SetRotationLock(bool p0);

		/// <summary>
		/// (ZI)V is a boolean followed by an int, with no result. The ScreenBrightness property
		/// reads a single int and ScreenBrightnessMax reads another, so the two-argument write
		/// cannot be a property setter.
		/// </summary>
		[Register("setScreenBrightness", "(ZI)V", "GetSetScreenBrightness_ZIHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void SetScreenBrightness(bool p0, int p1);

		/// <summary>
		/// (I)Z: same split as SetReconnectionInterval, with the ScreenOffTimeout property as the
		/// read side.
		/// </summary>
		[Register("setScreenOffTimeout", "(I)Z", "GetSetScreenOffTimeout_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool SetScreenOffTimeout(int p0);

		/// <summary>
		/// (III)V, the same shape as AdjustStreamVolume. GetStreamVolume reads with one int
		/// argument.
		/// </summary>
		[Register("setStreamVolume", "(III)V", "GetSetStreamVolume_IIIHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void SetStreamVolume(int p0, int p1, int p2);

		/// <summary>
		/// Takes a boolean. The StyluspenMode property returns a String.
		/// </summary>
		[Register("setStyluspenMode", "(Z)V", "GetSetStyluspenMode_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void SetStyluspenMode(bool p0);

		[Register("setUninstallBlocked", "(Ljava/lang/String;Z)V", "GetSetUninstallBlocked_Ljava_lang_String_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void SetUninstallBlocked(string p0, bool p1);

		/// <summary>
		/// (I)Z, read back through the UsbPriority property.
		/// </summary>
		[Register("setUsbPriority", "(I)Z", "GetSetUsbPriority_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool SetUsbPriority(int p0);

		[Register("setUserRestriction", "(Ljava/lang/String;Z)V", "GetSetUserRestriction_Ljava_lang_String_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void SetUserRestriction(string p0, bool p1);

		/// <summary>
		/// (Landroid/net/wifi/WifiConfiguration;Z)Z takes a configuration object and a boolean and
		/// returns a boolean. IsWifiApEnabled and WifiApState are the read-only getters alongside
		/// it.
		/// </summary>
		[Register("setWifiApEnabled", "(Landroid/net/wifi/WifiConfiguration;Z)Z", "GetSetWifiApEnabled_Landroid_net_wifi_WifiConfiguration_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool SetWifiApEnabled(Android.Net.Wifi.WifiConfiguration p0, bool p1);

		/// <summary>
		/// (Z)Z. The WifiState and WifiStatus properties read ints, so there is no boolean property
		/// to fold this into.
		/// </summary>
		[Register("setWifiEnabled", "(Z)Z", "GetSetWifiEnabled_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool SetWifiEnabled(bool p0);

		/// <summary>
		/// A separate Java method from setKeyboardBacklightEnabled, which backs the
		/// KeyboardBacklightEnabled property setter. Both take a boolean, but they are bound
		/// independently.
		/// </summary>
		[Register("turnOnKeyboardBacklight", "(Z)V", "GetTurnOnKeyboardBacklight_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		void TurnOnKeyboardBacklight(bool p0);

		/// <summary>
		/// (Ljava/lang/String;[B)Z takes a String and a byte array and returns a boolean.
		/// </summary>
		[Register("writeBytesToSystemFile", "(Ljava/lang/String;[B)Z", "GetWriteBytesToSystemFile_Ljava_lang_String_arrayBHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
		bool WriteBytesToSystemFile(string p0, byte[] p1);

		#endregion

		#region Properties

		/// <summary>
		/// Each accessor carries its own Register attribute because on the Java side a property is
		/// two separate methods: getAdbEnabled ()Z and setAdbEnabled (Z)V. Reading or writing the
		/// C# property calls the matching Java method.
		/// </summary>
		bool AdbEnabled
		{
			[Register("getAdbEnabled", "()Z", "GetGetAdbEnabledHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setAdbEnabled", "(Z)V", "GetSetAdbEnabled_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		/// <summary>
		/// A Java boolean getter named isX binds to a property named X. So AirplaneModeOn reads
		/// through isAirplaneModeOn and writes through setAirplaneModeOn.
		/// </summary>
		bool AirplaneModeOn
		{
			[Register("isAirplaneModeOn", "()Z", "GetIsAirplaneModeOnHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setAirplaneModeOn", "(Z)V", "GetSetAirplaneModeOn_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		/// <summary>
		/// Only a getter is registered, so the property is read-only from C#. Its signature
		/// ()Ljava/lang/String; takes nothing and returns a String.
		/// </summary>
		string AndroidImageVersion
		{
			[Register("getAndroidImageVersion", "()Ljava/lang/String;", "GetGetAndroidImageVersionHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string AndroidVersion
		{
			[Register("getAndroidVersion", "()Ljava/lang/String;", "GetGetAndroidVersionHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		bool AutoJoin
		{
			[Register("isAutoJoin", "()Z", "GetIsAutoJoinHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setAutoJoin", "(Z)V", "GetSetAutoJoin_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		int BackgroundScanTrigger
		{
			[Register("getBackgroundScanTrigger", "()I", "GetGetBackgroundScanTriggerHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setBackgroundScanTrigger", "(I)V", "GetSetBackgroundScanTrigger_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		string BackupBatteryStatus
		{
			[Register("getBackupBatteryStatus", "()Ljava/lang/String;", "GetGetBackupBatteryStatusHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string BatterySerialNumber
		{
			[Register("getBatterySerialNumber", "()Ljava/lang/String;", "GetGetBatterySerialNumberHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string BluetoothDriverVersion
		{
			[Register("getBluetoothDriverVersion", "()Ljava/lang/String;", "GetGetBluetoothDriverVersionHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string BluetoothMacAddress
		{
			[Register("getBluetoothMacAddress", "()Ljava/lang/String;", "GetGetBluetoothMacAddressHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int BluetoothStatus
		{
			[Register("getBluetoothStatus", "()I", "GetGetBluetoothStatusHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int BluetoothType
		{
			[Register("getBluetoothType", "()I", "GetGetBluetoothTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string BootloaderImageVersion
		{
			[Register("getBootloaderImageVersion", "()Ljava/lang/String;", "GetGetBootloaderImageVersionHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string BuildNumber
		{
			[Register("getBuildNumber", "()Ljava/lang/String;", "GetGetBuildNumberHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// The getter is named getCCXSupporting rather than isCCXSupporting, but its ()Z result
		/// still maps to bool.
		/// </summary>
		bool CCXSupporting
		{
			[Register("getCCXSupporting", "()Z", "GetGetCCXSupportingHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setCCXSupporting", "(Z)V", "GetSetCCXSupporting_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		int CameraSecondType
		{
			[Register("getCameraSecondType", "()I", "GetGetCameraSecondTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int CameraType
		{
			[Register("getCameraType", "()I", "GetGetCameraTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string ChargingBackupBatteryFromMainBatteryFlag
		{
			[Register("getChargingBackupBatteryFromMainBatteryFlag", "()Ljava/lang/String;", "GetGetChargingBackupBatteryFromMainBatteryFlagHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string ChargingMainBatteryFromUsbFlag
		{
			[Register("getChargingMainBatteryFromUsbFlag", "()Ljava/lang/String;", "GetGetChargingMainBatteryFromUsbFlagHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// Read-only. Writing goes through the two-argument SetCountryCode method.
		/// </summary>
		string CountryCode
		{
			[Register("getCountryCode", "()Ljava/lang/String;", "GetGetCountryCodeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string CriticalBatteryWarningLevel
		{
			[Register("getCriticalBatteryWarningLevel", "()Ljava/lang/String;", "GetGetCriticalBatteryWarningLevelHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string CustomerMfgStringData
		{
			[Register("getCustomerMfgStringData", "()Ljava/lang/String;", "GetGetCustomerMfgStringDataHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string DeviceName
		{
			[Register("getDeviceName", "()Ljava/lang/String;", "GetGetDeviceNameHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int DisplayType
		{
			[Register("getDisplayType", "()I", "GetGetDisplayTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// Boolean get/set through getEnable11d and setEnable11d.
		/// </summary>
		bool Enable11d
		{
			[Register("getEnable11d", "()Z", "GetGetEnable11dHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setEnable11d", "(Z)V", "GetSetEnable11d_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		/// <summary>
		/// Despite its name, this is an int pair, (I)V and ()I, rather than a boolean.
		/// </summary>
		int EnableFOTAClientMenu
		{
			[Register("getEnableFOTAClientMenu", "()I", "GetGetEnableFOTAClientMenuHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setEnableFOTAClientMenu", "(I)V", "GetSetEnableFOTAClientMenu_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		/// <summary>
		/// Boolean companion to the per-int GetEnabledOtherSounds and SetEnabledOtherSounds
		/// methods.
		/// </summary>
		bool EnabledOtherSoundsAll
		{
			[Register("isEnabledOtherSoundsAll", "()Z", "GetIsEnabledOtherSoundsAllHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setEnabledOtherSoundsAll", "(Z)V", "GetSetEnabledOtherSoundsAll_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		bool EnabledScreenCapture
		{
			[Register("isEnabledScreenCapture", "()Z", "GetIsEnabledScreenCaptureHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setEnabledScreenCapture", "(Z)V", "GetSetEnabledScreenCapture_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		bool EnabledStayAwake
		{
			[Register("isEnabledStayAwake", "()Z", "GetIsEnabledStayAwakeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setEnabledStayAwake", "(Z)V", "GetSetEnabledStayAwake_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		/// <summary>
		/// String-typed read side of SetExpansion3p3vPower(bool). Expansion5vPower and
		/// ExpansionGpio below follow the same split.
		/// </summary>
		string Expansion3p3vPower
		{
			[Register("getExpansion3p3vPower", "()Ljava/lang/String;", "GetGetExpansion3p3vPowerHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string Expansion5vPower
		{
			[Register("getExpansion5vPower", "()Ljava/lang/String;", "GetGetExpansion5vPowerHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string ExpansionGpio
		{
			[Register("getExpansionGpio", "()Ljava/lang/String;", "GetGetExpansionGpioHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// String-typed read side of SetGpsPower(bool).
		/// </summary>
		string GpsPower
		{
			[Register("getGpsPower", "()Ljava/lang/String;", "GetGetGpsPowerHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int GpsStatus
		{
			[Register("getGpsStatus", "()I", "GetGetGpsStatusHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int GpsType
		{
			[Register("getGpsType", "()I", "GetGetGpsTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string HardwareRevision
		{
			[Register("getHardwareRevision", "()Ljava/lang/String;", "GetGetHardwareRevisionHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// Read side of SetNonMarketAppsAllowed. Unlike AirplaneModeOn, the property keeps the Is
		/// prefix from isNonMarketAppsAllowed.
		/// </summary>
		bool IsNonMarketAppsAllowed
		{
			[Register("isNonMarketAppsAllowed", "()Z", "GetIsNonMarketAppsAllowedHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		bool IsRestricted
		{
			[Register("isRestricted", "()Z", "GetIsRestrictedHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		bool IsRotationLockToggleVisible
		{
			[Register("isRotationLockToggleVisible", "()Z", "GetIsRotationLockToggleVisibleHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		bool IsRotationLocked
		{
			[Register("isRotationLocked", "()Z", "GetIsRotationLockedHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		bool IsVolumeFixed
		{
			[Register("isVolumeFixed", "()Z", "GetIsVolumeFixedHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// Boolean read. Enabling or disabling goes through SetWifiApEnabled.
		/// </summary>
		bool IsWifiApEnabled
		{
			[Register("isWifiApEnabled", "()Z", "GetIsWifiApEnabledHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// Reads an int through ()I. Writing uses SetJeitaTestMode, which returns a boolean.
		/// </summary>
		int JeitaTestMode
		{
			[Register("getJeitaTestMode", "()I", "GetGetJeitaTestModeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string KernelImageVersion
		{
			[Register("getKernelImageVersion", "()Ljava/lang/String;", "GetGetKernelImageVersionHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string KernelVersion
		{
			[Register("getKernelVersion", "()Ljava/lang/String;", "GetGetKernelVersionHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// get/set pair backed by getKeyboardBacklightEnabled and setKeyboardBacklightEnabled.
		/// </summary>
		bool KeyboardBacklightEnabled
		{
			[Register("getKeyboardBacklightEnabled", "()Z", "GetGetKeyboardBacklightEnabledHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setKeyboardBacklightEnabled", "(Z)V", "GetSetKeyboardBacklightEnabled_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		int KeyboardType
		{
			[Register("getKeyboardType", "()I", "GetGetKeyboardTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string LowBatteryWarningLevel
		{
			[Register("getLowBatteryWarningLevel", "()Ljava/lang/String;", "GetGetLowBatteryWarningLevelHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string MainBatteryStatus
		{
			[Register("getMainBatteryStatus", "()Ljava/lang/String;", "GetGetMainBatteryStatusHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int MajorNumber
		{
			[Register("getMajorNumber", "()I", "GetGetMajorNumberHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string ManufactureDate
		{
			[Register("getManufactureDate", "()Ljava/lang/String;", "GetGetManufactureDateHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string Manufacturer
		{
			[Register("getManufacturer", "()Ljava/lang/String;", "GetGetManufacturerHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string MockLocationApp
		{
			[Register("getMockLocationApp", "()Ljava/lang/String;", "GetGetMockLocationAppHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string ModelName
		{
			[Register("getModelName", "()Ljava/lang/String;", "GetGetModelNameHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string ModelNumber
		{
			[Register("getModelNumber", "()Ljava/lang/String;", "GetGetModelNumberHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int MsrType
		{
			[Register("getMsrType", "()I", "GetGetMsrTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int NandType
		{
			[Register("getNandType", "()I", "GetGetNandTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		bool NavigationBarHide
		{
			[Register("getNavigationBarHide", "()Z", "GetGetNavigationBarHideHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setNavigationBarHide", "(Z)V", "GetSetNavigationBarHide_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		/// <summary>
		/// Reads an int through ()I, while SetNfcEnabled takes a boolean and returns an int.
		/// </summary>
		int NfcEnabled
		{
			[Register("getNfcEnabled", "()I", "GetGetNfcEnabledHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// Separate boolean pair, isNfcEnabledOption and setNfcEnabledOption, independent of
		/// NfcEnabled.
		/// </summary>
		bool NfcEnabledOption
		{
			[Register("isNfcEnabledOption", "()Z", "GetIsNfcEnabledOptionHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setNfcEnabledOption", "(Z)V", "GetSetNfcEnabledOption_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		bool NonMarketAppsAllowedOption
		{
			[Register("isNonMarketAppsAllowedOption", "()Z", "GetIsNonMarketAppsAllowedOptionHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setNonMarketAppsAllowedOption", "(Z)V", "GetSetNonMarketAppsAllowedOption_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		/// <summary>
		/// String get/set, with (Ljava/lang/String;)V as the setter signature.
		/// </summary>
		string NtpServer
		{
			[Register("getNtpServer", "()Ljava/lang/String;", "GetGetNtpServerHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setNtpServer", "(Ljava/lang/String;)V", "GetSetNtpServer_Ljava_lang_String_Handler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		bool OnlyHardKeyboardEnabled
		{
			[Register("getOnlyHardKeyboardEnabled", "()Z", "GetGetOnlyHardKeyboardEnabledHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setOnlyHardKeyboardEnabled", "(Z)V", "GetSetOnlyHardKeyboardEnabled_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		string PartNumber
		{
			[Register("getPartNumber", "()Ljava/lang/String;", "GetGetPartNumberHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int PhoneStatus
		{
			[Register("getPhoneStatus", "()I", "GetGetPhoneStatusHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int PhoneType
		{
			[Register("getPhoneType", "()I", "GetGetPhoneTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// Boolean read side of SetPowerSaveModeJEITA.
		/// </summary>
		bool PowerSaveModeJEITA
		{
			[Register("getPowerSaveModeJEITA", "()Z", "GetGetPowerSaveModeJEITAHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string ProcessorInfo
		{
			[Register("getProcessorInfo", "()Ljava/lang/String;", "GetGetProcessorInfoHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// Int read side of SetReconnectionInterval.
		/// </summary>
		int ReconnectionInterval
		{
			[Register("getReconnectionInterval", "()I", "GetGetReconnectionIntervalHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string RecoveryImageVersion
		{
			[Register("getRecoveryImageVersion", "()Ljava/lang/String;", "GetGetRecoveryImageVersionHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string RfidFirmwareVersion
		{
			[Register("getRfidFirmwareVersion", "()Ljava/lang/String;", "GetGetRfidFirmwareVersionHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string RfidSerialNumber
		{
			[Register("getRfidSerialNumber", "()Ljava/lang/String;", "GetGetRfidSerialNumberHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int RfidType
		{
			[Register("getRfidType", "()I", "GetGetRfidTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int RingerModeInternal
		{
			[Register("getRingerModeInternal", "()I", "GetGetRingerModeInternalHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// int get/set pair, like BackgroundScanTrigger.
		/// </summary>
		int RoamingTrigger
		{
			[Register("getRoamingTrigger", "()I", "GetGetRoamingTriggerHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setRoamingTrigger", "(I)V", "GetSetRoamingTrigger_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		int RotationLockOrientation
		{
			[Register("getRotationLockOrientation", "()I", "GetGetRotationLockOrientationHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string SDKVersion
		{
			[Register("getSDKVersion", "()Ljava/lang/String;", "GetGetSDKVersionHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int ScannerType
		{
			[Register("getScannerType", "()I", "GetGetScannerTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// Int read side of the two-argument SetScreenBrightness. ScreenBrightnessMax is read
		/// separately.
		/// </summary>
		int ScreenBrightness
		{
			[Register("getScreenBrightness", "()I", "GetGetScreenBrightnessHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int ScreenBrightnessMax
		{
			[Register("getScreenBrightnessMax", "()I", "GetGetScreenBrightnessMaxHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// Int read side of SetScreenOffTimeout.
		/// </summary>
		int ScreenOffTimeout
		{
			[Register("getScreenOffTimeout", "()I", "GetGetScreenOffTimeoutHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		bool SendDeauthBeforeConnect
		{
			[Register("getSendDeauthBeforeConnect", "()Z", "GetGetSendDeauthBeforeConnectHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setSendDeauthBeforeConnect", "(Z)V", "GetSetSendDeauthBeforeConnect_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		int SensorAccelerometerType
		{
			[Register("getSensorAccelerometerType", "()I", "GetGetSensorAccelerometerTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int SensorCpuTemperatureType
		{
			[Register("getSensorCpuTemperatureType", "()I", "GetGetSensorCpuTemperatureTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int SensorGyroscopeType
		{
			[Register("getSensorGyroscopeType", "()I", "GetGetSensorGyroscopeTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int SensorLightType
		{
			[Register("getSensorLightType", "()I", "GetGetSensorLightTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int SensorMagneticFieldType
		{
			[Register("getSensorMagneticFieldType", "()I", "GetGetSensorMagneticFieldTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int SensorPressureType
		{
			[Register("getSensorPressureType", "()I", "GetGetSensorPressureTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int SensorProximityType
		{
			[Register("getSensorProximityType", "()I", "GetGetSensorProximityTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string SerialNumber
		{
			[Register("getSerialNumber", "()Ljava/lang/String;", "GetGetSerialNumberHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// String read side of SetStyluspenMode(bool).
		/// </summary>
		string StyluspenMode
		{
			[Register("getStyluspenMode", "()Ljava/lang/String;", "GetGetStyluspenModeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string TouchCalibrationState
		{
			[Register("getTouchCalibrationState", "()Ljava/lang/String;", "GetGetTouchCalibrationStateHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string TouchFirmwareVersion
		{
			[Register("getTouchFirmwareVersion", "()Ljava/lang/String;", "GetGetTouchFirmwareVersionHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// int get/set pair, getTouchSensitivityValue and setTouchSensitivityValue.
		/// </summary>
		int TouchSensitivityValue
		{
			[Register("getTouchSensitivityValue", "()I", "GetGetTouchSensitivityValueHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setTouchSensitivityValue", "(I)V", "GetSetTouchSensitivityValue_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		int TouchType
		{
			[Register("getTouchType", "()I", "GetGetTouchTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// Int read side of SetUsbPriority.
		/// </summary>
		int UsbPriority
		{
			[Register("getUsbPriority", "()I", "GetGetUsbPriorityHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// int get/set pair.
		/// </summary>
		int VibrateIntensity
		{
			[Register("getVibrateIntensity", "()I", "GetGetVibrateIntensityHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setVibrateIntensity", "(I)V", "GetSetVibrateIntensity_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		bool VibrateOnTouchEnabled
		{
			[Register("getVibrateOnTouchEnabled", "()Z", "GetGetVibrateOnTouchEnabledHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setVibrateOnTouchEnabled", "(Z)V", "GetSetVibrateOnTouchEnabled_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		bool WLANPowerSaveMode
		{
			[Register("getWLANPowerSaveMode", "()Z", "GetGetWLANPowerSaveModeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setWLANPowerSaveMode", "(Z)V", "GetSetWLANPowerSaveMode_ZHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		/// <summary>
		/// Int state read. SetWifiApEnabled performs the write.
		/// </summary>
		int WifiApState
		{
			[Register("getWifiApState", "()I", "GetGetWifiApStateHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string WifiConfigurationDataVersion
		{
			[Register("getWifiConfigurationDataVersion", "()Ljava/lang/String;", "GetGetWifiConfigurationDataVersionHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string WifiDriverVersion
		{
			[Register("getWifiDriverVersion", "()Ljava/lang/String;", "GetGetWifiDriverVersionHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string WifiFirmwareVersion
		{
			[Register("getWifiFirmwareVersion", "()Ljava/lang/String;", "GetGetWifiFirmwareVersionHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string WifiIpAddress
		{
			[Register("getWifiIpAddress", "()Ljava/lang/String;", "GetGetWifiIpAddressHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		string WifiMacAddress
		{
			[Register("getWifiMacAddress", "()Ljava/lang/String;", "GetGetWifiMacAddressHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// int get/set pair, getWifiSleepPolicy and setWifiSleepPolicy.
		/// </summary>
		int WifiSleepPolicy
		{
			[Register("getWifiSleepPolicy", "()I", "GetGetWifiSleepPolicyHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
			[Register("setWifiSleepPolicy", "(I)V", "GetSetWifiSleepPolicy_IHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			set;
		}

		/// <summary>
		/// Int read. SetWifiEnabled performs the write.
		/// </summary>
		int WifiState
		{
			[Register("getWifiState", "()I", "GetGetWifiStateHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int WifiStatus
		{
			[Register("getWifiStatus", "()I", "GetGetWifiStatusHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		int WifiType
		{
			[Register("getWifiType", "()I", "GetGetWifiTypeHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		/// <summary>
		/// Read-only String getter, the last member of the interface.
		/// </summary>
		string XloaderImageVersion
		{
			[Register("getXloaderImageVersion", "()Ljava/lang/String;", "GetGetXloaderImageVersionHandler:Device.Common.IDeviceServiceInvoker, Dordario.BarcodeScannerBinding")]
			get;
		}

		#endregion
	}
}
