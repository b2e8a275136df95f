/*
 * Exposes a Java alert-settings object and its nested Java enum ResultMode to C# by forwarding
 * every property, constructor and method through JNI. Each property reads or writes one Java
 * instance field directly, with no Java getter or setter in between, so a value set here is
 * visible to Java code at once. The shared static _members table holds the Java class handle and
 * resolves fields and methods by a "name.signature" key. SetDefaultParams can be overridden in C#,
 * and Java calls that reach an override come back in through a cached native callback. ResultMode
 * reads its three constants and calls valueOf and values through its own _members table.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Java.Lang;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='OcrAlert']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/userfeedback/OcrAlert", DoNotGenerateAcw=true)]
	public class OcrAlert : global::Java.Lang.Object {
		/// <summary>
		/// Holds the resolved Java class and caches field and method IDs for all members below. It
		/// is keyed to this managed type so the runtime can map Java instances back to OcrAlert.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/userfeedback/OcrAlert", typeof (OcrAlert));

		/// <summary>
		/// Together with ThresholdType, this tells the runtime base class which Java class and
		/// managed type this binding declares. Calls on instances of a C# subclass can then be told
		/// apart from calls on OcrAlert itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hides the base class_ref so code that needs the raw JNI class handle gets this Java
		/// class, not java.lang.Object.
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
		/// Wraps a Java object that already exists. The transfer flag states whether this wrapper
		/// takes ownership of the JNI reference passed in.
		/// </summary>
		protected OcrAlert (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='OcrAlert']/field[@name='led']"
		[Register ("led")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin Led {
			get {
				// The key is the Java field name, a dot, then the JNI type signature. The returned
				// local reference is handed to GetObject with TransferLocalRef, so the wrapper
				// owns and releases it.
				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin> (_members.InstanceFields.GetObjectValue ("led.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The managed wrapper is turned into a fresh local JNI reference, which is only
				// needed for the duration of the SetValue call.
				global::Java.Interop.JniObjectReference native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("led.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led;", this, native_value);
				} finally {
					// Runs even when SetValue throws, so the local reference created above is
					// always released and local references do not pile up in repeated calls.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value.Handle);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='OcrAlert']/field[@name='offPeriod']"
		[Register ("offPeriod")]
		public int OffPeriod {
			get {
				var __v = _members.InstanceFields.GetInt32Value ("offPeriod.I", this);
				return __v;
			}
			set {
				// A primitive value goes over JNI by value, so no local reference needs to be
				// created or deleted, unlike the object-typed Led and Sound properties.
				_members.InstanceFields.SetValue ("offPeriod.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='OcrAlert']/field[@name='onPeriod']"
		[Register ("onPeriod")]
		public int OnPeriod {
			get {
				var __v = _members.InstanceFields.GetInt32Value ("onPeriod.I", this);
				return __v;
			}
			set {
				_members.InstanceFields.SetValue ("onPeriod.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='OcrAlert']/field[@name='repeatCount']"
		[Register ("repeatCount")]
		public int RepeatCount {
			get {
				var __v = _members.InstanceFields.GetInt32Value ("repeatCount.I", this);
				return __v;
			}
			set {
				_members.InstanceFields.SetValue ("repeatCount.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='OcrAlert']/field[@name='sound']"
		[Register ("sound")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.SoundType Sound {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.SoundType> (_members.InstanceFields.GetObjectValue ("sound.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$SoundType;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::Java.Interop.JniObjectReference native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("sound.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$SoundType;", this, native_value);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value.Handle);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='OcrAlert']/field[@name='soundTone']"
		[Register ("soundTone")]
		public int SoundTone {
			get {
				var __v = _members.InstanceFields.GetInt32Value ("soundTone.I", this);
				return __v;
			}
			set {
				_members.InstanceFields.SetValue ("soundTone.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='OcrAlert']/field[@name='vibrator']"
		[Register ("vibrator")]
		public bool Vibrator {
			get {
				// The suffix Z is the JNI signature for a Java boolean.
				var __v = _members.InstanceFields.GetBooleanValue ("vibrator.Z", this);
				return __v;
			}
			set {
				_members.InstanceFields.SetValue ("vibrator.Z", this, value);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='OcrAlert']/constructor[@name='OcrAlert' and count(parameter)=0]"		
		[Register (".ctor", "()V", "")]
		public unsafe OcrAlert () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle can already be set before this body runs when the runtime is building
			// this managed peer for a Java object. In that case, creating a second Java instance
			// here would orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a C# subclass get an instance of its own Java class
				// rather than a plain OcrAlert. The no-argument signature ()V matches the Java
				// default constructor.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The managed peer is bound to the new Java object before the Java constructor
				// runs. Any overridden method that Java calls during construction can then find
				// this instance.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated above, completing the two-step
				// create sequence.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached on the first request from GetSetDefaultParamsHandler and returned on every later
		/// call, so one delegate is shared by all instances.
		/// </summary>
		static Delegate cb_setDefaultParams;
#pragma warning disable 0169
		static Delegate GetSetDefaultParamsHandler ()
		{
			// The Register attribute on SetDefaultParams names this method as the connector the
			// runtime uses to hook Java's setDefaultParams to a C# override.
			if (cb_setDefaultParams == null)
				cb_setDefaultParams = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefaultParams);
			return cb_setDefaultParams;
		}

		static void n_SetDefaultParams (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI caller still owns native__this, and the
			// wrapper must not release it.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.OcrAlert __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.OcrAlert> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDefaultParams ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='OcrAlert']/method[@name='setDefaultParams' and count(parameter)=0]"
		[Register ("setDefaultParams", "()V", "GetSetDefaultParamsHandler")]
		public virtual unsafe void SetDefaultParams ()
		{
			// Invoking through _members lets Java.Interop choose the call: a virtual call for a
			// plain OcrAlert, or a non-virtual call when this is a C# subclass. The non-virtual
			// call stops an override from looping back into itself through Java.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefaultParams.()V", this, null);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='OcrAlert.ResultMode']"
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/userfeedback/OcrAlert$ResultMode", DoNotGenerateAcw = true)]
		public sealed class ResultMode : global::Java.Lang.Enum {
			/// <summary>
			/// Separate from the outer _members because it resolves the nested Java class
			/// OcrAlert$ResultMode.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/userfeedback/OcrAlert$ResultMode", typeof (ResultMode));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='OcrAlert.ResultMode']/field[@name='MODE1']"
			[Register ("MODE1")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.OcrAlert.ResultMode Mode1 {
				get {
					// The static field is fetched over JNI on each read. GetObject then wraps the
					// constant, taking ownership of the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.OcrAlert.ResultMode> (_members.StaticFields.GetObjectValue ("MODE1.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/OcrAlert$ResultMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='OcrAlert.ResultMode']/field[@name='MODE2']"
			[Register ("MODE2")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.OcrAlert.ResultMode Mode2 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.OcrAlert.ResultMode> (_members.StaticFields.GetObjectValue ("MODE2.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/OcrAlert$ResultMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='OcrAlert.ResultMode']/field[@name='MODE3']"
			[Register ("MODE3")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.OcrAlert.ResultMode Mode3 {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.OcrAlert.ResultMode> (_members.StaticFields.GetObjectValue ("MODE3.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/OcrAlert$ResultMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal new static IntPtr class_ref {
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
			/// Internal because enum values are only ever obtained from Java, through the
			/// constants, ValueOf or Values.
			/// </summary>
			internal ResultMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='OcrAlert.ResultMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/OcrAlert$ResultMode;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.OcrAlert.ResultMode ValueOf (string p0)
			{
				// The C# string is copied into a new Java string whose local reference must be
				// freed after the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// A one-slot argument array on the stack carries the single String parameter
					// of valueOf.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/OcrAlert$ResultMode;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.OcrAlert.ResultMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the Java string whether valueOf returns or throws, such as when
					// Java finds no constant with that name.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='OcrAlert.ResultMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/OcrAlert$ResultMode;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.OcrAlert.ResultMode[] Values ()
			{
				// Java returns a new array of the constants. GetArray copies it into a managed
				// ResultMode array and takes ownership of the array's local reference.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.OcrAlert.ResultMode[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/OcrAlert$ResultMode;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.OcrAlert.ResultMode));
			}

		}

	}
}
