/*
 * Wraps the Java BarcodeCaptureFeedback object as a sealed managed peer and exposes its success
 * feedback as a read-write property. Reads make a nonvirtual Java getter call and wrap the result.
 * Writes pass the new Feedback object's handle to the Java setter and keep the managed object
 * alive until that call ends. Nothing is stored on the managed side, so every read reflects the
 * current Java state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Capture {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureFeedback']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/capture/BarcodeCaptureFeedback", DoNotGenerateAcw=true)]
	public sealed partial class BarcodeCaptureFeedback : global::Java.Lang.Object {

		/// <summary>
		/// Resolves the Java class by name and serves as the source of the class handle and managed
		/// type below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/capture/BarcodeCaptureFeedback", typeof (BarcodeCaptureFeedback));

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

		/// <summary>
		/// This constructor is internal, so instances reach callers only as wrapped Java objects,
		/// for example from BarcodeCapture.Feedback.
		/// </summary>
		internal BarcodeCaptureFeedback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe global::Evsanix.DataCapture.Core.Common.Feedback.Feedback Success {
			[Register ("getSuccess", "()Lcom/evsanix/datacapture/core/common/feedback/Feedback;", "")]
			get {
				const string __id = "getSuccess.()Lcom/evsanix/datacapture/core/common/feedback/Feedback;";
				// A nonvirtual call with no arguments. GetObject takes over the returned local
				// reference and yields the managed Feedback peer.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Feedback.Feedback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSuccess", "(Lcom/evsanix/datacapture/core/common/feedback/Feedback;)V", "")]
			set {
				const string __id = "setSuccess.(Lcom/evsanix/datacapture/core/common/feedback/Feedback;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Assigning null sends a null Java reference to setSuccess; this side does not
					// check for it.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the assigned Feedback peer alive until setSuccess has returned, so its
					// handle stays valid during the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}
	}
}
