/*
 * Binds the Java class NativeBarcodeCaptureSettings of the barcode library to an abstract managed
 * peer. No Java methods are exposed, so instances appear only when the runtime wraps a Java object
 * of this class. The members here serve only class registration and handle lookup.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Barcode.Internal.Module.Capture {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.capture']/class[@name='NativeBarcodeCaptureSettings']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings", DoNotGenerateAcw=true)]
	public abstract class NativeBarcodeCaptureSettings : global::Java.Lang.Object {

		/// <summary>
		/// Caches the JNI class and managed type. Every override below reads from this one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/capture/NativeBarcodeCaptureSettings", typeof (NativeBarcodeCaptureSettings));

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
		/// Takes an existing Java reference. The transfer argument says whether this peer owns it
		/// afterward.
		/// </summary>
		protected NativeBarcodeCaptureSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
