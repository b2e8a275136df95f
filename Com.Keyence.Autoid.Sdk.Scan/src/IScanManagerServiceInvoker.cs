/*
 * Wraps a Java object that implements the IScanManagerService interface so managed code can call
 * it through JNI. It also provides static entry points for calls in the other direction.
 * Construction checks the handle against the interface and keeps a global reference to the
 * object's runtime class. Each outgoing member looks up its method ID on that class the first time
 * it runs, caches the ID in an instance field, packs its arguments into a stack JValue array and
 * calls through JNIEnv. Each n_ method turns a Java call into a call on the managed peer, and its
 * Get…Handler method builds and caches a delegate for it in a static field. Dispose releases the
 * class reference before the base object is disposed.
 */
using System;
using Android.Runtime;

namespace Com.Keyence.Autoid.Sdk.Scan
{
    /// <summary>
    /// Binds this invoker to the Java interface name used throughout the file.
    /// DoNotGenerateAcw=true tells the build not to produce a Java callable wrapper for this type,
    /// because it only wraps objects that already exist in Java.
    /// </summary>
    [global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/IScanManagerService", DoNotGenerateAcw=true)]
    internal class IScanManagerServiceInvoker : global::Java.Lang.Object, global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService {
    
	/// <summary>
	/// Peer member table keyed on the Java interface name and tied to this invoker type. It is
	/// created once per type, and java_class_ref, JniPeerMembers and ThresholdType all read from
	/// it.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/IScanManagerService", typeof (IScanManagerServiceInvoker));
	
	/// <summary>
	/// Handle of the interface class itself, not of any implementing class. Only Validate uses it,
	/// to test whether an incoming handle implements the interface.
	/// </summary>
	static IntPtr java_class_ref { get { return _members.JniPeerType.PeerReference.Handle; } }
	/// <summary>
	/// Hands the shared member table to the Java.Lang.Object machinery, so every instance reports
	/// the same peer metadata.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
	    get { return _members; }
	}
	/// <summary>
	/// Returns the per-instance class_ref, which is the object's concrete runtime class, rather
	/// than java_class_ref, which is the interface.
	/// </summary>
	protected override IntPtr ThresholdClass {
	    get { return class_ref; }
	}
	protected override global::System.Type ThresholdType {
	    get { return _members.ManagedPeerType; }
	}
	/// <summary>
	/// Global reference to the runtime class of the wrapped Java object. It is set in the
	/// constructor, and Dispose deletes it and resets it to zero. Every method ID lookup below
	/// resolves against this class, so it must be valid before any member is called.
	/// </summary>
	IntPtr class_ref;
	/// <summary>
	/// Returns a managed wrapper for a raw handle typed as the interface. The transfer value
	/// decides whether the wrapper takes over the caller's reference or leaves it with the caller.
	/// </summary>
	public static global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService? GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
	    return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (handle, transfer);
	}
	/// <summary>
	/// Runs inside the base constructor argument, so a handle that does not implement the interface
	/// is rejected before Java.Lang.Object takes it. The exception message reports the object's
	/// real Java class name next to the expected interface name.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
	    if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
	        // The first placeholder is filled from the instance's own class, so a mismatch such as
	        // a wrong service object shows exactly which Java type arrived.
	        throw new System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
	            JNIEnv.GetClassNameFromInstance (handle), "com.keyence.autoid.sdk.scan.IScanManagerService"));
	    }
	    return handle;
	}
	/// <summary>
	/// Deletes the global class reference only when one is held, and then zeroes it. A second
	/// Dispose therefore skips the delete instead of releasing the same reference twice. The base
	/// disposal runs last.
	/// </summary>
	protected override void Dispose (bool disposing)
	{
	    if (this.class_ref != IntPtr.Zero)
	        JNIEnv.DeleteGlobalRef (this.class_ref);
	    this.class_ref = IntPtr.Zero;
	    base.Dispose (disposing);
	}
	
	/// <summary>
	/// Validate runs first. The body can then read Handle safely, because the base constructor has
	/// already stored the checked handle.
	/// </summary>
	public IScanManagerServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
	    // GetObjectClass returns a local reference that is valid only inside the current native
	    // frame. Promoting it to a global reference keeps it usable for calls made later or from
	    // other threads. The local copy is deleted because the global reference now holds the
	    // class.
	    IntPtr localClassRef = JNIEnv.GetObjectClass (Handle);
	    class_ref = JNIEnv.NewGlobalRef (localClassRef);
	    JNIEnv.DeleteLocalRef (localClassRef);
	}
	/// <summary>
	/// Static cache shared by all instances, so the delegate for n_IsReading is built at most once
	/// per process under normal use.
	/// </summary>
	static Delegate? cb_isReading;
