/*
 * Connects a set of scanner-service operations between managed code and a Java object, in both
 * directions. Each public virtual method packs its arguments into JNI values and calls the Java
 * method named in its Register attribute through _members. Each static n_ method does the reverse:
 * it turns a call arriving from Java into a call on the managed Proxy instance. The third argument
 * of Register names a Get…Handler connector, which builds the matching n_ delegate once and caches
 * it in a static cb_ field. Strings and byte arrays become JNI references that are released after
 * the call, and byte arrays are copied back so changes made on the other side reach the caller.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Lang;
using Java.Interop;
namespace Device.Common
{
    public abstract partial class ScannerServiceStub : global::Android.OS.Binder, global::Device.Common.IScannerService
    {
        public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IScannerService
        {
#pragma warning disable 0169
            /// <summary>
            /// Reverse path for aDecodeImageStreamRead. It finds the managed Proxy behind
            /// native__this, turns the Java byte array into a managed byte[], and calls the virtual
            /// ADecodeImageStreamRead so that a subclass override receives the call. The int result
            /// goes back to Java unchanged.
            /// </summary>
            static int n_ADecodeImageStreamRead_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0) {
                // DoNotTransfer leaves ownership of the JNI reference with the caller, so the
                // managed side only borrows it for this lookup. The ! tells the compiler to treat
                // the peer as present.
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // The byte type argument tells GetArray to read a Java byte[], matching [B in the
                // descriptor. p0 is nullable, which the check below allows for.
                byte[]? p0 = (byte[]?) JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
                int __ret = __this.ADecodeImageStreamRead (p0);
                // p0 is a separate managed array, so anything the managed method writes into it
                // would be lost unless it is copied back into the Java array. The copy-back is
                // skipped when there is no array.
                if (p0 != null)
                    JNIEnv.CopyArray(p0, native_p0);
                return __ret;
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// Connector named by the Register attribute on ADecodeImageStreamStart. It creates the
            /// delegate on the first call and stores it in cb_aDecodeImageStreamStart, and later
            /// calls return that same instance. The static field keeps the delegate reachable for
            /// as long as the Java side may call through it.
            /// </summary>
            static Delegate GetADecodeImageStreamStartHandler() {
                if (cb_aDecodeImageStreamStart == null)
                    cb_aDecodeImageStreamStart = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_ADecodeImageStreamStart);
                return cb_aDecodeImageStreamStart;
            }
            /// <summary>
            /// Takes no Java arguments beyond the environment and the object handle. The bool from
            /// the managed method becomes the Java boolean result.
            /// </summary>
            static bool n_ADecodeImageStreamStart(IntPtr jnienv, IntPtr native__this) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.ADecodeImageStreamStart ();
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// Same lazy build-and-cache pattern as the start handler, stored in
            /// cb_aDecodeImageStreamStop.
            /// </summary>
            static Delegate GetADecodeImageStreamStopHandler() {
                if (cb_aDecodeImageStreamStop == null)
                    cb_aDecodeImageStreamStop = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_ADecodeImageStreamStop);
                return cb_aDecodeImageStreamStop;
            }
            /// <summary>
            /// Resolves the managed peer and forwards to the virtual ADecodeImageStreamStop, so an
            /// override decides the boolean that Java receives.
            /// </summary>
            static bool n_ADecodeImageStreamStop(IntPtr jnienv, IntPtr native__this) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.ADecodeImageStreamStop ();
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// The _Z suffix follows the JNI code Z for a single boolean parameter. Hence the
            /// delegate is Action&lt;IntPtr, IntPtr, bool&gt;: two handles plus the flag, and no
            /// return value, matching V.
            /// </summary>
            static Delegate GetADecodeImageTestMode_ZHandler() {
                if (cb_aDecodeImageTestMode_Z == null)
                    cb_aDecodeImageTestMode_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>) n_ADecodeImageTestMode_Z);
                return cb_aDecodeImageTestMode_Z;
            }

            /// <summary>
            /// The boolean arrives as a plain value rather than a reference, so there is nothing to
            /// convert or release before forwarding.
            /// </summary>
            static void n_ADecodeImageTestMode_Z(IntPtr jnienv, IntPtr native__this, bool p0) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.ADecodeImageTestMode (p0);
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// The _I suffix and the descriptor (I)V mean one Java int in and nothing out, which is
            /// why the delegate type is Action&lt;IntPtr, IntPtr, int&gt;.
            /// </summary>
            static Delegate GetADecodeNotifyState_IHandler() {
                if (cb_aDecodeNotifyState_I == null)
                    cb_aDecodeNotifyState_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_ADecodeNotifyState_I);
                return cb_aDecodeNotifyState_I;
            }

            /// <summary>
            /// Forwards the int exactly as received. For example, a Java call with 3 reaches
            /// ADecodeNotifyState(3).
            /// </summary>
            static void n_ADecodeNotifyState_I(IntPtr jnienv, IntPtr native__this, int p0) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.ADecodeNotifyState (p0);
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// Delegate for a call with no parameters and no result, so only the two handles appear
            /// in Action&lt;IntPtr, IntPtr&gt;.
            /// </summary>
            static Delegate GetADecodeOemInitHandler() {
                if (cb_aDecodeOemInit == null)
                    cb_aDecodeOemInit = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_ADecodeOemInit);
                return cb_aDecodeOemInit;
            }

            /// <summary>
            /// Resolves the peer and calls ADecodeOemInit. There are no arguments to unpack.
            /// </summary>
            static void n_ADecodeOemInit(IntPtr jnienv, IntPtr native__this) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.ADecodeOemInit ();
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// The Java String parameter arrives as a JNI reference, so the delegate takes a third
            /// IntPtr rather than a managed string. The n_ method does the conversion.
            /// </summary>
            static Delegate GetADecodeOpenBeepFile_Ljava_lang_String_Handler() {
                if (cb_aDecodeOpenBeepFile_Ljava_lang_String_ == null)
                    cb_aDecodeOpenBeepFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_ADecodeOpenBeepFile_Ljava_lang_String_);
                return cb_aDecodeOpenBeepFile_Ljava_lang_String_;
            }

            static void n_ADecodeOpenBeepFile_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // GetString builds a managed string from the Java string without taking ownership
                // of native_p0. p0 is declared nullable so that an absent string can pass through
                // to the managed method.
                string? p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeOpenBeepFile (p0);
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// Cached delegate for aDecodeRestore1DSetting, a call with no parameters and no
            /// result.
            /// </summary>
            static Delegate GetADecodeRestore1DSettingHandler() {
                if (cb_aDecodeRestore1DSetting == null)
                    cb_aDecodeRestore1DSetting = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_ADecodeRestore1DSetting);
                return cb_aDecodeRestore1DSetting;
            }

            /// <summary>
            /// Forwards to the virtual ADecodeRestore1DSetting on the resolved peer.
            /// </summary>
            static void n_ADecodeRestore1DSetting(IntPtr jnienv, IntPtr native__this) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.ADecodeRestore1DSetting ();
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// Func&lt;IntPtr, IntPtr, IntPtr, bool&gt; matches ([B)Z: a byte array reference in
            /// and a boolean out.
            /// </summary>
            static Delegate GetADecodeSendArbitraryCommand_arrayBHandler() {
                if (cb_aDecodeSendArbitraryCommand_arrayB == null)
                    cb_aDecodeSendArbitraryCommand_arrayB = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>) n_ADecodeSendArbitraryCommand_arrayB);
                return cb_aDecodeSendArbitraryCommand_arrayB;
            }

            /// <summary>
            /// Follows the same array handling as the image-stream read path, but returns a bool.
            /// The managed method sees a managed copy of the command bytes.
            /// </summary>
            static bool n_ADecodeSendArbitraryCommand_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                byte[]? p0 = (byte[]?) JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
                bool __ret = __this.ADecodeSendArbitraryCommand (p0);
                // Writes any changes the managed method made to the command buffer back into the
                // caller's Java array before returning the result.
                if (p0 != null)
                    JNIEnv.CopyArray(p0, native_p0);
                return __ret;
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// Connector for the int setter aDecodeSet1DQuietZoneLevel. It is cached in its own
            /// static field so each Java method keeps a distinct delegate.
            /// </summary>
            static Delegate GetADecodeSet1DQuietZoneLevel_IHandler() {
                if (cb_aDecodeSet1DQuietZoneLevel_I == null)
                    cb_aDecodeSet1DQuietZoneLevel_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_ADecodeSet1DQuietZoneLevel_I);
                return cb_aDecodeSet1DQuietZoneLevel_I;
            }

            /// <summary>
            /// Passes the Java int through as the level. The method does no range checking, so any
            /// value reaches ADecodeSet1DQuietZoneLevel.
            /// </summary>
            static void n_ADecodeSet1DQuietZoneLevel_I(IntPtr jnienv, IntPtr native__this, int p0) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.ADecodeSet1DQuietZoneLevel (p0);
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// Builds and caches the delegate for the int setter aDecodeSetAdaptiveScanningMode.
            /// </summary>
            static Delegate GetADecodeSetAdaptiveScanningMode_IHandler() {
                if (cb_aDecodeSetAdaptiveScanningMode_I == null)
                    cb_aDecodeSetAdaptiveScanningMode_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_ADecodeSetAdaptiveScanningMode_I);
                return cb_aDecodeSetAdaptiveScanningMode_I;
            }

            /// <summary>
            /// Forwards the int mode to the managed peer unchanged.
            /// </summary>
            static void n_ADecodeSetAdaptiveScanningMode_I(IntPtr jnienv, IntPtr native__this, int p0) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.ADecodeSetAdaptiveScanningMode (p0);
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// Builds and caches the delegate for the int setter aDecodeSetAimOn.
            /// </summary>
            static Delegate GetADecodeSetAimOn_IHandler() {
                if (cb_aDecodeSetAimOn_I == null)
                    cb_aDecodeSetAimOn_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_ADecodeSetAimOn_I);
                return cb_aDecodeSetAimOn_I;
            }

            /// <summary>
            /// The int arrives and is forwarded as is; no mapping between numbers and on or off
            /// happens here.
            /// </summary>
            static void n_ADecodeSetAimOn_I(IntPtr jnienv, IntPtr native__this, int p0) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.ADecodeSetAimOn (p0);
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// Builds and caches the delegate for the int setter aDecodeSetAimerEnable.
            /// </summary>
            static Delegate GetADecodeSetAimerEnable_IHandler() {
                if (cb_aDecodeSetAimerEnable_I == null)
                    cb_aDecodeSetAimerEnable_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_ADecodeSetAimerEnable_I);
                return cb_aDecodeSetAimerEnable_I;
            }

            /// <summary>
            /// Forwards the int unchanged to ADecodeSetAimerEnable.
            /// </summary>
            static void n_ADecodeSetAimerEnable_I(IntPtr jnienv, IntPtr native__this, int p0) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.ADecodeSetAimerEnable (p0);
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// Builds and caches the delegate for the int setter aDecodeSetAimerTimeOut.
            /// </summary>
            static Delegate GetADecodeSetAimerTimeOut_IHandler() {
                if (cb_aDecodeSetAimerTimeOut_I == null)
                    cb_aDecodeSetAimerTimeOut_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_ADecodeSetAimerTimeOut_I);
                return cb_aDecodeSetAimerTimeOut_I;
            }

            /// <summary>
            /// The timeout value is passed through without unit conversion or limits.
            /// </summary>
            static void n_ADecodeSetAimerTimeOut_I(IntPtr jnienv, IntPtr native__this, int p0) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.ADecodeSetAimerTimeOut (p0);
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// Builds and caches the delegate for the int setter aDecodeSetBatteryTestMode.
            /// </summary>
            static Delegate GetADecodeSetBatteryTestMode_IHandler() {
                if (cb_aDecodeSetBatteryTestMode_I == null)
                    cb_aDecodeSetBatteryTestMode_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_ADecodeSetBatteryTestMode_I);
                return cb_aDecodeSetBatteryTestMode_I;
            }

            /// <summary>
            /// Forwards the int unchanged to ADecodeSetBatteryTestMode.
            /// </summary>
            static void n_ADecodeSetBatteryTestMode_I(IntPtr jnienv, IntPtr native__this, int p0) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.ADecodeSetBatteryTestMode (p0);
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// Builds and caches the delegate for the int setter aDecodeSetBeepEnable.
            /// </summary>
            static Delegate GetADecodeSetBeepEnable_IHandler() {
                if (cb_aDecodeSetBeepEnable_I == null)
                    cb_aDecodeSetBeepEnable_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_ADecodeSetBeepEnable_I);
                return cb_aDecodeSetBeepEnable_I;
            }

            /// <summary>
            /// Forwards the int unchanged to ADecodeSetBeepEnable.
            /// </summary>
            static void n_ADecodeSetBeepEnable_I(IntPtr jnienv, IntPtr native__this, int p0) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.ADecodeSetBeepEnable (p0);
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// String-parameter connector, shaped like the beep-file opener: a third IntPtr carries
            /// the Java string reference.
            /// </summary>
            static Delegate GetADecodeSetBeepFailFile_Ljava_lang_String_Handler() {
                if (cb_aDecodeSetBeepFailFile_Ljava_lang_String_ == null)
                    cb_aDecodeSetBeepFailFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_ADecodeSetBeepFailFile_Ljava_lang_String_);
                return cb_aDecodeSetBeepFailFile_Ljava_lang_String_;
            }

            static void n_ADecodeSetBeepFailFile_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Converts the Java string to managed text without taking the reference, then
                // hands it to ADecodeSetBeepFailFile.
                string? p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetBeepFailFile (p0);
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// String-parameter connector for aDecodeSetBeepSuccessFile, cached like the others.
            /// </summary>
            static Delegate GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler() {
                if (cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_ == null)
                    cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_ADecodeSetBeepSuccessFile_Ljava_lang_String_);
                return cb_aDecodeSetBeepSuccessFile_Ljava_lang_String_;
            }

            static void n_ADecodeSetBeepSuccessFile_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Same string conversion as the fail-file path, targeting
                // ADecodeSetBeepSuccessFile.
                string? p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetBeepSuccessFile (p0);
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// Builds and caches the delegate for the int setter aDecodeSetBidirectionalMode.
            /// </summary>
            static Delegate GetADecodeSetBidirectionalMode_IHandler() {
                if (cb_aDecodeSetBidirectionalMode_I == null)
                    cb_aDecodeSetBidirectionalMode_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_ADecodeSetBidirectionalMode_I);
                return cb_aDecodeSetBidirectionalMode_I;
            }

            /// <summary>
            /// Forwards the int unchanged to ADecodeSetBidirectionalMode.
            /// </summary>
            static void n_ADecodeSetBidirectionalMode_I(IntPtr jnienv, IntPtr native__this, int p0) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.ADecodeSetBidirectionalMode (p0);
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// Builds and caches the delegate for the int setter aDecodeSetCenterWindowEnable.
            /// </summary>
            static Delegate GetADecodeSetCenterWindowEnable_IHandler() {
                if (cb_aDecodeSetCenterWindowEnable_I == null)
                    cb_aDecodeSetCenterWindowEnable_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_ADecodeSetCenterWindowEnable_I);
                return cb_aDecodeSetCenterWindowEnable_I;
            }

            /// <summary>
            /// Forwards the int unchanged to ADecodeSetCenterWindowEnable.
            /// </summary>
            static void n_ADecodeSetCenterWindowEnable_I(IntPtr jnienv, IntPtr native__this, int p0) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.ADecodeSetCenterWindowEnable (p0);
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// Builds and caches the delegate for the int setter aDecodeSetCenterWindowTolerance.
            /// </summary>
            static Delegate GetADecodeSetCenterWindowTolerance_IHandler() {
                if (cb_aDecodeSetCenterWindowTolerance_I == null)
                    cb_aDecodeSetCenterWindowTolerance_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_ADecodeSetCenterWindowTolerance_I);
                return cb_aDecodeSetCenterWindowTolerance_I;
            }

            /// <summary>
            /// The tolerance is passed through without limits.
            /// </summary>
            static void n_ADecodeSetCenterWindowTolerance_I(IntPtr jnienv, IntPtr native__this, int p0) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.ADecodeSetCenterWindowTolerance (p0);
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// String-parameter connector for aDecodeSetCharset.
            /// </summary>
            static Delegate GetADecodeSetCharset_Ljava_lang_String_Handler() {
                if (cb_aDecodeSetCharset_Ljava_lang_String_ == null)
                    cb_aDecodeSetCharset_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_ADecodeSetCharset_Ljava_lang_String_);
                return cb_aDecodeSetCharset_Ljava_lang_String_;
            }

            static void n_ADecodeSetCharset_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0) {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Passes the charset name from Java to ADecodeSetCharset as a managed string. The
                // text is not validated.
                string? p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetCharset (p0);
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// Builds and caches a delegate for aDecodeSetClockMode24Mhz with the same
            /// Action&lt;IntPtr, IntPtr, int&gt; shape as the other single-int setters.
            /// </summary>
            static Delegate GetADecodeSetClockMode24Mhz_IHandler() {
                if (cb_aDecodeSetClockMode24Mhz_I == null)
                    cb_aDecodeSetClockMode24Mhz_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_ADecodeSetClockMode24Mhz_I);
                return cb_aDecodeSetClockMode24Mhz_I;
            }
#pragma warning restore 0169

            /// <summary>
            /// Register binds this method to the Java method aDecodeImageStreamRead with descriptor
            /// ([B)I, meaning one byte array in and an int out. It also names the connector for the
            /// reverse direction. The call copies p0 into a new Java array, invokes the Java
            /// method, then copies the Java array back into p0, so bytes the Java side writes into
            /// the buffer reach the caller.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeImageStreamRead", "([B)I", "GetADecodeImageStreamRead_arrayBHandler")]
            public virtual unsafe int ADecodeImageStreamRead (byte[]? p0)
            {
                // __id joins the Java method name and its JNI descriptor with a dot. _members uses
                // this key to identify which Java method to call on this object.
                const string __id = "aDecodeImageStreamRead.([B)I";
                // Creates a Java byte array filled from p0. The local reference it returns is
                // released in the finally block.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
                try {
                    // stackalloc puts the single argument slot on the stack, so it costs no heap
                    // allocation and is gone when the method returns.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
                    return __rm;
                } finally {
                    // The copy-back sits in finally, so p0 receives the Java array's contents even
                    // if the Java call throws. CopyArray has to come before DeleteLocalRef because
                    // the reference is no longer usable afterwards.
                    if (p0 != null) {
                        global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
                        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                    }
                    // KeepAlive holds p0 reachable up to this point, so the managed array cannot
                    // be collected while the call and the copy-back still depend on it.
                    global::System.GC.KeepAlive (p0);
                }
            }

            /// <summary>
            /// Descriptor ()Z: no arguments and a boolean result. A zero-argument call passes null
            /// instead of an argument pointer.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeImageStreamStart", "()Z", "GetADecodeImageStreamStartHandler")]
            public virtual unsafe bool ADecodeImageStreamStart ()
            {
                const string __id = "aDecodeImageStreamStart.()Z";
                try {
                    // Returns the Java boolean directly; there are no references to clean up.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }

            /// <summary>
            /// Same shape as ADecodeImageStreamStart: no arguments and a boolean result for
            /// aDecodeImageStreamStop.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeImageStreamStop", "()Z", "GetADecodeImageStreamStopHandler")]
            public virtual unsafe bool ADecodeImageStreamStop ()
            {
                const string __id = "aDecodeImageStreamStop.()Z";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }

            /// <summary>
            /// Descriptor (Z)V: one boolean and no result. A primitive needs no JNI reference, so
            /// nothing is created or released and no try/finally is needed.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeImageTestMode", "(Z)V", "GetADecodeImageTestMode_ZHandler")]
            public virtual unsafe void ADecodeImageTestMode (bool p0)
            {
                const string __id = "aDecodeImageTestMode.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The bool constructor of JniArgumentValue carries the flag as a Java boolean,
                // matching Z.
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            /// <summary>
            /// Descriptor (I)V: the int is placed straight into the argument slot, so a call with 2
            /// invokes the Java aDecodeNotifyState(2).
            /// </summary>
            [global::Android.Runtime.Register("aDecodeNotifyState", "(I)V", "GetADecodeNotifyState_IHandler")]
            public virtual unsafe void ADecodeNotifyState (int p0)
            {
                const string __id = "aDecodeNotifyState.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            /// <summary>
            /// Descriptor ()V: no arguments and no result, so null is passed for the argument
            /// pointer.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeOemInit", "()V", "GetADecodeOemInitHandler")]
            public virtual unsafe void ADecodeOemInit ()
            {
                const string __id = "aDecodeOemInit.()V";
                try {
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
                } finally {
                }
            }

            /// <summary>
            /// Descriptor (Ljava/lang/String;)V. The managed string is turned into a Java string
            /// reference for the call and released afterwards.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeOpenBeepFile", "(Ljava/lang/String;)V", "GetADecodeOpenBeepFile_Ljava_lang_String_Handler")]
            public virtual unsafe void ADecodeOpenBeepFile (string? p0)
            {
                const string __id = "aDecodeOpenBeepFile.(Ljava/lang/String;)V";
                // NewString creates a Java string from p0. The finally block deletes it even when
                // the Java call throws, so repeated calls on one thread do not pile up local
                // references.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// Descriptor ()V: a plain call on the Java object with no arguments.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeRestore1DSetting", "()V", "GetADecodeRestore1DSettingHandler")]
            public virtual unsafe void ADecodeRestore1DSetting ()
            {
                const string __id = "aDecodeRestore1DSetting.()V";
                try {
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
                } finally {
                }
            }

            /// <summary>
            /// Descriptor ([B)Z. This follows the same array pattern as ADecodeImageStreamRead but
            /// returns a boolean. The command buffer is copied back, so bytes the Java side changes
            /// in it become visible to the caller.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeSendArbitraryCommand", "([B)Z", "GetADecodeSendArbitraryCommand_arrayBHandler")]
            public virtual unsafe bool ADecodeSendArbitraryCommand (byte[]? p0)
            {
                const string __id = "aDecodeSendArbitraryCommand.([B)Z";
                // Copies the command bytes into a new Java array before the call.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                    return __rm;
                } finally {
                    // Copies back and releases only when p0 is non-null.
                    if (p0 != null) {
                        global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
                        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                    }
                    // Keeps the managed command array alive until the copy-back has finished.
                    global::System.GC.KeepAlive (p0);
                }
            }

            /// <summary>
            /// Descriptor (I)V. The level goes through as a Java int with no range check.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeSet1DQuietZoneLevel", "(I)V", "GetADecodeSet1DQuietZoneLevel_IHandler")]
            public virtual unsafe void ADecodeSet1DQuietZoneLevel (int p0)
            {
                const string __id = "aDecodeSet1DQuietZoneLevel.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            /// <summary>
            /// Descriptor (I)V. The scanning mode is passed as a raw int.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeSetAdaptiveScanningMode", "(I)V", "GetADecodeSetAdaptiveScanningMode_IHandler")]
            public virtual unsafe void ADecodeSetAdaptiveScanningMode (int p0)
            {
                const string __id = "aDecodeSetAdaptiveScanningMode.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            /// <summary>
            /// Descriptor (I)V. The int goes through unchanged to aDecodeSetAimOn.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeSetAimOn", "(I)V", "GetADecodeSetAimOn_IHandler")]
            public virtual unsafe void ADecodeSetAimOn (int p0)
            {
                const string __id = "aDecodeSetAimOn.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            /// <summary>
            /// Descriptor (I)V. The int goes through unchanged to aDecodeSetAimerEnable.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeSetAimerEnable", "(I)V", "GetADecodeSetAimerEnable_IHandler")]
            public virtual unsafe void ADecodeSetAimerEnable (int p0)
            {
                const string __id = "aDecodeSetAimerEnable.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            /// <summary>
            /// Descriptor (I)V. The timeout int goes through unchanged.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeSetAimerTimeOut", "(I)V", "GetADecodeSetAimerTimeOut_IHandler")]
            public virtual unsafe void ADecodeSetAimerTimeOut (int p0)
            {
                const string __id = "aDecodeSetAimerTimeOut.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            /// <summary>
            /// Descriptor (I)V. The int goes through unchanged to aDecodeSetBatteryTestMode.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeSetBatteryTestMode", "(I)V", "GetADecodeSetBatteryTestMode_IHandler")]
            public virtual unsafe void ADecodeSetBatteryTestMode (int p0)
            {
                const string __id = "aDecodeSetBatteryTestMode.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            /// <summary>
            /// Descriptor (I)V. The int goes through unchanged to aDecodeSetBeepEnable.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeSetBeepEnable", "(I)V", "GetADecodeSetBeepEnable_IHandler")]
            public virtual unsafe void ADecodeSetBeepEnable (int p0)
            {
                const string __id = "aDecodeSetBeepEnable.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            /// <summary>
            /// String setter with the same create, call and delete sequence as ADecodeOpenBeepFile.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeSetBeepFailFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepFailFile_Ljava_lang_String_Handler")]
            public virtual unsafe void ADecodeSetBeepFailFile (string? p0)
            {
                const string __id = "aDecodeSetBeepFailFile.(Ljava/lang/String;)V";
                // A Java string is created for the file name and deleted in finally.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// String setter for aDecodeSetBeepSuccessFile, using the same reference handling as
            /// the fail-file setter.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeSetBeepSuccessFile", "(Ljava/lang/String;)V", "GetADecodeSetBeepSuccessFile_Ljava_lang_String_Handler")]
            public virtual unsafe void ADecodeSetBeepSuccessFile (string? p0)
            {
                const string __id = "aDecodeSetBeepSuccessFile.(Ljava/lang/String;)V";
                // A Java string is created for the file name and deleted in finally.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// Descriptor (I)V. The int goes through unchanged to aDecodeSetBidirectionalMode.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeSetBidirectionalMode", "(I)V", "GetADecodeSetBidirectionalMode_IHandler")]
            public virtual unsafe void ADecodeSetBidirectionalMode (int p0)
            {
                const string __id = "aDecodeSetBidirectionalMode.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            /// <summary>
            /// Descriptor (I)V. The int goes through unchanged to aDecodeSetCenterWindowEnable.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeSetCenterWindowEnable", "(I)V", "GetADecodeSetCenterWindowEnable_IHandler")]
            public virtual unsafe void ADecodeSetCenterWindowEnable (int p0)
            {
                const string __id = "aDecodeSetCenterWindowEnable.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            /// <summary>
            /// Descriptor (I)V. The tolerance int goes through unchanged.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeSetCenterWindowTolerance", "(I)V", "GetADecodeSetCenterWindowTolerance_IHandler")]
            public virtual unsafe void ADecodeSetCenterWindowTolerance (int p0)
            {
                const string __id = "aDecodeSetCenterWindowTolerance.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }

            /// <summary>
            /// String setter for the charset name. A Java string holds it for the call and is
            /// deleted in finally, whether the call returns normally or throws.
            /// </summary>
            [global::Android.Runtime.Register("aDecodeSetCharset", "(Ljava/lang/String;)V", "GetADecodeSetCharset_Ljava_lang_String_Handler")]
            public virtual unsafe void ADecodeSetCharset (string? p0)
            {
                const string __id = "aDecodeSetCharset.(Ljava/lang/String;)V";
                // Converts the managed charset name into a Java string reference for the argument
                // slot.
                IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                }
            }
        }
    }
}
