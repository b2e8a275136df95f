/*
 * Connects a Java scanner-service binder to managed code in both directions. Java reaches managed
 * code through the static handler getters and n_ methods of ScannerServiceStub. Each getter lazily
 * wraps its n_ method in a JNI delegate. Each n_ method finds the managed ScannerServiceStub
 * behind the Java reference and forwards the call, converting strings, arrays and callback objects
 * on the way. The nested Proxy class goes the other way, calling Java methods by name and JNI
 * signature through the shared _members table. Both sides keep their delegates in static fields
 * that start null and are filled on first request.
 */
using Android.OS;
using Android.Runtime;
using Java.Interop;
using System;

namespace Device.Common
{
	/// <summary>
	/// <para> Handle scanner operation </para>
	/// </summary>
	/// <java-name>device/common/IScannerService$Stub</java-name>
	public abstract partial class ScannerServiceStub : global::Android.OS.Binder, global::Device.Common.IScannerService
	{
#pragma warning disable 0169
		static Delegate GetADecodeSymGetMinMaxEnable_IHandler ()
		{
			if (cb_aDecodeSymGetMinMaxEnable_I == null)
				cb_aDecodeSymGetMinMaxEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetMinMaxEnable_I);
			return cb_aDecodeSymGetMinMaxEnable_I;
		}

		/// <summary>
		/// Resolves the managed ScannerServiceStub that backs native__this, forwards p0 unchanged
		/// and returns its int result as is. DoNotTransfer leaves the JNI reference owned by the
		/// caller, so resolving the peer does not release it.
		/// </summary>
		static int n_ADecodeSymGetMinMaxEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetMinMaxEnable (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Uses the same lazy caching as the other getters. The trailing L in _JniMarshal_PPI_L
		/// marks an object result, because the name goes back to Java as a JNI string handle rather
		/// than a primitive.
		/// </summary>
		static Delegate GetADecodeSymGetName_IHandler ()
		{
			if (cb_aDecodeSymGetName_I == null)
				cb_aDecodeSymGetName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_ADecodeSymGetName_I);
			return cb_aDecodeSymGetName_I;
		}

