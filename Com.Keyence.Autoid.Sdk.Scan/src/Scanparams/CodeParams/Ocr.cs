/*
 * Exposes a Java scanner OCR settings object to .NET as a managed peer that holds nothing but a
 * JNI handle. Each instance property reads or writes one object-typed field of the Java object
 * through JNI on every access. The static _members table resolves and caches the Java class, field
 * and method IDs that every accessor here goes through, and SetDefault forwards to the Java
 * setDefault method. Eleven nested sealed classes wrap Java enums nested in the same Java class.
 * Each exposes its constants as static properties plus valueOf and values lookups, and none can be
 * created from managed code because their constructors are internal.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr", DoNotGenerateAcw=true)]
	public class Ocr : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr']/field[@name='ocrDateInput']"
		[Register ("ocrDateInput")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrDateInput OcrDateInput {
			// The getter never caches; every read crosses into Java. GetObjectValue yields a JNI
			// local reference, and TransferLocalRef hands that reference to GetObject. GetObject
			// maps it to the managed peer already registered for that Java object, or wraps it in
			// a new one, and then releases the local reference, so repeated reads do not pile up
			// references.
			get {
				// The key is the Java field name, a dot, then its JNI type signature; _members
				// looks the field ID up by that whole string, so both halves must match the Java
				// class or the lookup fails when first run. The field type sits in the Java
				// package scanparams/ocr rather than codeParams, which is why the property type
				// comes from the managed namespace Scanparams.Ocr.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrDateInput)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrDateInput> (_members.InstanceFields.GetObjectValue ("ocrDateInput.Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Assigning stores the Java object behind value into the Java field; nothing is kept
			// on the managed side, so a later get reflects whatever Java holds by then, including
			// changes made by Java code.
			set {
				// ToLocalJniHandle makes a fresh local reference just for this call; the value
				// keeps its own handle untouched, and the Java field will hold its own reference
				// once written.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// JniObjectReference is only a wrapper around native_value here and does not
					// own it, so the finally block below, not this struct, is what frees the
					// reference.
					_members.InstanceFields.SetValue ("ocrDateInput.Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateInput;", this, new JniObjectReference (native_value));
				} finally {
					// Deleting in finally frees the local reference even when SetValue throws; JNI
					// local reference slots are limited per native frame, so setting fields in a
					// loop without this would eventually exhaust them.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr']/field[@name='ocrDateOutput']"
		[Register ("ocrDateOutput")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrDateOutput OcrDateOutput {
			// Same read path as OcrDateInput: holding the returned object does not track later
			// assignments to the Java field, so read the property again after Java may have
			// replaced the object.
			get {
				// The signature half of the key names the OcrDateOutput class in the
				// scanparams/ocr Java package; renaming that Java class would require changing
				// this string and the one in the setter together.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrDateOutput)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrDateOutput> (_members.InstanceFields.GetObjectValue ("ocrDateOutput.Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateOutput;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Setting OcrDateOutput twice leaves only the second object in the Java field; the
			// first stays reachable only through whatever else references it.
			set {
				// The local reference created here is independent of the value's own handle, so
				// disposing value after the setter returns does not clear the Java field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("ocrDateOutput.Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrDateOutput;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr']/field[@name='ocrDetection']"
		[Register ("ocrDetection")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrDetection OcrDetection {
			// OcrDetection follows the same pattern: one JNI field read per access, with ownership
			// of the returned local reference handed to GetObject.
			get {
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrDetection)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrDetection> (_members.InstanceFields.GetObjectValue ("ocrDetection.Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrDetection;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A local reference is needed because SetValue takes a JniObjectReference, while
				// the managed value is a wrapper; ToLocalJniHandle bridges the two.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// Field ID lookup for ocrDetection happens on first use and is then cached in
					// _members, so later sets only pay for the JNI field write itself.
					_members.InstanceFields.SetValue ("ocrDetection.Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrDetection;", this, new JniObjectReference (native_value));
				} finally {
					// Freed right after the write, as in the other setters; the Java field's
					// reference keeps the object alive on the Java side.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr']/field[@name='ocrMultiTarget']"
		[Register ("ocrMultiTarget")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrMultiTarget OcrMultiTarget {
			// Each of the seven properties pairs a [Register] Java field name with a signature key
			// in both getter and setter; adding a field means keeping all three strings
			// consistent.
			get {
				// GetObject is given the handle from the field read; the cast restates the generic
				// type argument and changes nothing at run time.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrMultiTarget)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrMultiTarget> (_members.InstanceFields.GetObjectValue ("ocrMultiTarget.Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrMultiTarget;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// As with the other setters, the Java field ends up pointing at the same Java
				// object that value wraps, so later changes made through value are seen through
				// this field too.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("ocrMultiTarget.Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrMultiTarget;", this, new JniObjectReference (native_value));
				} finally {
					// Released in finally so an exception from the field write does not leak the
					// local reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr']/field[@name='ocrStringFormat']"
		[Register ("ocrStringFormat")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrStringFormat OcrStringFormat {
			// OcrStringFormat is read fresh each time; two reads can give wrappers for different
			// Java objects if the field was reassigned in between.
			get {
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrStringFormat)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrStringFormat> (_members.InstanceFields.GetObjectValue ("ocrStringFormat.Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrStringFormat;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// Writes into the ocrStringFormat field of this Java object only; other Ocr
					// instances have their own fields and are unaffected.
					_members.InstanceFields.SetValue ("ocrStringFormat.Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrStringFormat;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr']/field[@name='ocrStringOutput']"
		[Register ("ocrStringOutput")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrStringOutput OcrStringOutput {
			// OcrStringOutput: the getter relies on GetObject to reuse an existing peer, so
			// repeated reads of an unchanged field map back to the same Java object.
			get {
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrStringOutput)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrStringOutput> (_members.InstanceFields.GetObjectValue ("ocrStringOutput.Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrStringOutput;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// The key string here must stay identical in getter and setter, since _members
					// caches the ID under the exact text and a mismatch would trigger a second,
					// failing lookup.
					_members.InstanceFields.SetValue ("ocrStringOutput.Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrStringOutput;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr']/field[@name='ocrTarget']"
		[Register ("ocrTarget")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrTarget OcrTarget {
			// OcrTarget is the last of the seven field properties; its getter has the same
			// per-call JNI read and reference transfer as the others.
			get {
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrTarget)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Ocr.OcrTarget> (_members.InstanceFields.GetObjectValue ("ocrTarget.Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrTarget;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// Stores into ocrTarget; as elsewhere, type checking rests on the declared
					// property type, since the JNI write itself takes any object reference.
					_members.InstanceFields.SetValue ("ocrTarget.Lcom/keyence/autoid/sdk/scan/scanparams/ocr/OcrTarget;", this, new JniObjectReference (native_value));
				} finally {
					// Last of the seven identical cleanup steps; each setter frees exactly the one
					// local reference it created.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Raw handle of the Java class object held by _members; it lives as long as _members does,
		/// so callers use it directly and must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so field and method lookups
		/// made on behalf of an instance resolve against codeParams/Ocr rather than
		/// java/lang/Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, gives the runtime the Java class and managed type of this
		/// binding; a call on an instance whose managed type is a subclass is dispatched
		/// differently from one on an exact Ocr.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ManagedPeerType is typeof(Ocr), taken from the XAPeerMembers construction below, so it
		/// marks the point where a managed subclass begins.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this peer
		/// takes over javaReference. A managed subclass needs a constructor with this same
		/// signature for the runtime to create it from a Java reference.
		/// </summary>
		protected Ocr (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr']/constructor[@name='Ocr' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Ocr () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, as when Java itself
			// constructed a subclass instance and is activating its managed peer; creating another
			// here would leave a second, unreferenced Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The no-argument constructor's JNI signature, used as the lookup key in both the
			// start and finish calls, which must agree.
			const string __id = "()V";
			// GetType() rather than typeof(Ocr) lets a managed subclass create an instance of its
			// own Java-side class; for an exact Ocr the Java object is constructed here.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The new object is bound to this peer before FinishCreateInstance runs, so that any
			// call the Java constructor makes back into managed overrides finds this instance
			// already registered; TransferLocalRef lets SetHandle take over and release the local
			// reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction; when StartCreateInstance only allocated the Java object for
			// a subclass, the Java constructor is run on it here, and the null argument list
			// matches the empty signature.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Caches the marshalling delegate for setDefault; being static, one delegate serves every
		/// instance and every subclass.
		/// </summary>
		static Delegate cb_setDefault;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of SetDefault's [Register] attribute, so the runtime finds
		/// and calls it by name when registering native methods for a subclass that overrides
		/// SetDefault; nothing calls it directly, hence the disabled unused warning.
		/// </summary>
		static Delegate GetSetDefaultHandler ()
		{
			// Built on first request; later requests return the same delegate, which must stay
			// referenced because native code calls through it.
			if (cb_setDefault == null)
				cb_setDefault = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefault);
			return cb_setDefault;
		}

		/// <summary>
		/// Java calls this when setDefault runs on a Java object whose managed peer overrides
		/// SetDefault; jnienv is the calling thread's JNI environment and native__this the Java
		/// object.
		/// </summary>
		static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the JNI caller for the duration of
			// the call; the trailing ! only silences nullable analysis and adds no runtime check.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed call is virtual, so the subclass override runs; that override may call
			// base.SetDefault to reach the Java implementation.
			__this.SetDefault ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr']/method[@name='setDefault' and count(parameter)=0]"
		[Register ("setDefault", "()V", "GetSetDefaultHandler")]
		public virtual unsafe void SetDefault ()
		{
			// For an exact Ocr this calls setDefault virtually in Java; for a managed subclass,
			// the runtime calls Ocr's own Java implementation non-virtually, so an override that
			// calls base.SetDefault does not loop back into itself through Java.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefault.()V", this, null);
		}

		/// <summary>
		/// Created once per type. The Java class name must match the [Register] name on the class,
		/// and typeof(Ocr) becomes ManagedPeerType; every accessor above looks up its field and
		/// method IDs through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr", typeof (Ocr));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$DateOutputSeparator']"
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateOutputSeparator", DoNotGenerateAcw=true)]
		public sealed class DateOutputSeparator : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$DateOutputSeparator']/field[@name='HYPHEN']"
			[Register ("HYPHEN")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator Hyphen {
				// Each constant getter rereads the static Java field. A Java enum constant is a
				// single object, so every read refers to the same Java instance, and Equals on
				// Java.Lang.Object compares through Java, making two wrappers of one constant
				// equal.
				get {
					// The key names the static field HYPHEN and its type; the '$' in the signature
					// marks the nested Java class Ocr$DateOutputSeparator.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator> (_members.StaticFields.GetObjectValue ("HYPHEN.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateOutputSeparator;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$DateOutputSeparator']/field[@name='NONE']"
			[Register ("NONE")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator None {
				get {
					// StaticFields lookups need no target object, so these constants can be read
					// without any Ocr instance existing.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator> (_members.StaticFields.GetObjectValue ("NONE.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateOutputSeparator;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$DateOutputSeparator']/field[@name='PERIOD']"
			[Register ("PERIOD")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator Period {
				get {
					// The field ID for PERIOD is resolved on the first read and cached in
					// _members; later reads cost only the JNI field fetch and the wrapper lookup.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator> (_members.StaticFields.GetObjectValue ("PERIOD.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateOutputSeparator;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$DateOutputSeparator']/field[@name='SLASH']"
			[Register ("SLASH")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator Slash {
				get {
					// If the Java enum has no SLASH constant at run time, the failure appears as a
					// Java error the first time this getter runs, not when the type loads.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator> (_members.StaticFields.GetObjectValue ("SLASH.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateOutputSeparator;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$DateOutputSeparator']/field[@name='SPACE']"
			[Register ("SPACE")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator Space {
				get {
					// GetObject releases the local reference it is given, so polling SPACE
					// repeatedly does not accumulate JNI references.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator> (_members.StaticFields.GetObjectValue ("SPACE.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateOutputSeparator;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The new modifier hides Java.Lang.Enum's own class_ref, so code inside this type gets
			/// the handle for Ocr$DateOutputSeparator instead of java/lang/Enum.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returned to the runtime for lookups made on behalf of an instance, so they resolve
			/// against this enum's Java class and not the Enum base.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The class is sealed and its constructor internal, so every instance is exactly this
			/// type and the runtime's exact-type check against these threshold values always
			/// matches.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// ManagedPeerType here is typeof(DateOutputSeparator), fixed by the XAPeerMembers
			/// construction at the bottom of the class.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal so only the runtime, through GetObject, creates wrappers around Java
			/// constants; application code cannot invent new enum values.
			/// </summary>
			internal DateOutputSeparator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$DateOutputSeparator']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateOutputSeparator;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator ValueOf (string p0)
			{
				// NewString copies the managed text into a new Java string held by a local
				// reference. The text must be the Java constant name: "HYPHEN" returns Hyphen,
				// while "Hyphen" matches nothing because Java enum names are case-sensitive.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// One slot for the single String parameter; stackalloc keeps it on this
					// method's stack, which is enough because the Java call finishes before the
					// method returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Calls the Java static valueOf. A name with no matching constant makes Java
					// throw, and that exception surfaces here, still inside try, so the string
					// reference is freed.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateOutputSeparator;", __args);
					// TransferLocalRef lets GetObject release the returned local reference after
					// wrapping the constant.
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the Java string whether valueOf succeeded or threw.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$DateOutputSeparator']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateOutputSeparator;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator[] Values ()
			{
				// values() returns a new Java array on each call; GetArray copies it into a new
				// managed array of wrappers, and TransferLocalRef releases the Java array. Element
				// order is the Java declaration order, which need not follow the property order
				// above.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateOutputSeparator;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateOutputSeparator));
			}

			/// <summary>
			/// This enum has its own member table, separate from Ocr's; the '$' class name points
			/// JNI at the nested Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateOutputSeparator", typeof (DateOutputSeparator));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$OneDigitMonthDate']"
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$OneDigitMonthDate", DoNotGenerateAcw=true)]
		public sealed class OneDigitMonthDate : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$OneDigitMonthDate']/field[@name='DISABLE']"
			[Register ("DISABLE")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.OneDigitMonthDate Disable {
				get {
					// DISABLE here belongs to Ocr$OneDigitMonthDate; the constants named DISABLE
					// in YearJPN_Calendar and MonthInEnglish are different Java types, so this one
					// never equals them.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.OneDigitMonthDate)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.OneDigitMonthDate> (_members.StaticFields.GetObjectValue ("DISABLE.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$OneDigitMonthDate;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$OneDigitMonthDate']/field[@name='ENABLE']"
			[Register ("ENABLE")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.OneDigitMonthDate Enable {
				get {
					// Read through the same static field path as Disable; its field ID is cached
					// independently under its own key string.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.OneDigitMonthDate)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.OneDigitMonthDate> (_members.StaticFields.GetObjectValue ("ENABLE.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$OneDigitMonthDate;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$OneDigitMonthDate']/field[@name='ENABLE_SYMBOL']"
			[Register ("ENABLE_SYMBOL")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.OneDigitMonthDate EnableSymbol {
				get {
					// The Java name ENABLE_SYMBOL maps to the managed property EnableSymbol; only
					// the Java spelling is accepted by ValueOf.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.OneDigitMonthDate)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.OneDigitMonthDate> (_members.StaticFields.GetObjectValue ("ENABLE_SYMBOL.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$OneDigitMonthDate;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Hides the Enum base's class_ref for this type, as in the other nested enums.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member lookups for instances of this enum go to Ocr$OneDigitMonthDate through this
			/// table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Sealed with an internal constructor, so the threshold always describes the
			/// instance's exact type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wrappers for OneDigitMonthDate constants are made only here, by the runtime, from
			/// references it already holds.
			/// </summary>
			internal OneDigitMonthDate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$OneDigitMonthDate']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$OneDigitMonthDate;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.OneDigitMonthDate ValueOf (string p0)
			{
				// Example: ValueOf("ENABLE_SYMBOL") yields EnableSymbol; ValueOf("EnableSymbol")
				// fails in Java because the managed property name is not the Java constant name.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Single stack-allocated argument slot for the name string, valid until this
					// method returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The returned reference is a local reference owned by this call until
					// GetObject takes it on the next line.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$OneDigitMonthDate;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.OneDigitMonthDate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the temporary Java string on both the success and the exception
					// path.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$OneDigitMonthDate']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$OneDigitMonthDate;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.OneDigitMonthDate[] Values ()
			{
				// The returned array is a new copy on each call; changing its elements does not
				// affect the Java enum.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.OneDigitMonthDate[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$OneDigitMonthDate;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.OneDigitMonthDate));
			}

			/// <summary>
			/// Binds the nested Java class Ocr$OneDigitMonthDate to this managed type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$OneDigitMonthDate", typeof (OneDigitMonthDate));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$StringRotation']"
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$StringRotation", DoNotGenerateAcw=true)]
		public sealed class StringRotation : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$StringRotation']/field[@name='ONE_HUNDRED_EIGHTEEN_DEGREES']"
			[Register ("ONE_HUNDRED_EIGHTEEN_DEGREES")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.StringRotation OneHundredEighteenDegrees {
				// ONE_HUNDRED_EIGHTEEN_DEGREES is used exactly as the Java enum declares it;
				// ValueOf needs that full spelling.
				get {
					// Static field read keyed by the constant name and the Ocr$StringRotation
					// signature.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.StringRotation)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.StringRotation> (_members.StaticFields.GetObjectValue ("ONE_HUNDRED_EIGHTEEN_DEGREES.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$StringRotation;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$StringRotation']/field[@name='ZERO_DEGREES']"
			[Register ("ZERO_DEGREES")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.StringRotation ZeroDegrees {
				get {
					// ZeroDegrees maps to Java ZERO_DEGREES; for example, ValueOf("ZERO_DEGREES")
					// returns this same constant.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.StringRotation)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.StringRotation> (_members.StaticFields.GetObjectValue ("ZERO_DEGREES.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$StringRotation;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Class handle for Ocr$StringRotation, hiding the one inherited from Java.Lang.Enum.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points instance-level lookups at this enum's Java class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The exact-type check always holds here because StringRotation cannot be subclassed.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Only the runtime constructs StringRotation wrappers.
			/// </summary>
			internal StringRotation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$StringRotation']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$StringRotation;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.StringRotation ValueOf (string p0)
			{
				// The argument must spell a StringRotation constant exactly as Java declares it; a
				// constant name from another nested enum, such as "AUTO", is not accepted here.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Static valueOf on Ocr$StringRotation; an unknown name raises a Java
					// exception that propagates from this call.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$StringRotation;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.StringRotation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the Java copy of p0 in every case.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$StringRotation']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$StringRotation;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.StringRotation[] Values ()
			{
				// Returns one wrapper per Java constant, in Java declaration order.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.StringRotation[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$StringRotation;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.StringRotation));
			}

			/// <summary>
			/// Member table for Ocr$StringRotation.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$StringRotation", typeof (StringRotation));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$SubstringArrangement']"
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringArrangement", DoNotGenerateAcw=true)]
		public sealed class SubstringArrangement : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$SubstringArrangement']/field[@name='AUTO']"
			[Register ("AUTO")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringArrangement Auto {
				// AUTO exists both here and in YearMonthDateInputOrder; the two are different Java
				// types and are never equal.
				get {
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringArrangement)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringArrangement> (_members.StaticFields.GetObjectValue ("AUTO.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringArrangement;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$SubstringArrangement']/field[@name='HORIZONTALLY_ALIGNED']"
			[Register ("HORIZONTALLY_ALIGNED")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringArrangement HorizontallyAligned {
				get {
					// HORIZONTALLY_ALIGNED becomes HorizontallyAligned in managed code, but
					// ValueOf still needs the Java spelling.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringArrangement)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringArrangement> (_members.StaticFields.GetObjectValue ("HORIZONTALLY_ALIGNED.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringArrangement;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$SubstringArrangement']/field[@name='VERTICALLY_ALIGNED']"
			[Register ("VERTICALLY_ALIGNED")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringArrangement VerticallyAligned {
				get {
					// Same static read path; the field ID is cached under this constant's own key.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringArrangement)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringArrangement> (_members.StaticFields.GetObjectValue ("VERTICALLY_ALIGNED.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringArrangement;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Handle for Ocr$SubstringArrangement, hiding the base Enum handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Instance lookups for this enum resolve through its own table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Sealed type: the threshold check always sees the exact type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so code outside this assembly cannot construct arrangement values.
			/// </summary>
			internal SubstringArrangement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$SubstringArrangement']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringArrangement;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringArrangement ValueOf (string p0)
			{
				// Example: "VERTICALLY_ALIGNED" returns VerticallyAligned; "VerticallyAligned" is
				// rejected by Java.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Stack storage for the one argument; nothing is allocated on the managed heap
					// for it.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The key pairs the Java method name with its signature, which ties the return
					// type to Ocr$SubstringArrangement.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringArrangement;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringArrangement> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the temporary string reference after the call, whether or not it
					// threw.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$SubstringArrangement']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringArrangement;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringArrangement[] Values ()
			{
				// A fresh managed array on each call; cache it if you read it often, since each
				// call crosses into Java.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringArrangement[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringArrangement;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringArrangement));
			}

			/// <summary>
			/// Member table bound to Ocr$SubstringArrangement.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringArrangement", typeof (SubstringArrangement));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$SubstringType']"
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringType", DoNotGenerateAcw=true)]
		public sealed class SubstringType : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$SubstringType']/field[@name='DATE']"
			[Register ("DATE")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringType Date {
				// DATE is a SubstringType constant; it is a separate Java enum from DateFormat,
				// and the two are never interchangeable.
				get {
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringType)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringType> (_members.StaticFields.GetObjectValue ("DATE.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$SubstringType']/field[@name='GENERAL_STRING']"
			[Register ("GENERAL_STRING")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringType GeneralString {
				get {
					// GENERAL_STRING maps to GeneralString; ValueOf needs "GENERAL_STRING".
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringType)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringType> (_members.StaticFields.GetObjectValue ("GENERAL_STRING.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Handle for Ocr$SubstringType, hiding the inherited one.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Lookups for SubstringType instances go through this table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The exact-type check always holds for this sealed class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wrappers are created only by the runtime from existing Java references.
			/// </summary>
			internal SubstringType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$SubstringType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringType;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringType ValueOf (string p0)
			{
				// The managed string is copied into a new Java string; the original p0 is not
				// changed.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// An unknown name throws from Java at this call, before any wrapper is made.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringType;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the Java string created above.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$SubstringType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringType;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringType[] Values ()
			{
				// values() for Ocr$SubstringType, copied into a managed array whose Java array
				// reference is released right away.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.SubstringType));
			}

			/// <summary>
			/// Member table for Ocr$SubstringType.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$SubstringType", typeof (SubstringType));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearFormat']"
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearFormat", DoNotGenerateAcw=true)]
		public sealed class YearFormat : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearFormat']/field[@name='YYYY']"
			[Register ("YYYY")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearFormat Yyyy {
				get {
					// YYYY maps to the managed Yyyy; ValueOf needs the upper-case Java name.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearFormat)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearFormat> (_members.StaticFields.GetObjectValue ("YYYY.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearFormat;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearFormat']/field[@name='YYYY_OR_YY']"
			[Register ("YYYY_OR_YY")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearFormat YyyyOrYy {
				get {
					// YYYY_OR_YY maps to YyyyOrYy; for example, ValueOf("YYYY_OR_YY") returns this
					// constant and ValueOf("YyyyOrYy") fails.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearFormat)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearFormat> (_members.StaticFields.GetObjectValue ("YYYY_OR_YY.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearFormat;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Class handle for Ocr$YearFormat.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Routes instance member lookups to Ocr$YearFormat.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Sealed, so no subclass can change how calls are dispatched.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Only the runtime wraps YearFormat constants.
			/// </summary>
			internal YearFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearFormat']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearFormat;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearFormat ValueOf (string p0)
			{
				// A local reference to a Java copy of p0, freed in the finally block.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Java valueOf returns the single constant with that name or throws.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearFormat;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the string on both paths.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearFormat']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearFormat;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearFormat[] Values ()
			{
				// One wrapper per constant, in Java declaration order.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearFormat[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearFormat;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearFormat));
			}

			/// <summary>
			/// Member table for Ocr$YearFormat.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearFormat", typeof (YearFormat));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearJPN_Calendar']"
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearJPN_Calendar", DoNotGenerateAcw=true)]
		public sealed class YearJPN_Calendar : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearJPN_Calendar']/field[@name='DISABLE']"
			[Register ("DISABLE")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearJPN_Calendar Disable {
				get {
					// DISABLE of Ocr$YearJPN_Calendar, distinct from the DISABLE constants of the
					// other nested enums.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearJPN_Calendar)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearJPN_Calendar> (_members.StaticFields.GetObjectValue ("DISABLE.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearJPN_Calendar;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearJPN_Calendar']/field[@name='ENABLE_JPN_CALENDER_1']"
			[Register ("ENABLE_JPN_CALENDER_1")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearJPN_Calendar EnableJpnCalender1 {
				get {
					// ENABLE_JPN_CALENDER_1 is used as the Java enum spells it; the managed name
					// EnableJpnCalender1 keeps that spelling, and ValueOf needs the Java form
					// exactly.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearJPN_Calendar)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearJPN_Calendar> (_members.StaticFields.GetObjectValue ("ENABLE_JPN_CALENDER_1.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearJPN_Calendar;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearJPN_Calendar']/field[@name='ENABLE_JPN_CALENDER_2']"
			[Register ("ENABLE_JPN_CALENDER_2")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearJPN_Calendar EnableJpnCalender2 {
				get {
					// Differs from EnableJpnCalender1 only in the digit, so the two key strings
					// must not be swapped when editing.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearJPN_Calendar)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearJPN_Calendar> (_members.StaticFields.GetObjectValue ("ENABLE_JPN_CALENDER_2.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearJPN_Calendar;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Handle for Ocr$YearJPN_Calendar; the underscore in the class name is part of the
			/// Java name and of the managed type name.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Instance lookups resolve against Ocr$YearJPN_Calendar.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The exact-type check always matches for this sealed class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal: YearJPN_Calendar values come only from Java.
			/// </summary>
			internal YearJPN_Calendar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearJPN_Calendar']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearJPN_Calendar;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearJPN_Calendar ValueOf (string p0)
			{
				// Example: "ENABLE_JPN_CALENDER_2" returns EnableJpnCalender2.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// An unknown or mis-spelled name makes Java throw from this call.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearJPN_Calendar;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearJPN_Calendar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the temporary Java string.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearJPN_Calendar']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearJPN_Calendar;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearJPN_Calendar[] Values ()
			{
				// Copies the Java values() array into a new managed array.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearJPN_Calendar[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearJPN_Calendar;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearJPN_Calendar));
			}

			/// <summary>
			/// Member table for Ocr$YearJPN_Calendar, whose class name includes the underscore.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearJPN_Calendar", typeof (YearJPN_Calendar));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateInputOrder']"
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateInputOrder", DoNotGenerateAcw=true)]
		public sealed class YearMonthDateInputOrder : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateInputOrder']/field[@name='AUTO']"
			[Register ("AUTO")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateInputOrder Auto {
				get {
					// AUTO of YearMonthDateInputOrder, separate from SubstringArrangement's AUTO;
					// choosing the wrong one is a type error in C#.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateInputOrder)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateInputOrder> (_members.StaticFields.GetObjectValue ("AUTO.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateInputOrder;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateInputOrder']/field[@name='DATE_MONTH_YEAR']"
			[Register ("DATE_MONTH_YEAR")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateInputOrder DateMonthYear {
				get {
					// DATE_MONTH_YEAR maps to DateMonthYear; ValueOf needs the Java spelling.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateInputOrder)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateInputOrder> (_members.StaticFields.GetObjectValue ("DATE_MONTH_YEAR.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateInputOrder;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateInputOrder']/field[@name='MONTH_DATE_YEAR']"
			[Register ("MONTH_DATE_YEAR")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateInputOrder MonthDateYear {
				get {
					// MONTH_DATE_YEAR maps to MonthDateYear, read through the same static field
					// path.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateInputOrder)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateInputOrder> (_members.StaticFields.GetObjectValue ("MONTH_DATE_YEAR.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateInputOrder;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateInputOrder']/field[@name='YEAR_MONTH_DATE']"
			[Register ("YEAR_MONTH_DATE")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateInputOrder YearMonthDate {
				get {
					// YEAR_MONTH_DATE maps to YearMonthDate, which is also this enum's last
					// property; each constant keeps its own cached field ID.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateInputOrder)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateInputOrder> (_members.StaticFields.GetObjectValue ("YEAR_MONTH_DATE.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateInputOrder;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Class handle for Ocr$YearMonthDateInputOrder.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Routes instance lookups to this enum's Java class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The exact-type check always holds here.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Only the runtime creates these wrappers.
			/// </summary>
			internal YearMonthDateInputOrder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateInputOrder']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateInputOrder;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateInputOrder ValueOf (string p0)
			{
				// Example: "YEAR_MONTH_DATE" returns YearMonthDate; "YearMonthDate" fails.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Static Java valueOf; it throws for a name this enum does not declare.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateInputOrder;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateInputOrder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the Java string in every case.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateInputOrder']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateInputOrder;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateInputOrder[] Values ()
			{
				// The result order comes from Java, not from the property order above.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateInputOrder[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateInputOrder;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateInputOrder));
			}

			/// <summary>
			/// Member table for Ocr$YearMonthDateInputOrder.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateInputOrder", typeof (YearMonthDateInputOrder));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$MonthInEnglish']"
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$MonthInEnglish", DoNotGenerateAcw=true)]
		public sealed class MonthInEnglish : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$MonthInEnglish']/field[@name='CAPITAL_AND_SMALL']"
			[Register ("CAPITAL_AND_SMALL")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.MonthInEnglish CapitalAndSmall {
				get {
					// CAPITAL_AND_SMALL maps to CapitalAndSmall; ValueOf needs
					// "CAPITAL_AND_SMALL".
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.MonthInEnglish)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.MonthInEnglish> (_members.StaticFields.GetObjectValue ("CAPITAL_AND_SMALL.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$MonthInEnglish;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$MonthInEnglish']/field[@name='CAPITAL_ONLY']"
			[Register ("CAPITAL_ONLY")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.MonthInEnglish CapitalOnly {
				get {
					// CAPITAL_ONLY maps to CapitalOnly, read through its own cached static field
					// ID.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.MonthInEnglish)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.MonthInEnglish> (_members.StaticFields.GetObjectValue ("CAPITAL_ONLY.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$MonthInEnglish;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$MonthInEnglish']/field[@name='DISABLE']"
			[Register ("DISABLE")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.MonthInEnglish Disable {
				get {
					// DISABLE of MonthInEnglish, not equal to the DISABLE constants of other
					// nested enums.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.MonthInEnglish)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.MonthInEnglish> (_members.StaticFields.GetObjectValue ("DISABLE.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$MonthInEnglish;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Handle for Ocr$MonthInEnglish.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Instance lookups go to Ocr$MonthInEnglish.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Sealed, so the threshold describes every instance exactly.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wrappers come only from the runtime.
			/// </summary>
			internal MonthInEnglish (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$MonthInEnglish']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$MonthInEnglish;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.MonthInEnglish ValueOf (string p0)
			{
				// The Java copy of p0 lives only until the finally block.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Throws from Java when p0 names no MonthInEnglish constant, for example
					// "CAPITAL_ONLY " with a trailing space.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$MonthInEnglish;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.MonthInEnglish> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the temporary string.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$MonthInEnglish']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$MonthInEnglish;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.MonthInEnglish[] Values ()
			{
				// Values() returns a new managed array on every call.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.MonthInEnglish[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$MonthInEnglish;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.MonthInEnglish));
			}

			/// <summary>
			/// Member table for Ocr$MonthInEnglish.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$MonthInEnglish", typeof (MonthInEnglish));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$DateFormat']"
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateFormat", DoNotGenerateAcw=true)]
		public sealed class DateFormat : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$DateFormat']/field[@name='DATE_OFF']"
			[Register ("DATE_OFF")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateFormat DateOff {
				get {
					// This DateFormat is the nested Ocr.DateFormat enum; outside Ocr it must be
					// written qualified so it is not confused with other DateFormat types such as
					// Java.Text.DateFormat.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateFormat)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateFormat> (_members.StaticFields.GetObjectValue ("DATE_OFF.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateFormat;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$DateFormat']/field[@name='DATE_ON']"
			[Register ("DATE_ON")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateFormat DateOn {
				get {
					// DATE_ON maps to DateOn; ValueOf("DATE_ON") returns it.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateFormat)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateFormat> (_members.StaticFields.GetObjectValue ("DATE_ON.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateFormat;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$DateFormat']/field[@name='DATE_ON_OFF']"
			[Register ("DATE_ON_OFF")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateFormat DateOnOff {
				get {
					// DATE_ON_OFF maps to DateOnOff; ValueOf matches the whole name, so "DATE_ON"
					// never resolves to this constant.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateFormat)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateFormat> (_members.StaticFields.GetObjectValue ("DATE_ON_OFF.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateFormat;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Handle for Ocr$DateFormat.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Routes instance lookups to Ocr$DateFormat.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The exact-type check always matches.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal constructor: DateFormat values come only from Java.
			/// </summary>
			internal DateFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$DateFormat']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateFormat;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateFormat ValueOf (string p0)
			{
				// The name must match a DateFormat constant exactly, with its case and
				// underscores.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Static Java valueOf on Ocr$DateFormat.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateFormat;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the string on every path.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$DateFormat']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateFormat;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateFormat[] Values ()
			{
				// Copied array of DateFormat wrappers in Java declaration order.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateFormat[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateFormat;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.DateFormat));
			}

			/// <summary>
			/// Member table for Ocr$DateFormat.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$DateFormat", typeof (DateFormat));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateOutputOrder']"
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateOutputOrder", DoNotGenerateAcw=true)]
		public sealed class YearMonthDateOutputOrder : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateOutputOrder']/field[@name='DDMMYY']"
			[Register ("DDMMYY")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder Ddmmyy {
				get {
					// DDMMYY maps to Ddmmyy; managed names change case, so ValueOf still needs
					// "DDMMYY".
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder> (_members.StaticFields.GetObjectValue ("DDMMYY.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateOutputOrder;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateOutputOrder']/field[@name='DDMMYYYY']"
			[Register ("DDMMYYYY")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder Ddmmyyyy {
				get {
					// DDMMYYYY differs from DDMMYY only in its length, so the two key strings must
					// be kept distinct when editing.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder> (_members.StaticFields.GetObjectValue ("DDMMYYYY.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateOutputOrder;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateOutputOrder']/field[@name='MMDDYY']"
			[Register ("MMDDYY")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder Mmddyy {
				get {
					// MMDDYY maps to Mmddyy.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder> (_members.StaticFields.GetObjectValue ("MMDDYY.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateOutputOrder;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateOutputOrder']/field[@name='MMDDYYYY']"
			[Register ("MMDDYYYY")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder Mmddyyyy {
				get {
					// MMDDYYYY maps to Mmddyyyy.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder> (_members.StaticFields.GetObjectValue ("MMDDYYYY.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateOutputOrder;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateOutputOrder']/field[@name='MMYY']"
			[Register ("MMYY")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder Mmyy {
				get {
					// MMYY maps to Mmyy; it has its own key and cached field ID.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder> (_members.StaticFields.GetObjectValue ("MMYY.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateOutputOrder;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateOutputOrder']/field[@name='MMYYYY']"
			[Register ("MMYYYY")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder Mmyyyy {
				get {
					// MMYYYY maps to Mmyyyy.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder> (_members.StaticFields.GetObjectValue ("MMYYYY.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateOutputOrder;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateOutputOrder']/field[@name='YYMM']"
			[Register ("YYMM")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder Yymm {
				get {
					// YYMM maps to Yymm.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder> (_members.StaticFields.GetObjectValue ("YYMM.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateOutputOrder;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateOutputOrder']/field[@name='YYMMDD']"
			[Register ("YYMMDD")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder Yymmdd {
				get {
					// YYMMDD maps to Yymmdd.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder> (_members.StaticFields.GetObjectValue ("YYMMDD.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateOutputOrder;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateOutputOrder']/field[@name='YYYYMM']"
			[Register ("YYYYMM")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder Yyyymm {
				get {
					// YYYYMM maps to Yyyymm.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder> (_members.StaticFields.GetObjectValue ("YYYYMM.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateOutputOrder;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateOutputOrder']/field[@name='YYYYMMDD']"
			[Register ("YYYYMMDD")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder Yyyymmdd {
				get {
					// YYYYMMDD maps to Yyyymmdd; for example, ValueOf("YYYYMMDD") returns this
					// constant, while ValueOf("Yyyymmdd") fails.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder)global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder> (_members.StaticFields.GetObjectValue ("YYYYMMDD.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateOutputOrder;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Handle for Ocr$YearMonthDateOutputOrder.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Instance lookups resolve against Ocr$YearMonthDateOutputOrder.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Sealed, so the exact-type check always holds.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Only the runtime builds these wrappers.
			/// </summary>
			internal YearMonthDateOutputOrder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateOutputOrder']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateOutputOrder;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder ValueOf (string p0)
			{
				// Creates the Java string that valueOf compares against the constant names.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Java valueOf returns the matching constant or throws for an unknown name.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateOutputOrder;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the temporary Java string.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Ocr$YearMonthDateOutputOrder']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateOutputOrder;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder[] Values ()
			{
				// A fresh managed copy of the Java values() array, one wrapper per constant of
				// this enum.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateOutputOrder;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr.YearMonthDateOutputOrder));
			}

			/// <summary>
			/// Member table for Ocr$YearMonthDateOutputOrder, used by every accessor in this nested
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr$YearMonthDateOutputOrder", typeof (YearMonthDateOutputOrder));
		}
	}
}
