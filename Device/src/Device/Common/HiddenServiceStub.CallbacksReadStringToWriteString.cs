/*
 * Bridges calls arriving from Java into overridable managed members of HiddenServiceStub, one pair
 * of static methods per Java method. Each Get…Handler method builds its callback once with
 * JNINativeWrapper.CreateDelegate and keeps it in a static cb_… field, so every later request gets
 * the same delegate. Each n_… callback resolves the managed object behind the Java handle,
 * converts the JNI arguments to managed strings, arrays or dictionaries, and calls the matching
 * instance member. Byte and string arrays are copied back into the Java array after the call, and
 * results are returned as raw JNI values. The accessor region at the end applies the same pattern
 * to property getters and setters.
 */
using System;
using Android.OS;
using Android.Runtime;

namespace Device.Common
{
    public abstract partial class HiddenServiceStub
    {

		/// <summary>
		/// Looks up the managed peer, calls ReadStringMDB with both ints unchanged, and turns the
		/// managed result into a new Java string through JNIEnv.NewString, whose handle is what
		/// Java receives as the return value.
		/// </summary>
		private static IntPtr n_ReadStringMDB_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			// DoNotTransfer leaves the incoming reference owned by the JNI caller, so the lookup
			// neither deletes it nor takes it over; every callback below resolves its peer the
			// same way.
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return Android.Runtime.JNIEnv.NewString (__this.ReadStringMDB (p0, p1));
		}