#pragma warning disable 0169
	/// <summary>
	/// Builds the delegate lazily on first request. The cast fixes its shape to two IntPtr
	/// arguments and a bool result, which matches n_IsReading exactly, and
	/// JNINativeWrapper.CreateDelegate wraps it so the call can be invoked from Java.
	/// </summary>
	static Delegate GetIsReadingHandler ()
	{
	    if (cb_isReading == null)
	        cb_isReading = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsReading);
	    return cb_isReading;
	}
	/// <summary>
	/// Entry point for a call arriving from Java. The object reference belongs to the Java caller,
	/// so the peer is resolved with DoNotTransfer and that reference is not released here.
	/// </summary>
	static bool n_IsReading (IntPtr jnienv, IntPtr native__this)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    return __this.IsReading;
	}
#pragma warning restore 0169
	
	/// <summary>
	/// Cached method ID; zero means it has not been looked up yet. It is an instance field because
	/// the ID is resolved against this instance's class_ref.
	/// </summary>
	IntPtr id_isReading;
	/// <summary>
	/// Nothing is cached on the managed side: every read of the property makes a fresh JNI call to
	/// isReading with descriptor ()Z, meaning no arguments and a boolean result.
	/// </summary>
	public unsafe bool IsReading {
	    get {
	        if (id_isReading == IntPtr.Zero)
	            id_isReading = JNIEnv.GetMethodID (class_ref, "isReading", "()Z");
	        return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isReading);
		}
	}
	/// <summary>
	/// Delegate cache for n_AddDataListener, filled lazily by the handler getter below.
	/// </summary>
	static Delegate? cb_addDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_;
#pragma warning disable 0169
	static Delegate GetAddDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_Handler ()
	{
	    if (cb_addDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ == null)
	        cb_addDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_AddDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_);
	    return cb_addDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_;
	}
	/// <summary>
	/// Converts both the service reference and the listener reference from Java without taking
	/// ownership, then forwards to the managed AddDataListener and returns its int result
	/// unchanged.
	/// </summary>
	static int n_AddDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    // Yields null when Java passes a null listener, and that null is forwarded to
	    // AddDataListener as is.
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener> (native_p0, JniHandleOwnership.DoNotTransfer);
	    int __ret = __this.AddDataListener (p0);
	    return __ret;
	}
#pragma warning restore 0169
	
	IntPtr id_addDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_;
	/// <summary>
	/// Passes the listener's existing Java handle, so no new local reference is created and none
	/// has to be deleted afterwards. The int that Java returns is handed back unchanged.
	/// </summary>
	public unsafe int AddDataListener (global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener? p0)
	{
	    if (id_addDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ == IntPtr.Zero)
	        id_addDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ = JNIEnv.GetMethodID (class_ref, "addDataListener", "(Lcom/keyence/autoid/sdk/scan/IScanManagerServiceDataListener;)I");
	    // A single stack slot for the one object argument. The memory disappears when the method
	    // returns, which is fine because the JNI call completes first.
	    JValue* __args = stackalloc JValue [1];
	    // A null listener becomes IntPtr.Zero, which Java receives as null. A non-null listener is
	    // cast to Java.Lang.Object, so an implementation that is not a Java.Lang.Object subclass
	    // throws InvalidCastException here.
	    __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
	    int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_addDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_, __args);
	    return __ret;
	}
	static Delegate? cb_beginEdit;
#pragma warning disable 0169
	static Delegate GetBeginEditHandler ()
	{
	    if (cb_beginEdit == null)
	        cb_beginEdit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_BeginEdit);
	    return cb_beginEdit;
	}
	/// <summary>
	/// Forwards a Java call to the managed BeginEdit and returns its boolean result unchanged.
	/// </summary>
	static bool n_BeginEdit (IntPtr jnienv, IntPtr native__this)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    bool __ret = __this.BeginEdit ();
	    return __ret;
	}
#pragma warning restore 0169
	
	IntPtr id_beginEdit;
	/// <summary>
	/// Calls beginEdit with descriptor ()Z and returns the boolean unchanged. This wrapper does not
	/// track whether BeginEdit and EndEdit calls are paired.
	/// </summary>
	public unsafe bool BeginEdit ()
	{
	    if (id_beginEdit == IntPtr.Zero)
	        id_beginEdit = JNIEnv.GetMethodID (class_ref, "beginEdit", "()Z");
	    bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_beginEdit);
	    return __ret;
	}
	static Delegate? cb_cancelRead;
