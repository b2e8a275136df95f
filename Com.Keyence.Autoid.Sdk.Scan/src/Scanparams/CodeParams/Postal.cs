/*
 * Managed peer of the Java Postal class among the scanner library's code parameters. The public
 * constructor makes a fresh Java object with its no-argument constructor, and the protected one
 * wraps a Java object the runtime already holds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Postal']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Postal", DoNotGenerateAcw=true)]
	public class Postal : global::Java.Lang.Object {

		/// <summary>
		/// Shared by every Postal instance; lookups of Java members by name and signature go
		/// through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Postal", typeof (Postal));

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

		protected Postal (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Postal']/constructor[@name='Postal' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Postal () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Returns early when a Java object is already bound to this peer, which keeps a second
			// Java instance from being created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// StartCreateInstance gets the Java object and SetHandle takes over its local
			// reference. FinishCreateInstance then finishes construction, so it must run last.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
