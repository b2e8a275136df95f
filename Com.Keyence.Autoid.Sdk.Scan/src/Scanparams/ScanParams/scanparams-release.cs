/*
 * Binds a Java class holding trigger settings, with a continuous-mode object, an int scanner
 * timeout and a trigger-mode enum, plus a Java enum of trigger modes nested inside it. Every
 * property reads or writes the Java field over JNI through the shared _members table. Each access
 * is keyed by a "name.signature" string. Object-typed values cross as JNI local references that
 * are either handed to GetObject or deleted in a finally block. SetDefault calls into Java. The
 * GetSetDefaultHandler and n_SetDefault pair routes calls that start in Java back to a managed
 * override. The enum's constants, ValueOf and Values are all fetched from Java on each call rather
 * than cached in managed code.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams {
	// The classes of the Java package scanParams, nested in scanParams (see scanParams.cs).
	public partial class scanParams {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Trigger']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/scanParams/Trigger", DoNotGenerateAcw=true)]
	public class Trigger : global::Java.Lang.Object {

		/// <summary>
		/// Holds the JNI class lookup for the Java Trigger class. All field and method ids below
		/// are resolved through it by the "name.signature" strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/scanParams/Trigger", typeof (Trigger));

		[global::Android.Runtime.Register ("continuousMode")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.ContinuousMode ContinuousMode {
			get {
				const string __id = "continuousMode.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/ContinuousMode;";

				// GetObjectValue yields a new local reference. TransferLocalRef on the next line
				// lets GetObject own and release it, so no DeleteLocalRef is needed here.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.ContinuousMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "continuousMode.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/ContinuousMode;";

				// ToLocalJniHandle makes a fresh local reference for the managed wrapper. The Java
				// field keeps its own reference once set, so this one is deleted in finally, even
				// if SetValue throws, to avoid leaking local reference slots.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("scannerTimeout")]
		public int ScannerTimeout {
			get {
				// "I" is the JNI signature for int. Primitive values pass by value, so this
				// property has no references to manage.
				const string __id = "scannerTimeout.I";

				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "scannerTimeout.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[global::Android.Runtime.Register ("triggerMode")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Trigger.TriggerModeXamarin TriggerMode {
			get {
				// The "$" names TriggerMode as a nested class of Trigger. This must match the
				// Register name on TriggerModeXamarin for the field lookup to resolve.
				const string __id = "triggerMode.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Trigger$TriggerMode;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Trigger.TriggerModeXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "triggerMode.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Trigger$TriggerMode;";

				// Uses the same local-reference pattern as the ContinuousMode setter: create, hand
				// to SetValue, and always delete.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this binding's own class. The base object compares
		/// them with the runtime type to choose between virtual and non-virtual JNI dispatch when a
		/// managed subclass is in play.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, for example when GetObject materializes a Trigger
		/// returned from Java. transfer decides whether the wrapper takes ownership of
		/// javaReference.
		/// </summary>
		protected Trigger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Trigger']/constructor[@name='Trigger' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Trigger () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A subclass activated from Java may already have a handle assigned. Returning early
			// stops a second Java object from being created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The order is required: StartCreateInstance allocates the Java object for the runtime
			// type, which may be a subclass. SetHandle binds it to this wrapper before
			// FinishCreateInstance runs the Java constructor, so callbacks during construction can
			// find the managed peer.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached in a static so the delegate is created once and stays reachable while native code
		/// holds a pointer to it.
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
		/// Entry point when Java calls setDefault on an object backed by a managed subclass. It
		/// then dispatches to the managed virtual SetDefault.
		/// </summary>
		static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the calling Java frame and
			// must not be released here.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Trigger __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Trigger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDefault ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Trigger']/method[@name='setDefault' and count(parameter)=0]"
		[Register ("setDefault", "()V", "GetSetDefaultHandler")]
		public virtual unsafe void SetDefault ()
		{
			const string __id = "setDefault.()V";
			// A virtual call runs the Java override if the object is a Java subclass.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Trigger.TriggerMode']"
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/scanParams/Trigger$TriggerMode", DoNotGenerateAcw=true)]
		public sealed class TriggerModeXamarin : global::Java.Lang.Enum {

			/// <summary>
			/// The enum has its own peer-member table, separate from the outer class's _members,
			/// because it is a distinct Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/scanParams/Trigger$TriggerMode", typeof (TriggerModeXamarin));

			[global::Android.Runtime.Register ("CONTINUOUS")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Trigger.TriggerModeXamarin Continuous {
				get {
					const string __id = "CONTINUOUS.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Trigger$TriggerMode;";

					// The static field is read from Java on every access. The returned local
					// reference is handed to GetObject on the next line.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Trigger.TriggerModeXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("NORMAL")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Trigger.TriggerModeXamarin Normal {
				get {
					const string __id = "NORMAL.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Trigger$TriggerMode;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Trigger.TriggerModeXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("TRIGGER_AT_RELEASE")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Trigger.TriggerModeXamarin TriggerAtRelease {
				get {
					const string __id = "TRIGGER_AT_RELEASE.Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Trigger$TriggerMode;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Trigger.TriggerModeXamarin> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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

			internal TriggerModeXamarin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Trigger.TriggerMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Trigger$TriggerMode;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Trigger.TriggerModeXamarin ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Trigger$TriggerMode;";
				// NewString creates a Java string local reference for the constant's name. The
				// finally block deletes it once valueOf returns or throws.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					// This is a single JNI argument slot. It is stack-allocated because it is only
					// needed for the duration of the call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Trigger.TriggerModeXamarin> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.scanParams']/class[@name='Trigger.TriggerMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Trigger$TriggerMode;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Trigger.TriggerModeXamarin[] Values ()
			{
				const string __id = "values.()[Lcom/keyence/autoid/sdk/scan/scanparams/scanParams/Trigger$TriggerMode;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray copies the returned Java array into a managed array of enum wrappers.
				// It takes ownership of the array's local reference through TransferLocalRef.
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Trigger.TriggerModeXamarin[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams.Trigger.TriggerModeXamarin));
			}
		}
	}
}
}
