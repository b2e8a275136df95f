/*
 * Wraps a Java scan-parameter object for the Code93 symbology, so managed code can create it, read
 * and write its decodeMatchCount, maxLength, minLength and shortMargin fields, and call its
 * setDefault method. Every access goes through the static _members table. That table resolves JNI
 * field and method ids from the Java class path and from name-plus-signature strings such as
 * "maxLength.I". A Java handle must exist, from one of the two constructors, before any property
 * or SetDefault is used. Property writes store values straight into the Java fields.
 */
using System;

using Android.Runtime;
using Java.Interop;
using Java.Lang;

using IOException = Java.IO.IOException;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Code93']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Code93", DoNotGenerateAcw=true)]
	public partial class Code93 : global::Java.Lang.Object {
		/// <summary>
		/// Returns the JNI handle of the Java class, taken from the same peer-members table that
		/// every field and method access uses.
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
		/// One table serves the whole class and is keyed on the Java class path, so that path must
		/// match the Java class exactly or every id lookup below fails.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Code93", typeof (Code93));

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected Code93 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Code93']/constructor[@name='Code93' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Code93 ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists, so a second one is not
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Passing GetType() rather than the binding type lets a managed subclass be
				// instantiated through its own Java class.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef makes this wrapper the owner of the new local reference.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes creation for the "()V" constructor; it must follow SetHandle so that
				// it acts on this object.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("decodeMatchCount")]
		public int DecodeMatchCount {
			get {
				// The suffix ".I" marks a Java int field; the value is read directly from the
				// field, with no Java getter involved.
				const string __id = "decodeMatchCount.I";
				
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "decodeMatchCount.I";
				
				// The write goes straight into the field, so no range check runs here or in Java;
				// zero or negative values are stored as given.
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
				const string __id = "maxLength.I";
				
				// maxLength and minLength are separate fields, so nothing here keeps minLength at
				// or below maxLength; setting minLength 20 and maxLength 10 stores both.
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

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Code93']/method[@name='setDefault' and count(parameter)=0]"
		[global::Android.Runtime.Register ("setDefault", "()V", "GetSetDefaultHandler")]
		public virtual unsafe void SetDefault ()
		{
			const string __id = "setDefault.()V";
			try {
				// Dispatch is virtual, so a Java-side override of setDefault is the one that runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_setDefault;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate that the Register attribute on SetDefault names
		/// for Java calls into setDefault.
		/// </summary>
		static Delegate GetSetDefaultHandler ()
		{
			if (cb_setDefault == null)
				cb_setDefault = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefault);
			return cb_setDefault;
		}

		static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the handle belongs to the Java caller, so the wrapper found or made
			// for it does not take it over.
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code93> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calling the virtual member lets a managed override of SetDefault handle a call that
			// began in Java.
			__this.SetDefault ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("shortMargin")]
		public bool ShortMargin {
			get {
				const string __id = "shortMargin.Z";
				
				// The suffix ".Z" marks a Java boolean field.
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
