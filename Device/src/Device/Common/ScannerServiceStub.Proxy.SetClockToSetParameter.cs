/*
 * Connects a Java scanner-service proxy class with its managed peer for a set of decoder-setting
 * calls, in both directions. Managed callers use the public virtual methods. Each one packs its
 * arguments into a stack buffer and invokes the Java method of the same name through the _members
 * instance-method table, which is keyed by name plus JNI signature. Calls that start in Java enter
 * through the static n_ methods. These turn the raw JNI handles back into the managed Proxy and
 * its arguments, then call the matching virtual method. The Get...Handler methods build those
 * native entry points on first request and cache them in static cb_ fields, and each Register
 * attribute ties a Java name and signature to the handler that supplies its entry point.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common
{
    public abstract partial class ScannerServiceStub : global::Android.OS.Binder, global::Device.Common.IScannerService
    {
        public partial class Proxy : global::Java.Lang.Object, global::Android.OS.IInterface, global::Device.Common.IScannerService
        {
            /// <summary>
            /// Entry point used when Java calls aDecodeSetClockMode24Mhz on an object with a
            /// managed peer. jnienv is the calling thread's JNI environment and native__this is the
            /// Java object's reference. The int arrives as a plain value, so unlike the reference
            /// parameters further down it needs no conversion.
            /// </summary>
            static void n_ADecodeSetClockMode24Mhz_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                // GetObject finds or creates the managed Proxy wrapper for the Java reference.
                // DoNotTransfer leaves ownership of that reference with the JNI caller, so the
                // wrapper does not delete it. This matters because the reference is only valid for
                // the duration of this native call.
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Dispatches through the virtual method, so a managed subclass override runs here.
                // Without an override, the base method shown below forwards the call back into
                // Java.
                __this.ADecodeSetClockMode24Mhz(p0);
            }

            /// <summary>
            /// Supplies the delegate the runtime binds as the native implementation of
            /// aDecodeSetDecodeDelay(I)V. It is found by the name given as the third argument of
            /// that method's Register attribute.
            /// </summary>
            static Delegate GetADecodeSetDecodeDelay_IHandler()
            {
                // Builds the delegate only on the first request, then keeps returning the stored
                // one. The static field also keeps the delegate referenced, so it is not collected
                // while Java may still call through it. There is no lock: two threads arriving
                // together may each build one, the later store wins, and both wrap the same
                // method.
                if (cb_aDecodeSetDecodeDelay_I == null)
                    cb_aDecodeSetDecodeDelay_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetDecodeDelay_I));
                return cb_aDecodeSetDecodeDelay_I;
            }

            /// <summary>
            /// Same int path as the clock-mode callback. Java's value is forwarded unchanged, with
            /// no range check on this side.
            /// </summary>
            static void n_ADecodeSetDecodeDelay_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetDecodeDelay(p0);
            }

            /// <summary>
            /// Handler for aDecodeSetDecodeEnable(I)V, following the same create-once pattern as
            /// the handler above.
            /// </summary>
            static Delegate GetADecodeSetDecodeEnable_IHandler()
            {
                // JNINativeWrapper.CreateDelegate wraps the static method in the runtime's
                // exception marshaling. A managed exception thrown during the call is then raised
                // back to Java instead of unwinding through native frames.
                if (cb_aDecodeSetDecodeEnable_I == null)
                    cb_aDecodeSetDecodeEnable_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetDecodeEnable_I));
                return cb_aDecodeSetDecodeEnable_I;
            }

            static void n_ADecodeSetDecodeEnable_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                // The peer is resolved fresh on each call rather than stored, because native__this
                // is a per-call reference.
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetDecodeEnable(p0);
            }

            /// <summary>
            /// The two-int setter needs a different delegate shape from the one-int setters.
            /// </summary>
            static Delegate GetADecodeSetDecodeEnableEx_IIHandler()
            {
                // _JniMarshal_PPII_V describes environment pointer, this pointer, two ints and a
                // void return, which matches n_ADecodeSetDecodeEnableEx_II. Using the one-int
                // shape here would not match the parameter list Java passes.
                if (cb_aDecodeSetDecodeEnableEx_II == null)
                    cb_aDecodeSetDecodeEnableEx_II = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPII_V(n_ADecodeSetDecodeEnableEx_II));
                return cb_aDecodeSetDecodeEnableEx_II;
            }

            static void n_ADecodeSetDecodeEnableEx_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // p0 and p1 keep the order Java supplied. For example, a Java call with (4, 1)
                // reaches the managed method as ADecodeSetDecodeEnableEx(4, 1).
                __this.ADecodeSetDecodeEnableEx(p0, p1);
            }

            /// <summary>
            /// Handler for aDecodeSetDecodeMode(I)V; same caching as above.
            /// </summary>
            static Delegate GetADecodeSetDecodeMode_IHandler()
            {
                if (cb_aDecodeSetDecodeMode_I == null)
                    cb_aDecodeSetDecodeMode_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetDecodeMode_I));
                return cb_aDecodeSetDecodeMode_I;
            }

            static void n_ADecodeSetDecodeMode_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetDecodeMode(p0);
            }

            /// <summary>
            /// Handler for the parameterless aDecodeSetDefaultAll()V.
            /// </summary>
            static Delegate GetADecodeSetDefaultAllHandler()
            {
                // _JniMarshal_PP_V carries only the environment and this pointers plus a void
                // return, matching the "()V" descriptor.
                if (cb_aDecodeSetDefaultAll == null)
                    cb_aDecodeSetDefaultAll = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ADecodeSetDefaultAll));
                return cb_aDecodeSetDefaultAll;
            }

            /// <summary>
            /// No arguments to convert. Only the target object is resolved before the virtual call.
            /// </summary>
            static void n_ADecodeSetDefaultAll(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetDefaultAll();
            }

            /// <summary>
            /// Handler for aDecodeSetDefaultEnable(I)V, built once and reused like the others.
            /// </summary>
            static Delegate GetADecodeSetDefaultEnable_IHandler()
            {
                if (cb_aDecodeSetDefaultEnable_I == null)
                    cb_aDecodeSetDefaultEnable_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetDefaultEnable_I));
                return cb_aDecodeSetDefaultEnable_I;
            }

            static void n_ADecodeSetDefaultEnable_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetDefaultEnable(p0);
            }

            /// <summary>
            /// Handler for the ExposureSettings setter, whose single parameter is a Java object
            /// rather than a primitive.
            /// </summary>
            static Delegate GetADecodeSetExposureSettings_Ldevice_common_ExposureSettings_Handler()
            {
                // _JniMarshal_PPL_V takes the object argument as a raw reference (IntPtr), the L
                // in the name. Conversion to a managed type happens inside the callback, not in
                // the delegate.
                if (cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ == null)
                    cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_ADecodeSetExposureSettings_Ldevice_common_ExposureSettings_));
                return cb_aDecodeSetExposureSettings_Ldevice_common_ExposureSettings_;
            }

            /// <summary>
            /// Object-argument callback: native_p0 is a JNI reference that must be wrapped before
            /// the managed method can use it.
            /// </summary>
            static void n_ADecodeSetExposureSettings_Ldevice_common_ExposureSettings_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Maps the ExposureSettings reference to its managed wrapper, leaving ownership
                // with the caller as DoNotTransfer specifies. A null reference from Java produces
                // a null p0, which is then passed on as is.
                global::Device.Common.ExposureSettings p0 = global::Java.Lang.Object.GetObject<global::Device.Common.ExposureSettings>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetExposureSettings(p0);
            }

            /// <summary>
            /// This callback is declared before its handler getter, unlike the earlier pairs.
            /// Declaration order has no effect here because the handler refers to it by name.
            /// </summary>
            static void n_ADecodeSetGroupSeparator_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetGroupSeparator(p0);
            }

            static Delegate GetADecodeSetGroupSeparator_IHandler()
            {
                // Handler for aDecodeSetGroupSeparator(I)V. The separator travels as an int in
                // both directions, not as a char.
                if (cb_aDecodeSetGroupSeparator_I == null)
                    cb_aDecodeSetGroupSeparator_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetGroupSeparator_I));
                return cb_aDecodeSetGroupSeparator_I;
            }

            /// <summary>
            /// Forwards the illumination-level int from Java to the managed virtual method.
            /// </summary>
            static void n_ADecodeSetIllumLevel_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetIllumLevel(p0);
            }

            static Delegate GetADecodeSetIllumLevel_IHandler()
            {
                // Handler for aDecodeSetIllumLevel(I)V, cached in its own static field.
                if (cb_aDecodeSetIllumLevel_I == null)
                    cb_aDecodeSetIllumLevel_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetIllumLevel_I));
                return cb_aDecodeSetIllumLevel_I;
            }

            /// <summary>
            /// Forwards the illumination on/off int. No conversion to bool happens here; any int
            /// value passes through.
            /// </summary>
            static void n_ADecodeSetIllumOn_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetIllumOn(p0);
            }

            static Delegate GetADecodeSetIllumOn_IHandler()
            {
                if (cb_aDecodeSetIllumOn_I == null)
                    cb_aDecodeSetIllumOn_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetIllumOn_I));
                return cb_aDecodeSetIllumOn_I;
            }

            /// <summary>
            /// Forwards the imager-power int unchanged to the managed virtual method.
            /// </summary>
            static void n_ADecodeSetImagerPower_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetImagerPower(p0);
            }

            static Delegate GetADecodeSetImagerPower_IHandler()
            {
                if (cb_aDecodeSetImagerPower_I == null)
                    cb_aDecodeSetImagerPower_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetImagerPower_I));
                return cb_aDecodeSetImagerPower_I;
            }

            /// <summary>
            /// Forwards the gap-size int, with no bounds applied on this side.
            /// </summary>
            static void n_ADecodeSetIntercharacterGapSize_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetIntercharacterGapSize(p0);
            }

            static Delegate GetADecodeSetIntercharacterGapSize_IHandler()
            {
                if (cb_aDecodeSetIntercharacterGapSize_I == null)
                    cb_aDecodeSetIntercharacterGapSize_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetIntercharacterGapSize_I));
                return cb_aDecodeSetIntercharacterGapSize_I;
            }

            /// <summary>
            /// Forwards the inverse-1D mode int to the managed virtual method.
            /// </summary>
            static void n_ADecodeSetInverse1DMode_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetInverse1DMode(p0);
            }

            static Delegate GetADecodeSetInverse1DMode_IHandler()
            {
                if (cb_aDecodeSetInverse1DMode_I == null)
                    cb_aDecodeSetInverse1DMode_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetInverse1DMode_I));
                return cb_aDecodeSetInverse1DMode_I;
            }

            /// <summary>
            /// Forwards the laser-focus int to the managed virtual method.
            /// </summary>
            static void n_ADecodeSetLaserFocusEnable_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetLaserFocusEnable(p0);
            }

            static Delegate GetADecodeSetLaserFocusEnable_IHandler()
            {
                if (cb_aDecodeSetLaserFocusEnable_I == null)
                    cb_aDecodeSetLaserFocusEnable_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetLaserFocusEnable_I));
                return cb_aDecodeSetLaserFocusEnable_I;
            }

            /// <summary>
            /// Forwards the LED int to the managed virtual method.
            /// </summary>
            static void n_ADecodeSetLedEnable_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetLedEnable(p0);
            }

            static Delegate GetADecodeSetLedEnable_IHandler()
            {
                if (cb_aDecodeSetLedEnable_I == null)
                    cb_aDecodeSetLedEnable_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetLedEnable_I));
                return cb_aDecodeSetLedEnable_I;
            }

            /// <summary>
            /// Forwards the linear security-level int, unchecked on this side.
            /// </summary>
            static void n_ADecodeSetLinearSecurityLevel_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetLinearSecurityLevel(p0);
            }

            static Delegate GetADecodeSetLinearSecurityLevel_IHandler()
            {
                if (cb_aDecodeSetLinearSecurityLevel_I == null)
                    cb_aDecodeSetLinearSecurityLevel_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetLinearSecurityLevel_I));
                return cb_aDecodeSetLinearSecurityLevel_I;
            }

            /// <summary>
            /// Forwards the multi-scan count int to the managed virtual method.
            /// </summary>
            static void n_ADecodeSetMultiScanNumber_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetMultiScanNumber(p0);
            }

            static Delegate GetADecodeSetMultiScanNumber_IHandler()
            {
                if (cb_aDecodeSetMultiScanNumber_I == null)
                    cb_aDecodeSetMultiScanNumber_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetMultiScanNumber_I));
                return cb_aDecodeSetMultiScanNumber_I;
            }

            /// <summary>
            /// Char callback: Java char and C# char are both 16-bit UTF-16 code units, so the value
            /// crosses unchanged. For example, a ',' arrives as 0x2C.
            /// </summary>
            static void n_ADecodeSetMultiScanSeparator_C(IntPtr jnienv, IntPtr native__this, char p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetMultiScanSeparator(p0);
            }

            static Delegate GetADecodeSetMultiScanSeparator_CHandler()
            {
                // _JniMarshal_PPC_V differs from the int delegates only in its third parameter,
                // which is a char.
                if (cb_aDecodeSetMultiScanSeparator_C == null)
                    cb_aDecodeSetMultiScanSeparator_C = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPC_V(n_ADecodeSetMultiScanSeparator_C));
                return cb_aDecodeSetMultiScanSeparator_C;
            }

            /// <summary>
            /// Forwards the multiple-confirm int to the managed virtual method.
            /// </summary>
            static void n_ADecodeSetMultipleConfirm_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetMultipleConfirm(p0);
            }

            static Delegate GetADecodeSetMultipleConfirm_IHandler()
            {
                if (cb_aDecodeSetMultipleConfirm_I == null)
                    cb_aDecodeSetMultipleConfirm_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_ADecodeSetMultipleConfirm_I));
                return cb_aDecodeSetMultipleConfirm_I;
            }

            /// <summary>
            /// Object-argument callback for OCRProperty, handled the same way as the
            /// ExposureSettings callback.
            /// </summary>
            static void n_ADecodeSetOCRTemplates_Ldevice_common_OCRProperty_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Wraps the OCRProperty reference without taking ownership. A null reference
                // arrives as a null p0.
                global::Device.Common.OCRProperty p0 = global::Java.Lang.Object.GetObject<global::Device.Common.OCRProperty>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetOCRTemplates(p0);
            }

            static Delegate GetADecodeSetOCRTemplates_Ldevice_common_OCRProperty_Handler()
            {
                if (cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ == null)
                    cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_ADecodeSetOCRTemplates_Ldevice_common_OCRProperty_));
                return cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_;
            }

            /// <summary>
            /// Two-int generic setter. p0 and p1 are passed in Java's order and reach
            /// ADecodeSetParameter unchanged.
            /// </summary>
            static void n_ADecodeSetParameter_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ADecodeSetParameter(p0, p1);
            }

            static Delegate GetADecodeSetParameter_IIHandler()
            {
                // Reuses the two-int delegate shape also used for aDecodeSetDecodeEnableEx.
                if (cb_aDecodeSetParameter_II == null)
                    cb_aDecodeSetParameter_II = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPII_V(n_ADecodeSetParameter_II));
                return cb_aDecodeSetParameter_II;
            }

            /// <summary>
            /// Array callback: the int and two int-array references arrive in Java order, with the
            /// arrays still as JNI references.
            /// </summary>
            static void n_ADecodeSetParameterEx_IarrayIarrayI(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
            {
                global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // JNIEnv.GetArray reads the Java int[] into a new managed int[]. The managed
                // method therefore works on copies, which is why the copy-back steps below are
                // needed.
                int[] p1 = (int[])JNIEnv.GetArray(native_p1, JniHandleOwnership.DoNotTransfer, typeof(int));
                int[] p2 = (int[])JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(int));
                // The managed method may change array elements. Those changes exist only in p1 and
                // p2 until they are copied back.
                __this.ADecodeSetParameterEx(p0, p1, p2);
                // Writes p1 back into the Java array so the Java caller sees any changes. For
                // example, if the method stores 7 in p1[0], the Java array's element 0 is 7 after
                // return. The copy is skipped when there is no managed array.
                if (p1 != null)
                    JNIEnv.CopyArray(p1, native_p1);
                // Same copy-back for p2. The two arrays are independent, so their copy order does
                // not matter.
                if (p2 != null)
                    JNIEnv.CopyArray(p2, native_p2);
            }

            /// <summary>
            /// Handler for the array variant of the parameter setter.
            /// </summary>
            static Delegate GetADecodeSetParameterEx_IarrayIarrayIHandler()
            {
                // _JniMarshal_PPILL_V matches this callback: one int followed by two references,
                // the two int arrays.
                if (cb_aDecodeSetParameterEx_IarrayIarrayI == null)
                    cb_aDecodeSetParameterEx_IarrayIarrayI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPILL_V(n_ADecodeSetParameterEx_IarrayIarrayI));
                return cb_aDecodeSetParameterEx_IarrayIarrayI;
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetClockMode24Mhz' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("aDecodeSetClockMode24Mhz", "(I)V", "GetADecodeSetClockMode24Mhz_IHandler")]
            public unsafe virtual void ADecodeSetClockMode24Mhz(int p0)
            {
                // The id is the Java method name, a dot, and the JNI descriptor. "(I)V" means one
                // int parameter and a void return, and _members uses the pair to find the Java
                // method.
                const string __id = "aDecodeSetClockMode24Mhz.(I)V";
                // The argument buffer is stack-allocated and released on return, with no heap
                // allocation. Its length must match the parameter count in the descriptor.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // Virtual Java dispatch on this object's Java instance, so a Java subclass
                // override of the method is what runs.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetDecodeDelay' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("aDecodeSetDecodeDelay", "(I)V", "GetADecodeSetDecodeDelay_IHandler")]
            public unsafe virtual void ADecodeSetDecodeDelay(int p0)
            {
                const string __id = "aDecodeSetDecodeDelay.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetDecodeEnable' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("aDecodeSetDecodeEnable", "(I)V", "GetADecodeSetDecodeEnable_IHandler")]
            public unsafe virtual void ADecodeSetDecodeEnable(int p0)
            {
                const string __id = "aDecodeSetDecodeEnable.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetDecodeEnableEx' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
            [Register("aDecodeSetDecodeEnableEx", "(II)V", "GetADecodeSetDecodeEnableEx_IIHandler")]
            public unsafe virtual void ADecodeSetDecodeEnableEx(int p0, int p1)
            {
                const string __id = "aDecodeSetDecodeEnableEx.(II)V";
                // Two slots for the "(II)" descriptor. ADecodeSetDecodeEnableEx(4, 1) stores 4 in
                // slot 0 and 1 in slot 1, and Java receives them in that order.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetDecodeMode' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("aDecodeSetDecodeMode", "(I)V", "GetADecodeSetDecodeMode_IHandler")]
            public unsafe virtual void ADecodeSetDecodeMode(int p0)
            {
                const string __id = "aDecodeSetDecodeMode.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetDefaultAll' and count(parameter)=0]"
            [Register("aDecodeSetDefaultAll", "()V", "GetADecodeSetDefaultAllHandler")]
            public unsafe virtual void ADecodeSetDefaultAll()
            {
                const string __id = "aDecodeSetDefaultAll.()V";
                // The "()V" descriptor has no parameters, so null is passed instead of an argument
                // buffer.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetDefaultEnable' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("aDecodeSetDefaultEnable", "(I)V", "GetADecodeSetDefaultEnable_IHandler")]
            public unsafe virtual void ADecodeSetDefaultEnable(int p0)
            {
                const string __id = "aDecodeSetDefaultEnable.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetExposureSettings' and count(parameter)=1 and parameter[1][@type='ExposureSettings']]"
            [Register("aDecodeSetExposureSettings", "(Ldevice/common/ExposureSettings;)V", "GetADecodeSetExposureSettings_Ldevice_common_ExposureSettings_Handler")]
            public unsafe virtual void ADecodeSetExposureSettings(global::Device.Common.ExposureSettings p0)
            {
                // Object parameters appear in the descriptor as L, the slash-separated Java class
                // name, and a semicolon.
                const string __id = "aDecodeSetExposureSettings.(Ldevice/common/ExposureSettings;)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null argument becomes IntPtr.Zero, which Java receives as null. Otherwise the
                // object's JNI handle is passed, read through the Java.Lang.Object base.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                // Keeps p0 reachable until the Java call returns. Without this, p0 could be
                // collected after its Handle is read, and finalization could release the handle
                // while Java still uses it.
                GC.KeepAlive(p0);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetGroupSeparator' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("aDecodeSetGroupSeparator", "(I)V", "GetADecodeSetGroupSeparator_IHandler")]
            public unsafe virtual void ADecodeSetGroupSeparator(int p0)
            {
                const string __id = "aDecodeSetGroupSeparator.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // The int passes through to Java unchanged.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetIllumLevel' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("aDecodeSetIllumLevel", "(I)V", "GetADecodeSetIllumLevel_IHandler")]
            public unsafe virtual void ADecodeSetIllumLevel(int p0)
            {
                const string __id = "aDecodeSetIllumLevel.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetIllumOn' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("aDecodeSetIllumOn", "(I)V", "GetADecodeSetIllumOn_IHandler")]
            public unsafe virtual void ADecodeSetIllumOn(int p0)
            {
                const string __id = "aDecodeSetIllumOn.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // One-int call pattern: build the id, fill one slot, invoke the void method.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetImagerPower' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("aDecodeSetImagerPower", "(I)V", "GetADecodeSetImagerPower_IHandler")]
            public unsafe virtual void ADecodeSetImagerPower(int p0)
            {
                const string __id = "aDecodeSetImagerPower.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetIntercharacterGapSize' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("aDecodeSetIntercharacterGapSize", "(I)V", "GetADecodeSetIntercharacterGapSize_IHandler")]
            public unsafe virtual void ADecodeSetIntercharacterGapSize(int p0)
            {
                const string __id = "aDecodeSetIntercharacterGapSize.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // The int passes through to Java unchanged, with no bounds check on the managed
                // side.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetInverse1DMode' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("aDecodeSetInverse1DMode", "(I)V", "GetADecodeSetInverse1DMode_IHandler")]
            public unsafe virtual void ADecodeSetInverse1DMode(int p0)
            {
                const string __id = "aDecodeSetInverse1DMode.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetLaserFocusEnable' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("aDecodeSetLaserFocusEnable", "(I)V", "GetADecodeSetLaserFocusEnable_IHandler")]
            public unsafe virtual void ADecodeSetLaserFocusEnable(int p0)
            {
                const string __id = "aDecodeSetLaserFocusEnable.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // One-int call pattern, same as the preceding setters.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetLedEnable' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("aDecodeSetLedEnable", "(I)V", "GetADecodeSetLedEnable_IHandler")]
            public unsafe virtual void ADecodeSetLedEnable(int p0)
            {
                const string __id = "aDecodeSetLedEnable.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetLinearSecurityLevel' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("aDecodeSetLinearSecurityLevel", "(I)V", "GetADecodeSetLinearSecurityLevel_IHandler")]
            public unsafe virtual void ADecodeSetLinearSecurityLevel(int p0)
            {
                const string __id = "aDecodeSetLinearSecurityLevel.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetMultiScanNumber' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("aDecodeSetMultiScanNumber", "(I)V", "GetADecodeSetMultiScanNumber_IHandler")]
            public unsafe virtual void ADecodeSetMultiScanNumber(int p0)
            {
                const string __id = "aDecodeSetMultiScanNumber.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // The count is passed as is; zero and negative values reach Java unchanged.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetMultiScanSeparator' and count(parameter)=1 and parameter[1][@type='char']]"
            [Register("aDecodeSetMultiScanSeparator", "(C)V", "GetADecodeSetMultiScanSeparator_CHandler")]
            public unsafe virtual void ADecodeSetMultiScanSeparator(char p0)
            {
                const string __id = "aDecodeSetMultiScanSeparator.(C)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // JniArgumentValue has a char form, so the separator is passed as a Java char and
                // not widened to an int.
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetMultipleConfirm' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register("aDecodeSetMultipleConfirm", "(I)V", "GetADecodeSetMultipleConfirm_IHandler")]
            public unsafe virtual void ADecodeSetMultipleConfirm(int p0)
            {
                const string __id = "aDecodeSetMultipleConfirm.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // One-int call pattern, same as the preceding setters.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetOCRTemplates' and count(parameter)=1 and parameter[1][@type='OCRProperty']]"
            [Register("aDecodeSetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeSetOCRTemplates_Ldevice_common_OCRProperty_Handler")]
            public unsafe virtual void ADecodeSetOCRTemplates(global::Device.Common.OCRProperty p0)
            {
                const string __id = "aDecodeSetOCRTemplates.(Ldevice/common/OCRProperty;)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Same null-to-IntPtr.Zero handling as the ExposureSettings setter.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                // Keeps the OCRProperty wrapper alive until the Java method has returned, for the
                // same reason as in ADecodeSetExposureSettings.
                GC.KeepAlive(p0);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IScannerService.Stub']/class[@name='Proxy']/method[@name='aDecodeSetParameter' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
            [Register("aDecodeSetParameter", "(II)V", "GetADecodeSetParameter_IIHandler")]
            public unsafe virtual void ADecodeSetParameter(int p0, int p1)
            {
                const string __id = "aDecodeSetParameter.(II)V";
                // Two slots for the "(II)" descriptor, filled in parameter order.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(p0);
                __args[1] = new JniArgumentValue(p1);
                // The Java method receives p0 then p1. Swapping the slot assignments would swap
                // the arguments seen by Java.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }
    }
}
