/*
 * Exposes a Java class to managed code through JNI. Most of its instance methods take one
 * parameter object and return a boolean computed on the Java side, one void method hands the Java
 * object a service, and one static method turns a Class and an int into an enum-typed object. Each
 * public method packs its argument's JNI handle into a stack-allocated argument array and invokes
 * the Java method by a name-plus-signature id through the shared static _members table. It then
 * keeps the argument alive until the call has returned. For every virtual method a cached delegate
 * and a static n_ callback let Java reach an override in a managed subclass: Java calls the
 * callback, which resolves the managed peers and dispatches virtually. All members depend on the
 * single _members instance, which resolves the Java class and caches its method IDs.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Keyence.Autoid.Sdk.Scan;
using Com.Keyence.Autoid.Sdk.Scan.Scanparams;
using Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams;
using Java.Lang;

namespace Com.Keyence.Autoid.Sdk.Scan.Util
{
    /// <summary>
    /// The Register attribute binds this managed type to the named Java class; DoNotGenerateAcw =
    /// true means no Java wrapper class is produced for this type, because the Java class is
    /// expected to exist already on the device or in the bound library.
    /// </summary>
    [global::Android.Runtime.Register("com/keyence/autoid/sdk/scan/util/ScanManagerGetUtil", DoNotGenerateAcw = true)]
    public class ScanManagerGetUtil : global::Java.Lang.Object
    {
        /// <summary>
        /// Raw JNI class handle taken from the shared _members table; the new modifier hides the
        /// base class member of the same name so callers of this type get this class's handle.
        /// </summary>
        internal static new global::System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returning this class's _members makes base Java.Lang.Object operations look up fields
        /// and methods on this Java class rather than on java.lang.Object.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// The runtime compares calls against this class handle to decide whether an object is
        /// exactly this Java type or a subclass, which selects a direct call or a virtual call
        /// through JNI.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass; when the instance's runtime type differs from
        /// this, the object is a managed subclass and method calls go through virtual dispatch so
        /// Java-side overrides are honoured.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer tells the
        /// wrapper whether it now owns the passed reference or must leave it to the caller.
        /// </summary>
        protected ScanManagerGetUtil(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Register maps this constructor to the Java no-argument constructor with signature ()V;
        /// the base call starts with no handle so the body below decides whether to create a Java
        /// object.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe ScanManagerGetUtil() : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A handle may already be set when a Java object was created first and this managed
            // instance is being attached to it; returning here avoids creating a second Java
            // object for the same wrapper.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // Passing GetType() lets StartCreateInstance allocate the Java class that matches the
            // actual managed type, so a subclass of this wrapper gets its own Java peer rather
            // than an instance of the base class.
            global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // TransferLocalRef makes the wrapper take ownership of the local reference returned by
            // creation, so it is not leaked and is not freed by anyone else.
            SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            // FinishCreateInstance runs the Java constructor only after SetHandle, so any Java
            // code the constructor triggers can already find this managed peer through the handle.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed callback; it stays null until the runtime first
        /// asks for it and is then reused for the life of the process.
        /// </summary>
        static Delegate cb_getCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_;

        /// <summary>
        /// The runtime finds this getter by the name given as the third argument of the Register
        /// attribute on GetCodeParamsCodabarNw7, and calls it only when registering native methods
        /// for a managed subclass.
        /// </summary>
        static Delegate GetGetCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_Handler()
        {
            // Lazy creation without a lock; JNINativeWrapper.CreateDelegate wraps the callback so
            // managed exceptions thrown inside it are handled by the runtime instead of crossing
            // the JNI boundary unmarshalled.
            if (cb_getCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_ is null)
                cb_getCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_);
            return cb_getCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_;
        }

        /// <summary>
        /// Entry point Java calls for a managed override: jnienv is the JNI environment,
        /// native__this the Java receiver and native_p0 the single argument, all as raw pointers.
        /// </summary>
        static bool n_GetCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer because the JNI caller still owns these local references; the wrapper
            // must not free them when it is collected.
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // If Java passes null, native_p0 is zero and GetObject yields null; the trailing !
            // only suppresses nullable warnings, so an override can still receive null here.
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Calling the public virtual method rather than the Java method is what runs a managed
            // override; the boolean it returns goes back to Java unchanged.
            bool __ret = __this.GetCodeParamsCodabarNw7 (p0);
            return __ret;
        }

        /// <summary>
        /// The JNI signature reads as one object argument of the named Java class and a Z result,
        /// which is a Java boolean marshalled to a managed bool.
        /// </summary>
        [global::Android.Runtime.Register("getCodeParamsCodabarNw7", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7;)Z", "GetGetCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_Handler")]
        public virtual unsafe bool GetCodeParamsCodabarNw7(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7? p0)
        {
            // The id joins the Java method name and its JNI signature with a dot; _members
            // resolves it to a method ID on first use and caches it for later calls.
            const string __id = "getCodeParamsCodabarNw7.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7;)Z";

            // stackalloc keeps the one-element argument array on the stack, so no heap allocation
            // happens per call; this is why the method is marked unsafe.
            var __args = stackalloc JniArgumentValue [1];
            // A null argument becomes IntPtr.Zero, which Java receives as null; what the Java
            // method then does with null is decided on the Java side.
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // InvokeVirtualBooleanMethod uses ThresholdType to choose between a virtual and a
            // non-virtual JNI call, so a managed subclass calling base does not loop back into its
            // own override.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            // KeepAlive after the call keeps p0 reachable until the Java method has returned, so
            // its wrapper cannot be finalized and its handle released while Java still uses it;
            // moving it before the call would remove that guarantee.
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Same caching scheme as the CodabarNw7 callback field, but for the Code128 parameter
        /// type.
        /// </summary>
        static Delegate cb_getCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_;

        /// <summary>
        /// Named in the Register attribute of GetCodeParamsCode128; renaming it without updating
        /// that attribute string breaks registration of managed overrides.
        /// </summary>
        static Delegate GetGetCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_Handler()
        {
            if (cb_getCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_ is null)
                cb_getCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_);
            return cb_getCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_;
        }

        static bool n_GetCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The argument is resolved to the Code128 wrapper type; a null Java argument arrives
            // as a null reference despite the !.
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.GetCodeParamsCode128 (p0);
            return __ret;
        }

        [global::Android.Runtime.Register("getCodeParamsCode128", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code128;)Z", "GetGetCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_Handler")]
        public virtual unsafe bool GetCodeParamsCode128(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128? p0)
        {
            // The signature text in this id must stay identical to the one in the Register
            // attribute, or the method lookup resolves a different method or fails.
            const string __id = "getCodeParamsCode128.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code128;)Z";

            var __args = stackalloc JniArgumentValue [1];
            // The parameter is cast to Java.Lang.Object only to reach its Handle; the Java object
            // itself is not copied.
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            // Keeps the Code128 wrapper reachable until the Java call has returned.
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Callback cache for the Code39 variant; null means no managed subclass has yet needed the
        /// callback registered.
        /// </summary>
        static Delegate cb_getCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_;

        static Delegate GetGetCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_Handler()
        {
            // Each callback field is created at most once per check; later calls return the same
            // delegate so the registered native method keeps a live target.
            if (cb_getCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_ is null)
                cb_getCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_);
            return cb_getCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_;
        }

        /// <summary>
        /// Reached only from Java, for instances whose managed type overrides GetCodeParamsCode39;
        /// the bool result is passed back as a jboolean.
        /// </summary>
        static bool n_GetCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code39> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.GetCodeParamsCode39 (p0);
            return __ret;
        }

        [global::Android.Runtime.Register("getCodeParamsCode39", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code39;)Z", "GetGetCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_Handler")]
        public virtual unsafe bool GetCodeParamsCode39(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code39? p0)
        {
            const string __id = "getCodeParamsCode39.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code39;)Z";

            var __args = stackalloc JniArgumentValue [1];
            // Zero or the argument's handle is the only value placed in the single argument slot.
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Any exception thrown by the Java method is raised in managed code by this
            // invocation, before KeepAlive and return run.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Lazily created delegate for the Code93 callback, shared by every instance of every
        /// subclass.
        /// </summary>
        static Delegate cb_getCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_;

        static Delegate GetGetCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_Handler()
        {
            if (cb_getCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_ is null)
                cb_getCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_);
            return cb_getCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_;
        }

        /// <summary>
        /// The receiver lookup by handle yields the existing managed peer, so the override runs on
        /// the same managed object that holds this Java handle.
        /// </summary>
        static bool n_GetCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code93> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.GetCodeParamsCode93 (p0);
            return __ret;
        }

        [global::Android.Runtime.Register("getCodeParamsCode93", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code93;)Z", "GetGetCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_Handler")]
        public virtual unsafe bool GetCodeParamsCode93(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code93? p0)
        {
            const string __id = "getCodeParamsCode93.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code93;)Z";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // The call runs synchronously on the current thread; __rm is the Java boolean already
            // converted to bool.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Delegate cache for the CompositeGs1_128 callback; the underscore-and-digits part of the
        /// name simply repeats the Java method name.
        /// </summary>
        static Delegate cb_getCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_;

        static Delegate GetGetCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_Handler()
        {
            if (cb_getCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_ is null)
                cb_getCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_);
            return cb_getCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_;
        }

        /// <summary>
        /// Converts the raw receiver and argument handles into managed wrappers before dispatching,
        /// because the override works with wrappers rather than pointers.
        /// </summary>
        static bool n_GetCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.GetCodeParamsCompositeGs1_128 (p0);
            return __ret;
        }

        [global::Android.Runtime.Register("getCodeParamsCompositeGs1_128", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128;)Z", "GetGetCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_Handler")]
        public virtual unsafe bool GetCodeParamsCompositeGs1_128(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128? p0)
        {
            const string __id = "getCodeParamsCompositeGs1_128.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128;)Z";

            var __args = stackalloc JniArgumentValue [1];
            // The handle must be read here, before the call, while p0 is known to be alive;
            // KeepAlive below extends that guarantee through the call.
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Callback cache for the Coop2Of5 variant.
        /// </summary>
        static Delegate cb_getCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_;

        static Delegate GetGetCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_Handler()
        {
            if (cb_getCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_ is null)
                cb_getCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_);
            return cb_getCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_;
        }

        /// <summary>
        /// Java passes pointers only; the override gets the Coop2Of5 wrapper found or created for
        /// native_p0.
        /// </summary>
        static bool n_GetCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Coop2Of5> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.GetCodeParamsCoop2Of5 (p0);
            return __ret;
        }

        [global::Android.Runtime.Register("getCodeParamsCoop2Of5", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Coop2Of5;)Z", "GetGetCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_Handler")]
        public virtual unsafe bool GetCodeParamsCoop2Of5(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Coop2Of5? p0)
        {
            const string __id = "getCodeParamsCoop2Of5.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Coop2Of5;)Z";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // The cached method ID makes repeated calls skip the name and signature lookup that
            // the first call performs.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Callback cache for the Datamatrix variant.
        /// </summary>
        static Delegate cb_getCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_;

        static Delegate GetGetCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_Handler()
        {
            if (cb_getCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_ is null)
                cb_getCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_);
            return cb_getCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_;
        }

        /// <summary>
        /// The wrapper returned for native_p0 is typed as Datamatrix; if the Java object is not of
        /// that class, the runtime's type lookup decides what wrapper comes back.
        /// </summary>
        static bool n_GetCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.GetCodeParamsDatamatrix (p0);
            return __ret;
        }

        [global::Android.Runtime.Register("getCodeParamsDatamatrix", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix;)Z", "GetGetCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_Handler")]
        public virtual unsafe bool GetCodeParamsDatamatrix(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix? p0)
        {
            const string __id = "getCodeParamsDatamatrix.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix;)Z";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Invoked on this instance's own handle; the instance must not have been disposed,
            // since its handle is what JNI calls the method on.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Callback cache for the Gs1Databar variant.
        /// </summary>
        static Delegate cb_getCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_;

        static Delegate GetGetCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_Handler()
        {
            if (cb_getCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_ is null)
                cb_getCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_);
            return cb_getCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_;
        }

        /// <summary>
        /// Mirrors the other n_ callbacks; only the wrapper type of p0 and the virtual method it
        /// calls differ.
        /// </summary>
        static bool n_GetCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Gs1Databar> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.GetCodeParamsGs1Databar (p0);
            return __ret;
        }

        [global::Android.Runtime.Register("getCodeParamsGs1Databar", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Gs1Databar;)Z", "GetGetCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_Handler")]
        public virtual unsafe bool GetCodeParamsGs1Databar(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Gs1Databar? p0)
        {
            const string __id = "getCodeParamsGs1Databar.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Gs1Databar;)Z";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Non-virtual dispatch is chosen when the object is exactly this type, virtual
            // dispatch when it is a managed subclass.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Callback cache for the Industrial2Of5 variant.
        /// </summary>
        static Delegate cb_getCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_;

        static Delegate GetGetCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_Handler()
        {
            if (cb_getCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_ is null)
                cb_getCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_);
            return cb_getCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_;
        }

        /// <summary>
        /// If no managed subclass overrides the method, Java never calls this callback and the
        /// field above stays null.
        /// </summary>
        static bool n_GetCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Industrial2Of5> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.GetCodeParamsIndustrial2Of5 (p0);
            return __ret;
        }

        [global::Android.Runtime.Register("getCodeParamsIndustrial2Of5", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Industrial2Of5;)Z", "GetGetCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_Handler")]
        public virtual unsafe bool GetCodeParamsIndustrial2Of5(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Industrial2Of5? p0)
        {
            const string __id = "getCodeParamsIndustrial2Of5.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Industrial2Of5;)Z";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // One argument in the stack array matches the one-parameter signature in __id; a
            // mismatch in count would corrupt the JNI call.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Callback cache for the Itf variant.
        /// </summary>
        static Delegate cb_getCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_;

        static Delegate GetGetCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_Handler()
        {
            if (cb_getCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_ is null)
                cb_getCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_);
            return cb_getCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_;
        }

        /// <summary>
        /// The returned bool is handed back to Java as its boolean result for this call.
        /// </summary>
        static bool n_GetCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Itf> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.GetCodeParamsItf (p0);
            return __ret;
        }

        [global::Android.Runtime.Register("getCodeParamsItf", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Itf;)Z", "GetGetCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_Handler")]
        public virtual unsafe bool GetCodeParamsItf(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Itf? p0)
        {
            const string __id = "getCodeParamsItf.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Itf;)Z";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            // Kept after the invocation on purpose, so the argument outlives the native call.
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Callback cache for the Ocr variant.
        /// </summary>
        static Delegate cb_getCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_;

        static Delegate GetGetCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_Handler()
        {
            if (cb_getCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_ is null)
                cb_getCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_);
            return cb_getCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_;
        }

        /// <summary>
        /// Runs on whatever thread Java used for the call; the override must tolerate that thread.
        /// </summary>
        static bool n_GetCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.GetCodeParamsOcr (p0);
            return __ret;
        }

        [global::Android.Runtime.Register("getCodeParamsOcr", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr;)Z", "GetGetCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_Handler")]
        public virtual unsafe bool GetCodeParamsOcr(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr? p0)
        {
            const string __id = "getCodeParamsOcr.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr;)Z";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // The id string is a compile-time constant, so building it costs nothing per call.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Callback cache for the Pdf417 variant.
        /// </summary>
        static Delegate cb_getCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_;

        static Delegate GetGetCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_Handler()
        {
            if (cb_getCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_ is null)
                cb_getCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_);
            return cb_getCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_;
        }

        /// <summary>
        /// Dispatches to the Pdf417 override with peers resolved without taking ownership of Java's
        /// references.
        /// </summary>
        static bool n_GetCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Pdf417> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.GetCodeParamsPdf417 (p0);
            return __ret;
        }

        [global::Android.Runtime.Register("getCodeParamsPdf417", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Pdf417;)Z", "GetGetCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_Handler")]
        public virtual unsafe bool GetCodeParamsPdf417(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Pdf417? p0)
        {
            const string __id = "getCodeParamsPdf417.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Pdf417;)Z";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // The call goes through the shared _members table, which is static and therefore
            // common to all instances.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Callback cache for the Postal variant.
        /// </summary>
        static Delegate cb_getCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_;

        static Delegate GetGetCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_Handler()
        {
            if (cb_getCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_ is null)
                cb_getCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_);
            return cb_getCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_;
        }

        /// <summary>
        /// The receiver is looked up as ScanManagerGetUtil even for subclasses, and the virtual
        /// call then reaches the subclass override.
        /// </summary>
        static bool n_GetCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Postal> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.GetCodeParamsPostal (p0);
            return __ret;
        }

        [global::Android.Runtime.Register("getCodeParamsPostal", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Postal;)Z", "GetGetCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_Handler")]
        public virtual unsafe bool GetCodeParamsPostal(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Postal? p0)
        {
            const string __id = "getCodeParamsPostal.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Postal;)Z";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // No result object comes back from Java here, only a primitive, so no reference needs
            // to be released after the call.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Callback cache for the QrCode variant.
        /// </summary>
        static Delegate cb_getCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_;

        static Delegate GetGetCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_Handler()
        {
            if (cb_getCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_ is null)
                cb_getCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_);
            return cb_getCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_;
        }

        /// <summary>
        /// Null arguments from Java become null wrappers; the override decides how to handle them.
        /// </summary>
        static bool n_GetCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.QrCode> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.GetCodeParamsQrCode (p0);
            return __ret;
        }

        [global::Android.Runtime.Register("getCodeParamsQrCode", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/QrCode;)Z", "GetGetCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_Handler")]
        public virtual unsafe bool GetCodeParamsQrCode(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.QrCode? p0)
        {
            const string __id = "getCodeParamsQrCode.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/QrCode;)Z";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // The bool result is read straight from JNI; no object conversion is involved for the
            // return value.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Callback cache for the UpcEanJan variant.
        /// </summary>
        static Delegate cb_getCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_;

        static Delegate GetGetCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_Handler()
        {
            if (cb_getCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_ is null)
                cb_getCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_);
            return cb_getCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_;
        }

        /// <summary>
        /// Bridges Java's call into the UpcEanJan override using the same peer lookup as every
        /// other callback here.
        /// </summary>
        static bool n_GetCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.UpcEanJan> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.GetCodeParamsUpcEanJan (p0);
            return __ret;
        }

        [global::Android.Runtime.Register("getCodeParamsUpcEanJan", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/UpcEanJan;)Z", "GetGetCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_Handler")]
        public virtual unsafe bool GetCodeParamsUpcEanJan(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.UpcEanJan? p0)
        {
            const string __id = "getCodeParamsUpcEanJan.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/UpcEanJan;)Z";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Calls the Java method with a single object argument, as its signature requires.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Callback cache for GetCodeType; its parameter type lives in the scanparams package
        /// rather than codeParams.
        /// </summary>
        static Delegate cb_getCodeType_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_;

        static Delegate GetGetCodeType_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_Handler()
        {
            if (cb_getCodeType_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_ is null)
                cb_getCodeType_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetCodeType_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_);
            return cb_getCodeType_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_;
        }

        /// <summary>
        /// Resolves the CodeType argument from the scanparams namespace, unlike the per-symbology
        /// callbacks above.
        /// </summary>
        static bool n_GetCodeType_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeType> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.GetCodeType (p0);
            return __ret;
        }

        [global::Android.Runtime.Register("getCodeType", "(Lcom/keyence/autoid/sdk/scan/scanparams/CodeType;)Z", "GetGetCodeType_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_Handler")]
        public virtual unsafe bool GetCodeType(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeType? p0)
        {
            const string __id = "getCodeType.(Lcom/keyence/autoid/sdk/scan/scanparams/CodeType;)Z";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // The same invocation helper as the per-symbology methods; only the id and the
            // argument differ.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Callback cache for GetDataFormat.
        /// </summary>
        static Delegate cb_getDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_;

        static Delegate GetGetDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_Handler()
        {
            if (cb_getDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_ is null)
                cb_getDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_);
            return cb_getDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_;
        }

        /// <summary>
        /// The DataFormat wrapper is handed to the managed override, whose bool is returned to
        /// Java.
        /// </summary>
        static bool n_GetDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.GetDataFormat (p0);
            return __ret;
        }

        [global::Android.Runtime.Register("getDataFormat", "(Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat;)Z", "GetGetDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_Handler")]
        public virtual unsafe bool GetDataFormat(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat? p0)
        {
            const string __id = "getDataFormat.(Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat;)Z";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Works through JNI on this object's handle; the Java method may change the passed
            // object in place, since Java receives a reference rather than a copy.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Callback cache for GetDataOutput.
        /// </summary>
        static Delegate cb_getDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_;

        static Delegate GetGetDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_Handler()
        {
            if (cb_getDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_ is null)
                cb_getDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_);
            return cb_getDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_;
        }

        /// <summary>
        /// Resolves a DataOutput wrapper and dispatches to the managed override.
        /// </summary>
        static bool n_GetDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataOutput> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.GetDataOutput (p0);
            return __ret;
        }

        [global::Android.Runtime.Register("getDataOutput", "(Lcom/keyence/autoid/sdk/scan/scanparams/DataOutput;)Z", "GetGetDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_Handler")]
        public virtual unsafe bool GetDataOutput(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataOutput? p0)
        {
            const string __id = "getDataOutput.(Lcom/keyence/autoid/sdk/scan/scanparams/DataOutput;)Z";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // The argument array lives on the stack only for this call; JNI copies the values it
            // needs when the call is made.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Callback cache for GetScanParams.
        /// </summary>
        static Delegate cb_getScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_;

        static Delegate GetGetScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_Handler()
        {
            if (cb_getScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_ is null)
                cb_getScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_);
            return cb_getScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_;
        }

        /// <summary>
        /// Resolves a ScanParams wrapper and dispatches to the override.
        /// </summary>
        static bool n_GetScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.GetScanParams (p0);
            return __ret;
        }

        [global::Android.Runtime.Register("getScanParams", "(Lcom/keyence/autoid/sdk/scan/scanparams/ScanParams;)Z", "GetGetScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_Handler")]
        public virtual unsafe bool GetScanParams(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams? p0)
        {
            const string __id = "getScanParams.(Lcom/keyence/autoid/sdk/scan/scanparams/ScanParams;)Z";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Synchronous JNI call; control returns here only after the Java method finishes or
            // throws.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Callback cache for GetUserFeedback.
        /// </summary>
        static Delegate cb_getUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_;

        static Delegate GetGetUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_Handler()
        {
            if (cb_getUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_ is null)
                cb_getUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_GetUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_);
            return cb_getUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_;
        }

        /// <summary>
        /// Resolves a UserFeedback wrapper and dispatches to the override.
        /// </summary>
        static bool n_GetUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.UserFeedback> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            bool __ret = __this.GetUserFeedback (p0);
            return __ret;
        }

        [global::Android.Runtime.Register("getUserFeedback", "(Lcom/keyence/autoid/sdk/scan/scanparams/UserFeedback;)Z", "GetGetUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_Handler")]
        public virtual unsafe bool GetUserFeedback(global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.UserFeedback? p0)
        {
            const string __id = "getUserFeedback.(Lcom/keyence/autoid/sdk/scan/scanparams/UserFeedback;)Z";

            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // The last of the boolean wrappers; like the others, it relies on the receiver still
            // holding a valid handle.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
            global::System.GC.KeepAlive (p0);
            return __rm;
        }

        /// <summary>
        /// Static Java method with no handler getter in its Register attribute, so it cannot be
        /// overridden from managed code and has no n_ callback.
        /// </summary>
        [global::Android.Runtime.Register ("intToEnum", "(Ljava/lang/Class;I)Ljava/lang/Enum;", "")]
        [global::Java.Interop.JavaTypeParameters (new string [] {"E extends java.lang.Enum<E>" })]
        public static unsafe global::Java.Lang.Object IntToEnum(global::Java.Lang.Class p0, int p1)
        {
            // The signature takes a Class and an int and returns a java.lang.Enum, the erased form
            // of E.
            const string __id = "intToEnum.(Ljava/lang/Class;I)Ljava/lang/Enum;";

            var __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // The int is passed as a Java int with no conversion; which enum constant it selects
            // is decided by the Java method.
            __args [1] = new JniArgumentValue (p1);
            // InvokeObjectMethod returns a local reference; TransferLocalRef makes the new wrapper
            // own and release it, and a null Java result gives null despite the non-nullable
            // return type.
            global::Java.Lang.Object __result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
            // Keeps the Class wrapper alive until the static call has returned.
            global::System.GC.KeepAlive (p0);
            return __result;
        }

        /// <summary>
        /// Callback cache for SetService; its delegate type is an Action because the Java method
        /// returns void.
        /// </summary>
        static Delegate cb_setService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_;

        static Delegate GetSetService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_Handler()
        {
            if (cb_setService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_ is null)
                cb_setService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_);
            return cb_setService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_;
        }

        /// <summary>
        /// Called from Java for a managed override of SetService; it resolves the service argument
        /// and passes it on.
        /// </summary>
        static void n_SetService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            ScanManagerGetUtil __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerGetUtil> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The argument is resolved as the IScanManagerService interface wrapper rather than a
            // concrete class.
            var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.SetService (p0);
        }

        [global::Android.Runtime.Register("setService", "(Lcom/keyence/autoid/sdk/scan/IScanManagerService;)V", "GetSetService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_Handler")]
        public virtual unsafe void SetService(global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService? p0)
        {
            const string __id = "setService.(Lcom/keyence/autoid/sdk/scan/IScanManagerService;)V";

            var __args = stackalloc JniArgumentValue [1];
            // The cast to Java.Lang.Object throws InvalidCastException if p0 implements the
            // interface without deriving from Java.Lang.Object, since only such objects carry a
            // JNI handle.
            __args [0] = new JniArgumentValue (p0 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Void invocation; any Java exception surfaces here as a managed exception before
            // KeepAlive runs.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            global::System.GC.KeepAlive (p0);
        }

        /// <summary>
        /// Single static table naming the Java class and this managed type; it is initialized when
        /// the type is first used, before any member above runs, and every call in this class
        /// resolves methods through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/util/ScanManagerGetUtil", typeof (ScanManagerGetUtil));
    }
}
