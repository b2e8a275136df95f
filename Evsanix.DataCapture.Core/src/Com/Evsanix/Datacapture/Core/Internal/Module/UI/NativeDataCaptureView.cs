/*
 * Abstract managed peer for the Java data capture view class. It declares no members beyond the
 * class lookup and peer plumbing, so it serves as a base type that wrapped Java instances can be
 * typed as.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.UI {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.ui']/class[@name='NativeDataCaptureView']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/ui/NativeDataCaptureView", DoNotGenerateAcw=true)]
	public abstract class NativeDataCaptureView : global::Java.Lang.Object {

		/// <summary>
		/// Built once per type from the JNI class name; every property below reads from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/ui/NativeDataCaptureView", typeof (NativeDataCaptureView));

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
		/// Protected: only subclasses wrap a handle.
		/// </summary>
		protected NativeDataCaptureView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
