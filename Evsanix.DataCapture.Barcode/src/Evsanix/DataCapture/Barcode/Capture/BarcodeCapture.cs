/*
 * Declares BarcodeCapture as a sealed managed peer of the Java BarcodeCapture class. It holds the
 * class registration and handle plumbing, while its callable members are added by another part of
 * the same partial class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Capture {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCapture']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/capture/BarcodeCapture", DoNotGenerateAcw=true)]
	public sealed partial class BarcodeCapture : global::Java.Lang.Object {

		/// <summary>
		/// The static member table that the factory, properties and methods of this class use to
		/// reach Java.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/capture/BarcodeCapture", typeof (BarcodeCapture));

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
		/// This constructor is internal, so code outside the assembly gets instances only from
		/// Create, which wraps the object Java returns.
		/// </summary>
		internal BarcodeCapture (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
