/*
 * Managed peer for a Java enum of video resolutions, which exposes the HD constant as Hd.
 * CameraSettings.PreferredResolution reads and writes values of this type, so Hd can be passed
 * straight to that setter.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Source {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='VideoResolution']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/source/VideoResolution", DoNotGenerateAcw=true)]
	public sealed class VideoResolution : global::Java.Lang.Enum {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/source/VideoResolution", typeof (VideoResolution));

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

		internal VideoResolution (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='VideoResolution']/field[@name='HD']"
		[Register ("HD")]
		public static VideoResolution Hd {
			get {
				// The id joins the field name with its JNI type, which is the form the static
				// field lookup expects.
				const string __id = "HD.Lcom/evsanix/datacapture/core/source/VideoResolution;";

				// Each access reads the static field again through JNI; nothing is cached.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The wrapper takes over the local reference from the read.
				return global::Java.Lang.Object.GetObject<VideoResolution> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
