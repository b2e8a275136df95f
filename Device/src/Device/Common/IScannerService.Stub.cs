/*
 * Forwards Java calls made on the Android Binder subclass registered as
 * device/common/IScannerService$Stub to the managed ScannerServiceStub that implements
 * IScannerService. Each Java method has three parts here: a cached static Delegate, a getter that
 * builds that delegate on first request through JNINativeWrapper.CreateDelegate, and a static n_
 * method. The n_ method turns the raw JNI environment and object handles into the managed
 * instance, calls the matching managed member and converts the result back to a JNI value. Strings
 * go back as new Java strings, object arguments are looked up as managed wrappers, and int or byte
 * arrays are written back into the Java array after the call. The delegate caches are the only
 * shared state, and once a cache is set its getter keeps returning that same delegate.
 */
using System;
using Android.Runtime;

namespace Device.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='IScannerService.Stub']"
	[global::Android.Runtime.Register ("device/common/IScannerService$Stub", DoNotGenerateAcw=true)]
	public abstract partial class ScannerServiceStub : global::Android.OS.Binder, global::Device.Common.IScannerService {
		/// <summary>
		/// Holds the JNI-facing delegate for ADecodeGetLedEnable. It stays null until
		/// GetADecodeGetLedEnableHandler first runs, and after that every request returns this same
		/// instance.
		/// </summary>
		static Delegate cb_aDecodeGetLedEnable;
#pragma warning disable 0169
		/// <summary>
		/// The cast to _JniMarshal_PP_I picks a delegate shape that takes the JNI environment
		/// pointer and the object pointer and returns int, which is exactly the signature of
		/// n_ADecodeGetLedEnable. CreateDelegate then wraps that method so it can be called across
		/// the JNI boundary.
		/// </summary>
		static Delegate GetADecodeGetLedEnableHandler ()
		{
			// A null field means the wrapper was never built. The first request builds it and
			// later requests skip straight to the return, so the wrapping cost is paid once per
			// method.
			if (cb_aDecodeGetLedEnable == null)
				cb_aDecodeGetLedEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetLedEnable);
			return cb_aDecodeGetLedEnable;
		}

		/// <summary>
		/// Java enters managed code here. jnienv is the JNI environment and native__this is the
		/// handle of the Java object the call was made on.
		/// </summary>
		static int n_ADecodeGetLedEnable (IntPtr jnienv, IntPtr native__this)
		{
			// GetObject resolves the handle to the managed ScannerServiceStub paired with that
			// Java object. DoNotTransfer leaves the JNI reference owned by the caller, so it is
			// not released when this method ends.
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetLedEnable ();
			// The managed int needs no conversion because a C# int and a Java int are both 32-bit
			// signed, so a value of 1 reaches Java as 1.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same lazy cache as the other delegate fields, here for ADecodeGetLinearSecurityLevel,
		/// again using the int-returning PP_I shape.
		/// </summary>
		static Delegate cb_aDecodeGetLinearSecurityLevel;
#pragma warning disable 0169
		static Delegate GetADecodeGetLinearSecurityLevelHandler ()
		{
			if (cb_aDecodeGetLinearSecurityLevel == null)
				cb_aDecodeGetLinearSecurityLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetLinearSecurityLevel);
			return cb_aDecodeGetLinearSecurityLevel;
		}

		static int n_ADecodeGetLinearSecurityLevel (IntPtr jnienv, IntPtr native__this)
		{
			// The lookup of the managed instance has to come first, because the static entry point
			// has no other way to reach the virtual member it forwards to.
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetLinearSecurityLevel ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the delegate for ADecodeGetModuleName, whose Java return type is an object (a
		/// string), hence the L suffix in the marshal type below.
		/// </summary>
		static Delegate cb_aDecodeGetModuleName;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_L differs from PP_I only in its return: L means an object handle returned
		/// as IntPtr. That matches n_ADecodeGetModuleName returning IntPtr rather than string.
		/// </summary>
		static Delegate GetADecodeGetModuleNameHandler ()
		{
			if (cb_aDecodeGetModuleName == null)
				cb_aDecodeGetModuleName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetModuleName);
			return cb_aDecodeGetModuleName;
		}

		static IntPtr n_ADecodeGetModuleName (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string cannot cross JNI directly. JNIEnv.NewString builds a
			// java.lang.String from it and returns that handle, so a managed result of "ABC"
			// reaches Java as a Java string holding "ABC".
			return JNIEnv.NewString (__this.ADecodeGetModuleName ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetModuleType, which returns an int and so uses PP_I like most
		/// getters in this class.
		/// </summary>
		static Delegate cb_aDecodeGetModuleType;
#pragma warning disable 0169
		static Delegate GetADecodeGetModuleTypeHandler ()
		{
			if (cb_aDecodeGetModuleType == null)
				cb_aDecodeGetModuleType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetModuleType);
			return cb_aDecodeGetModuleType;
		}

		static int n_ADecodeGetModuleType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetModuleType ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetModuleVersion. It has the same string-returning shape as
		/// ADecodeGetModuleName, so its handler also returns an IntPtr made by JNIEnv.NewString.
		/// </summary>
		static Delegate cb_aDecodeGetModuleVersion;
#pragma warning disable 0169
		static Delegate GetADecodeGetModuleVersionHandler ()
		{
			if (cb_aDecodeGetModuleVersion == null)
				cb_aDecodeGetModuleVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetModuleVersion);
			return cb_aDecodeGetModuleVersion;
		}

		static IntPtr n_ADecodeGetModuleVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The conversion happens inline in the return, so the Java string handle is produced
			// only after the managed call has finished without throwing.
			return JNIEnv.NewString (__this.ADecodeGetModuleVersion ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetMultiScanNumber, an int getter with no arguments.
		/// </summary>
		static Delegate cb_aDecodeGetMultiScanNumber;
#pragma warning disable 0169
		static Delegate GetADecodeGetMultiScanNumberHandler ()
		{
			if (cb_aDecodeGetMultiScanNumber == null)
				cb_aDecodeGetMultiScanNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetMultiScanNumber);
			return cb_aDecodeGetMultiScanNumber;
		}

		static int n_ADecodeGetMultiScanNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value is whatever the managed override returns. No range check or clamping
			// happens on this path.
			int __ret = __this.ADecodeGetMultiScanNumber ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetMultiScanSeparator. It is the only getter in this class
		/// whose marshal type ends in C, meaning a char return.
		/// </summary>
		static Delegate cb_aDecodeGetMultiScanSeparator;
#pragma warning disable 0169
		static Delegate GetADecodeGetMultiScanSeparatorHandler ()
		{
			// _JniMarshal_PP_C returns char. Java char and C# char are both 16-bit UTF-16 code
			// units, so the separator passes through with no conversion step.
			if (cb_aDecodeGetMultiScanSeparator == null)
				cb_aDecodeGetMultiScanSeparator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_C) n_ADecodeGetMultiScanSeparator);
			return cb_aDecodeGetMultiScanSeparator;
		}

		static char n_ADecodeGetMultiScanSeparator (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A separator such as ',' comes back as the single code unit 0x002C on both sides.
			// Characters outside the 16-bit range cannot be returned through this signature.
			char __ret = __this.ADecodeGetMultiScanSeparator ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetMultipleConfirm, another int getter using PP_I.
		/// </summary>
		static Delegate cb_aDecodeGetMultipleConfirm;
#pragma warning disable 0169
		static Delegate GetADecodeGetMultipleConfirmHandler ()
		{
			if (cb_aDecodeGetMultipleConfirm == null)
				cb_aDecodeGetMultipleConfirm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetMultipleConfirm);
			return cb_aDecodeGetMultipleConfirm;
		}

		static int n_ADecodeGetMultipleConfirm (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetMultipleConfirm ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The field name ends with the Java parameter type, Ldevice_common_OCRProperty_. That
		/// encoding of the argument signature keeps delegates for overloads with different argument
		/// lists from sharing a cache.
		/// </summary>
		static Delegate cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_V adds one object-handle parameter (the L after PP) and returns void
		/// (V). That matches n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_ taking native_p0
		/// and returning nothing.
		/// </summary>
		static Delegate GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler ()
		{
			if (cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ == null)
				cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_);
			return cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_;
		}

		static void n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The receiver is looked up with the jnienv-taking overload of GetObject, while the
			// argument on the next line uses the overload without it. Both use DoNotTransfer, so
			// neither reference is released by this method.
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// native_p0 is resolved to its managed OCRProperty wrapper so that the managed
			// override receives a typed object instead of a raw handle.
			global::Device.Common.OCRProperty p0 = global::Java.Lang.Object.GetObject<global::Device.Common.OCRProperty> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The signature returns void, so the only way this call can hand data back to Java is
			// through changes made to the object p0 refers to.
			__this.ADecodeGetOCRTemplates (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetPSOCVersion, a string getter with the PP_L shape.
		/// </summary>
		static Delegate cb_aDecodeGetPSOCVersion;
#pragma warning disable 0169
		static Delegate GetADecodeGetPSOCVersionHandler ()
		{
			if (cb_aDecodeGetPSOCVersion == null)
				cb_aDecodeGetPSOCVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetPSOCVersion);
			return cb_aDecodeGetPSOCVersion;
		}

		static IntPtr n_ADecodeGetPSOCVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As with the other string getters, the returned IntPtr is a fresh Java string built
			// from the managed value at the moment of return.
			return JNIEnv.NewString (__this.ADecodeGetPSOCVersion ());
		}
