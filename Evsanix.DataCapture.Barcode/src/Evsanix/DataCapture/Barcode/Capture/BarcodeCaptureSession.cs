/*
 * Wraps the Java BarcodeCaptureSession object as a sealed managed peer and exposes the barcodes it
 * reports as newly recognized. Each read of that property makes a fresh Java call and wraps the
 * returned Java list as a typed IList of Barcode peers, so two reads can reflect different Java
 * states.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Capture {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureSession']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/capture/BarcodeCaptureSession", DoNotGenerateAcw=true)]
	public sealed partial class BarcodeCaptureSession : global::Java.Lang.Object {

		/// <summary>
		/// The member table that NewlyRecognizedBarcodes calls through.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/capture/BarcodeCaptureSession", typeof (BarcodeCaptureSession));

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
		/// This constructor is internal, so sessions come only from Java objects that the runtime
		/// wraps.
		/// </summary>
		internal BarcodeCaptureSession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Returns a wrapper over the list that Java returns on each read. Nothing is cached on
		/// this side.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Evsanix.DataCapture.Barcode.Data.Barcode> NewlyRecognizedBarcodes {
			[Register ("getNewlyRecognizedBarcodes", "()Ljava/util/List;", "")]
			get {
				const string __id = "getNewlyRecognizedBarcodes.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject wraps the returned Java list as IList<Barcode>, and TransferLocalRef
				// passes ownership of the local reference to that wrapper.
				return global::Java.Lang.Object.GetObject<global::System.Collections.Generic.IList<global::Evsanix.DataCapture.Barcode.Data.Barcode>> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
