/*
 * Exposes a batch of Java scanner-decoder setter methods to C# and routes Java-side calls back
 * into C# overrides. Each public method packs its arguments into JNI values and invokes the Java
 * method named by an id string made of the Java name plus its JNI signature. Each connector
 * ("Get…Handler") lazily builds and caches one delegate in a static field. The runtime binds that
 * delegate to a static "n_" callback, which looks up the managed peer for the Java object and
 * calls the same virtual C# method, so a subclass override sees calls made from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Sdk {
  public partial class ScanManager {
    /// <summary>
    /// Register ties this C# method to the Java method "aDecodeSetBeepSuccessFile" with signature
    /// "(Ljava/lang/String;)V", meaning one java.lang.String argument and a void return; the third
    /// argument names the connector the runtime looks up if a managed subclass overrides this
    /// method.
    /// </summary>
    [global::Android.Runtime.Register ("aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler")]
    public virtual unsafe void ADecodeSetBeepSuccessFile (string p0)
    {
      // The id is the Java name, a dot, then the JNI signature, and it must match the Java
      // declaration exactly or the method lookup fails at call time.
      const string __id = "aDecodeSetBeepSuccessFile.(Ljava/lang/String;)V";
      // The managed string becomes a new Java string held by a JNI local reference, which this
      // method now owns and must release.
      IntPtr native_p0 = JNIEnv.NewString (p0);
      try {
        // The argument block lives on the stack, so no heap allocation happens per call; its
        // length, one here, must equal the number of parameters in the signature.
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (native_p0);
        // The call goes through the class's peer member table, which resolves the id to a Java
        // method and invokes it on this object's Java instance; a thrown Java exception surfaces
        // here as a managed exception.
        _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
      } finally {
        // Deleting the local reference in finally frees it even when the Java call throws, so
        // repeated calls in a long-running loop don't fill the local reference table.
        JNIEnv.DeleteLocalRef (native_p0);
      }
    }

    /// <summary>
    /// The connector named in the Register attribute of ADecodeSetBidirectionalMode; the runtime
    /// calls it to get the delegate to register as the native implementation of the Java method for
    /// a managed subclass.
    /// </summary>
    static Delegate GetADecodeSetBidirectionalMode_IHandler ()
    {
      // The delegate is built on the first request and stored, so later requests return the same
      // instance; keeping it in a static field also keeps it reachable for as long as native code
      // may call it.
      if (cb_aDecodeSetBidirectionalMode_I == null)
        cb_aDecodeSetBidirectionalMode_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_ADecodeSetBidirectionalMode_I));
      return cb_aDecodeSetBidirectionalMode_I;
    }

    /// <summary>
    /// Entry point from Java: jnienv is the calling thread's JNI environment, native__this the Java
    /// object receiving the call, and p0 the Java int passed through unchanged.
    /// </summary>
    static void n_ADecodeSetBidirectionalMode_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      // DoNotTransfer leaves the incoming reference with the JNI frame that owns it; the lookup
      // returns the managed peer already bound to that Java object, or makes one.
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // The call is virtual, so a managed subclass override runs; if it calls base, the wrapper
      // below goes back to the Java implementation.
      __this.ADecodeSetBidirectionalMode (p0);
    }

    /// <summary>
    /// Same pattern with signature "(I)V": one Java int argument and a void return, so the
    /// connector above builds a delegate of the int-taking callback type.
    /// </summary>
    [global::Android.Runtime.Register ("aDecodeSetBidirectionalMode", "(I)V", "GetADecodeSetBidirectionalMode_IHandler")]
    public virtual unsafe void ADecodeSetBidirectionalMode (int p0)
    {
      // For "aDecodeSetBidirectionalMode.(I)V" the part before the dot is the Java name and "(I)V"
      // the signature that selects the overload.
      const string __id = "aDecodeSetBidirectionalMode.(I)V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      // An int goes into the argument slot by value, so unlike the string setters there is no
      // reference to create or delete afterwards.
      __args [0] = new JniArgumentValue (p0);
      // The peer member table decides how to dispatch; when this is a managed subclass it calls
      // the Java implementation directly rather than looping back through the callback.
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }

    /// <summary>
    /// The connector for ADecodeSetCenterWindowEnable; the delegate type it constructs must have
    /// the same parameter list as the callback it wraps (two IntPtrs and an int) or delegate
    /// creation fails.
    /// </summary>
    static Delegate GetADecodeSetCenterWindowEnable_IHandler ()
    {
      if (cb_aDecodeSetCenterWindowEnable_I == null)
        cb_aDecodeSetCenterWindowEnable_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_ADecodeSetCenterWindowEnable_I));
      return cb_aDecodeSetCenterWindowEnable_I;
    }

    /// <summary>
    /// Runs only when Java invokes aDecodeSetCenterWindowEnable on an object whose managed peer is
    /// bound to this class or a subclass.
    /// </summary>
    static void n_ADecodeSetCenterWindowEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetCenterWindowEnable (p0);
    }

    /// <summary>
    /// The int argument crosses unchanged; any range check on its value happens on the Java side,
    /// not here.
    /// </summary>
    [global::Android.Runtime.Register ("aDecodeSetCenterWindowEnable", "(I)V", "GetADecodeSetCenterWindowEnable_IHandler")]
    public virtual unsafe void ADecodeSetCenterWindowEnable (int p0)
    {
      const string __id = "aDecodeSetCenterWindowEnable.(I)V";
      // One parameter in "(I)V" means one slot; index 0 holds p0.
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (p0);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }

    /// <summary>
    /// The connector for ADecodeSetCenterWindowTolerance, with the same lazy build-once caching as
    /// the other connectors.
    /// </summary>
    static Delegate GetADecodeSetCenterWindowTolerance_IHandler ()
    {
      if (cb_aDecodeSetCenterWindowTolerance_I == null)
        cb_aDecodeSetCenterWindowTolerance_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_ADecodeSetCenterWindowTolerance_I));
      return cb_aDecodeSetCenterWindowTolerance_I;
    }

    /// <summary>
    /// Forwards a Java call to the virtual C# method with the int untouched.
    /// </summary>
    static void n_ADecodeSetCenterWindowTolerance_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetCenterWindowTolerance (p0);
    }

    [global::Android.Runtime.Register ("aDecodeSetCenterWindowTolerance", "(I)V", "GetADecodeSetCenterWindowTolerance_IHandler")]
    public virtual unsafe void ADecodeSetCenterWindowTolerance (int p0)
    {
      // "aDecodeSetCenterWindowTolerance.(I)V" splits into the Java name and "(I)V", one int in
      // and nothing returned.
      const string __id = "aDecodeSetCenterWindowTolerance.(I)V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (p0);
      // Nothing is returned; a Java exception thrown by the setter propagates to the C# caller.
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }

    /// <summary>
    /// The connector for ADecodeSetCharset uses the delegate type whose third parameter is an
    /// IntPtr, matching a Java object reference in the callback.
    /// </summary>
    static Delegate GetADecodeSetCharset_Ljava_lang_String_Handler ()
    {
      if (cb_aDecodeSetCharset_Ljava_lang_String_ == null)
        cb_aDecodeSetCharset_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_ADecodeSetCharset_Ljava_lang_String_));
      return cb_aDecodeSetCharset_Ljava_lang_String_;
    }

    /// <summary>
    /// native_p0 is a JNI reference to a java.lang.String, not a .NET string, so it must be
    /// converted before the C# method sees it.
    /// </summary>
    static void n_ADecodeSetCharset_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // The Java string's characters are copied into a new .NET string; DoNotTransfer leaves the
      // reference to be released by the JNI frame, so this callback deletes nothing.
      var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetCharset (p0);
    }

    /// <summary>
    /// Same shape as ADecodeSetBeepSuccessFile: one java.lang.String argument, void return.
    /// </summary>
    [global::Android.Runtime.Register ("aDecodeSetCharset", "(Ljava/lang/String;)V", "GetADecodeSetCharset_Ljava_lang_String_Handler")]
    public virtual unsafe void ADecodeSetCharset (string p0)
    {
      const string __id = "aDecodeSetCharset.(Ljava/lang/String;)V";
      // Creating the Java string happens before the try, so the finally deletes only a reference
      // that actually exists.
      IntPtr native_p0 = JNIEnv.NewString (p0);
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (native_p0);
        // The Java method sees a Java string with the same characters as p0.
        _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
      } finally {
        // Releases the local reference from the NewString call above, on both the normal and the
        // exception path.
        JNIEnv.DeleteLocalRef (native_p0);
      }
    }

    /// <summary>
    /// The connector carries the obsolete marker because it builds a delegate to an obsolete
    /// callback; in C# a member marked obsolete may use another obsolete member without producing a
    /// warning.
    /// </summary>
    [global::System.Obsolete]
    static Delegate GetADecodeSetClockMode24Mhz_IHandler ()
    {
      if (cb_aDecodeSetClockMode24Mhz_I == null)
        cb_aDecodeSetClockMode24Mhz_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_ADecodeSetClockMode24Mhz_I));
      return cb_aDecodeSetClockMode24Mhz_I;
    }

    /// <summary>
    /// Obsolete for the same reason as the connector, since it calls the deprecated public method.
    /// </summary>
    [global::System.Obsolete]
    static void n_ADecodeSetClockMode24Mhz_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetClockMode24Mhz (p0);
    }

    /// <summary>
    /// The "deprecated" message shows as a compiler warning wherever C# code calls this method; the
    /// Java binding itself is unchanged.
    /// </summary>
    [global::System.ObsoleteAttribute ("deprecated"), global::Android.Runtime.Register ("aDecodeSetClockMode24Mhz", "(I)V", "GetADecodeSetClockMode24Mhz_IHandler")]
    public virtual unsafe void ADecodeSetClockMode24Mhz (int p0)
    {
      const string __id = "aDecodeSetClockMode24Mhz.(I)V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (p0);
      // A deprecated method still makes a real Java call; the marker only affects the C# compiler.
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }

    /// <summary>
    /// The connector for ADecodeSetDecodeDelay, built on first request and reused after that.
    /// </summary>
    static Delegate GetADecodeSetDecodeDelay_IHandler ()
    {
      if (cb_aDecodeSetDecodeDelay_I == null)
        cb_aDecodeSetDecodeDelay_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_ADecodeSetDecodeDelay_I));
      return cb_aDecodeSetDecodeDelay_I;
    }

    /// <summary>
    /// Forwards the Java int to the virtual method; how the value is read is left to the Java side.
    /// </summary>
    static void n_ADecodeSetDecodeDelay_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetDecodeDelay (p0);
    }

    [global::Android.Runtime.Register ("aDecodeSetDecodeDelay", "(I)V", "GetADecodeSetDecodeDelay_IHandler")]
    public virtual unsafe void ADecodeSetDecodeDelay (int p0)
    {
      // "(I)V" means one int argument and a void return.
      const string __id = "aDecodeSetDecodeDelay.(I)V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (p0);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }

    /// <summary>
    /// The connector for ADecodeSetDecodeEnable; ADecodeSetDecodeEnableEx below is a separate Java
    /// method with its own connector and cache field.
    /// </summary>
    static Delegate GetADecodeSetDecodeEnable_IHandler ()
    {
      if (cb_aDecodeSetDecodeEnable_I == null)
        cb_aDecodeSetDecodeEnable_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_ADecodeSetDecodeEnable_I));
      return cb_aDecodeSetDecodeEnable_I;
    }

    static void n_ADecodeSetDecodeEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetDecodeEnable (p0);
    }

    /// <summary>
    /// Takes one int; the two-argument form below is a distinct Java method, not an overload picked
    /// by this id.
    /// </summary>
    [global::Android.Runtime.Register ("aDecodeSetDecodeEnable", "(I)V", "GetADecodeSetDecodeEnable_IHandler")]
    public virtual unsafe void ADecodeSetDecodeEnable (int p0)
    {
      const string __id = "aDecodeSetDecodeEnable.(I)V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (p0);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }

    /// <summary>
    /// This connector builds the delegate type with two int parameters after the two IntPtrs,
    /// matching the two-int callback below.
    /// </summary>
    static Delegate GetADecodeSetDecodeEnableEx_IIHandler ()
    {
      if (cb_aDecodeSetDecodeEnableEx_II == null)
        cb_aDecodeSetDecodeEnableEx_II = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPII_V (n_ADecodeSetDecodeEnableEx_II));
      return cb_aDecodeSetDecodeEnableEx_II;
    }

    /// <summary>
    /// p0 and p1 arrive in the order declared by "(II)V" and pass on in that order.
    /// </summary>
    static void n_ADecodeSetDecodeEnableEx_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetDecodeEnableEx (p0, p1);
    }

    [global::Android.Runtime.Register ("aDecodeSetDecodeEnableEx", "(II)V", "GetADecodeSetDecodeEnableEx_IIHandler")]
    public virtual unsafe void ADecodeSetDecodeEnableEx (int p0, int p1)
    {
      // In "aDecodeSetDecodeEnableEx.(II)V" the two I's are two Java ints, which is why two
      // argument slots are allocated below.
      const string __id = "aDecodeSetDecodeEnableEx.(II)V";
      // Two parameters need two slots; a smaller block would be read past its end by the call
      // below.
      JniArgumentValue* __args = stackalloc JniArgumentValue [2];
      __args [0] = new JniArgumentValue (p0);
      // Slot order follows the signature: index 0 is p0 and index 1 is p1, so swapping these lines
      // swaps the Java arguments.
      __args [1] = new JniArgumentValue (p1);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }

    /// <summary>
    /// The connector for ADecodeSetDecodeMode, following the same single-int pattern.
    /// </summary>
    static Delegate GetADecodeSetDecodeMode_IHandler ()
    {
      if (cb_aDecodeSetDecodeMode_I == null)
        cb_aDecodeSetDecodeMode_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_ADecodeSetDecodeMode_I));
      return cb_aDecodeSetDecodeMode_I;
    }

    static void n_ADecodeSetDecodeMode_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetDecodeMode (p0);
    }

    /// <summary>
    /// One int argument and a void return, as "(I)V" states.
    /// </summary>
    [global::Android.Runtime.Register ("aDecodeSetDecodeMode", "(I)V", "GetADecodeSetDecodeMode_IHandler")]
    public virtual unsafe void ADecodeSetDecodeMode (int p0)
    {
      const string __id = "aDecodeSetDecodeMode.(I)V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (p0);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }

    /// <summary>
    /// The delegate type here has only the two IntPtr parameters because the Java method takes no
    /// arguments.
    /// </summary>
    static Delegate GetADecodeSetDefaultAllHandler ()
    {
      if (cb_aDecodeSetDefaultAll == null)
        cb_aDecodeSetDefaultAll = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_V (n_ADecodeSetDefaultAll));
      return cb_aDecodeSetDefaultAll;
    }

    /// <summary>
    /// With no arguments, the callback only finds the managed peer and calls the method.
    /// </summary>
    static void n_ADecodeSetDefaultAll (IntPtr jnienv, IntPtr native__this)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetDefaultAll ();
    }

    /// <summary>
    /// "()V" is an empty parameter list with a void return.
    /// </summary>
    [global::Android.Runtime.Register ("aDecodeSetDefaultAll", "()V", "GetADecodeSetDefaultAllHandler")]
    public virtual unsafe void ADecodeSetDefaultAll ()
    {
      const string __id = "aDecodeSetDefaultAll.()V";
      // With no parameters there is no argument block, so null is passed instead of a stack
      // buffer.
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
    }

    /// <summary>
    /// Obsolete like the deprecated method its delegate leads to, so building it raises no warning.
    /// </summary>
    [global::System.Obsolete]
    static Delegate GetADecodeSetDefaultEnable_IHandler ()
    {
      if (cb_aDecodeSetDefaultEnable_I == null)
        cb_aDecodeSetDefaultEnable_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_ADecodeSetDefaultEnable_I));
      return cb_aDecodeSetDefaultEnable_I;
    }

    [global::System.Obsolete]
    static void n_ADecodeSetDefaultEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetDefaultEnable (p0);
    }

    /// <summary>
    /// Marked deprecated; C# callers get an obsolete warning, but the call still goes to Java.
    /// </summary>
    [global::System.ObsoleteAttribute ("deprecated"), global::Android.Runtime.Register ("aDecodeSetDefaultEnable", "(I)V", "GetADecodeSetDefaultEnable_IHandler")]
    public virtual unsafe void ADecodeSetDefaultEnable (int p0)
    {
      const string __id = "aDecodeSetDefaultEnable.(I)V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (p0);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }

    /// <summary>
    /// The connector for ADecodeSetExposureSettings; the Java object argument travels through the
    /// callback as an IntPtr.
    /// </summary>
    static Delegate GetADecodeSetExposureSettings_Ldevice_common_ExposureSettings_Handler ()
    {
      if (cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ == null)
        cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_ADecodeSetExposureSettings_Ldevice_common_ExposureSettings_));
      return cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_;
    }

    static void n_ADecodeSetExposureSettings_Ldevice_common_ExposureSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // The reference to a Java ExposureSettings object is turned into its managed wrapper,
      // reusing an existing peer when one is already bound.
      var p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ExposureSettings> (native_p0, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetExposureSettings (p0);
    }

    /// <summary>
    /// "(Ldevice/common/ExposureSettings;)V" is one object parameter of the Java class
    /// device.common.ExposureSettings and a void return.
    /// </summary>
    [global::Android.Runtime.Register ("aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeSetExposureSettings_Ldevice_common_ExposureSettings_Handler")]
    public virtual unsafe void ADecodeSetExposureSettings (global::Device.Common.ExposureSettings p0)
    {
      const string __id = "aDecodeSetExposureSettings.(Ldevice/common/ExposureSettings;)V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      // A null argument is sent as IntPtr.Zero, which Java receives as null; otherwise the
      // wrapper's existing handle is passed, so nothing new is created and nothing needs deleting
      // afterwards.
      __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
      // Keeps p0 reachable until the Java call has returned, so the garbage collector cannot
      // finalize the wrapper and release its handle while Java is still using it.
      global::System.GC.KeepAlive (p0);
    }

    /// <summary>
    /// The connector for ADecodeSetGroupSeparator, with the same single-int callback type.
    /// </summary>
    static Delegate GetADecodeSetGroupSeparator_IHandler ()
    {
      if (cb_aDecodeSetGroupSeparator_I == null)
        cb_aDecodeSetGroupSeparator_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_ADecodeSetGroupSeparator_I));
      return cb_aDecodeSetGroupSeparator_I;
    }

    /// <summary>
    /// Called from Java with the separator as a plain int.
    /// </summary>
    static void n_ADecodeSetGroupSeparator_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetGroupSeparator (p0);
    }

    [global::Android.Runtime.Register ("aDecodeSetGroupSeparator", "(I)V", "GetADecodeSetGroupSeparator_IHandler")]
    public virtual unsafe void ADecodeSetGroupSeparator (int p0)
    {
      // The separator is an int here, unlike ADecodeSetMultiScanSeparator, which takes a Java
      // char.
      const string __id = "aDecodeSetGroupSeparator.(I)V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (p0);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }

    /// <summary>
    /// Obsolete to match the deprecated ADecodeSetIllumLevel its delegate leads to.
    /// </summary>
    [global::System.Obsolete]
    static Delegate GetADecodeSetIllumLevel_IHandler ()
    {
      if (cb_aDecodeSetIllumLevel_I == null)
        cb_aDecodeSetIllumLevel_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_ADecodeSetIllumLevel_I));
      return cb_aDecodeSetIllumLevel_I;
    }

    [global::System.Obsolete]
    static void n_ADecodeSetIllumLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetIllumLevel (p0);
    }

    /// <summary>
    /// Deprecated; it still calls through to Java with the int unchanged.
    /// </summary>
    [global::System.ObsoleteAttribute ("deprecated"), global::Android.Runtime.Register ("aDecodeSetIllumLevel", "(I)V", "GetADecodeSetIllumLevel_IHandler")]
    public virtual unsafe void ADecodeSetIllumLevel (int p0)
    {
      const string __id = "aDecodeSetIllumLevel.(I)V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (p0);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }

    /// <summary>
    /// The connector for ADecodeSetIllumOn, cached after the first build.
    /// </summary>
    static Delegate GetADecodeSetIllumOn_IHandler ()
    {
      if (cb_aDecodeSetIllumOn_I == null)
        cb_aDecodeSetIllumOn_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_ADecodeSetIllumOn_I));
      return cb_aDecodeSetIllumOn_I;
    }

    static void n_ADecodeSetIllumOn_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetIllumOn (p0);
    }

    /// <summary>
    /// One int in, void return; the meaning of each value is defined on the Java side.
    /// </summary>
    [global::Android.Runtime.Register ("aDecodeSetIllumOn", "(I)V", "GetADecodeSetIllumOn_IHandler")]
    public virtual unsafe void ADecodeSetIllumOn (int p0)
    {
      const string __id = "aDecodeSetIllumOn.(I)V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (p0);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }

    /// <summary>
    /// The connector for ADecodeSetImagerPower, following the same pattern.
    /// </summary>
    static Delegate GetADecodeSetImagerPower_IHandler ()
    {
      if (cb_aDecodeSetImagerPower_I == null)
        cb_aDecodeSetImagerPower_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_ADecodeSetImagerPower_I));
      return cb_aDecodeSetImagerPower_I;
    }

    static void n_ADecodeSetImagerPower_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetImagerPower (p0);
    }

    /// <summary>
    /// Sends one int to the Java setter; nothing is checked or transformed on this side.
    /// </summary>
    [global::Android.Runtime.Register ("aDecodeSetImagerPower", "(I)V", "GetADecodeSetImagerPower_IHandler")]
    public virtual unsafe void ADecodeSetImagerPower (int p0)
    {
      const string __id = "aDecodeSetImagerPower.(I)V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (p0);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }

    /// <summary>
    /// The connector for ADecodeSetIntercharacterGapSize.
    /// </summary>
    static Delegate GetADecodeSetIntercharacterGapSize_IHandler ()
    {
      if (cb_aDecodeSetIntercharacterGapSize_I == null)
        cb_aDecodeSetIntercharacterGapSize_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_ADecodeSetIntercharacterGapSize_I));
      return cb_aDecodeSetIntercharacterGapSize_I;
    }

    static void n_ADecodeSetIntercharacterGapSize_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetIntercharacterGapSize (p0);
    }

    /// <summary>
    /// The size is passed as a raw int with no range check here.
    /// </summary>
    [global::Android.Runtime.Register ("aDecodeSetIntercharacterGapSize", "(I)V", "GetADecodeSetIntercharacterGapSize_IHandler")]
    public virtual unsafe void ADecodeSetIntercharacterGapSize (int p0)
    {
      const string __id = "aDecodeSetIntercharacterGapSize.(I)V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (p0);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }

    /// <summary>
    /// The connector for ADecodeSetInverse1DMode; the "1D" stays in both the Java and C# names.
    /// </summary>
    static Delegate GetADecodeSetInverse1DMode_IHandler ()
    {
      if (cb_aDecodeSetInverse1DMode_I == null)
        cb_aDecodeSetInverse1DMode_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_ADecodeSetInverse1DMode_I));
      return cb_aDecodeSetInverse1DMode_I;
    }

    static void n_ADecodeSetInverse1DMode_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetInverse1DMode (p0);
    }

    /// <summary>
    /// One int argument, as "(I)V" states.
    /// </summary>
    [global::Android.Runtime.Register ("aDecodeSetInverse1DMode", "(I)V", "GetADecodeSetInverse1DMode_IHandler")]
    public virtual unsafe void ADecodeSetInverse1DMode (int p0)
    {
      const string __id = "aDecodeSetInverse1DMode.(I)V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (p0);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }

    /// <summary>
    /// The connector for ADecodeSetLaserFocusEnable.
    /// </summary>
    static Delegate GetADecodeSetLaserFocusEnable_IHandler ()
    {
      if (cb_aDecodeSetLaserFocusEnable_I == null)
        cb_aDecodeSetLaserFocusEnable_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_ADecodeSetLaserFocusEnable_I));
      return cb_aDecodeSetLaserFocusEnable_I;
    }

    static void n_ADecodeSetLaserFocusEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetLaserFocusEnable (p0);
    }

    /// <summary>
    /// Passes the int straight to Java; any mapping of enable values happens there.
    /// </summary>
    [global::Android.Runtime.Register ("aDecodeSetLaserFocusEnable", "(I)V", "GetADecodeSetLaserFocusEnable_IHandler")]
    public virtual unsafe void ADecodeSetLaserFocusEnable (int p0)
    {
      const string __id = "aDecodeSetLaserFocusEnable.(I)V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (p0);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }

    /// <summary>
    /// The connector for ADecodeSetLedEnable.
    /// </summary>
    static Delegate GetADecodeSetLedEnable_IHandler ()
    {
      if (cb_aDecodeSetLedEnable_I == null)
        cb_aDecodeSetLedEnable_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_ADecodeSetLedEnable_I));
      return cb_aDecodeSetLedEnable_I;
    }

    static void n_ADecodeSetLedEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetLedEnable (p0);
    }

    /// <summary>
    /// Same single-int setter shape as the other enable methods.
    /// </summary>
    [global::Android.Runtime.Register ("aDecodeSetLedEnable", "(I)V", "GetADecodeSetLedEnable_IHandler")]
    public virtual unsafe void ADecodeSetLedEnable (int p0)
    {
      const string __id = "aDecodeSetLedEnable.(I)V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (p0);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }

    /// <summary>
    /// The connector for ADecodeSetLinearSecurityLevel.
    /// </summary>
    static Delegate GetADecodeSetLinearSecurityLevel_IHandler ()
    {
      if (cb_aDecodeSetLinearSecurityLevel_I == null)
        cb_aDecodeSetLinearSecurityLevel_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_ADecodeSetLinearSecurityLevel_I));
      return cb_aDecodeSetLinearSecurityLevel_I;
    }

    static void n_ADecodeSetLinearSecurityLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetLinearSecurityLevel (p0);
    }

    /// <summary>
    /// The level crosses as a plain Java int; C# enforces no range.
    /// </summary>
    [global::Android.Runtime.Register ("aDecodeSetLinearSecurityLevel", "(I)V", "GetADecodeSetLinearSecurityLevel_IHandler")]
    public virtual unsafe void ADecodeSetLinearSecurityLevel (int p0)
    {
      const string __id = "aDecodeSetLinearSecurityLevel.(I)V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (p0);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }

    /// <summary>
    /// The connector for ADecodeSetMultiScanNumber.
    /// </summary>
    static Delegate GetADecodeSetMultiScanNumber_IHandler ()
    {
      if (cb_aDecodeSetMultiScanNumber_I == null)
        cb_aDecodeSetMultiScanNumber_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_ADecodeSetMultiScanNumber_I));
      return cb_aDecodeSetMultiScanNumber_I;
    }

    static void n_ADecodeSetMultiScanNumber_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetMultiScanNumber (p0);
    }

    /// <summary>
    /// One int argument; how a zero or negative count is handled is decided in Java.
    /// </summary>
    [global::Android.Runtime.Register ("aDecodeSetMultiScanNumber", "(I)V", "GetADecodeSetMultiScanNumber_IHandler")]
    public virtual unsafe void ADecodeSetMultiScanNumber (int p0)
    {
      const string __id = "aDecodeSetMultiScanNumber.(I)V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (p0);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }

    /// <summary>
    /// This connector builds the delegate type whose third parameter is a char, matching the
    /// callback below.
    /// </summary>
    static Delegate GetADecodeSetMultiScanSeparator_CHandler ()
    {
      if (cb_aDecodeSetMultiScanSeparator_C == null)
        cb_aDecodeSetMultiScanSeparator_C = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPC_V (n_ADecodeSetMultiScanSeparator_C));
      return cb_aDecodeSetMultiScanSeparator_C;
    }

    /// <summary>
    /// A Java char is a 16-bit UTF-16 code unit, the same size as a C# char, so p0 arrives without
    /// conversion.
    /// </summary>
    static void n_ADecodeSetMultiScanSeparator_C (IntPtr jnienv, IntPtr native__this, char p0)
    {
      var __this = global::Java.Lang.Object.GetObject<ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.ADecodeSetMultiScanSeparator (p0);
    }

    /// <summary>
    /// "(C)V" is one Java char argument and a void return; a C# char fits it exactly, so a
    /// character outside the Basic Multilingual Plane cannot be passed as one value.
    /// </summary>
    [global::Android.Runtime.Register ("aDecodeSetMultiScanSeparator", "(C)V", "GetADecodeSetMultiScanSeparator_CHandler")]
    public virtual unsafe void ADecodeSetMultiScanSeparator (char p0)
    {
      const string __id = "aDecodeSetMultiScanSeparator.(C)V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      // The char overload of the argument value is used, so the slot holds a JNI char rather than
      // a widened int, as "(C)V" requires.
      __args [0] = new JniArgumentValue (p0);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    }
  }
}
