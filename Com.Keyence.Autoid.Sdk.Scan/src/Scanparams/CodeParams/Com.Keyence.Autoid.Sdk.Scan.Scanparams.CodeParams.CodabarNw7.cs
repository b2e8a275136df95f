/*
 * Gives .NET code on Android access to a Java object that holds Codabar/NW-7 reading settings,
 * plus two nested Java enums whose constants are the allowed choices for some of those settings.
 * Each property reads or writes the matching Java instance field through JNI on every access, so
 * nothing is cached on the managed side and the Java object is the only copy of the values. The
 * parameterless constructor creates the Java object, and SetDefault calls the Java setDefault
 * method on it. The nested enum types expose their constants, valueOf and values as static
 * members. Each type resolves its Java class, fields and methods through its own static _members
 * table.
 */
using System;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams {

	/// <summary>
	///  codabar/NW-7に対するパラメータ
	/// </summary>
	/// <java-name>
	/// com/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7
	/// </java-name>
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7", DoNotGenerateAcw=true)]
	public class CodabarNw7 : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI reference to the Java class, taken from _members; _members owns this reference,
		/// so callers use it without deleting it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object base the member table it uses for every field and method
		/// lookup made for this object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// wrapper binds, so calls made on a managed subclass can be told apart from calls on this
		/// exact type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		///  チェックキャラクタの設定値を保持する列挙型クラス
		/// </summary>
		/// <java-name>
		/// com/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$CheckDigitType
		/// </java-name>
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$CheckDigitType", DoNotGenerateAcw=true)]
		public sealed class CheckDigitType : global::Java.Lang.Enum {

			/// <java-name>
			/// DISABLE
			/// </java-name>
			[global::Android.Runtime.Register ("DISABLE")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType Disable {
				get {
					// Each read makes a new JNI static field lookup and wraps the local reference
					// it returns; TransferLocalRef gives that reference to the wrapper, which
					// becomes responsible for freeing it.
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType>(_members.StaticFields.GetObjectValue("DISABLE.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$CheckDigitType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// LUHN
			/// </java-name>
			[global::Android.Runtime.Register ("LUHN")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType Luhn {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType>(_members.StaticFields.GetObjectValue("LUHN.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$CheckDigitType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// MODULUS10_2WEIGHT
			/// </java-name>
			[global::Android.Runtime.Register ("MODULUS10_2WEIGHT")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType Modulus102weight {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType>(_members.StaticFields.GetObjectValue("MODULUS10_2WEIGHT.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$CheckDigitType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// MODULUS10_3WEIGHT
			/// </java-name>
			[global::Android.Runtime.Register ("MODULUS10_3WEIGHT")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType Modulus103weight {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType>(_members.StaticFields.GetObjectValue("MODULUS10_3WEIGHT.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$CheckDigitType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// MODULUS11
			/// </java-name>
			[global::Android.Runtime.Register ("MODULUS11")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType Modulus11 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType>(_members.StaticFields.GetObjectValue("MODULUS11.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$CheckDigitType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// MODULUS11A
			/// </java-name>
			[global::Android.Runtime.Register ("MODULUS11A")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType Modulus11a {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType>(_members.StaticFields.GetObjectValue("MODULUS11A.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$CheckDigitType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// MODULUS16
			/// </java-name>
			[global::Android.Runtime.Register ("MODULUS16")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType Modulus16 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType>(_members.StaticFields.GetObjectValue("MODULUS16.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$CheckDigitType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// SEVEN_CHECK_DR
			/// </java-name>
			[global::Android.Runtime.Register ("SEVEN_CHECK_DR")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType SevenCheckDr {
				get {
					// Values below returns the constants as the Java enum declares them, including
					// any that have no property here.
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType>(_members.StaticFields.GetObjectValue("SEVEN_CHECK_DR.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$CheckDigitType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// This nested type keeps its own _members, so this reference and the overrides below
			/// point at the nested Java enum class, not at the outer class.
			/// </summary>
			internal static IntPtr class_ref {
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
			/// Used when a Java reference to one of these constants is wrapped, as in the getters
			/// above; transfer states whether the wrapper takes over javaReference.
			/// </summary>
			internal CheckDigitType (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='CodabarNw7.CheckDigitType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$CheckDigitType;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType ValueOf (string p0)
			{
				// Copies p0 into a new Java string held as a local reference, which the finally
				// block frees whether the call below returns or throws.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString ((string)p0);
				try {
					// One stack slot, matching the single String parameter in the JNI signature
					// passed to the call.
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
					// Calls the static Java valueOf, which matches the Java constant name exactly:
					// "LUHN" succeeds, but "Luhn" (the managed property name) or "luhn" is
					// rejected by Java with an exception.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$CheckDigitType;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='CodabarNw7.CheckDigitType']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$CheckDigitType;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType[] Values ()
			{
				const string __id = "values.()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$CheckDigitType;";
				// valueOf takes an argument, but values takes none, so null is passed as the
				// argument pointer.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray builds a managed array of wrappers from the Java array and, through
				// TransferLocalRef, takes over and frees the local array reference.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.CheckDigitType));
			}

			/// <summary>
			/// Binds the nested Java enum class to this managed type; every member of
			/// CheckDigitType goes through this table.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$CheckDigitType", typeof (CheckDigitType));
		}

		/// <summary>
		///  ReportStartStopに対するパラメータ
		/// </summary>
		/// <java-name>
		/// com/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$ReportStartStopCode
		/// </java-name>
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$ReportStartStopCode", DoNotGenerateAcw=true)]
		public sealed class ReportStartStopCode : global::Java.Lang.Enum {

			/// <java-name>
			/// LOWER_CASE
			/// </java-name>
			[global::Android.Runtime.Register ("LOWER_CASE")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.ReportStartStopCode LowerCase {
				get {
					// Works the same way as the CheckDigitType constants, but against this enum's
					// own _members table.
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.ReportStartStopCode>(_members.StaticFields.GetObjectValue("LOWER_CASE.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$ReportStartStopCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// NONE
			/// </java-name>
			[global::Android.Runtime.Register ("NONE")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.ReportStartStopCode None {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.ReportStartStopCode>(_members.StaticFields.GetObjectValue("NONE.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$ReportStartStopCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// UPPER_CASE
			/// </java-name>
			[global::Android.Runtime.Register ("UPPER_CASE")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.ReportStartStopCode UpperCase {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.ReportStartStopCode>(_members.StaticFields.GetObjectValue("UPPER_CASE.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$ReportStartStopCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// This table is separate from the CheckDigitType table, so each enum resolves against
			/// its own Java class.
			/// </summary>
			internal static IntPtr class_ref {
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

			internal ReportStartStopCode (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='CodabarNw7.ReportStartStopCode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$ReportStartStopCode;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.ReportStartStopCode ValueOf (string p0)
			{
				// As in CheckDigitType.ValueOf, the Java string is freed in finally even when Java
				// rejects the name.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString ((string)p0);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$ReportStartStopCode;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.ReportStartStopCode> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='CodabarNw7.ReportStartStopCode']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$ReportStartStopCode;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.ReportStartStopCode[] Values ()
			{
				const string __id = "values.()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$ReportStartStopCode;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Returns a new managed array on each call; changing it does not change the Java
				// enum.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.ReportStartStopCode[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7.ReportStartStopCode));
			}

			/// <summary>
			/// Binds the nested Java class for start/stop code reporting to this managed type.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7$ReportStartStopCode", typeof (ReportStartStopCode));
		}

		/// <summary>
		///  CLSI規格になるか否か
		/// </summary>
		/// <java-name>
		/// clsiConversion
		/// </java-name>
		[global::Android.Runtime.Register ("clsiConversion")]
		public bool ClsiConversion {
			get {
				// "Z" is the JNI type code for boolean, so the value is read with GetBooleanValue;
				// the name and type code must match the Java field exactly or the lookup fails at
				// run time.
				const string __id = "clsiConversion.Z";
				try {
					var __rm = _members.InstanceFields.GetBooleanValue (__id, this);
					return __rm;
				} finally {
				}
			}
			set {
				const string __id = "clsiConversion.Z";
				try {
					// Writes the Java field directly without calling any Java method, so no check
					// of the value runs on this side.
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		///  デコード一致回数
		/// </summary>
		/// <java-name>
		/// decodeMatchCount
		/// </java-name>
		[global::Android.Runtime.Register ("decodeMatchCount")]
		public int DecodeMatchCount {
			get {
				// "I" is the JNI type code for int; the value passes through unchanged in both
				// directions.
				const string __id = "decodeMatchCount.I";
				try {
					var __rm = _members.InstanceFields.GetInt32Value (__id, this);
					return __rm;
				} finally {
				}
			}
			set {
				const string __id = "decodeMatchCount.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		///  最大デコード長
		/// </summary>
		/// <java-name>
		/// maxLength
		/// </java-name>
		[global::Android.Runtime.Register ("maxLength")]
		public int MaxLength {
			get {
				const string __id = "maxLength.I";
				try {
					// MaxLength and MinLength are separate fields written one at a time; nothing
					// here keeps MinLength at or below MaxLength, so for example min 10 with max 4
					// is stored as given.
					var __rm = _members.InstanceFields.GetInt32Value (__id, this);
					return __rm;
				} finally {
				}
			}
			set {
				const string __id = "maxLength.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		///  最小デコード長
		/// </summary>
		/// <java-name>
		/// minLength
		/// </java-name>
		[global::Android.Runtime.Register ("minLength")]
		public int MinLength {
			get {
				const string __id = "minLength.I";
				try {
					var __rm = _members.InstanceFields.GetInt32Value (__id, this);
					return __rm;
				} finally {
				}
			}
			set {
				const string __id = "minLength.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		///  チェックキャラクタのtransmitの有無
		/// </summary>
		/// <java-name>
		/// reportCheckDigit
		/// </java-name>
		[global::Android.Runtime.Register ("reportCheckDigit")]
		public bool ReportCheckDigit {
			get {
				const string __id = "reportCheckDigit.Z";
				try {
					// Read fresh from the Java field on each access, so a change made from Java,
					// including by setDefault, shows up at once.
					var __rm = _members.InstanceFields.GetBooleanValue (__id, this);
					return __rm;
				} finally {
				}
			}
			set {
				const string __id = "reportCheckDigit.Z";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		///  IATA Code(short margin印字方式)対応の有無
		/// </summary>
		/// <java-name>
		/// shortMargin
		/// </java-name>
		[global::Android.Runtime.Register ("shortMargin")]
		public bool ShortMargin {
			get {
				const string __id = "shortMargin.Z";
				try {
					var __rm = _members.InstanceFields.GetBooleanValue (__id, this);
					return __rm;
				} finally {
				}
			}
			set {
				const string __id = "shortMargin.Z";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Wraps an existing Java object, as when a CodabarNw7 reference comes back from Java;
		/// transfer states whether this wrapper takes over javaReference.
		/// </summary>
		protected CodabarNw7 (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the delegate Java uses to call a managed SetDefault; it is built on first need by
		/// GetSetDefaultHandler.
		/// </summary>
		static Delegate cb_setDefault;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on SetDefault; supplies the native callback that lets
		/// Java call a managed override of SetDefault.
		/// </summary>
		static Delegate GetSetDefaultHandler ()
		{
			// Built once and kept in a static field, so the delegate stays reachable while native
			// code may still call it.
			if (cb_setDefault == null)
				cb_setDefault = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefault);
			return cb_setDefault;
		}

		/// <summary>
		/// Native entry point: Java passes the JNI environment and the Java object that setDefault
		/// was called on.
		/// </summary>
		static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the Java caller; the wrapper found or
			// made here must not free it.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7 __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed override of SetDefault runs instead of the base method.
			__this.SetDefault ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='CodabarNw7']/constructor[@name='CodabarNw7' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CodabarNw7 () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// When the Java side creates an instance of a managed subclass, the handle is already
			// set by the time this runs, and no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing this.GetType() lets a managed subclass get a matching Java object
				// instead of a plain CodabarNw7.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// The handle must be set before FinishCreateInstance, which completes construction
				// against that handle.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='CodabarNw7']/method[@name='setDefault' and count(parameter)=0]"
		[global::Android.Runtime.Register ("setDefault", "()V", "GetSetDefaultHandler")]
		public virtual unsafe void SetDefault ()
		{
			const string __id = "setDefault.()V";
			try {
				// Dispatches to Java setDefault; when this is a managed subclass, the threshold
				// members let base.SetDefault() reach the Java method instead of looping back into
				// the override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Binds the outer Java class to CodabarNw7; the instance properties, the constructor and
		/// SetDefault all resolve through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7", typeof (CodabarNw7));
	}
}
