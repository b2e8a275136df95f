/*
 * Wraps a Java SuccessCodesCounter object whose count and enable fields are read and written
 * through JNI on each property access, with nothing held on the managed side. SetDefault calls the
 * Java setDefault, and its registered handler lets a managed override receive calls coming from
 * Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams {
	// The classes of the Java package scanParams, nested in scanParams (see scanParams.cs).
	public partial class scanParams {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='SuccessCodesCounter']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/scanParams/SuccessCodesCounter", DoNotGenerateAcw=true)]
	public class SuccessCodesCounter : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='SuccessCodesCounter']/field[@name='count']"
		[Register ("count")]
		public int Count {
			get {
				const string __id = "count.I";
				
		var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "count.I";
				
				// Any int, zero or negative included, is written unchecked into the Java field.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='SuccessCodesCounter']/field[@name='enable']"
		[Register ("enable")]
		public bool Enable {
			get {
				const string __id = "enable.Z";
				
		// Z marks a boolean field; the value is read from Java on every get.
		var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "enable.Z";
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Members table used for this class's Java field and method lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/scanParams/SuccessCodesCounter", typeof (SuccessCodesCounter));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		protected SuccessCodesCounter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='SuccessCodesCounter']/constructor[@name='SuccessCodesCounter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SuccessCodesCounter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already attached means the Java object exists, so no second one is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// This instance takes ownership of the new reference before FinishCreateInstance
				// works on it.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_setDefault;
#pragma warning disable 0169
		static Delegate GetSetDefaultHandler ()
		{
			if (cb_setDefault == null)
				cb_setDefault = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefault);
			return cb_setDefault;
		}

		static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the receiver reference belongs to the calling Java frame.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.SuccessCodesCounter __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.SuccessCodesCounter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDefault ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='SuccessCodesCounter']/method[@name='setDefault' and count(parameter)=0]"
		[Register ("setDefault", "()V", "GetSetDefaultHandler")]
		public virtual unsafe void SetDefault ()
		{
			// From a managed override, base.SetDefault() reaches the Java implementation rather
			// than looping back.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefault.()V", this, null);
		}
	}
}
}
