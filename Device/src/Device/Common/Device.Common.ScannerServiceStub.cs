/*
 * Lets managed code subclass the Java class device.common.IScannerService$Stub, an Android Binder
 * for the scanner service, and exchange calls with it in both directions. Outgoing calls (the
 * constructor, AsBinder, AsInterface, OnTransact) pack their arguments into JNI argument slots and
 * invoke the Java method through the shared _members lookup, keyed by method name plus JNI
 * signature. Incoming calls use the Get...Handler methods, each of which builds a delegate to a
 * static n_ method once and then reuses it. When Java calls such a method, the n_ method finds the
 * managed peer of the Java object and forwards to the instance method, converting strings and
 * objects for the return trip. The Java object must already exist and be bound to its managed
 * peer, through one of the constructors, before any instance call can work.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common {
	[global::Android.Runtime.Register ("device/common/IScannerService$Stub", DoNotGenerateAcw=true)]
	public abstract partial class ScannerServiceStub : global::Android.OS.Binder, global::Device.Common.IScannerService {
		/// <summary>
		/// The JNI class handle for IScannerService$Stub, read from the peer members. The new
		/// modifier hides the inherited class_ref, so lookups made through this type resolve
		/// against the stub class and not against android.os.Binder.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the shared peer-members object, so that method lookups made by the base classes
		/// use this Java type's members and signatures.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType below, reports this binding's Java class and managed type in
		/// place of the Binder values. The runtime uses the pair when deciding which class a call
		/// on a subclass instance is made against.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type that matches ThresholdClass. Subclasses inherit this value unchanged,
		/// so it always names ScannerServiceStub and never the subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value tells the wrapper whether it
		/// takes over the given JNI reference or must leave that reference to its owner.
		/// </summary>
		protected ScannerServiceStub (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='device.common']/class[@name='IScannerService.Stub']/constructor[@name='IScannerService.Stub' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ScannerServiceStub () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when a Java peer was attached to this instance before this
			// body ran. Returning here keeps a second Java object from being created for the same
			// managed instance.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than this class lets the runtime pick the Java class that
			// matches a managed subclass. "()V" selects the Java constructor with no parameters.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the short-lived local reference to the wrapper, which keeps
			// its own reference and releases the local one. The handle must be bound here, before
			// FinishCreateInstance, so that any call back into managed code during construction
			// finds this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction of the Java object with the same "()V" signature used to
			// start it. Start and finish must use matching signatures.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}


#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on AsBinder. The runtime calls it when it
		/// registers native methods for a Java class that overrides asBinder from managed code.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			// The delegate is created only on the first request and cached in its static field, so
			// each later registration reuses the same delegate.
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Entry point that Java calls for asBinder. jnienv is the calling thread's JNI environment
		/// and native__this is the Java object the call was made on.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the calling JNI frame. The wrapper
			// must not release it.
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a reference it can use after this method returns, so the managed
			// IBinder is turned into a fresh local JNI reference.
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IScannerService.Stub']/method[@name='asBinder' and count(parameter)=0]"
		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// Key that _members uses to find and cache the Java method ID: the method name, a dot,
			// then the JNI signature.
			const string __id = "asBinder.()Landroid/os/IBinder;";
			try {
				// A virtual invocation, so a Java-side override of asBinder is the one that runs.
				// The result comes back as a local reference.
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper take over the returned local reference.
				// Otherwise the reference would stay in the thread's JNI local table.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IScannerService.Stub']/method[@name='asInterface' and count(parameter)=1 and parameter[1][@type='android.os.IBinder']]"
		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Ldevice/common/IScannerService;", "")]
		public static unsafe global::Device.Common.IScannerService? AsInterface (global::Android.OS.IBinder? p0)
		{
			// Lookup key for the static asInterface method, which takes one IBinder and returns an
			// IScannerService.
			const string __id = "asInterface.(Landroid/os/IBinder;)Ldevice/common/IScannerService;";
			try {
				// A single argument slot on the stack. It lives only for the duration of this
				// call, which is all JNI needs.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null binder is sent as IntPtr.Zero, which Java sees as null. Any other value
				// is cast to Java.Lang.Object to read its handle, so the argument has to be an
				// instance of a Java.Lang.Object type or the cast throws InvalidCastException.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A static method call with no receiver object, resolved on the stub class.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned reference as IScannerService and takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Device.Common.IScannerService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on OnTransact. Like the other handlers, it
		/// creates its delegate only once.
		/// </summary>
		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLI_Z) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// The four arguments follow Binder.onTransact: transaction code, data parcel, reply parcel
		/// and flags. The result is the bool that the Binder framework receives.
		/// </summary>
		static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both parcels are wrapped without ownership, since their references belong to the
			// calling frame. A zero handle can produce a null wrapper, which the parameter types
			// allow.
			global::Android.OS.Parcel? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel? p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch sends the call to a managed override of OnTransact when one exists.
			// Otherwise it reaches the Java implementation through the base method below.
			bool __ret = __this.OnTransact (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/class[@name='IScannerService.Stub']/method[@name='onTransact' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='android.os.Parcel'] and parameter[3][@type='android.os.Parcel'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe bool OnTransact (int p0, global::Android.OS.Parcel? p1, global::Android.OS.Parcel? p2, int p3)
		{
			// Lookup key built from the name onTransact and its JNI signature: int, Parcel,
			// Parcel, int returning boolean.
			const string __id = "onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z";
			try {
				// Four slots, filled in the same order as the Java parameters. Changing the order
				// would pass the parcels in the wrong positions.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				// As in AsInterface, a null parcel becomes a Java null and any other parcel is
				// passed by its handle.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				// A boolean result comes back as a plain value, so no reference has to be
				// released.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeAPIDeinit, a method with no arguments and no result. That is why it
		/// uses the _JniMarshal_PP_V shape.
		/// </summary>
		static Delegate GetADecodeAPIDeinitHandler ()
		{
			if (cb_aDecodeAPIDeinit == null)
				cb_aDecodeAPIDeinit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeAPIDeinit);
			return cb_aDecodeAPIDeinit;
		}

		/// <summary>
		/// Nothing is returned to Java. Any effect of the call happens inside the managed
		/// ADecodeAPIDeinit on the peer object.
		/// </summary>
		static void n_ADecodeAPIDeinit (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeAPIDeinit ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for a method that returns an int. The _PP_I shape is shared by the many
		/// integer getters below.
		/// </summary>
		static Delegate GetADecodeAPIGetVersionHandler ()
		{
			if (cb_aDecodeAPIGetVersion == null)
				cb_aDecodeAPIGetVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeAPIGetVersion);
			return cb_aDecodeAPIGetVersion;
		}

		/// <summary>
		/// An int crosses JNI as a plain value, so the result is passed back without any reference
		/// conversion.
		/// </summary>
		static int n_ADecodeAPIGetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeAPIGetVersion ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeAPIInit. Its void, no-argument shape matches ADecodeAPIDeinit.
		/// </summary>
		static Delegate GetADecodeAPIInitHandler ()
		{
			if (cb_aDecodeAPIInit == null)
				cb_aDecodeAPIInit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeAPIInit);
			return cb_aDecodeAPIInit;
		}

		static void n_ADecodeAPIInit (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the peer for native__this without taking over the reference, then calls the
			// instance method.
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeAPIInit ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeCloseBeepFile. Its delegate is cached in its own static field,
		/// separate from the fields of the other connectors.
		/// </summary>
		static Delegate GetADecodeCloseBeepFileHandler ()
		{
			if (cb_aDecodeCloseBeepFile == null)
				cb_aDecodeCloseBeepFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeCloseBeepFile);
			return cb_aDecodeCloseBeepFile;
		}

		static void n_ADecodeCloseBeepFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeCloseBeepFile ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeEndLaserCalibration, with the same void shape as the init and
		/// deinit connectors.
		/// </summary>
		static Delegate GetADecodeEndLaserCalibrationHandler ()
		{
			if (cb_aDecodeEndLaserCalibration == null)
				cb_aDecodeEndLaserCalibration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeEndLaserCalibration);
			return cb_aDecodeEndLaserCalibration;
		}

		static void n_ADecodeEndLaserCalibration (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeEndLaserCalibration ();
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// _PPI_Z shape: the environment, the object, one int argument and a bool result.
		/// </summary>
		static Delegate GetADecodeForceChangeScanner_IHandler ()
		{
			if (cb_aDecodeForceChangeScanner_I == null)
				cb_aDecodeForceChangeScanner_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_ADecodeForceChangeScanner_I);
			return cb_aDecodeForceChangeScanner_I;
		}

		/// <summary>
		/// p0 arrives as a plain int and is passed straight to ADecodeForceChangeScanner. The bool
		/// result goes back to the Java caller unchanged.
		/// </summary>
		static bool n_ADecodeForceChangeScanner_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ADecodeForceChangeScanner (p0);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Integer getter connector. Its name carries the "1D" of the Java method name
		/// ADecodeGet1DQuietZoneLevel.
		/// </summary>
		static Delegate GetADecodeGet1DQuietZoneLevelHandler ()
		{
			if (cb_aDecodeGet1DQuietZoneLevel == null)
				cb_aDecodeGet1DQuietZoneLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGet1DQuietZoneLevel);
			return cb_aDecodeGet1DQuietZoneLevel;
		}

		static int n_ADecodeGet1DQuietZoneLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGet1DQuietZoneLevel ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// _PP_L shape: the result is a JNI reference, here a Java string, rather than a plain
		/// value.
		/// </summary>
		static Delegate GetADecodeGetAPIVersionHandler ()
		{
			if (cb_aDecodeGetAPIVersion == null)
				cb_aDecodeGetAPIVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetAPIVersion);
			return cb_aDecodeGetAPIVersion;
		}

		/// <summary>
		/// The managed string returned by ADecodeGetAPIVersion has to become a Java string before
		/// Java can use it.
		/// </summary>
		static IntPtr n_ADecodeGetAPIVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString creates a new Java string and returns a reference to it for the
			// caller.
			return JNIEnv.NewString (__this.ADecodeGetAPIVersion ());
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Integer getter connector, with the same shape as ADecodeGetVersion.
		/// </summary>
		static Delegate GetADecodeGetAdaptiveScanningModeHandler ()
		{
			if (cb_aDecodeGetAdaptiveScanningMode == null)
				cb_aDecodeGetAdaptiveScanningMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAdaptiveScanningMode);
			return cb_aDecodeGetAdaptiveScanningMode;
		}

		static int n_ADecodeGetAdaptiveScanningMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetAdaptiveScanningMode ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetAimOn. Its result is an int, so it does not use the bool shape
		/// of ADecodeGetCameraBusy.
		/// </summary>
		static Delegate GetADecodeGetAimOnHandler ()
		{
			if (cb_aDecodeGetAimOn == null)
				cb_aDecodeGetAimOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAimOn);
			return cb_aDecodeGetAimOn;
		}

		static int n_ADecodeGetAimOn (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetAimOn ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetAimerEnable, which also returns an int.
		/// </summary>
		static Delegate GetADecodeGetAimerEnableHandler ()
		{
			if (cb_aDecodeGetAimerEnable == null)
				cb_aDecodeGetAimerEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAimerEnable);
			return cb_aDecodeGetAimerEnable;
		}

		static int n_ADecodeGetAimerEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetAimerEnable ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetAimerTimeOut, which returns an int.
		/// </summary>
		static Delegate GetADecodeGetAimerTimeOutHandler ()
		{
			if (cb_aDecodeGetAimerTimeOut == null)
				cb_aDecodeGetAimerTimeOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetAimerTimeOut);
			return cb_aDecodeGetAimerTimeOut;
		}

		static int n_ADecodeGetAimerTimeOut (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetAimerTimeOut ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetBeepEnable, which returns an int.
		/// </summary>
		static Delegate GetADecodeGetBeepEnableHandler ()
		{
			if (cb_aDecodeGetBeepEnable == null)
				cb_aDecodeGetBeepEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetBeepEnable);
			return cb_aDecodeGetBeepEnable;
		}

		static int n_ADecodeGetBeepEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetBeepEnable ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector that returns a string. It uses the _PP_L shape, as ADecodeGetAPIVersion does.
		/// </summary>
		static Delegate GetADecodeGetBeepFailFileHandler ()
		{
			if (cb_aDecodeGetBeepFailFile == null)
				cb_aDecodeGetBeepFailFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetBeepFailFile);
			return cb_aDecodeGetBeepFailFile;
		}

		/// <summary>
		/// The result of ADecodeGetBeepFailFile goes through NewString, so Java receives a Java
		/// string.
		/// </summary>
		static IntPtr n_ADecodeGetBeepFailFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ADecodeGetBeepFailFile ());
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetBeepSuccessFile, the counterpart of ADecodeGetBeepFailFile with
		/// the same string shape.
		/// </summary>
		static Delegate GetADecodeGetBeepSuccessFileHandler ()
		{
			if (cb_aDecodeGetBeepSuccessFile == null)
				cb_aDecodeGetBeepSuccessFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetBeepSuccessFile);
			return cb_aDecodeGetBeepSuccessFile;
		}

		static IntPtr n_ADecodeGetBeepSuccessFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ADecodeGetBeepSuccessFile ());
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetBidirectionalMode, which returns an int.
		/// </summary>
		static Delegate GetADecodeGetBidirectionalModeHandler ()
		{
			if (cb_aDecodeGetBidirectionalMode == null)
				cb_aDecodeGetBidirectionalMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetBidirectionalMode);
			return cb_aDecodeGetBidirectionalMode;
		}

		static int n_ADecodeGetBidirectionalMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetBidirectionalMode ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// _PP_Z shape: no arguments and a bool result.
		/// </summary>
		static Delegate GetADecodeGetCameraBusyHandler ()
		{
			if (cb_aDecodeGetCameraBusy == null)
				cb_aDecodeGetCameraBusy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeGetCameraBusy);
			return cb_aDecodeGetCameraBusy;
		}

		/// <summary>
		/// The bool from ADecodeGetCameraBusy is returned as a plain value, with no conversion.
		/// </summary>
		static bool n_ADecodeGetCameraBusy (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ADecodeGetCameraBusy ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetCenterWindowEnable, which returns an int.
		/// </summary>
		static Delegate GetADecodeGetCenterWindowEnableHandler ()
		{
			if (cb_aDecodeGetCenterWindowEnable == null)
				cb_aDecodeGetCenterWindowEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetCenterWindowEnable);
			return cb_aDecodeGetCenterWindowEnable;
		}

		static int n_ADecodeGetCenterWindowEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetCenterWindowEnable ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetCenterWindowTolerance, which returns an int.
		/// </summary>
		static Delegate GetADecodeGetCenterWindowToleranceHandler ()
		{
			if (cb_aDecodeGetCenterWindowTolerance == null)
				cb_aDecodeGetCenterWindowTolerance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetCenterWindowTolerance);
			return cb_aDecodeGetCenterWindowTolerance;
		}

		static int n_ADecodeGetCenterWindowTolerance (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetCenterWindowTolerance ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetCharset. The charset comes back as a string and so uses the
		/// _PP_L shape.
		/// </summary>
		static Delegate GetADecodeGetCharsetHandler ()
		{
			if (cb_aDecodeGetCharset == null)
				cb_aDecodeGetCharset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetCharset);
			return cb_aDecodeGetCharset;
		}

		/// <summary>
		/// The managed string is turned into a Java string on return, as with the other string
		/// getters.
		/// </summary>
		static IntPtr n_ADecodeGetCharset (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ADecodeGetCharset ());
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetClockMode24Mhz, which returns an int.
		/// </summary>
		static Delegate GetADecodeGetClockMode24MhzHandler ()
		{
			if (cb_aDecodeGetClockMode24Mhz == null)
				cb_aDecodeGetClockMode24Mhz = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetClockMode24Mhz);
			return cb_aDecodeGetClockMode24Mhz;
		}

		static int n_ADecodeGetClockMode24Mhz (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetClockMode24Mhz ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetDecodeDelay, which returns an int.
		/// </summary>
		static Delegate GetADecodeGetDecodeDelayHandler ()
		{
			if (cb_aDecodeGetDecodeDelay == null)
				cb_aDecodeGetDecodeDelay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDecodeDelay);
			return cb_aDecodeGetDecodeDelay;
		}

		static int n_ADecodeGetDecodeDelay (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetDecodeDelay ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetDecodeEnable, which returns an int.
		/// </summary>
		static Delegate GetADecodeGetDecodeEnableHandler ()
		{
			if (cb_aDecodeGetDecodeEnable == null)
				cb_aDecodeGetDecodeEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDecodeEnable);
			return cb_aDecodeGetDecodeEnable;
		}

		static int n_ADecodeGetDecodeEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetDecodeEnable ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetDecodeMode, which returns an int.
		/// </summary>
		static Delegate GetADecodeGetDecodeModeHandler ()
		{
			if (cb_aDecodeGetDecodeMode == null)
				cb_aDecodeGetDecodeMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDecodeMode);
			return cb_aDecodeGetDecodeMode;
		}

		static int n_ADecodeGetDecodeMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetDecodeMode ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetDefaultEnable, which returns an int.
		/// </summary>
		static Delegate GetADecodeGetDefaultEnableHandler ()
		{
			if (cb_aDecodeGetDefaultEnable == null)
				cb_aDecodeGetDefaultEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetDefaultEnable);
			return cb_aDecodeGetDefaultEnable;
		}

		static int n_ADecodeGetDefaultEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetDefaultEnable ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetDriverVersion, which returns a string through NewString.
		/// </summary>
		static Delegate GetADecodeGetDriverVersionHandler ()
		{
			if (cb_aDecodeGetDriverVersion == null)
				cb_aDecodeGetDriverVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetDriverVersion);
			return cb_aDecodeGetDriverVersion;
		}

		static IntPtr n_ADecodeGetDriverVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ADecodeGetDriverVersion ());
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// _PPL_V shape: one object argument and no result.
		/// </summary>
		static Delegate GetADecodeGetEngineConfig_Ldevice_common_EngineConfig_Handler ()
		{
			if (cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ == null)
				cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetEngineConfig_Ldevice_common_EngineConfig_);
			return cb_aDecodeGetEngineConfig_Ldevice_common_EngineConfig_;
		}

		/// <summary>
		/// The EngineConfig argument is the caller's Java object. Since nothing is returned,
		/// anything the managed method writes through p0 reaches the caller only through that
		/// shared object.
		/// </summary>
		static void n_ADecodeGetEngineConfig_Ldevice_common_EngineConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wrapped with DoNotTransfer, because the reference belongs to the Java caller. The
			// managed wrapper works on the same Java object and not on a copy.
			global::Device.Common.EngineConfig p0 = global::Java.Lang.Object.GetObject<global::Device.Common.EngineConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeGetEngineConfig (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Same object-argument shape as the EngineConfig connector, here for ExposureSettings.
		/// </summary>
		static Delegate GetADecodeGetExposureSettings_Ldevice_common_ExposureSettings_Handler ()
		{
			if (cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ == null)
				cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetExposureSettings_Ldevice_common_ExposureSettings_);
			return cb_aDecodeGetExposureSettings_Ldevice_common_ExposureSettings_;
		}

		static void n_ADecodeGetExposureSettings_Ldevice_common_ExposureSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As with EngineConfig, the caller's Java object is wrapped without taking ownership
			// of its reference.
			global::Device.Common.ExposureSettings p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ExposureSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeGetExposureSettings (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetFocusType, which returns a string and uses the _PP_L shape.
		/// </summary>
		static Delegate GetADecodeGetFocusTypeHandler ()
		{
			if (cb_aDecodeGetFocusType == null)
				cb_aDecodeGetFocusType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetFocusType);
			return cb_aDecodeGetFocusType;
		}

		static IntPtr n_ADecodeGetFocusType (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ADecodeGetFocusType ());
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetGroupSeparator, which returns an int.
		/// </summary>
		static Delegate GetADecodeGetGroupSeparatorHandler ()
		{
			if (cb_aDecodeGetGroupSeparator == null)
				cb_aDecodeGetGroupSeparator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetGroupSeparator);
			return cb_aDecodeGetGroupSeparator;
		}

		static int n_ADecodeGetGroupSeparator (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetGroupSeparator ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetIllumLevel, which returns an int.
		/// </summary>
		static Delegate GetADecodeGetIllumLevelHandler ()
		{
			if (cb_aDecodeGetIllumLevel == null)
				cb_aDecodeGetIllumLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetIllumLevel);
			return cb_aDecodeGetIllumLevel;
		}

		static int n_ADecodeGetIllumLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetIllumLevel ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetIllumOn, which returns an int.
		/// </summary>
		static Delegate GetADecodeGetIllumOnHandler ()
		{
			if (cb_aDecodeGetIllumOn == null)
				cb_aDecodeGetIllumOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetIllumOn);
			return cb_aDecodeGetIllumOn;
		}

		static int n_ADecodeGetIllumOn (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetIllumOn ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetImagerPower, which returns an int.
		/// </summary>
		static Delegate GetADecodeGetImagerPowerHandler ()
		{
			if (cb_aDecodeGetImagerPower == null)
				cb_aDecodeGetImagerPower = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetImagerPower);
			return cb_aDecodeGetImagerPower;
		}

		static int n_ADecodeGetImagerPower (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetImagerPower ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetIntercharacterGapSize, which returns an int.
		/// </summary>
		static Delegate GetADecodeGetIntercharacterGapSizeHandler ()
		{
			if (cb_aDecodeGetIntercharacterGapSize == null)
				cb_aDecodeGetIntercharacterGapSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetIntercharacterGapSize);
			return cb_aDecodeGetIntercharacterGapSize;
		}

		static int n_ADecodeGetIntercharacterGapSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetIntercharacterGapSize ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetInverse1DMode, which returns an int.
		/// </summary>
		static Delegate GetADecodeGetInverse1DModeHandler ()
		{
			if (cb_aDecodeGetInverse1DMode == null)
				cb_aDecodeGetInverse1DMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetInverse1DMode);
			return cb_aDecodeGetInverse1DMode;
		}

		static int n_ADecodeGetInverse1DMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetInverse1DMode ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetLaserFocusEnable, which returns an int.
		/// </summary>
		static Delegate GetADecodeGetLaserFocusEnableHandler ()
		{
			if (cb_aDecodeGetLaserFocusEnable == null)
				cb_aDecodeGetLaserFocusEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetLaserFocusEnable);
			return cb_aDecodeGetLaserFocusEnable;
		}

		static int n_ADecodeGetLaserFocusEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetLaserFocusEnable ();
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for ADecodeGetLastError, which returns an int.
		/// </summary>
		static Delegate GetADecodeGetLastErrorHandler ()
		{
			if (cb_aDecodeGetLastError == null)
				cb_aDecodeGetLastError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetLastError);
			return cb_aDecodeGetLastError;
		}

		/// <summary>
		/// Forwards to ADecodeGetLastError on the peer and returns its int unchanged.
		/// </summary>
		static int n_ADecodeGetLastError (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Common.ScannerServiceStub __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ADecodeGetLastError ();
			return __ret;
		}
#pragma warning restore 0169
	}
}
