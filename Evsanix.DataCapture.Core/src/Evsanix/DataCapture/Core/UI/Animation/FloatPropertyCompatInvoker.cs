/*
 * Lets managed code call getValue and setValue on Java FloatPropertyCompat objects whose concrete
 * class has no managed subclass, with each call dispatched virtually on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Animation
{
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/animation/FloatPropertyCompat", DoNotGenerateAcw=true)]
	internal class FloatPropertyCompatInvoker : global::Evsanix.DataCapture.Core.UI.Animation.FloatPropertyCompat {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/animation/FloatPropertyCompat", typeof (FloatPropertyCompatInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		public FloatPropertyCompatInvoker(IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::Android.Runtime.Register ("getValue", "(Ljava/lang/Object;)F", "GetGetValue_Ljava_lang_Object_Handler")]
		public override unsafe float GetValue (global::Java.Lang.Object p0)
		{
			const string __id = "getValue.(Ljava/lang/Object;)F";
			// A new local reference for p0, deleted in finally; GC.KeepAlive stops p0 from being
			// finalized while its raw handle is still in use.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// InvokeAbstractSingleMethod dispatches virtually, so the Java subclass's getValue
				// runs and its float is returned.
				float __rm = _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("setValue", "(Ljava/lang/Object;F)V", "GetSetValue_Ljava_lang_Object_FHandler")]
		public override unsafe void SetValue (global::Java.Lang.Object p0, float p1)
		{
			const string __id = "setValue.(Ljava/lang/Object;F)V";
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				// Arguments go in descriptor order, object first and then float; SetValue(target,
				// 0.5f) sends the target reference and 0.5.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

	}
}
