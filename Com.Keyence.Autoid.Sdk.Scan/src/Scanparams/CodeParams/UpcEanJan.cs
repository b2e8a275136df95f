/*
 * Wraps a Java object that holds UPC/EAN/JAN symbology settings, so C# code can read and write its
 * fields and call its one method through JNI. Each property has no C# backing storage: it reads or
 * writes the Java instance field directly through the static `_members` table, using an id made of
 * the field name and a JNI type code. The public constructor creates the Java peer in three
 * ordered steps, and `SetDefault` invokes the Java method virtually. `GetSetDefaultHandler` and
 * `n_SetDefault` form the return path, so a Java call to `setDefault` reaches a C# override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams {
	/// <summary>
	/// DoNotGenerateAcw=true binds this type to an existing Java class, so no Java callable wrapper
	/// is generated for the type itself.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/keyence/autoid/sdk/scan/scanparams/codeParams/UpcEanJan", DoNotGenerateAcw=true)]
	public class UpcEanJan : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='UpcEanJan']/field[@name='addNumberSystemToUpcE']"
		[Register ("addNumberSystemToUpcE")]
		public bool AddNumberSystemToUpcE {
			get {
				// The id is the Java field name, a dot, then the JNI type code, where "Z" means a
				// Java boolean. The getter and setter must use the same id, or they would touch
				// different fields or fail the lookup.
				const string __id = "addNumberSystemToUpcE.Z";

				// The value is fetched from the Java object on every access. Changes made on the
				// Java side are therefore seen at once, and nothing is cached here.
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "addNumberSystemToUpcE.Z";

				// The value is written straight into the Java field, with no validation on the C#
				// side.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='UpcEanJan']/field[@name='convertEan8ToEan13']"
		[Register ("convertEan8ToEan13")]
		public bool ConvertEan8ToEan13 {
			get {
				const string __id = "convertEan8ToEan13.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "convertEan8ToEan13.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='UpcEanJan']/field[@name='convertUpcAToEan13']"
		[Register ("convertUpcAToEan13")]
		public bool ConvertUpcAToEan13 {
			get {
				const string __id = "convertUpcAToEan13.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "convertUpcAToEan13.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='UpcEanJan']/field[@name='convertUpcEToUpcA']"
		[Register ("convertUpcEToUpcA")]
		public bool ConvertUpcEToUpcA {
			get {
				const string __id = "convertUpcEToUpcA.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "convertUpcEToUpcA.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='UpcEanJan']/field[@name='decodeMatchCount']"
		[Register ("decodeMatchCount")]
		public int DecodeMatchCount {
			get {
				// "I" is the JNI code for a Java int. The setter passes any int through unchecked,
				// including zero and negative values.
				const string __id = "decodeMatchCount.I";

				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "decodeMatchCount.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='UpcEanJan']/field[@name='eanJan13Support']"
		[Register ("eanJan13Support")]
		public bool EanJan13Support {
			get {
				const string __id = "eanJan13Support.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "eanJan13Support.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='UpcEanJan']/field[@name='eanJan8Support']"
		[Register ("eanJan8Support")]
		public bool EanJan8Support {
			get {
				const string __id = "eanJan8Support.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "eanJan8Support.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='UpcEanJan']/field[@name='enableUpcE1']"
		[Register ("enableUpcE1")]
		public bool EnableUpcE1 {
			get {
				const string __id = "enableUpcE1.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "enableUpcE1.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='UpcEanJan']/field[@name='gtin14DigitsOutput']"
		[Register ("gtin14DigitsOutput")]
		public bool Gtin14DigitsOutput {
			get {
				const string __id = "gtin14DigitsOutput.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "gtin14DigitsOutput.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='UpcEanJan']/field[@name='ignoreUpcWithoutSupplemental']"
		[Register ("ignoreUpcWithoutSupplemental")]
		public bool IgnoreUpcWithoutSupplemental {
			get {
				const string __id = "ignoreUpcWithoutSupplemental.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "ignoreUpcWithoutSupplemental.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='UpcEanJan']/field[@name='shortMargin']"
		[Register ("shortMargin")]
		public bool ShortMargin {
			get {
				const string __id = "shortMargin.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "shortMargin.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='UpcEanJan']/field[@name='supplemental2']"
		[Register ("supplemental2")]
		public bool Supplemental2 {
			get {
				const string __id = "supplemental2.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "supplemental2.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='UpcEanJan']/field[@name='supplemental5']"
		[Register ("supplemental5")]
		public bool Supplemental5 {
			get {
				const string __id = "supplemental5.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "supplemental5.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='UpcEanJan']/field[@name='upcE0Support']"
		[Register ("upcE0Support")]
		public bool UpcE0Support {
			get {
				const string __id = "upcE0Support.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "upcE0Support.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// This is the JNI handle of the bound Java class. It is taken from the shared `_members`
		/// table, so it is the same for every instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning the static table makes the base class resolve its own field and method lookups
		/// against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base `Java.Lang.Object` compares this class handle, and `ThresholdType`, with the
		/// runtime type. That comparison tells it whether it is dealing with this exact binding or
		/// with a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java reference that already exists.
		/// `transfer` says whether this object takes ownership of that handle.
		/// </summary>
		protected UpcEanJan (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='UpcEanJan']/constructor[@name='UpcEanJan' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe UpcEanJan () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and this managed object is
			// being attached to it. Continuing would create a second, orphaned Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// Passing `GetType()` rather than the bound type lets a managed subclass get an
			// instance of its own generated Java class. "()V" is the JNI signature of the
			// no-argument constructor.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be set before `FinishCreateInstance`, because the Java constructor
			// may call back into this managed object. `TransferLocalRef` hands the local reference
			// over so that it is not leaked.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// This step runs the Java constructor on the instance allocated above.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The delegate is cached in a static field so that it is built at most once and stays
		/// alive while native code holds it.
		/// </summary>
		static Delegate cb_setDefault;
#pragma warning disable 0169
		/// <summary>
		/// The `Register` attribute on `SetDefault` names this method. The runtime calls it when
		/// registering natives for a managed subclass that overrides `SetDefault`.
		/// </summary>
		static Delegate GetSetDefaultHandler ()
		{
			// The null check makes creation lazy. Two threads racing here could each build a
			// delegate, and the last one written is the one that is kept.
			if (cb_setDefault == null)
				cb_setDefault = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefault);
			return cb_setDefault;
		}

		/// <summary>
		/// Java calls this native entry point. It gets or creates the managed wrapper for
		/// `native__this` without taking ownership of that reference.
		/// </summary>
		static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.UpcEanJan __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.UpcEanJan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual call makes a C# override of `SetDefault` run when Java invokes
			// `setDefault`.
			__this.SetDefault ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='UpcEanJan']/method[@name='setDefault' and count(parameter)=0]"
		[Register ("setDefault", "()V", "GetSetDefaultHandler")]
		public virtual unsafe void SetDefault ()
		{
			// The method is dispatched virtually on the Java side, with the id "setDefault.()V"
			// giving its name and no-argument, void signature. Any reset of the fields happens in
			// Java, and the properties see the new values on their next read.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefault.()V", this, null);
		}

		/// <summary>
		/// The table is created once per type, holding the JNI class path and the managed type.
		/// Every property, the constructor and `SetDefault` resolve their JNI members through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/UpcEanJan", typeof (UpcEanJan));
	}
}
