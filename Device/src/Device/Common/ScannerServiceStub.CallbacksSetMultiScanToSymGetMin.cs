/*
 * Bridges Java calls on a scanner service binder into managed overrides of ScannerServiceStub,
 * covering a run of decode setters and symbology getters. Each operation is a pair of static
 * members: a handler getter that builds a JNI-callable delegate on first use and caches it in a
 * static cb_ field, and an n_ method that the delegate wraps. When Java invokes an operation, the
 * n_ method maps the raw JNI receiver to its managed ScannerServiceStub instance and converts any
 * string, array or object arguments. It then calls the instance method and converts a string
 * result back to Java. The cached delegates are static, so all instances share them.
 */
using System;
using Android.OS;
using Android.Runtime;
using Java.Lang;
using Java.Interop;

using Device.Common;

namespace Device.Common
{
	[global::Android.Runtime.Register ("device/common/IScannerService$Stub", DoNotGenerateAcw=true)]
	public abstract partial class ScannerServiceStub : global::Android.OS.Binder, global::Device.Common.IScannerService
	{
		/// <summary>
		/// Builds the delegate for the multi-scan count setter on first call and keeps it in a
		/// static field, so later lookups get the same instance instead of a new wrapper.
		/// JNINativeWrapper.CreateDelegate wraps n_ADecodeSetMultiScanNumber_I so that a managed
		/// exception thrown inside is handled by the Android runtime rather than unwinding through
		/// JNI frames.
		/// </summary>
		static global::System.Delegate? GetADecodeSetMultiScanNumber_IHandler ()
		{
			// The cast fixes the shape the JNI side sees: environment and receiver pointers plus
			// one int, with no result. It must match n_ADecodeSetMultiScanNumber_I's parameters
			// and return type, or the method group conversion does not compile.
			if (cb_aDecodeSetMultiScanNumber_I == null)
				cb_aDecodeSetMultiScanNumber_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetMultiScanNumber_I);
			// After the first call the null test above is false, so this returns the same cached
			// wrapper every time.
			return cb_aDecodeSetMultiScanNumber_I;
		}