#pragma warning restore 0169

		/// <summary>
		/// The _I suffix on this field records the single int parameter of ADecodeGetParameter. It
		/// separates this cache from the one for ADecodeGetParameterEx, which takes arrays.
		/// </summary>
		static Delegate cb_aDecodeGetParameter_I;
#pragma warning disable 0169
		static Delegate GetADecodeGetParameter_IHandler ()
		{
			if (cb_aDecodeGetParameter_I == null)
				cb_aDecodeGetParameter_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeGetParameter_I);
			return cb_aDecodeGetParameter_I;
		}

		static int n_ADecodeGetParameter_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// p0 is forwarded unchanged, so a request for parameter 7 reaches the managed override
			// as 7 with no validation here.
			int __ret = __this.ADecodeGetParameter (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the two-array variant ADecodeGetParameterEx. The suffix arrayIarrayI encodes
		/// its two int[] parameters.
		/// </summary>
		static Delegate cb_aDecodeGetParameterEx_arrayIarrayI;
#pragma warning disable 0169
		static Delegate GetADecodeGetParameterEx_arrayIarrayIHandler ()
		{
			// _JniMarshal_PPLL_I takes two object handles after the environment and receiver
			// pointers, one for each Java int array, and returns int.
			if (cb_aDecodeGetParameterEx_arrayIarrayI == null)
				cb_aDecodeGetParameterEx_arrayIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_ADecodeGetParameterEx_arrayIarrayI);
			return cb_aDecodeGetParameterEx_arrayIarrayI;
		}

		static int n_ADecodeGetParameterEx_arrayIarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.GetArray creates a managed int[] from the Java array behind native_p0. Later
			// changes to p0 touch only this managed copy until it is written back.
			int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			int[] p1 = (int[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
			// The managed override may read and fill both arrays. Its int result is kept in __ret
			// while the write-back below runs.
			int __ret = __this.ADecodeGetParameterEx (p0, p1);
			// Copies p0 back into the Java array so that values the managed code stored reach the
			// Java caller. For example, setting p0[0] = 5 makes element 0 of the Java array 5. The
			// null check skips the copy when there is no managed array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			// Same write-back for the second array. It runs after the first, but the two copies
			// are independent and their order does not affect the result.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			// The int result is returned only after both arrays are synchronized, so Java never
			// sees the return value while the arrays still hold old contents.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetPhoneDisplayMode, an int getter.
		/// </summary>
		static Delegate cb_aDecodeGetPhoneDisplayMode;
#pragma warning disable 0169
		static Delegate GetADecodeGetPhoneDisplayModeHandler ()
		{
			if (cb_aDecodeGetPhoneDisplayMode == null)
				cb_aDecodeGetPhoneDisplayMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPhoneDisplayMode);
			return cb_aDecodeGetPhoneDisplayMode;
		}

		static int n_ADecodeGetPhoneDisplayMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetPhoneDisplayMode ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetPostfix, a string getter paired with the int-returning
		/// ADecodeGetPostfixEnable below.
		/// </summary>
		static Delegate cb_aDecodeGetPostfix;
#pragma warning disable 0169
		static Delegate GetADecodeGetPostfixHandler ()
		{
			if (cb_aDecodeGetPostfix == null)
				cb_aDecodeGetPostfix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetPostfix);
			return cb_aDecodeGetPostfix;
		}

		static IntPtr n_ADecodeGetPostfix (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed postfix string is turned into a new Java string handle on return, in the
			// same way as the other PP_L getters.
			return JNIEnv.NewString (__this.ADecodeGetPostfix ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetPostfixEnable. It uses its own field even though its shape
		/// matches the int getters, because each delegate wraps a different n_ method.
		/// </summary>
		static Delegate cb_aDecodeGetPostfixEnable;
#pragma warning disable 0169
		static Delegate GetADecodeGetPostfixEnableHandler ()
		{
			if (cb_aDecodeGetPostfixEnable == null)
				cb_aDecodeGetPostfixEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPostfixEnable);
			return cb_aDecodeGetPostfixEnable;
		}

		static int n_ADecodeGetPostfixEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetPostfixEnable ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetPowerSaveMode, an int getter.
		/// </summary>
		static Delegate cb_aDecodeGetPowerSaveMode;
#pragma warning disable 0169
		static Delegate GetADecodeGetPowerSaveModeHandler ()
		{
			if (cb_aDecodeGetPowerSaveMode == null)
				cb_aDecodeGetPowerSaveMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPowerSaveMode);
			return cb_aDecodeGetPowerSaveMode;
		}

		static int n_ADecodeGetPowerSaveMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetPowerSaveMode ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetPowerSaveTimeOut. The value is passed back as a plain int,
		/// with no unit conversion on this path.
		/// </summary>
		static Delegate cb_aDecodeGetPowerSaveTimeOut;
