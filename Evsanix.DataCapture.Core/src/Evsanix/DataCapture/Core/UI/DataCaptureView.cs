/*
 * Managed peer for a Java RelativeLayout subclass that holds no state of its own. Every member
 * reads one shared JniPeerMembers table, which ties the type to its Java class and lets the
 * runtime compare an object's actual type against ThresholdType when it chooses how to call Java
 * methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.ui']/class[@name='DataCaptureView']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/DataCaptureView", DoNotGenerateAcw=true)]
	public sealed partial class DataCaptureView : global::Android.Widget.RelativeLayout {

		/// <summary>
		/// One table per class, keyed by the Java class name, which must match the Register
		/// attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/DataCaptureView", typeof (DataCaptureView));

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
		/// Only wraps an existing Java object; transfer says whether the wrapper takes over the JNI
		/// reference.
		/// </summary>
		internal DataCaptureView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
