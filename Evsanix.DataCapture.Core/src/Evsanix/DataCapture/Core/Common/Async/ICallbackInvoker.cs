/*
 * Lets managed code call run on any Java object that implements the Callback interface, and routes
 * Java calls of run on a managed implementation back into ICallback.Run. The constructor checks
 * the handle's Java type, then keeps a global reference to the object's own class. Run looks up
 * its method ID on that class, and Dispose releases the reference. n_Run_Ljava_lang_Object_ is the
 * native entry point, reached through the delegate that GetRun_Ljava_lang_Object_Handler creates
 * once and caches.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Async {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/async/Callback", DoNotGenerateAcw=true)]
	internal class ICallbackInvoker : global::Java.Lang.Object, global::Evsanix.DataCapture.Core.Common.Async.ICallback {

		/// <summary>
		/// Handle of the interface type itself, used only by Validate for the instance check.
		/// class_ref instead holds the object's concrete class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/async/Callback", typeof (ICallbackInvoker));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new global::Evsanix.DataCapture.Core.Common.Async.ICallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Async.ICallback> (handle, transfer);
		}

		private static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor takes the handle, so a Java object that lacks the
			// interface fails with InvalidCastException and never gets a wrapper.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.evsanix.datacapture.core.common.async.Callback"));
			return handle;
		}
			
		protected override void Dispose (bool disposing)
		{
			// The constructor creates the global reference and this instance owns it. Zeroing the
			// field after deleting it stops a second Dispose from releasing it twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base(Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only for the current JNI
			// call, so it is promoted to a global one before being deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_run_Ljava_lang_Object_;
		static Delegate GetRun_Ljava_lang_Object_Handler ()
		{
			if (cb_run_Ljava_lang_Object_ == null)
				cb_run_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Run_Ljava_lang_Object_);
			return cb_run_Ljava_lang_Object_;
		}

		static void n_Run_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Evsanix.DataCapture.Core.Common.Async.ICallback __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Async.ICallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Run (value);
		}

		IntPtr id_run_Ljava_lang_Object_;
		public unsafe void Run (global::Java.Lang.Object? value)
		{
			// The ID is resolved against class_ref, so it is cached per instance on the first call
			// and not shared between wrappers.
			if (id_run_Ljava_lang_Object_ == IntPtr.Zero)
				id_run_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "run", "(Ljava/lang/Object;)V");
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_value);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_run_Ljava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_value);
		}

	}
}