		/// <summary>
		/// Turns the managed string from ADecodeSymGetName into a new Java string with
		/// JNIEnv.NewString, and that handle is what Java receives.
		/// </summary>
		static IntPtr n_ADecodeSymGetName_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetName (p0));
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Getter for the range-maximum callback, with the same int-in, int-out shape as the
		/// min/max-enable handler.
		/// </summary>
		static Delegate GetADecodeSymGetRangeMax_IHandler ()
		{
			if (cb_aDecodeSymGetRangeMax_I == null)
				cb_aDecodeSymGetRangeMax_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetRangeMax_I);
			return cb_aDecodeSymGetRangeMax_I;
		}

		/// <summary>
		/// Forwards the int argument to ADecodeSymGetRangeMax on the managed peer and returns its
		/// int unchanged.
		/// </summary>
		static int n_ADecodeSymGetRangeMax_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetRangeMax (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Getter for the range-minimum callback, cached the same way.
		/// </summary>
		static Delegate GetADecodeSymGetRangeMin_IHandler ()
		{
			if (cb_aDecodeSymGetRangeMin_I == null)
				cb_aDecodeSymGetRangeMin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetRangeMin_I);
			return cb_aDecodeSymGetRangeMin_I;
		}

		/// <summary>
		/// Mirror of the range-maximum forwarder, calling ADecodeSymGetRangeMin instead.
		/// </summary>
		static int n_ADecodeSymGetRangeMin_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetRangeMin (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Getter for the redundancy-read callback, which takes an int argument and returns an int
		/// result.
		/// </summary>
		static Delegate GetADecodeSymGetRedundancy_IHandler ()
		{
			if (cb_aDecodeSymGetRedundancy_I == null)
				cb_aDecodeSymGetRedundancy_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetRedundancy_I);
			return cb_aDecodeSymGetRedundancy_I;
		}

		/// <summary>
		/// Passes p0 through as is, so any range rule for it belongs to the ADecodeSymGetRedundancy
		/// implementation.
		/// </summary>
		static int n_ADecodeSymGetRedundancy_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetRedundancy (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The trailing C in _JniMarshal_PPI_C returns a Java char. That is a 16-bit UTF-16 unit
		/// matching a C# char, so no conversion step is needed.
		/// </summary>
		static Delegate GetADecodeSymGetSymId_IHandler ()
		{
			if (cb_aDecodeSymGetSymId_I == null)
				cb_aDecodeSymGetSymId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_C) n_ADecodeSymGetSymId_I);
			return cb_aDecodeSymGetSymId_I;
		}

		/// <summary>
		/// Returns the char from ADecodeSymGetSymId straight to Java.
		/// </summary>
		static char n_ADecodeSymGetSymId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymGetSymId (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Setter shape: _JniMarshal_PPII_V takes env, this and two ints and returns nothing (V),
		/// which is why n_ADecodeSymSetEnable_II is void.
		/// </summary>
		static Delegate GetADecodeSymSetEnable_IIHandler ()
		{
			if (cb_aDecodeSymSetEnable_II == null)
				cb_aDecodeSymSetEnable_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSymSetEnable_II);
			return cb_aDecodeSymSetEnable_II;
		}

		/// <summary>
		/// Forwards both ints in their original order; p0 and p1 are neither swapped nor checked at
		/// this layer.
		/// </summary>
		static void n_ADecodeSymSetEnable_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymSetEnable (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Three-int void shape (PPIII_V), for a setter that takes one more int than the others.
		/// </summary>
		static Delegate GetADecodeSymSetLocalPropEnable_IIIHandler ()
		{
			if (cb_aDecodeSymSetLocalPropEnable_III == null)
				cb_aDecodeSymSetLocalPropEnable_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_V) n_ADecodeSymSetLocalPropEnable_III);
			return cb_aDecodeSymSetLocalPropEnable_III;
		}

		/// <summary>
		/// Passes p0, p1 and p2 through in order to ADecodeSymSetLocalPropEnable.
		/// </summary>
		static void n_ADecodeSymSetLocalPropEnable_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymSetLocalPropEnable (p0, p1, p2);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Getter for the maximum setter, which takes two ints and returns nothing.
		/// </summary>
		static Delegate GetADecodeSymSetMax_IIHandler ()
		{
			if (cb_aDecodeSymSetMax_II == null)
				cb_aDecodeSymSetMax_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSymSetMax_II);
			return cb_aDecodeSymSetMax_II;
		}

		/// <summary>
		/// Forwards both ints to ADecodeSymSetMax; no comparison with a minimum happens at this
		/// layer.
		/// </summary>
		static void n_ADecodeSymSetMax_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymSetMax (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Getter for the minimum setter, cached like its maximum counterpart.
		/// </summary>
		static Delegate GetADecodeSymSetMin_IIHandler ()
		{
			if (cb_aDecodeSymSetMin_II == null)
				cb_aDecodeSymSetMin_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSymSetMin_II);
			return cb_aDecodeSymSetMin_II;
		}

		/// <summary>
		/// Forwards both ints to ADecodeSymSetMin unchanged.
		/// </summary>
		static void n_ADecodeSymSetMin_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymSetMin (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Getter for the redundancy setter, with the same two-int void shape.
		/// </summary>
		static Delegate GetADecodeSymSetRedundancy_IIHandler ()
		{
			if (cb_aDecodeSymSetRedundancy_II == null)
				cb_aDecodeSymSetRedundancy_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSymSetRedundancy_II);
			return cb_aDecodeSymSetRedundancy_II;
		}

		/// <summary>
		/// Forwards the two ints to ADecodeSymSetRedundancy.
		/// </summary>
		static void n_ADecodeSymSetRedundancy_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymSetRedundancy (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The PPIC_V shape takes an int and a char and returns nothing.
		/// </summary>
		static Delegate GetADecodeSymSetSymId_ICHandler ()
		{
			if (cb_aDecodeSymSetSymId_IC == null)
				cb_aDecodeSymSetSymId_IC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIC_V) n_ADecodeSymSetSymId_IC);
			return cb_aDecodeSymSetSymId_IC;
		}

		/// <summary>
		/// The Java char arrives as a C# char and goes to ADecodeSymSetSymId without conversion.
		/// </summary>
		static void n_ADecodeSymSetSymId_IC (IntPtr jnienv, IntPtr native__this, int p0, char p1)
		{
			global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeSymSetSymId (p0, p1);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_V takes one object handle, here a reference to a Java byte[], and
		/// returns nothing.
		/// </summary>
		static Delegate GetADecodeWriteBeepFile_arrayBHandler ()
		{
			if (cb_aDecodeWriteBeepFile_arrayB == null)
				cb_aDecodeWriteBeepFile_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeWriteBeepFile_arrayB);
			return cb_aDecodeWriteBeepFile_arrayB;
		}

		/// <summary>
		/// Array arguments need a round trip. The Java array is copied into a managed byte[] before
		/// the call and copied back afterwards, so bytes the implementation writes reach the Java
		/// caller's array.
		/// </summary>
		static void n_ADecodeWriteBeepFile_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a managed copy of the Java array, while DoNotTransfer keeps the
			// array handle owned by Java.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.ADecodeWriteBeepFile (p0);
			// The copy-back runs only when a managed array exists, so nothing is written back when
			// there is none.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Same PPL shape, but the trailing Z marks a boolean result, matching the bool that
		/// registration returns.
		/// </summary>
		static Delegate GetARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler ()
		{
			if (cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == null)
				cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_);
			return cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		}

		/// <summary>
		/// Resolves both the stub and the callback argument to managed objects, then returns the
		/// bool from ARegisterDecodeStateCallback unchanged.
		/// </summary>
		static bool n_ARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java callback reference as an IDecodeStateCallback without taking
			// ownership of its JNI handle.
			global::Device.Common.IDecodeStateCallback p0 = global::Java.Lang.Object.GetObject<global::Device.Common.IDecodeStateCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ARegisterDecodeStateCallback (p0);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Getter for the unregister callback, cached like the register one.
		/// </summary>
		static Delegate GetAUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler ()
		{
			if (cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == null)
				cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_);
			return cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
		}

		/// <summary>
		/// Symmetric to the register forwarder. What happens for a callback that was never
		/// registered is decided by AUnregisterDecodeStateCallback, whose bool is returned as is.
		/// </summary>
		static bool n_AUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Device.Common.IDecodeStateCallback p0 = global::Java.Lang.Object.GetObject<global::Device.Common.IDecodeStateCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AUnregisterDecodeStateCallback (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds the Java class device/common/IScannerService$Stub to this managed type; the __id
		/// strings below are resolved to Java methods through this object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("device/common/IScannerService$Stub", typeof (global::Device.Common.ScannerServiceStub));

		/// <summary>
		/// <para> Handle scanner operation </para>
		/// </summary>
		/// <java-name>device/common/IScannerService$Stub$Proxy</java-name>
		[global::Android.Runtime.Register ("device/common/IScannerService$Stub$Proxy", DoNotGenerateAcw=true)]
		public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IScannerService
		{
			static Delegate cb_aDecodeGetIllumOn;
			static Delegate cb_aDecodeGetImagerPower;
			static Delegate cb_aDecodeGetIntercharacterGapSize;
			static Delegate cb_aDecodeGetInverse1DMode;
			static Delegate cb_aDecodeGetLaserFocusEnable;
			static Delegate cb_aDecodeGetLastError;
			static Delegate cb_aDecodeGetLedEnable;
			static Delegate cb_aDecodeGetLinearSecurityLevel;
			static Delegate cb_aDecodeGetModuleName;
			static Delegate cb_aDecodeGetModuleType;
			static Delegate cb_aDecodeGetModuleVersion;
			static Delegate cb_aDecodeGetMultiScanNumber;
			static Delegate cb_aDecodeGetMultiScanSeparator;
			static Delegate cb_aDecodeGetMultipleConfirm;
			static Delegate cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_;
			static Delegate cb_aDecodeGetPSOCVersion;
			static Delegate cb_aDecodeGetParameter_I;
			static Delegate cb_aDecodeGetParameterEx_arrayIarrayI;
			static Delegate cb_aDecodeGetPhoneDisplayMode;
			static Delegate cb_aDecodeGetPostfix;
			static Delegate cb_aDecodeGetPostfixEnable;
			static Delegate cb_aDecodeGetPowerSaveMode;
			static Delegate cb_aDecodeGetPowerSaveTimeOut;
			static Delegate cb_aDecodeGetPrefix;
			static Delegate cb_aDecodeGetPrefixEnable;
			static Delegate cb_aDecodeGetRedundancyLevel;
			static Delegate cb_aDecodeGetResult_Ldevice_common_DecodeResult_;
			static Delegate cb_aDecodeGetResultAimIdEnable;
			static Delegate cb_aDecodeGetResultSymIdEnable;
			static Delegate cb_aDecodeGetResultType;
			static Delegate cb_aDecodeGetSameReadDataValidation;
			static Delegate cb_aDecodeGetScanAngle;
			static Delegate cb_aDecodeGetScanImageMode;
			static Delegate cb_aDecodeGetSecurityLevel;
			static Delegate cb_aDecodeGetSerialNumber;
			static Delegate cb_aDecodeGetSupport2D;
			static Delegate cb_aDecodeGetTerminator;
			static Delegate cb_aDecodeGetTriggerEnable;
			static Delegate cb_aDecodeGetTriggerInterval;
			static Delegate cb_aDecodeGetTriggerMode;
			static Delegate cb_aDecodeGetTriggerTimeout;
			static Delegate cb_aDecodeGetVibratorEnable;
			static Delegate cb_aDecodeGetVibratorFailInterval;
			static Delegate cb_aDecodeGetVibratorSuccessInterval;
			static Delegate cb_aDecodeImageCapture_arrayB;
			static Delegate cb_aDecodeImageCaptureGetHeight;
			static Delegate cb_aDecodeImageCaptureGetWidth;
			static Delegate cb_aDecodeImageGetLightMode;
			static Delegate cb_aDecodeImageSetLightMode_I;
			static Delegate cb_aDecodeImageStreamGetHeight;
			static Delegate cb_aDecodeImageStreamGetWidth;
			static Delegate cb_aDecodeImageStreamInit;
			static Delegate cb_aDecodeImageStreamRead_arrayB;
			static Delegate cb_aDecodeImageStreamStart;
			static Delegate cb_aDecodeImageStreamStop;
			static Delegate cb_aDecodeImageTestMode_Z;
			static Delegate cb_aDecodeNotifyState_I;
			static Delegate cb_aDecodeOemInit;
			static Delegate cb_aDecodeOpenBeepFile_Ljava_lang_String_;
			static Delegate cb_aDecodeRestore1DSetting;
			static Delegate cb_aDecodeSendArbitraryCommand_arrayB;
			static Delegate cb_aDecodeSet1DQuietZoneLevel_I;
			static Delegate cb_aDecodeSetAdaptiveScanningMode_I;
			static Delegate cb_aDecodeSetAimOn_I;
			static Delegate cb_aDecodeSetAimerEnable_I;
			static Delegate cb_aDecodeSetAimerTimeOut_I;
			static Delegate cb_aDecodeSetBatteryTestMode_I;
			static Delegate cb_aDecodeSetBeepEnable_I;
			static Delegate cb_aDecodeSetBeepFailFile_Ljava_lang_String_;
			static Delegate cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_;
			static Delegate cb_aDecodeSetBidirectionalMode_I;
			static Delegate cb_aDecodeSetCenterWindowEnable_I;
			static Delegate cb_aDecodeSetCenterWindowTolerance_I;
			static Delegate cb_aDecodeSetCharset_Ljava_lang_String_;
			static Delegate cb_aDecodeSetClockMode24Mhz_I;
			static Delegate cb_aDecodeSetDecodeDelay_I;
			static Delegate cb_aDecodeSetDecodeEnable_I;
			static Delegate cb_aDecodeSetDecodeEnableEx_II;
			static Delegate cb_aDecodeSetDecodeMode_I;
			static Delegate cb_aDecodeSetDefaultAll;
			static Delegate cb_aDecodeSetDefaultEnable_I;
			static Delegate cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_;
			static Delegate cb_aDecodeSetGroupSeparator_I;
			static Delegate cb_aDecodeSetIllumLevel_I;
			static Delegate cb_aDecodeSetIllumOn_I;
			static Delegate cb_aDecodeSetImagerPower_I;
			static Delegate cb_aDecodeSetIntercharacterGapSize_I;
			static Delegate cb_aDecodeSetInverse1DMode_I;
			static Delegate cb_aDecodeSetLaserFocusEnable_I;
			static Delegate cb_aDecodeSetLedEnable_I;
			static Delegate cb_aDecodeSetLinearSecurityLevel_I;
			static Delegate cb_aDecodeSetMultiScanNumber_I;
			static Delegate cb_aDecodeSetMultiScanSeparator_C;
			static Delegate cb_aDecodeSetMultipleConfirm_I;
			static Delegate cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_;
			static Delegate cb_aDecodeSetParameter_II;
			static Delegate cb_aDecodeSetParameterEx_IarrayIarrayI;
			static Delegate cb_aDecodeSetPhoneDisplayMode_I;
			static Delegate cb_aDecodeSetPostfix_Ljava_lang_String_;
			static Delegate cb_aDecodeSetPostfixEnable_I;
			static Delegate cb_aDecodeSetPowerSaveMode_I;
			static Delegate cb_aDecodeSetPowerSaveTimeOut_I;
			static Delegate cb_aDecodeSetPrefix_Ljava_lang_String_;
			static Delegate cb_aDecodeSetPrefixEnable_I;
			static Delegate cb_aDecodeSetRedundancyLevel_I;
			static Delegate cb_aDecodeSetResultAimIdEnable_I;
			static Delegate cb_aDecodeSetResultSymIdEnable_I;
			static Delegate cb_aDecodeSetResultType_I;
			static Delegate cb_aDecodeSetSameReadDataValidation_I;
			static Delegate cb_aDecodeSetScanAngle_I;
			static Delegate cb_aDecodeSetScanImageMode_I;
			static Delegate cb_aDecodeSetSecurityLevel_I;
			static Delegate cb_aDecodeSetTerminator_I;
			static Delegate cb_aDecodeSetTriggerEnable_I;
			static Delegate cb_aDecodeSetTriggerInterval_I;
			static Delegate cb_aDecodeSetTriggerMode_I;
			static Delegate cb_aDecodeSetTriggerOn_I;
			static Delegate cb_aDecodeSetTriggerTimeout_I;
			static Delegate cb_aDecodeSetVibratorEnable_I;
			static Delegate cb_aDecodeSetVibratorFailInterval_I;
			static Delegate cb_aDecodeSetVibratorSuccessInterval_I;
			static Delegate cb_aDecodeStartLaserCalibration;
			static Delegate cb_aDecodeSwitchPower_I;
			static Delegate cb_aDecodeSymGetDefaultMax_I;
			static Delegate cb_aDecodeSymGetDefaultMin_I;
			static Delegate cb_aDecodeSymGetEnable_I;
			static Delegate cb_aDecodeSymGetLocalPropChain_II;
			static Delegate cb_aDecodeSymGetLocalPropCount_I;
			static Delegate cb_aDecodeSymGetLocalPropEnable_II;
			static Delegate cb_aDecodeSymGetLocalPropName_II;
			static Delegate cb_aDecodeSymGetMax_I;
			static Delegate cb_aDecodeSymGetMin_I;
			static Delegate cb_aDecodeSymGetMinMaxEnable_I;
			static Delegate cb_aDecodeSymGetName_I;
			static Delegate cb_aDecodeSymGetRangeMax_I;
			static Delegate cb_aDecodeSymGetRangeMin_I;
			static Delegate cb_aDecodeSymGetRedundancy_I;
			static Delegate cb_aDecodeSymGetSymId_I;
			static Delegate cb_aDecodeSymSetEnable_II;
			static Delegate cb_aDecodeSymSetLocalPropEnable_III;
			static Delegate cb_aDecodeSymSetMax_II;
			static Delegate cb_aDecodeSymSetMin_II;
			static Delegate cb_aDecodeSymSetRedundancy_II;
			static Delegate cb_aDecodeSymSetSymId_IC;
			static Delegate cb_aDecodeWriteBeepFile_arrayB;
			static Delegate cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
			static Delegate cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
			/// <summary>
			/// Slot for the delegate of asBinder, the Android IInterface method that returns the
			/// underlying binder.
			/// </summary>
			static Delegate cb_asBinder;

			/// <summary>
			/// class_ref, JniPeerMembers, ThresholdClass and ThresholdType all read the outer
			/// class's _members. As a result the proxy resolves its Java class and methods against
			/// IScannerService$Stub rather than a class of its own.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType give the Java class handle and the managed type
			/// that the Java.Lang.Object base uses for this peer.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object reference; transfer tells the base class whether this
			/// wrapper now owns that reference and must release it.
			/// </summary>
			protected Proxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static Delegate cb_getInterfaceDescriptor;
			/// <summary>
			/// Java-to-managed entry for getInterfaceDescriptor: resolves the Proxy peer and
			/// returns its descriptor as a new Java string.
			/// </summary>
			static IntPtr n_GetInterfaceDescriptor (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).InterfaceDescriptor);
			}