#pragma warning disable 0169
	static Delegate GetCancelReadHandler ()
	{
	    if (cb_cancelRead == null)
	        cb_cancelRead = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelRead);
	    return cb_cancelRead;
	}
	/// <summary>
	/// Forwards a Java call to the managed CancelRead. The method returns nothing, so no result is
	/// marshalled back.
	/// </summary>
	static void n_CancelRead (IntPtr jnienv, IntPtr native__this)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    __this.CancelRead ();
	}
#pragma warning restore 0169
	
	IntPtr id_cancelRead;
	/// <summary>
	/// The descriptor ()V selects CallVoidMethod. The call returns once the Java method has
	/// returned.
	/// </summary>
	public unsafe void CancelRead ()
	{
	    if (id_cancelRead == IntPtr.Zero)
	        id_cancelRead = JNIEnv.GetMethodID (class_ref, "cancelRead", "()V");
	    JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_cancelRead);
	}
	static Delegate? cb_checkFloatParam_Ljava_lang_String_F;
#pragma warning disable 0169
	static Delegate GetCheckFloatParam_Ljava_lang_String_FHandler ()
	{
	    if (cb_checkFloatParam_Ljava_lang_String_F == null)
	        cb_checkFloatParam_Ljava_lang_String_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_Z) n_CheckFloatParam_Ljava_lang_String_F);
	    return cb_checkFloatParam_Ljava_lang_String_F;
	}
	/// <summary>
	/// Copies the Java string argument into a managed string without taking ownership of the Java
	/// reference. The float arrives as a plain value.
	/// </summary>
	static bool n_CheckFloatParam_Ljava_lang_String_F (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
	    bool __ret = __this.CheckFloatParam (p0, p1);
	    return __ret;
	}
#pragma warning restore 0169
	
	IntPtr id_checkFloatParam_Ljava_lang_String_F;
	/// <summary>
	/// Example: CheckFloatParam("a", 2.5f) creates a Java string for "a", stores it in slot 0 and
	/// 2.5f in slot 1, then calls checkFloatParam with descriptor (Ljava/lang/String;F)Z. The slot
	/// order must match the descriptor.
	/// </summary>
	public unsafe bool CheckFloatParam (string? p0, float p1)
	{
	    if (id_checkFloatParam_Ljava_lang_String_F == IntPtr.Zero)
	        id_checkFloatParam_Ljava_lang_String_F = JNIEnv.GetMethodID (class_ref, "checkFloatParam", "(Ljava/lang/String;F)Z");
	    // Creates a new Java string as a local reference, which has to stay alive until the Java
	    // call below has read it.
	    IntPtr native_p0 = JNIEnv.NewString (p0);
	    JValue* __args = stackalloc JValue [2];
	    __args [0] = new JValue (native_p0);
	    __args [1] = new JValue (p1);
	    bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_checkFloatParam_Ljava_lang_String_F, __args);
	    // The delete comes after the call because Java reads the string during it. Deleting here
	    // stops local references piling up when the method is called many times within one native
	    // frame.
	    JNIEnv.DeleteLocalRef (native_p0);
	    return __ret;
	}
	static Delegate? cb_checkIntParam_Ljava_lang_String_I;
#pragma warning disable 0169
	static Delegate GetCheckIntParam_Ljava_lang_String_IHandler ()
	{
	    if (cb_checkIntParam_Ljava_lang_String_I == null)
	        cb_checkIntParam_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_CheckIntParam_Ljava_lang_String_I);
	    return cb_checkIntParam_Ljava_lang_String_I;
	}
	/// <summary>
	/// Same pattern as the float version, except the second argument is an int.
	/// </summary>
	static bool n_CheckIntParam_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
	    bool __ret = __this.CheckIntParam (p0, p1);
	    return __ret;
	}
