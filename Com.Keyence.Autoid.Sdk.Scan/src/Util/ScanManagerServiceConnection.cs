/*
 * Wraps a Java scan-manager connection class so that managed code can both call it and override
 * it. Each Java method has a managed virtual member that invokes it on the Java peer, looking it
 * up by name and JNI signature in the shared static _members table. Each method also has a static
 * n_ callback, handed to the runtime as a delegate that its Get...Handler method creates lazily.
 * That callback maps the Java object back to its managed peer and calls the virtual member, so
 * overrides in managed subclasses run when Java calls in. Service returns the connected service
 * object, Initialize and ReleaseService take no arguments, and SetListener hands a state-change
 * listener to the Java side.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerServiceConnection']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/util/ScanManagerServiceConnection", DoNotGenerateAcw=true)]
	public class ScanManagerServiceConnection : global::Java.Lang.Object, global::Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnection {
		/// <summary>
		/// Raw JNI class handle, taken from the per-type member table rather than looked up again.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own table makes base-class helpers resolve methods against this
		/// Java class, not a parent's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes over the given JNI reference.
		/// </summary>
		protected ScanManagerServiceConnection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table per type, caching the class and the method IDs keyed by "name.signature"
		/// strings such as each __id below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/util/ScanManagerServiceConnection", typeof (ScanManagerServiceConnection));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerServiceConnection']/constructor[@name='ScanManagerServiceConnection' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ScanManagerServiceConnection () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when a managed subclass or the runtime created the Java
			// object first, so a second one must not be made.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass create the Java type registered for it;
			// TransferLocalRef then makes this wrapper own the returned reference before
			// FinishCreateInstance runs the Java constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	/// <summary>
	/// Cached in a static field so the delegate is built once and stays reachable while Java may
	/// still call it.
	/// </summary>
	static Delegate cb_getService;
#pragma warning disable 0169
	static Delegate GetGetServiceHandler ()
	{
		if (cb_getService == null)
			cb_getService = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetService);
		return cb_getService;
	}

	/// <summary>
	/// Entry point from Java: finds the managed peer without taking ownership of the caller's
	/// reference, reads the possibly overridden Service, and returns a fresh local reference for
	/// Java to consume.
	/// </summary>
	static IntPtr n_GetService (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerServiceConnection __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerServiceConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.Service);
	}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerServiceConnection']/method[@name='getService' and count(parameter)=0]"
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService Service {
			// Links Java's getService to GetGetServiceHandler, so a managed override of the getter
			// is registered as the Java implementation.
			[Register ("getService", "()Lcom/keyence/autoid/sdk/scan/IScanManagerService;", "GetGetServiceHandler")]
			get {
				const string __id = "getService.()Lcom/keyence/autoid/sdk/scan/IScanManagerService;";
		
				// Virtual dispatch on the Java side, so an override in a Java subclass is the one
				// that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over the local reference returned by Java instead of leaving
				// it for the caller to free.
				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	static Delegate cb_initialize;
#pragma warning disable 0169
	static Delegate GetInitializeHandler ()
	{
		if (cb_initialize == null)
			cb_initialize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Initialize);
		return cb_initialize;
	}

	/// <summary>
	/// Same callback pattern as n_GetService, but for a method with no result, so nothing is
	/// marshalled back to Java.
	/// </summary>
	static void n_Initialize (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerServiceConnection __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerServiceConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.Initialize ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerServiceConnection']/method[@name='initialize' and count(parameter)=0]"
	[Register ("initialize", "()V", "GetInitializeHandler")]
	public virtual unsafe void Initialize ()
	{
		const string __id = "initialize.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	static Delegate cb_releaseService;
#pragma warning disable 0169
	static Delegate GetReleaseServiceHandler ()
	{
		if (cb_releaseService == null)
			cb_releaseService = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ReleaseService);
		return cb_releaseService;
	}

	/// <summary>
	/// Forwards Java's releaseService call to the managed virtual, letting a subclass override run.
	/// </summary>
	static void n_ReleaseService (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerServiceConnection __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerServiceConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.ReleaseService ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerServiceConnection']/method[@name='releaseService' and count(parameter)=0]"
	[Register ("releaseService", "()V", "GetReleaseServiceHandler")]
	public virtual unsafe void ReleaseService ()
	{
		const string __id = "releaseService.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	static Delegate cb_setListener_Lcom_keyence_autoid_sdk_scan_util_IScanManagerConnection_OnStateChangeListener_;
#pragma warning disable 0169
	static Delegate GetSetListener_Lcom_keyence_autoid_sdk_scan_util_IScanManagerConnection_OnStateChangeListener_Handler ()
	{
		if (cb_setListener_Lcom_keyence_autoid_sdk_scan_util_IScanManagerConnection_OnStateChangeListener_ == null)
			cb_setListener_Lcom_keyence_autoid_sdk_scan_util_IScanManagerConnection_OnStateChangeListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetListener_Lcom_keyence_autoid_sdk_scan_util_IScanManagerConnection_OnStateChangeListener_);
		return cb_setListener_Lcom_keyence_autoid_sdk_scan_util_IScanManagerConnection_OnStateChangeListener_;
	}

	static void n_SetListener_Lcom_keyence_autoid_sdk_scan_util_IScanManagerConnection_OnStateChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerServiceConnection __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerServiceConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The listener reference belongs to the Java caller, so it is wrapped with DoNotTransfer
		// and not released here.
		global::Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnectionOnStateChangeListener p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnectionOnStateChangeListener> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetListener (p0);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerServiceConnection']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.util.IScanManagerConnection.OnStateChangeListener']]"
	[Register ("setListener", "(Lcom/keyence/autoid/sdk/scan/util/IScanManagerConnection$OnStateChangeListener;)V", "GetSetListener_Lcom_keyence_autoid_sdk_scan_util_IScanManagerConnection_OnStateChangeListener_Handler")]
	public virtual unsafe void SetListener (global::Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnectionOnStateChangeListener p0)
	{
		const string __id = "setListener.(Lcom/keyence/autoid/sdk/scan/util/IScanManagerConnection$OnStateChangeListener;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener is sent as a null reference; anything else must derive from
			// Java.Lang.Object, or the cast throws InvalidCastException before the call.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the listener wrapper from being collected until the Java call returns, so its
			// handle stays valid throughout the call.
			global::System.GC.KeepAlive (p0);
		}
	}

		/// <summary>
		/// Builds a listener implementor constructed with this connection, which can be passed to
		/// SetListener when the listener is wired up from managed code.
		/// </summary>
		IScanManagerConnectionOnStateChangeListenerImplementor __CreateIScanManagerConnectionOnStateChangeListenerImplementor ()
		{
			return new IScanManagerConnectionOnStateChangeListenerImplementor (this);
		}

	}
}
