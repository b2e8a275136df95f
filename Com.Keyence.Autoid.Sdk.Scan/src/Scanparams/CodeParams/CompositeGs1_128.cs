/*
 * Wraps a Java scanner setting class for composite GS1-128 codes so .NET code can create it, read
 * and write its `type` field and call its `setDefault` method. Every member goes through the
 * shared static `_members` table, which looks up Java fields and methods by "name.descriptor"
 * strings and passes values across JNI. The nested `DecodeType` class wraps the Java enum that the
 * `type` field holds: its static properties, `ValueOf` and `Values` each fetch enum constants from
 * the Java side on every call. The `n_SetDefault` callback lets Java dispatch `setDefault` back
 * into a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Java callable wrapper is produced, because the Java class
	/// named here already exists and is only bound.
	/// </summary>
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128", DoNotGenerateAcw=true)]
	public class CompositeGs1_128 : global::Java.Lang.Object
	{
		/// <summary>
		/// JNI class handle taken from `_members`, for code that needs the raw Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base `Java.Lang.Object` which Java class and
		/// managed type this binding stops at, so it can tell a managed subclass apart from this
		/// type itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists and only needs a managed peer; `transfer` says
		/// whether this wrapper takes over the given reference.
		/// </summary>
		protected CompositeGs1_128 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CompositeGs1_128 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be set when the runtime built the Java object first, so no
			// second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Passing GetType() lets a managed subclass get its own Java class created. The
				// handle must be set before FinishCreateInstance runs the Java no-argument
				// constructor on `this`.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed `setDefault` callback, built once by
		/// GetSetDefaultHandler and reused.
		/// </summary>
		static Delegate cb_setDefault;
#pragma warning disable 0169
		static Delegate GetSetDefaultHandler ()
		{
			if (cb_setDefault == null)
				cb_setDefault = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefault);
			return cb_setDefault;
		}

		/// <summary>
		/// Entry point when Java calls `setDefault`: it finds the managed peer for the Java `this`
		/// without taking ownership of the reference and calls SetDefault, so a managed override
		/// runs.
		/// </summary>
		static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDefault ();
		}
#pragma warning restore 0169

		[Register ("type")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128.DecodeType Type {
			get {
				// GetObjectValue returns a local reference, and TransferLocalRef hands it to
				// GetObject, which releases it after wrapping. Each read asks Java again rather
				// than caching.
				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128.DecodeType>(_members.InstanceFields.GetObjectValue ("type.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128$DecodeType;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The local reference made for the value is deleted in `finally`, so it is
				// released even if SetValue throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("type.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128$DecodeType;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Invoked virtually on the Java object, so whatever the Java class or a Java subclass does
		/// in `setDefault` decides the reset values.
		/// </summary>
		[Register ("setDefault", "()V", "GetSetDefaultHandler")]
		public virtual unsafe void SetDefault ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefault.()V", this, null);
		}

		/// <summary>
		/// One static lookup table shared by every instance, keyed by the Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128", typeof (CompositeGs1_128));
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128$DecodeType", DoNotGenerateAcw=true)]
		public sealed class DecodeType : global::Java.Lang.Enum
		{

			/// <summary>
			/// Reads the Java static field for this constant on each access.
			/// </summary>
			[global::Android.Runtime.Register ("CC_A_B")] public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128.DecodeType CcAB {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128.DecodeType>(_members.StaticFields.GetObjectValue ("CC_A_B.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128$DecodeType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("CC_A_B_C")] public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128.DecodeType CcABC {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128.DecodeType>(_members.StaticFields.GetObjectValue ("CC_A_B_C.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128$DecodeType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("CC_C")] public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128.DecodeType CcC {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128.DecodeType>(_members.StaticFields.GetObjectValue ("CC_C.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128$DecodeType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}


			internal DecodeType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128$DecodeType;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128.DecodeType ValueOf (string p0)
			{
				// The Java string made from `p0` is a local reference that is freed in `finally`
				// once valueOf returns or throws. Java enum `valueOf` throws for a name that
				// matches no constant.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128$DecodeType;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128.DecodeType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[global::Android.Runtime.Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128$DecodeType;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128.DecodeType[] Values ()
			{
				try {
					// JNIEnv.GetArray copies the Java array into a managed `DecodeType[]` and
					// frees the local reference; Java `values()` keeps declaration order.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128.DecodeType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128$DecodeType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128.DecodeType));
				} finally {
				}
			}
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128$DecodeType", typeof (DecodeType));
		}
	}
}
