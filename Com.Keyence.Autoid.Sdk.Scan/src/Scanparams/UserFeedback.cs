/*
 * Managed peer of the Java UserFeedback class among the scan parameters. The public constructor
 * builds a new Java UserFeedback with its no-argument constructor, and the protected one wraps an
 * existing Java object for the runtime.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='UserFeedback']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/UserFeedback", DoNotGenerateAcw=true)]
	public class UserFeedback : global::Java.Lang.Object {

		/// <summary>
		/// Member table tied to the Java class name, shared by all instances and used to find the
		/// Java constructor.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/UserFeedback", typeof (UserFeedback));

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

		protected UserFeedback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='UserFeedback']/constructor[@name='UserFeedback' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe UserFeedback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// When a handle already exists, the Java object came first and this peer was made for
			// it, so construction stops here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// SetHandle must come between the two calls, because FinishCreateInstance runs the
			// Java constructor on the object bound to this peer.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