#pragma warning disable 0169
			/// <summary>
			/// Lazily creates and caches the PP_L delegate (no arguments, object result) for
			/// n_GetInterfaceDescriptor.
			/// </summary>
			static Delegate GetGetInterfaceDescriptorHandler ()
			{
				if (cb_getInterfaceDescriptor == null)
					cb_getInterfaceDescriptor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInterfaceDescriptor);
				return cb_getInterfaceDescriptor;
			}
#pragma warning restore 0169

			/// <summary>
			/// Register ties getInterfaceDescriptor and its signature to
			/// GetGetInterfaceDescriptorHandler, so the runtime can find the handler by that name.
			/// </summary>
			public virtual unsafe string InterfaceDescriptor {
				[Register ("getInterfaceDescriptor", "()Ljava/lang/String;", "GetGetInterfaceDescriptorHandler")]
				get {
					// The id joins the Java method name and its JNI descriptor with a dot;
					// "()Ljava/lang/String;" means no arguments and a String result.
					const string __id = "getInterfaceDescriptor.()Ljava/lang/String;";
					try {
						// The argument list is null because the method takes no parameters, and
						// the result comes back as a local JNI reference.
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// TransferLocalRef hands that local reference to GetString, which converts
						// it to a managed string and releases it, so no local reference is left
						// behind.
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cache for the PP_V delegate (no arguments, no result) of ADecodeAPIDeinit.
			/// </summary>
			static Delegate cb_aDecodeAPIDeinit;
#pragma warning disable 0169
			static Delegate GetADecodeAPIDeinitHandler ()
			{
				if (cb_aDecodeAPIDeinit == null)
					cb_aDecodeAPIDeinit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeAPIDeinit);
				return cb_aDecodeAPIDeinit;
			}

			/// <summary>
			/// Resolves the Proxy peer and calls ADecodeAPIDeinit. Because that method is virtual,
			/// a managed override runs in place of the Java call when the peer's type provides one.
			/// </summary>
			static void n_ADecodeAPIDeinit (IntPtr jnienv, IntPtr native__this)
			{
				global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeAPIDeinit ();
			}
#pragma warning restore 0169

			/// <summary>
			/// "()V" is the JNI descriptor for a method with no arguments that returns void.
			/// </summary>
			[global::Android.Runtime.Register ("aDecodeAPIDeinit", "()V", "GetADecodeAPIDeinitHandler")]
			public virtual unsafe void ADecodeAPIDeinit ()
			{
				const string __id = "aDecodeAPIDeinit.()V";
				try {
					// Calls the Java aDecodeAPIDeinit on this object through the method resolved
					// from __id.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Cache for the PP_I delegate of ADecodeAPIGetVersion, which takes no arguments and
			/// returns an int.
			/// </summary>
			static Delegate cb_aDecodeAPIGetVersion;
#pragma warning disable 0169
			static Delegate GetADecodeAPIGetVersionHandler ()
			{
				if (cb_aDecodeAPIGetVersion == null)
					cb_aDecodeAPIGetVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeAPIGetVersion);
				return cb_aDecodeAPIGetVersion;
			}

			/// <summary>
			/// Forwards to the peer's ADecodeAPIGetVersion and returns its int to Java.
			/// </summary>
			static int n_ADecodeAPIGetVersion (IntPtr jnienv, IntPtr native__this)
			{
				return global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeAPIGetVersion ();
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("aDecodeAPIGetVersion", "()I", "GetADecodeAPIGetVersionHandler")]
			public virtual unsafe int ADecodeAPIGetVersion ()
			{
				const string __id = "aDecodeAPIGetVersion.()I";
				try {
					// The int comes back from Java directly, so there is no reference to release.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			/// <summary>
			/// Cache for the no-argument, void delegate of ADecodeAPIInit.
			/// </summary>
			static Delegate cb_aDecodeAPIInit;
#pragma warning disable 0169
			static Delegate GetADecodeAPIInitHandler ()
			{
				if (cb_aDecodeAPIInit == null)
					cb_aDecodeAPIInit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeAPIInit);
				return cb_aDecodeAPIInit;
			}

			/// <summary>
			/// Resolves the peer and runs ADecodeAPIInit.
			/// </summary>
			static void n_ADecodeAPIInit (IntPtr jnienv, IntPtr native__this)
			{
				global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeAPIInit ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Same "()V" shape as deinit; nothing at this layer tracks whether init has already
			/// run.
			/// </summary>
			[global::Android.Runtime.Register ("aDecodeAPIInit", "()V", "GetADecodeAPIInitHandler")]
			public virtual unsafe void ADecodeAPIInit ()
			{
				const string __id = "aDecodeAPIInit.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Cache for the no-argument, void delegate of ADecodeCloseBeepFile.
			/// </summary>
			static Delegate cb_aDecodeCloseBeepFile;
#pragma warning disable 0169
			static Delegate GetADecodeCloseBeepFileHandler ()
			{
				if (cb_aDecodeCloseBeepFile == null)
					cb_aDecodeCloseBeepFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeCloseBeepFile);
				return cb_aDecodeCloseBeepFile;
			}

			/// <summary>
			/// Resolves the peer and runs ADecodeCloseBeepFile.
			/// </summary>
			static void n_ADecodeCloseBeepFile (IntPtr jnienv, IntPtr native__this)
			{
				global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeCloseBeepFile ();
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("aDecodeCloseBeepFile", "()V", "GetADecodeCloseBeepFileHandler")]
			public virtual unsafe void ADecodeCloseBeepFile ()
			{
				const string __id = "aDecodeCloseBeepFile.()V";
				try {
					// Invokes the Java aDecodeCloseBeepFile with no arguments; nothing here checks
					// that a beep file was opened first.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
		}
	}
}
