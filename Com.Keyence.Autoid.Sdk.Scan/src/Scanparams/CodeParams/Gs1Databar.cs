/*
 * Wraps a Java scan-parameter object for the GS1 DataBar symbology family. Boolean fields switch
 * variants: gs1Databar, limited, stacked, expanded and expanded stacked. Int fields hold the
 * minimum and maximum row counts for expanded stacked, the minimum and maximum lengths, and
 * decodeMatchCount; setDefault is a Java method. All of these go through one static _members table
 * that resolves JNI ids from the Java class path and the name-plus-signature strings. A Java
 * handle must exist, from either constructor, before any member is used. Setters write the Java
 * fields directly, so no Java logic runs when a value changes.
 */
using System;

using Android.Runtime;
using Java.Interop;
using Java.Lang;

using IOException = Java.IO.IOException;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Gs1Databar']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Gs1Databar", DoNotGenerateAcw=true)]
	public partial class Gs1Databar : global::Java.Lang.Object {
		/// <summary>
		/// Returns the JNI handle of the Java class from the peer-members table.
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
		/// Keyed on the Java class path; each field id below, such as "gs1DatabarLimited.Z", is
		/// looked up against this class, so the path and field names must match it exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Gs1Databar", typeof (Gs1Databar));

		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
		/// managed type this binding corresponds to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java instance; transfer controls ownership of the passed
		/// reference.
		/// </summary>
		protected Gs1Databar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Gs1Databar']/constructor[@name='Gs1Databar' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Gs1Databar ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a handle is already set, the Java object exists and is not created again.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// GetType() lets a managed subclass be created as an instance of its own Java
				// class instead of this one.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef gives this wrapper ownership of the new local reference.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Must follow SetHandle, since it completes the "()V" construction on the object
				// just stored.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("decodeMatchCount")]
		public int DecodeMatchCount {
			get {
				const string __id = "decodeMatchCount.I";
				
				// Direct read of the Java int field decodeMatchCount; no Java getter is called.
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "decodeMatchCount.I";
				
				// Any int is stored unchanged, including zero or negative values; no range check
				// exists in this path.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// The property is called Gs1DatabarXamarin, not Gs1Databar, because a C# member may not
		/// share its enclosing type's name; it still binds the Java field gs1Databar.
		/// </summary>
		[global::Android.Runtime.Register ("gs1Databar")]
		public bool Gs1DatabarXamarin {
			get {
				const string __id = "gs1Databar.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "gs1Databar.Z";
				
				// Only the gs1Databar flag changes; the limited, stacked and expanded flags are
				// separate fields and keep their values.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[global::Android.Runtime.Register ("gs1DatabarExpandStacked")]
		public bool Gs1DatabarExpandStacked {
			get {
				const string __id = "gs1DatabarExpandStacked.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "gs1DatabarExpandStacked.Z";
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Expand-stacked row limits are two independent int fields; nothing here keeps the minimum
		/// at or below the maximum, so writing min 8 and max 2 stores both.
		/// </summary>
		[global::Android.Runtime.Register ("gs1DatabarExpandStackedMaxNumberOfRows")]
		public int Gs1DatabarExpandStackedMaxNumberOfRows {
			get {
				const string __id = "gs1DatabarExpandStackedMaxNumberOfRows.I";
				
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "gs1DatabarExpandStackedMaxNumberOfRows.I";
				
				// Written straight into the Java field with no validation.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[global::Android.Runtime.Register ("gs1DatabarExpandStackedMinNumberOfRows")]
		public int Gs1DatabarExpandStackedMinNumberOfRows {
			get {
				const string __id = "gs1DatabarExpandStackedMinNumberOfRows.I";
				
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "gs1DatabarExpandStackedMinNumberOfRows.I";
				
				// Like the maximum, stored as given; the order in which the two limits are set
				// does not matter here.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[global::Android.Runtime.Register ("gs1DatabarExpanded")]
		public bool Gs1DatabarExpanded {
			get {
				const string __id = "gs1DatabarExpanded.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "gs1DatabarExpanded.Z";
				
				// Each DataBar variant flag is its own field, so enabling expanded does not enable
				// expanded stacked or change any other flag.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[global::Android.Runtime.Register ("gs1DatabarLimited")]
		public bool Gs1DatabarLimited {
			get {
				const string __id = "gs1DatabarLimited.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "gs1DatabarLimited.Z";
				
				// Sets only gs1DatabarLimited; the other variant flags are unaffected.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[global::Android.Runtime.Register ("gs1DatabarStacked")]
		public bool Gs1DatabarStacked {
			get {
				const string __id = "gs1DatabarStacked.Z";
				
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "gs1DatabarStacked.Z";
				
				// Sets only gs1DatabarStacked; expanded stacked has its own flag above.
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
				
				// maxLength and minLength are written separately, with no check between them.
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
				
				// A minLength larger than maxLength is stored without complaint.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Gs1Databar']/method[@name='setDefault' and count(parameter)=0]"
		[global::Android.Runtime.Register ("setDefault", "()V", "GetSetDefaultHandler")]
		public virtual unsafe void SetDefault ()
		{
			const string __id = "setDefault.()V";
			try {
				// Virtual dispatch runs a Java override of setDefault if one exists.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_setDefault;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate that the Register attribute on SetDefault names
		/// for callbacks from Java.
		/// </summary>
		static Delegate GetSetDefaultHandler ()
		{
			if (cb_setDefault == null)
				cb_setDefault = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefault);
			return cb_setDefault;
		}

		static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed wrapper for the Java object without taking over the handle,
			// which stays owned by the Java caller.
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Gs1Databar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual call lets a managed override of SetDefault handle a setDefault call that
			// began in Java.
			__this.SetDefault ();
		}
#pragma warning restore 0169

	}
}
