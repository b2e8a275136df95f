/*
 * Exposes a Java interface to .NET so managed code can call a device-level service through
 * Android's Java interop. Each member carries a Register attribute giving the Java method name,
 * its JNI type descriptor and a connector string; the runtime uses the name and descriptor to find
 * the Java method when a call crosses into Java. The interface holds no state of its own, and any
 * instance wraps a Java object handle. Its members cover password checks, keyed settings, MDB
 * fields, LEDs, CPU frequency scaling, system properties, key-value files and read-only hardware
 * details.
 */
using Android.OS;
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Android.Content;
namespace Device.Common;

/// <summary>
/// The first argument is the Java type in JNI slash form, and the third names the invoker class the
/// runtime uses when a Java object has to be surfaced as this interface; IInterface ties the type
/// to Android's Binder interface contract.
/// </summary>
[Register ("device/common/IHiddenService", "", "Device.Common.IHiddenServiceInvoker")]
public interface IHiddenService : IInterface, IJavaObject, IDisposable, IJavaPeerable
{

	/// <summary>
	/// The descriptor reads byte array, int, String, returning boolean, which is why the managed
	/// signature is byte[], int, string; a mismatch in any descriptor character is only found at
	/// runtime, when the method lookup fails. Unlike SetPassword, the array here is declared
	/// non-nullable, so nullable analysis warns when a possibly null array is passed.
	/// </summary>
	[global::Android.Runtime.Register ("checkPassword", "([BILjava/lang/String;)Z", "GetCheckPassword_arrayBILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	bool CheckPassword (byte[] p0, int p1, string? p2);

	[global::Android.Runtime.Register ("clearFieldMDB", "(I)I", "GetClearFieldMDB_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	int ClearFieldMDB (int p0);

	/// <summary>
	/// Two ints in, one int out, per (II)I; compared with ClearFieldMDB, it takes one more int
	/// argument.
	/// </summary>
	[global::Android.Runtime.Register ("clearRegionMDB", "(II)I", "GetClearRegionMDB_IIHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	int ClearRegionMDB (int p0, int p1);

	/// <summary>
	/// ()V takes no arguments and returns nothing, so a failure on the Java side can only reach the
	/// caller as a thrown Java exception, not as a return value.
	/// </summary>
	[global::Android.Runtime.Register ("deleteCustomBootScreenLogoBmp", "()V", "GetDeleteCustomBootScreenLogoBmpHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void DeleteCustomBootScreenLogoBmp ();

	/// <summary>
	/// Z is the JNI code for boolean, so the descriptor reads String, boolean, int, String,
	/// returning boolean. GetLong and GetString share this four-argument shape, and SetBoolean,
	/// SetLong and SetString take the same four arguments with a void return, so each getter and
	/// setter line up argument by argument.
	/// </summary>
	[global::Android.Runtime.Register ("getBoolean", "(Ljava/lang/String;ZILjava/lang/String;)Z", "GetGetBoolean_Ljava_lang_String_ZILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	bool GetBoolean (string? p0, bool p1, int p2, string? p3);

	[global::Android.Runtime.Register ("getCpuScalingAvailableFreqs", "()[I", "GetGetCpuScalingAvailableFreqsHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	int[]? GetCpuScalingAvailableFreqs ();

	/// <summary>
	/// One int in and one int out, per (I)I.
	/// </summary>
	[global::Android.Runtime.Register ("getCpuScalingCurFreq", "(I)I", "GetGetCpuScalingCurFreq_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	int GetCpuScalingCurFreq (int p0);

	/// <summary>
	/// Returns a Java byte array ([B). HavePassword takes the same leading int and string, while
	/// CheckPassword and SetPassword put a byte array first and the int and string after it, so
	/// argument order differs between these password calls.
	/// </summary>
	[global::Android.Runtime.Register ("getHashPassword", "(ILjava/lang/String;)[B", "GetGetHashPassword_ILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	byte[]? GetHashPassword (int p0, string? p1);

	/// <summary>
	/// J is the JNI code for Java long: for example "(Ljava/lang/String;JILjava/lang/String;)J"
	/// decodes to String, long, int, String, returning long, matching the C# parameter list
	/// exactly.
	/// </summary>
	[global::Android.Runtime.Register ("getLong", "(Ljava/lang/String;JILjava/lang/String;)J", "GetGetLong_Ljava_lang_String_JILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	long GetLong (string? p0, long p1, int p2, string? p3);

	[global::Android.Runtime.Register ("getModuleName", "(I)Ljava/lang/String;", "GetGetModuleName_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	string? GetModuleName (int p0);

	/// <summary>
	/// Returns a Java long (J); SetModuleType below takes the same int key plus a long value, per
	/// (IJ)I, and returns an int.
	/// </summary>
	[global::Android.Runtime.Register ("getModuleType", "(I)J", "GetGetModuleType_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	long GetModuleType (int p0);

	/// <summary>
	/// Landroid/content/ComponentName; is marshalled from Android.Content.ComponentName, which is
	/// why that namespace is imported. This member and the seven GetPasswordMinimum members after
	/// it share the (ComponentName, int) to int descriptor and differ only in the Java name.
	/// </summary>
	[global::Android.Runtime.Register ("getPasswordHistoryLength", "(Landroid/content/ComponentName;I)I", "GetGetPasswordHistoryLength_Landroid_content_ComponentName_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	int GetPasswordHistoryLength (ComponentName? p0, int p1);

	[global::Android.Runtime.Register ("getPasswordMinimumLength", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumLength_Landroid_content_ComponentName_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	int GetPasswordMinimumLength (ComponentName? p0, int p1);

	[global::Android.Runtime.Register ("getPasswordMinimumLetters", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumLetters_Landroid_content_ComponentName_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	int GetPasswordMinimumLetters (ComponentName? p0, int p1);

	[global::Android.Runtime.Register ("getPasswordMinimumLowerCase", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumLowerCase_Landroid_content_ComponentName_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	int GetPasswordMinimumLowerCase (ComponentName? p0, int p1);

	[global::Android.Runtime.Register ("getPasswordMinimumNonLetter", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumNonLetter_Landroid_content_ComponentName_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	int GetPasswordMinimumNonLetter (ComponentName? p0, int p1);

	[global::Android.Runtime.Register ("getPasswordMinimumNumeric", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumNumeric_Landroid_content_ComponentName_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	int GetPasswordMinimumNumeric (ComponentName? p0, int p1);

	[global::Android.Runtime.Register ("getPasswordMinimumSymbols", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumSymbols_Landroid_content_ComponentName_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	int GetPasswordMinimumSymbols (ComponentName? p0, int p1);

	[global::Android.Runtime.Register ("getPasswordMinimumUpperCase", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumUpperCase_Landroid_content_ComponentName_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	int GetPasswordMinimumUpperCase (ComponentName? p0, int p1);

	/// <summary>
	/// The descriptor only says java.util.List, with no element type, so the managed side sees a
	/// non-generic IList and callers must know what each element is.
	/// </summary>
	[global::Android.Runtime.Register ("getProfiles", "(I)Ljava/util/List;", "GetGetProfiles_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	IList? GetProfiles (int p0);

	/// <summary>
	/// Takes one String and returns one; PutSecureSettings below writes with two Strings and
	/// returns void.
	/// </summary>
	[global::Android.Runtime.Register ("getSecureSettings", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetSecureSettings_Ljava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	string? GetSecureSettings (string? p0);

	[global::Android.Runtime.Register ("getString", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	string? GetString (string? p0, string? p1, int p2, string? p3);

	/// <summary>
	/// Two Strings in and one String out; SetSystemProperty below takes the same two Strings and
	/// returns void.
	/// </summary>
	[global::Android.Runtime.Register ("getSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	string? GetSystemProperty (string? p0, string? p1);

	/// <summary>
	/// (ILjava/lang/String;)Z: int and String in, boolean out.
	/// </summary>
	[global::Android.Runtime.Register ("havePassword", "(ILjava/lang/String;)Z", "GetHavePassword_ILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	bool HavePassword (int p0, string? p1);

	[global::Android.Runtime.Register ("isEnabledWakeupSource", "(I)Z", "GetIsEnabledWakeupSource_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	bool IsEnabledWakeupSource (int p0);

	/// <summary>
	/// java.util.Map is surfaced as a non-generic IDictionary, the same type StoreKeyValuesToFile
	/// accepts, so a map loaded here can be passed straight back to it.
	/// </summary>
	[global::Android.Runtime.Register ("loadKeyValues", "(Ljava/lang/String;)Ljava/util/Map;", "GetLoadKeyValues_Ljava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	IDictionary? LoadKeyValues (string? p0);

	/// <summary>
	/// A single boolean in, nothing back, per (Z)V.
	/// </summary>
	[global::Android.Runtime.Register ("lockNow", "(Z)V", "GetLockNow_ZHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void LockNow (bool p0);

	/// <summary>
	/// Three ints, void return. PulseLED below takes only one int, and SetBrightnessExtendLED has
	/// the same three-int shape.
	/// </summary>
	[global::Android.Runtime.Register ("pulseExtendLED", "(III)V", "GetPulseExtendLED_IIIHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void PulseExtendLED (int p0, int p1, int p2);

	[global::Android.Runtime.Register ("pulseLED", "(I)V", "GetPulseLED_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void PulseLED (int p0);

	[global::Android.Runtime.Register ("putSecureSettings", "(Ljava/lang/String;Ljava/lang/String;)V", "GetPutSecureSettings_Ljava_lang_String_Ljava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void PutSecureSettings (string? p0, string? p1);

	/// <summary>
	/// (II)[B: two ints select what is read, and the bytes come back as a nullable array.
	/// WriteBytesMDB takes the key first and the array second.
	/// </summary>
	[global::Android.Runtime.Register ("readBytesMDB", "(II)[B", "GetReadBytesMDB_IIHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	byte[]? ReadBytesMDB (int p0, int p1);

	[global::Android.Runtime.Register ("readFieldMDB", "(I)Ljava/lang/String;", "GetReadFieldMDB_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	string? ReadFieldMDB (int p0);

	[global::Android.Runtime.Register ("readIntegerMDB", "(I)I", "GetReadIntegerMDB_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	int ReadIntegerMDB (int p0);

	/// <summary>
	/// Reads with one String argument and returns a String; WriteLineSystem below takes two Strings
	/// and returns nothing.
	/// </summary>
	[global::Android.Runtime.Register ("readLineSystem", "(Ljava/lang/String;)Ljava/lang/String;", "GetReadLineSystem_Ljava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	string? ReadLineSystem (string? p0);

	[global::Android.Runtime.Register ("readStringMDB", "(II)Ljava/lang/String;", "GetReadStringMDB_IIHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	string? ReadStringMDB (int p0, int p1);

	/// <summary>
	/// Descriptor (ZLjava/lang/String;Z)V: boolean, String, boolean, in that order, so the two bool
	/// arguments must not be swapped.
	/// </summary>
	[global::Android.Runtime.Register ("reboot", "(ZLjava/lang/String;Z)V", "GetReboot_ZLjava_lang_String_ZHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void Reboot (bool p0, string? p1, bool p2);

	[global::Android.Runtime.Register ("removeUser", "(I)V", "GetRemoveUser_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void RemoveUser (int p0);

	/// <summary>
	/// [Ljava/lang/String; is a Java String array; string?[]? lets both the array and each element
	/// be null on the managed side.
	/// </summary>
	[global::Android.Runtime.Register ("runCommand", "([Ljava/lang/String;)V", "GetRunCommand_arrayLjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void RunCommand (string?[]? p0);

	[global::Android.Runtime.Register ("setAlwaysAllowUsbDebugging", "(Z)V", "GetSetAlwaysAllowUsbDebugging_ZHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void SetAlwaysAllowUsbDebugging (bool p0);

	[global::Android.Runtime.Register ("setBoolean", "(Ljava/lang/String;ZILjava/lang/String;)V", "GetSetBoolean_Ljava_lang_String_ZILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void SetBoolean (string? p0, bool p1, int p2, string? p3);

	[global::Android.Runtime.Register ("setBrightnessExtendLED", "(III)V", "GetSetBrightnessExtendLED_IIIHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void SetBrightnessExtendLED (int p0, int p1, int p2);

	[global::Android.Runtime.Register ("setBrightnessLED", "(II)V", "GetSetBrightnessLED_IIHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void SetBrightnessLED (int p0, int p1);

	[global::Android.Runtime.Register ("setColorLED", "(II)V", "GetSetColorLED_IIHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void SetColorLED (int p0, int p1);

	/// <summary>
	/// Returns a boolean, unlike the read-only CpuScalingMinFreq property below, which has only a
	/// getter registered, so changes go through this method.
	/// </summary>
	[global::Android.Runtime.Register ("setCpuScalingMinFreq", "(I)Z", "GetSetCpuScalingMinFreq_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	bool SetCpuScalingMinFreq (int p0);

	/// <summary>
	/// ([BI)Z takes a byte array and one int; the Range variant below adds a second int, ([BII)Z.
	/// </summary>
	[global::Android.Runtime.Register ("setCustomBootScreenLogoBmp", "([BI)Z", "GetSetCustomBootScreenLogoBmp_arrayBIHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	bool SetCustomBootScreenLogoBmp (byte[]? p0, int p1);

	[global::Android.Runtime.Register ("setCustomBootScreenLogoBmpRange", "([BII)Z", "GetSetCustomBootScreenLogoBmpRange_arrayBIIHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	bool SetCustomBootScreenLogoBmpRange (byte[]? p0, int p1, int p2);

	/// <summary>
	/// Pairs with IsEnabledWakeupSource above: both take the same int key, and this one adds the
	/// boolean to store.
	/// </summary>
	[global::Android.Runtime.Register ("setEnabledWakeupSource", "(IZ)V", "GetSetEnabledWakeupSource_IZHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void SetEnabledWakeupSource (int p0, bool p1);

	/// <summary>
	/// Five ints and a void return; SetLightLockedLED below takes six, so argument positions must
	/// follow the descriptor exactly.
	/// </summary>
	[global::Android.Runtime.Register ("setFlashingLED", "(IIIII)V", "GetSetFlashingLED_IIIIIHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void SetFlashingLED (int p0, int p1, int p2, int p3, int p4);

	[global::Android.Runtime.Register ("setLightLockedLED", "(IIIIII)V", "GetSetLightLockedLED_IIIIIIHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void SetLightLockedLED (int p0, int p1, int p2, int p3, int p4, int p5);

	[global::Android.Runtime.Register ("setLong", "(Ljava/lang/String;JILjava/lang/String;)V", "GetSetLong_Ljava_lang_String_JILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void SetLong (string? p0, long p1, int p2, string? p3);

	[global::Android.Runtime.Register ("setModuleType", "(IJ)I", "GetSetModuleType_IJHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	int SetModuleType (int p0, long p1);

	/// <summary>
	/// Shares CheckPassword's (byte[], int, String) descriptor shape but returns void.
	/// </summary>
	[global::Android.Runtime.Register ("setPassword", "([BILjava/lang/String;)V", "GetSetPassword_arrayBILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void SetPassword (byte[]? p0, int p1, string? p2);

	[global::Android.Runtime.Register ("setStayOnWhilePluggedInForProduction", "(Z)V", "GetSetStayOnWhilePluggedInForProduction_ZHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void SetStayOnWhilePluggedInForProduction (bool p0);

	[global::Android.Runtime.Register ("setString", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V", "GetSetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void SetString (string? p0, string? p1, int p2, string? p3);

	[global::Android.Runtime.Register ("setSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void SetSystemProperty (string? p0, string? p1);

	[global::Android.Runtime.Register ("stopFlashingLED", "(I)V", "GetStopFlashingLED_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void StopFlashingLED (int p0);

	/// <summary>
	/// Returns a boolean from Java; the IDictionary argument is converted to a java.util.Map on the
	/// way in.
	/// </summary>
	[global::Android.Runtime.Register ("storeKeyValuesToFile", "(Ljava/lang/String;Ljava/util/Map;)Z", "GetStoreKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	bool StoreKeyValuesToFile (string? p0, IDictionary? p1);

	[global::Android.Runtime.Register ("toggleBrightness", "()V", "GetToggleBrightnessHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void ToggleBrightness ();

	[global::Android.Runtime.Register ("turnOffLED", "(I)V", "GetTurnOffLED_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void TurnOffLED (int p0);

	[global::Android.Runtime.Register ("turnOnKeyboardBacklight", "(Z)V", "GetTurnOnKeyboardBacklight_ZHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void TurnOnKeyboardBacklight (bool p0);

	/// <summary>
	/// (I[B)I: the int key comes first and the byte array second, the reverse of
	/// SetCustomBootScreenLogoBmp, which puts the array first.
	/// </summary>
	[global::Android.Runtime.Register ("writeBytesMDB", "(I[B)I", "GetWriteBytesMDB_IarrayBHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	int WriteBytesMDB (int p0, byte[]? p1);

	/// <summary>
	/// WriteFieldMDB, WriteIntegerMDB and WriteStringMDB all take the int key first and return an
	/// int.
	/// </summary>
	[global::Android.Runtime.Register ("writeFieldMDB", "(ILjava/lang/String;)I", "GetWriteFieldMDB_ILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	int WriteFieldMDB (int p0, string? p1);

	[global::Android.Runtime.Register ("writeIntegerMDB", "(II)I", "GetWriteIntegerMDB_IIHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	int WriteIntegerMDB (int p0, int p1);

	[global::Android.Runtime.Register ("writeLineSystem", "(Ljava/lang/String;Ljava/lang/String;)V", "GetWriteLineSystem_Ljava_lang_String_Ljava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	void WriteLineSystem (string? p0, string? p1);

	[global::Android.Runtime.Register ("writeStringMDB", "(ILjava/lang/String;)I", "GetWriteStringMDB_ILjava_lang_String_Handler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
	int WriteStringMDB (int p0, string? p1);

	/// <summary>
	/// Only a getter is registered, so the property is read-only in C#; SetCpuScalingMinFreq is the
	/// matching write path.
	/// </summary>
	int CpuScalingMinFreq {
		[global::Android.Runtime.Register ("getCpuScalingMinFreq", "()I", "GetGetCpuScalingMinFreqHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		get;
	}

	/// <summary>
	/// The getter and the setter each carry their own Register attribute, isEnabledSaveLogcat ()Z
	/// and setEnabledSaveLogcat (Z)V, so a read and a write are two separate Java calls.
	/// </summary>
	bool EnabledSaveLogcat {
		[global::Android.Runtime.Register ("isEnabledSaveLogcat", "()Z", "GetIsEnabledSaveLogcatHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		get;
		[global::Android.Runtime.Register ("setEnabledSaveLogcat", "(Z)V", "GetSetEnabledSaveLogcat_ZHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		set;
	}

	bool EnabledShowKernelLog {
		[global::Android.Runtime.Register ("isEnabledShowKernelLog", "()Z", "GetIsEnabledShowKernelLogHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		get;
		[global::Android.Runtime.Register ("setEnabledShowKernelLog", "(Z)V", "GetSetEnabledShowKernelLog_ZHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		set;
	}

	bool EnabledSuspendNotification {
		[global::Android.Runtime.Register ("isEnabledSuspendNotification", "()Z", "GetIsEnabledSuspendNotificationHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		get;
		[global::Android.Runtime.Register ("setEnabledSuspendNotification", "(Z)V", "GetSetEnabledSuspendNotification_ZHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		set;
	}

	/// <summary>
	/// HwRevName, HwRevision, MajorNumberOfBaseModel, ModelName and ProcessorName each register
	/// only a getter and have no setter.
	/// </summary>
	string? HwRevName {
		[global::Android.Runtime.Register ("getHwRevName", "()Ljava/lang/String;", "GetGetHwRevNameHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		get;
	}

	int HwRevision {
		[global::Android.Runtime.Register ("getHwRevision", "()I", "GetGetHwRevisionHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		get;
	}

	/// <summary>
	/// Backed by getKeyboardVisibility and setKeyboardVisibility, which pair a boolean getter with
	/// a matching setter.
	/// </summary>
	bool KeyboardVisibility {
		[global::Android.Runtime.Register ("getKeyboardVisibility", "()Z", "GetGetKeyboardVisibilityHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		get;
		[global::Android.Runtime.Register ("setKeyboardVisibility", "(Z)V", "GetSetKeyboardVisibility_ZHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		set;
	}

	int MajorNumberOfBaseModel {
		[global::Android.Runtime.Register ("getMajorNumberOfBaseModel", "()I", "GetGetMajorNumberOfBaseModelHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		get;
	}

	string? ModelName {
		[global::Android.Runtime.Register ("getModelName", "()Ljava/lang/String;", "GetGetModelNameHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		get;
	}

	string? ProcessorName {
		[global::Android.Runtime.Register ("getProcessorName", "()Ljava/lang/String;", "GetGetProcessorNameHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		get;
	}

	bool ShowSoftKeyboard {
		[global::Android.Runtime.Register ("getShowSoftKeyboard", "()Z", "GetGetShowSoftKeyboardHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		get;
		[global::Android.Runtime.Register ("setShowSoftKeyboard", "(Z)V", "GetSetShowSoftKeyboard_ZHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		set;
	}

	int TouchSensitivityValue {
		[global::Android.Runtime.Register ("getTouchSensitivityValue", "()I", "GetGetTouchSensitivityValueHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		get;
		[global::Android.Runtime.Register ("setTouchSensitivityValue", "(I)V", "GetSetTouchSensitivityValue_IHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		set;
	}

	bool UsingConsoleSerialPort {
		[global::Android.Runtime.Register ("isUsingConsoleSerialPort", "()Z", "GetIsUsingConsoleSerialPortHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		get;
		[global::Android.Runtime.Register ("setUsingConsoleSerialPort", "(Z)V", "GetSetUsingConsoleSerialPort_ZHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		set;
	}

	/// <summary>
	/// Read through getVibrateOnTouchEnabled (a get-prefixed Java name, not is-prefixed), and
	/// written through setVibrateOnTouchEnabled.
	/// </summary>
	bool VibrateOnTouchEnabled {
		[global::Android.Runtime.Register ("getVibrateOnTouchEnabled", "()Z", "GetGetVibrateOnTouchEnabledHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		get;
		[global::Android.Runtime.Register ("setVibrateOnTouchEnabled", "(Z)V", "GetSetVibrateOnTouchEnabled_ZHandler:Device.Common.IHiddenServiceInvoker, Dordario.BarcodeScannerBinding")]
		set;
	}

}
