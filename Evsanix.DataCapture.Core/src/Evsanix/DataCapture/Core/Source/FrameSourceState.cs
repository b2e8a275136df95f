/*
 * Managed peer for a Java enum that exposes two constants, Off and On, each read from the matching
 * static Java field. Both getters follow the same steps: fetch the field through JNI, then wrap
 * the returned reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Source {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='FrameSourceState']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/source/FrameSourceState", DoNotGenerateAcw=true)]
	public sealed class FrameSourceState : global::Java.Lang.Enum {

		/// <summary>
		/// Supplies the field IDs for the OFF and ON lookups, keyed by field name and JNI type
		/// signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/source/FrameSourceState", typeof (FrameSourceState));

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

		internal FrameSourceState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='FrameSourceState']/field[@name='OFF']"
		[Register ("OFF")]
		public static FrameSourceState Off {
			get {
				// The id joins the Java field name with its type signature, which is the form the
				// static field lookup expects.
				const string __id = "OFF.Lcom/evsanix/datacapture/core/source/FrameSourceState;";

				// This is a fresh JNI read of the static field on each access, with no managed
				// cache.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the field's local reference to the wrapper, so it is not
				// leaked across repeated reads.
				return global::Java.Lang.Object.GetObject<FrameSourceState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.source']/class[@name='FrameSourceState']/field[@name='ON']"
		[Register ("ON")]
		public static FrameSourceState On {
			get {
				const string __id = "ON.Lcom/evsanix/datacapture/core/source/FrameSourceState;";

				// Same steps as Off, against the ON field.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<FrameSourceState> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
