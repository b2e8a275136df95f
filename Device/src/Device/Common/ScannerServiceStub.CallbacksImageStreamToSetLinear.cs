/*
 * Bridges Java calls on a scanner-service binder object to managed overrides. For each Java
 * method, a static getter builds a delegate around a static n_ callback and caches it, and that
 * callback finds the managed ScannerServiceStub behind the Java "this" handle and calls the
 * matching instance method. Every getter checks its own static delegate field for null, creates
 * the delegate once through JNINativeWrapper.CreateDelegate, and returns the cached value after
 * that. Callbacks convert arguments first: ints and bools pass straight through, strings and byte
 * arrays are copied into managed values, and the exposure-settings object is resolved to its
 * managed wrapper. All handles are taken with DoNotTransfer, and the byte-array callbacks copy the
 * managed array back to Java after the call.
 */
using System;
using Android.Runtime;

namespace Device.Common
{
	public abstract partial class ScannerServiceStub : global::Android.OS.Binder, global::Device.Common.IScannerService, global::Android.OS.IInterface, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Returns the override's int to Java unchanged. GetObject maps native__this to its managed
		/// peer, and DoNotTransfer leaves the JNI local reference owned by the calling frame, so
		/// this callback never releases it.
		/// </summary>
		static int n_ADecodeImageStreamGetHeight (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeImageStreamGetHeight();
		}

