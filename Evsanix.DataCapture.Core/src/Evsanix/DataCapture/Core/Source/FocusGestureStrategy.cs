/*
 * Managed peer for a Java enum of focus gesture strategies, which exposes the NONE constant as
 * None. CameraSettings.FocusGestureStrategy takes and returns values of this type, so None can be
 * passed straight to that setter.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Source {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='FocusGestureStrategy']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/source/FocusGestureStrategy", DoNotGenerateAcw=true)]
	public sealed class FocusGestureStrategy : global::Java.Lang.Enum {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/source/FocusGestureStrategy", typeof (FocusGestureStrategy));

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

		internal FocusGestureStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='FocusGestureStrategy']/field[@name='NONE']"
		[Register ("NONE")]
		public static FocusGestureStrategy None {
			get {
				const string __id = "NONE.Lcom/evsanix/datacapture/core/source/FocusGestureStrategy;";

				// Reads the static Java field through JNI on every access; nothing is cached in
				// managed code.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The wrapper takes over the local reference from the field read, so repeated
				// reads don't leave references behind.
				return global::Java.Lang.Object.GetObject<FocusGestureStrategy> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
