/*
 * Exposes two Java scanner-settings classes to C# through JNI. ScanParams reads and writes its
 * Aimer, Decoder and Trigger object fields and forwards SetDefault to Java. FeedbackParams holds
 * LED, sound, timing, repeat and vibration fields, and nests the Led (ledXamarin) and SoundType
 * Java enums. Every member looks up its Java field or method through one static JniPeerMembers per
 * class, keyed by a "name.signature" string, then converts between JNI references and managed
 * wrappers. The parameterless constructors build the Java instance before any property can be
 * used, and each overridable method registers a static callback so Java can call into managed
 * overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='ScanParams']"
    [global::Android.Runtime.Register("com/keyence/autoid/sdk/scan/scanparams/ScanParams", DoNotGenerateAcw = true)]
#pragma warning disable CA1711 // Identifiers should not have incorrect suffix
    public class ScanParams : global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.scanParams
#pragma warning restore CA1711 // Identifiers should not have incorrect suffix
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='ScanParams']/field[@name='aimer']"
        [global::Android.Runtime.Register("aimer")]
        public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Aimer Aimer {
	// Reads the Java field on every access instead of caching it, so a change made from Java is
	// seen on the next read.
	get {
			// The id joins the Java field name with its JNI type signature; _members uses this
			// text to find and cache the field ID, and a signature that does not match the Java
			// field makes the lookup throw.
			const string __id = "aimer.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Aimer;";
		try {
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			// TransferLocalRef lets GetObject wrap the local reference returned by GetObjectValue
			// and take over releasing it, so the getter needs nothing in its finally block.
			return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Aimer> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}
	// Turns the managed wrapper into a new local JNI reference, stores it in the Java field, then
	// deletes the local reference. The Java field holds its own reference, so the object stays
	// reachable. A null value becomes a zero handle and sets the Java field to null.
	set {
			const string __id = "aimer.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Aimer;";
		IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
		try {
			// SetValue must run before the finally block deletes native_value, because deleting
			// first would hand Java a reference that is no longer valid.
			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
		} finally {
			// Runs even when SetValue throws, so repeated writes do not fill the thread's JNI
			// local reference table.
			JNIEnv.DeleteLocalRef (native_value);
		}
	}
}

        // Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='ScanParams']/field[@name='decoder']"
        [global::Android.Runtime.Register("decoder")]
        public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder Decoder {
	// Same read path as Aimer: each access fetches the Java decoder field and wraps the result.
	get {
			const string __id = "decoder.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder;";
		try {
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Decoder> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}
	// Same write path as Aimer: a temporary local reference is stored into the Java decoder field
	// and then deleted.
	set {
			const string __id = "decoder.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Decoder;";
		IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
		try {
			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
		} finally {
			JNIEnv.DeleteLocalRef (native_value);
		}
	}
}

        // Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='ScanParams']/field[@name='trigger']"
        [global::Android.Runtime.Register("trigger")]
        public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Trigger Trigger {
	// Reads the Java trigger field each time, with GetObject taking ownership of the local
	// reference.
	get {
			const string __id = "trigger.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Trigger;";
		try {
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Trigger> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}
	// Stores value into the Java trigger field through a local reference that the finally block
	// always releases.
	set {
			const string __id = "trigger.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Trigger;";
		IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
		try {
			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
		} finally {
			JNIEnv.DeleteLocalRef (native_value);
		}
	}
}

		/// <summary>
		/// Hides the base class_ref with this class's own JNI class handle from _members, so code
		/// asking for this class gets ScanParams and not scanParams.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this class's member table, so JNI lookups for a ScanParams object use
		/// the ScanParams Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Along with ThresholdType, marks the Java class at which this binding level sits; the
		/// runtime compares an object's real type against it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered in _members, which is ScanParams itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes ownership of javaReference.
		/// </summary>
		protected ScanParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One per class, shared by all instances and created on first use of the type. It caches
		/// JNI field and method IDs under the __id strings used by every member above and below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/ScanParams", typeof (ScanParams));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='ScanParams']/constructor[@name='ScanParams' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ0015:Native method exports not properly connected to strings in Java code", Justification = "Suppressing in order to avoid breaking changes.")]
		public unsafe ScanParams () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the runtime is building this managed peer for a Java
			// object that already exists; a second Java object must not be created in that case.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass get an instance of its own Java class
			// instead of the base Java class.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Registers the peer before the Java constructor runs, so any call from that
			// constructor back into managed code finds this object.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the instance created above; only after this
			// is the object ready for field access.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached callback delegate, created on first request and reused afterwards.
		/// </summary>
		static Delegate? cb_setDefault;
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'iOS supported version' is unsupported on: 'ios'
		/// <summary>
		/// Named in SetDefault's Register attribute. The runtime asks for it when a managed
		/// subclass overrides SetDefault, to bind Java's setDefault to n_SetDefault.
		/// </summary>
		static Delegate GetSetDefaultHandler ()
		{
			// Creates the delegate lazily; JNINativeWrapper.CreateDelegate wraps n_SetDefault with
			// the runtime's exception handling for calls that arrive from Java.
			if (cb_setDefault == null)
				cb_setDefault = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefault);
			return cb_setDefault;
		}

		/// <summary>
		/// Entry point when Java calls setDefault on an object whose managed type overrides
		/// SetDefault; jnienv is the calling thread's JNI environment.
		/// </summary>
		static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the JNI call frame; the ! assumes a
			// managed peer exists, which holds because only objects with one reach this callback.
			var __this = global::Java.Lang.Object.GetObject<ScanParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call, so it runs the managed override rather than the Java body.
			__this.SetDefault ();
		}
#pragma warning restore CA1416

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams']/class[@name='ScanParams']/method[@name='setDefault' and count(parameter)=0]"
		[Register ("setDefault", "()V", "GetSetDefaultHandler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ0015:Native method exports not properly connected to strings in Java code", Justification = "Suppressing in order to avoid breaking changes.")]
		public virtual unsafe void SetDefault ()
		{
			// JNI method name plus signature "()V", meaning no arguments and no return value.
			const string __id = "setDefault.()V";
			try {
				// For an object that is exactly a bound type, this calls the Java method
				// virtually. For a managed subclass it calls non-virtually on the bound Java
				// class, so an override that calls base.SetDefault() runs the Java body instead of
				// looping back through n_SetDefault.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
	}
}

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='FeedbackParams']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams", DoNotGenerateAcw=true)]
	public class FeedbackParams : global::Java.Lang.Object {


		/// <summary>
		/// <para>Enum of LED color. </para>
		/// </summary>
		/// <java-name>
		/// com/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led
		/// </java-name>
		[Register ("com/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led", DoNotGenerateAcw=true)]
		public sealed class ledXamarin : global::Java.Lang.Enum {


			/// <summary>
			/// <para>Red </para>
			/// </summary>
			/// <java-name>
			/// RED
			/// </java-name>
			[Register ("RED")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin Red {
				// Reads Java's RED constant from a static field on every access; GetObject wraps
				// it and releases the local reference.
				get {
					const string __id = "RED.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// <para>Blue </para>
			/// </summary>
			/// <java-name>
			/// BLUE
			/// </java-name>
			[Register ("BLUE")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin Blue {
				// Same static-field read as Red, for BLUE.
				get {
					const string __id = "BLUE.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// <para>Yellow </para>
			/// </summary>
			/// <java-name>
			/// YELLOW
			/// </java-name>
			[Register ("YELLOW")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin Yellow {
				// Fetches the YELLOW constant, keyed by name and enum signature in _members.
				get {
					const string __id = "YELLOW.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// <para>Green </para>
			/// </summary>
			/// <java-name>
			/// GREEN
			/// </java-name>
			[Register ("GREEN")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin Green {
				// Fetches the GREEN constant in the same way.
				get {
					const string __id = "GREEN.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// <para>Cyan </para>
			/// </summary>
			/// <java-name>
			/// CYAN
			/// </java-name>
			[Register ("CYAN")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin Cyan {
				// Fetches the CYAN constant in the same way.
				get {
					const string __id = "CYAN.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// <para>Magenta </para>
			/// </summary>
			/// <java-name>
			/// MAGENTA
			/// </java-name>
			[Register ("MAGENTA")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin Magenta {
				// Fetches the MAGENTA constant in the same way.
				get {
					const string __id = "MAGENTA.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// <para>White </para>
			/// </summary>
			/// <java-name>
			/// WHITE
			/// </java-name>
			[Register ("WHITE")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin White {
				// Fetches the WHITE constant in the same way.
				get {
					const string __id = "WHITE.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// <para>No Light </para>
			/// </summary>
			/// <java-name>
			/// DISABLE
			/// </java-name>
			[Register ("DISABLE")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin Disable {
				// This Disable belongs to the Led enum; it is a different Java object and type
				// from SoundType.Disable, and the two cannot be swapped.
				get {
					const string __id = "DISABLE.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Hides the outer class_ref with the handle of the FeedbackParams$Led Java class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points member lookups for this enum at its own Java class instead of java.lang.Enum.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Marks the Java enum class as this binding level for the runtime's type comparisons.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed wrapper type, ledXamarin.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so code outside this assembly cannot construct values; they come only from
			/// the static properties, ValueOf or Values.
			/// </summary>
			internal ledXamarin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member cache for the nested Java class, whose JNI name uses $ to join the outer and
			/// inner class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led", typeof (ledXamarin));

			/// <summary>
			/// No handler name is given, because static methods cannot be overridden and need no
			/// callback from Java.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin ValueOf (string p0)
			{
				// Creates a Java string as a local reference; a null p0 yields a zero handle, and
				// Java's valueOf then throws on the null name.
				var native_p0 = JNIEnv.NewString (p0);
				try {
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led;";
					
					// Single-slot argument array on the stack; it is enough because the Java call
					// completes before the method returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Java's Enum.valueOf matches the exact constant name: "RED" gives Red, while
					// "Red" or "red" makes Java throw, and that exception surfaces here.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the string reference whether valueOf returned or threw.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Binds Java's values(), which returns the constants in declaration order.
			/// </summary>
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin[] Values ()
			{
				// Signature "()[L...;" means no arguments and an array of Led.
				const string __id = "values.()[Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led;";
				try {
					// Java's values() builds a new array on each call, so changing the returned
					// array does not affect later calls.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray copies the Java array into a managed ledXamarin array and, with
					// TransferLocalRef, releases the Java array reference.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin));
				} finally {
				}
			}
		}

		/// <summary>
		/// <para>Enum of sound type. </para>
		/// </summary>
		/// <java-name>
		/// com/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$SoundType
		/// </java-name>
		[Register ("com/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$SoundType", DoNotGenerateAcw=true)]
		public sealed class SoundType : global::Java.Lang.Enum {


			/// <summary>
			/// <para>Buzzer </para>
			/// </summary>
			/// <java-name>
			/// BUZZER
			/// </java-name>
			[Register ("BUZZER")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.SoundType Buzzer {
				// Reads Java's BUZZER constant on each access and wraps it.
				get {
					const string __id = "BUZZER.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$SoundType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.SoundType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// <para>No Beep </para>
			/// </summary>
			/// <java-name>
			/// DISABLE
			/// </java-name>
			[Register ("DISABLE")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.SoundType Disable {
				// SoundType's DISABLE, separate from the Led enum's constant of the same name.
				get {
					const string __id = "DISABLE.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$SoundType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.SoundType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Hides the outer class_ref with the FeedbackParams$SoundType class handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member table for the SoundType Java class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Marks the SoundType Java class as this binding level.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed wrapper type, SoundType.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so values come only from the static properties, ValueOf or Values.
			/// </summary>
			internal SoundType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Shared member cache for the nested SoundType Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$SoundType", typeof (SoundType));

			/// <summary>
			/// Static binding with no override callback.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$SoundType;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.SoundType ValueOf (string p0)
			{
				// A null p0 becomes a zero handle, which Java's valueOf rejects by throwing.
				var native_p0 = JNIEnv.NewString (p0);
				try {
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$SoundType;";
					
					// One argument: the Java string holding the constant name.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Accepts only "BUZZER" or "DISABLE" exactly; any other text makes Java throw,
					// and the exception surfaces here.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.SoundType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Always deletes the temporary Java string.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Binds Java's values() for SoundType.
			/// </summary>
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$SoundType;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.SoundType[] Values ()
			{
				// Signature for a call with no arguments returning an array of SoundType.
				const string __id = "values.()[Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$SoundType;";
				try {
					// Static call, with no instance involved.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Copies the Java array into a managed array and releases the Java array
					// reference.
					return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.SoundType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.SoundType));
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='FeedbackParams']/field[@name='led']"
		[Register ("led")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin Led {
			// Reads the Java led field each time and wraps the enum constant it holds, or null if
			// the field is null.
			get {
				const string __id = "led.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led;";
				try {
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.ledXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Stores the chosen Led constant into the Java field through a temporary local
			// reference; null clears the field.
			set {
				const string __id = "led.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$Led;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='FeedbackParams']/field[@name='offPeriod']"
		[Register ("offPeriod")]
		public int OffPeriod {
			// Primitive int field "offPeriod.I": the value comes back directly, with no reference
			// to release.
			get {
				const string __id = "offPeriod.I";
				try {
					var __v = _members.InstanceFields.GetInt32Value (__id, this);
					return __v;
				} finally {
				}
			}
			// Writes any int straight into the Java field; this wrapper checks no range, so limits
			// are left to the Java side.
			set {
				const string __id = "offPeriod.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='FeedbackParams']/field[@name='onPeriod']"
		[Register ("onPeriod")]
		public int OnPeriod {
			// Reads the Java int field onPeriod directly.
			get {
				const string __id = "onPeriod.I";
				try {
					var __v = _members.InstanceFields.GetInt32Value (__id, this);
					return __v;
				} finally {
				}
			}
			// Writes onPeriod unchecked, including zero and negative values.
			set {
				const string __id = "onPeriod.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='FeedbackParams']/field[@name='repeatCount']"
		[Register ("repeatCount")]
		public int RepeatCount {
			// Reads the Java int field repeatCount directly.
			get {
				const string __id = "repeatCount.I";
				try {
					var __v = _members.InstanceFields.GetInt32Value (__id, this);
					return __v;
				} finally {
				}
			}
			// Writes repeatCount unchecked.
			set {
				const string __id = "repeatCount.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='FeedbackParams']/field[@name='sound']"
		[Register ("sound")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.SoundType Sound {
			// Reads the sound field and wraps the SoundType constant it holds.
			get {
				const string __id = "sound.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$SoundType;";
				try {
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams.SoundType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Stores a SoundType constant through a local reference that is always deleted
			// afterwards.
			set {
				const string __id = "sound.Lcom/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams$SoundType;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='FeedbackParams']/field[@name='soundTone']"
		[Register ("soundTone")]
		public int SoundTone {
			// Reads the Java int field soundTone directly.
			get {
				const string __id = "soundTone.I";
				try {
					var __v = _members.InstanceFields.GetInt32Value (__id, this);
					return __v;
				} finally {
				}
			}
			// Writes soundTone unchecked.
			set {
				const string __id = "soundTone.I";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='FeedbackParams']/field[@name='vibrator']"
		[Register ("vibrator")]
		public bool Vibrator {
			// "Z" is JNI's boolean signature; GetBooleanValue returns a managed bool.
			get {
				const string __id = "vibrator.Z";
				try {
					var __v = _members.InstanceFields.GetBooleanValue (__id, this);
					return __v;
				} finally {
				}
			}
			// Writes the Java boolean field vibrator.
			set {
				const string __id = "vibrator.Z";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Hides the base Java.Lang.Object class_ref with the FeedbackParams class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member table used for every field and method of FeedbackParams.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Marks the FeedbackParams Java class as this binding level.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type FeedbackParams.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java FeedbackParams.
		/// </summary>
		protected FeedbackParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared per-class cache of field and method IDs, keyed by the __id strings in this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/userfeedback/FeedbackParams", typeof (FeedbackParams));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='FeedbackParams']/constructor[@name='FeedbackParams' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ0015:Native method exports not properly connected to strings in Java code", Justification = "Suppressing in order to avoid breaking changes.")]
		public unsafe FeedbackParams () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime is building this managed peer for a Java object that
			// already exists.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object for the actual managed type, so a subclass gets its own Java
			// class.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Registers the peer before the Java constructor runs, so callbacks during
			// construction find it.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor; the fields above are usable only after this.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Lazily created callback for Java calls to setDefaultErrorParams.
		/// </summary>
		static Delegate? cb_setDefaultErrorParams;
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'iOS supported version' is unsupported on: 'ios'
		/// <summary>
		/// Named in SetDefaultErrorParams' Register attribute; used to bind the Java method when a
		/// managed subclass overrides it.
		/// </summary>
		static Delegate GetSetDefaultErrorParamsHandler ()
		{
			// Creates the wrapped delegate on first request only.
			if (cb_setDefaultErrorParams == null)
				cb_setDefaultErrorParams = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefaultErrorParams);
			return cb_setDefaultErrorParams;
		}

		/// <summary>
		/// Called from Java; finds the managed peer without taking ownership of the JNI frame's
		/// reference.
		/// </summary>
		static void n_SetDefaultErrorParams (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the managed override.
			__this.SetDefaultErrorParams ();
		}
#pragma warning restore CA1416

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='FeedbackParams']/method[@name='setDefaultErrorParams' and count(parameter)=0]"
		[Register ("setDefaultErrorParams", "()V", "GetSetDefaultErrorParamsHandler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ0015:Native method exports not properly connected to strings in Java code", Justification = "Suppressing in order to avoid breaking changes.")]
		public virtual unsafe void SetDefaultErrorParams ()
		{
			// No arguments and no return value.
			const string __id = "setDefaultErrorParams.()V";
			try {
				// Virtual for an object that is exactly a bound type, non-virtual for a managed
				// subclass, so base.SetDefaultErrorParams() does not loop back into the override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Lazily created callback for Java calls to setDefaultSuccessParams.
		/// </summary>
		static Delegate? cb_setDefaultSuccessParams;
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'iOS supported version' is unsupported on: 'ios'
		/// <summary>
		/// Returned to the runtime when a subclass overrides SetDefaultSuccessParams.
		/// </summary>
		static Delegate GetSetDefaultSuccessParamsHandler ()
		{
			// Builds the delegate once and reuses it.
			if (cb_setDefaultSuccessParams == null)
				cb_setDefaultSuccessParams = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefaultSuccessParams);
			return cb_setDefaultSuccessParams;
		}

		/// <summary>
		/// Java-to-managed entry point for setDefaultSuccessParams.
		/// </summary>
		static void n_SetDefaultSuccessParams (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Runs the managed override.
			__this.SetDefaultSuccessParams ();
		}
#pragma warning restore CA1416

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='FeedbackParams']/method[@name='setDefaultSuccessParams' and count(parameter)=0]"
		[Register ("setDefaultSuccessParams", "()V", "GetSetDefaultSuccessParamsHandler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ0015:Native method exports not properly connected to strings in Java code", Justification = "Suppressing in order to avoid breaking changes.")]
		public virtual unsafe void SetDefaultSuccessParams ()
		{
			// Key for the cached method ID.
			const string __id = "setDefaultSuccessParams.()V";
			try {
				// Same dispatch rule as SetDefaultErrorParams, so a base call reaches the Java
				// body.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Lazily created callback for Java calls to setDefaultWarningParams.
		/// </summary>
		static Delegate? cb_setDefaultWarningParams;
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'iOS supported version' is unsupported on: 'ios'
		/// <summary>
		/// Returned to the runtime when a subclass overrides SetDefaultWarningParams.
		/// </summary>
		static Delegate GetSetDefaultWarningParamsHandler ()
		{
			// Builds the delegate once and reuses it.
			if (cb_setDefaultWarningParams == null)
				cb_setDefaultWarningParams = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefaultWarningParams);
			return cb_setDefaultWarningParams;
		}

		/// <summary>
		/// Java-to-managed entry point for setDefaultWarningParams.
		/// </summary>
		static void n_SetDefaultWarningParams (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Userfeedback.FeedbackParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Runs the managed override.
			__this.SetDefaultWarningParams ();
		}
#pragma warning restore CA1416

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.userfeedback']/class[@name='FeedbackParams']/method[@name='setDefaultWarningParams' and count(parameter)=0]"
		[Register ("setDefaultWarningParams", "()V", "GetSetDefaultWarningParamsHandler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ0015:Native method exports not properly connected to strings in Java code", Justification = "Suppressing in order to avoid breaking changes.")]
		public virtual unsafe void SetDefaultWarningParams ()
		{
			// Key for the cached method ID.
			const string __id = "setDefaultWarningParams.()V";
			try {
				// Calls the Java method with the same virtual or non-virtual choice as the other
				// two setters.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
	}
}
