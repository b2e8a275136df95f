/*
 * Wraps a Java settings object holding two ints and a mode, so managed code can read and change
 * them and call the Java setDefault. Every property goes straight to the Java field through JNI
 * using the shared _members table, so nothing is cached on the managed side and changes made by
 * Java code show on the next read. The mode is a nested Java enum wrapped by trimModeXamarin,
 * which has its own _members table for its constants, valueOf and values.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataformat']/class[@name='Trim']"
    [global::Android.Runtime.Register("com/keyence/autoid/sdk/scan/scanparams/dataformat/Trim", DoNotGenerateAcw=true)]
    public class Trim : global::Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataformat']/class[@name='Trim']/field[@name='length']"
        [Register("length")]
    	public int Length {
    		get {
    			 int __ret = _members.InstanceFields.GetInt32Value ("length.I", this);
    			return __ret;
    		}
    		// Stores straight into the Java object with no range check here; any limits on the
    		// value are left to the Java side.
    		set { _members.InstanceFields.SetValue ("length.I", this, value); }
    	}

        // Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataformat']/class[@name='Trim']/field[@name='startPosition']"
        [Register("startPosition")]
    	public int StartPosition {
    		get {
    			 int __ret = _members.InstanceFields.GetInt32Value ("startPosition.I", this);
    			return __ret;
    		}
    		set { _members.InstanceFields.SetValue ("startPosition.I", this, value); }
    	}

        // Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataformat']/class[@name='Trim']/field[@name='trimMode']"
        [Register("trimMode")]
    	public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat.Trim.trimModeXamarin TrimMode {
    		// GetObjectValue yields a new JNI local reference; TransferLocalRef hands it to the
    		// returned wrapper, so the getter itself releases nothing.
    		get { return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat.Trim.trimModeXamarin>(_members.InstanceFields.GetObjectValue("trimMode.Lcom/keyence/autoid/sdk/scan/scanparams/dataformat/Trim$TrimMode;", this).Handle, JniHandleOwnership.TransferLocalRef); }
    		set {
    			// ToLocalJniHandle makes a fresh local reference just for the store; the finally
    			// block deletes it even if SetValue throws, so repeated sets do not fill the JNI
    			// local reference table.
    			IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
    			try {
    				_members.InstanceFields.SetValue ("trimMode.Lcom/keyence/autoid/sdk/scan/scanparams/dataformat/Trim$TrimMode;", this, new JniObjectReference (local_value));
    			} finally {
    				JNIEnv.DeleteLocalRef (local_value);
    			}
    		}
    	}

    	internal static IntPtr class_ref {
    		get {
    			return _members.JniPeerType.PeerReference.Handle;
    		}
    	}

    	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
    		get { return _members; }
    	}

    	/// <summary>
    	/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
    	/// managed type this binding stands for, so it can tell Trim itself apart from a managed
    	/// subclass.
    	/// </summary>
    	protected override IntPtr ThresholdClass {
    		get { return _members.JniPeerType.PeerReference.Handle; }
    	}

    	protected override global::System.Type ThresholdType {
    		get { return _members.ManagedPeerType; }
    	}

    	/// <summary>
    	/// Wraps an already existing Java instance; transfer decides whether the wrapper takes over
    	/// javaReference or leaves it with the caller.
    	/// </summary>
    	protected Trim (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataformat']/class[@name='Trim']/constructor[@name='Trim' and count(parameter)=0]"
    	[Register (".ctor", "()V", "")]
    	public unsafe Trim () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    	{
    		// Handle is already set when the Java side created the object first and this managed
    		// peer is being built for it; returning avoids making a second Java instance.
    		if (Handle != IntPtr.Zero)
    			return;

    		               // Passing GetType() rather than Trim lets a managed subclass be created
    		               // through its own registered Java class.
    		               var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
    		// The handle must be bound before FinishCreateInstance runs the Java no-argument
    		// constructor on this object.
    		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
    		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
    	}

    	// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataformat']/class[@name='Trim']/method[@name='setDefault' and count(parameter)=0]"
    	[Register ("setDefault", "()V", "GetSetDefaultHandler")]
    	public virtual unsafe void SetDefault ()
    	{
    		 // Virtual JNI dispatch, so a Java override of setDefault runs; the connector name in
    		 // the Register attribute links this method to GetSetDefaultHandler for managed
    		 // overrides.
    		 _members.InstanceMethods.InvokeVirtualVoidMethod ("setDefault.()V", this, null);
    	}

    	/// <summary>
    	/// Built once and kept in a static field, so the delegate stays reachable while Java may
    	/// call setDefault on a managed subclass.
    	/// </summary>
    	static Delegate cb_setDefault;
    	static Delegate GetSetDefaultHandler ()
    	{
    		if (cb_setDefault == null)
    			cb_setDefault = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefault);

    		return cb_setDefault;
    	}

    	/// <summary>
    	/// Entry point from Java: finds the managed wrapper for native__this without taking over
    	/// that reference, which stays with the JNI caller, then calls the virtual SetDefault so a
    	/// managed override runs.
    	/// </summary>
    	static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
    	{
    		global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat.Trim __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat.Trim> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
    		__this.SetDefault ();
    	}

    	/// <summary>
    	/// Resolves the Java class by its JNI name and caches field and method IDs under keys such
    	/// as "setDefault.()V"; shared by every Trim and used by all members above.
    	/// </summary>
    	static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/dataformat/Trim", typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat.Trim));


    	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataformat']/class[@name='Trim.TrimMode']"
    	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/dataformat/Trim$TrimMode", DoNotGenerateAcw=true)]
    	public sealed class trimModeXamarin : global::Java.Lang.Enum {

    		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataformat']/class[@name='Trim.TrimMode']/field[@name='BACKWARD']"
    		[Register ("BACKWARD")]
    		public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat.Trim.trimModeXamarin Backward {
    			// Each read fetches the Java static constant BACKWARD again, through the enum's
    			// own _members rather than Trim's.
    			get { return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat.Trim.trimModeXamarin> (_members.StaticFields.GetObjectValue ("BACKWARD.Lcom/keyence/autoid/sdk/scan/scanparams/dataformat/Trim$TrimMode;").Handle, JniHandleOwnership.TransferLocalRef); }
    		}

    		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataformat']/class[@name='Trim.TrimMode']/field[@name='DISABLE']"
    		[Register ("DISABLE")]
    		public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat.Trim.trimModeXamarin Disable {
    			get { return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat.Trim.trimModeXamarin> (_members.StaticFields.GetObjectValue ("DISABLE.Lcom/keyence/autoid/sdk/scan/scanparams/dataformat/Trim$TrimMode;").Handle, JniHandleOwnership.TransferLocalRef); }
    		}

    		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataformat']/class[@name='Trim.TrimMode']/field[@name='FORWARD']"
    		[Register ("FORWARD")]
    		public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat.Trim.trimModeXamarin Forward {
    			get { return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat.Trim.trimModeXamarin> (_members.StaticFields.GetObjectValue ("FORWARD.Lcom/keyence/autoid/sdk/scan/scanparams/dataformat/Trim$TrimMode;").Handle, JniHandleOwnership.TransferLocalRef); }
    		}

    		/// <summary>
    		/// Table for the nested Java class, whose JNI name uses $ for nesting; inside
    		/// trimModeXamarin it hides the outer _members.
    		/// </summary>
    		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/dataformat/Trim$TrimMode", typeof (trimModeXamarin));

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
    		/// Internal only, since instances come from wrapping existing Java constants.
    		/// </summary>
    		internal trimModeXamarin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataformat']/class[@name='Trim.TrimMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/dataformat/Trim$TrimMode;", "")]
    		public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat.Trim.trimModeXamarin ValueOf (string p0)
    		{
    			// NewString copies p0 into a Java string local reference, deleted in the finally
    			// block whether or not valueOf throws.
    			IntPtr jnistring = JNIEnv.NewString (p0);
    			try {
    				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
    				__args [0] = new JniArgumentValue (jnistring);
    				// p0 must match a Java constant name exactly: "FORWARD" gives the same
    				// constant as Forward, while Java's valueOf throws for any other name.
    				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/dataformat/Trim$TrimMode;", __args);
    				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat.Trim.trimModeXamarin> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    			} finally {
    				JNIEnv.DeleteLocalRef (jnistring);
    			}
    		}

    		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataformat']/class[@name='Trim.TrimMode']/method[@name='values' and count(parameter)=0]"
    		[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/dataformat/Trim$TrimMode;", "")]
    		public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat.Trim.trimModeXamarin[] Values ()
    		{
    			// values() returns a new Java array of all constants in Java declaration order;
    			// GetArray copies it into a managed trimModeXamarin array and takes over the
    			// array's local reference.
    			return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat.Trim.trimModeXamarin[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/dataformat/Trim$TrimMode;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataformat.Trim.trimModeXamarin));
    		}
    	}
    }
}
