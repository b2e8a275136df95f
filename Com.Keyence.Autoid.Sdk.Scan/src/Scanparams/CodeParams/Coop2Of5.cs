/*
 * Wraps a Java scan-parameter object for the Coop2Of5 symbology. Managed code can construct it,
 * get and set its decodeMatchCount, maxLength, minLength and shortMargin fields, and invoke
 * setDefault. Each member reaches Java through the shared static _members table, which maps
 * name-and-signature ids to JNI field and method ids for the class path given there. Either
 * constructor must have supplied a Java handle before the properties or SetDefault are touched.
 * Property setters write the Java fields directly rather than calling Java setters.
 */
using System;

using Android.Runtime;
using Java.Interop;
using Java.Lang;

using IOException = Java.IO.IOException;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Coop2Of5']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Coop2Of5", DoNotGenerateAcw=true)]
	public partial class Coop2Of5 : global::Java.Lang.Object {
		/// <summary>
		/// Exposes the JNI handle of the Java class held by _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Built once per class from the Java class path; every "name.I", "name.Z" and
		/// "setDefault.()V" id in this class is resolved against it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Coop2Of5", typeof (Coop2Of5));

		/// <summary>
		/// These two overrides report the Java class and managed type this binding represents to
		/// the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists; transfer decides who owns the passed
		/// reference.
		/// </summary>
		protected Coop2Of5 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Coop2Of5']/constructor[@name='Coop2Of5' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Coop2Of5 ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already present, so no duplicate Java object is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// GetType() is used so that a managed subclass gets an instance of its own Java
				// class.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The new local reference is handed to this wrapper, which owns it from then on.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs after SetHandle so that the "()V" constructor finishes on the object now
				// held by this wrapper.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("decodeMatchCount")]
		public int DecodeMatchCount {
			get {
				// Reads the Java int field decodeMatchCount directly, bypassing any Java accessor.
				const string __id = "decodeMatchCount.I";
				
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "decodeMatchCount.I";
				
				// Stored exactly as given, with no validation in this code and no Java setter in
				// the path.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[global::Android.Runtime.Register ("maxLength")]
		public int MaxLength {
			get {
				const string __id = "maxLength.I";
				
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				// No check ties maxLength to minLength here; each value is written on its own, in
				// whatever order the caller chooses.
				const string __id = "maxLength.I";
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[global::Android.Runtime.Register ("minLength")]
		public int MinLength {
			get {
				const string __id = "minLength.I";
				
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "minLength.I";
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Coop2Of5']/method[@name='setDefault' and count(parameter)=0]"
		[global::Android.Runtime.Register ("setDefault", "()V", "GetSetDefaultHandler")]
		public virtual unsafe void SetDefault ()
		{
			const string __id = "setDefault.()V";
			try {
				// Invokes the Java setDefault virtually, so a Java subclass override takes effect.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_setDefault;
#pragma warning disable 0169
		/// <summary>
		/// Creates the Java-to-managed callback delegate on first request and returns the cached
		/// one afterwards.
		/// </summary>
		static Delegate GetSetDefaultHandler ()
		{
			if (cb_setDefault == null)
				cb_setDefault = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefault);
			return cb_setDefault;
		}

		static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed wrapper for the Java object without taking ownership of the
			// caller's handle.
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Coop2Of5> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The call goes through the virtual SetDefault, so a managed override receives calls
			// that start in Java.
			__this.SetDefault ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("shortMargin")]
		public bool ShortMargin {
			get {
				const string __id = "shortMargin.Z";
				
				// Reads the Java boolean field shortMargin directly.
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "shortMargin.Z";
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

	}
}