#pragma warning disable 0169
		static Delegate GetADecodeGetPowerSaveTimeOutHandler ()
		{
			if (cb_aDecodeGetPowerSaveTimeOut == null)
				cb_aDecodeGetPowerSaveTimeOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPowerSaveTimeOut);
			return cb_aDecodeGetPowerSaveTimeOut;
		}

		static int n_ADecodeGetPowerSaveTimeOut (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetPowerSaveTimeOut ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetPrefix, a string getter with the same PP_L path as
		/// ADecodeGetPostfix.
		/// </summary>
		static Delegate cb_aDecodeGetPrefix;
#pragma warning disable 0169
		static Delegate GetADecodeGetPrefixHandler ()
		{
			if (cb_aDecodeGetPrefix == null)
				cb_aDecodeGetPrefix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetPrefix);
			return cb_aDecodeGetPrefix;
		}

		static IntPtr n_ADecodeGetPrefix (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ADecodeGetPrefix ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetPrefixEnable, an int getter.
		/// </summary>
		static Delegate cb_aDecodeGetPrefixEnable;
#pragma warning disable 0169
		static Delegate GetADecodeGetPrefixEnableHandler ()
		{
			if (cb_aDecodeGetPrefixEnable == null)
				cb_aDecodeGetPrefixEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetPrefixEnable);
			return cb_aDecodeGetPrefixEnable;
		}

		static int n_ADecodeGetPrefixEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetPrefixEnable ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetRedundancyLevel, an int getter.
		/// </summary>
		static Delegate cb_aDecodeGetRedundancyLevel;
