/*
 * Wraps a Java settings object holding a boolean, an int and two enum settings, plus a call to the
 * Java setDefault. Each property reads or writes its Java field through JNI on every access using
 * the shared _members table, so the managed object keeps no copy of its own. The two enums are
 * nested Java classes, each wrapped by its own sealed class with its own _members table, static
 * properties for the constants, and static ValueOf and Values calls. A managed subclass can
 * override SetDefault, and Java calls to setDefault then reach it through GetSetDefaultHandler and
 * n_SetDefault.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput']"
    [global::Android.Runtime.Register("com/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput", DoNotGenerateAcw=true)]
    public class KeyStrokeOutput : global::Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput']/field[@name='deliveryType']"
        [Register("deliveryType")]
    	public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.deliveryTypeXamarin DeliveryType {
    		// The descriptor after the dot is the JNI type of the nested Java enum, with $ between
    		// outer and inner class; the new local reference from GetObjectValue passes to the
    		// returned wrapper through TransferLocalRef.
    		get { return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.deliveryTypeXamarin>(_members.InstanceFields.GetObjectValue("deliveryType.Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$DeliveryType;", this).Handle, JniHandleOwnership.TransferLocalRef); }
    		set {
    			// The temporary local reference to the value's Java object lives only for the
    			// store; the finally block deletes it even when SetValue throws, so the JNI local
    			// reference table does not grow with repeated sets.
    			IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
    			try {
    				_members.InstanceFields.SetValue ("deliveryType.Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$DeliveryType;", this, new JniObjectReference (local_value));
    			} finally {
    				JNIEnv.DeleteLocalRef (local_value);
    			}
    		}
    	}

        // Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput']/field[@name='enabled']"
        [Register("enabled")]
    	public bool Enabled {
    		// Z is the JNI type code for boolean; the value is read from the Java object each
    		// time, so a change made by Java code is seen at once.
    		get {
    			 bool __ret = _members.InstanceFields.GetBooleanValue ("enabled.Z", this);
    			return __ret;
    		}
    		set { _members.InstanceFields.SetValue ("enabled.Z", this, value); }
    	}

        // Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput']/field[@name='keyEventDelay']"
        [Register("keyEventDelay")]
    	public int KeyEventDelay {
    		get {
    			 int __ret = _members.InstanceFields.GetInt32Value ("keyEventDelay.I", this);
    			return __ret;
    		}
    		// No range check is made here: negative or very large values go into the Java field
    		// unchanged, and any limits are left to the Java side.
    		set { _members.InstanceFields.SetValue ("keyEventDelay.I", this, value); }
    	}

        // Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput']/field[@name='terminator']"
        [Register("terminator")]
    	public global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.terminatorXamarin Terminator {
    		// Same ownership pattern as DeliveryType, against the Terminator enum field.
    		get { return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.terminatorXamarin>(_members.InstanceFields.GetObjectValue("terminator.Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$Terminator;", this).Handle, JniHandleOwnership.TransferLocalRef); }
    		set {
    			IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
    			try {
    				_members.InstanceFields.SetValue ("terminator.Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$Terminator;", this, new JniObjectReference (local_value));
    			} finally {
    				JNIEnv.DeleteLocalRef (local_value);
    			}
    		}
    	}

    	/// <summary>
    	/// JNI class handle of the bound Java class, taken from _members instead of a fresh class
    	/// lookup.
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
    	/// ThresholdClass and ThresholdType report the Java class and managed type of this binding,
    	/// so the base can tell KeyStrokeOutput itself apart from a managed subclass.
    	/// </summary>
    	protected override IntPtr ThresholdClass {
    		get { return _members.JniPeerType.PeerReference.Handle; }
    	}

    	protected override global::System.Type ThresholdType {
    		get { return _members.ManagedPeerType; }
    	}

    	/// <summary>
    	/// Used when an existing Java instance is wrapped; transfer decides whether the wrapper
    	/// takes over javaReference or leaves it with the caller.
    	/// </summary>
    	protected KeyStrokeOutput (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput']/constructor[@name='KeyStrokeOutput' and count(parameter)=0]"
    	[Register (".ctor", "()V", "")]
    	public unsafe KeyStrokeOutput () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    	{
    		// A non-zero Handle means the Java object already exists, as when Java created it and
    		// this managed peer is being built for it; returning stops a second Java object from
    		// being made.
    		if (Handle != IntPtr.Zero)
    			return;

    		               // StartCreateInstance allocates the Java object for the no-argument
    		               // constructor signature ()V; GetType() lets a managed subclass be
    		               // created through its own registered Java class.
    		               var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
    		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
    		// Runs the Java constructor only after SetHandle, because it needs this wrapper
    		// already bound to the allocated object.
    		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
    	}

    	// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput']/method[@name='setDefault' and count(parameter)=0]"
    	[Register ("setDefault", "()V", "GetSetDefaultHandler")]
    	public virtual unsafe void SetDefault ()
    	{
    		 // Calls setDefault with virtual dispatch, so a Java override runs; the argument list
    		 // is null because the signature ()V takes none.
    		 _members.InstanceMethods.InvokeVirtualVoidMethod ("setDefault.()V", this, null);
    	}

    	/// <summary>
    	/// Kept in a static field so the delegate is built once and stays reachable for as long as
    	/// Java may call back into it.
    	/// </summary>
    	static Delegate cb_setDefault;
    	static Delegate GetSetDefaultHandler ()
    	{
    		if (cb_setDefault == null)
    			cb_setDefault = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetDefault);

    		return cb_setDefault;
    	}

    	/// <summary>
    	/// Called from Java with the JNI environment and the Java object; DoNotTransfer is used
    	/// because native__this belongs to the calling JNI frame, not to the wrapper.
    	/// </summary>
    	static void n_SetDefault (IntPtr jnienv, IntPtr native__this)
    	{
    		global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
    		// Virtual call, so a managed override of SetDefault runs instead of this class's JNI
    		// call.
    		__this.SetDefault ();
    	}

    	/// <summary>
    	/// One table per class, shared by every instance: it resolves the Java class from its JNI
    	/// name and caches field and method IDs under keys like "enabled.Z" and "setDefault.()V".
    	/// </summary>
    	static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput", typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput));


    	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput.DeliveryType']"
    	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$DeliveryType", DoNotGenerateAcw=true)]
    	public sealed class deliveryTypeXamarin : global::Java.Lang.Enum {

    		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput.DeliveryType']/field[@name='INPUT_CONNECTION']"
    		[Register ("INPUT_CONNECTION")]
    		public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.deliveryTypeXamarin InputConnection {
    			// Fetches the Java static constant INPUT_CONNECTION through this enum's own
    			// _members on every read.
    			get { return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.deliveryTypeXamarin> (_members.StaticFields.GetObjectValue ("INPUT_CONNECTION.Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$DeliveryType;").Handle, JniHandleOwnership.TransferLocalRef); }
    		}

    		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput.DeliveryType']/field[@name='KEY_EVENT']"
    		[Register ("KEY_EVENT")]
    		public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.deliveryTypeXamarin KeyEvent {
    			get { return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.deliveryTypeXamarin> (_members.StaticFields.GetObjectValue ("KEY_EVENT.Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$DeliveryType;").Handle, JniHandleOwnership.TransferLocalRef); }
    		}

    		/// <summary>
    		/// Inside deliveryTypeXamarin this hides the outer _members, so every lookup here
    		/// targets KeyStrokeOutput$DeliveryType.
    		/// </summary>
    		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$DeliveryType", typeof (deliveryTypeXamarin));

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
    		/// Internal only, since instances come from wrapping existing Java constants; a Java
    		/// enum gets no new values at run time.
    		/// </summary>
    		internal deliveryTypeXamarin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput.DeliveryType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$DeliveryType;", "")]
    		public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.deliveryTypeXamarin ValueOf (string p0)
    		{
    			// p0 is copied into a new Java string local reference, deleted in the finally
    			// block whether valueOf succeeds or throws.
    			IntPtr jnistring = JNIEnv.NewString (p0);
    			try {
    				// The single argument goes through a stack-allocated array, so the call makes
    				// no heap allocation for it.
    				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
    				__args [0] = new JniArgumentValue (jnistring);
    				// p0 must equal a Java constant name exactly: "KEY_EVENT" yields the same
    				// constant as KeyEvent, while "KeyEvent" does not match and Java's valueOf
    				// throws.
    				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$DeliveryType;", __args);
    				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.deliveryTypeXamarin> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    			} finally {
    				JNIEnv.DeleteLocalRef (jnistring);
    			}
    		}

    		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput.DeliveryType']/method[@name='values' and count(parameter)=0]"
    		[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$DeliveryType;", "")]
    		public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.deliveryTypeXamarin[] Values ()
    		{
    			// values() returns a new Java array of every constant in Java declaration order;
    			// GetArray copies it into a managed array and takes over the array's local
    			// reference, so changing the managed array does not touch the Java enum.
    			return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.deliveryTypeXamarin[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$DeliveryType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.deliveryTypeXamarin));
    		}
    	}

    	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput.Terminator']"
    	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$Terminator", DoNotGenerateAcw=true)]
    	public sealed class terminatorXamarin : global::Java.Lang.Enum {

    		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput.Terminator']/field[@name='CTRL_ENTER_KEY']"
    		[Register ("CTRL_ENTER_KEY")]
    		public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.terminatorXamarin CtrlEnterKey {
    			// Five constants are bound here; as with the other enum, each getter fetches the
    			// Java static field again on every read.
    			get { return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.terminatorXamarin> (_members.StaticFields.GetObjectValue ("CTRL_ENTER_KEY.Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$Terminator;").Handle, JniHandleOwnership.TransferLocalRef); }
    		}

    		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput.Terminator']/field[@name='EDITOR_ACTION']"
    		[Register ("EDITOR_ACTION")]
    		public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.terminatorXamarin EditorAction {
    			get { return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.terminatorXamarin> (_members.StaticFields.GetObjectValue ("EDITOR_ACTION.Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$Terminator;").Handle, JniHandleOwnership.TransferLocalRef); }
    		}

    		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput.Terminator']/field[@name='ENTER_KEY']"
    		[Register ("ENTER_KEY")]
    		public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.terminatorXamarin EnterKey {
    			get { return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.terminatorXamarin> (_members.StaticFields.GetObjectValue ("ENTER_KEY.Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$Terminator;").Handle, JniHandleOwnership.TransferLocalRef); }
    		}

    		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput.Terminator']/field[@name='NONE']"
    		[Register ("NONE")]
    		public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.terminatorXamarin None {
    			// NONE is an ordinary enum constant, not a null value: reading None returns a
    			// wrapper for it.
    			get { return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.terminatorXamarin> (_members.StaticFields.GetObjectValue ("NONE.Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$Terminator;").Handle, JniHandleOwnership.TransferLocalRef); }
    		}

    		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput.Terminator']/field[@name='TAB_KEY']"
    		[Register ("TAB_KEY")]
    		public static global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.terminatorXamarin TabKey {
    			get { return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.terminatorXamarin> (_members.StaticFields.GetObjectValue ("TAB_KEY.Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$Terminator;").Handle, JniHandleOwnership.TransferLocalRef); }
    		}

    		/// <summary>
    		/// Separate table for KeyStrokeOutput$Terminator; within terminatorXamarin it hides the
    		/// outer _members.
    		/// </summary>
    		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$Terminator", typeof (terminatorXamarin));

    		internal static IntPtr class_ref {
    			get {
    				return _members.JniPeerType.PeerReference.Handle;
    			}
    		}

    		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
    			get { return _members; }
    		}

    		/// <summary>
    		/// Reports the Java enum class and the sealed managed type to the Java.Lang.Object
    		/// base.
    		/// </summary>
    		protected override IntPtr ThresholdClass {
    			get { return _members.JniPeerType.PeerReference.Handle; }
    		}

    		protected override global::System.Type ThresholdType {
    			get { return _members.ManagedPeerType; }
    		}

    		internal terminatorXamarin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput.Terminator']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    		[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$Terminator;", "")]
    		public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.terminatorXamarin ValueOf (string p0)
    		{
    			IntPtr jnistring = JNIEnv.NewString (p0);
    			try {
    				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
    				__args [0] = new JniArgumentValue (jnistring);
    				// For example "TAB_KEY" yields the TabKey constant; names are case-sensitive,
    				// and Java's valueOf throws for unknown ones.
    				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$Terminator;", __args);
    				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.terminatorXamarin> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    			} finally {
    				JNIEnv.DeleteLocalRef (jnistring);
    			}
    		}

    		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.scanparams.dataoutput']/class[@name='KeyStrokeOutput.Terminator']/method[@name='values' and count(parameter)=0]"
    		[Register ("values", "()[Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$Terminator;", "")]
    		public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.terminatorXamarin[] Values ()
    		{
    			// Copies all Terminator constants into a managed array, one element per Java
    			// constant, in Java declaration order, which need not follow the alphabetical
    			// order of the properties above.
    			return (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.terminatorXamarin[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/scan/scanparams/dataoutput/KeyStrokeOutput$Terminator;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.Dataoutput.KeyStrokeOutput.terminatorXamarin));
    		}
    	}
    }
}
