/*
 * Managed peer for a Java feedback object built from a Sound. The public constructor creates the
 * Java object through JNI and binds it to this wrapper. The internal constructor wraps an object
 * that already exists on the Java side.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Feedback {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.common.feedback']/class[@name='Feedback']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/feedback/Feedback", DoNotGenerateAcw=true)]
	public sealed partial class Feedback : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/feedback/Feedback", typeof (Feedback));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal Feedback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/evsanix/datacapture/core/common/feedback/Sound;)V", "")]
		public unsafe Feedback (global::Evsanix.DataCapture.Core.Common.Feedback.Sound sound) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/evsanix/datacapture/core/common/feedback/Sound;)V";

			// A handle that is already set means the Java object exists, so the constructor
			// returns instead of making a second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null sound is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((sound == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sound).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Binds the wrapper to the new Java object and takes over its local reference
				// before FinishCreateInstance runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the sound wrapper and its handle alive until construction has finished.
				global::System.GC.KeepAlive (sound);
			}
		}
	}
}
