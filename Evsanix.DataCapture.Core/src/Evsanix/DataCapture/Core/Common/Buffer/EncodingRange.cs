/*
 * Managed peer for a Java encoding range object, with no members beyond the peer plumbing. Its
 * only constructor is internal, so instances come from Java results wrapped by handle rather than
 * from managed construction.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Buffer {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.common.buffer']/class[@name='EncodingRange']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/buffer/EncodingRange", DoNotGenerateAcw=true)]
	public sealed class EncodingRange : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/buffer/EncodingRange", typeof (EncodingRange));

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
		/// Wraps an existing Java reference and never creates a Java object.
		/// </summary>
		internal EncodingRange (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
