/*
 * Wraps a Java settings object that holds two nested Java objects, IntentOutput and
 * KeyStrokeOutput, plus a setDefault method. Both properties read or replace their Java field on
 * each access through _members, so the managed side keeps no copy. SetDefault forwards to Java and
 * reaches a managed override through n_SetDefault.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataOutput']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/DataOutput", DoNotGenerateAcw=true)]
	public class DataOutput : global::Java.Lang.Object {
		/// <summary>
		/// Member table for the DataOutput Java class, caching the field and method IDs used below.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/DataOutput", typeof (DataOutput));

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

		protected DataOutput (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataOutput']/constructor[@name='DataOutput' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DataOutput () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A bound handle means the Java object already exists, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// The handle is set before FinishCreateInstance runs the Java no-argument
				// constructor on it.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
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

		/// <summary>
		/// Java calls this for an overridden setDefault; DoNotTransfer leaves the reference with
		/// the JNI caller.
		/// </summary>
		static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
		{
			DataOutput __this = global::Java.Lang.Object.GetObject<DataOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDefault ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataOutput']/method[@name='setDefault' and count(parameter)=0]"
		[Register ("setDefault", "()V", "GetSetDefaultHandler")]
		public virtual unsafe void SetDefault ()
		{
			// Wrappers taken from the properties refer to whatever the fields held when they were
			// read, so read them again after this call to see any replacement.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefault.()V", this, null);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataOutput']/field[@name='intentOutput']"
		[Register ("intentOutput")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.IntentOutput IntentOutput {
			get {
				const string __id = "intentOutput.Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/IntentOutput;";
			// Returns a wrapper for the same Java object the field holds, or null if the field is
			// empty, so edits through it change this DataOutput's intent settings directly.
			return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.IntentOutput> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "intentOutput.Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/IntentOutput;";
				// Storing a wrapper puts its Java object itself into the field; a null value
				// clears the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
			JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='DataOutput']/field[@name='keyStrokeOutput']"
		[Register ("keyStrokeOutput")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput KeyStrokeOutput {
			get {
				const string __id = "keyStrokeOutput.Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput;";
			return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "keyStrokeOutput.Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
			// The temporary reference is freed even if SetValue throws; the field keeps its own
			// reference to the stored object.
			JNIEnv.DeleteLocalRef (native_value);
			}
			}
		}
	}
}