#pragma warning restore 0169
	
	IntPtr id_checkIntParam_Ljava_lang_String_I;
	/// <summary>
	/// Descriptor (Ljava/lang/String;I)Z: a string in slot 0, an int in slot 1, and a boolean
	/// result. The string's local reference is released after the call, as in CheckFloatParam.
	/// </summary>
	public unsafe bool CheckIntParam (string? p0, int p1)
	{
	    if (id_checkIntParam_Ljava_lang_String_I == IntPtr.Zero)
	        id_checkIntParam_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "checkIntParam", "(Ljava/lang/String;I)Z");
	    IntPtr native_p0 = JNIEnv.NewString (p0);
	    JValue* __args = stackalloc JValue [2];
	    __args [0] = new JValue (native_p0);
	    __args [1] = new JValue (p1);
	    bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_checkIntParam_Ljava_lang_String_I, __args);
	    JNIEnv.DeleteLocalRef (native_p0);
	    return __ret;
	}
	static Delegate? cb_checkStringParam_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetCheckStringParam_Ljava_lang_String_Ljava_lang_String_Handler ()
	{
	    if (cb_checkStringParam_Ljava_lang_String_Ljava_lang_String_ == null)
	        cb_checkStringParam_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_CheckStringParam_Ljava_lang_String_Ljava_lang_String_);
	    return cb_checkStringParam_Ljava_lang_String_Ljava_lang_String_;
	}
	/// <summary>
	/// Both string arguments are copied from Java references that the caller still owns.
	/// </summary>
	static bool n_CheckStringParam_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
	    string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
	    bool __ret = __this.CheckStringParam (p0, p1);
	    return __ret;
	}
#pragma warning restore 0169
	
	IntPtr id_checkStringParam_Ljava_lang_String_Ljava_lang_String_;
	/// <summary>
	/// Creates two local string references and deletes both only after the boolean call returns. A
	/// change that adds an early return would have to delete them as well.
	/// </summary>
	public unsafe bool CheckStringParam (string? p0, string? p1)
	{
	    if (id_checkStringParam_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
	        id_checkStringParam_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "checkStringParam", "(Ljava/lang/String;Ljava/lang/String;)Z");
	    IntPtr native_p0 = JNIEnv.NewString (p0);
	    IntPtr native_p1 = JNIEnv.NewString (p1);
	    JValue* __args = stackalloc JValue [2];
	    __args [0] = new JValue (native_p0);
	    __args [1] = new JValue (native_p1);
	    bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_checkStringParam_Ljava_lang_String_Ljava_lang_String_, __args);
	    JNIEnv.DeleteLocalRef (native_p0);
	    JNIEnv.DeleteLocalRef (native_p1);
	    return __ret;
	}
	static Delegate? cb_endEdit;
#pragma warning disable 0169
	static Delegate GetEndEditHandler ()
	{
	    if (cb_endEdit == null)
	        cb_endEdit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_EndEdit);
	    return cb_endEdit;
	}
	/// <summary>
	/// Forwards a Java call to the managed EndEdit and returns its boolean result.
	/// </summary>
	static bool n_EndEdit (IntPtr jnienv, IntPtr native__this)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    bool __ret = __this.EndEdit ();
	    return __ret;
	}
#pragma warning restore 0169
	
	IntPtr id_endEdit;
	/// <summary>
	/// Calls endEdit with descriptor ()Z and returns the boolean unchanged.
	/// </summary>
	public unsafe bool EndEdit ()
	{
	    if (id_endEdit == IntPtr.Zero)
	        id_endEdit = JNIEnv.GetMethodID (class_ref, "endEdit", "()Z");
	    bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_endEdit);
	    return __ret;
	}
	static Delegate? cb_executeActionAsync_ILjava_lang_String_;
#pragma warning disable 0169
	static Delegate GetExecuteActionAsync_ILjava_lang_String_Handler ()
	{
	    if (cb_executeActionAsync_ILjava_lang_String_ == null)
	        cb_executeActionAsync_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_ExecuteActionAsync_ILjava_lang_String_);
	    return cb_executeActionAsync_ILjava_lang_String_;
	}
	/// <summary>
	/// Here the int comes first and the string second, the reverse of the Check/Set methods. This
	/// order follows the descriptor (ILjava/lang/String;)V.
	/// </summary>
	static void n_ExecuteActionAsync_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
	    __this.ExecuteActionAsync (p0, p1);
	}
