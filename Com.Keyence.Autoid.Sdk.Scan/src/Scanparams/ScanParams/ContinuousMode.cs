/*
 * Managed peer of the Java ContinuousMode class with one Java field, successCodesCounter, which is
 * read and written through JNI on every access, so the managed side keeps no copy. The public
 * constructor creates a new Java object, and the protected one wraps one that exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams {
	public partial class scanParams {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='ContinuousMode']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/scanParams/ContinuousMode", DoNotGenerateAcw=true)]
	public class ContinuousMode : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/scanParams/ContinuousMode", typeof (ContinuousMode));

		/// <summary>
		/// A get returns a managed wrapper for the Java object held in the field, so changing that
		/// object's state changes the Java object itself. A set replaces the field's reference.
		/// </summary>
		[global::Android.Runtime.Register ("successCodesCounter")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.SuccessCodesCounter SuccessCodesCounter {
			get {
				// The key is the Java field name and its JNI type descriptor joined by a dot. It
				// must match the Java field exactly, or the lookup fails.
				const string __id = "successCodesCounter.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/SuccessCodesCounter;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.SuccessCodesCounter> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "successCodesCounter.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/SuccessCodesCounter;";

				// ToLocalJniHandle gives a local reference that this setter owns. The finally
				// block deletes it even when SetValue throws, so local references do not pile up.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr class_ref {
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

		protected ContinuousMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='ContinuousMode']/constructor[@name='ContinuousMode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ContinuousMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Skipped when the runtime has already bound a Java object to this peer.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creation, binding the handle, then finishing the Java constructor; the last step
			// needs the handle set by the second.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
}
