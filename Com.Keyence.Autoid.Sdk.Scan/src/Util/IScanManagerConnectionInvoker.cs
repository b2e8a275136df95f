/*
 * Lets managed code call a Java object that implements the scan-manager connection interface
 * through JNI, and lets Java call back into a managed implementation. The constructor checks the
 * handle's type, then keeps a global reference to the object's runtime class. Each managed member
 * looks up its Java method ID on that class the first time it is used and invokes it on the
 * wrapped handle. The static n_ methods go the other way: they find the managed peer for a Java
 * handle and forward the call to it. Dispose releases the class reference taken in the
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Util {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/interface[@name='IScanManagerConnection']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/util/IScanManagerConnection", DoNotGenerateAcw=true)]
	internal class IScanManagerConnectionInvoker : global::Java.Lang.Object, global::Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnection {
		
		/// <summary>
		/// One peer-member table is shared by every instance and keyed by the Java interface name,
		/// so java_class_ref resolves to the interface class, not to the concrete class of any one
		/// object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/util/IScanManagerConnection", typeof (IScanManagerConnectionInvoker));
		
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		/// <summary>
		/// This returns the wrapped object's concrete class (class_ref), which differs from the
		/// interface class in java_class_ref.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// Global class reference owned by this instance. It is set in the constructor, used for
		/// every method-ID lookup, and deleted in Dispose.
		/// </summary>
		IntPtr class_ref;
		
		public static IScanManagerConnection GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IScanManagerConnection> (handle, transfer);
		}
		
		/// <summary>
		/// This runs in the base-constructor argument, so a handle of the wrong Java type throws
		/// InvalidCastException before any peer state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "com.keyence.autoid.sdk.scan.util.IScanManagerConnection"));
			return handle;
		}
		
		protected override void Dispose (bool disposing)
		{
			// The global reference is deleted once and the field is then zeroed, so a second
			// Dispose call skips the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public IScanManagerConnectionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid in the current JNI
			// frame. It is promoted to a global reference so the member calls can use it later,
			// and the local reference is then freed.
			IntPtr local_ref  = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		static Delegate cb_getService;
#pragma warning disable 0169
		static Delegate GetGetServiceHandler ()
		{
			if (cb_getService == null)
				cb_getService = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetService);
			return cb_getService;
		}
		
		/// <summary>
		/// The Java caller owns native__this, so it is borrowed with DoNotTransfer. The returned
		/// service is handed back to Java as a new local handle.
		/// </summary>
		static IntPtr n_GetService (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Service);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// A zero value means the method ID has not been looked up yet. Once found, the ID is
		/// cached for the life of this instance.
		/// </summary>
		IntPtr id_getService;
		public unsafe global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService Service {
			get {
				if (id_getService == IntPtr.Zero)
					id_getService = JNIEnv.GetMethodID (class_ref, "getService", "()Lcom/keyence/autoid/sdk/scan/IScanManagerService;");
				// TransferLocalRef gives the local reference returned by CallObjectMethod to the
				// managed wrapper, which then releases it.
				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (JNIEnv.CallObjectMethod  (Handle, id_getService), JniHandleOwnership.TransferLocalRef);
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
		
		static void n_Initialize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java-side call is forwarded to the managed implementation's Initialize.
			__this.Initialize ();
		}
#pragma warning restore 0169
		
		IntPtr id_initialize;
		public unsafe void Initialize ()
		{
			if (id_initialize == IntPtr.Zero)
				id_initialize = JNIEnv.GetMethodID (class_ref, "initialize", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_initialize);
		}
		
		static Delegate cb_releaseService;
#pragma warning disable 0169
		static Delegate GetReleaseServiceHandler ()
		{
			if (cb_releaseService == null)
				cb_releaseService = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ReleaseService);
			return cb_releaseService;
		}
		
		static void n_ReleaseService (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java-side call is forwarded to the managed implementation's ReleaseService.
			__this.ReleaseService ();
		}
#pragma warning restore 0169
		
		IntPtr id_releaseService;
		public unsafe void ReleaseService ()
		{
			if (id_releaseService == IntPtr.Zero)
				id_releaseService = JNIEnv.GetMethodID (class_ref, "releaseService", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_releaseService);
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
			global::Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnection __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener handle is borrowed from the Java caller, so DoNotTransfer leaves its
			// ownership unchanged.
			global::Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnectionOnStateChangeListener p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnectionOnStateChangeListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetListener (p0);
		}
#pragma warning restore 0169
		
		IntPtr id_setListener_Lcom_keyence_autoid_sdk_scan_util_IScanManagerConnection_OnStateChangeListener_;
		public unsafe void SetListener (global::Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnectionOnStateChangeListener p0)
		{
			if (id_setListener_Lcom_keyence_autoid_sdk_scan_util_IScanManagerConnection_OnStateChangeListener_ == IntPtr.Zero)
				id_setListener_Lcom_keyence_autoid_sdk_scan_util_IScanManagerConnection_OnStateChangeListener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lcom/keyence/autoid/sdk/scan/util/IScanManagerConnection$OnStateChangeListener;)V");
			// A one-slot argument array is allocated on the stack. A null listener is passed as a
			// zero handle, which Java receives as null.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_setListener_Lcom_keyence_autoid_sdk_scan_util_IScanManagerConnection_OnStateChangeListener_, __args);
		}
		
	}
	
}