#pragma warning restore 0169
	
	IntPtr id_executeActionAsync_ILjava_lang_String_;
	/// <summary>
	/// Slot 0 holds the int and slot 1 the string handle. Swapping them would hand Java a value of
	/// the wrong type. The call is void, and the string reference is freed after it returns.
	/// </summary>
	public unsafe void ExecuteActionAsync (int p0, string? p1)
	{
	    if (id_executeActionAsync_ILjava_lang_String_ == IntPtr.Zero)
	        id_executeActionAsync_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "executeActionAsync", "(ILjava/lang/String;)V");
	    IntPtr native_p1 = JNIEnv.NewString (p1);
	    JValue* __args = stackalloc JValue [2];
	    __args [0] = new JValue (p0);
	    __args [1] = new JValue (native_p1);
	    JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_executeActionAsync_ILjava_lang_String_, __args);
	    JNIEnv.DeleteLocalRef (native_p1);
	}
	static Delegate? cb_getBooleanParam_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetBooleanParam_Ljava_lang_String_Handler ()
	{
	    if (cb_getBooleanParam_Ljava_lang_String_ == null)
	        cb_getBooleanParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_GetBooleanParam_Ljava_lang_String_);
	    return cb_getBooleanParam_Ljava_lang_String_;
	}
	/// <summary>
	/// Converts the key string and returns the managed boolean result directly to Java.
	/// </summary>
	static bool n_GetBooleanParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
	    bool __ret = __this.GetBooleanParam (p0);
	    return __ret;
	}
#pragma warning restore 0169
	
	IntPtr id_getBooleanParam_Ljava_lang_String_;
	/// <summary>
	/// One string in, boolean out, descriptor (Ljava/lang/String;)Z. The key's local reference is
	/// released after the call.
	/// </summary>
	public unsafe bool GetBooleanParam (string? p0)
	{
	    if (id_getBooleanParam_Ljava_lang_String_ == IntPtr.Zero)
	        id_getBooleanParam_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getBooleanParam", "(Ljava/lang/String;)Z");
	    IntPtr native_p0 = JNIEnv.NewString (p0);
	    JValue* __args = stackalloc JValue [1];
	    __args [0] = new JValue (native_p0);
	    bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_getBooleanParam_Ljava_lang_String_, __args);
	    JNIEnv.DeleteLocalRef (native_p0);
	    return __ret;
	}
	static Delegate? cb_getFloatParam_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetFloatParam_Ljava_lang_String_Handler ()
	{
	    if (cb_getFloatParam_Ljava_lang_String_ == null)
	        cb_getFloatParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_F) n_GetFloatParam_Ljava_lang_String_);
	    return cb_getFloatParam_Ljava_lang_String_;
	}
	/// <summary>
	/// Same forwarding pattern as the other getters, with a float result.
	/// </summary>
	static float n_GetFloatParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
	    float __ret = __this.GetFloatParam (p0);
	    return __ret;
	}
#pragma warning restore 0169
	
	IntPtr id_getFloatParam_Ljava_lang_String_;
	/// <summary>
	/// The F return in the descriptor requires CallFloatMethod. Using a call of another return type
	/// would read the result incorrectly.
	/// </summary>
	public unsafe float GetFloatParam (string? p0)
	{
	    if (id_getFloatParam_Ljava_lang_String_ == IntPtr.Zero)
	        id_getFloatParam_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getFloatParam", "(Ljava/lang/String;)F");
	    IntPtr native_p0 = JNIEnv.NewString (p0);
	    JValue* __args = stackalloc JValue [1];
	    __args [0] = new JValue (native_p0);
	    float __ret = JNIEnv.CallFloatMethod (((global::Java.Lang.Object) this).Handle, id_getFloatParam_Ljava_lang_String_, __args);
	    JNIEnv.DeleteLocalRef (native_p0);
	    return __ret;
	}
	static Delegate? cb_getIntParam_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetIntParam_Ljava_lang_String_Handler ()
	{
	    if (cb_getIntParam_Ljava_lang_String_ == null)
	        cb_getIntParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetIntParam_Ljava_lang_String_);
	    return cb_getIntParam_Ljava_lang_String_;
	}
	/// <summary>
	/// Same forwarding pattern, with an int result.
	/// </summary>
	static int n_GetIntParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
	    int __ret = __this.GetIntParam (p0);
	    return __ret;
	}
