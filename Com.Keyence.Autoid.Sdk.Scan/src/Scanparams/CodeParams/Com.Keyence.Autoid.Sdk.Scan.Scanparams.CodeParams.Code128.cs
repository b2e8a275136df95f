/*
 * Gives .NET code on Android access to a Java object that holds Code128 reading settings, with a
 * nested Java enum, DecodeType, for the Type setting. The int, bool and enum properties each read
 * or write a Java instance field through JNI on every access, and nothing is cached on the managed
 * side. The parameterless constructor creates the Java object, and SetDefault calls its Java
 * setDefault method, which a managed subclass can override. The outer class and DecodeType each
 * look up their Java class and members through their own static _members table.
 */
using System;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams {

	/// <summary>
	///  Code128に対するパラメータ
	/// </summary>
	/// <java-name>
	/// com/keyence/autoid/sdk/scan/scanparams/codeParams/Code128
	/// </java-name>
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Code128", DoNotGenerateAcw=true)]
	public class Code128 : global::Java.Lang.Object {
		/// <summary>
		/// JNI class reference owned by _members; callers in this assembly may use it but must not
		/// delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used with ThresholdType so the base class can tell a call on this exact type from one on
		/// a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		///  コード128を判別する為の内部値保持用クラス
		/// </summary>
		/// <java-name>
		/// com/keyence/autoid/sdk/scan/scanparams/codeParams/Code128$DecodeType
		/// </java-name>
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Code128$DecodeType", DoNotGenerateAcw=true)]
		public sealed class DecodeType : global::Java.Lang.Enum {

			/// <java-name>
			/// BOTH
			/// </java-name>
			[global::Android.Runtime.Register ("BOTH")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128.DecodeType Both {
				get {
					// Looks up the Java static field on each read and gives the returned local
					// reference to the wrapper through TransferLocalRef.
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128.DecodeType>(_members.StaticFields.GetObjectValue("BOTH.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code128$DecodeType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// GS1_128
			/// </java-name>
			[global::Android.Runtime.Register ("GS1_128")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128.DecodeType Gs1128 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128.DecodeType>(_members.StaticFields.GetObjectValue("GS1_128.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code128$DecodeType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <java-name>
			/// PLAIN_CODE128
			/// </java-name>
			[global::Android.Runtime.Register ("PLAIN_CODE128")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128.DecodeType PlainCode128 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128.DecodeType>(_members.StaticFields.GetObjectValue("PLAIN_CODE128.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code128$DecodeType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// DecodeType uses its own _members, so this refers to the nested Java enum class.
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
			/// Used when a Java DecodeType reference is wrapped, such as by the Type getter and the
			/// constant getters.
			/// </summary>
			internal DecodeType (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Code128.DecodeType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code128$DecodeType;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128.DecodeType ValueOf (string p0)
			{
				// The new Java string is a local reference that the finally block frees, including
				// when valueOf throws.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString ((string)p0);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
					// Java matches the constant name exactly: "GS1_128" is accepted, while the
					// managed name "Gs1128" is rejected with an exception.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code128$DecodeType;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128.DecodeType> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Code128.DecodeType']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code128$DecodeType;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128.DecodeType[] Values ()
			{
				const string __id = "values.()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code128$DecodeType;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the Java array of all declared constants into a managed array and frees
				// the Java array reference.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128.DecodeType[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128.DecodeType));
			}

			/// <summary>
			/// Binds the nested Java DecodeType class to this managed type.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Code128$DecodeType", typeof (DecodeType));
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
				const string __id = "decodeMatchCount.I";
				try {
					// Reads the int field by its JNI name and type code "I" on every access.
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
					var __rm = _members.InstanceFields.GetInt32Value (__id, this);
					return __rm;
				} finally {
				}
			}
			set {
				const string __id = "maxLength.I";
				try {
					// No check against MinLength is made here; the two lengths are stored
					// independently.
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
		///  GS1-128の分離コード判定を示す
		/// </summary>
		/// <java-name>
		/// separatorCode
		/// </java-name>
		[global::Android.Runtime.Register ("separatorCode")]
		public int SeparatorCode {
			get {
				const string __id = "separatorCode.I";
				try {
					// Passed to and from Java as a plain int, with no range or meaning checked on
					// this side.
					var __rm = _members.InstanceFields.GetInt32Value (__id, this);
					return __rm;
				} finally {
				}
			}
			set {
				const string __id = "separatorCode.I";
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
		///  コード128を判別する為の内部値保持用クラス
		/// </summary>
		/// <java-name>
		/// type
		/// </java-name>
		[global::Android.Runtime.Register ("type")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128.DecodeType Type {
			get {
				// The type code is the full JNI signature of the enum class, because the field
				// holds an object.
				const string __id = "type.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code128$DecodeType;";
				try {
					// GetObject gives back a DecodeType wrapper for the field value, or null when
					// the Java field holds no object.
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128.DecodeType> (_members.InstanceFields.GetObjectValue (__id, this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				const string __id = "type.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code128$DecodeType;";
				// Makes a local reference for the new value; passing null gives a zero handle,
				// which sets the Java field to null.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					// Frees the local reference after the write; the Java field keeps its own
					// reference to the object.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Wraps an existing Java Code128 object; transfer states whether this wrapper takes over
		/// the reference.
		/// </summary>
		protected Code128 (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_setDefault;
#pragma warning disable 0169
		static Delegate GetSetDefaultHandler ()
		{
			// Creates the delegate once and keeps it in the static field so it stays reachable
			// while Java may call it.
			if (cb_setDefault == null)
				cb_setDefault = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefault);
			return cb_setDefault;
		}

		static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
		{
			// The Java caller keeps ownership of native__this, so DoNotTransfer is used, and the
			// virtual call on the next line reaches a managed override.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128 __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetDefault ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Code128']/constructor[@name='Code128' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Code128 () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Stops here when the Java side already made the object for a managed subclass and the
			// handle is set.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Uses the runtime type, so a managed subclass gets a matching Java object; the
				// handle is set before FinishCreateInstance completes construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.codeParams']/class[@name='Code128']/method[@name='setDefault' and count(parameter)=0]"
		[global::Android.Runtime.Register ("setDefault", "()V", "GetSetDefaultHandler")]
		public virtual unsafe void SetDefault ()
		{
			const string __id = "setDefault.()V";
			try {
				// Calls Java setDefault; the threshold members keep base.SetDefault() from a
				// managed override from dispatching back into that override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Binds the outer Java Code128 class to this type; all properties, the constructor and
		/// SetDefault resolve through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Code128", typeof (Code128));
	}
}
