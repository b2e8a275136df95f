/*
 * Lets managed code call a set of Java setter methods on a bound Java object, and lets a managed
 * subclass override them so that calls from Java reach the override. Each Java method has three
 * members that work together. A static connector builds a JNI delegate once and caches it in a
 * static field. A static n_ callback, wrapped by that delegate, finds the managed Proxy peer for
 * the incoming Java handle and calls the matching virtual method. The public virtual method packs
 * its arguments into a stack-allocated JNI argument array and invokes the Java method through
 * _members by name and signature. Strings become Java local references that are deleted in finally
 * blocks, and the single object parameter is passed by its existing handle and kept alive across
 * the call.
 */
using System;
using Android.Net.Wifi;
using Android.Runtime;
using Java.Interop;

namespace Device.Common
{
    public abstract partial class DeviceServiceStub
    {
        public partial class Proxy
        {
            /// <summary>
            /// Connector named as the third argument of the Register attribute below; the runtime
            /// calls it to get the delegate it registers as the native implementation when Java
            /// code invokes setExpansion3p3vPower on a Java object backed by a managed type.
            /// </summary>
            static Delegate GetSetExpansion3p3vPower_ZHandler()
            {
                // The field is null only until the first call, so each later call returns the same
                // delegate instead of wrapping n_SetExpansion3p3vPower_Z again.
                // JNINativeWrapper.CreateDelegate wraps the static callback so a managed exception
                // thrown inside it is handled by the runtime rather than unwinding through native
                // JNI frames.
                if (cb_setExpansion3p3vPower_Z == null)
                    cb_setExpansion3p3vPower_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetExpansion3p3vPower_Z));
                return cb_setExpansion3p3vPower_Z;
            }

