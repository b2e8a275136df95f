/*
 * Managed peer of the Java device.common.DecodeResult class. It has no members of its own, only
 * the wiring that links it to that Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common {
	// Metadata.xml XPath class reference: path="/api/package[@name='device.common']/class[@name='DecodeResult']"
	[global::Android.Runtime.Register ("device/common/DecodeResult", DoNotGenerateAcw=true)]
	public class DecodeResult : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("device/common/DecodeResult", typeof (DecodeResult));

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
		/// Protected and alone, so instances come only from the runtime wrapping a Java object.
		/// </summary>
		protected DecodeResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
