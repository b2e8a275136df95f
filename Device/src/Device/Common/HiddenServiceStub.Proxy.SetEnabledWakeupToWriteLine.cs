/*
 * Lets managed code call a set of Java methods on a Proxy peer over JNI, and lets Java call back
 * into managed overrides of those same methods. Each Java method is served by three pieces: a
 * public virtual method, a static n_ callback and a static Get…Handler. The virtual method packs
 * its arguments into a stack-allocated JniArgumentValue array and invokes the Java method by name
 * and JNI signature. The n_ callback turns incoming JNI handles into managed values and calls that
 * virtual method, and the Get…Handler lazily builds the callback delegate and caches it in a
 * static cb_ field. The Register attribute on each virtual method ties the Java name, the
 * signature and the handler getter together, and reference arguments become JNI local references
 * that finally blocks release after the Java call.
 */
using Android.OS;
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections;

namespace Device.Common
{
    public abstract partial class HiddenServiceStub : Binder, IHiddenService
    {
        public partial class Proxy : Java.Lang.Object, IHiddenService
        {
            /// <summary>
            /// The JNI signature "(IZ)V" reads as an int followed by a boolean, returning void, and
            /// must match the Java method exactly for it to be found. The third argument names the
            /// static getter that supplies the native callback delegate for this method.
            /// </summary>
            [global::Android.Runtime.Register("setEnabledWakeupSource", "(IZ)V", "GetSetEnabledWakeupSource_IZHandler")]
            public virtual unsafe void SetEnabledWakeupSource(int p0, bool p1)
            {
                // __id joins the Java method name and its JNI signature with a dot, and _members
                // finds the target Java method from it. Any edit must keep both halves in step
                // with the Register attribute.
                const string __id = "setEnabledWakeupSource.(IZ)V";
                // Both arguments are primitives, so no JNI references are created and nothing
                // needs releasing afterwards. The stack-allocated array lasts only for this call
                // and must not be stored.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1);
                // Calls the Java method virtually on this object's Java peer, so an override in a
                // Java subclass runs instead of the base method.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }

            /// <summary>
            /// The delegate is built only while the static field is still null and is kept there
            /// afterwards. Later requests get the same instance, and the field keeps it reachable
            /// while native code may still call it.
            /// </summary>
            static Delegate GetSetFlashingLED_IIIIIHandler()
            {
                // JNINativeWrapper.CreateDelegate wraps n_SetFlashingLED_IIIII so it can be handed
                // to native code. Because of the null check, the wrapping is not repeated on later
                // calls.
                if (cb_setFlashingLED_IIIII == null)
                    cb_setFlashingLED_IIIII = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIIIII_V(n_SetFlashingLED_IIIII));
                return cb_setFlashingLED_IIIII;
            }

            /// <summary>
            /// Entry point through which Java reaches the managed SetFlashingLED. jnienv and
            /// native__this arrive as raw handles, while the five ints pass through unchanged
            /// because Java int and C# int have the same 32-bit size.
            /// </summary>
            static void n_SetFlashingLED_IIIII(IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4)
            {
                // Maps the Java handle back to its managed Proxy wrapper. DoNotTransfer leaves the
                // handle owned by the JNI caller, so this method must not release it.
                var __this = Java.Lang.Object.GetObject<HiddenServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Dispatching through the virtual method lets a managed subclass override handle a
                // call that came from Java.
                __this.SetFlashingLED(p0, p1, p2, p3, p4);
            }

            /// <summary>
            /// "(IIIII)V" is five ints and a void return; the managed parameters p0 to p4 follow
            /// the same order.
            /// </summary>
            [global::Android.Runtime.Register("setFlashingLED", "(IIIII)V", "GetSetFlashingLED_IIIIIHandler")]
            public virtual unsafe void SetFlashingLED(int p0, int p1, int p2, int p3, int p4)
            {
                const string __id = "setFlashingLED.(IIIII)V";
                // One slot per parameter, in signature order. A wrong count or order would hand
                // the wrong values to the Java method.
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1);
                __args[2] = new JniArgumentValue(p2);
                __args[3] = new JniArgumentValue(p3);
                __args[4] = new JniArgumentValue(p4);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }

