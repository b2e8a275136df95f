/*
 * Connects a Java Binder stub class to .NET, so that a managed subclass can implement the device
 * service interface and be called from Java. Each abstract member carries a Register attribute
 * with three values: the Java method name, its JNI type descriptor, and the name of a static
 * handler factory. The runtime looks up that factory by name, and the factory caches a marshalling
 * delegate in one of the static cb_ fields. Calls from Java enter through static n_ methods, which
 * find the managed object behind the JNI handle and forward to the virtual managed member. Calls
 * in the other direction, such as AsBinder, AsInterface and OnTransact, go out to Java through
 * _members. The public constructor creates a Java peer only when the object has no handle yet.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Device.Common
{
	[global::Android.Runtime.Register ("device/common/IHiddenService$Stub", DoNotGenerateAcw=true)]
	public abstract partial class HiddenServiceStub : Android.OS.Binder, Device.Common.IHiddenService
	{
		//
		// JNI Binding Support -----------------------------------------------------------
		//
		static Delegate? cb_asBinder;
		/// <summary>
		/// Each delegate field is named after its Java method plus a suffix that spells the JNI
		/// parameter types, so _ILandroid_os_Parcel_Landroid_os_Parcel_I means (int, Parcel,
		/// Parcel, int). Keeping one field per overload stops handlers with the same Java name from
		/// overwriting each other's cache.
		/// </summary>
		static Delegate? cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		/// <summary>
		/// The suffix encodes arrays with "array" followed by the element type, so
		/// arrayBILjava_lang_String_ is (byte[], int, String), matching the descriptor on
		/// CheckPassword.
		/// </summary>
		static Delegate? cb_checkPassword_arrayBILjava_lang_String_;
		static Delegate? cb_clearFieldMDB_I;
		static Delegate? cb_clearRegionMDB_II;
		static Delegate? cb_deleteCustomBootScreenLogoBmp;
		/// <summary>
		/// The Z in this suffix is a boolean parameter between two strings and an int. The same
		/// layout with J for long is used by the getLong and setLong fields.
		/// </summary>
		static Delegate? cb_getBoolean_Ljava_lang_String_ZILjava_lang_String_;
		static Delegate? cb_getCpuScalingAvailableFreqs;
		static Delegate? cb_getCpuScalingCurFreq_I;
		static Delegate? cb_getHashPassword_ILjava_lang_String_;
		static Delegate? cb_getLong_Ljava_lang_String_JILjava_lang_String_;
		static Delegate? cb_getModuleName_I;
		static Delegate? cb_getModuleType_I;
		static Delegate? cb_getPasswordHistoryLength_Landroid_content_ComponentName_I;
		static Delegate? cb_getPasswordMinimumLength_Landroid_content_ComponentName_I;
		static Delegate? cb_getPasswordMinimumLetters_Landroid_content_ComponentName_I;
		static Delegate? cb_getPasswordMinimumLowerCase_Landroid_content_ComponentName_I;
		static Delegate? cb_getPasswordMinimumNonLetter_Landroid_content_ComponentName_I;
		static Delegate? cb_getPasswordMinimumNumeric_Landroid_content_ComponentName_I;
		static Delegate? cb_getPasswordMinimumSymbols_Landroid_content_ComponentName_I;
		static Delegate? cb_getPasswordMinimumUpperCase_Landroid_content_ComponentName_I;
		static Delegate? cb_getProfiles_I;
		static Delegate? cb_getSecureSettings_Ljava_lang_String_;
		static Delegate? cb_getString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_;
		static Delegate? cb_getSystemProperty_Ljava_lang_String_Ljava_lang_String_;
		static Delegate? cb_havePassword_ILjava_lang_String_;
		static Delegate? cb_isEnabledWakeupSource_I;
		static Delegate? cb_loadKeyValues_Ljava_lang_String_;
		static Delegate? cb_lockNow_Z;
		static Delegate? cb_pulseExtendLED_III;
		static Delegate? cb_pulseLED_I;
		static Delegate? cb_putSecureSettings_Ljava_lang_String_Ljava_lang_String_;
		static Delegate? cb_readBytesMDB_II;
		static Delegate? cb_readFieldMDB_I;
		static Delegate? cb_readIntegerMDB_I;
		static Delegate? cb_readLineSystem_Ljava_lang_String_;
		static Delegate? cb_readStringMDB_II;
		static Delegate? cb_reboot_ZLjava_lang_String_Z;
		static Delegate? cb_removeUser_I;
		static Delegate? cb_runCommand_arrayLjava_lang_String_;
		static Delegate? cb_setAlwaysAllowUsbDebugging_Z;
		static Delegate? cb_setBoolean_Ljava_lang_String_ZILjava_lang_String_;
		static Delegate? cb_setBrightnessExtendLED_III;
		static Delegate? cb_setBrightnessLED_II;
		static Delegate? cb_setColorLED_II;
		static Delegate? cb_setCpuScalingMinFreq_I;
		static Delegate? cb_setCustomBootScreenLogoBmp_arrayBI;
		static Delegate? cb_setCustomBootScreenLogoBmpRange_arrayBII;
		static Delegate? cb_setEnabledWakeupSource_IZ;
		static Delegate? cb_setFlashingLED_IIIII;
		static Delegate? cb_setLightLockedLED_IIIIII;
		static Delegate? cb_setLong_Ljava_lang_String_JILjava_lang_String_;
		static Delegate? cb_setModuleType_IJ;
		static Delegate? cb_setPassword_arrayBILjava_lang_String_;
		static Delegate? cb_setStayOnWhilePluggedInForProduction_Z;
		static Delegate? cb_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_;
		static Delegate? cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_;
		static Delegate? cb_stopFlashingLED_I;
		static Delegate? cb_storeKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_;
		static Delegate? cb_toggleBrightness;
		static Delegate? cb_turnOffLED_I;
		static Delegate? cb_turnOnKeyboardBacklight_Z;
		static Delegate? cb_writeBytesMDB_IarrayB;
		static Delegate? cb_writeFieldMDB_ILjava_lang_String_;
		static Delegate? cb_writeIntegerMDB_II;
		static Delegate? cb_writeLineSystem_Ljava_lang_String_Ljava_lang_String_;
		static Delegate? cb_writeStringMDB_ILjava_lang_String_;
		/// <summary>
		/// Fields with no suffix belong to parameterless Java methods, here the getters behind the
		/// abstract properties further down. Setters carry a _Z or _I suffix for their single
		/// argument.
		/// </summary>
		static Delegate? cb_getCpuScalingMinFreq;
		static Delegate? cb_isEnabledSaveLogcat;
		static Delegate? cb_setEnabledSaveLogcat_Z;
		static Delegate? cb_isEnabledShowKernelLog;
		static Delegate? cb_setEnabledShowKernelLog_Z;
		static Delegate? cb_isEnabledSuspendNotification;
		static Delegate? cb_setEnabledSuspendNotification_Z;
		static Delegate? cb_getHwRevName;
		static Delegate? cb_getHwRevision;
		static Delegate? cb_getKeyboardVisibility;
		static Delegate? cb_setKeyboardVisibility_Z;
		static Delegate? cb_getMajorNumberOfBaseModel;
		static Delegate? cb_getModelName;
		static Delegate? cb_getProcessorName;
		static Delegate? cb_getShowSoftKeyboard;
		static Delegate? cb_setShowSoftKeyboard_Z;
		static Delegate? cb_getTouchSensitivityValue;
		static Delegate? cb_setTouchSensitivityValue_I;
		static Delegate? cb_isUsingConsoleSerialPort;
		static Delegate? cb_setUsingConsoleSerialPort_Z;
		static Delegate? cb_getVibrateOnTouchEnabled;
		static Delegate? cb_setVibrateOnTouchEnabled_Z;

		[global::Android.Runtime.Register ("checkPassword", "([BILjava/lang/String;)Z", "GetCheckPassword_arrayBILjava_lang_String_Handler")]
		public abstract bool CheckPassword (byte[]? p0, int p1, string? p2);

		[global::Android.Runtime.Register ("clearFieldMDB", "(I)I", "GetClearFieldMDB_IHandler")]
		public abstract int ClearFieldMDB (int p0);

		[global::Android.Runtime.Register ("clearRegionMDB", "(II)I", "GetClearRegionMDB_IIHandler")]
		public abstract int ClearRegionMDB (int p0, int p1);

		/// <summary>
		/// ()V takes no arguments and returns void, so the managed override returns nothing to
		/// marshal back.
		/// </summary>
		[global::Android.Runtime.Register ("deleteCustomBootScreenLogoBmp", "()V", "GetDeleteCustomBootScreenLogoBmpHandler")]
		public abstract void DeleteCustomBootScreenLogoBmp ();

		/// <summary>
		/// The Java boolean in the second position arrives as a C# bool. Between the two strings
		/// sits an int, which is passed through unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("getBoolean", "(Ljava/lang/String;ZILjava/lang/String;)Z", "GetGetBoolean_Ljava_lang_String_ZILjava_lang_String_Handler")]
		public abstract bool GetBoolean (string? p0, bool p1, int p2, string? p3);

		[global::Android.Runtime.Register ("getCpuScalingAvailableFreqs", "()[I", "GetGetCpuScalingAvailableFreqsHandler")]
		public abstract int[]? GetCpuScalingAvailableFreqs ();

		[global::Android.Runtime.Register ("getCpuScalingCurFreq", "(I)I", "GetGetCpuScalingCurFreq_IHandler")]
		public abstract int GetCpuScalingCurFreq (int p0);

		/// <summary>
		/// [B as the return type means Java receives a byte array built from the managed byte[]
		/// result. The descriptor (ILjava/lang/String;) orders the parameters as int first, then
		/// String.
		/// </summary>
		[global::Android.Runtime.Register ("getHashPassword", "(ILjava/lang/String;)[B", "GetGetHashPassword_ILjava_lang_String_Handler")]
		public abstract byte[]? GetHashPassword (int p0, string? p1);

		/// <summary>
		/// J marks a Java long both as the second parameter and as the return type, so the managed
		/// signature uses long in both places.
		/// </summary>
		[global::Android.Runtime.Register ("getLong", "(Ljava/lang/String;JILjava/lang/String;)J", "GetGetLong_Ljava_lang_String_JILjava_lang_String_Handler")]
		public abstract long GetLong (string? p0, long p1, int p2, string? p3);

		/// <summary>
		/// A Java String return maps to a nullable C# string, so an override may return null.
		/// </summary>
		[global::Android.Runtime.Register ("getModuleName", "(I)Ljava/lang/String;", "GetGetModuleName_IHandler")]
		public abstract string? GetModuleName (int p0);

		[global::Android.Runtime.Register ("getModuleType", "(I)J", "GetGetModuleType_IHandler")]
		public abstract long GetModuleType (int p0);

		[global::Android.Runtime.Register ("getPasswordHistoryLength", "(Landroid/content/ComponentName;I)I", "GetGetPasswordHistoryLength_Landroid_content_ComponentName_IHandler")]
		public abstract int GetPasswordHistoryLength (global::Android.Content.ComponentName? p0, int p1);

		[global::Android.Runtime.Register ("getPasswordMinimumLength", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumLength_Landroid_content_ComponentName_IHandler")]
		public abstract int GetPasswordMinimumLength (global::Android.Content.ComponentName? p0, int p1);

		[global::Android.Runtime.Register ("getPasswordMinimumLetters", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumLetters_Landroid_content_ComponentName_IHandler")]
		public abstract int GetPasswordMinimumLetters (global::Android.Content.ComponentName? p0, int p1);

		[global::Android.Runtime.Register ("getPasswordMinimumLowerCase", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumLowerCase_Landroid_content_ComponentName_IHandler")]
		public abstract int GetPasswordMinimumLowerCase (global::Android.Content.ComponentName? p0, int p1);

		[global::Android.Runtime.Register ("getPasswordMinimumNonLetter", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumNonLetter_Landroid_content_ComponentName_IHandler")]
		public abstract int GetPasswordMinimumNonLetter (global::Android.Content.ComponentName? p0, int p1);

		[global::Android.Runtime.Register ("getPasswordMinimumNumeric", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumNumeric_Landroid_content_ComponentName_IHandler")]
		public abstract int GetPasswordMinimumNumeric (global::Android.Content.ComponentName? p0, int p1);

		[global::Android.Runtime.Register ("getPasswordMinimumSymbols", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumSymbols_Landroid_content_ComponentName_IHandler")]
		public abstract int GetPasswordMinimumSymbols (global::Android.Content.ComponentName? p0, int p1);

		[global::Android.Runtime.Register ("getPasswordMinimumUpperCase", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumUpperCase_Landroid_content_ComponentName_IHandler")]
		public abstract int GetPasswordMinimumUpperCase (global::Android.Content.ComponentName? p0, int p1);

		/// <summary>
		/// A java.util.List return is exposed as the non-generic System.Collections.IList, so
		/// element types are not checked at compile time.
		/// </summary>
		[global::Android.Runtime.Register ("getProfiles", "(I)Ljava/util/List;", "GetGetProfiles_IHandler")]
		public abstract global::System.Collections.IList? GetProfiles (int p0);

		[global::Android.Runtime.Register ("getSecureSettings", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetSecureSettings_Ljava_lang_String_Handler")]
		public abstract string? GetSecureSettings (string? p0);

		[global::Android.Runtime.Register ("getString", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler")]
		public abstract string? GetString (string? p0, string? p1, int p2, string? p3);

		[global::Android.Runtime.Register ("getSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract string? GetSystemProperty (string? p0, string? p1);

		[global::Android.Runtime.Register ("havePassword", "(ILjava/lang/String;)Z", "GetHavePassword_ILjava_lang_String_Handler")]
		public abstract bool HavePassword (int p0, string? p1);

		[global::Android.Runtime.Register ("isEnabledWakeupSource", "(I)Z", "GetIsEnabledWakeupSource_IHandler")]
		public abstract bool IsEnabledWakeupSource (int p0);

		/// <summary>
		/// A java.util.Map return is exposed as the non-generic IDictionary. StoreKeyValuesToFile
		/// takes the same type in the opposite direction.
		/// </summary>
		[global::Android.Runtime.Register ("loadKeyValues", "(Ljava/lang/String;)Ljava/util/Map;", "GetLoadKeyValues_Ljava_lang_String_Handler")]
		public abstract global::System.Collections.IDictionary? LoadKeyValues (string? p0);

		[global::Android.Runtime.Register ("lockNow", "(Z)V", "GetLockNow_ZHandler")]
		public abstract void LockNow (bool p0);

		[global::Android.Runtime.Register ("pulseExtendLED", "(III)V", "GetPulseExtendLED_IIIHandler")]
		public abstract void PulseExtendLED (int p0, int p1, int p2);

		[global::Android.Runtime.Register ("pulseLED", "(I)V", "GetPulseLED_IHandler")]
		public abstract void PulseLED (int p0);

		[global::Android.Runtime.Register ("putSecureSettings", "(Ljava/lang/String;Ljava/lang/String;)V", "GetPutSecureSettings_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract void PutSecureSettings (string? p0, string? p1);

		[global::Android.Runtime.Register ("readBytesMDB", "(II)[B", "GetReadBytesMDB_IIHandler")]
		public abstract byte[]? ReadBytesMDB (int p0, int p1);

		[global::Android.Runtime.Register ("readFieldMDB", "(I)Ljava/lang/String;", "GetReadFieldMDB_IHandler")]
		public abstract string? ReadFieldMDB (int p0);

		[global::Android.Runtime.Register ("readIntegerMDB", "(I)I", "GetReadIntegerMDB_IHandler")]
		public abstract int ReadIntegerMDB (int p0);

		[global::Android.Runtime.Register ("readLineSystem", "(Ljava/lang/String;)Ljava/lang/String;", "GetReadLineSystem_Ljava_lang_String_Handler")]
		public abstract string? ReadLineSystem (string? p0);

		[global::Android.Runtime.Register ("readStringMDB", "(II)Ljava/lang/String;", "GetReadStringMDB_IIHandler")]
		public abstract string? ReadStringMDB (int p0, int p1);

		/// <summary>
		/// The descriptor (ZLjava/lang/String;Z)V orders the parameters as boolean, String,
		/// boolean, which must match the order of p0, p1 and p2.
		/// </summary>
		[global::Android.Runtime.Register ("reboot", "(ZLjava/lang/String;Z)V", "GetReboot_ZLjava_lang_String_ZHandler")]
		public abstract void Reboot (bool p0, string? p1, bool p2);

		[global::Android.Runtime.Register ("removeUser", "(I)V", "GetRemoveUser_IHandler")]
		public abstract void RemoveUser (int p0);

		/// <summary>
		/// [Ljava/lang/String; is a String array, mapped to a nullable string[].
		/// </summary>
		[global::Android.Runtime.Register ("runCommand", "([Ljava/lang/String;)V", "GetRunCommand_arrayLjava_lang_String_Handler")]
		public abstract void RunCommand (string[]? p0);

		[global::Android.Runtime.Register ("setAlwaysAllowUsbDebugging", "(Z)V", "GetSetAlwaysAllowUsbDebugging_ZHandler")]
		public abstract void SetAlwaysAllowUsbDebugging (bool p0);

		[global::Android.Runtime.Register ("setBoolean", "(Ljava/lang/String;ZILjava/lang/String;)V", "GetSetBoolean_Ljava_lang_String_ZILjava_lang_String_Handler")]
		public abstract void SetBoolean (string? p0, bool p1, int p2, string? p3);

		[global::Android.Runtime.Register ("setBrightnessExtendLED", "(III)V", "GetSetBrightnessExtendLED_IIIHandler")]
		public abstract void SetBrightnessExtendLED (int p0, int p1, int p2);

		[global::Android.Runtime.Register ("setBrightnessLED", "(II)V", "GetSetBrightnessLED_IIHandler")]
		public abstract void SetBrightnessLED (int p0, int p1);

		[global::Android.Runtime.Register ("setColorLED", "(II)V", "GetSetColorLED_IIHandler")]
		public abstract void SetColorLED (int p0, int p1);

		[global::Android.Runtime.Register ("setCpuScalingMinFreq", "(I)Z", "GetSetCpuScalingMinFreq_IHandler")]
		public abstract bool SetCpuScalingMinFreq (int p0);

		/// <summary>
		/// ([BI)Z takes a byte array and an int and returns boolean. The Range variant below adds a
		/// second int, giving ([BII)Z.
		/// </summary>
		[global::Android.Runtime.Register ("setCustomBootScreenLogoBmp", "([BI)Z", "GetSetCustomBootScreenLogoBmp_arrayBIHandler")]
		public abstract bool SetCustomBootScreenLogoBmp (byte[]? p0, int p1);

		[global::Android.Runtime.Register ("setCustomBootScreenLogoBmpRange", "([BII)Z", "GetSetCustomBootScreenLogoBmpRange_arrayBIIHandler")]
		public abstract bool SetCustomBootScreenLogoBmpRange (byte[]? p0, int p1, int p2);

		[global::Android.Runtime.Register ("setEnabledWakeupSource", "(IZ)V", "GetSetEnabledWakeupSource_IZHandler")]
		public abstract void SetEnabledWakeupSource (int p0, bool p1);

		/// <summary>
		/// (IIIII)V is five int parameters and no return value. setLightLockedLED below takes six
		/// ints.
		/// </summary>
		[global::Android.Runtime.Register ("setFlashingLED", "(IIIII)V", "GetSetFlashingLED_IIIIIHandler")]
		public abstract void SetFlashingLED (int p0, int p1, int p2, int p3, int p4);

		[global::Android.Runtime.Register ("setLightLockedLED", "(IIIIII)V", "GetSetLightLockedLED_IIIIIIHandler")]
		public abstract void SetLightLockedLED (int p0, int p1, int p2, int p3, int p4, int p5);

		[global::Android.Runtime.Register ("setLong", "(Ljava/lang/String;JILjava/lang/String;)V", "GetSetLong_Ljava_lang_String_JILjava_lang_String_Handler")]
		public abstract void SetLong (string? p0, long p1, int p2, string? p3);

		[global::Android.Runtime.Register ("setModuleType", "(IJ)I", "GetSetModuleType_IJHandler")]
		public abstract int SetModuleType (int p0, long p1);

		[global::Android.Runtime.Register ("setPassword", "([BILjava/lang/String;)V", "GetSetPassword_arrayBILjava_lang_String_Handler")]
		public abstract void SetPassword (byte[]? p0, int p1, string? p2);

		[global::Android.Runtime.Register ("setStayOnWhilePluggedInForProduction", "(Z)V", "GetSetStayOnWhilePluggedInForProduction_ZHandler")]
		public abstract void SetStayOnWhilePluggedInForProduction (bool p0);

		[global::Android.Runtime.Register ("setString", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V", "GetSetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler")]
		public abstract void SetString (string? p0, string? p1, int p2, string? p3);

		[global::Android.Runtime.Register ("setSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract void SetSystemProperty (string? p0, string? p1);

		[global::Android.Runtime.Register ("stopFlashingLED", "(I)V", "GetStopFlashingLED_IHandler")]
		public abstract void StopFlashingLED (int p0);

		/// <summary>
		/// (Ljava/lang/String;Ljava/util/Map;)Z: the managed IDictionary argument is passed to Java
		/// as a java.util.Map.
		/// </summary>
		[global::Android.Runtime.Register ("storeKeyValuesToFile", "(Ljava/lang/String;Ljava/util/Map;)Z", "GetStoreKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_Handler")]
		public abstract bool StoreKeyValuesToFile (string? p0, global::System.Collections.IDictionary? p1);

		[global::Android.Runtime.Register ("toggleBrightness", "()V", "GetToggleBrightnessHandler")]
		public abstract void ToggleBrightness ();

		[global::Android.Runtime.Register ("turnOffLED", "(I)V", "GetTurnOffLED_IHandler")]
		public abstract void TurnOffLED (int p0);

		[global::Android.Runtime.Register ("turnOnKeyboardBacklight", "(Z)V", "GetTurnOnKeyboardBacklight_ZHandler")]
		public abstract void TurnOnKeyboardBacklight (bool p0);

		[global::Android.Runtime.Register ("writeBytesMDB", "(I[B)I", "GetWriteBytesMDB_IarrayBHandler")]
		public abstract int WriteBytesMDB (int p0, byte[]? p1);

		[global::Android.Runtime.Register ("writeFieldMDB", "(ILjava/lang/String;)I", "GetWriteFieldMDB_ILjava_lang_String_Handler")]
		public abstract int WriteFieldMDB (int p0, string? p1);

		[global::Android.Runtime.Register ("writeIntegerMDB", "(II)I", "GetWriteIntegerMDB_IIHandler")]
		public abstract int WriteIntegerMDB (int p0, int p1);

		[global::Android.Runtime.Register ("writeLineSystem", "(Ljava/lang/String;Ljava/lang/String;)V", "GetWriteLineSystem_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract void WriteLineSystem (string? p0, string? p1);

		[global::Android.Runtime.Register ("writeStringMDB", "(ILjava/lang/String;)I", "GetWriteStringMDB_ILjava_lang_String_Handler")]
		public abstract int WriteStringMDB (int p0, string? p1);

		/// <summary>
		/// Only the getter is registered, to getCpuScalingMinFreq. Setting the minimum goes through
		/// the separate SetCpuScalingMinFreq method, which returns a boolean result.
		/// </summary>
		public abstract int CpuScalingMinFreq {
			[global::Android.Runtime.Register ("getCpuScalingMinFreq", "()I", "GetGetCpuScalingMinFreqHandler")]
			get;
		}

		/// <summary>
		/// The getter and setter each carry their own Register attribute, because they map to two
		/// distinct Java methods, isEnabledSaveLogcat and setEnabledSaveLogcat.
		/// </summary>
		public abstract bool EnabledSaveLogcat {
			[global::Android.Runtime.Register ("isEnabledSaveLogcat", "()Z", "GetIsEnabledSaveLogcatHandler")]
			get;
			[global::Android.Runtime.Register ("setEnabledSaveLogcat", "(Z)V", "GetSetEnabledSaveLogcat_ZHandler")]
			set;
		}

		public abstract bool EnabledShowKernelLog {
			[global::Android.Runtime.Register ("isEnabledShowKernelLog", "()Z", "GetIsEnabledShowKernelLogHandler")]
			get;
			[global::Android.Runtime.Register ("setEnabledShowKernelLog", "(Z)V", "GetSetEnabledShowKernelLog_ZHandler")]
			set;
		}

		public abstract bool EnabledSuspendNotification {
			[global::Android.Runtime.Register ("isEnabledSuspendNotification", "()Z", "GetIsEnabledSuspendNotificationHandler")]
			get;
			[global::Android.Runtime.Register ("setEnabledSuspendNotification", "(Z)V", "GetSetEnabledSuspendNotification_ZHandler")]
			set;
		}

		/// <summary>
		/// Read-only string property. The nullable type reflects that the Java String return may be
		/// null.
		/// </summary>
		public abstract string? HwRevName {
			[global::Android.Runtime.Register ("getHwRevName", "()Ljava/lang/String;", "GetGetHwRevNameHandler")]
			get;
		}

		public abstract int HwRevision {
			[global::Android.Runtime.Register ("getHwRevision", "()I", "GetGetHwRevisionHandler")]
			get;
		}

		/// <summary>
		/// Java's get/set pair with a boolean becomes one read-write bool property. The same
		/// pattern is used for ShowSoftKeyboard and VibrateOnTouchEnabled.
		/// </summary>
		public abstract bool KeyboardVisibility {
			[global::Android.Runtime.Register ("getKeyboardVisibility", "()Z", "GetGetKeyboardVisibilityHandler")]
			get;
			[global::Android.Runtime.Register ("setKeyboardVisibility", "(Z)V", "GetSetKeyboardVisibility_ZHandler")]
			set;
		}

		public abstract int MajorNumberOfBaseModel {
			[global::Android.Runtime.Register ("getMajorNumberOfBaseModel", "()I", "GetGetMajorNumberOfBaseModelHandler")]
			get;
		}

		public abstract string? ModelName {
			[global::Android.Runtime.Register ("getModelName", "()Ljava/lang/String;", "GetGetModelNameHandler")]
			get;
		}

		public abstract string? ProcessorName {
			[global::Android.Runtime.Register ("getProcessorName", "()Ljava/lang/String;", "GetGetProcessorNameHandler")]
			get;
		}

		public abstract bool ShowSoftKeyboard {
			[global::Android.Runtime.Register ("getShowSoftKeyboard", "()Z", "GetGetShowSoftKeyboardHandler")]
			get;
			[global::Android.Runtime.Register ("setShowSoftKeyboard", "(Z)V", "GetSetShowSoftKeyboard_ZHandler")]
			set;
		}

		/// <summary>
		/// The int setter uses the descriptor (I)V, so its handler suffix is _I rather than _Z.
		/// </summary>
		public abstract int TouchSensitivityValue {
			[global::Android.Runtime.Register ("getTouchSensitivityValue", "()I", "GetGetTouchSensitivityValueHandler")]
			get;
			[global::Android.Runtime.Register ("setTouchSensitivityValue", "(I)V", "GetSetTouchSensitivityValue_IHandler")]
			set;
		}

		/// <summary>
		/// The Java getter starts with "is" rather than "get", as the Register names show. The
		/// managed property name drops that prefix.
		/// </summary>
		public abstract bool UsingConsoleSerialPort {
			[global::Android.Runtime.Register ("isUsingConsoleSerialPort", "()Z", "GetIsUsingConsoleSerialPortHandler")]
			get;
			[global::Android.Runtime.Register ("setUsingConsoleSerialPort", "(Z)V", "GetSetUsingConsoleSerialPort_ZHandler")]
			set;
		}

		public abstract bool VibrateOnTouchEnabled {
			[global::Android.Runtime.Register ("getVibrateOnTouchEnabled", "()Z", "GetGetVibrateOnTouchEnabledHandler")]
			get;
			[global::Android.Runtime.Register ("setVibrateOnTouchEnabled", "(Z)V", "GetSetVibrateOnTouchEnabled_ZHandler")]
			set;
		}

		/// <summary>
		/// Returns the JNI class handle held by _members. The new modifier hides the inherited
		/// class_ref, so code in this class resolves against this stub's Java class and not
		/// Binder's.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Handing back this class's own member table makes every _members-based invocation in this
		/// class look methods up on the stub's Java type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base machinery which Java
		/// class and managed type this binding level represents.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists. The transfer value decides whether
		/// the wrapper takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected HiddenServiceStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The empty third Register value means no handler factory, because a constructor is only
		/// called from managed code into Java.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe HiddenServiceStub ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the peer already has a Java object, for example when Java
			// created the object and the runtime is attaching the managed side. Creating another
			// instance here would leave two Java objects for one managed object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			// GetType() gives the concrete subclass, so the Java object is created for the actual
			// managed type and not for this abstract stub.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The new local reference is handed to this object with TransferLocalRef. This has to
			// happen before FinishCreateInstance, so the peer is bound to its handle when creation
			// completes.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// The delegate is created on the first request and reused after that, so the wrapper is
		/// built only once for all later asBinder calls from Java.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Entry point for Java calls to asBinder. native__this is resolved with DoNotTransfer
		/// because the JNI reference belongs to the calling frame. The managed result goes back to
		/// Java as a new local handle.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}

		/// <summary>
		/// Calls Java's asBinder through _members and wraps the returned object with
		/// TransferLocalRef, so the wrapper takes over the local reference the call produced.
		/// </summary>
		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder? AsBinder ()
		{
			const string __id = "asBinder.()Landroid/os/IBinder;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Static and registered with no handler, so it only runs from managed code into Java. A
		/// null binder is passed as IntPtr.Zero, and whatever Java returns is wrapped as
		/// IHiddenService.
		/// </summary>
		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Ldevice/common/IHiddenService;", "")]
		public static unsafe global::Device.Common.IHiddenService? AsInterface (global::Android.OS.IBinder? p0)
		{
			const string __id = "asInterface.(Landroid/os/IBinder;)Ldevice/common/IHiddenService;";
			try {
				// A single stack-allocated argument slot, valid only for the duration of this
				// call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Device.Common.IHiddenService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Same lazy caching as GetAsBinderHandler. The delegate type name PPILLI_Z spells the
		/// native signature: two pointers (env and this), then int, object, object, int, returning
		/// boolean.
		/// </summary>
		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLI_Z) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Java-to-managed path for onTransact. Both Parcel handles are wrapped without taking
		/// ownership, since Java still owns them for the duration of the transaction.
		/// </summary>
		static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Parcel? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel? p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operators let possibly null Parcels through unchanged, so an
			// override has to handle null itself. The boolean it returns goes straight back to
			// Java.
			bool __ret = __this.OnTransact (p0, p1!, p2!, p3);
			return __ret;
		}

		/// <summary>
		/// Managed-to-Java call to onTransact. A subclass that overrides this method is reached
		/// from Java through n_OnTransact.
		/// </summary>
		[global::Android.Runtime.Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe bool OnTransact (int p0, global::Android.OS.Parcel? p1, global::Android.OS.Parcel? p2, int p3)
		{
			const string __id = "onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The arguments are packed in the same order as the JNI descriptor: int, Parcel,
				// Parcel, int. A null Parcel becomes IntPtr.Zero instead of dereferencing Handle.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}
	}
}