#pragma warning disable 0169
		static Delegate GetADecodeGetRedundancyLevelHandler ()
		{
			if (cb_aDecodeGetRedundancyLevel == null)
				cb_aDecodeGetRedundancyLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetRedundancyLevel);
			return cb_aDecodeGetRedundancyLevel;
		}

		static int n_ADecodeGetRedundancyLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetRedundancyLevel ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for ADecodeGetResult, whose DecodeResult argument is encoded in the field name
		/// just as OCRProperty is for ADecodeGetOCRTemplates.
		/// </summary>
		static Delegate cb_aDecodeGetResult_Ldevice_common_DecodeResult_;
#pragma warning disable 0169
		static Delegate GetADecodeGetResult_Ldevice_common_DecodeResult_Handler ()
		{
			// This uses the same PPL_V shape as ADecodeGetOCRTemplates: one object argument and no
			// return value.
			if (cb_aDecodeGetResult_Ldevice_common_DecodeResult_ == null)
				cb_aDecodeGetResult_Ldevice_common_DecodeResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetResult_Ldevice_common_DecodeResult_);
			return cb_aDecodeGetResult_Ldevice_common_DecodeResult_;
		}

		static void n_ADecodeGetResult_Ldevice_common_DecodeResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java DecodeResult handle becomes its managed wrapper before the call. Because
			// the method returns void, any result is delivered through that object rather than a
			// return value.
			global::Device.Common.DecodeResult p0 = global::Java.Lang.Object.GetObject<global::Device.Common.DecodeResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeGetResult (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetResultAimIdEnable, an int getter.
		/// </summary>
		static Delegate cb_aDecodeGetResultAimIdEnable;
#pragma warning disable 0169
		static Delegate GetADecodeGetResultAimIdEnableHandler ()
		{
			if (cb_aDecodeGetResultAimIdEnable == null)
				cb_aDecodeGetResultAimIdEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetResultAimIdEnable);
			return cb_aDecodeGetResultAimIdEnable;
		}

		static int n_ADecodeGetResultAimIdEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetResultAimIdEnable ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetResultSymIdEnable, an int getter beside the AimId one
		/// above.
		/// </summary>
		static Delegate cb_aDecodeGetResultSymIdEnable;