#pragma warning restore 0169
	
	IntPtr id_getIntParam_Ljava_lang_String_;
	/// <summary>
	/// Descriptor (Ljava/lang/String;)I, returned through CallIntMethod.
	/// </summary>
	public unsafe int GetIntParam (string? p0)
	{
	    if (id_getIntParam_Ljava_lang_String_ == IntPtr.Zero)
	        id_getIntParam_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getIntParam", "(Ljava/lang/String;)I");
	    IntPtr native_p0 = JNIEnv.NewString (p0);
	    JValue* __args = stackalloc JValue [1];
	    __args [0] = new JValue (native_p0);
	    int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getIntParam_Ljava_lang_String_, __args);
	    JNIEnv.DeleteLocalRef (native_p0);
	    return __ret;
	}
	static Delegate? cb_getStringParam_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetStringParam_Ljava_lang_String_Handler ()
	{
	    if (cb_getStringParam_Ljava_lang_String_ == null)
	        cb_getStringParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetStringParam_Ljava_lang_String_);
	    return cb_getStringParam_Ljava_lang_String_;
	}
	/// <summary>
	/// Unlike the other n_ methods, this one must return an object to Java. NewString creates a
	/// local reference for the managed result, which Java receives as the return value, so it is
	/// not deleted here.
	/// </summary>
	static IntPtr n_GetStringParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
	    IntPtr __ret = JNIEnv.NewString (__this.GetStringParam (p0));
	    return __ret;
	}
#pragma warning restore 0169
	
	IntPtr id_getStringParam_Ljava_lang_String_;
	/// <summary>
	/// One string in, one string out. The result may be null, as the string? return type allows.
	/// </summary>
	public unsafe string? GetStringParam (string? p0)
	{
	    if (id_getStringParam_Ljava_lang_String_ == IntPtr.Zero)
	        id_getStringParam_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getStringParam", "(Ljava/lang/String;)Ljava/lang/String;");
	    IntPtr native_p0 = JNIEnv.NewString (p0);
	    JValue* __args = stackalloc JValue [1];
	    __args [0] = new JValue (native_p0);
	    // CallObjectMethod returns a new local reference to the result. TransferLocalRef lets
	    // GetString release that reference after copying the text, so nothing further has to be
	    // freed except the argument.
	    string? __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getStringParam_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
	    JNIEnv.DeleteLocalRef (native_p0);
	    return __ret;
	}
	static Delegate? cb_lockTrigger;
#pragma warning disable 0169
	static Delegate GetLockTriggerHandler ()
	{
	    if (cb_lockTrigger == null)
	        cb_lockTrigger = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_LockTrigger);
	    return cb_lockTrigger;
	}
	/// <summary>
	/// Forwards a Java call to the managed LockTrigger and returns its int result.
	/// </summary>
	static int n_LockTrigger (IntPtr jnienv, IntPtr native__this)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    int __ret = __this.LockTrigger ();
	    return __ret;
	}
#pragma warning restore 0169
	
	IntPtr id_lockTrigger;
	/// <summary>
	/// Descriptor ()I: no arguments, and the int from Java is returned without interpretation.
	/// </summary>
	public unsafe int LockTrigger ()
	{
	    if (id_lockTrigger == IntPtr.Zero)
	        id_lockTrigger = JNIEnv.GetMethodID (class_ref, "lockTrigger", "()I");
	    int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_lockTrigger);
	    return __ret;
	}
	static Delegate? cb_read;
#pragma warning disable 0169
	static Delegate GetReadHandler ()
	{
	    if (cb_read == null)
	        cb_read = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Read);
	    return cb_read;
	}
	/// <summary>
	/// Forwards a Java call to the managed Read and returns its int result.
	/// </summary>
	static int n_Read (IntPtr jnienv, IntPtr native__this)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    int __ret = __this.Read ();
	    return __ret;
	}
#pragma warning restore 0169
	
	IntPtr id_read;
	public unsafe int Read ()
	{
	    if (id_read == IntPtr.Zero)
	        id_read = JNIEnv.GetMethodID (class_ref, "read", "()I");
	    int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_read);
	    return __ret;
	}
	static Delegate? cb_removeDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_;
#pragma warning disable 0169
	static Delegate GetRemoveDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_Handler ()
	{
	    if (cb_removeDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ == null)
	        cb_removeDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_RemoveDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_);
	    return cb_removeDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_;
	}
	/// <summary>
	/// Mirrors n_AddDataListener: the listener may be null, and both references stay owned by Java.
	/// </summary>
	static int n_RemoveDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener> (native_p0, JniHandleOwnership.DoNotTransfer);
	    int __ret = __this.RemoveDataListener (p0);
	    return __ret;
	}
