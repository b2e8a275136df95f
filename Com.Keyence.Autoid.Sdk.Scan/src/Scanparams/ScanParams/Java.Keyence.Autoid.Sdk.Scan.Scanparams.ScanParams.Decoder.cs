/*
 * Exposes a Java Decoder settings object and its four nested Java enums to C#, with properties and
 * methods reaching across JNI rather than keeping values on the managed side. Reads and writes of
 * checkCount, colorInversion, filterSetting, illuminationLed and mirrorInversion go straight to
 * the fields of the wrapped Java instance through the static _members table. A change made from
 * either Java or C# is therefore seen by the other at once. The enum-typed properties take and
 * return wrappers from the nested enum classes, whose static properties, ValueOf and Values query
 * the Java class on each call. SetDefault runs the Java method, and its registered handler lets
 * Java calls reach a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams {
	// The classes of the Java package scanParams, nested in scanParams (see scanParams.cs).
	public partial class scanParams {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder", DoNotGenerateAcw=true)]
	public class Decoder : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder']/field[@name='checkCount']"
		[Register ("checkCount")]
		public int CheckCount {
			get {
				const string __id = "checkCount.I";
				
		// Reads the current int from the Java object on every get; nothing is cached, so two reads
		// can differ if Java code changed the field between them.
		var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "checkCount.I";
				
				// Writes straight into the Java field with no range check here, so any int, zero
				// or negative included, reaches the Java object as given.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder']/field[@name='colorInversion']"
		[Register ("colorInversion")]
		public Decoder.ColorInversionXamarin ColorInversion {
			get {
				// The signature after the dot names the nested Java enum type, with $ separating
				// it from Decoder as JNI writes nested classes; it must match the field's declared
				// type exactly.
				const string __id = "colorInversion.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ColorInversion;";
				
		// GetObjectValue returns a new local reference to whichever enum constant the field
		// currently holds.
		var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef lets the returned wrapper take over and release the local
				// reference from the line above; a null Java field gives a zero handle and so a
				// null result.
				return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.ColorInversionXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "colorInversion.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ColorInversion;";
				// Makes a temporary local reference to the wrapper's Java object; a null value
				// gives a zero handle, which stores Java null in the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				// The try makes sure the temporary reference is deleted even when SetValue throws.
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Only the temporary local reference is dropped; the Java field holds its own
					// reference to the constant, and the wrapper passed in stays usable.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder']/field[@name='filterSetting']"
		[Register ("filterSetting")]
		public Decoder.FilterSettingXamarin FilterSetting {
			get {
				// Same access pattern as ColorInversion, but typed to FilterSettingXamarin, so a
				// constant of another nested enum cannot be stored in this field.
				const string __id = "filterSetting.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$FilterSetting;";
				
		var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// A fresh wrapper request is made on every get, so the result reflects any change
				// Java made to the field since the last read.
				return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.FilterSettingXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "filterSetting.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$FilterSetting;";
				// An enum constant is a Java object, so it is passed as a reference rather than by
				// value like the int and boolean fields.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder']/field[@name='illuminationLed']"
		[Register ("illuminationLed")]
		public bool IlluminationLed {
			get {
				// Z is the JNI signature for boolean.
				const string __id = "illuminationLed.Z";
				
		// The Java boolean is read on each get and converted to a C# bool.
		var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "illuminationLed.Z";
				
				// Writes the bool into the Java field right away; no Java method runs, so only
				// code that later reads the field sees the change.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder']/field[@name='mirrorInversion']"
		[Register ("mirrorInversion")]
		public Decoder.MirrorInversionXamarin MirrorInversion {
			get {
				// Same pattern as the other enum fields, typed to MirrorInversionXamarin; any of
				// its three static constants, Rsv included, can be stored.
				const string __id = "mirrorInversion.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$MirrorInversion;";
				
		var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.MirrorInversionXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mirrorInversion.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$MirrorInversion;";
				// A temporary local reference is made here and deleted in the finally below,
				// keeping the JNI local reference table from growing across many sets.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// One members table for Decoder, keyed by the JNI class name and this managed type; the
		/// instance properties, the constructor and SetDefault look up their Java field and method
		/// ids through it. The nested enum classes declare their own _members, which hides this one
		/// inside their bodies.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder", typeof (Decoder));
		/// <summary>
		/// Returns the raw JNI class handle; new hides the base class_ref so code naming
		/// Decoder.class_ref gets Decoder's Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this members table for JNI calls it makes on this
		/// instance.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the base class which Java class this binding layer stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass: the type whose members table is used above.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java Decoder that already exists, for example by GetObject in
		/// n_SetDefault; transfer says whether the caller's reference is taken over or only
		/// borrowed.
		/// </summary>
		protected Decoder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder']/constructor[@name='Decoder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Decoder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached to this instance, so
			// creating another would leave two Java objects behind one wrapper; construction stops
			// here instead.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type rather than typeof(Decoder) lets a managed subclass
				// have its own Java class constructed instead of a plain Decoder.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The handle is bound before FinishCreateInstance, which works on this instance
				// and needs it attached; TransferLocalRef hands the reference's lifetime to this
				// object.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the native callback delegate for setDefault so it is built once and reused; it
		/// stays null until a handler is first requested.
		/// </summary>
		static Delegate cb_setDefault;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in SetDefault's Register attribute; the runtime asks for it when
		/// a managed subclass overrides SetDefault, so Java calls to setDefault are routed to
		/// n_SetDefault.
		/// </summary>
		static Delegate GetSetDefaultHandler ()
		{
			if (cb_setDefault == null)
				cb_setDefault = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefault);
			return cb_setDefault;
		}

		/// <summary>
		/// Entry point Java calls with the JNI environment and the receiver; DoNotTransfer is used
		/// because that reference belongs to the calling Java frame and must not be freed here.
		/// </summary>
		static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A virtual call, so the managed override on the subclass is what runs.
			__this.SetDefault ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder']/method[@name='setDefault' and count(parameter)=0]"
		[Register ("setDefault", "()V", "GetSetDefaultHandler")]
		public virtual unsafe void SetDefault ()
		{
			// Runs the Java setDefault; when this instance is a managed subclass the call reaches
			// the Java implementation non-virtually, so base.SetDefault() inside an override goes
			// to Java rather than back through n_SetDefault. What it resets is decided in Java,
			// and the properties above read its results afterwards.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefault.()V", this, null);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.ColorInversion']"
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ColorInversion", DoNotGenerateAcw=true)]
		public sealed class ColorInversionXamarin : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.ColorInversion']/field[@name='AUTO']"
			[Register ("AUTO")]
			public static Decoder.ColorInversionXamarin Auto {
				get {
					const string __id = "AUTO.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ColorInversion;";
		// Reads the AUTO constant from the Java enum class on each get; this _members is
		// ColorInversionXamarin's own table, not Decoder's.
		var __v = _members.StaticFields.GetObjectValue (__id);
					// The wrapper takes over the local reference, so repeated reads do not build
					// up references.
					return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.ColorInversionXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.ColorInversion']/field[@name='BLACK_ON_WHITE']"
			[Register ("BLACK_ON_WHITE")]
			public static Decoder.ColorInversionXamarin BlackOnWhite {
				get {
					const string __id = "BLACK_ON_WHITE.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ColorInversion;";
		// Same static lookup for BLACK_ON_WHITE; the Java constant name, not the C# property name,
		// is what the id must carry.
		var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.ColorInversionXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.ColorInversion']/field[@name='WHITE_ON_BLACK']"
			[Register ("WHITE_ON_BLACK")]
			public static Decoder.ColorInversionXamarin WhiteOnBlack {
				get {
					const string __id = "WHITE_ON_BLACK.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ColorInversion;";
		// Same static lookup for WHITE_ON_BLACK.
		var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.ColorInversionXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Members table for the nested Java class Decoder$ColorInversion; it shadows
			/// Decoder._members, so static field and method lookups here resolve against the enum
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ColorInversion", typeof (ColorInversionXamarin));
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

			/// <summary>
			/// Internal, so code outside this assembly cannot make new constants; instances come
			/// from wrapping Java objects that already exist.
			/// </summary>
			internal ColorInversionXamarin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.ColorInversion']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ColorInversion;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.ColorInversionXamarin ValueOf (string p0)
			{
				// Creates a Java string local reference from p0; a null p0 gives a null Java
				// string, and Java's valueOf then throws NullPointerException.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// One argument slot on the stack; it lives only until the call below returns,
					// which happens inside this try.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Java matches the exact constant name: ValueOf("BLACK_ON_WHITE") returns the
					// same constant as BlackOnWhite, while ValueOf("BlackOnWhite") or
					// ValueOf("black_on_white") throws IllegalArgumentException from Java.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ColorInversion;", __args);
					return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.ColorInversionXamarin> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary string whether valueOf returned or threw.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.ColorInversion']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ColorInversion;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.ColorInversionXamarin[] Values ()
			{
				// Java's values() builds a new array on each call, ordered as the constants are
				// declared in Java, which need not match the order of the properties here;
				// GetArray turns it into a managed array of wrappers and TransferLocalRef releases
				// the Java array reference.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.ColorInversionXamarin[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ColorInversion;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.ColorInversionXamarin));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.FilterSetting']"
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$FilterSetting", DoNotGenerateAcw=true)]
		public sealed class FilterSettingXamarin : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.FilterSetting']/field[@name='DISABLE']"
			[Register ("DISABLE")]
			public static Decoder.FilterSettingXamarin Disable {
				get {
					const string __id = "DISABLE.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$FilterSetting;";
		// Same lookup as the ColorInversion constants, run against FilterSetting's own _members
		// table.
		var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.FilterSettingXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.FilterSetting']/field[@name='EXPAND_BLACK_STRONG']"
			[Register ("EXPAND_BLACK_STRONG")]
			public static Decoder.FilterSettingXamarin ExpandBlackStrong {
				get {
					const string __id = "EXPAND_BLACK_STRONG.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$FilterSetting;";
		// Reads EXPAND_BLACK_STRONG; the strong and weak variants are separate constants, not one
		// constant with a level.
		var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.FilterSettingXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.FilterSetting']/field[@name='EXPAND_BLACK_WEAK']"
			[Register ("EXPAND_BLACK_WEAK")]
			public static Decoder.FilterSettingXamarin ExpandBlackWeak {
				get {
					const string __id = "EXPAND_BLACK_WEAK.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$FilterSetting;";
		// Reads EXPAND_BLACK_WEAK.
		var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.FilterSettingXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.FilterSetting']/field[@name='NOISE_REDUCE_STRONG']"
			[Register ("NOISE_REDUCE_STRONG")]
			public static Decoder.FilterSettingXamarin NoiseReduceStrong {
				get {
					const string __id = "NOISE_REDUCE_STRONG.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$FilterSetting;";
		// Reads NOISE_REDUCE_STRONG.
		var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.FilterSettingXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.FilterSetting']/field[@name='NOISE_REDUCE_WEAK']"
			[Register ("NOISE_REDUCE_WEAK")]
			public static Decoder.FilterSettingXamarin NoiseReduceWeak {
				get {
					const string __id = "NOISE_REDUCE_WEAK.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$FilterSetting;";
		// Reads NOISE_REDUCE_WEAK.
		var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.FilterSettingXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.FilterSetting']/field[@name='SHRINK_BLACK_STRONG']"
			[Register ("SHRINK_BLACK_STRONG")]
			public static Decoder.FilterSettingXamarin ShrinkBlackStrong {
				get {
					const string __id = "SHRINK_BLACK_STRONG.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$FilterSetting;";
		// Reads SHRINK_BLACK_STRONG.
		var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.FilterSettingXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.FilterSetting']/field[@name='SHRINK_BLACK_WEAK']"
			[Register ("SHRINK_BLACK_WEAK")]
			public static Decoder.FilterSettingXamarin ShrinkBlackWeak {
				get {
					const string __id = "SHRINK_BLACK_WEAK.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$FilterSetting;";
		// Reads SHRINK_BLACK_WEAK.
		var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.FilterSettingXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Members table for Decoder$FilterSetting; it shadows Decoder._members inside this
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$FilterSetting", typeof (FilterSettingXamarin));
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

			/// <summary>
			/// Internal, so wrappers come only from existing Java constants.
			/// </summary>
			internal FilterSettingXamarin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.FilterSetting']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$FilterSetting;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.FilterSettingXamarin ValueOf (string p0)
			{
				// A null p0 becomes a null Java string and makes Java's valueOf throw.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// For example ValueOf("NOISE_REDUCE_WEAK") gives the same constant as
					// NoiseReduceWeak; ValueOf("NoiseReduceWeak") throws from Java.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$FilterSetting;", __args);
					return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.FilterSettingXamarin> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the temporary string on both the return and the exception path.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.FilterSetting']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$FilterSetting;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.FilterSettingXamarin[] Values ()
			{
				// Returns the Java constants in Java declaration order as a managed array built on
				// each call.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.FilterSettingXamarin[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$FilterSetting;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.FilterSettingXamarin));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.MirrorInversion']"
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$MirrorInversion", DoNotGenerateAcw=true)]
		public sealed class MirrorInversionXamarin : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.MirrorInversion']/field[@name='DISABLE']"
			[Register ("DISABLE")]
			public static Decoder.MirrorInversionXamarin Disable {
				get {
					const string __id = "DISABLE.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$MirrorInversion;";
		// FilterSetting also has a DISABLE constant, but this id carries MirrorInversion's type,
		// so the two DISABLE values are different objects and neither fits the other's field.
		var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.MirrorInversionXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.MirrorInversion']/field[@name='INVERSION']"
			[Register ("INVERSION")]
			public static Decoder.MirrorInversionXamarin Inversion {
				get {
					const string __id = "INVERSION.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$MirrorInversion;";
		// Reads INVERSION.
		var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.MirrorInversionXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.MirrorInversion']/field[@name='rsv']"
			[Register ("rsv")]
			public static Decoder.MirrorInversionXamarin Rsv {
				get {
					const string __id = "rsv.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$MirrorInversion;";
		// The Java constant is spelled rsv in lower case, so ValueOf needs "rsv" to find it and
		// ValueOf("RSV") throws.
		var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.MirrorInversionXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Members table for Decoder$MirrorInversion; it shadows Decoder._members inside this
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$MirrorInversion", typeof (MirrorInversionXamarin));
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

			/// <summary>
			/// Internal, so wrappers come only from existing Java constants.
			/// </summary>
			internal MirrorInversionXamarin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.MirrorInversion']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$MirrorInversion;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.MirrorInversionXamarin ValueOf (string p0)
			{
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The lookup is case-sensitive: ValueOf("INVERSION") returns Inversion, while
					// ValueOf("Inversion") throws IllegalArgumentException from Java.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$MirrorInversion;", __args);
					return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.MirrorInversionXamarin> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary string whatever valueOf did.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.MirrorInversion']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$MirrorInversion;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.MirrorInversionXamarin[] Values ()
			{
				// Builds a new managed array of wrappers from Java's values() on each call.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.MirrorInversionXamarin[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$MirrorInversion;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.MirrorInversionXamarin));
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.ScanningLevel']"
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ScanningLevel", DoNotGenerateAcw=true)]
		public sealed class ScanningLevel : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.ScanningLevel']/field[@name='HARD']"
			[Register ("HARD")]
			public static Decoder.ScanningLevel Hard {
				get {
					const string __id = "HARD.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ScanningLevel;";
		// Reads HARD through ScanningLevel's own members table.
		var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.ScanningLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.ScanningLevel']/field[@name='NORMAL']"
			[Register ("NORMAL")]
			public static Decoder.ScanningLevel Normal {
				get {
					const string __id = "NORMAL.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ScanningLevel;";
		var __v = _members.StaticFields.GetObjectValue (__id);
					// Reads NORMAL.
					return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.ScanningLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Members table for Decoder$ScanningLevel; it shadows Decoder._members inside this
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ScanningLevel", typeof (ScanningLevel));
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

			/// <summary>
			/// Internal, so wrappers come only from existing Java constants.
			/// </summary>
			internal ScanningLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.ScanningLevel']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ScanningLevel;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.ScanningLevel ValueOf (string p0)
			{
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// ValueOf("HARD") returns the same constant as Hard; a name with any other
					// spelling or case throws from Java.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ScanningLevel;", __args);
					return global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.ScanningLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary string whether valueOf returned or threw.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Decoder.ScanningLevel']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ScanningLevel;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.ScanningLevel[] Values ()
			{
				// Converts Java's fresh values() array into managed wrappers in Java declaration
				// order.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.ScanningLevel[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder$ScanningLevel;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder.ScanningLevel));
			}
		}
	}
}
}