#pragma warning disable 0169
		static Delegate GetADecodeGetResultSymIdEnableHandler ()
		{
			if (cb_aDecodeGetResultSymIdEnable == null)
				cb_aDecodeGetResultSymIdEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetResultSymIdEnable);
			return cb_aDecodeGetResultSymIdEnable;
		}

		static int n_ADecodeGetResultSymIdEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetResultSymIdEnable ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetResultType, an int getter.
		/// </summary>
		static Delegate cb_aDecodeGetResultType;
#pragma warning disable 0169
		static Delegate GetADecodeGetResultTypeHandler ()
		{
			if (cb_aDecodeGetResultType == null)
				cb_aDecodeGetResultType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetResultType);
			return cb_aDecodeGetResultType;
		}

		static int n_ADecodeGetResultType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetResultType ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetSameReadDataValidation, an int getter.
		/// </summary>
		static Delegate cb_aDecodeGetSameReadDataValidation;
#pragma warning disable 0169
		static Delegate GetADecodeGetSameReadDataValidationHandler ()
		{
			if (cb_aDecodeGetSameReadDataValidation == null)
				cb_aDecodeGetSameReadDataValidation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetSameReadDataValidation);
			return cb_aDecodeGetSameReadDataValidation;
		}

		static int n_ADecodeGetSameReadDataValidation (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetSameReadDataValidation ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetScanAngle, an int getter.
		/// </summary>
		static Delegate cb_aDecodeGetScanAngle;
#pragma warning disable 0169
		static Delegate GetADecodeGetScanAngleHandler ()
		{
			if (cb_aDecodeGetScanAngle == null)
				cb_aDecodeGetScanAngle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetScanAngle);
			return cb_aDecodeGetScanAngle;
		}

		static int n_ADecodeGetScanAngle (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetScanAngle ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetScanImageMode, an int getter.
		/// </summary>
		static Delegate cb_aDecodeGetScanImageMode;
#pragma warning disable 0169
		static Delegate GetADecodeGetScanImageModeHandler ()
		{
			if (cb_aDecodeGetScanImageMode == null)
				cb_aDecodeGetScanImageMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetScanImageMode);
			return cb_aDecodeGetScanImageMode;
		}

		static int n_ADecodeGetScanImageMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetScanImageMode ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetSecurityLevel. It is distinct from the
		/// ADecodeGetLinearSecurityLevel cache even though both return int.
		/// </summary>
		static Delegate cb_aDecodeGetSecurityLevel;
#pragma warning disable 0169
		static Delegate GetADecodeGetSecurityLevelHandler ()
		{
			if (cb_aDecodeGetSecurityLevel == null)
				cb_aDecodeGetSecurityLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetSecurityLevel);
			return cb_aDecodeGetSecurityLevel;
		}

		static int n_ADecodeGetSecurityLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetSecurityLevel ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetSerialNumber, one of the string getters that return through
		/// JNIEnv.NewString.
		/// </summary>
		static Delegate cb_aDecodeGetSerialNumber;
#pragma warning disable 0169
		static Delegate GetADecodeGetSerialNumberHandler ()
		{
			if (cb_aDecodeGetSerialNumber == null)
				cb_aDecodeGetSerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetSerialNumber);
			return cb_aDecodeGetSerialNumber;
		}

		static IntPtr n_ADecodeGetSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ADecodeGetSerialNumber ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetSupport2D. Its value is returned as an int, not a boolean,
		/// so Java receives the raw number the managed override gives.
		/// </summary>
		static Delegate cb_aDecodeGetSupport2D;