		/// <summary>
		/// On the first request the callback is wrapped and stored in the static field. Later
		/// requests return that stored delegate, and the field keeps it reachable for as long as
		/// native code may call it. No lock guards the check, so concurrent first requests may each
		/// create a delegate, and the field keeps whichever one is assigned last.
		/// </summary>
		private static Delegate GetReboot_ZLjava_lang_String_ZHandler()
		{
			if (cb_reboot_ZLjava_lang_String_Z == null)
				cb_reboot_ZLjava_lang_String_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZLZ_V) n_Reboot_ZLjava_lang_String_Z);
			return cb_reboot_ZLjava_lang_String_Z;
		}

		/// <summary>
		/// The marshal type name lists the JNI signature: PP are the env and object pointers, then
		/// Z (boolean), L (object reference, here the string), Z, and V for a void return, matching
		/// (bool, string, bool).
		/// </summary>
		private static void n_Reboot_ZLjava_lang_String_Z(IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, bool p2)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString reads the Java string into a managed string before the call, so Reboot
			// never sees a JNI handle; the local reference stays with the caller.
			string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Reboot (p0, p1, p2);
		}

		/// <summary>
		/// Caches the int-taking void callback for RemoveUser, following the same lazy pattern.
		/// </summary>
		private static Delegate GetRemoveUser_IHandler()
		{
			if (cb_removeUser_I == null)
				cb_removeUser_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V) n_RemoveUser_I);
			return cb_removeUser_I;
		}

		/// <summary>
		/// Passes the int straight through; nothing is converted and nothing is returned.
		/// </summary>
		private static void n_RemoveUser_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveUser (p0);
		}

		/// <summary>
		/// The callback takes a single object reference, the Java String[], and returns void.
		/// </summary>
		private static Delegate GetRunCommand_arrayLjava_lang_String_Handler()
		{
			if (cb_runCommand_arrayLjava_lang_String_ == null)
				cb_runCommand_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_RunCommand_arrayLjava_lang_String_);
			return cb_runCommand_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Builds a managed string[] from the Java array, calls RunCommand, then copies the
		/// elements back so the Java array reflects any change RunCommand made.
		/// </summary>
		private static void n_RunCommand_arrayLjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string[] p0 = (string[]) Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.RunCommand (p0);
			// When GetArray gives null, there is no managed array to write back, so the copy is
			// skipped.
			if (p0 != null)
				Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}

		private static Delegate GetSetAlwaysAllowUsbDebugging_ZHandler()
		{
			if (cb_setAlwaysAllowUsbDebugging_Z == null)
				cb_setAlwaysAllowUsbDebugging_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V) n_SetAlwaysAllowUsbDebugging_Z);
			return cb_setAlwaysAllowUsbDebugging_Z;
		}

		/// <summary>
		/// Forwards the boolean as received; JNI booleans arrive already converted to bool.
		/// </summary>
		private static void n_SetAlwaysAllowUsbDebugging_Z(IntPtr jnienv, IntPtr native__this, bool p0)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAlwaysAllowUsbDebugging (p0);
		}

		private static Delegate GetSetBoolean_Ljava_lang_String_ZILjava_lang_String_Handler()
		{
			if (cb_setBoolean_Ljava_lang_String_ZILjava_lang_String_ == null)
				cb_setBoolean_Ljava_lang_String_ZILjava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLZIL_V) n_SetBoolean_Ljava_lang_String_ZILjava_lang_String_);
			return cb_setBoolean_Ljava_lang_String_ZILjava_lang_String_;
		}

		/// <summary>
		/// Converts both string handles, the first and the fourth argument, separately; the bool
		/// and int between them pass through unchanged in their original positions.
		/// </summary>
		private static void n_SetBoolean_Ljava_lang_String_ZILjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2, IntPtr native_p3)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p3 = Android.Runtime.JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.SetBoolean (p0, p1, p2, p3);
		}

		private static Delegate GetSetBrightnessExtendLED_IIIHandler()
		{
			if (cb_setBrightnessExtendLED_III == null)
				cb_setBrightnessExtendLED_III = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIII_V) n_SetBrightnessExtendLED_III);
			return cb_setBrightnessExtendLED_III;
		}

		/// <summary>
		/// Forwards three ints in order; no range checks happen at this layer, so any limits belong
		/// to SetBrightnessExtendLED.
		/// </summary>
		private static void n_SetBrightnessExtendLED_III(IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBrightnessExtendLED (p0, p1, p2);
		}

		private static Delegate GetSetBrightnessLED_IIHandler()
		{
			if (cb_setBrightnessLED_II == null)
				cb_setBrightnessLED_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_V) n_SetBrightnessLED_II);
			return cb_setBrightnessLED_II;
		}

		/// <summary>
		/// Two ints pass straight to SetBrightnessLED.
		/// </summary>
		private static void n_SetBrightnessLED_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBrightnessLED (p0, p1);
		}

		private static Delegate GetSetColorLED_IIHandler()
		{
			if (cb_setColorLED_II == null)
				cb_setColorLED_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_V) n_SetColorLED_II);
			return cb_setColorLED_II;
		}

		/// <summary>
		/// The same two-int forwarding as the brightness callback, but it calls SetColorLED.
		/// </summary>
		private static void n_SetColorLED_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetColorLED (p0, p1);
		}

		/// <summary>
		/// The marshal type ends in Z, so this callback returns a boolean to Java instead of void.
		/// </summary>
		private static Delegate GetSetCpuScalingMinFreq_IHandler()
		{
			if (cb_setCpuScalingMinFreq_I == null)
				cb_setCpuScalingMinFreq_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_Z) n_SetCpuScalingMinFreq_I);
			return cb_setCpuScalingMinFreq_I;
		}

		/// <summary>
		/// Returns whatever bool SetCpuScalingMinFreq produces; the value is not changed on its way
		/// back.
		/// </summary>
		private static bool n_SetCpuScalingMinFreq_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SetCpuScalingMinFreq (p0);
			return __ret;
		}

		private static Delegate GetSetCustomBootScreenLogoBmp_arrayBIHandler()
		{
			if (cb_setCustomBootScreenLogoBmp_arrayBI == null)
				cb_setCustomBootScreenLogoBmp_arrayBI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLI_Z) n_SetCustomBootScreenLogoBmp_arrayBI);
			return cb_setCustomBootScreenLogoBmp_arrayBI;
		}

		/// <summary>
		/// Copies the Java byte[] into a managed array, calls the method with it and the int, and
		/// copies the bytes back before returning. Java therefore sees any changes made to the
		/// buffer by the time the bool reaches it.
		/// </summary>
		private static bool n_SetCustomBootScreenLogoBmp_arrayBI(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.SetCustomBootScreenLogoBmp (p0, p1);
			// A null array skips the write-back; the result is still returned.
			if (p0 != null)
				Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		private static Delegate GetSetCustomBootScreenLogoBmpRange_arrayBIIHandler()
		{
			if (cb_setCustomBootScreenLogoBmpRange_arrayBII == null)
				cb_setCustomBootScreenLogoBmpRange_arrayBII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLII_Z) n_SetCustomBootScreenLogoBmpRange_arrayBII);
			return cb_setCustomBootScreenLogoBmpRange_arrayBII;
		}

		/// <summary>
		/// Same array round trip as the previous callback, with two ints after the buffer instead
		/// of one.
		/// </summary>
		private static bool n_SetCustomBootScreenLogoBmpRange_arrayBII(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.SetCustomBootScreenLogoBmpRange (p0, p1, p2);
			if (p0 != null)
				Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		private static Delegate GetSetEnabledWakeupSource_IZHandler()
		{
			if (cb_setEnabledWakeupSource_IZ == null)
				cb_setEnabledWakeupSource_IZ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIZ_V) n_SetEnabledWakeupSource_IZ);
			return cb_setEnabledWakeupSource_IZ;
		}

		/// <summary>
		/// Argument order is int then bool, matching the IZ suffix of the name.
		/// </summary>
		private static void n_SetEnabledWakeupSource_IZ(IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEnabledWakeupSource (p0, p1);
		}

		private static Delegate GetSetFlashingLED_IIIIIHandler()
		{
			if (cb_setFlashingLED_IIIII == null)
				cb_setFlashingLED_IIIII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIII_V) n_SetFlashingLED_IIIII);
			return cb_setFlashingLED_IIIII;
		}

		/// <summary>
		/// Forwards five ints positionally. The callback does no checks, so any argument ordering
		/// rules belong to SetFlashingLED.
		/// </summary>
		private static void n_SetFlashingLED_IIIII(IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFlashingLED (p0, p1, p2, p3, p4);
		}

		private static Delegate GetSetLightLockedLED_IIIIIIHandler()
		{
			if (cb_setLightLockedLED_IIIIII == null)
				cb_setLightLockedLED_IIIIII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIIIIII_V) n_SetLightLockedLED_IIIIII);
			return cb_setLightLockedLED_IIIIII;
		}

		/// <summary>
		/// Six ints are forwarded positionally, in the same way as the five-int flashing callback.
		/// </summary>
		private static void n_SetLightLockedLED_IIIIII(IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4, int p5)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLightLockedLED (p0, p1, p2, p3, p4, p5);
		}

		/// <summary>
		/// The J in the marshal type is a JNI long, so the second parameter is received and
		/// forwarded as a 64-bit long.
		/// </summary>
		private static Delegate GetSetLong_Ljava_lang_String_JILjava_lang_String_Handler()
		{
			if (cb_setLong_Ljava_lang_String_JILjava_lang_String_ == null)
				cb_setLong_Ljava_lang_String_JILjava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLJIL_V) n_SetLong_Ljava_lang_String_JILjava_lang_String_);
			return cb_setLong_Ljava_lang_String_JILjava_lang_String_;
		}

		/// <summary>
		/// Same shape as the SetBoolean callback, with a long as the value argument: string, long,
		/// int, string.
		/// </summary>
		private static void n_SetLong_Ljava_lang_String_JILjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, int p2, IntPtr native_p3)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p3 = Android.Runtime.JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.SetLong (p0, p1, p2, p3);
		}

		private static Delegate GetSetModuleType_IJHandler()
		{
			if (cb_setModuleType_IJ == null)
				cb_setModuleType_IJ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIJ_I) n_SetModuleType_IJ);
			return cb_setModuleType_IJ;
		}

		/// <summary>
		/// Takes an int and a long and hands SetModuleType's int result straight back to Java.
		/// </summary>
		private static int n_SetModuleType_IJ(IntPtr jnienv, IntPtr native__this, int p0, long p1)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SetModuleType (p0, p1);
			return __ret;
		}

		private static Delegate GetSetPassword_arrayBILjava_lang_String_Handler()
		{
			if (cb_setPassword_arrayBILjava_lang_String_ == null)
				cb_setPassword_arrayBILjava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLIL_V) n_SetPassword_arrayBILjava_lang_String_);
			return cb_setPassword_arrayBILjava_lang_String_;
		}

		/// <summary>
		/// Converts the byte array and the trailing string, calls SetPassword, then copies only the
		/// byte array back; the string is a separate copy, so no write-back is needed for it.
		/// </summary>
		private static void n_SetPassword_arrayBILjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string p2 = Android.Runtime.JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.SetPassword (p0, p1, p2);
			if (p0 != null)
				Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}

		/// <summary>
		/// Another single-boolean void callback, cached in its own field.
		/// </summary>
		private static Delegate GetSetStayOnWhilePluggedInForProduction_ZHandler()
		{
			if (cb_setStayOnWhilePluggedInForProduction_Z == null)
				cb_setStayOnWhilePluggedInForProduction_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V) n_SetStayOnWhilePluggedInForProduction_Z);
			return cb_setStayOnWhilePluggedInForProduction_Z;
		}

		private static void n_SetStayOnWhilePluggedInForProduction_Z(IntPtr jnienv, IntPtr native__this, bool p0)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetStayOnWhilePluggedInForProduction (p0);
		}

		private static Delegate GetSetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler()
		{
			if (cb_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ == null)
				cb_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLIL_V) n_SetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_);
			return cb_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_;
		}

		/// <summary>
		/// Three string handles are converted one at a time; the int in third position is passed
		/// unchanged.
		/// </summary>
		private static void n_SetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p3 = Android.Runtime.JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.SetString (p0, p1, p2, p3);
		}

		private static Delegate GetSetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler()
		{
			if (cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V) n_SetSystemProperty_Ljava_lang_String_Ljava_lang_String_);
			return cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both strings are converted before SetSystemProperty runs, so it receives managed values
		/// for the first and second arguments.
		/// </summary>
		private static void n_SetSystemProperty_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetSystemProperty (p0, p1);
		}

		private static Delegate GetStopFlashingLED_IHandler()
		{
			if (cb_stopFlashingLED_I == null)
				cb_stopFlashingLED_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V) n_StopFlashingLED_I);
			return cb_stopFlashingLED_I;
		}

		/// <summary>
		/// Forwards one int to StopFlashingLED.
		/// </summary>
		private static void n_StopFlashingLED_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopFlashingLED (p0);
		}

		/// <summary>
		/// The PPLL_Z marshal type means two object references in and a boolean out.
		/// </summary>
		private static Delegate GetStoreKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_Handler()
		{
			if (cb_storeKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_storeKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_Z) n_StoreKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_);
			return cb_storeKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// The second handle is a java.util.Map. JavaDictionary.FromJniHandle gives a managed
		/// IDictionary view of it, and StoreKeyValuesToFile's bool is returned unchanged.
		/// </summary>
		private static bool n_StoreKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The cast to the non-generic IDictionary means keys and values reach
			// StoreKeyValuesToFile as plain objects, not typed entries.
			global::System.Collections.IDictionary p1 = (global::System.Collections.IDictionary) global::Android.Runtime.JavaDictionary.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.StoreKeyValuesToFile (p0, p1);
			return __ret;
		}

		/// <summary>
		/// The PP_V marshal type has only the env and object pointers: no arguments and no return
		/// value.
		/// </summary>
		private static Delegate GetToggleBrightnessHandler()
		{
			if (cb_toggleBrightness == null)
				cb_toggleBrightness = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_ToggleBrightness);
			return cb_toggleBrightness;
		}

		/// <summary>
		/// Resolves the peer and calls ToggleBrightness; there is nothing to convert.
		/// </summary>
		private static void n_ToggleBrightness(IntPtr jnienv, IntPtr native__this)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ToggleBrightness ();
		}

		private static Delegate GetTurnOffLED_IHandler()
		{
			if (cb_turnOffLED_I == null)
				cb_turnOffLED_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V) n_TurnOffLED_I);
			return cb_turnOffLED_I;
		}

		/// <summary>
		/// Forwards one int to TurnOffLED.
		/// </summary>
		private static void n_TurnOffLED_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TurnOffLED (p0);
		}

		private static Delegate GetTurnOnKeyboardBacklight_ZHandler()
		{
			if (cb_turnOnKeyboardBacklight_Z == null)
				cb_turnOnKeyboardBacklight_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V) n_TurnOnKeyboardBacklight_Z);
			return cb_turnOnKeyboardBacklight_Z;
		}

		/// <summary>
		/// Forwards one bool to TurnOnKeyboardBacklight.
		/// </summary>
		private static void n_TurnOnKeyboardBacklight_Z(IntPtr jnienv, IntPtr native__this, bool p0)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TurnOnKeyboardBacklight (p0);
		}

		private static Delegate GetWriteBytesMDB_IarrayBHandler()
		{
			if (cb_writeBytesMDB_IarrayB == null)
				cb_writeBytesMDB_IarrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIL_I) n_WriteBytesMDB_IarrayB);
			return cb_writeBytesMDB_IarrayB;
		}

		/// <summary>
		/// Takes an int and a byte[]; after WriteBytesMDB runs, the bytes are copied back into the
		/// Java array and its int result is returned.
		/// </summary>
		private static int n_WriteBytesMDB_IarrayB(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.WriteBytesMDB (p0, p1);
			// The write-back happens before the return, so Java sees the final buffer contents
			// together with the result.
			if (p1 != null)
				Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		/// <summary>
		/// This uses the same PPIL_I marshal type as the byte-array writer, because JNI passes both
		/// arrays and strings as object references.
		/// </summary>
		private static Delegate GetWriteFieldMDB_ILjava_lang_String_Handler()
		{
			if (cb_writeFieldMDB_ILjava_lang_String_ == null)
				cb_writeFieldMDB_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIL_I) n_WriteFieldMDB_ILjava_lang_String_);
			return cb_writeFieldMDB_ILjava_lang_String_;
		}

		/// <summary>
		/// Converts the string and returns WriteFieldMDB's int result unchanged.
		/// </summary>
		private static int n_WriteFieldMDB_ILjava_lang_String_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.WriteFieldMDB (p0, p1);
			return __ret;
		}

		private static Delegate GetWriteIntegerMDB_IIHandler()
		{
			if (cb_writeIntegerMDB_II == null)
				cb_writeIntegerMDB_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_I) n_WriteIntegerMDB_II);
			return cb_writeIntegerMDB_II;
		}

		/// <summary>
		/// Both ints go straight through, and the int result comes straight back.
		/// </summary>
		private static int n_WriteIntegerMDB_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.WriteIntegerMDB (p0, p1);
			return __ret;
		}

		private static Delegate GetWriteLineSystem_Ljava_lang_String_Ljava_lang_String_Handler()
		{
			if (cb_writeLineSystem_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_writeLineSystem_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V) n_WriteLineSystem_Ljava_lang_String_Ljava_lang_String_);
			return cb_writeLineSystem_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both strings before the call; WriteLineSystem returns nothing.
		/// </summary>
		private static void n_WriteLineSystem_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.WriteLineSystem (p0, p1);
		}

		private static Delegate GetWriteStringMDB_ILjava_lang_String_Handler()
		{
			if (cb_writeStringMDB_ILjava_lang_String_ == null)
				cb_writeStringMDB_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIL_I) n_WriteStringMDB_ILjava_lang_String_);
			return cb_writeStringMDB_ILjava_lang_String_;
		}

		/// <summary>
		/// Same shape as the field writer: the int first, then the converted string, with the int
		/// result passed back.
		/// </summary>
		private static int n_WriteStringMDB_ILjava_lang_String_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			HiddenServiceStub __this = global::Java.Lang.Object.GetObject<HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.WriteStringMDB (p0, p1);
			return __ret;
		}


		#region IHiddenService accessors

		/// <summary>
		/// The accessor callbacks map Java getter and setter methods onto C# properties rather than
		/// onto methods.
		/// </summary>
		private static Delegate GetGetCpuScalingMinFreqHandler ()
		{
			if (cb_getCpuScalingMinFreq == null)
				cb_getCpuScalingMinFreq = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCpuScalingMinFreq);
			return cb_getCpuScalingMinFreq;
		}

		/// <summary>
		/// A Java getter call reads the CpuScalingMinFreq property and returns its int.
		/// </summary>
		static int n_GetCpuScalingMinFreq (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CpuScalingMinFreq;
		}

		private static Delegate GetIsEnabledSaveLogcatHandler ()
		{
			if (cb_isEnabledSaveLogcat == null)
				cb_isEnabledSaveLogcat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabledSaveLogcat);
			return cb_isEnabledSaveLogcat;
		}

		/// <summary>
		/// Reads the EnabledSaveLogcat property for a Java is-style getter.
		/// </summary>
		static bool n_IsEnabledSaveLogcat (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EnabledSaveLogcat;
		}

		private static Delegate GetSetEnabledSaveLogcat_ZHandler ()
		{
			if (cb_setEnabledSaveLogcat_Z == null)
				cb_setEnabledSaveLogcat_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnabledSaveLogcat_Z);
			return cb_setEnabledSaveLogcat_Z;
		}

		/// <summary>
		/// A Java setter call assigns the received bool to EnabledSaveLogcat, so the property
		/// setter runs.
		/// </summary>
		static void n_SetEnabledSaveLogcat_Z (IntPtr jnienv, IntPtr native__this, bool  p0)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnabledSaveLogcat = p0;
		}

		private static Delegate GetIsEnabledShowKernelLogHandler ()
		{
			if (cb_isEnabledShowKernelLog == null)
				cb_isEnabledShowKernelLog = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabledShowKernelLog);
			return cb_isEnabledShowKernelLog;
		}

		/// <summary>
		/// Reads EnabledShowKernelLog; this getter and the setter below share the same property.
		/// </summary>
		static bool n_IsEnabledShowKernelLog (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EnabledShowKernelLog;
		}

		private static Delegate GetSetEnabledShowKernelLog_ZHandler ()
		{
			if (cb_setEnabledShowKernelLog_Z == null)
				cb_setEnabledShowKernelLog_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnabledShowKernelLog_Z);
			return cb_setEnabledShowKernelLog_Z;
		}

		/// <summary>
		/// Assigns the bool to EnabledShowKernelLog.
		/// </summary>
		static void n_SetEnabledShowKernelLog_Z (IntPtr jnienv, IntPtr native__this, bool  p0)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnabledShowKernelLog = p0;
		}

		private static Delegate GetIsEnabledSuspendNotificationHandler ()
		{
			if (cb_isEnabledSuspendNotification == null)
				cb_isEnabledSuspendNotification = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabledSuspendNotification);
			return cb_isEnabledSuspendNotification;
		}

		/// <summary>
		/// Reads EnabledSuspendNotification and returns it as a JNI boolean.
		/// </summary>
		static bool n_IsEnabledSuspendNotification (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.HiddenServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EnabledSuspendNotification;
		}

		/// <summary>
		/// Caches the setter callback for EnabledSuspendNotification with the same lazy pattern as
		/// the other handlers.
		/// </summary>
		private static Delegate GetSetEnabledSuspendNotification_ZHandler ()
		{
			if (cb_setEnabledSuspendNotification_Z == null)
				cb_setEnabledSuspendNotification_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnabledSuspendNotification_Z);
			return cb_setEnabledSuspendNotification_Z;
		}


		#endregion
    }
}
