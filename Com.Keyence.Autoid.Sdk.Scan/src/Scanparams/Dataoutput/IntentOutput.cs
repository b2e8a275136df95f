/*
 * Exposes a Java IntentOutput object to managed code as a peer that forwards every property and
 * method through JNI, so the values themselves live only on the Java side. The static _members
 * table binds the Java class once and finds fields and methods by strings of the form
 * name.signature. Each property reads or writes the matching Java instance field on every access.
 * SetDefault works in both directions: managed calls go to Java's setDefault, and Java can call
 * back into a managed override through the handler delegate. The nested type wraps the Java
 * DeliveryType enum whose constants the DeliveryType field holds.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='IntentOutput']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/dataoutput/IntentOutput", DoNotGenerateAcw=true)]
	public partial class IntentOutput : global::Java.Lang.Object {
		/// <summary>
		/// Filled on the first call to GetSetDefaultHandler and reused afterwards, so later
		/// registrations share one delegate.
		/// </summary>
		static global::System.Delegate? cb_setDefault;
		/// <summary>
		/// The Register attribute on SetDefault names this method; the runtime calls it to get the
		/// native entry point it uses when Java invokes setDefault on an object whose managed type
		/// overrides it.
		/// </summary>
		static global::System.Delegate GetSetDefaultHandler ()
		{
			if (cb_setDefault is null)
				cb_setDefault = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefault);
			return cb_setDefault;

			// Entry point from Java. DoNotTransfer leaves ownership of native__this with the
			// caller, and GetObject finds or creates the managed peer, so the call reaches the
			// most-derived SetDefault.
			static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<IntentOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetDefault ();
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='IntentOutput']/field[@name='action']"
		[Register ("action")]
		public string? Action {
			get {
				// TransferLocalRef hands the local reference from the field read to GetString,
				// which converts it and releases it; a Java null field gives null. Each read
				// crosses JNI and builds a new managed string, so keep the result in a local
				// rather than reading it repeatedly in a loop.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("action.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString returns a zero handle for null, so assigning null stores a Java null
				// in the field.
				var __dest = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("action.Ljava/lang/String;", this, new JniObjectReference (__dest));
				} finally {
					// Runs even when SetValue throws. The Java field holds its own reference after
					// the store, so releasing this temporary local reference keeps local
					// references from piling up on a long-running thread.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='IntentOutput']/field[@name='category']"
		[Register ("category")]
		public string? Category {
			get {
				// Follows the same read, convert and release path as Action.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("category.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __dest = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("category.Ljava/lang/String;", this, new JniObjectReference (__dest));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='IntentOutput']/field[@name='className']"
		[Register ("className")]
		public string? ClassName {
			get {
				// Follows the same read, convert and release path as Action.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("className.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __dest = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("className.Ljava/lang/String;", this, new JniObjectReference (__dest));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='IntentOutput']/field[@name='component']"
		[Register ("component")]
		public string? Component {
			get {
				// Follows the same read, convert and release path as Action.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("component.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __dest = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("component.Ljava/lang/String;", this, new JniObjectReference (__dest));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='IntentOutput']/field[@name='deliveryType']"
		[Register ("deliveryType")]
		public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.IntentOutput.deliveryTypeXamarin? DeliveryType {
			get {
				// Wraps the stored Java enum constant in its managed peer. The signature names the
				// nested Java class with a $ separator and must match the Java declaration
				// exactly. A Java null comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.IntentOutput.deliveryTypeXamarin> (_members.InstanceFields.GetObjectValue ("deliveryType.Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/IntentOutput$DeliveryType;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle makes a fresh local reference to the value's Java object, and
				// the finally releases it once the field has stored the value.
				var __dest = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("deliveryType.Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/IntentOutput$DeliveryType;", this, new JniObjectReference (__dest));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (__dest);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='IntentOutput']/field[@name='enabled']"
		[Register ("enabled")]
		public bool Enabled {
			get {
				// The Z signature marks a primitive boolean, so unlike the string and enum fields
				// no references are created or released.
				var __ret = _members.InstanceFields.GetBooleanValue ("enabled.Z", this);
				return __ret;
			}
			set {
				_members.InstanceFields.SetValue ("enabled.Z", this, value);
			}
		}

		/// <summary>
		/// Shared by every instance. It binds the Java class name to this managed type and caches
		/// the class and member IDs looked up through the name.signature strings above, so a
		/// mismatched string fails only on first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/dataoutput/IntentOutput", typeof (IntentOutput));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='IntentOutput']/constructor[@name='IntentOutput' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe IntentOutput () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when this managed peer is being attached to an existing Java
			// object; returning here avoids creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// GetType() rather than the declared class lets a managed subclass have its own
				// Java class instantiated. The handle is attached before FinishCreateInstance, so
				// the peer is registered while the Java constructor completes.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);

			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='IntentOutput']/method[@name='setDefault' and count(parameter)=0]"
		[Register ("setDefault", "()V", "GetSetDefaultHandler")]
		public virtual unsafe void SetDefault ()
		{
			// Invoked virtually, so a Java-side override of setDefault runs. The Java code alone
			// decides which fields it resets.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefault.()V", this, null);
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base class this binding's Java class and
		/// managed type, so it can tell when the runtime type is a managed subclass of this
		/// binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped, for example by GetObject. The transfer
		/// argument says whether this peer takes over the reference it is given.
		/// </summary>
		protected IntentOutput (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Naming", "CA1707:Identifiers should not contain underscores", Justification = "Allow for source level compatibility")]
		[Register ("com/keyence/autoid/sdk/scan/scanparams/dataoutput/IntentOutput$DeliveryType", DoNotGenerateAcw=true)]
		public sealed partial class deliveryTypeXamarin : global::Java.Lang.Enum {


			/// <summary>
			/// Separate member table for the nested Java enum class, shared by all of its
			/// constants.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/dataoutput/IntentOutput$DeliveryType", typeof (deliveryTypeXamarin));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/IntentOutput$DeliveryType;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.IntentOutput.deliveryTypeXamarin? ValueOf (string? p0)
			{
				// The name is held as a Java local reference until the finally releases it. Java's
				// valueOf throws for a name that matches no constant, including a spelling in the
				// wrong case.
				var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/IntentOutput$DeliveryType;";
					// stackalloc holds the single argument without a heap allocation, and the
					// buffer lives only for this call.
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.IntentOutput.deliveryTypeXamarin> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/IntentOutput$DeliveryType;", "")]
			public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.IntentOutput.deliveryTypeXamarin[]? Values ()
			{
				const string __id = "values.()[Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/IntentOutput$DeliveryType;";
				// values() returns a new Java array on each call. GetArray takes over the local
				// reference and copies the elements into a managed array of peers.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.IntentOutput.deliveryTypeXamarin[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.IntentOutput.deliveryTypeXamarin));
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='IntentOutput$DeliveryType']/field[@name='BROADCAST']"
			[Register ("BROADCAST")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.IntentOutput.deliveryTypeXamarin? Broadcast {
				get {
					// Reads the static Java field on every access instead of caching the constant.
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.IntentOutput.deliveryTypeXamarin> (_members.StaticFields.GetObjectValue ("BROADCAST.Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/IntentOutput$DeliveryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='IntentOutput$DeliveryType']/field[@name='START_ACTIVITY']"
			[Register ("START_ACTIVITY")]
			public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.IntentOutput.deliveryTypeXamarin? StartActivity {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.IntentOutput.deliveryTypeXamarin> (_members.StaticFields.GetObjectValue ("START_ACTIVITY.Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/IntentOutput$DeliveryType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Internal because instances come only from the static properties, ValueOf and Values,
			/// each of which wraps an existing Java object.
			/// </summary>
			internal deliveryTypeXamarin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		}
	}
}