#pragma warning disable 0169
		static Delegate GetADecodeGetSupport2DHandler ()
		{
			if (cb_aDecodeGetSupport2D == null)
				cb_aDecodeGetSupport2D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetSupport2D);
			return cb_aDecodeGetSupport2D;
		}

		static int n_ADecodeGetSupport2D (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetSupport2D ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetTerminator. It returns int, unlike the string-returning
		/// prefix and postfix getters.
		/// </summary>
		static Delegate cb_aDecodeGetTerminator;
#pragma warning disable 0169
		static Delegate GetADecodeGetTerminatorHandler ()
		{
			if (cb_aDecodeGetTerminator == null)
				cb_aDecodeGetTerminator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTerminator);
			return cb_aDecodeGetTerminator;
		}

		static int n_ADecodeGetTerminator (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetTerminator ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetTriggerEnable, the first of several trigger-related int
		/// getters.
		/// </summary>
		static Delegate cb_aDecodeGetTriggerEnable;
#pragma warning disable 0169
		static Delegate GetADecodeGetTriggerEnableHandler ()
		{
			if (cb_aDecodeGetTriggerEnable == null)
				cb_aDecodeGetTriggerEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerEnable);
			return cb_aDecodeGetTriggerEnable;
		}

		static int n_ADecodeGetTriggerEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetTriggerEnable ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetTriggerInterval, an int getter.
		/// </summary>
		static Delegate cb_aDecodeGetTriggerInterval;
#pragma warning disable 0169
		static Delegate GetADecodeGetTriggerIntervalHandler ()
		{
			if (cb_aDecodeGetTriggerInterval == null)
				cb_aDecodeGetTriggerInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerInterval);
			return cb_aDecodeGetTriggerInterval;
		}

		static int n_ADecodeGetTriggerInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetTriggerInterval ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetTriggerMode, an int getter.
		/// </summary>
		static Delegate cb_aDecodeGetTriggerMode;
#pragma warning disable 0169
		static Delegate GetADecodeGetTriggerModeHandler ()
		{
			if (cb_aDecodeGetTriggerMode == null)
				cb_aDecodeGetTriggerMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerMode);
			return cb_aDecodeGetTriggerMode;
		}

		static int n_ADecodeGetTriggerMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetTriggerMode ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetTriggerTimeout, an int getter.
		/// </summary>
		static Delegate cb_aDecodeGetTriggerTimeout;
#pragma warning disable 0169
		static Delegate GetADecodeGetTriggerTimeoutHandler ()
		{
			if (cb_aDecodeGetTriggerTimeout == null)
				cb_aDecodeGetTriggerTimeout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerTimeout);
			return cb_aDecodeGetTriggerTimeout;
		}

		static int n_ADecodeGetTriggerTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetTriggerTimeout ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetVibratorEnable, an int getter.
		/// </summary>
		static Delegate cb_aDecodeGetVibratorEnable;
#pragma warning disable 0169
		static Delegate GetADecodeGetVibratorEnableHandler ()
		{
			if (cb_aDecodeGetVibratorEnable == null)
				cb_aDecodeGetVibratorEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetVibratorEnable);
			return cb_aDecodeGetVibratorEnable;
		}

		static int n_ADecodeGetVibratorEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetVibratorEnable ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetVibratorFailInterval, paired with the success-interval
		/// getter below. Each has its own cache.
		/// </summary>
		static Delegate cb_aDecodeGetVibratorFailInterval;
#pragma warning disable 0169
		static Delegate GetADecodeGetVibratorFailIntervalHandler ()
		{
			if (cb_aDecodeGetVibratorFailInterval == null)
				cb_aDecodeGetVibratorFailInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetVibratorFailInterval);
			return cb_aDecodeGetVibratorFailInterval;
		}

		static int n_ADecodeGetVibratorFailInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetVibratorFailInterval ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeGetVibratorSuccessInterval, an int getter.
		/// </summary>
		static Delegate cb_aDecodeGetVibratorSuccessInterval;
#pragma warning disable 0169
		static Delegate GetADecodeGetVibratorSuccessIntervalHandler ()
		{
			if (cb_aDecodeGetVibratorSuccessInterval == null)
				cb_aDecodeGetVibratorSuccessInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetVibratorSuccessInterval);
			return cb_aDecodeGetVibratorSuccessInterval;
		}

		static int n_ADecodeGetVibratorSuccessInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetVibratorSuccessInterval ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for ADecodeImageCapture. The suffix arrayB encodes its single byte[] parameter.
		/// </summary>
		static Delegate cb_aDecodeImageCapture_arrayB;
