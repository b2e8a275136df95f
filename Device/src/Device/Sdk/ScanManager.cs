/*
 * Exposes the Java class device/sdk/ScanManager to C# through JNI, in both directions. Managed
 * code calls the public virtual methods: each one names its Java method by a "name.signature" id
 * and invokes it on the wrapped Java object through the shared static _members table. Calls from
 * Java into a managed subclass that overrides one of those methods take the reverse path: a
 * Get…Handler builds and caches a delegate in a cb_ field, and that delegate wraps a static n_
 * method, which finds the managed peer and calls the virtual method. A wrapper is obtained from
 * the static Instance property, from the public constructor, or from the protected handle
 * constructor. Strings cross the boundary as JNI local references, converted with JNIEnv.GetString
 * and JNIEnv.NewString.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Device.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']"
	[global::Android.Runtime.Register ("device/sdk/ScanManager", DoNotGenerateAcw=true)]
	public partial class ScanManager : global::Java.Lang.Object {
		/// <summary>
		/// Each cb_ field caches the delegate its Get…Handler creates and stays null until that
		/// handler is first asked for it. Suffixes such as _I, _II, _C, _Z, arrayB or
		/// _Ljava_lang_String_ use JNI type-descriptor letters to tell apart Java overloads and
		/// parameter lists.
		/// </summary>
		static Delegate cb_aDecodeAPIDeinit;
		static Delegate cb_aDecodeAPIGetVersion;
		static Delegate cb_aDecodeAPIInit;
		static Delegate cb_aDecodeEndLaserCalibration;
		static Delegate cb_aDecodeGet1DQuietZoneLevel;
		static Delegate cb_aDecodeGetAPIVersion;
		static Delegate cb_aDecodeGetAdaptiveScanningMode;
		static Delegate cb_aDecodeGetAimOn;
		static Delegate cb_aDecodeGetAimerEnable;
		static Delegate cb_aDecodeGetAimerTimeOut;
		static Delegate cb_aDecodeGetBeepEnable;
		static Delegate cb_aDecodeGetBeepFailFile;
		static Delegate cb_aDecodeGetBeepSuccessFile;
		static Delegate cb_aDecodeGetBidirectionalMode;
		static Delegate cb_aDecodeGetCameraBusy;
		static Delegate cb_aDecodeGetCenterWindowEnable;
		static Delegate cb_aDecodeGetCenterWindowTolerance;
		static Delegate cb_aDecodeGetCharset;
		static Delegate cb_aDecodeGetClockMode24Mhz;
		static Delegate cb_aDecodeGetDecodeDelay;
		static Delegate cb_aDecodeGetDecodeEnable;
		static Delegate cb_aDecodeGetDecodeMode;
		static Delegate cb_aDecodeGetDefaultEnable;
		static Delegate cb_aDecodeGetDriverVersion;
		static Delegate cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_;
		static Delegate cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_;
		static Delegate cb_aDecodeGetFocusType;
		static Delegate cb_aDecodeGetGroupSeparator;
		static Delegate cb_aDecodeGetIllumLevel;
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
		static Delegate cb_aDecodeOemInit;
		static Delegate cb_aDecodeRestore1DSetting;
		static Delegate cb_aDecodeSendArbitraryCommand_arrayB;
		static Delegate cb_aDecodeSet1DQuietZoneLevel_I;
		static Delegate cb_aDecodeSetAdaptiveScanningMode_I;
		static Delegate cb_aDecodeSetAimOn_I;
		static Delegate cb_aDecodeSetAimerEnable_I;
		static Delegate cb_aDecodeSetAimerTimeOut_I;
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
		static Delegate cb_aRegisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_;
		static Delegate cb_aUnregisterDecodeStateCallback_Ldevice_common_DecodeStateCallback_;
		/// <summary>
		/// Holds the binding for the Java class "device/sdk/ScanManager" and the managed type
		/// ScanManager. Every constructor, static and instance invocation in this class resolves
		/// its Java member through this table by an id string, so the class name here must match
		/// the Java class exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("device/sdk/ScanManager", typeof (ScanManager));
		/// <summary>
		/// Returns the JNI handle of the Java class itself, not of any instance. The new modifier
		/// hides the base member of the same name, so code using this type gets this class's
		/// handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base machinery this class's member table instead of the base
		/// one, so inherited operations resolve against device/sdk/ScanManager.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class handle the base class consults, together with ThresholdType, when it has
		/// to tell this binding apart from managed types derived from it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass; both come from _members, so they always
		/// describe the same binding.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without creating one. GetObject uses this when it turns a
		/// raw handle (from Instance or an n_ callback) into a ScanManager. The transfer argument
		/// says whether the wrapper takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected ScanManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/constructor[@name='ScanManager' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ScanManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java no-argument constructor: empty parameter list, V for void.
			const string __id = "()V";
			// A non-zero handle means this managed object is already bound to a Java object, which
			// happens when Java code constructed it first. Returning here stops a second Java
			// object from being created for the same wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type, rather than typeof(ScanManager), lets a managed subclass
			// be created as its own Java class instead of plain device/sdk/ScanManager.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Binds the new Java object's local reference to this wrapper; TransferLocalRef hands
			// ownership of that reference to the wrapper, which releases it when replacing it with
			// its own.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor only after SetHandle, so the managed peer is already
			// attached if the Java constructor calls back into overridden methods.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe ScanManager Instance {
			// Maps the getter to the static Java method getInstance, whose signature takes nothing
			// and returns a device/sdk/ScanManager.
			[Register ("getInstance", "()Ldevice/sdk/ScanManager;", "")]
			get {
				// The id joins the method name and JNI signature with a dot; StaticMethods
				// resolves it as a static method of the class.
				const string __id = "getInstance.()Ldevice/sdk/ScanManager;";
				// No arguments are passed, so the argument pointer is null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetObject reuses the managed wrapper already registered for that Java object if
				// there is one, otherwise it builds one through the protected handle constructor;
				// a null Java result yields null. TransferLocalRef lets the wrapper dispose of the
				// local reference returned by the call.
				return global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Marked obsolete because it serves the deprecated ADecodeAPIDeinit. The handler named in
		/// that method's Register attribute is what the runtime asks for when a managed subclass
		/// overrides the method.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetADecodeAPIDeinitHandler ()
		{
			// The delegate is built on first request and then reused from the field. Its shape
			// matches n_ADecodeAPIDeinit: the JNI environment and this pointers in, nothing out.
			if (cb_aDecodeAPIDeinit == null)
				cb_aDecodeAPIDeinit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeAPIDeinit);
			return cb_aDecodeAPIDeinit;
		}

		/// <summary>
		/// Runs when Java calls aDecodeAPIDeinit on an object whose class is a managed subclass.
		/// </summary>
		[global::System.Obsolete]
		static void n_ADecodeAPIDeinit (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the JNI caller; GetObject only looks
			// up or creates the managed peer for it and must not release it.
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a subclass override runs; without one the base method calls back
			// into Java.
			__this.ADecodeAPIDeinit ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeAPIDeinit' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		[Register ("aDecodeAPIDeinit", "()V", "GetADecodeAPIDeinitHandler")]
		public virtual unsafe void ADecodeAPIDeinit ()
		{
			// Example id: "aDecodeAPIDeinit" + "." + "()V", a method with no parameters returning
			// void.
			const string __id = "aDecodeAPIDeinit.()V";
			// Virtual invocation, so a Java subclass override of aDecodeAPIDeinit is honoured;
			// null means no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Same lazy caching as the other handlers, here for a delegate returning an int.
		/// </summary>
		static Delegate GetADecodeAPIGetVersionHandler ()
		{
			if (cb_aDecodeAPIGetVersion == null)
				cb_aDecodeAPIGetVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeAPIGetVersion);
			return cb_aDecodeAPIGetVersion;
		}

		/// <summary>
		/// The int from the managed method goes back to Java unchanged; no marshalling is needed
		/// for a primitive.
		/// </summary>
		static int n_ADecodeAPIGetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual ADecodeAPIGetVersion, which a subclass may override.
			return __this.ADecodeAPIGetVersion ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeAPIGetVersion' and count(parameter)=0]"
		[Register ("aDecodeAPIGetVersion", "()I", "GetADecodeAPIGetVersionHandler")]
		public virtual unsafe int ADecodeAPIGetVersion ()
		{
			// "()I" means no parameters and an int return, so the int-returning invoke is used
			// below.
			const string __id = "aDecodeAPIGetVersion.()I";
			// The Java int arrives directly as a C# int.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		/// <summary>
		/// Obsolete because aDecodeAPIInit is deprecated; otherwise it follows the same
		/// cache-on-first-use pattern as every handler.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetADecodeAPIInitHandler ()
		{
			if (cb_aDecodeAPIInit == null)
				cb_aDecodeAPIInit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeAPIInit);
			return cb_aDecodeAPIInit;
		}

		/// <summary>
		/// Entry point from Java for the deprecated aDecodeAPIInit.
		/// </summary>
		[global::System.Obsolete]
		static void n_ADecodeAPIInit (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer without taking ownership of the caller's reference.
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeAPIInit ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeAPIInit' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		[Register ("aDecodeAPIInit", "()V", "GetADecodeAPIInitHandler")]
		public virtual unsafe void ADecodeAPIInit ()
		{
			// No parameters and a void result, so the void invoke is used.
			const string __id = "aDecodeAPIInit.()V";
			// Forwards to the Java implementation on this object; any subclass override on the
			// Java side is selected by virtual dispatch.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Handler for aDecodeEndLaserCalibration; the delegate shape is void-returning like the
		/// init and deinit handlers.
		/// </summary>
		static Delegate GetADecodeEndLaserCalibrationHandler ()
		{
			if (cb_aDecodeEndLaserCalibration == null)
				cb_aDecodeEndLaserCalibration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeEndLaserCalibration);
			return cb_aDecodeEndLaserCalibration;
		}

		/// <summary>
		/// Called from Java, then routed to the possibly overridden managed method.
		/// </summary>
		static void n_ADecodeEndLaserCalibration (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeEndLaserCalibration ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeEndLaserCalibration' and count(parameter)=0]"
		[Register ("aDecodeEndLaserCalibration", "()V", "GetADecodeEndLaserCalibrationHandler")]
		public virtual unsafe void ADecodeEndLaserCalibration ()
		{
			// Name plus "()V": no parameters and a void result, as the Register attribute also
			// states.
			const string __id = "aDecodeEndLaserCalibration.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Caches the int-returning delegate for aDecodeGet1DQuietZoneLevel on first use.
		/// </summary>
		static Delegate GetADecodeGet1DQuietZoneLevelHandler ()
		{
			if (cb_aDecodeGet1DQuietZoneLevel == null)
				cb_aDecodeGet1DQuietZoneLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGet1DQuietZoneLevel);
			return cb_aDecodeGet1DQuietZoneLevel;
		}

		/// <summary>
		/// Returns the managed result to Java as-is.
		/// </summary>
		static int n_ADecodeGet1DQuietZoneLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGet1DQuietZoneLevel ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGet1DQuietZoneLevel' and count(parameter)=0]"
		[Register ("aDecodeGet1DQuietZoneLevel", "()I", "GetADecodeGet1DQuietZoneLevelHandler")]
		public virtual unsafe int ADecodeGet1DQuietZoneLevel ()
		{
			// The id must match the Register signature exactly, or the method lookup fails at call
			// time.
			const string __id = "aDecodeGet1DQuietZoneLevel.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		/// <summary>
		/// This delegate returns a pointer-sized value because the Java method returns an object (a
		/// String), not a primitive.
		/// </summary>
		static Delegate GetADecodeGetAPIVersionHandler ()
		{
			if (cb_aDecodeGetAPIVersion == null)
				cb_aDecodeGetAPIVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetAPIVersion);
			return cb_aDecodeGetAPIVersion;
		}

		/// <summary>
		/// The managed string cannot be returned directly: it is turned into a Java string
		/// reference below.
		/// </summary>
		static IntPtr n_ADecodeGetAPIVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a Java string from the managed result and returns its reference to
			// the JNI caller.
			return JNIEnv.NewString (__this.ADecodeGetAPIVersion ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetAPIVersion' and count(parameter)=0]"
		[Register ("aDecodeGetAPIVersion", "()Ljava/lang/String;", "GetADecodeGetAPIVersionHandler")]
		public virtual unsafe string ADecodeGetAPIVersion ()
		{
			// "()Ljava/lang/String;" means no parameters and a java.lang.String result, so the
			// object-returning invoke is used.
			const string __id = "aDecodeGetAPIVersion.()Ljava/lang/String;";
			// The call yields a JNI local reference to the Java string, not managed text.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetString copies the text into a managed string; TransferLocalRef lets it release
			// the local reference, so references do not build up across repeated calls. A null
			// Java string gives null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Int-returning handler for aDecodeGetAdaptiveScanningMode, created at most once per field
		/// value.
		/// </summary>
		static Delegate GetADecodeGetAdaptiveScanningModeHandler ()
		{
			if (cb_aDecodeGetAdaptiveScanningMode == null)
				cb_aDecodeGetAdaptiveScanningMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAdaptiveScanningMode);
			return cb_aDecodeGetAdaptiveScanningMode;
		}

		/// <summary>
		/// Java-to-managed entry point; resolves the peer and forwards the call.
		/// </summary>
		static int n_ADecodeGetAdaptiveScanningMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetAdaptiveScanningMode ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetAdaptiveScanningMode' and count(parameter)=0]"
		[Register ("aDecodeGetAdaptiveScanningMode", "()I", "GetADecodeGetAdaptiveScanningModeHandler")]
		public virtual unsafe int ADecodeGetAdaptiveScanningMode ()
		{
			// The id pairs the method name with "()I", an int result.
			const string __id = "aDecodeGetAdaptiveScanningMode.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		/// <summary>
		/// Obsolete because it serves the deprecated ADecodeGetAimOn.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetADecodeGetAimOnHandler ()
		{
			if (cb_aDecodeGetAimOn == null)
				cb_aDecodeGetAimOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAimOn);
			return cb_aDecodeGetAimOn;
		}

		/// <summary>
		/// Entry point from Java for the deprecated aDecodeGetAimOn; the int passes through
		/// unchanged.
		/// </summary>
		[global::System.Obsolete]
		static int n_ADecodeGetAimOn (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetAimOn ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetAimOn' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		[Register ("aDecodeGetAimOn", "()I", "GetADecodeGetAimOnHandler")]
		public virtual unsafe int ADecodeGetAimOn ()
		{
			// Example id: "aDecodeGetAimOn" + "." + "()I", no parameters returning int.
			const string __id = "aDecodeGetAimOn.()I";
			// Still invokes Java, even though the method is marked deprecated.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		/// <summary>
		/// Caches the delegate that lets Java reach an override of ADecodeGetAimerEnable.
		/// </summary>
		static Delegate GetADecodeGetAimerEnableHandler ()
		{
			if (cb_aDecodeGetAimerEnable == null)
				cb_aDecodeGetAimerEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAimerEnable);
			return cb_aDecodeGetAimerEnable;
		}

		/// <summary>
		/// Resolves the managed peer without owning native__this, then forwards the call.
		/// </summary>
		static int n_ADecodeGetAimerEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetAimerEnable ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetAimerEnable' and count(parameter)=0]"
		[Register ("aDecodeGetAimerEnable", "()I", "GetADecodeGetAimerEnableHandler")]
		public virtual unsafe int ADecodeGetAimerEnable ()
		{
			// A no-argument Java method returning int.
			const string __id = "aDecodeGetAimerEnable.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		/// <summary>
		/// Same lazy delegate creation as the other int getters.
		/// </summary>
		static Delegate GetADecodeGetAimerTimeOutHandler ()
		{
			if (cb_aDecodeGetAimerTimeOut == null)
				cb_aDecodeGetAimerTimeOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAimerTimeOut);
			return cb_aDecodeGetAimerTimeOut;
		}

		/// <summary>
		/// Called from Java when a managed subclass overrides ADecodeGetAimerTimeOut.
		/// </summary>
		static int n_ADecodeGetAimerTimeOut (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetAimerTimeOut ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetAimerTimeOut' and count(parameter)=0]"
		[Register ("aDecodeGetAimerTimeOut", "()I", "GetADecodeGetAimerTimeOutHandler")]
		public virtual unsafe int ADecodeGetAimerTimeOut ()
		{
			// Id for the Java int-returning getter aDecodeGetAimerTimeOut.
			const string __id = "aDecodeGetAimerTimeOut.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		/// <summary>
		/// Creates the delegate only when the field is still null and returns the cached one after
		/// that.
		/// </summary>
		static Delegate GetADecodeGetBeepEnableHandler ()
		{
			if (cb_aDecodeGetBeepEnable == null)
				cb_aDecodeGetBeepEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetBeepEnable);
			return cb_aDecodeGetBeepEnable;
		}

		/// <summary>
		/// Forwards to the virtual managed getter and returns its int to Java.
		/// </summary>
		static int n_ADecodeGetBeepEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetBeepEnable ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetBeepEnable' and count(parameter)=0]"
		[Register ("aDecodeGetBeepEnable", "()I", "GetADecodeGetBeepEnableHandler")]
		public virtual unsafe int ADecodeGetBeepEnable ()
		{
			// "()I": no parameters and an int result.
			const string __id = "aDecodeGetBeepEnable.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		/// <summary>
		/// Object-returning handler, because the Java method yields a String.
		/// </summary>
		static Delegate GetADecodeGetBeepFailFileHandler ()
		{
			if (cb_aDecodeGetBeepFailFile == null)
				cb_aDecodeGetBeepFailFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetBeepFailFile);
			return cb_aDecodeGetBeepFailFile;
		}

		/// <summary>
		/// The managed string result has to become a Java string before it is returned.
		/// </summary>
		static IntPtr n_ADecodeGetBeepFailFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Creates the Java string handed back to the JNI caller.
			return JNIEnv.NewString (__this.ADecodeGetBeepFailFile ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetBeepFailFile' and count(parameter)=0]"
		[Register ("aDecodeGetBeepFailFile", "()Ljava/lang/String;", "GetADecodeGetBeepFailFileHandler")]
		public virtual unsafe string ADecodeGetBeepFailFile ()
		{
			// A no-argument method returning java.lang.String.
			const string __id = "aDecodeGetBeepFailFile.()Ljava/lang/String;";
			// The result is a local reference that the next line converts and releases.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Copies the text into managed memory and drops the local reference; a null Java
			// result becomes null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same object-returning delegate shape as the beep-fail handler.
		/// </summary>
		static Delegate GetADecodeGetBeepSuccessFileHandler ()
		{
			if (cb_aDecodeGetBeepSuccessFile == null)
				cb_aDecodeGetBeepSuccessFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetBeepSuccessFile);
			return cb_aDecodeGetBeepSuccessFile;
		}

		/// <summary>
		/// Entry point for Java calls that reach a managed override.
		/// </summary>
		static IntPtr n_ADecodeGetBeepSuccessFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a Java string reference for the caller.
			return JNIEnv.NewString (__this.ADecodeGetBeepSuccessFile ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetBeepSuccessFile' and count(parameter)=0]"
		[Register ("aDecodeGetBeepSuccessFile", "()Ljava/lang/String;", "GetADecodeGetBeepSuccessFileHandler")]
		public virtual unsafe string ADecodeGetBeepSuccessFile ()
		{
			// Id for a String-returning method with no parameters.
			const string __id = "aDecodeGetBeepSuccessFile.()Ljava/lang/String;";
			// Invoked virtually, so a Java override of aDecodeGetBeepSuccessFile is used when
			// present.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Releases the local reference after copying the text out of it.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Int-returning handler for aDecodeGetBidirectionalMode.
		/// </summary>
		static Delegate GetADecodeGetBidirectionalModeHandler ()
		{
			if (cb_aDecodeGetBidirectionalMode == null)
				cb_aDecodeGetBidirectionalMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetBidirectionalMode);
			return cb_aDecodeGetBidirectionalMode;
		}

		/// <summary>
		/// Passes the managed int result straight back to Java.
		/// </summary>
		static int n_ADecodeGetBidirectionalMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetBidirectionalMode ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetBidirectionalMode' and count(parameter)=0]"
		[Register ("aDecodeGetBidirectionalMode", "()I", "GetADecodeGetBidirectionalModeHandler")]
		public virtual unsafe int ADecodeGetBidirectionalMode ()
		{
			// The signature "()I" selects the int-returning invoke below.
			const string __id = "aDecodeGetBidirectionalMode.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		/// <summary>
		/// Unlike the int getters, this delegate returns a boolean, matching the Z in the Java
		/// signature.
		/// </summary>
		static Delegate GetADecodeGetCameraBusyHandler ()
		{
			if (cb_aDecodeGetCameraBusy == null)
				cb_aDecodeGetCameraBusy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeGetCameraBusy);
			return cb_aDecodeGetCameraBusy;
		}

		/// <summary>
		/// The managed bool goes back across JNI as the Java boolean result.
		/// </summary>
		static bool n_ADecodeGetCameraBusy (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so an override of ADecodeGetCameraBusy in a managed subclass runs.
			return __this.ADecodeGetCameraBusy ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetCameraBusy' and count(parameter)=0]"
		[Register ("aDecodeGetCameraBusy", "()Z", "GetADecodeGetCameraBusyHandler")]
		public virtual unsafe bool ADecodeGetCameraBusy ()
		{
			// "()Z": no parameters and a Java boolean result.
			const string __id = "aDecodeGetCameraBusy.()Z";
			// The boolean-returning invoke gives the Java boolean as a C# bool.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// Caches the int-returning delegate for aDecodeGetCenterWindowEnable on its first request.
		/// </summary>
		static Delegate GetADecodeGetCenterWindowEnableHandler ()
		{
			if (cb_aDecodeGetCenterWindowEnable == null)
				cb_aDecodeGetCenterWindowEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetCenterWindowEnable);
			return cb_aDecodeGetCenterWindowEnable;
		}

		/// <summary>
		/// Resolves the peer from native__this without owning that reference.
		/// </summary>
		static int n_ADecodeGetCenterWindowEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeGetCenterWindowEnable ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeGetCenterWindowEnable' and count(parameter)=0]"
		[Register ("aDecodeGetCenterWindowEnable", "()I", "GetADecodeGetCenterWindowEnableHandler")]
		public virtual unsafe int ADecodeGetCenterWindowEnable ()
		{
			// The id and the Register attribute carry the same name and signature; both must stay
			// in step with the Java method.
			const string __id = "aDecodeGetCenterWindowEnable.()I";
			// Returns the Java int result directly; null again means no arguments.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

	}
}