		/// <summary>
		/// Builds the delegate only on the first request and keeps it in the static field, so every
		/// later request reuses one instance. The cast to _JniMarshal_PP_I fixes the native shape
		/// as the env and this pointers with an int result.
		/// </summary>
		static Delegate GetADecodeImageStreamGetWidthHandler ()
		{
			if (cb_aDecodeImageStreamGetWidth == null)
				cb_aDecodeImageStreamGetWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageStreamGetWidth);
			return cb_aDecodeImageStreamGetWidth;
		}

		/// <summary>
		/// Uses the same lookup-and-forward as the height callback and returns the width override's
		/// int result directly.
		/// </summary>
		static int n_ADecodeImageStreamGetWidth (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeImageStreamGetWidth();
		}

		/// <summary>
		/// Casting to _JniMarshal_PP_Z selects a callback with no arguments beyond env and this and
		/// a bool result, matching n_ADecodeImageStreamInit.
		/// </summary>
		static Delegate GetADecodeImageStreamInitHandler ()
		{
			if (cb_aDecodeImageStreamInit == null)
				cb_aDecodeImageStreamInit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeImageStreamInit);
			return cb_aDecodeImageStreamInit;
		}

		/// <summary>
		/// The bool from ADecodeImageStreamInit goes back to Java as the result, and no other state
		/// is touched here.
		/// </summary>
		static bool n_ADecodeImageStreamInit (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeImageStreamInit();
		}

		/// <summary>
		/// The L in _JniMarshal_PPL_I marks one object-reference argument after env and this, which
		/// here is the Java byte array handle, with an int result.
		/// </summary>
		static Delegate GetADecodeImageStreamRead_arrayBHandler ()
		{
			if (cb_aDecodeImageStreamRead_arrayB == null)
				cb_aDecodeImageStreamRead_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ADecodeImageStreamRead_arrayB);
			return cb_aDecodeImageStreamRead_arrayB;
		}

		static int n_ADecodeImageStreamRead_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Resolves the managed peer first, so the array conversion and the call act on the
			// same object that Java invoked the method on.
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// JNIEnv.GetArray copies the Java byte[] contents into a managed byte[], and the
			// override works on this copy rather than on the Java array itself.
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override may fill or change p0, and its int result is held until the copy-back
			// below has run.
			int __ret = __this.ADecodeImageStreamRead (p0);
			// Without this copy-back, bytes written by the override would stay in the managed copy
			// and the Java caller would still see its old array contents. A null p0 skips the copy
			// because there is nothing to write.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			// Returns the override's result only after the Java array has been updated, so the
			// caller sees the result and the updated bytes together.
			return __ret;
		}

		/// <summary>
		/// Uses the same lazy cache as the other getters. Start, stop and init share the PP_Z
		/// shape, but each has its own static field, so their delegates stay distinct.
		/// </summary>
		static Delegate GetADecodeImageStreamStartHandler ()
		{
			if (cb_aDecodeImageStreamStart == null)
				cb_aDecodeImageStreamStart = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeImageStreamStart);
			return cb_aDecodeImageStreamStart;
		}

		/// <summary>
		/// Forwards to ADecodeImageStreamStart and hands its bool straight back to Java.
		/// </summary>
		static bool n_ADecodeImageStreamStart (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeImageStreamStart();
		}

		/// <summary>
		/// Creates the stop delegate on first use. Later calls return the cached instance without
		/// calling CreateDelegate again.
		/// </summary>
		static Delegate GetADecodeImageStreamStopHandler ()
		{
			if (cb_aDecodeImageStreamStop == null)
				cb_aDecodeImageStreamStop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeImageStreamStop);
			return cb_aDecodeImageStreamStop;
		}

		/// <summary>
		/// Forwards to ADecodeImageStreamStop and returns its bool to Java unchanged.
		/// </summary>
		static bool n_ADecodeImageStreamStop (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeImageStreamStop();
		}

		/// <summary>
		/// _JniMarshal_PPZ_V takes one bool argument after env and this and returns nothing,
		/// matching the test-mode setter.
		/// </summary>
		static Delegate GetADecodeImageTestMode_ZHandler ()
		{
			if (cb_aDecodeImageTestMode_Z == null)
				cb_aDecodeImageTestMode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_ADecodeImageTestMode_Z);
			return cb_aDecodeImageTestMode_Z;
		}

		/// <summary>
		/// The Java boolean arrives already as a C# bool, so p0 is passed on with no further
		/// marshaling.
		/// </summary>
		static void n_ADecodeImageTestMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeImageTestMode (p0);
		}

		/// <summary>
		/// _JniMarshal_PPI_V describes one int argument and a void result. The many int setters
		/// below reuse this shape, but each keeps its own cached delegate.
		/// </summary>
		static Delegate GetADecodeNotifyState_IHandler ()
		{
			if (cb_aDecodeNotifyState_I == null)
				cb_aDecodeNotifyState_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeNotifyState_I);
			return cb_aDecodeNotifyState_I;
		}

		/// <summary>
		/// The int arrives by value, so unlike the array callbacks there is nothing to copy back
		/// after the call.
		/// </summary>
		static void n_ADecodeNotifyState_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeNotifyState (p0);
		}

		/// <summary>
		/// _JniMarshal_PP_V carries only env and this with no result. The parameterless init,
		/// restore and default-all calls use this shape.
		/// </summary>
		static Delegate GetADecodeOemInitHandler ()
		{
			if (cb_aDecodeOemInit == null)
				cb_aDecodeOemInit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeOemInit);
			return cb_aDecodeOemInit;
		}

		/// <summary>
		/// There are no arguments to convert, so the callback only resolves the peer and calls
		/// ADecodeOemInit.
		/// </summary>
		static void n_ADecodeOemInit (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeOemInit ();
		}

		/// <summary>
		/// Uses the PPL_V shape: one object reference, here a Java string handle, and no return
		/// value.
		/// </summary>
		static Delegate GetADecodeOpenBeepFile_Ljava_lang_String_Handler ()
		{
			if (cb_aDecodeOpenBeepFile_Ljava_lang_String_ == null)
				cb_aDecodeOpenBeepFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeOpenBeepFile_Ljava_lang_String_);
			return cb_aDecodeOpenBeepFile_Ljava_lang_String_;
		}

		static void n_ADecodeOpenBeepFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// JNIEnv.GetString builds a managed string from the Java string handle. DoNotTransfer
			// leaves that local reference for the JVM to free when the call returns.
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Managed strings are immutable, so unlike the byte-array callbacks nothing is copied
			// back to Java after the override runs.
			__this.ADecodeOpenBeepFile (p0);
		}

		/// <summary>
		/// Uses the same void, no-argument delegate shape as the OEM init handler, cached in its
		/// own static field.
		/// </summary>
		static Delegate GetADecodeRestore1DSettingHandler ()
		{
			if (cb_aDecodeRestore1DSetting == null)
				cb_aDecodeRestore1DSetting = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeRestore1DSetting);
			return cb_aDecodeRestore1DSetting;
		}

		/// <summary>
		/// Resolves the peer and calls ADecodeRestore1DSetting with no argument conversion.
		/// </summary>
		static void n_ADecodeRestore1DSetting (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeRestore1DSetting ();
		}

		/// <summary>
		/// PPL_Z describes one object-reference argument, the command bytes, and a bool result.
		/// </summary>
		static Delegate GetADecodeSendArbitraryCommand_arrayBHandler ()
		{
			if (cb_aDecodeSendArbitraryCommand_arrayB == null)
				cb_aDecodeSendArbitraryCommand_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ADecodeSendArbitraryCommand_arrayB);
			return cb_aDecodeSendArbitraryCommand_arrayB;
		}

		static bool n_ADecodeSendArbitraryCommand_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Copies the Java command bytes into a managed array before the override sees them.
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.ADecodeSendArbitraryCommand (p0);
			// As in the stream read callback, any change the override makes to p0 is written back
			// to the Java array before the bool is returned.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		/// <summary>
		/// Each int setter from here on has a getter of this form: check the static field, create a
		/// PPI_V delegate once, then return the cached one.
		/// </summary>
		static Delegate GetADecodeSet1DQuietZoneLevel_IHandler ()
		{
			if (cb_aDecodeSet1DQuietZoneLevel_I == null)
				cb_aDecodeSet1DQuietZoneLevel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSet1DQuietZoneLevel_I);
			return cb_aDecodeSet1DQuietZoneLevel_I;
		}

		/// <summary>
		/// The int is forwarded unchanged. No range check happens in this callback, so any check
		/// would have to be in the override.
		/// </summary>
		static void n_ADecodeSet1DQuietZoneLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSet1DQuietZoneLevel (p0);
		}

		static Delegate GetADecodeSetAdaptiveScanningMode_IHandler ()
		{
			if (cb_aDecodeSetAdaptiveScanningMode_I == null)
				cb_aDecodeSetAdaptiveScanningMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetAdaptiveScanningMode_I);
			return cb_aDecodeSetAdaptiveScanningMode_I;
		}

		/// <summary>
		/// Passes the mode int straight through, with no mapping between Java and managed values.
		/// </summary>
		static void n_ADecodeSetAdaptiveScanningMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetAdaptiveScanningMode (p0);
		}

		static Delegate GetADecodeSetAimOn_IHandler ()
		{
			if (cb_aDecodeSetAimOn_I == null)
				cb_aDecodeSetAimOn_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetAimOn_I);
			return cb_aDecodeSetAimOn_I;
		}

		/// <summary>
		/// Forwards p0 unchanged to ADecodeSetAimOn, since ints cross JNI by value.
		/// </summary>
		static void n_ADecodeSetAimOn_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetAimOn (p0);
		}

		static Delegate GetADecodeSetAimerEnable_IHandler ()
		{
			if (cb_aDecodeSetAimerEnable_I == null)
				cb_aDecodeSetAimerEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetAimerEnable_I);
			return cb_aDecodeSetAimerEnable_I;
		}

		static void n_ADecodeSetAimerEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetAimerEnable (p0);
		}

		static Delegate GetADecodeSetAimerTimeOut_IHandler ()
		{
			if (cb_aDecodeSetAimerTimeOut_I == null)
				cb_aDecodeSetAimerTimeOut_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetAimerTimeOut_I);
			return cb_aDecodeSetAimerTimeOut_I;
		}

		/// <summary>
		/// Forwards the timeout value as given. Neither its units nor its limits are checked in
		/// this callback.
		/// </summary>
		static void n_ADecodeSetAimerTimeOut_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetAimerTimeOut (p0);
		}

		static Delegate GetADecodeSetBatteryTestMode_IHandler ()
		{
			if (cb_aDecodeSetBatteryTestMode_I == null)
				cb_aDecodeSetBatteryTestMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetBatteryTestMode_I);
			return cb_aDecodeSetBatteryTestMode_I;
		}

		static void n_ADecodeSetBatteryTestMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The battery test mode int reaches the override exactly as Java passed it.
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetBatteryTestMode (p0);
		}

		static Delegate GetADecodeSetBeepEnable_IHandler ()
		{
			if (cb_aDecodeSetBeepEnable_I == null)
				cb_aDecodeSetBeepEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetBeepEnable_I);
			return cb_aDecodeSetBeepEnable_I;
		}

		static void n_ADecodeSetBeepEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetBeepEnable (p0);
		}

		/// <summary>
		/// Another string-argument setter on the PPL_V shape, with its own cached delegate field.
		/// </summary>
		static Delegate GetADecodeSetBeepFailFile_Ljava_lang_String_Handler ()
		{
			if (cb_aDecodeSetBeepFailFile_Ljava_lang_String_ == null)
				cb_aDecodeSetBeepFailFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetBeepFailFile_Ljava_lang_String_);
			return cb_aDecodeSetBeepFailFile_Ljava_lang_String_;
		}

		static void n_ADecodeSetBeepFailFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Converts the Java string to a managed string before the override runs. Because of
			// DoNotTransfer, the JNI reference stays owned by the caller.
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetBeepFailFile (p0);
		}

		static Delegate GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler ()
		{
			if (cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_ == null)
				cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetBeepSuccessFile_Ljava_lang_String_);
			return cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_;
		}

		static void n_ADecodeSetBeepSuccessFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Uses the same string conversion as the fail-file callback, this time feeding
			// ADecodeSetBeepSuccessFile.
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetBeepSuccessFile (p0);
		}

		static Delegate GetADecodeSetBidirectionalMode_IHandler ()
		{
			if (cb_aDecodeSetBidirectionalMode_I == null)
				cb_aDecodeSetBidirectionalMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetBidirectionalMode_I);
			return cb_aDecodeSetBidirectionalMode_I;
		}

		static void n_ADecodeSetBidirectionalMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetBidirectionalMode (p0);
		}

		static Delegate GetADecodeSetCenterWindowEnable_IHandler ()
		{
			if (cb_aDecodeSetCenterWindowEnable_I == null)
				cb_aDecodeSetCenterWindowEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetCenterWindowEnable_I);
			return cb_aDecodeSetCenterWindowEnable_I;
		}

		static void n_ADecodeSetCenterWindowEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetCenterWindowEnable (p0);
		}

		static Delegate GetADecodeSetCenterWindowTolerance_IHandler ()
		{
			if (cb_aDecodeSetCenterWindowTolerance_I == null)
				cb_aDecodeSetCenterWindowTolerance_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetCenterWindowTolerance_I);
			return cb_aDecodeSetCenterWindowTolerance_I;
		}

		static void n_ADecodeSetCenterWindowTolerance_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetCenterWindowTolerance (p0);
		}

		static Delegate GetADecodeSetCharset_Ljava_lang_String_Handler ()
		{
			if (cb_aDecodeSetCharset_Ljava_lang_String_ == null)
				cb_aDecodeSetCharset_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetCharset_Ljava_lang_String_);
			return cb_aDecodeSetCharset_Ljava_lang_String_;
		}

		static void n_ADecodeSetCharset_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The charset name arrives as a Java string and is converted to a managed string, with
			// no check of the name here.
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetCharset (p0);
		}

		static Delegate GetADecodeSetClockMode24Mhz_IHandler ()
		{
			if (cb_aDecodeSetClockMode24Mhz_I == null)
				cb_aDecodeSetClockMode24Mhz_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetClockMode24Mhz_I);
			return cb_aDecodeSetClockMode24Mhz_I;
		}

		static void n_ADecodeSetClockMode24Mhz_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetClockMode24Mhz (p0);
		}

		static Delegate GetADecodeSetDecodeDelay_IHandler ()
		{
			if (cb_aDecodeSetDecodeDelay_I == null)
				cb_aDecodeSetDecodeDelay_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetDecodeDelay_I);
			return cb_aDecodeSetDecodeDelay_I;
		}

		static void n_ADecodeSetDecodeDelay_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetDecodeDelay (p0);
		}

		static Delegate GetADecodeSetDecodeEnable_IHandler ()
		{
			if (cb_aDecodeSetDecodeEnable_I == null)
				cb_aDecodeSetDecodeEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetDecodeEnable_I);
			return cb_aDecodeSetDecodeEnable_I;
		}

		static void n_ADecodeSetDecodeEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetDecodeEnable (p0);
		}

		/// <summary>
		/// _JniMarshal_PPII_V is the one shape here with two int arguments after env and this. The
		/// order p0, p1 must match the parameter order of the Java method.
		/// </summary>
		static Delegate GetADecodeSetDecodeEnableEx_IIHandler ()
		{
			if (cb_aDecodeSetDecodeEnableEx_II == null)
				cb_aDecodeSetDecodeEnableEx_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSetDecodeEnableEx_II);
			return cb_aDecodeSetDecodeEnableEx_II;
		}

		static void n_ADecodeSetDecodeEnableEx_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			// Both ints are forwarded in the order received. Swapping them would quietly pass each
			// value to the wrong parameter.
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetDecodeEnableEx (p0, p1);
		}

		static Delegate GetADecodeSetDecodeMode_IHandler ()
		{
			if (cb_aDecodeSetDecodeMode_I == null)
				cb_aDecodeSetDecodeMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetDecodeMode_I);
			return cb_aDecodeSetDecodeMode_I;
		}

		static void n_ADecodeSetDecodeMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetDecodeMode (p0);
		}

		static Delegate GetADecodeSetDefaultAllHandler ()
		{
			if (cb_aDecodeSetDefaultAll == null)
				cb_aDecodeSetDefaultAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeSetDefaultAll);
			return cb_aDecodeSetDefaultAll;
		}

		static void n_ADecodeSetDefaultAll (IntPtr jnienv, IntPtr native__this)
		{
			// Calls ADecodeSetDefaultAll with no arguments; the callback itself changes no state.
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetDefaultAll ();
		}

		static Delegate GetADecodeSetDefaultEnable_IHandler ()
		{
			if (cb_aDecodeSetDefaultEnable_I == null)
				cb_aDecodeSetDefaultEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetDefaultEnable_I);
			return cb_aDecodeSetDefaultEnable_I;
		}

		static void n_ADecodeSetDefaultEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetDefaultEnable (p0);
		}

		/// <summary>
		/// Uses PPL_V because the exposure settings arrive as one Java object reference.
		/// </summary>
		static Delegate GetADecodeSetExposureSettings_Ldevice_common_ExposureSettings_Handler ()
		{
			if (cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ == null)
				cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetExposureSettings_Ldevice_common_ExposureSettings_);
			return cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_;
		}

		static void n_ADecodeSetExposureSettings_Ldevice_common_ExposureSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// GetObject maps the Java ExposureSettings handle to its managed wrapper, so the
			// override receives a typed object rather than a raw IntPtr.
			global::Device.Common.ExposureSettings p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ExposureSettings> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// No copy-back step follows, unlike in the byte-array callbacks.
			__this.ADecodeSetExposureSettings (p0);
		}

		static Delegate GetADecodeSetGroupSeparator_IHandler ()
		{
			if (cb_aDecodeSetGroupSeparator_I == null)
				cb_aDecodeSetGroupSeparator_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetGroupSeparator_I);
			return cb_aDecodeSetGroupSeparator_I;
		}

		static void n_ADecodeSetGroupSeparator_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetGroupSeparator (p0);
		}

		static Delegate GetADecodeSetIllumLevel_IHandler ()
		{
			if (cb_aDecodeSetIllumLevel_I == null)
				cb_aDecodeSetIllumLevel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetIllumLevel_I);
			return cb_aDecodeSetIllumLevel_I;
		}

		static void n_ADecodeSetIllumLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The illumination level int is passed on without conversion or clamping.
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetIllumLevel (p0);
		}

		static Delegate GetADecodeSetIllumOn_IHandler ()
		{
			if (cb_aDecodeSetIllumOn_I == null)
				cb_aDecodeSetIllumOn_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetIllumOn_I);
			return cb_aDecodeSetIllumOn_I;
		}

		static void n_ADecodeSetIllumOn_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetIllumOn (p0);
		}

		static Delegate GetADecodeSetImagerPower_IHandler ()
		{
			if (cb_aDecodeSetImagerPower_I == null)
				cb_aDecodeSetImagerPower_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetImagerPower_I);
			return cb_aDecodeSetImagerPower_I;
		}

		static void n_ADecodeSetImagerPower_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Passes the power value to ADecodeSetImagerPower as received.
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetImagerPower (p0);
		}

		static Delegate GetADecodeSetIntercharacterGapSize_IHandler ()
		{
			if (cb_aDecodeSetIntercharacterGapSize_I == null)
				cb_aDecodeSetIntercharacterGapSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetIntercharacterGapSize_I);
			return cb_aDecodeSetIntercharacterGapSize_I;
		}

		static void n_ADecodeSetIntercharacterGapSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetIntercharacterGapSize (p0);
		}

		static Delegate GetADecodeSetInverse1DMode_IHandler ()
		{
			if (cb_aDecodeSetInverse1DMode_I == null)
				cb_aDecodeSetInverse1DMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetInverse1DMode_I);
			return cb_aDecodeSetInverse1DMode_I;
		}

		static void n_ADecodeSetInverse1DMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetInverse1DMode (p0);
		}

		static Delegate GetADecodeSetLaserFocusEnable_IHandler ()
		{
			if (cb_aDecodeSetLaserFocusEnable_I == null)
				cb_aDecodeSetLaserFocusEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetLaserFocusEnable_I);
			return cb_aDecodeSetLaserFocusEnable_I;
		}

		static void n_ADecodeSetLaserFocusEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Int flags are not converted to bool here, so the override sees the raw Java int.
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetLaserFocusEnable (p0);
		}

		static Delegate GetADecodeSetLedEnable_IHandler ()
		{
			if (cb_aDecodeSetLedEnable_I == null)
				cb_aDecodeSetLedEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetLedEnable_I);
			return cb_aDecodeSetLedEnable_I;
		}

		static void n_ADecodeSetLedEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetLedEnable (p0);
		}

		/// <summary>
		/// Built like the other int setters: one delegate is created on first use and then reused.
		/// </summary>
		static Delegate GetADecodeSetLinearSecurityLevel_IHandler ()
		{
			if (cb_aDecodeSetLinearSecurityLevel_I == null)
				cb_aDecodeSetLinearSecurityLevel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetLinearSecurityLevel_I);
			return cb_aDecodeSetLinearSecurityLevel_I;
		}

		static void n_ADecodeSetLinearSecurityLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Resolves the peer with DoNotTransfer and forwards the security level int unchanged.
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).ADecodeSetLinearSecurityLevel (p0);
		}
	}
}