#pragma warning restore 0169
	
	IntPtr id_removeDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_;
	/// <summary>
	/// Marshals the listener exactly as AddDataListener does: null becomes IntPtr.Zero, and a
	/// non-Java.Lang.Object implementation fails the cast. No local reference is created.
	/// </summary>
	public unsafe int RemoveDataListener (global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener? p0)
	{
	    if (id_removeDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ == IntPtr.Zero)
	        id_removeDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ = JNIEnv.GetMethodID (class_ref, "removeDataListener", "(Lcom/keyence/autoid/sdk/scan/IScanManagerServiceDataListener;)I");
	    JValue* __args = stackalloc JValue [1];
	    __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
	    int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_removeDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_, __args);
	    return __ret;
	}
	static Delegate? cb_setBooleanParam_Ljava_lang_String_Z;
#pragma warning disable 0169
	static Delegate GetSetBooleanParam_Ljava_lang_String_ZHandler ()
	{
	    if (cb_setBooleanParam_Ljava_lang_String_Z == null)
	        cb_setBooleanParam_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_I) n_SetBooleanParam_Ljava_lang_String_Z);
	    return cb_setBooleanParam_Ljava_lang_String_Z;
	}
	/// <summary>
	/// The boolean arrives as a plain value; only the key string needs conversion.
	/// </summary>
	static int n_SetBooleanParam_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
	    int __ret = __this.SetBooleanParam (p0, p1);
	    return __ret;
	}
#pragma warning restore 0169
	
	IntPtr id_setBooleanParam_Ljava_lang_String_Z;
	/// <summary>
	/// Descriptor (Ljava/lang/String;Z)I: a string and a boolean in, an int out. The key's local
	/// reference is released after the call.
	/// </summary>
	public unsafe int SetBooleanParam (string? p0, bool p1)
	{
	    if (id_setBooleanParam_Ljava_lang_String_Z == IntPtr.Zero)
	        id_setBooleanParam_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "setBooleanParam", "(Ljava/lang/String;Z)I");
	    IntPtr native_p0 = JNIEnv.NewString (p0);
	    JValue* __args = stackalloc JValue [2];
	    __args [0] = new JValue (native_p0);
	    __args [1] = new JValue (p1);
	    int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_setBooleanParam_Ljava_lang_String_Z, __args);
	    JNIEnv.DeleteLocalRef (native_p0);
	    return __ret;
	}
	static Delegate? cb_setFloatParam_Ljava_lang_String_F;
#pragma warning disable 0169
	static Delegate GetSetFloatParam_Ljava_lang_String_FHandler ()
	{
	    if (cb_setFloatParam_Ljava_lang_String_F == null)
	        cb_setFloatParam_Ljava_lang_String_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_I) n_SetFloatParam_Ljava_lang_String_F);
	    return cb_setFloatParam_Ljava_lang_String_F;
	}
	/// <summary>
	/// Forwards a string key and a float value to the managed SetFloatParam and returns its int
	/// result.
	/// </summary>
	static int n_SetFloatParam_Ljava_lang_String_F (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
	    int __ret = __this.SetFloatParam (p0, p1);
	    return __ret;
	}
#pragma warning restore 0169
	
	IntPtr id_setFloatParam_Ljava_lang_String_F;
	/// <summary>
	/// Descriptor (Ljava/lang/String;F)I. Slot 1 holds the float itself, not a reference.
	/// </summary>
	public unsafe int SetFloatParam (string? p0, float p1)
	{
	    if (id_setFloatParam_Ljava_lang_String_F == IntPtr.Zero)
	        id_setFloatParam_Ljava_lang_String_F = JNIEnv.GetMethodID (class_ref, "setFloatParam", "(Ljava/lang/String;F)I");
	    IntPtr native_p0 = JNIEnv.NewString (p0);
	    JValue* __args = stackalloc JValue [2];
	    __args [0] = new JValue (native_p0);
	    __args [1] = new JValue (p1);
	    int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_setFloatParam_Ljava_lang_String_F, __args);
	    JNIEnv.DeleteLocalRef (native_p0);
	    return __ret;
	}
	static Delegate? cb_setIntParam_Ljava_lang_String_I;
#pragma warning disable 0169
	static Delegate GetSetIntParam_Ljava_lang_String_IHandler ()
	{
	    if (cb_setIntParam_Ljava_lang_String_I == null)
	        cb_setIntParam_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_SetIntParam_Ljava_lang_String_I);
	    return cb_setIntParam_Ljava_lang_String_I;
	}
	/// <summary>
	/// Forwards a string key and an int value to the managed SetIntParam and returns its int
	/// result.
	/// </summary>
	static int n_SetIntParam_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
	    int __ret = __this.SetIntParam (p0, p1);
	    return __ret;
	}
