/*
 * Lets managed code call a Java listener object that reports state changes, and lets Java call a
 * managed listener. The invoker first checks that a handle is an instance of the Java listener
 * interface. It keeps a global reference to the object's own class for method lookups and releases
 * it on dispose. OnStateChange resolves the Java method ID once and then calls it on the wrapped
 * object, while n_OnStateChange carries calls the other way.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Util {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/interface[@name='IScanManagerConnection.OnStateChangeListener']"
	// The Register attribute and OnStateChange are built from the copy in ScanManagerConnection.cs.
	public partial interface IScanManagerConnectionOnStateChangeListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/interface[@name='IScanManagerConnection.OnStateChangeListener']/method[@name='onStateChange' and count(parameter)=0]"

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/interface[@name='IScanManagerConnection.OnStateChangeListener']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/util/IScanManagerConnection$OnStateChangeListener", DoNotGenerateAcw=true)]
	internal class IScanManagerConnectionOnStateChangeListenerInvoker : global::Java.Lang.Object, IScanManagerConnectionOnStateChangeListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/util/IScanManagerConnection$OnStateChangeListener", typeof (IScanManagerConnectionOnStateChangeListenerInvoker));

		/// <summary>
		/// The interface class itself, used only for the type check in Validate; class_ref holds
		/// the wrapped object's concrete class instead.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Returns the per-instance class reference rather than the interface class.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		/// <summary>
		/// Returns the managed listener for a handle; transfer decides whether the wrapper takes
		/// ownership of the reference.
		/// </summary>
		public static IScanManagerConnectionOnStateChangeListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IScanManagerConnectionOnStateChangeListener> (handle, transfer)!;
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong type throws
		/// InvalidCastException before the base object takes it over.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.keyence.autoid.sdk.scan.util.IScanManagerConnection.OnStateChangeListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing class_ref after deleting it means a second Dispose does not delete the
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IScanManagerConnectionOnStateChangeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes back as a local reference, valid only during this native call, so it
			// is promoted to a global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onStateChange;
#pragma warning disable 0169
		static Delegate GetOnStateChangeHandler ()
		{
			if (cb_onStateChange == null)
				cb_onStateChange = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStateChange);
			return cb_onStateChange;
		}

		/// <summary>
		/// Java-to-managed path: finds the managed listener for the Java object, without taking
		/// ownership, and calls its OnStateChange.
		/// </summary>
		static void n_OnStateChange (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnectionOnStateChangeListener __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnectionOnStateChangeListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStateChange ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID resolved on the first call and then reused, looked up on the object's own
		/// class rather than the interface.
		/// </summary>
		IntPtr id_onStateChange;
		public void OnStateChange ()
		{
			if (id_onStateChange == IntPtr.Zero)
				id_onStateChange = JNIEnv.GetMethodID (class_ref, "onStateChange", "()V");

			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStateChange);
		}

	}

}
