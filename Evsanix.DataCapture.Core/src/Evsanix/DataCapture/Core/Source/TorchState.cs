/*
 * Managed peer for a Java enum with two exposed constants, Off and On. Each getter reads its
 * static Java field and wraps the result. Nothing is stored on the managed side, so every access
 * goes through JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Source {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='TorchState']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/source/TorchState", DoNotGenerateAcw=true)]
	public sealed class TorchState : global::Java.Lang.Enum {

		/// <summary>
		/// Resolves the Java class and the static field IDs that the Off and On getters use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/source/TorchState", typeof (TorchState));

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

		internal TorchState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='TorchState']/field[@name='OFF']"
		[Register ("OFF")]
		public static TorchState Off {
			get {
				const string __id = "OFF.Lcom/evsanix/datacapture/core/source/TorchState;";

				// Reads the OFF field again on each call.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The wrapper takes over the field's local reference; a null field value would
				// give null.
				return global::Java.Lang.Object.GetObject<TorchState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='TorchState']/field[@name='ON']"
		[Register ("ON")]
		public static TorchState On {
			get {
				// Uses the same id format as Off: the field name, a dot, then the JNI type of the
				// field.
				const string __id = "ON.Lcom/evsanix/datacapture/core/source/TorchState;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				// Wrapped the same way as Off, with ownership of the local reference.
				return global::Java.Lang.Object.GetObject<TorchState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