#pragma warning disable 0169
		static Delegate GetADecodeImageCapture_arrayBHandler ()
		{
			// _JniMarshal_PPL_I takes one object handle, the Java byte array, and returns int,
			// matching n_ADecodeImageCapture_arrayB.
			if (cb_aDecodeImageCapture_arrayB == null)
				cb_aDecodeImageCapture_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ADecodeImageCapture_arrayB);
			return cb_aDecodeImageCapture_arrayB;
		}

		static int n_ADecodeImageCapture_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java byte array is read into a managed byte[] that the managed override can
			// fill.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.ADecodeImageCapture (p0);
			// Writes the managed bytes back into the Java array, so data the override places in p0
			// reaches the Java caller. For example, with a 100-byte buffer, bytes 0 to 99 are
			// copied back. Nothing is copied when p0 is null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			// The int result is returned only after the byte copy-back, so the Java array is
			// already updated when the caller sees it.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeImageCaptureGetHeight, an int getter next to the width getter
		/// below.
		/// </summary>
		static Delegate cb_aDecodeImageCaptureGetHeight;
#pragma warning disable 0169
		static Delegate GetADecodeImageCaptureGetHeightHandler ()
		{
			if (cb_aDecodeImageCaptureGetHeight == null)
				cb_aDecodeImageCaptureGetHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageCaptureGetHeight);
			return cb_aDecodeImageCaptureGetHeight;
		}

		static int n_ADecodeImageCaptureGetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeImageCaptureGetHeight ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeImageCaptureGetWidth, an int getter.
		/// </summary>
		static Delegate cb_aDecodeImageCaptureGetWidth;
#pragma warning disable 0169
		static Delegate GetADecodeImageCaptureGetWidthHandler ()
		{
			if (cb_aDecodeImageCaptureGetWidth == null)
				cb_aDecodeImageCaptureGetWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageCaptureGetWidth);
			return cb_aDecodeImageCaptureGetWidth;
		}

		static int n_ADecodeImageCaptureGetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeImageCaptureGetWidth ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeImageGetLightMode, the getter that pairs with
		/// ADecodeImageSetLightMode below.
		/// </summary>
		static Delegate cb_aDecodeImageGetLightMode;
#pragma warning disable 0169
		static Delegate GetADecodeImageGetLightModeHandler ()
		{
			if (cb_aDecodeImageGetLightMode == null)
				cb_aDecodeImageGetLightMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageGetLightMode);
			return cb_aDecodeImageGetLightMode;
		}

		static int n_ADecodeImageGetLightMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeImageGetLightMode ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setter ADecodeImageSetLightMode. The _I suffix records its single int
		/// parameter.
		/// </summary>
		static Delegate cb_aDecodeImageSetLightMode_I;
#pragma warning disable 0169
		static Delegate GetADecodeImageSetLightMode_IHandler ()
		{
			// _JniMarshal_PPI_V takes one int argument and returns void, the reverse of the PP_I
			// getters that take no arguments and return int.
			if (cb_aDecodeImageSetLightMode_I == null)
				cb_aDecodeImageSetLightMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeImageSetLightMode_I);
			return cb_aDecodeImageSetLightMode_I;
		}

		static void n_ADecodeImageSetLightMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int goes straight to the managed override. Nothing is returned, so Java learns
			// of any effect only through later calls such as ADecodeImageGetLightMode.
			__this.ADecodeImageSetLightMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for ADecodeImageStreamGetHeight. It follows the same lazy pattern as the
		/// other int getters.
		/// </summary>
		static Delegate cb_aDecodeImageStreamGetHeight;
#pragma warning disable 0169
		static Delegate GetADecodeImageStreamGetHeightHandler ()
		{
			// Builds the PP_I wrapper on first request and stores it in
			// cb_aDecodeImageStreamGetHeight, so later requests return the stored delegate.
			if (cb_aDecodeImageStreamGetHeight == null)
				cb_aDecodeImageStreamGetHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageStreamGetHeight);
			return cb_aDecodeImageStreamGetHeight;
		}
#pragma warning restore 0169
	}
}