            /// <summary>
            /// Entry point from Java: jnienv is the calling thread's JNI environment and
            /// native__this is the Java object's handle. DoNotTransfer means the handle still
            /// belongs to the JNI caller, so looking up the peer neither takes it over nor releases
            /// it.
            /// </summary>
            static void n_SetExpansion3p3vPower_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                // Dispatches through the virtual method, so an override in a managed subclass runs
                // for calls that originate in Java.
                Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetExpansion3p3vPower(p0);
            }

            /// <summary>
            /// The JNI signature (Z)V means one boolean parameter and a void return. It must agree
            /// with the delegate type built in the connector, with the parameters of
            /// n_SetExpansion3p3vPower_Z, and with the key string passed to _members below; if they
            /// disagree, the method is bound incorrectly.
            /// </summary>
            [Register("setExpansion3p3vPower", "(Z)V", "GetSetExpansion3p3vPower_ZHandler")]
            public virtual unsafe void SetExpansion3p3vPower(bool p0)
            {
                // One slot per parameter. The array lives on this method's stack frame, which is
                // enough because the Java call completes before the method returns.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // The key is the Java name and JNI signature joined by a dot; _members uses it to
                // find the Java method, so it must spell the same signature as the Register
                // attribute.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setExpansion3p3vPower.(Z)V", this, __args);
            }

            /// <summary>
            /// Same connector pattern as above, for setExpansion5vPower; the delegate is again
            /// created once and then reused from its static field.
            /// </summary>
            static Delegate GetSetExpansion5vPower_ZHandler()
            {
                if (cb_setExpansion5vPower_Z == null)
                    cb_setExpansion5vPower_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetExpansion5vPower_Z));
                return cb_setExpansion5vPower_Z;
            }

            static void n_SetExpansion5vPower_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                // The boolean arrives as a JNI boolean already converted to a managed bool by the
                // marshal delegate, so it is forwarded unchanged.
                Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetExpansion5vPower(p0);
            }

            [Register("setExpansion5vPower", "(Z)V", "GetSetExpansion5vPower_ZHandler")]
            public virtual unsafe void SetExpansion5vPower(bool p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setExpansion5vPower.(Z)V", this, __args);
            }

            /// <summary>
            /// The delegate type name _JniMarshal_PPZ_V spells the native shape: two pointers
            /// (environment and this), a boolean parameter, and a void return.
            /// </summary>
            static Delegate GetSetExpansionGpio_ZHandler()
            {
                if (cb_setExpansionGpio_Z == null)
                    cb_setExpansionGpio_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetExpansionGpio_Z));
                return cb_setExpansionGpio_Z;
            }

            static void n_SetExpansionGpio_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetExpansionGpio(p0);
            }

            [Register("setExpansionGpio", "(Z)V", "GetSetExpansionGpio_ZHandler")]
            public virtual unsafe void SetExpansionGpio(bool p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // Void Java methods go through InvokeVirtualVoidMethod, so nothing comes back from
                // Java except an exception, which surfaces as a managed exception in this method.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setExpansionGpio.(Z)V", this, __args);
            }

            /// <summary>
            /// Connector for setGpsAlwaysOff, which has the same boolean-in, void-out shape as the
            /// expansion setters and so shares their marshal delegate type.
            /// </summary>
            static Delegate GetSetGpsAlwaysOff_ZHandler()
            {
                if (cb_setGpsAlwaysOff_Z == null)
                    cb_setGpsAlwaysOff_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetGpsAlwaysOff_Z));
                return cb_setGpsAlwaysOff_Z;
            }

            static void n_SetGpsAlwaysOff_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetGpsAlwaysOff(p0);
            }

            [Register("setGpsAlwaysOff", "(Z)V", "GetSetGpsAlwaysOff_ZHandler")]
            public virtual unsafe void SetGpsAlwaysOff(bool p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setGpsAlwaysOff.(Z)V", this, __args);
            }

            /// <summary>
            /// Connector for setGpsAlwaysOn. It has its own cached delegate field and is separate
            /// from the setGpsAlwaysOff connector, even though both wrap methods with the same
            /// shape.
            /// </summary>
            static Delegate GetSetGpsAlwaysOn_ZHandler()
            {
                if (cb_setGpsAlwaysOn_Z == null)
                    cb_setGpsAlwaysOn_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetGpsAlwaysOn_Z));
                return cb_setGpsAlwaysOn_Z;
            }

            static void n_SetGpsAlwaysOn_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetGpsAlwaysOn(p0);
            }

            [Register("setGpsAlwaysOn", "(Z)V", "GetSetGpsAlwaysOn_ZHandler")]
            public virtual unsafe void SetGpsAlwaysOn(bool p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setGpsAlwaysOn.(Z)V", this, __args);
            }

            /// <summary>
            /// Connector for setGpsPower; the boolean-in, void-out layout is unchanged from the
            /// methods above.
            /// </summary>
            static Delegate GetSetGpsPower_ZHandler()
            {
                if (cb_setGpsPower_Z == null)
                    cb_setGpsPower_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetGpsPower_Z));
                return cb_setGpsPower_Z;
            }

            static void n_SetGpsPower_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetGpsPower(p0);
            }

            [Register("setGpsPower", "(Z)V", "GetSetGpsPower_ZHandler")]
            public virtual unsafe void SetGpsPower(bool p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setGpsPower.(Z)V", this, __args);
            }

            /// <summary>
            /// _JniMarshal_PPI_Z describes an int parameter with a boolean return. This is the
            /// first method here whose Java side reports a result, so the delegate type differs
            /// from the void setters.
            /// </summary>
            static Delegate GetSetJeitaTestMode_IHandler()
            {
                if (cb_setJeitaTestMode_I == null)
                    cb_setJeitaTestMode_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_Z(n_SetJeitaTestMode_I));
                return cb_setJeitaTestMode_I;
            }

            /// <summary>
            /// The bool returned by the managed method goes back to Java as the native method's
            /// boolean result.
            /// </summary>
            static bool n_SetJeitaTestMode_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                return Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetJeitaTestMode(p0);
            }

            [Register("setJeitaTestMode", "(I)Z", "GetSetJeitaTestMode_IHandler")]
            public virtual unsafe bool SetJeitaTestMode(int p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // InvokeVirtualBooleanMethod selects the boolean-returning JNI call. Java's result
                // is returned as is, and the int argument is passed without any range check here.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("setJeitaTestMode.(I)Z", this, __args);
            }

            /// <summary>
            /// _JniMarshal_PPL_Z takes one object reference, here a java.lang.String, and returns a
            /// boolean.
            /// </summary>
            static Delegate GetSetMockLocationApp_Ljava_lang_String_Handler()
            {
                if (cb_setMockLocationApp_Ljava_lang_String_ == null)
                    cb_setMockLocationApp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_SetMockLocationApp_Ljava_lang_String_));
                return cb_setMockLocationApp_Ljava_lang_String_;
            }

            /// <summary>
            /// Two lookups happen here: the peer for the Java object, and a managed copy of the
            /// Java string. DoNotTransfer leaves the string's local reference to the JNI caller,
            /// which frees it when the native call returns.
            /// </summary>
            static bool n_SetMockLocationApp_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                return __this.SetMockLocationApp(p0);
            }

            [Register("setMockLocationApp", "(Ljava/lang/String;)Z", "GetSetMockLocationApp_Ljava_lang_String_Handler")]
            public virtual unsafe bool SetMockLocationApp(string p0)
            {
                // Creates a Java string as a JNI local reference. Local references are limited per
                // native frame, so each one created here is deleted in the finally block.
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // The slot holds the Java string's handle, not the managed string, because JNI
                    // can only take references to Java objects.
                    __args[0] = new JniArgumentValue(native_p0);
                    return _members.InstanceMethods.InvokeVirtualBooleanMethod("setMockLocationApp.(Ljava/lang/String;)Z", this, __args);
                }
                finally {
                    // Runs even when the Java method throws, so the local reference is released on
                    // both the success path and the exception path.
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            /// <summary>
            /// _JniMarshal_PPZ_I returns an int, unlike the boolean results of the neighbouring
            /// setters.
            /// </summary>
            static Delegate GetSetNfcEnabled_ZHandler()
            {
                if (cb_setNfcEnabled_Z == null)
                    cb_setNfcEnabled_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_I(n_SetNfcEnabled_Z));
                return cb_setNfcEnabled_Z;
            }

            static int n_SetNfcEnabled_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                // The int from the managed method passes straight back to Java; no mapping is
                // applied in either direction.
                return Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetNfcEnabled(p0);
            }

            [Register("setNfcEnabled", "(Z)I", "GetSetNfcEnabled_ZHandler")]
            public virtual unsafe int SetNfcEnabled(bool p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // InvokeVirtualInt32Method returns Java's int unchanged; this layer assigns no
                // meaning to particular values.
                return _members.InstanceMethods.InvokeVirtualInt32Method("setNfcEnabled.(Z)I", this, __args);
            }

            /// <summary>
            /// Connector for setNonMarketAppsAllowed, which takes and returns a boolean; this shape
            /// is marked by the trailing Z after the underscore in _JniMarshal_PPZ_Z.
            /// </summary>
            static Delegate GetSetNonMarketAppsAllowed_ZHandler()
            {
                if (cb_setNonMarketAppsAllowed_Z == null)
                    cb_setNonMarketAppsAllowed_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_Z(n_SetNonMarketAppsAllowed_Z));
                return cb_setNonMarketAppsAllowed_Z;
            }

            static bool n_SetNonMarketAppsAllowed_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                return Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetNonMarketAppsAllowed(p0);
            }

            [Register("setNonMarketAppsAllowed", "(Z)Z", "GetSetNonMarketAppsAllowed_ZHandler")]
            public virtual unsafe bool SetNonMarketAppsAllowed(bool p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // The (Z)Z signature pairs a boolean argument with a boolean result, which is
                // returned to the caller as is.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("setNonMarketAppsAllowed.(Z)Z", this, __args);
            }

            /// <summary>
            /// Connector for setPowerSaveModeJEITA. It uses the same boolean-to-boolean delegate
            /// type as setNonMarketAppsAllowed but caches its own delegate.
            /// </summary>
            static Delegate GetSetPowerSaveModeJEITA_ZHandler()
            {
                if (cb_setPowerSaveModeJEITA_Z == null)
                    cb_setPowerSaveModeJEITA_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_Z(n_SetPowerSaveModeJEITA_Z));
                return cb_setPowerSaveModeJEITA_Z;
            }

            static bool n_SetPowerSaveModeJEITA_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                return Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetPowerSaveModeJEITA(p0);
            }

            [Register("setPowerSaveModeJEITA", "(Z)Z", "GetSetPowerSaveModeJEITA_ZHandler")]
            public virtual unsafe bool SetPowerSaveModeJEITA(bool p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("setPowerSaveModeJEITA.(Z)Z", this, __args);
            }

            /// <summary>
            /// Connector for setReconnectionInterval, with an int parameter and a boolean result
            /// like setJeitaTestMode.
            /// </summary>
            static Delegate GetSetReconnectionInterval_IHandler()
            {
                if (cb_setReconnectionInterval_I == null)
                    cb_setReconnectionInterval_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_Z(n_SetReconnectionInterval_I));
                return cb_setReconnectionInterval_I;
            }

            static bool n_SetReconnectionInterval_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                return Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetReconnectionInterval(p0);
            }

            [Register("setReconnectionInterval", "(I)Z", "GetSetReconnectionInterval_IHandler")]
            public virtual unsafe bool SetReconnectionInterval(int p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // The int is passed to Java exactly as given, and Java's boolean result is
                // returned.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("setReconnectionInterval.(I)Z", this, __args);
            }

            /// <summary>
            /// Connector for setRotationLock, which is void and takes a boolean.
            /// </summary>
            static Delegate GetSetRotationLock_ZHandler()
            {
                if (cb_setRotationLock_Z == null)
                    cb_setRotationLock_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetRotationLock_Z));
                return cb_setRotationLock_Z;
            }

            static void n_SetRotationLock_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetRotationLock(p0);
            }

            [Register("setRotationLock", "(Z)V", "GetSetRotationLock_ZHandler")]
            public virtual unsafe void SetRotationLock(bool p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setRotationLock.(Z)V", this, __args);
            }

            /// <summary>
            /// _JniMarshal_PPZI_V carries two parameters, a boolean followed by an int, in the
            /// order the (ZI)V signature lists them.
            /// </summary>
            static Delegate GetSetScreenBrightness_ZIHandler()
            {
                if (cb_setScreenBrightness_ZI == null)
                    cb_setScreenBrightness_ZI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZI_V(n_SetScreenBrightness_ZI));
                return cb_setScreenBrightness_ZI;
            }

            static void n_SetScreenBrightness_ZI(IntPtr jnienv, IntPtr native__this, bool p0, int p1)
            {
                // Parameter order is kept end to end: p0 is the boolean and p1 is the int on both
                // the native and managed sides.
                Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetScreenBrightness(p0, p1);
            }

            [Register("setScreenBrightness", "(ZI)V", "GetSetScreenBrightness_ZIHandler")]
            public virtual unsafe void SetScreenBrightness(bool p0, int p1)
            {
                // Two slots, filled in signature order. Swapping them would hand Java an int where
                // it reads a boolean, because JNI argument values carry no type tags.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setScreenBrightness.(ZI)V", this, __args);
            }

            /// <summary>
            /// Connector for setScreenOffTimeout, which has an int argument and a boolean result.
            /// </summary>
            static Delegate GetSetScreenOffTimeout_IHandler()
            {
                if (cb_setScreenOffTimeout_I == null)
                    cb_setScreenOffTimeout_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_Z(n_SetScreenOffTimeout_I));
                return cb_setScreenOffTimeout_I;
            }

            static bool n_SetScreenOffTimeout_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                return Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetScreenOffTimeout(p0);
            }

            [Register("setScreenOffTimeout", "(I)Z", "GetSetScreenOffTimeout_IHandler")]
            public virtual unsafe bool SetScreenOffTimeout(int p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("setScreenOffTimeout.(I)Z", this, __args);
            }

            /// <summary>
            /// _JniMarshal_PPIII_V has three int parameters and no return. It is the widest
            /// argument list among these methods.
            /// </summary>
            static Delegate GetSetStreamVolume_IIIHandler()
            {
                if (cb_setStreamVolume_III == null)
                    cb_setStreamVolume_III = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIII_V(n_SetStreamVolume_III));
                return cb_setStreamVolume_III;
            }

            static void n_SetStreamVolume_III(IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
            {
                // The three ints are forwarded positionally, so a managed override receives them
                // in the same order Java passed them.
                Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetStreamVolume(p0, p1, p2);
            }

            [Register("setStreamVolume", "(III)V", "GetSetStreamVolume_IIIHandler")]
            public virtual unsafe void SetStreamVolume(int p0, int p1, int p2)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1);
                __args[2] = new JniArgumentValue(p2);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setStreamVolume.(III)V", this, __args);
            }

            /// <summary>
            /// Connector for setStyluspenMode, which takes a boolean and returns nothing.
            /// </summary>
            static Delegate GetSetStyluspenMode_ZHandler()
            {
                if (cb_setStyluspenMode_Z == null)
                    cb_setStyluspenMode_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetStyluspenMode_Z));
                return cb_setStyluspenMode_Z;
            }

            static void n_SetStyluspenMode_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetStyluspenMode(p0);
            }

            [Register("setStyluspenMode", "(Z)V", "GetSetStyluspenMode_ZHandler")]
            public virtual unsafe void SetStyluspenMode(bool p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setStyluspenMode.(Z)V", this, __args);
            }

            /// <summary>
            /// _JniMarshal_PPLZ_V takes an object reference, here a String, then a boolean, and
            /// returns nothing.
            /// </summary>
            static Delegate GetSetUninstallBlocked_Ljava_lang_String_ZHandler()
            {
                if (cb_setUninstallBlocked_Ljava_lang_String_Z == null)
                    cb_setUninstallBlocked_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLZ_V(n_SetUninstallBlocked_Ljava_lang_String_Z));
                return cb_setUninstallBlocked_Ljava_lang_String_Z;
            }

            /// <summary>
            /// The string is converted to a managed copy before the managed method is called, while
            /// the boolean p1 arrives already converted.
            /// </summary>
            static void n_SetUninstallBlocked_Ljava_lang_String_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
            {
                var __this = Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.SetUninstallBlocked(p0, p1);
            }

            [Register("setUninstallBlocked", "(Ljava/lang/String;Z)V", "GetSetUninstallBlocked_Ljava_lang_String_ZHandler")]
            public virtual unsafe void SetUninstallBlocked(string p0, bool p1)
            {
                // The local reference is created before the try block, so the finally block only
                // deletes a reference that actually exists.
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                    __args[0] = new JniArgumentValue(native_p0);
                    __args[1] = new JniArgumentValue(p1);
                    // The string handle in slot 0 and the boolean in slot 1 match the order in
                    // (Ljava/lang/String;Z)V.
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setUninstallBlocked.(Ljava/lang/String;Z)V", this, __args);
                }
                finally {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            /// <summary>
            /// Connector for setUsbPriority, which takes an int and returns a boolean.
            /// </summary>
            static Delegate GetSetUsbPriority_IHandler()
            {
                if (cb_setUsbPriority_I == null)
                    cb_setUsbPriority_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_Z(n_SetUsbPriority_I));
                return cb_setUsbPriority_I;
            }

            static bool n_SetUsbPriority_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                return Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetUsbPriority(p0);
            }

            [Register("setUsbPriority", "(I)Z", "GetSetUsbPriority_IHandler")]
            public virtual unsafe bool SetUsbPriority(int p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("setUsbPriority.(I)Z", this, __args);
            }

            /// <summary>
            /// Connector for setUserRestriction, which has the same string-plus-boolean,
            /// void-returning shape as setUninstallBlocked.
            /// </summary>
            static Delegate GetSetUserRestriction_Ljava_lang_String_ZHandler()
            {
                if (cb_setUserRestriction_Ljava_lang_String_Z == null)
                    cb_setUserRestriction_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLZ_V(n_SetUserRestriction_Ljava_lang_String_Z));
                return cb_setUserRestriction_Ljava_lang_String_Z;
            }

            static void n_SetUserRestriction_Ljava_lang_String_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
            {
                var __this = Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.SetUserRestriction(p0, p1);
            }

            [Register("setUserRestriction", "(Ljava/lang/String;Z)V", "GetSetUserRestriction_Ljava_lang_String_ZHandler")]
            public virtual unsafe void SetUserRestriction(string p0, bool p1)
            {
                // This follows the same create, call, delete sequence as setUninstallBlocked, so
                // each Java string made here is released in the finally block.
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                    __args[0] = new JniArgumentValue(native_p0);
                    __args[1] = new JniArgumentValue(p1);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setUserRestriction.(Ljava/lang/String;Z)V", this, __args);
                }
                finally {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            /// <summary>
            /// _JniMarshal_PPLZ_Z takes a WifiConfiguration reference and a boolean and returns a
            /// boolean.
            /// </summary>
            static Delegate GetSetWifiApEnabled_Landroid_net_wifi_WifiConfiguration_ZHandler()
            {
                if (cb_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z == null)
                    cb_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLZ_Z(n_SetWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z));
                return cb_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z;
            }

            static bool n_SetWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
            {
                var __this = Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Resolves the incoming handle to the managed WifiConfiguration wrapper without
                // taking ownership of the reference, so the override works with the same Java
                // object that Java passed in.
                var p0 = Java.Lang.Object.GetObject<WifiConfiguration>(native_p0, JniHandleOwnership.DoNotTransfer);
                return __this.SetWifiApEnabled(p0, p1);
            }

            [Register("setWifiApEnabled", "(Landroid/net/wifi/WifiConfiguration;Z)Z", "GetSetWifiApEnabled_Landroid_net_wifi_WifiConfiguration_ZHandler")]
            public virtual unsafe bool SetWifiApEnabled(WifiConfiguration p0, bool p1)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // A null argument becomes IntPtr.Zero, which Java receives as null. Otherwise the
                // wrapper's existing handle is used, and because no new local reference is
                // created, none has to be deleted afterwards.
                __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                __args[1] = new JniArgumentValue(p1);
                // The result is held in a local variable so that GC.KeepAlive can run after the
                // Java call and before the method returns.
                bool result = _members.InstanceMethods.InvokeVirtualBooleanMethod("setWifiApEnabled.(Landroid/net/wifi/WifiConfiguration;Z)Z", this, __args);
                // Keeps p0 reachable until the Java call has finished. Otherwise the collector
                // could treat it as dead once Handle is read, and its finalization could release
                // the reference Java is still using.
                GC.KeepAlive(p0);
                return result;
            }

            /// <summary>
            /// Connector for setWifiEnabled, which takes and returns a boolean.
            /// </summary>
            static Delegate GetSetWifiEnabled_ZHandler()
            {
                if (cb_setWifiEnabled_Z == null)
                    cb_setWifiEnabled_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_Z(n_SetWifiEnabled_Z));
                return cb_setWifiEnabled_Z;
            }

            static bool n_SetWifiEnabled_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                return Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetWifiEnabled(p0);
            }

            [Register("setWifiEnabled", "(Z)Z", "GetSetWifiEnabled_ZHandler")]
            public virtual unsafe bool SetWifiEnabled(bool p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // Java's boolean result is returned directly, with no local variable or KeepAlive,
                // because only a primitive is passed.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("setWifiEnabled.(Z)Z", this, __args);
            }

            /// <summary>
            /// Connector for turnOnKeyboardBacklight, the last binding here; it has a boolean
            /// parameter and no return.
            /// </summary>
            static Delegate GetTurnOnKeyboardBacklight_ZHandler()
            {
                if (cb_turnOnKeyboardBacklight_Z == null)
                    cb_turnOnKeyboardBacklight_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_TurnOnKeyboardBacklight_Z));
                return cb_turnOnKeyboardBacklight_Z;
            }

            static void n_TurnOnKeyboardBacklight_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                Java.Lang.Object.GetObject<DeviceServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).TurnOnKeyboardBacklight(p0);
            }

            [Register("turnOnKeyboardBacklight", "(Z)V", "GetTurnOnKeyboardBacklight_ZHandler")]
            public virtual unsafe void TurnOnKeyboardBacklight(bool p0)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // As with the other void methods, the only way a failure reaches the caller is a
                // Java exception surfacing here.
                _members.InstanceMethods.InvokeVirtualVoidMethod("turnOnKeyboardBacklight.(Z)V", this, __args);
            }
        }
    }
}
