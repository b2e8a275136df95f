/*
 * Managed peer for a Java enum of camera positions. Only the peer plumbing is present, so values
 * reach managed code solely as results of other Java calls, wrapped by the handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Source {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='CameraPosition']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/source/CameraPosition", DoNotGenerateAcw=true)]
	public sealed class CameraPosition : global::Java.Lang.Enum {

		/// <summary>
		/// Caches the Java class lookup; the class_ref and threshold members below read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/source/CameraPosition", typeof (CameraPosition));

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

		internal CameraPosition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
