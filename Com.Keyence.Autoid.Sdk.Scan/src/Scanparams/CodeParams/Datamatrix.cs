/*
 * Wraps a Java Data Matrix scanner setting class so .NET code can create it, read and write its
 * `gs1type`, `maxLength`, `minLength` and `rectangular` fields and call `setDefault`. Each
 * property reads or writes the Java field directly through the static `_members` table, so values
 * are never cached on the managed side and changes show up at once in Java. The nested `GS1Type`
 * class wraps the Java enum held by `gs1type` and adds `Value`, which calls the Java enum's
 * `getValue`. Creating an instance runs the Java no-argument constructor, and the `n_SetDefault`
 * callback routes Java calls of `setDefault` to a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams
{
	/// <summary>
	/// Binds an existing Java class; DoNotGenerateAcw=true stops a Java callable wrapper being
	/// produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix", DoNotGenerateAcw=true)]
	public class Datamatrix : global::Java.Lang.Object
	{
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
		/// These two overrides give the base class the Java class and managed type where this
		/// binding ends, which it uses to recognise managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; `transfer` decides who owns the passed reference.
		/// </summary>
		protected Datamatrix (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Datamatrix () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer already exists, for example when Java created the
			// object and activated this managed wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Starts the Java object for the runtime type, takes ownership of the local
				// reference, then runs the `()V` constructor; FinishCreateInstance needs the
				// handle set first.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_setDefault;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the callback delegate the runtime registers for `setDefault` and keeps it
		/// in `cb_setDefault`.
		/// </summary>
		static Delegate GetSetDefaultHandler ()
		{
			if (cb_setDefault == null)
				cb_setDefault = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefault);
			return cb_setDefault;
		}

		/// <summary>
		/// Called from Java: it gets the managed peer for `native__this` with DoNotTransfer,
		/// leaving the reference with Java, and forwards to the virtual SetDefault.
		/// </summary>
		static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDefault ();
		}
#pragma warning restore 0169

		[Register ("gs1type")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix.GS1Type Gs1type {
			get {
				// The field's local reference is consumed by GetObject through TransferLocalRef;
				// the result wraps whatever enum constant the Java field holds at that moment.
				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix.GS1Type>(_members.InstanceFields.GetObjectValue ("gs1type.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix$GS1Type;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle makes a local reference for the wrapper; the `finally` deletes
				// it whether or not SetValue succeeds.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("gs1type.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix$GS1Type;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("maxLength")]
		public int MaxLength {
			get {
				// The "I" in the descriptor is the JNI code for a Java `int`. The value is taken
				// as stored, and this setter does no range check against MinLength.
				int __ret = _members.InstanceFields.GetInt32Value ("maxLength.I", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("maxLength.I", this, value);
			}
		}

		[Register ("minLength")]
		public int MinLength {
			get {
				int __ret = _members.InstanceFields.GetInt32Value ("minLength.I", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("minLength.I", this, value);
			}
		}

		[Register ("rectangular")]
		public bool Rectangular {
			get {
				// "Z" is the JNI descriptor for a Java `boolean`.
				bool __ret = _members.InstanceFields.GetBooleanValue ("rectangular.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("rectangular.Z", this, value);
			}
		}

		[Register ("setDefault", "()V", "GetSetDefaultHandler")]
		public virtual unsafe void SetDefault ()
		{
			// Virtual JNI call, so a Java override of `setDefault` is honoured; it decides which
			// values the fields above get.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefault.()V", this, null);
		}

		/// <summary>
		/// Static table shared by all instances that resolves fields and methods of the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix", typeof (Datamatrix));
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix$GS1Type", DoNotGenerateAcw=true)]
		public sealed class GS1Type : global::Java.Lang.Enum
		{

			/// <summary>
			/// Each access fetches the Java static field `GS1` and wraps it.
			/// </summary>
			[global::Android.Runtime.Register ("GS1")] public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix.GS1Type Gs1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix.GS1Type>(_members.StaticFields.GetObjectValue ("GS1.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix$GS1Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PLAIN_GS1")] public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix.GS1Type PlainGs1 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix.GS1Type>(_members.StaticFields.GetObjectValue ("PLAIN_GS1.Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix$GS1Type;").Handle, JniHandleOwnership.TransferLocalRef);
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


			/// <summary>
			/// Internal constructor used when the runtime wraps an enum constant returned from
			/// Java.
			/// </summary>
			internal GS1Type (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			public unsafe int Value {
				[Register ("getValue", "()I", "")]
				get {
					// Calls the Java `getValue` through virtual dispatch on each access, so the
					// result comes from the Java enum constant and is not stored here.
					int __ret = _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
					return __ret;
				}
			}

			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix$GS1Type;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix.GS1Type ValueOf (string p0)
			{
				// Converts `p0` to a Java string and frees that local reference afterwards; a name
				// that matches no constant makes Java `valueOf` throw.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix$GS1Type;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix.GS1Type>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[global::Android.Runtime.Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix$GS1Type;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix.GS1Type[] Values ()
			{
				try {
					// Copies the Java array returned by `values()` into a managed array in
					// declaration order, releasing the Java local reference.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix.GS1Type[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix$GS1Type;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix.GS1Type));
				} finally {
				}
			}
			/// <summary>
			/// Lookup table for the nested Java enum class, separate from the outer class's
			/// `_members`.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix$GS1Type", typeof (GS1Type));
		}
	}
}
