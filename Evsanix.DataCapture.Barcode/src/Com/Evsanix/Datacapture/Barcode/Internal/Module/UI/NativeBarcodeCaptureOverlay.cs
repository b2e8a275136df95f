/*
 * Binds the Java UI class NativeBarcodeCaptureOverlay of the barcode library to an abstract
 * managed peer. No Java members are exposed; the code only registers the class and supplies the
 * handle and type lookups the runtime needs to wrap Java instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Barcode.Internal.Module.UI {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.ui']/class[@name='NativeBarcodeCaptureOverlay']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay", DoNotGenerateAcw=true)]
	public abstract class NativeBarcodeCaptureOverlay : global::Java.Lang.Object {

		/// <summary>
		/// The JNI name given here is the one used to find the Java class behind the handles below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/ui/NativeBarcodeCaptureOverlay", typeof (NativeBarcodeCaptureOverlay));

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
		/// Wraps an existing Java overlay reference. Because the class is abstract, managed code
		/// never creates one directly.
		/// </summary>
		protected NativeBarcodeCaptureOverlay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