#pragma warning restore 0169
	
	IntPtr id_setIntParam_Ljava_lang_String_I;
	/// <summary>
	/// Descriptor (Ljava/lang/String;I)I, both ints taken and returned as plain values.
	/// </summary>
	public unsafe int SetIntParam (string? p0, int p1)
	{
	    if (id_setIntParam_Ljava_lang_String_I == IntPtr.Zero)
	        id_setIntParam_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "setIntParam", "(Ljava/lang/String;I)I");
	    IntPtr native_p0 = JNIEnv.NewString (p0);
	    JValue* __args = stackalloc JValue [2];
	    __args [0] = new JValue (native_p0);
	    __args [1] = new JValue (p1);
	    int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_setIntParam_Ljava_lang_String_I, __args);
	    JNIEnv.DeleteLocalRef (native_p0);
	    return __ret;
	}
	static Delegate? cb_setStringParam_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetStringParam_Ljava_lang_String_Ljava_lang_String_Handler ()
	{
	    if (cb_setStringParam_Ljava_lang_String_Ljava_lang_String_ == null)
	        cb_setStringParam_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_SetStringParam_Ljava_lang_String_Ljava_lang_String_);
	    return cb_setStringParam_Ljava_lang_String_Ljava_lang_String_;
	}
	/// <summary>
	/// Both Java string arguments are copied into managed strings before the call is forwarded.
	/// </summary>
	static int n_SetStringParam_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
	    string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
	    int __ret = __this.SetStringParam (p0, p1);
	    return __ret;
	}
#pragma warning restore 0169
	
	IntPtr id_setStringParam_Ljava_lang_String_Ljava_lang_String_;
	/// <summary>
	/// Both local string references are deleted after the int call returns, in creation order.
	/// </summary>
	public unsafe int SetStringParam (string? p0, string? p1)
	{
	    if (id_setStringParam_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
	        id_setStringParam_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setStringParam", "(Ljava/lang/String;Ljava/lang/String;)I");
	    IntPtr native_p0 = JNIEnv.NewString (p0);
	    IntPtr native_p1 = JNIEnv.NewString (p1);
	    JValue* __args = stackalloc JValue [2];
	    __args [0] = new JValue (native_p0);
	    __args [1] = new JValue (native_p1);
	    int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_setStringParam_Ljava_lang_String_Ljava_lang_String_, __args);
	    JNIEnv.DeleteLocalRef (native_p0);
	    JNIEnv.DeleteLocalRef (native_p1);
	    return __ret;
	}
	static Delegate? cb_unlockTrigger;
#pragma warning disable 0169
	static Delegate GetUnlockTriggerHandler ()
	{
	    if (cb_unlockTrigger == null)
	        cb_unlockTrigger = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_UnlockTrigger);
	    return cb_unlockTrigger;
	}
	/// <summary>
	/// Forwards a Java call to the managed UnlockTrigger and returns its int result.
	/// </summary>
	static int n_UnlockTrigger (IntPtr jnienv, IntPtr native__this)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    int __ret = __this.UnlockTrigger ();
	    return __ret;
	}
#pragma warning restore 0169
	
	IntPtr id_unlockTrigger;
	/// <summary>
	/// Descriptor ()I, with the same shape as LockTrigger.
	/// </summary>
	public unsafe int UnlockTrigger ()
	{
	    if (id_unlockTrigger == IntPtr.Zero)
	        id_unlockTrigger = JNIEnv.GetMethodID (class_ref, "unlockTrigger", "()I");
	    int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_unlockTrigger);
	    return __ret;
	}
	static Delegate? cb_asBinder;
#pragma warning disable 0169
	static Delegate GetAsBinderHandler ()
	{
	    if (cb_asBinder == null)
	        cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
	    return cb_asBinder;
	}
	/// <summary>
	/// ToLocalJniHandle turns the managed IBinder into a local reference handle, so Java receives a
	/// reference it can use as the return value.
	/// </summary>
	static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
	{
	    global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService __this = global::Java.Lang.Object.GetObject <global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	    return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
	}
#pragma warning restore 0169
	
	IntPtr id_asBinder;
	/// <summary>
	/// The descriptor returns android.os.IBinder. TransferLocalRef hands the returned local
	/// reference to the wrapper that GetObject produces, so it is not deleted separately.
	/// </summary>
	public unsafe global::Android.OS.IBinder? AsBinder ()
	{
	    if (id_asBinder == IntPtr.Zero)
	        id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
	    return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
	}
	
    }
}