		/// <summary>
		/// Entry point invoked from Java. jnienv is the calling thread's JNI environment,
		/// native__this is the JNI reference to the Java stub object, and p0 is the Java int,
		/// passed as is.
		/// </summary>
		static void n_ADecodeSetMultiScanNumber_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// GetObject maps the Java reference back to its managed peer. DoNotTransfer leaves the
			// reference owned by the JNI caller, so nothing here releases it. The trailing ! only
			// silences nullable warnings: if no peer came back, the next line would throw
			// NullReferenceException.
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the instance method, so the behaviour comes from whichever subclass
			// overrides ADecodeSetMultiScanNumber. No range check happens on this path.
			__this.ADecodeSetMultiScanNumber (p0);
		}

		/// <summary>
		/// Same build-once-then-reuse pattern as the handler above, for the separator setter, whose
		/// only argument is a Java char.
		/// </summary>
		static global::System.Delegate? GetADecodeSetMultiScanSeparator_CHandler ()
		{
			// The delegate's single argument is a char rather than an int. Java char and C# char
			// are both 16-bit UTF-16 code units, so the value crosses without conversion.
			if (cb_aDecodeSetMultiScanSeparator_C == null)
				cb_aDecodeSetMultiScanSeparator_C = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPC_V) n_ADecodeSetMultiScanSeparator_C);
			return cb_aDecodeSetMultiScanSeparator_C;
		}

		static void n_ADecodeSetMultiScanSeparator_C (IntPtr jnienv, IntPtr native__this, char p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The separator reaches the override exactly as received; for example, a Java ','
			// arrives as ','.
			__this.ADecodeSetMultiScanSeparator (p0);
		}

		/// <summary>
		/// Cached delegate for the multiple-confirm setter, with the same int-in, nothing-out shape
		/// as the multi-scan count handler.
		/// </summary>
		static global::System.Delegate? GetADecodeSetMultipleConfirm_IHandler ()
		{
			if (cb_aDecodeSetMultipleConfirm_I == null)
				cb_aDecodeSetMultipleConfirm_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetMultipleConfirm_I);
			return cb_aDecodeSetMultipleConfirm_I;
		}

		static void n_ADecodeSetMultipleConfirm_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The int flag is forwarded untouched. Any meaning given to particular values is
			// decided by the override, not by this bridge.
			__this.ADecodeSetMultipleConfirm (p0);
		}

		/// <summary>
		/// This handler's delegate takes an object reference instead of a primitive, because the
		/// Java method receives an OCRProperty instance.
		/// </summary>
		static global::System.Delegate? GetADecodeSetOCRTemplates_Ldevice_common_OCRProperty_Handler ()
		{
			if (cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ == null)
				cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetOCRTemplates_Ldevice_common_OCRProperty_);
			return cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_;
		}

		/// <summary>
		/// native_p0 is a JNI reference to the Java OCRProperty object, not the object itself. It
		/// is valid only for the duration of this call.
		/// </summary>
		static void n_ADecodeSetOCRTemplates_Ldevice_common_OCRProperty_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Resolves the argument's managed wrapper with the GetObject overload that needs no
			// jnienv. DoNotTransfer again leaves the reference with the caller. The ! does not
			// check anything at run time, so the override receives whatever GetObject returned.
			global::Device.Common.OCRProperty p0 = global::Java.Lang.Object.GetObject<global::Device.Common.OCRProperty> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The receiver is resolved before the argument, but both conversions finish before the
			// override runs, so it sees fully mapped managed objects.
			__this.ADecodeSetOCRTemplates (p0);
		}

		/// <summary>
		/// Cached delegate for the parameter setter, whose JNI shape carries two ints and returns
		/// nothing.
		/// </summary>
		static global::System.Delegate? GetADecodeSetParameter_IIHandler ()
		{
			if (cb_aDecodeSetParameter_II == null)
				cb_aDecodeSetParameter_II = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSetParameter_II);
			return cb_aDecodeSetParameter_II;
		}

		static void n_ADecodeSetParameter_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The two ints are forwarded in Java argument order, so p0 stays first and p1 second.
			__this.ADecodeSetParameter (p0, p1);
		}

		/// <summary>
		/// Cached delegate for the extended parameter setter, whose shape is one int followed by
		/// two object references, the Java int arrays.
		/// </summary>
		static global::System.Delegate? GetADecodeSetParameterEx_IarrayIarrayIHandler ()
		{
			if (cb_aDecodeSetParameterEx_IarrayIarrayI == null)
				cb_aDecodeSetParameterEx_IarrayIarrayI = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_ADecodeSetParameterEx_IarrayIarrayI);
			return cb_aDecodeSetParameterEx_IarrayIarrayI;
		}

		/// <summary>
		/// native_p1 and native_p2 are JNI references to Java int arrays. The override never sees
		/// these references, only managed arrays built from them.
		/// </summary>
		static void n_ADecodeSetParameterEx_IarrayIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Builds a managed int[] from the first Java array. It is a separate array from the
			// Java one, which is why its contents are written back after the call.
			int[]? p1 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
			// Same conversion for the second array. The declared int[]? type allows either array
			// to come back as null.
			int[]? p2 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (int));
			// The ! marks both arrays as non-null for the compiler only. An array that GetArray
			// returned as null still reaches the override as null.
			__this.ADecodeSetParameterEx (p0, p1!, p2!);
			// Writes elements the override changed back into the Java array, which gives the Java
			// caller out-parameter behaviour. For example, if the override sets p1[0] = 7, the
			// caller's array holds 7 at index 0 after the call returns. A null array is skipped
			// because there is nothing to copy into.
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			// The second array is written back after the first. Both copy-backs run only after the
			// override returns normally, so if it throws, neither Java array receives its changes.
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
		}

		/// <summary>
		/// Cached delegate for the phone display mode setter, with the int-in, nothing-out shape.
		/// </summary>
		static global::System.Delegate? GetADecodeSetPhoneDisplayMode_IHandler ()
		{
			if (cb_aDecodeSetPhoneDisplayMode_I == null)
				cb_aDecodeSetPhoneDisplayMode_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetPhoneDisplayMode_I);
			return cb_aDecodeSetPhoneDisplayMode_I;
		}

		static void n_ADecodeSetPhoneDisplayMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The mode value is passed through with no validation on this path.
			__this.ADecodeSetPhoneDisplayMode (p0);
		}

		/// <summary>
		/// This handler's delegate takes an object reference, because the Java postfix setter
		/// receives a java.lang.String.
		/// </summary>
		static global::System.Delegate? GetADecodeSetPostfix_Ljava_lang_String_Handler ()
		{
			if (cb_aDecodeSetPostfix_Ljava_lang_String_ == null)
				cb_aDecodeSetPostfix_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetPostfix_Ljava_lang_String_);
			return cb_aDecodeSetPostfix_Ljava_lang_String_;
		}

		/// <summary>
		/// native_p0 is the JNI reference to the Java string, not its characters.
		/// </summary>
		static void n_ADecodeSetPostfix_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// GetString builds a managed string from the Java string. With DoNotTransfer, the JNI
			// reference is not deleted here.
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The ! affects compile-time checking only, so a null Java string reaches
			// ADecodeSetPostfix as null.
			__this.ADecodeSetPostfix (p0!);
		}

		/// <summary>
		/// Cached delegate for the postfix enable flag. The int is forwarded to the override as
		/// received.
		/// </summary>
		static global::System.Delegate? GetADecodeSetPostfixEnable_IHandler ()
		{
			if (cb_aDecodeSetPostfixEnable_I == null)
				cb_aDecodeSetPostfixEnable_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetPostfixEnable_I);
			return cb_aDecodeSetPostfixEnable_I;
		}

		static void n_ADecodeSetPostfixEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetPostfixEnable (p0);
		}

		/// <summary>
		/// Cached delegate for the power-save mode setter.
		/// </summary>
		static global::System.Delegate? GetADecodeSetPowerSaveMode_IHandler ()
		{
			if (cb_aDecodeSetPowerSaveMode_I == null)
				cb_aDecodeSetPowerSaveMode_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetPowerSaveMode_I);
			return cb_aDecodeSetPowerSaveMode_I;
		}

		static void n_ADecodeSetPowerSaveMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetPowerSaveMode (p0);
		}

		/// <summary>
		/// Cached delegate for the power-save timeout. No unit conversion happens in the bridge, so
		/// the override receives the Java int as is.
		/// </summary>
		static global::System.Delegate? GetADecodeSetPowerSaveTimeOut_IHandler ()
		{
			if (cb_aDecodeSetPowerSaveTimeOut_I == null)
				cb_aDecodeSetPowerSaveTimeOut_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetPowerSaveTimeOut_I);
			return cb_aDecodeSetPowerSaveTimeOut_I;
		}

		static void n_ADecodeSetPowerSaveTimeOut_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetPowerSaveTimeOut (p0);
		}

		/// <summary>
		/// Same string-argument handler shape as the postfix setter, here for the prefix.
		/// </summary>
		static global::System.Delegate? GetADecodeSetPrefix_Ljava_lang_String_Handler ()
		{
			if (cb_aDecodeSetPrefix_Ljava_lang_String_ == null)
				cb_aDecodeSetPrefix_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetPrefix_Ljava_lang_String_);
			return cb_aDecodeSetPrefix_Ljava_lang_String_;
		}

		static void n_ADecodeSetPrefix_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The prefix goes through the same conversion as the postfix: a managed copy of the
			// Java string's characters, with the reference left to the caller.
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetPrefix (p0!);
		}

		/// <summary>
		/// Cached delegate for the prefix enable flag, the counterpart of the postfix enable
		/// handler.
		/// </summary>
		static global::System.Delegate? GetADecodeSetPrefixEnable_IHandler ()
		{
			if (cb_aDecodeSetPrefixEnable_I == null)
				cb_aDecodeSetPrefixEnable_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetPrefixEnable_I);
			return cb_aDecodeSetPrefixEnable_I;
		}

		static void n_ADecodeSetPrefixEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetPrefixEnable (p0);
		}

		/// <summary>
		/// Cached delegate for the redundancy level setter.
		/// </summary>
		static global::System.Delegate? GetADecodeSetRedundancyLevel_IHandler ()
		{
			if (cb_aDecodeSetRedundancyLevel_I == null)
				cb_aDecodeSetRedundancyLevel_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetRedundancyLevel_I);
			return cb_aDecodeSetRedundancyLevel_I;
		}

		static void n_ADecodeSetRedundancyLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetRedundancyLevel (p0);
		}

		/// <summary>
		/// Cached delegate for the AIM id enable flag on results.
		/// </summary>
		static global::System.Delegate? GetADecodeSetResultAimIdEnable_IHandler ()
		{
			if (cb_aDecodeSetResultAimIdEnable_I == null)
				cb_aDecodeSetResultAimIdEnable_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetResultAimIdEnable_I);
			return cb_aDecodeSetResultAimIdEnable_I;
		}

		static void n_ADecodeSetResultAimIdEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetResultAimIdEnable (p0);
		}

		/// <summary>
		/// Cached delegate for the symbology id enable flag on results.
		/// </summary>
		static global::System.Delegate? GetADecodeSetResultSymIdEnable_IHandler ()
		{
			if (cb_aDecodeSetResultSymIdEnable_I == null)
				cb_aDecodeSetResultSymIdEnable_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetResultSymIdEnable_I);
			return cb_aDecodeSetResultSymIdEnable_I;
		}

		static void n_ADecodeSetResultSymIdEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetResultSymIdEnable (p0);
		}

		/// <summary>
		/// Cached delegate for the result type setter.
		/// </summary>
		static global::System.Delegate? GetADecodeSetResultType_IHandler ()
		{
			if (cb_aDecodeSetResultType_I == null)
				cb_aDecodeSetResultType_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetResultType_I);
			return cb_aDecodeSetResultType_I;
		}

		static void n_ADecodeSetResultType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetResultType (p0);
		}

		/// <summary>
		/// Cached delegate for the same-read data validation setter.
		/// </summary>
		static global::System.Delegate? GetADecodeSetSameReadDataValidation_IHandler ()
		{
			if (cb_aDecodeSetSameReadDataValidation_I == null)
				cb_aDecodeSetSameReadDataValidation_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetSameReadDataValidation_I);
			return cb_aDecodeSetSameReadDataValidation_I;
		}

		static void n_ADecodeSetSameReadDataValidation_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetSameReadDataValidation (p0);
		}

		/// <summary>
		/// Cached delegate for the scan angle setter.
		/// </summary>
		static global::System.Delegate? GetADecodeSetScanAngle_IHandler ()
		{
			if (cb_aDecodeSetScanAngle_I == null)
				cb_aDecodeSetScanAngle_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetScanAngle_I);
			return cb_aDecodeSetScanAngle_I;
		}

		static void n_ADecodeSetScanAngle_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetScanAngle (p0);
		}

		/// <summary>
		/// Builds a delegate whose result is a Java boolean, so it uses a different delegate type
		/// from the void int setters around it.
		/// </summary>
		static global::System.Delegate? GetADecodeSetScanImageMode_IHandler ()
		{
			// A void delegate type here would not compile against n_ADecodeSetScanImageMode_I,
			// because that method returns bool.
			if (cb_aDecodeSetScanImageMode_I == null)
				cb_aDecodeSetScanImageMode_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_ADecodeSetScanImageMode_I);
			return cb_aDecodeSetScanImageMode_I;
		}

		static bool n_ADecodeSetScanImageMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The override's bool becomes the Java caller's boolean result. Among the setters in
			// this class, this is the only one that reports a result.
			return __this.ADecodeSetScanImageMode (p0);
		}

		/// <summary>
		/// Cached delegate for the security level setter.
		/// </summary>
		static global::System.Delegate? GetADecodeSetSecurityLevel_IHandler ()
		{
			if (cb_aDecodeSetSecurityLevel_I == null)
				cb_aDecodeSetSecurityLevel_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetSecurityLevel_I);
			return cb_aDecodeSetSecurityLevel_I;
		}

		static void n_ADecodeSetSecurityLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetSecurityLevel (p0);
		}

		/// <summary>
		/// Cached delegate for the terminator setter. The terminator is passed as an int, not as a
		/// char like the multi-scan separator.
		/// </summary>
		static global::System.Delegate? GetADecodeSetTerminator_IHandler ()
		{
			if (cb_aDecodeSetTerminator_I == null)
				cb_aDecodeSetTerminator_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTerminator_I);
			return cb_aDecodeSetTerminator_I;
		}

		static void n_ADecodeSetTerminator_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetTerminator (p0);
		}

		/// <summary>
		/// Cached delegate for the trigger enable flag.
		/// </summary>
		static global::System.Delegate? GetADecodeSetTriggerEnable_IHandler ()
		{
			if (cb_aDecodeSetTriggerEnable_I == null)
				cb_aDecodeSetTriggerEnable_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerEnable_I);
			return cb_aDecodeSetTriggerEnable_I;
		}

		static void n_ADecodeSetTriggerEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetTriggerEnable (p0);
		}

		/// <summary>
		/// Cached delegate for the trigger interval. The value is not scaled on its way through.
		/// </summary>
		static global::System.Delegate? GetADecodeSetTriggerInterval_IHandler ()
		{
			if (cb_aDecodeSetTriggerInterval_I == null)
				cb_aDecodeSetTriggerInterval_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerInterval_I);
			return cb_aDecodeSetTriggerInterval_I;
		}

		static void n_ADecodeSetTriggerInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetTriggerInterval (p0);
		}

		/// <summary>
		/// Cached delegate for the trigger mode setter.
		/// </summary>
		static global::System.Delegate? GetADecodeSetTriggerMode_IHandler ()
		{
			if (cb_aDecodeSetTriggerMode_I == null)
				cb_aDecodeSetTriggerMode_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerMode_I);
			return cb_aDecodeSetTriggerMode_I;
		}

		static void n_ADecodeSetTriggerMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetTriggerMode (p0);
		}

		/// <summary>
		/// Cached delegate for the trigger-on setter.
		/// </summary>
		static global::System.Delegate? GetADecodeSetTriggerOn_IHandler ()
		{
			if (cb_aDecodeSetTriggerOn_I == null)
				cb_aDecodeSetTriggerOn_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerOn_I);
			return cb_aDecodeSetTriggerOn_I;
		}

		static void n_ADecodeSetTriggerOn_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetTriggerOn (p0);
		}

		/// <summary>
		/// Cached delegate for the trigger timeout.
		/// </summary>
		static global::System.Delegate? GetADecodeSetTriggerTimeout_IHandler ()
		{
			if (cb_aDecodeSetTriggerTimeout_I == null)
				cb_aDecodeSetTriggerTimeout_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerTimeout_I);
			return cb_aDecodeSetTriggerTimeout_I;
		}

		static void n_ADecodeSetTriggerTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetTriggerTimeout (p0);
		}

		/// <summary>
		/// Cached delegate for the vibrator enable flag.
		/// </summary>
		static global::System.Delegate? GetADecodeSetVibratorEnable_IHandler ()
		{
			if (cb_aDecodeSetVibratorEnable_I == null)
				cb_aDecodeSetVibratorEnable_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetVibratorEnable_I);
			return cb_aDecodeSetVibratorEnable_I;
		}

		static void n_ADecodeSetVibratorEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetVibratorEnable (p0);
		}

		/// <summary>
		/// Cached delegate for the vibration interval used on failure.
		/// </summary>
		static global::System.Delegate? GetADecodeSetVibratorFailInterval_IHandler ()
		{
			if (cb_aDecodeSetVibratorFailInterval_I == null)
				cb_aDecodeSetVibratorFailInterval_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetVibratorFailInterval_I);
			return cb_aDecodeSetVibratorFailInterval_I;
		}

		static void n_ADecodeSetVibratorFailInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetVibratorFailInterval (p0);
		}

		/// <summary>
		/// Cached delegate for the vibration interval used on success.
		/// </summary>
		static global::System.Delegate? GetADecodeSetVibratorSuccessInterval_IHandler ()
		{
			if (cb_aDecodeSetVibratorSuccessInterval_I == null)
				cb_aDecodeSetVibratorSuccessInterval_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetVibratorSuccessInterval_I);
			return cb_aDecodeSetVibratorSuccessInterval_I;
		}

		static void n_ADecodeSetVibratorSuccessInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ADecodeSetVibratorSuccessInterval (p0);
		}

		/// <summary>
		/// Its delegate carries only the environment and receiver pointers, because the Java method
		/// takes no arguments.
		/// </summary>
		static global::System.Delegate? GetADecodeStartLaserCalibrationHandler ()
		{
			if (cb_aDecodeStartLaserCalibration == null)
				cb_aDecodeStartLaserCalibration = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeStartLaserCalibration);
			return cb_aDecodeStartLaserCalibration;
		}

		static void n_ADecodeStartLaserCalibration (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// With no arguments to convert, resolving __this is the only marshalling before the
			// override runs.
			__this.ADecodeStartLaserCalibration ();
		}

		/// <summary>
		/// Cached delegate for the power switch setter.
		/// </summary>
		static global::System.Delegate? GetADecodeSwitchPower_IHandler ()
		{
			if (cb_aDecodeSwitchPower_I == null)
				cb_aDecodeSwitchPower_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSwitchPower_I);
			return cb_aDecodeSwitchPower_I;
		}

		static void n_ADecodeSwitchPower_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The int is forwarded as is; this bridge does not track or cache any power state.
			__this.ADecodeSwitchPower (p0);
		}

		/// <summary>
		/// First of the getters: its delegate takes an int and returns an int to Java.
		/// </summary>
		static global::System.Delegate? GetADecodeSymGetDefaultMax_IHandler ()
		{
			if (cb_aDecodeSymGetDefaultMax_I == null)
				cb_aDecodeSymGetDefaultMax_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetDefaultMax_I);
			return cb_aDecodeSymGetDefaultMax_I;
		}

		static int n_ADecodeSymGetDefaultMax_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The override's int result becomes the Java method's return value without conversion.
			return __this.ADecodeSymGetDefaultMax (p0);
		}

		/// <summary>
		/// Same int-in, int-out shape as the default maximum getter.
		/// </summary>
		static global::System.Delegate? GetADecodeSymGetDefaultMin_IHandler ()
		{
			if (cb_aDecodeSymGetDefaultMin_I == null)
				cb_aDecodeSymGetDefaultMin_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetDefaultMin_I);
			return cb_aDecodeSymGetDefaultMin_I;
		}

		static int n_ADecodeSymGetDefaultMin_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetDefaultMin (p0);
		}

		/// <summary>
		/// Cached delegate for the enable query. The answer comes back as an int, not a boolean.
		/// </summary>
		static global::System.Delegate? GetADecodeSymGetEnable_IHandler ()
		{
			if (cb_aDecodeSymGetEnable_I == null)
				cb_aDecodeSymGetEnable_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetEnable_I);
			return cb_aDecodeSymGetEnable_I;
		}

		static int n_ADecodeSymGetEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetEnable (p0);
		}

		/// <summary>
		/// Its delegate takes two ints and returns an int.
		/// </summary>
		static global::System.Delegate? GetADecodeSymGetLocalPropChain_IIHandler ()
		{
			if (cb_aDecodeSymGetLocalPropChain_II == null)
				cb_aDecodeSymGetLocalPropChain_II = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_ADecodeSymGetLocalPropChain_II);
			return cb_aDecodeSymGetLocalPropChain_II;
		}

		static int n_ADecodeSymGetLocalPropChain_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Both ints are forwarded in order, and the override's int is returned unchanged.
			return __this.ADecodeSymGetLocalPropChain (p0, p1);
		}

		/// <summary>
		/// Cached delegate for the local property count query, which takes one int.
		/// </summary>
		static global::System.Delegate? GetADecodeSymGetLocalPropCount_IHandler ()
		{
			if (cb_aDecodeSymGetLocalPropCount_I == null)
				cb_aDecodeSymGetLocalPropCount_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetLocalPropCount_I);
			return cb_aDecodeSymGetLocalPropCount_I;
		}

		static int n_ADecodeSymGetLocalPropCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetLocalPropCount (p0);
		}

		/// <summary>
		/// Cached delegate for the local property enable query, which takes two ints and returns an
		/// int.
		/// </summary>
		static global::System.Delegate? GetADecodeSymGetLocalPropEnable_IIHandler ()
		{
			if (cb_aDecodeSymGetLocalPropEnable_II == null)
				cb_aDecodeSymGetLocalPropEnable_II = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_ADecodeSymGetLocalPropEnable_II);
			return cb_aDecodeSymGetLocalPropEnable_II;
		}

		static int n_ADecodeSymGetLocalPropEnable_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.ADecodeSymGetLocalPropEnable (p0, p1);
		}

		/// <summary>
		/// Its delegate returns an object reference, because the Java method returns a String.
		/// </summary>
		static global::System.Delegate? GetADecodeSymGetLocalPropName_IIHandler ()
		{
			if (cb_aDecodeSymGetLocalPropName_II == null)
				cb_aDecodeSymGetLocalPropName_II = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_ADecodeSymGetLocalPropName_II);
			return cb_aDecodeSymGetLocalPropName_II;
		}

		/// <summary>
		/// Returns IntPtr, the JNI reference to the Java string built from the override's result,
		/// rather than a managed string.
		/// </summary>
		static IntPtr n_ADecodeSymGetLocalPropName_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// NewString creates a new Java string from the managed result, and its reference is
			// handed back to the Java caller as the return value, so nothing here releases it.
			return global::Android.Runtime.JNIEnv.NewString (__this.ADecodeSymGetLocalPropName (p0, p1));
		}

		/// <summary>
		/// Cached delegate for the current maximum getter, with the same shape as the default
		/// maximum one.
		/// </summary>
		static global::System.Delegate? GetADecodeSymGetMax_IHandler ()
		{
			if (cb_aDecodeSymGetMax_I == null)
				cb_aDecodeSymGetMax_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetMax_I);
			return cb_aDecodeSymGetMax_I;
		}

		static int n_ADecodeSymGetMax_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The override's int is returned to Java unchanged.
			return __this.ADecodeSymGetMax (p0);
		}

		/// <summary>
		/// Cached delegate for the current minimum getter, the last int-in, int-out handler here.
		/// </summary>
		static global::System.Delegate? GetADecodeSymGetMin_IHandler ()
		{
			if (cb_aDecodeSymGetMin_I == null)
				cb_aDecodeSymGetMin_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetMin_I);
			return cb_aDecodeSymGetMin_I;
		}

		static int n_ADecodeSymGetMin_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// As with the other getters, no conversion happens: p0 goes in and the override's int
			// comes straight back.
			return __this.ADecodeSymGetMin (p0);
		}

	}

}
