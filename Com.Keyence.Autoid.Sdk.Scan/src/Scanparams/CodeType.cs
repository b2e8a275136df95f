/*
 * Wraps a Java scan-parameter object so C# code can switch individual code types on or off. Every
 * bool property reads or writes one Java boolean field through the shared _members table. No value
 * is kept on the managed side, so anything the Java methods change is seen on the next read.
 * SetAllDisable, SetAllEnable and SetDefault forward to Java methods of the same names; if a
 * managed subclass overrides one, Java calls into it through the n_ method that its Get...Handler
 * supplies. The public constructor must run first, because it creates the Java object that every
 * member then acts on.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/CodeType", DoNotGenerateAcw=true)]
	public class CodeType : global::Java.Lang.Object {
		/// <summary>
		/// One lookup table per class, shared by all instances: it caches the Java class reference
		/// and the JNI method and field IDs resolved from the ID strings used below, so each ID is
		/// looked up once instead of on every call.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/CodeType", typeof (CodeType));

		/// <summary>
		/// Hides the base member of the same name and returns the JNI handle of this Java class,
		/// taken from the cached peer type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this class's member table, which it uses when acting on an instance of
		/// CodeType.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		 /// <summary>
		 /// ThresholdClass and ThresholdType name the Java class and the managed type this binding
		 /// stands for; the runtime compares an instance's type against them to tell a plain
		 /// CodeType from a managed subclass.
		 /// </summary>
		 protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		 protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected CodeType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/constructor[@name='CodeType' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CodeType () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the object is already bound to a Java instance, as when
			// Java created it and the runtime is activating this peer, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Passing GetType() lets a managed subclass get an instance of its own Java type
				// instead of the base class. SetHandle must come before FinishCreateInstance,
				// which runs the no-argument Java constructor on the object now bound to this
				// wrapper. TransferLocalRef hands the local reference over to the wrapper, which
				// then releases it.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}


		/// <summary>
		/// Cached delegate for the Java-to-managed callback; it stays null until the handler is
		/// first requested and is reused after that.
		/// </summary>
		static Delegate cb_setAllDisable;
#pragma warning disable 0169
		/// <summary>
		/// Reached by name through the third Register argument on SetAllDisable, not by any direct
		/// call.
		/// </summary>
		static Delegate GetSetAllDisableHandler ()
		{
			if (cb_setAllDisable == null)
				cb_setAllDisable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetAllDisable);
			return cb_setAllDisable;
		}

		/// <summary>
		/// Java calls this when setAllDisable runs on an object whose managed type overrides
		/// SetAllDisable. It finds the managed wrapper for native__this without taking the
		/// reference (DoNotTransfer, because the JNI caller still owns it), then calls the virtual
		/// method so the override runs.
		/// </summary>
		static void n_SetAllDisable (IntPtr jnienv, IntPtr native__this)
		{
			CodeType __this = global::Java.Lang.Object.GetObject<CodeType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAllDisable ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/method[@name='setAllDisable' and count(parameter)=0]"
		[Register ("setAllDisable", "()V", "GetSetAllDisableHandler")]
		public virtual unsafe void SetAllDisable ()
		{
			// Calls the Java method setAllDisable with no arguments. For a managed subclass the
			// call is made non-virtually, so an override that calls base.SetAllDisable() reaches
			// the Java code instead of looping back into itself.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setAllDisable.()V", this, null);
		}

		static Delegate cb_setAllEnable;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as GetSetAllDisableHandler, used for the setAllEnable callback.
		/// </summary>
		static Delegate GetSetAllEnableHandler ()
		{
			if (cb_setAllEnable == null)
				cb_setAllEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetAllEnable);
			return cb_setAllEnable;
		}

		static void n_SetAllEnable (IntPtr jnienv, IntPtr native__this)
		{
			CodeType __this = global::Java.Lang.Object.GetObject<CodeType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAllEnable ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/method[@name='setAllEnable' and count(parameter)=0]"
		[Register ("setAllEnable", "()V", "GetSetAllEnableHandler")]
		public virtual unsafe void SetAllEnable ()
		{
			// Forwards to Java setAllEnable on this object; whatever it changes in the Java fields
			// is what the bool properties below read next.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setAllEnable.()V", this, null);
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
		/// Callback for setDefault, routed to a managed override the same way as n_SetAllDisable.
		/// </summary>
		static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
		{
			CodeType __this = global::Java.Lang.Object.GetObject<CodeType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDefault ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/method[@name='setDefault' and count(parameter)=0]"
		[Register ("setDefault", "()V", "GetSetDefaultHandler")]
		public virtual unsafe void SetDefault ()
		{
			// Forwards to Java setDefault; which values count as default is decided by the Java
			// code, not here.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefault.()V", this, null);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/field[@name='codabarNw7']"
		[Register ("codabarNw7")]
		public bool CodabarNw7 {
			// Each read is a JNI field access with no caching, so two reads can differ if Java
			// code changed the field in between.
			get {
				// The ID is the Java field name, a dot, then its JNI type descriptor, where Z
				// means boolean. It must match the Java field exactly or the field lookup fails.
				const string __id = "codabarNw7.Z";
			return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			// Writes straight into the Java field; nothing is checked on the managed side.
			set {
				const string __id = "codabarNw7.Z";
			_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/field[@name='code128']"
		[Register ("code128")]
		public bool Code128 {
			get {
				const string __id = "code128.Z";
			return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "code128.Z";
			_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/field[@name='code39']"
		[Register ("code39")]
		public bool Code39 {
			get {
				const string __id = "code39.Z";
			return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "code39.Z";
			_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/field[@name='code93']"
		[Register ("code93")]
		public bool Code93 {
			get {
				const string __id = "code93.Z";
			return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "code93.Z";
			_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/field[@name='compositeAb_EanUpc']"
		[Register ("compositeAb_EanUpc")]
		public bool CompositeAbEanUpc {
			get {
				// The ID keeps the Java spelling with its underscore even though the C# property
				// name drops it; the lookup uses only this string.
				const string __id = "compositeAb_EanUpc.Z";
			return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "compositeAb_EanUpc.Z";
			_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/field[@name='compositeAb_Gs1Databar']"
		[Register ("compositeAb_Gs1Databar")]
		public bool CompositeAbGs1Databar {
			get {
				const string __id = "compositeAb_Gs1Databar.Z";
			return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "compositeAb_Gs1Databar.Z";
			_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/field[@name='composite_Gs1_128']"
		[Register ("composite_Gs1_128")]
		public bool CompositeGs1128 {
			get {
				const string __id = "composite_Gs1_128.Z";
			return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "composite_Gs1_128.Z";
			_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/field[@name='coop2Of5']"
		[Register ("coop2Of5")]
		public bool Coop2Of5 {
			get {
				const string __id = "coop2Of5.Z";
			return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "coop2Of5.Z";
			_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/field[@name='datamatrix']"
		[Register ("datamatrix")]
		public bool Datamatrix {
			get {
				const string __id = "datamatrix.Z";
			return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "datamatrix.Z";
			_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/field[@name='gs1DataBar']"
		[Register ("gs1DataBar")]
		public bool Gs1DataBar {
			get {
				const string __id = "gs1DataBar.Z";
			return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "gs1DataBar.Z";
			_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/field[@name='industrial2Of5']"
		[Register ("industrial2Of5")]
		public bool Industrial2Of5 {
			get {
				const string __id = "industrial2Of5.Z";
			return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "industrial2Of5.Z";
			_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/field[@name='itf']"
		[Register ("itf")]
		public bool Itf {
			get {
				const string __id = "itf.Z";
			return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "itf.Z";
			_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/field[@name='ocr']"
		[Register ("ocr")]
		public bool Ocr {
			get {
				const string __id = "ocr.Z";
			return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "ocr.Z";
			_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/field[@name='pdf417']"
		[Register ("pdf417")]
		public bool Pdf417 {
			get {
				const string __id = "pdf417.Z";
			return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "pdf417.Z";
			_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/field[@name='postal']"
		[Register ("postal")]
		public bool Postal {
			get {
				const string __id = "postal.Z";
			return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "postal.Z";
			_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/field[@name='qrCode']"
		[Register ("qrCode")]
		public bool QrCode {
			get {
				const string __id = "qrCode.Z";
			return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "qrCode.Z";
			_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='CodeType']/field[@name='upcEanJan']"
		[Register ("upcEanJan")]
		public bool UpcEanJan {
			// Like every flag above, this one lives only in the Java field, so separate wrappers
			// of the same Java object see the same value.
			get {
				const string __id = "upcEanJan.Z";
			return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "upcEanJan.Z";
			_members.InstanceFields.SetValue (__id, this, value);
			}
		}
	}
}