            /// <summary>
            /// Same lazy caching as the other handlers, here over n_SetLightLockedLED_IIIIII, which
            /// takes two handles and six ints.
            /// </summary>
            static Delegate GetSetLightLockedLED_IIIIIIHandler()
            {
                if (cb_setLightLockedLED_IIIIII == null)
                    cb_setLightLockedLED_IIIIII = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIIIIII_V(n_SetLightLockedLED_IIIIII));
                return cb_setLightLockedLED_IIIIII;
            }

            /// <summary>
            /// The six ints go straight to the virtual method; only the instance handle needs
            /// mapping.
            /// </summary>
            static void n_SetLightLockedLED_IIIIII(IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4, int p5)
            {
                var __this = Java.Lang.Object.GetObject<HiddenServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SetLightLockedLED(p0, p1, p2, p3, p4, p5);
            }

            /// <summary>
            /// "(IIIIII)V" is six ints and a void return.
            /// </summary>
            [global::Android.Runtime.Register("setLightLockedLED", "(IIIIII)V", "GetSetLightLockedLED_IIIIIIHandler")]
            public virtual unsafe void SetLightLockedLED(int p0, int p1, int p2, int p3, int p4, int p5)
            {
                const string __id = "setLightLockedLED.(IIIIII)V";
                // Six slots for six ints. Because all of them are primitives, no try/finally
                // cleanup is required.
                JniArgumentValue* __args = stackalloc JniArgumentValue[6];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1);
                __args[2] = new JniArgumentValue(p2);
                __args[3] = new JniArgumentValue(p3);
                __args[4] = new JniArgumentValue(p4);
                __args[5] = new JniArgumentValue(p5);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }

            /// <summary>
            /// Caches the delegate for the setLong callback, whose parameters are two handles, a
            /// string handle, a long, an int and a second string handle.
            /// </summary>
            static Delegate GetSetLong_Ljava_lang_String_JILjava_lang_String_Handler()
            {
                if (cb_setLong_Ljava_lang_String_JILjava_lang_String_ == null)
                    cb_setLong_Ljava_lang_String_JILjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLJIL_V(n_SetLong_Ljava_lang_String_JILjava_lang_String_));
                return cb_setLong_Ljava_lang_String_JILjava_lang_String_;
            }

            /// <summary>
            /// Strings arrive as JNI handles rather than managed strings, so each one is converted
            /// before the managed call. The long and the int pass straight through.
            /// </summary>
            static void n_SetLong_Ljava_lang_String_JILjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, int p2, IntPtr native_p3)
            {
                var __this = Java.Lang.Object.GetObject<HiddenServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // JNIEnv.GetString copies the Java string into a new managed string, and
                // DoNotTransfer leaves the JNI handle for the caller to release.
                var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                var p3 = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer);
                __this.SetLong(p0, p1, p2, p3);
            }

            [global::Android.Runtime.Register("setLong", "(Ljava/lang/String;JILjava/lang/String;)V", "GetSetLong_Ljava_lang_String_JILjava_lang_String_Handler")]
            public virtual unsafe void SetLong(string p0, long p1, int p2, string p3)
            {
                const string __id = "setLong.(Ljava/lang/String;JILjava/lang/String;)V";
                // Each managed string is copied into a new Java string held by a local reference.
                // Without the deletes in the finally, these references would stay live until the
                // current JNI frame ends.
                var native_p0 = JNIEnv.NewString(p0);
                var native_p3 = JNIEnv.NewString(p3);
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                // Slot order mirrors the signature: string handle, long, int, string handle.
                // Passing p0 itself here instead of its handle would not type-match the Java
                // method.
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(p1);
                __args[2] = new JniArgumentValue(p2);
                __args[3] = new JniArgumentValue(native_p3);
                // The try/finally releases both local references even when the Java call throws.
                try
                {
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                    JNIEnv.DeleteLocalRef(native_p3);
                }
            }

            /// <summary>
            /// Caches the delegate for the setModuleType callback, which takes an int and a long
            /// and returns an int.
            /// </summary>
            static Delegate GetSetModuleType_IJHandler()
            {
                if (cb_setModuleType_IJ == null)
                    cb_setModuleType_IJ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIJ_I(n_SetModuleType_IJ));
                return cb_setModuleType_IJ;
            }

            /// <summary>
            /// The int from the managed method becomes the return value of the native call seen by
            /// Java.
            /// </summary>
            static int n_SetModuleType_IJ(IntPtr jnienv, IntPtr native__this, int p0, long p1)
            {
                var __this = Java.Lang.Object.GetObject<HiddenServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.SetModuleType(p0, p1);
            }

            /// <summary>
            /// "(IJ)I" takes an int and a long and returns an int.
            /// </summary>
            [global::Android.Runtime.Register("setModuleType", "(IJ)I", "GetSetModuleType_IJHandler")]
            public virtual unsafe int SetModuleType(int p0, long p1)
            {
                const string __id = "setModuleType.(IJ)I";
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1);
                // InvokeVirtualInt32Method returns the Java method's int result, which is handed
                // back unchanged.
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
                return __rm;
            }

            /// <summary>
            /// Caches the delegate for the setPassword callback, which takes an array handle, an
            /// int and a string handle.
            /// </summary>
            static Delegate GetSetPassword_arrayBILjava_lang_String_Handler()
            {
                if (cb_setPassword_arrayBILjava_lang_String_ == null)
                    cb_setPassword_arrayBILjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIL_V(n_SetPassword_arrayBILjava_lang_String_));
                return cb_setPassword_arrayBILjava_lang_String_;
            }

            /// <summary>
            /// The byte array travels in both directions: a managed copy is built for the call,
            /// then written back into the Java array.
            /// </summary>
            static void n_SetPassword_arrayBILjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
            {
                var __this = Java.Lang.Object.GetObject<HiddenServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // JNIEnv.GetArray copies the Java byte[] into a new managed array. The cast is
                // needed because GetArray is typed to return a general Array.
                var p0 = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
                var p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
                // Once the managed method returns, any bytes it changed in p0 are copied back into
                // the Java array. The Java caller therefore sees the same contents as if the array
                // had been changed in place.
                __this.SetPassword(p0, p1, p2);
                // The copy back is skipped when p0 is null, since there are no bytes to write.
                if (p0 != null)
                    JNIEnv.CopyArray(p0, native_p0);
            }

            /// <summary>
            /// "([BILjava/lang/String;)V": [B is a byte array, followed by an int and a string.
            /// </summary>
            [global::Android.Runtime.Register("setPassword", "([BILjava/lang/String;)V", "GetSetPassword_arrayBILjava_lang_String_Handler")]
            public virtual unsafe void SetPassword(byte[] p0, int p1, string p2)
            {
                const string __id = "setPassword.([BILjava/lang/String;)V";
                // JNIEnv.NewArray copies the managed bytes into a new Java byte[] held by a local
                // reference.
                var native_p0 = JNIEnv.NewArray(p0);
                var native_p2 = JNIEnv.NewString(p2);
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(p1);
                __args[2] = new JniArgumentValue(native_p2);
                try
                {
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // The Java array is copied back into p0 first, so changes made by the Java
                    // method reach the caller's array, and only then is the reference deleted.
                    // Swapping these two steps would read from a deleted reference.
                    if (p0 != null)
                    {
                        JNIEnv.CopyArray(native_p0, p0);
                        JNIEnv.DeleteLocalRef(native_p0);
                    }
                    // The string's local reference is released separately from the array's,
                    // outside the null check.
                    JNIEnv.DeleteLocalRef(native_p2);
                    // GC.KeepAlive keeps p0 reachable until the whole finally block has run.
                    GC.KeepAlive(p0);
                }
            }

            /// <summary>
            /// Caches the delegate for the setStayOnWhilePluggedInForProduction callback, which
            /// takes one bool.
            /// </summary>
            static Delegate GetSetStayOnWhilePluggedInForProduction_ZHandler()
            {
                if (cb_setStayOnWhilePluggedInForProduction_Z == null)
                    cb_setStayOnWhilePluggedInForProduction_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetStayOnWhilePluggedInForProduction_Z));
                return cb_setStayOnWhilePluggedInForProduction_Z;
            }

            /// <summary>
            /// The Java boolean arrives already as a C# bool, so no conversion step is needed.
            /// </summary>
            static void n_SetStayOnWhilePluggedInForProduction_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                var __this = Java.Lang.Object.GetObject<HiddenServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SetStayOnWhilePluggedInForProduction(p0);
            }

            /// <summary>
            /// "(Z)V" is a single boolean with a void return.
            /// </summary>
            [global::Android.Runtime.Register("setStayOnWhilePluggedInForProduction", "(Z)V", "GetSetStayOnWhilePluggedInForProduction_ZHandler")]
            public virtual unsafe void SetStayOnWhilePluggedInForProduction(bool p0)
            {
                const string __id = "setStayOnWhilePluggedInForProduction.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }

            /// <summary>
            /// Caches the delegate for the setString callback, which takes three string handles
            /// with an int between the second and third.
            /// </summary>
            static Delegate GetSetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler()
            {
                if (cb_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ == null)
                    cb_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLIL_V(n_SetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_));
                return cb_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_;
            }

            /// <summary>
            /// Each of the three string handles is converted separately, and the int p2 passes
            /// through as is.
            /// </summary>
            static void n_SetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3)
            {
                var __this = Java.Lang.Object.GetObject<HiddenServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                var p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
                var p3 = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer);
                __this.SetString(p0, p1, p2, p3);
            }

            /// <summary>
            /// "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V" is string, string, int,
            /// string, returning void.
            /// </summary>
            [global::Android.Runtime.Register("setString", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V", "GetSetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler")]
            public virtual unsafe void SetString(string p0, string p1, int p2, string p3)
            {
                const string __id = "setString.(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V";
                // One local reference per string argument; each one has a matching delete in the
                // finally.
                var native_p0 = JNIEnv.NewString(p0);
                var native_p1 = JNIEnv.NewString(p1);
                var native_p3 = JNIEnv.NewString(p3);
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(native_p1);
                __args[2] = new JniArgumentValue(p2);
                __args[3] = new JniArgumentValue(native_p3);
                // The finally releases all three local references whether the Java call returns or
                // throws.
                try
                {
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                    JNIEnv.DeleteLocalRef(native_p1);
                    JNIEnv.DeleteLocalRef(native_p3);
                }
            }

            /// <summary>
            /// Caches the delegate for the setSystemProperty callback, which takes two string
            /// handles.
            /// </summary>
            static Delegate GetSetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler()
            {
                if (cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_ == null)
                    cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_SetSystemProperty_Ljava_lang_String_Ljava_lang_String_));
                return cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_;
            }

            /// <summary>
            /// Both string handles are converted to managed strings before the virtual method runs.
            /// </summary>
            static void n_SetSystemProperty_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                var __this = Java.Lang.Object.GetObject<HiddenServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                var p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
                __this.SetSystemProperty(p0, p1);
            }

            /// <summary>
            /// "(Ljava/lang/String;Ljava/lang/String;)V" is two strings with a void return.
            /// </summary>
            [global::Android.Runtime.Register("setSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler")]
            public virtual unsafe void SetSystemProperty(string p0, string p1)
            {
                const string __id = "setSystemProperty.(Ljava/lang/String;Ljava/lang/String;)V";
                var native_p0 = JNIEnv.NewString(p0);
                var native_p1 = JNIEnv.NewString(p1);
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(native_p1);
                // The finally releases both local references after the Java call.
                try
                {
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                    JNIEnv.DeleteLocalRef(native_p1);
                }
            }

            /// <summary>
            /// Caches the delegate for the stopFlashingLED callback, which takes one int.
            /// </summary>
            static Delegate GetStopFlashingLED_IHandler()
            {
                if (cb_stopFlashingLED_I == null)
                    cb_stopFlashingLED_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_StopFlashingLED_I));
                return cb_stopFlashingLED_I;
            }

            /// <summary>
            /// The single int argument needs no conversion.
            /// </summary>
            static void n_StopFlashingLED_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = Java.Lang.Object.GetObject<HiddenServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.StopFlashingLED(p0);
            }

            /// <summary>
            /// "(I)V" is one int with a void return.
            /// </summary>
            [global::Android.Runtime.Register("stopFlashingLED", "(I)V", "GetStopFlashingLED_IHandler")]
            public virtual unsafe void StopFlashingLED(int p0)
            {
                const string __id = "stopFlashingLED.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }

            /// <summary>
            /// Caches the delegate for the storeKeyValuesToFile callback, which takes a string
            /// handle and a Map handle and returns a bool.
            /// </summary>
            static Delegate GetStoreKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_Handler()
            {
                if (cb_storeKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_ == null)
                    cb_storeKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_Z(n_StoreKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_));
                return cb_storeKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_;
            }

            /// <summary>
            /// The bool returned by the managed method becomes the Java boolean result of the
            /// native call.
            /// </summary>
            static bool n_StoreKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                var __this = Java.Lang.Object.GetObject<HiddenServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                // JavaDictionary.FromJniHandle turns the Java Map handle into a managed
                // IDictionary, and DoNotTransfer leaves the handle owned by the caller.
                var p1 = JavaDictionary.FromJniHandle(native_p1, JniHandleOwnership.DoNotTransfer);
                return __this.StoreKeyValuesToFile(p0, p1);
            }

            /// <summary>
            /// "(Ljava/lang/String;Ljava/util/Map;)Z" takes a string and a Map and returns a
            /// boolean.
            /// </summary>
            [global::Android.Runtime.Register("storeKeyValuesToFile", "(Ljava/lang/String;Ljava/util/Map;)Z", "GetStoreKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_Handler")]
            public virtual unsafe bool StoreKeyValuesToFile(string p0, IDictionary p1)
            {
                const string __id = "storeKeyValuesToFile.(Ljava/lang/String;Ljava/util/Map;)Z";
                var native_p0 = JNIEnv.NewString(p0);
                // JavaDictionary.ToLocalJniHandle produces a local reference to a Java Map built
                // from p1, which the finally below deletes.
                var native_p1 = JavaDictionary.ToLocalJniHandle(p1);
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(native_p1);
                // __rm is declared outside the try so its value can still be read after the
                // finally has released both references.
                bool __rm;
                try
                {
                    __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                    JNIEnv.DeleteLocalRef(native_p1);
                }
                bool __r = __rm;
                // GC.KeepAlive(p1) keeps the managed dictionary reachable until after the Java
                // call and the cleanup have finished.
                GC.KeepAlive(p1);
                return __r;
            }

            /// <summary>
            /// Caches the delegate for the toggleBrightness callback, which takes only the
            /// environment and instance handles.
            /// </summary>
            static Delegate GetToggleBrightnessHandler()
            {
                if (cb_toggleBrightness == null)
                    cb_toggleBrightness = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ToggleBrightness));
                return cb_toggleBrightness;
            }

            /// <summary>
            /// With no arguments to convert, the callback only maps the instance and forwards the
            /// call.
            /// </summary>
            static void n_ToggleBrightness(IntPtr jnienv, IntPtr native__this)
            {
                var __this = Java.Lang.Object.GetObject<HiddenServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ToggleBrightness();
            }

            /// <summary>
            /// "()V" takes no arguments and returns void.
            /// </summary>
            [global::Android.Runtime.Register("toggleBrightness", "()V", "GetToggleBrightnessHandler")]
            public virtual unsafe void ToggleBrightness()
            {
                const string __id = "toggleBrightness.()V";
                // With no parameters, null is passed in place of an argument array.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
            }

            /// <summary>
            /// Caches the delegate for the turnOffLED callback, which takes one int.
            /// </summary>
            static Delegate GetTurnOffLED_IHandler()
            {
                if (cb_turnOffLED_I == null)
                    cb_turnOffLED_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_TurnOffLED_I));
                return cb_turnOffLED_I;
            }

            /// <summary>
            /// The int passes straight through to the virtual method.
            /// </summary>
            static void n_TurnOffLED_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = Java.Lang.Object.GetObject<HiddenServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.TurnOffLED(p0);
            }

            /// <summary>
            /// "(I)V" is one int with a void return.
            /// </summary>
            [global::Android.Runtime.Register("turnOffLED", "(I)V", "GetTurnOffLED_IHandler")]
            public virtual unsafe void TurnOffLED(int p0)
            {
                const string __id = "turnOffLED.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }

            /// <summary>
            /// Caches the delegate for the turnOnKeyboardBacklight callback, which takes one bool.
            /// </summary>
            static Delegate GetTurnOnKeyboardBacklight_ZHandler()
            {
                if (cb_turnOnKeyboardBacklight_Z == null)
                    cb_turnOnKeyboardBacklight_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_TurnOnKeyboardBacklight_Z));
                return cb_turnOnKeyboardBacklight_Z;
            }

            /// <summary>
            /// The bool passes straight through to the virtual method.
            /// </summary>
            static void n_TurnOnKeyboardBacklight_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                var __this = Java.Lang.Object.GetObject<HiddenServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.TurnOnKeyboardBacklight(p0);
            }

            /// <summary>
            /// "(Z)V" is one boolean with a void return.
            /// </summary>
            [global::Android.Runtime.Register("turnOnKeyboardBacklight", "(Z)V", "GetTurnOnKeyboardBacklight_ZHandler")]
            public virtual unsafe void TurnOnKeyboardBacklight(bool p0)
            {
                const string __id = "turnOnKeyboardBacklight.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }

            /// <summary>
            /// Caches the delegate for the writeBytesMDB callback, which takes an int and an array
            /// handle and returns an int.
            /// </summary>
            static Delegate GetWriteBytesMDB_IarrayBHandler()
            {
                if (cb_writeBytesMDB_IarrayB == null)
                    cb_writeBytesMDB_IarrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIL_I(n_WriteBytesMDB_IarrayB));
                return cb_writeBytesMDB_IarrayB;
            }

            /// <summary>
            /// Follows the same pattern as n_SetPassword for the array: copy the Java bytes in,
            /// call the managed method, copy the bytes back, then return the int.
            /// </summary>
            static int n_WriteBytesMDB_IarrayB(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
            {
                var __this = Java.Lang.Object.GetObject<HiddenServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p1 = (byte[])JNIEnv.GetArray(native_p1, JniHandleOwnership.DoNotTransfer, typeof(byte));
                // The result is stored first so that the copy back into the Java array runs before
                // control returns to Java.
                int __ret = __this.WriteBytesMDB(p0, p1);
                if (p1 != null)
                    JNIEnv.CopyArray(p1, native_p1);
                return __ret;
            }

            /// <summary>
            /// "(I[B)I" takes an int and a byte array and returns an int.
            /// </summary>
            [global::Android.Runtime.Register("writeBytesMDB", "(I[B)I", "GetWriteBytesMDB_IarrayBHandler")]
            public virtual unsafe int WriteBytesMDB(int p0, byte[] p1)
            {
                const string __id = "writeBytesMDB.(I[B)I";
                // The managed bytes are copied into a new Java array held by a local reference.
                var native_p1 = JNIEnv.NewArray(p1);
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(native_p1);
                // __rm is declared before the try so the Java result survives the finally block.
                int __rm;
                try
                {
                    __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
                }
                finally
                {
                    // When p1 is present, changes the Java method made to the array are copied
                    // into p1 before the local reference is deleted.
                    if (p1 != null)
                    {
                        JNIEnv.CopyArray(native_p1, p1);
                        JNIEnv.DeleteLocalRef(native_p1);
                    }
                }
                int __r = __rm;
                // Keeps p1 reachable until the copy back and cleanup are finished.
                GC.KeepAlive(p1);
                return __r;
            }

            /// <summary>
            /// Caches the delegate for the writeFieldMDB callback, which takes an int and a string
            /// handle and returns an int.
            /// </summary>
            static Delegate GetWriteFieldMDB_ILjava_lang_String_Handler()
            {
                if (cb_writeFieldMDB_ILjava_lang_String_ == null)
                    cb_writeFieldMDB_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIL_I(n_WriteFieldMDB_ILjava_lang_String_));
                return cb_writeFieldMDB_ILjava_lang_String_;
            }

            /// <summary>
            /// The string handle is converted, and the managed int result is returned to Java.
            /// </summary>
            static int n_WriteFieldMDB_ILjava_lang_String_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
            {
                var __this = Java.Lang.Object.GetObject<HiddenServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
                return __this.WriteFieldMDB(p0, p1);
            }

            /// <summary>
            /// "(ILjava/lang/String;)I" takes an int and a string and returns an int.
            /// </summary>
            [global::Android.Runtime.Register("writeFieldMDB", "(ILjava/lang/String;)I", "GetWriteFieldMDB_ILjava_lang_String_Handler")]
            public virtual unsafe int WriteFieldMDB(int p0, string p1)
            {
                const string __id = "writeFieldMDB.(ILjava/lang/String;)I";
                var native_p1 = JNIEnv.NewString(p1);
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(native_p1);
                // The return sits inside the try, and the finally still deletes native_p1 before
                // the value reaches the caller.
                try
                {
                    int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
                    return __rm;
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p1);
                }
            }

            /// <summary>
            /// Caches the delegate for the writeIntegerMDB callback, which takes two ints and
            /// returns an int.
            /// </summary>
            static Delegate GetWriteIntegerMDB_IIHandler()
            {
                if (cb_writeIntegerMDB_II == null)
                    cb_writeIntegerMDB_II = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPII_I(n_WriteIntegerMDB_II));
                return cb_writeIntegerMDB_II;
            }

            /// <summary>
            /// Both ints pass through, and the managed result goes back as the native return value.
            /// </summary>
            static int n_WriteIntegerMDB_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
            {
                var __this = Java.Lang.Object.GetObject<HiddenServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.WriteIntegerMDB(p0, p1);
            }

            /// <summary>
            /// "(II)I" takes two ints and returns an int.
            /// </summary>
            [global::Android.Runtime.Register("writeIntegerMDB", "(II)I", "GetWriteIntegerMDB_IIHandler")]
            public virtual unsafe int WriteIntegerMDB(int p0, int p1)
            {
                const string __id = "writeIntegerMDB.(II)I";
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1);
                // Only primitives are involved, so no references need releasing and the result is
                // returned directly.
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
                return __rm;
            }

            /// <summary>
            /// Caches the delegate for the writeLineSystem callback, which takes two string
            /// handles.
            /// </summary>
            static Delegate GetWriteLineSystem_Ljava_lang_String_Ljava_lang_String_Handler()
            {
                if (cb_writeLineSystem_Ljava_lang_String_Ljava_lang_String_ == null)
                    cb_writeLineSystem_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_WriteLineSystem_Ljava_lang_String_Ljava_lang_String_));
                return cb_writeLineSystem_Ljava_lang_String_Ljava_lang_String_;
            }

            /// <summary>
            /// Both strings are converted before the virtual method is called.
            /// </summary>
            static void n_WriteLineSystem_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                var __this = Java.Lang.Object.GetObject<HiddenServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                var p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
                __this.WriteLineSystem(p0, p1);
            }

            /// <summary>
            /// "(Ljava/lang/String;Ljava/lang/String;)V" is two strings with a void return.
            /// </summary>
            [global::Android.Runtime.Register("writeLineSystem", "(Ljava/lang/String;Ljava/lang/String;)V", "GetWriteLineSystem_Ljava_lang_String_Ljava_lang_String_Handler")]
            public virtual unsafe void WriteLineSystem(string p0, string p1)
            {
                const string __id = "writeLineSystem.(Ljava/lang/String;Ljava/lang/String;)V";
                var native_p0 = JNIEnv.NewString(p0);
                var native_p1 = JNIEnv.NewString(p1);
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(native_p1);
                // The finally deletes both local references whether or not the Java call throws.
                try
                {
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                    JNIEnv.DeleteLocalRef(native_p1);
                }
            }

            /// <summary>
            /// Caches the delegate for the writeStringMDB callback. It uses the same delegate type
            /// as the writeBytesMDB and writeFieldMDB handlers: an int and one handle in, an int
            /// out.
            /// </summary>
            static Delegate GetWriteStringMDB_ILjava_lang_String_Handler()
            {
                // The delegate is built only while the field is null, then reused on later
                // requests.
                if (cb_writeStringMDB_ILjava_lang_String_ == null)
                    cb_writeStringMDB_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIL_I(n_WriteStringMDB_ILjava_lang_String_));
                return cb_writeStringMDB_ILjava_lang_String_;
            }
        }
    }
}
