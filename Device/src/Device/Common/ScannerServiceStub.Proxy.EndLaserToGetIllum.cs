/*
 * Lets C# code call the Java methods of a scanner service's binder proxy, and lets Java call back
 * into managed overrides of those same methods. Each Java method gets four members that work
 * together: a static delegate cache, a handler that fills that cache lazily, a static native
 * callback, and a public virtual method. A C# call goes through the virtual method, which invokes
 * the Java method by name and JNI signature through _members. A Java call into the object goes
 * through the registered callback, which finds the managed peer and calls the virtual method. The
 * runtime reaches each handler by the name given in the matching Register attribute, so that
 * handler must exist and keep that exact name.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Device.Common {

	[Register ("device/common/IScannerService$Stub", DoNotGenerateAcw=true)]
	public abstract partial class ScannerServiceStub : global::Android.OS.Binder, global::Device.Common.IScannerService {
		[Register ("device/common/IScannerService$Stub$Proxy", DoNotGenerateAcw=true)]
		public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IScannerService {
			/// <summary>
			/// Holds the callback delegate for aDecodeEndLaserCalibration. It stays null until the
			/// handler first runs, and because it is static, all Proxy instances share it.
			/// </summary>
			static Delegate cb_aDecodeEndLaserCalibration;
#pragma warning disable 0169
			/// <summary>
			/// The third Register argument on ADecodeEndLaserCalibration names this method, so the
			/// runtime calls it by name when it binds the Java method to managed code. It builds
			/// the wrapper on the first call and returns the same delegate on every later call.
			/// </summary>
			static Delegate GetADecodeEndLaserCalibrationHandler ()
			{
				// JNINativeWrapper.CreateDelegate adds the runtime's exception handling around
				// n_ADecodeEndLaserCalibration, so an exception thrown by a managed override is
				// caught at the JNI boundary instead of unwinding through native frames.
				if (cb_aDecodeEndLaserCalibration == null)
					cb_aDecodeEndLaserCalibration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeEndLaserCalibration);
				return cb_aDecodeEndLaserCalibration;
			}

			/// <summary>
			/// Java enters managed code through the registered delegate at this point. jnienv is
			/// the calling thread's JNI environment, and native__this is a reference to the Java
			/// object whose method was invoked.
			/// </summary>
			static void n_ADecodeEndLaserCalibration (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer finds or creates the managed peer without taking ownership of
				// native__this. That reference belongs to the JNI call frame, and the VM releases
				// it when the call returns.
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Dispatching through the virtual method runs a subclass override if one exists.
				// The base implementation forwards back to the Java method.
				__this.ADecodeEndLaserCalibration ();
			}
#pragma warning restore 0169

			[Register ("aDecodeEndLaserCalibration", "()V", "GetADecodeEndLaserCalibrationHandler")]
			public virtual unsafe void ADecodeEndLaserCalibration ()
			{
				// The id is the Java method name, a dot, then its JNI signature. "()V" means no
				// parameters and a void return. _members resolves the method by this string, so a
				// mismatch with the Java declaration makes the lookup fail at call time.
				const string __id = "aDecodeEndLaserCalibration.()V";
				try {
					// The argument pointer is null because the signature declares no parameters.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeForceChangeScanner, which takes one int and
			/// returns a boolean.
			/// </summary>
			static Delegate cb_aDecodeForceChangeScanner_I;
#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPI_Z has to match the n_ method's parameters exactly: two pointers, an
			/// int, and a bool result. If it does not match, the method-group cast inside
			/// CreateDelegate does not compile.
			/// </summary>
			static Delegate GetADecodeForceChangeScanner_IHandler ()
			{
				if (cb_aDecodeForceChangeScanner_I == null)
					cb_aDecodeForceChangeScanner_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_ADecodeForceChangeScanner_I);
				return cb_aDecodeForceChangeScanner_I;
			}

			/// <summary>
			/// p0 arrives as a plain JNI int, so it needs no peer lookup. The bool result goes back
			/// to Java as its boolean return value.
			/// </summary>
			static bool n_ADecodeForceChangeScanner_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeForceChangeScanner (p0);
			}
#pragma warning restore 0169

			[Register ("aDecodeForceChangeScanner", "(I)Z", "GetADecodeForceChangeScanner_IHandler")]
			public virtual unsafe bool ADecodeForceChangeScanner (int p0)
			{
				// "(I)Z" means one int parameter and a boolean return. For example,
				// ADecodeForceChangeScanner(2) puts 2 in the single argument slot and returns
				// whatever true or false the Java method gives back.
				const string __id = "aDecodeForceChangeScanner.(I)Z";
				try {
					// stackalloc places the one-slot argument array on the stack, so nothing has
					// to be freed and the array is gone when the method returns. The method is
					// marked unsafe so that it can hold this pointer.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// JNI reads arguments by position, so the number and order of slots must
					// follow the parameter list in the signature.
					__args [0] = new JniArgumentValue (p0);
					// The Boolean invoke variant has to match the Z return in the signature. Any
					// other variant would read the result with the wrong type.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGet1DQuietZoneLevel, a parameterless Java
			/// method that returns an int.
			/// </summary>
			static Delegate cb_aDecodeGet1DQuietZoneLevel;
#pragma warning disable 0169
			static Delegate GetADecodeGet1DQuietZoneLevelHandler ()
			{
				if (cb_aDecodeGet1DQuietZoneLevel == null)
					cb_aDecodeGet1DQuietZoneLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGet1DQuietZoneLevel);
				return cb_aDecodeGet1DQuietZoneLevel;
			}

			/// <summary>
			/// The int result goes back to Java unchanged, with no conversion.
			/// </summary>
			static int n_ADecodeGet1DQuietZoneLevel (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGet1DQuietZoneLevel ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGet1DQuietZoneLevel", "()I", "GetADecodeGet1DQuietZoneLevelHandler")]
			public virtual unsafe int ADecodeGet1DQuietZoneLevel ()
			{
				// "()I" means no parameters and an int return, which is why
				// InvokeVirtualInt32Method is used with a null argument pointer.
				const string __id = "aDecodeGet1DQuietZoneLevel.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// This is the first string-returning member. Its delegate shape, _JniMarshal_PP_L,
			/// returns an IntPtr because a Java String crosses JNI as an object reference, not as
			/// managed text.
			/// </summary>
			static Delegate cb_aDecodeGetAPIVersion;
#pragma warning disable 0169
			static Delegate GetADecodeGetAPIVersionHandler ()
			{
				if (cb_aDecodeGetAPIVersion == null)
					cb_aDecodeGetAPIVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetAPIVersion);
				return cb_aDecodeGetAPIVersion;
			}

			static IntPtr n_ADecodeGetAPIVersion (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// JNIEnv.NewString copies the managed result into a new Java String and returns
				// its local reference, and the VM takes that reference as the native method's
				// return value.
				return JNIEnv.NewString (__this.ADecodeGetAPIVersion ());
			}
#pragma warning restore 0169

			[Register ("aDecodeGetAPIVersion", "()Ljava/lang/String;", "GetADecodeGetAPIVersionHandler")]
			public virtual unsafe string ADecodeGetAPIVersion ()
			{
				// "Ljava/lang/String;" is the JNI spelling of java.lang.String as the return type.
				const string __id = "aDecodeGetAPIVersion.()Ljava/lang/String;";
				try {
					// InvokeVirtualObjectMethod returns a JNI local reference. TransferLocalRef
					// hands that reference to GetString, which copies the text into a managed
					// string and releases the reference, so repeated calls do not fill the
					// thread's local reference table.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGetAdaptiveScanningMode, an int getter.
			/// </summary>
			static Delegate cb_aDecodeGetAdaptiveScanningMode;
#pragma warning disable 0169
			static Delegate GetADecodeGetAdaptiveScanningModeHandler ()
			{
				if (cb_aDecodeGetAdaptiveScanningMode == null)
					cb_aDecodeGetAdaptiveScanningMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAdaptiveScanningMode);
				return cb_aDecodeGetAdaptiveScanningMode;
			}

			static int n_ADecodeGetAdaptiveScanningMode (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetAdaptiveScanningMode ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetAdaptiveScanningMode", "()I", "GetADecodeGetAdaptiveScanningModeHandler")]
			public virtual unsafe int ADecodeGetAdaptiveScanningMode ()
			{
				// The id must match the Register name exactly, including case, or the Java method
				// lookup fails.
				const string __id = "aDecodeGetAdaptiveScanningMode.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// aDecodeGetAimOn, aDecodeGetAimerEnable and aDecodeGetAimerTimeOut are separate Java
			/// methods, and each has its own cache, handler and id. When editing, keep every field
			/// paired with its own handler.
			/// </summary>
			static Delegate cb_aDecodeGetAimOn;
#pragma warning disable 0169
			static Delegate GetADecodeGetAimOnHandler ()
			{
				if (cb_aDecodeGetAimOn == null)
					cb_aDecodeGetAimOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAimOn);
				return cb_aDecodeGetAimOn;
			}

			static int n_ADecodeGetAimOn (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetAimOn ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetAimOn", "()I", "GetADecodeGetAimOnHandler")]
			public virtual unsafe int ADecodeGetAimOn ()
			{
				const string __id = "aDecodeGetAimOn.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGetAimerEnable. Its Java signature returns an
			/// int, not a boolean.
			/// </summary>
			static Delegate cb_aDecodeGetAimerEnable;
#pragma warning disable 0169
			static Delegate GetADecodeGetAimerEnableHandler ()
			{
				if (cb_aDecodeGetAimerEnable == null)
					cb_aDecodeGetAimerEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAimerEnable);
				return cb_aDecodeGetAimerEnable;
			}

			static int n_ADecodeGetAimerEnable (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetAimerEnable ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetAimerEnable", "()I", "GetADecodeGetAimerEnableHandler")]
			public virtual unsafe int ADecodeGetAimerEnable ()
			{
				const string __id = "aDecodeGetAimerEnable.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGetAimerTimeOut, another parameterless int
			/// getter.
			/// </summary>
			static Delegate cb_aDecodeGetAimerTimeOut;
#pragma warning disable 0169
			static Delegate GetADecodeGetAimerTimeOutHandler ()
			{
				if (cb_aDecodeGetAimerTimeOut == null)
					cb_aDecodeGetAimerTimeOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAimerTimeOut);
				return cb_aDecodeGetAimerTimeOut;
			}

			static int n_ADecodeGetAimerTimeOut (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetAimerTimeOut ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetAimerTimeOut", "()I", "GetADecodeGetAimerTimeOutHandler")]
			public virtual unsafe int ADecodeGetAimerTimeOut ()
			{
				const string __id = "aDecodeGetAimerTimeOut.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// aDecodeGetBeepEnable is declared "()I", so both the Java caller and the C# caller
			/// get a number rather than a bool.
			/// </summary>
			static Delegate cb_aDecodeGetBeepEnable;
#pragma warning disable 0169
			static Delegate GetADecodeGetBeepEnableHandler ()
			{
				if (cb_aDecodeGetBeepEnable == null)
					cb_aDecodeGetBeepEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetBeepEnable);
				return cb_aDecodeGetBeepEnable;
			}

			static int n_ADecodeGetBeepEnable (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetBeepEnable ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetBeepEnable", "()I", "GetADecodeGetBeepEnableHandler")]
			public virtual unsafe int ADecodeGetBeepEnable ()
			{
				const string __id = "aDecodeGetBeepEnable.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGetBeepFailFile, which returns a Java String.
			/// </summary>
			static Delegate cb_aDecodeGetBeepFailFile;
#pragma warning disable 0169
			static Delegate GetADecodeGetBeepFailFileHandler ()
			{
				if (cb_aDecodeGetBeepFailFile == null)
					cb_aDecodeGetBeepFailFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetBeepFailFile);
				return cb_aDecodeGetBeepFailFile;
			}

			static IntPtr n_ADecodeGetBeepFailFile (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed override's string becomes a new Java String here, the same way as
				// for the API version.
				return JNIEnv.NewString (__this.ADecodeGetBeepFailFile ());
			}
#pragma warning restore 0169

			[Register ("aDecodeGetBeepFailFile", "()Ljava/lang/String;", "GetADecodeGetBeepFailFileHandler")]
			public virtual unsafe string ADecodeGetBeepFailFile ()
			{
				const string __id = "aDecodeGetBeepFailFile.()Ljava/lang/String;";
				try {
					// TransferLocalRef lets the string conversion release the returned reference
					// once the text has been copied.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGetBeepSuccessFile, a string getter that
			/// pairs with the fail-file getter above.
			/// </summary>
			static Delegate cb_aDecodeGetBeepSuccessFile;
#pragma warning disable 0169
			static Delegate GetADecodeGetBeepSuccessFileHandler ()
			{
				if (cb_aDecodeGetBeepSuccessFile == null)
					cb_aDecodeGetBeepSuccessFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetBeepSuccessFile);
				return cb_aDecodeGetBeepSuccessFile;
			}

			static IntPtr n_ADecodeGetBeepSuccessFile (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.ADecodeGetBeepSuccessFile ());
			}
#pragma warning restore 0169

			[Register ("aDecodeGetBeepSuccessFile", "()Ljava/lang/String;", "GetADecodeGetBeepSuccessFileHandler")]
			public virtual unsafe string ADecodeGetBeepSuccessFile ()
			{
				const string __id = "aDecodeGetBeepSuccessFile.()Ljava/lang/String;";
				try {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGetBidirectionalMode, an int getter.
			/// </summary>
			static Delegate cb_aDecodeGetBidirectionalMode;
#pragma warning disable 0169
			static Delegate GetADecodeGetBidirectionalModeHandler ()
			{
				if (cb_aDecodeGetBidirectionalMode == null)
					cb_aDecodeGetBidirectionalMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetBidirectionalMode);
				return cb_aDecodeGetBidirectionalMode;
			}

			static int n_ADecodeGetBidirectionalMode (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetBidirectionalMode ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetBidirectionalMode", "()I", "GetADecodeGetBidirectionalModeHandler")]
			public virtual unsafe int ADecodeGetBidirectionalMode ()
			{
				const string __id = "aDecodeGetBidirectionalMode.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// aDecodeGetCameraBusy is the only parameterless getter in this group declared "()Z".
			/// For that reason it uses _JniMarshal_PP_Z and the Boolean invoke.
			/// </summary>
			static Delegate cb_aDecodeGetCameraBusy;
#pragma warning disable 0169
			static Delegate GetADecodeGetCameraBusyHandler ()
			{
				if (cb_aDecodeGetCameraBusy == null)
					cb_aDecodeGetCameraBusy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeGetCameraBusy);
				return cb_aDecodeGetCameraBusy;
			}

			/// <summary>
			/// Returns the managed bool directly, and JNI carries it back as a Java boolean.
			/// </summary>
			static bool n_ADecodeGetCameraBusy (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetCameraBusy ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetCameraBusy", "()Z", "GetADecodeGetCameraBusyHandler")]
			public virtual unsafe bool ADecodeGetCameraBusy ()
			{
				// The Z in the id must agree with the Boolean invoke on the next lines.
				const string __id = "aDecodeGetCameraBusy.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGetCenterWindowEnable, an int getter.
			/// </summary>
			static Delegate cb_aDecodeGetCenterWindowEnable;
#pragma warning disable 0169
			static Delegate GetADecodeGetCenterWindowEnableHandler ()
			{
				if (cb_aDecodeGetCenterWindowEnable == null)
					cb_aDecodeGetCenterWindowEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetCenterWindowEnable);
				return cb_aDecodeGetCenterWindowEnable;
			}

			static int n_ADecodeGetCenterWindowEnable (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetCenterWindowEnable ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetCenterWindowEnable", "()I", "GetADecodeGetCenterWindowEnableHandler")]
			public virtual unsafe int ADecodeGetCenterWindowEnable ()
			{
				const string __id = "aDecodeGetCenterWindowEnable.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGetCenterWindowTolerance, an int getter.
			/// </summary>
			static Delegate cb_aDecodeGetCenterWindowTolerance;
#pragma warning disable 0169
			static Delegate GetADecodeGetCenterWindowToleranceHandler ()
			{
				if (cb_aDecodeGetCenterWindowTolerance == null)
					cb_aDecodeGetCenterWindowTolerance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetCenterWindowTolerance);
				return cb_aDecodeGetCenterWindowTolerance;
			}

			static int n_ADecodeGetCenterWindowTolerance (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetCenterWindowTolerance ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetCenterWindowTolerance", "()I", "GetADecodeGetCenterWindowToleranceHandler")]
			public virtual unsafe int ADecodeGetCenterWindowTolerance ()
			{
				const string __id = "aDecodeGetCenterWindowTolerance.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGetCharset, which returns a Java String.
			/// </summary>
			static Delegate cb_aDecodeGetCharset;
#pragma warning disable 0169
			static Delegate GetADecodeGetCharsetHandler ()
			{
				if (cb_aDecodeGetCharset == null)
					cb_aDecodeGetCharset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetCharset);
				return cb_aDecodeGetCharset;
			}

			static IntPtr n_ADecodeGetCharset (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.ADecodeGetCharset ());
			}
#pragma warning restore 0169

			[Register ("aDecodeGetCharset", "()Ljava/lang/String;", "GetADecodeGetCharsetHandler")]
			public virtual unsafe string ADecodeGetCharset ()
			{
				const string __id = "aDecodeGetCharset.()Ljava/lang/String;";
				try {
					// The Java String is copied into a managed string, and its local reference is
					// released.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGetClockMode24Mhz, an int getter.
			/// </summary>
			static Delegate cb_aDecodeGetClockMode24Mhz;
#pragma warning disable 0169
			static Delegate GetADecodeGetClockMode24MhzHandler ()
			{
				if (cb_aDecodeGetClockMode24Mhz == null)
					cb_aDecodeGetClockMode24Mhz = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetClockMode24Mhz);
				return cb_aDecodeGetClockMode24Mhz;
			}

			static int n_ADecodeGetClockMode24Mhz (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetClockMode24Mhz ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetClockMode24Mhz", "()I", "GetADecodeGetClockMode24MhzHandler")]
			public virtual unsafe int ADecodeGetClockMode24Mhz ()
			{
				const string __id = "aDecodeGetClockMode24Mhz.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGetDecodeDelay, an int getter.
			/// </summary>
			static Delegate cb_aDecodeGetDecodeDelay;
#pragma warning disable 0169
			static Delegate GetADecodeGetDecodeDelayHandler ()
			{
				if (cb_aDecodeGetDecodeDelay == null)
					cb_aDecodeGetDecodeDelay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDecodeDelay);
				return cb_aDecodeGetDecodeDelay;
			}

			static int n_ADecodeGetDecodeDelay (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetDecodeDelay ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetDecodeDelay", "()I", "GetADecodeGetDecodeDelayHandler")]
			public virtual unsafe int ADecodeGetDecodeDelay ()
			{
				const string __id = "aDecodeGetDecodeDelay.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGetDecodeEnable, an int getter.
			/// </summary>
			static Delegate cb_aDecodeGetDecodeEnable;
#pragma warning disable 0169
			static Delegate GetADecodeGetDecodeEnableHandler ()
			{
				if (cb_aDecodeGetDecodeEnable == null)
					cb_aDecodeGetDecodeEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDecodeEnable);
				return cb_aDecodeGetDecodeEnable;
			}

			static int n_ADecodeGetDecodeEnable (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetDecodeEnable ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetDecodeEnable", "()I", "GetADecodeGetDecodeEnableHandler")]
			public virtual unsafe int ADecodeGetDecodeEnable ()
			{
				const string __id = "aDecodeGetDecodeEnable.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGetDecodeMode, an int getter.
			/// </summary>
			static Delegate cb_aDecodeGetDecodeMode;
#pragma warning disable 0169
			static Delegate GetADecodeGetDecodeModeHandler ()
			{
				if (cb_aDecodeGetDecodeMode == null)
					cb_aDecodeGetDecodeMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDecodeMode);
				return cb_aDecodeGetDecodeMode;
			}

			static int n_ADecodeGetDecodeMode (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetDecodeMode ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetDecodeMode", "()I", "GetADecodeGetDecodeModeHandler")]
			public virtual unsafe int ADecodeGetDecodeMode ()
			{
				const string __id = "aDecodeGetDecodeMode.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGetDefaultEnable, an int getter.
			/// </summary>
			static Delegate cb_aDecodeGetDefaultEnable;
#pragma warning disable 0169
			static Delegate GetADecodeGetDefaultEnableHandler ()
			{
				if (cb_aDecodeGetDefaultEnable == null)
					cb_aDecodeGetDefaultEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDefaultEnable);
				return cb_aDecodeGetDefaultEnable;
			}

			static int n_ADecodeGetDefaultEnable (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetDefaultEnable ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetDefaultEnable", "()I", "GetADecodeGetDefaultEnableHandler")]
			public virtual unsafe int ADecodeGetDefaultEnable ()
			{
				const string __id = "aDecodeGetDefaultEnable.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGetDriverVersion, which returns a Java
			/// String.
			/// </summary>
			static Delegate cb_aDecodeGetDriverVersion;
#pragma warning disable 0169
			static Delegate GetADecodeGetDriverVersionHandler ()
			{
				if (cb_aDecodeGetDriverVersion == null)
					cb_aDecodeGetDriverVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetDriverVersion);
				return cb_aDecodeGetDriverVersion;
			}

			static IntPtr n_ADecodeGetDriverVersion (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.ADecodeGetDriverVersion ());
			}
#pragma warning restore 0169

			[Register ("aDecodeGetDriverVersion", "()Ljava/lang/String;", "GetADecodeGetDriverVersionHandler")]
			public virtual unsafe string ADecodeGetDriverVersion ()
			{
				const string __id = "aDecodeGetDriverVersion.()Ljava/lang/String;";
				try {
					// Uses the same string path as the API version getter: object invoke, then
					// GetString with TransferLocalRef.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// This is the first member that takes a Java object. The field name carries the
			/// parameter type device/common/EngineConfig, which keeps it apart from any other
			/// member with the same Java method name.
			/// </summary>
			static Delegate cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_;
#pragma warning disable 0169
			static Delegate GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler ()
			{
				if (cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ == null)
					cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetEngineConfig_Ldevice_common_EngineConfig_);
				return cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_;
			}

			/// <summary>
			/// native_p0 is a separate JNI reference for the EngineConfig argument, next to the
			/// reference for the receiver.
			/// </summary>
			static void n_ADecodeGetEngineConfig_Ldevice_common_EngineConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// This GetObject overload takes no jnienv. DoNotTransfer again leaves ownership of
				// the argument reference with the VM.
				global::Device.Common.EngineConfig p0 = global::Java.Lang.Object.GetObject<global::Device.Common.EngineConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.ADecodeGetEngineConfig (p0);
			}
#pragma warning restore 0169

			[Register ("aDecodeGetEngineConfig", "(Ldevice/common/EngineConfig;)V", "GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler")]
			public virtual unsafe void ADecodeGetEngineConfig (global::Device.Common.EngineConfig p0)
			{
				// "(Ldevice/common/EngineConfig;)V" means one object of that Java class and a void
				// return.
				const string __id = "aDecodeGetEngineConfig.(Ldevice/common/EngineConfig;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null EngineConfig is sent as IntPtr.Zero, which JNI reads as a Java null.
					// Otherwise the wrapper's existing handle is passed, so Java receives the same
					// object.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// KeepAlive in the finally block keeps p0 reachable until the JNI call has
					// returned. Without it, the garbage collector could finalize the wrapper and
					// release its handle while Java is still using it.
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGetExposureSettings, which takes an
			/// ExposureSettings object. It follows the same pattern as the EngineConfig member.
			/// </summary>
			static Delegate cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_;
#pragma warning disable 0169
			static Delegate GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler ()
			{
				if (cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ == null)
					cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetExposureSettings_Ldevice_common_ExposureSettings_);
				return cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_;
			}

			static void n_ADecodeGetExposureSettings_Ldevice_common_ExposureSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The argument wrapper is found without taking ownership of native_p0.
				global::Device.Common.ExposureSettings p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ExposureSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.ADecodeGetExposureSettings (p0);
			}
#pragma warning restore 0169

			[Register ("aDecodeGetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler")]
			public virtual unsafe void ADecodeGetExposureSettings (global::Device.Common.ExposureSettings p0)
			{
				const string __id = "aDecodeGetExposureSettings.(Ldevice/common/ExposureSettings;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes a Java null, and a non-null wrapper passes its own handle.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// This keeps the ExposureSettings wrapper alive across the JNI call, for the
					// same reason as for EngineConfig.
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGetFocusType. This is a string getter, not an
			/// int one.
			/// </summary>
			static Delegate cb_aDecodeGetFocusType;
#pragma warning disable 0169
			static Delegate GetADecodeGetFocusTypeHandler ()
			{
				if (cb_aDecodeGetFocusType == null)
					cb_aDecodeGetFocusType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetFocusType);
				return cb_aDecodeGetFocusType;
			}

			static IntPtr n_ADecodeGetFocusType (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.ADecodeGetFocusType ());
			}
#pragma warning restore 0169

			[Register ("aDecodeGetFocusType", "()Ljava/lang/String;", "GetADecodeGetFocusTypeHandler")]
			public virtual unsafe string ADecodeGetFocusType ()
			{
				const string __id = "aDecodeGetFocusType.()Ljava/lang/String;";
				try {
					// The returned reference is converted to a managed string and then released.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGetGroupSeparator. Its Java signature returns
			/// the value as an int.
			/// </summary>
			static Delegate cb_aDecodeGetGroupSeparator;
#pragma warning disable 0169
			static Delegate GetADecodeGetGroupSeparatorHandler ()
			{
				if (cb_aDecodeGetGroupSeparator == null)
					cb_aDecodeGetGroupSeparator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetGroupSeparator);
				return cb_aDecodeGetGroupSeparator;
			}

			static int n_ADecodeGetGroupSeparator (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetGroupSeparator ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetGroupSeparator", "()I", "GetADecodeGetGroupSeparatorHandler")]
			public virtual unsafe int ADecodeGetGroupSeparator ()
			{
				const string __id = "aDecodeGetGroupSeparator.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Holds the callback delegate for aDecodeGetIllumLevel, shaped as _JniMarshal_PP_I for
			/// a parameterless int result.
			/// </summary>
			static Delegate cb_aDecodeGetIllumLevel;
#pragma warning disable 0169
			/// <summary>
			/// Same lazy pattern: it creates the wrapper around n_ADecodeGetIllumLevel on the first
			/// call and returns the cached delegate after that.
			/// </summary>
			static Delegate GetADecodeGetIllumLevelHandler ()
			{
				if (cb_aDecodeGetIllumLevel == null)
					cb_aDecodeGetIllumLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetIllumLevel);
				return cb_aDecodeGetIllumLevel;
			}
#pragma warning restore 0169
		}
	}
}
