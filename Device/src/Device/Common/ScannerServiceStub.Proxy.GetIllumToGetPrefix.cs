/*
 * Connects a set of scanner queries between managed code and a Java object reached through JNI, in
 * both directions. Each query has three parts: a public virtual method that calls the Java method
 * by its name-and-signature id, a static n_ callback that Java invokes to reach a managed
 * override, and a static Get…Handler method that builds that callback once and caches it in a
 * static cb_ field. The Register attribute on each public method links the Java name, its JNI
 * signature and the handler name, so the runtime can find the handler when a managed subclass
 * overrides the method. Outgoing calls go through the shared _members table, while incoming calls
 * first turn the raw object handle into its managed peer. Ints and chars pass through unchanged,
 * strings are converted at the boundary, and the two array parameters are copied across and back
 * so that writes on either side reach the other.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Device.Common
{
    public abstract partial class ScannerServiceStub :  global::Android.OS.Binder, global::Device.Common.IScannerService
    {
        public partial class Proxy :
            global::Java.Lang.Object,
            global::Device.Common.IScannerService
        {
            /// <summary>
            /// This is the entry point when Java calls into managed code. DoNotTransfer resolves
            /// the managed peer for native__this without taking ownership of the handle, because
            /// that reference belongs to the JNI call frame.
            /// </summary>
            static int n_ADecodeGetIllumLevel(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The call goes through the virtual method, so a managed subclass's override
                // supplies the int that is handed back to Java.
                int __ret = instance.ADecodeGetIllumLevel();
                return __ret;
            }

            [Register("aDecodeGetIllumLevel", "()I", "GetADecodeGetIllumLevelHandler")]
            public virtual int ADecodeGetIllumLevel()
            {
                // The id joins the Java method name and its JNI signature with a dot. _members
                // uses it to look up the Java method, so both halves must match the Java
                // declaration exactly or the method cannot be resolved.
                const string __id = "aDecodeGetIllumLevel.()I";
                // Virtual invocation dispatches on the Java object's runtime class, so a Java
                // subclass's override is the one that runs. Null is passed as the argument list
                // because the method takes no parameters.
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }

            /// <summary>
            /// Builds the callback delegate on the first request and returns the same instance
            /// afterwards. Holding it in a static field also keeps it reachable, so the garbage
            /// collector cannot reclaim a delegate that native code still points to.
            /// </summary>
            static Delegate GetADecodeGetIllumOnHandler()
            {
                // A null field means the delegate has not been built yet. The cast must name a
                // delegate type compatible with the (IntPtr, IntPtr) to int shape of
                // n_ADecodeGetIllumOn, or this line does not compile.
                if (cb_aDecodeGetIllumOn == null)
                    cb_aDecodeGetIllumOn = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetIllumOn);
                return cb_aDecodeGetIllumOn;
            }

            static int n_ADecodeGetIllumOn(IntPtr jnienv, IntPtr native__this)
            {
                // Gets the peer with DoNotTransfer, as in the other callbacks, so this reference
                // is never released here.
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                int __ret = instance.ADecodeGetIllumOn();
                return __ret;
            }

            [Register("aDecodeGetIllumOn", "()I", "GetADecodeGetIllumOnHandler")]
            public virtual int ADecodeGetIllumOn()
            {
                const string __id = "aDecodeGetIllumOn.()I";
                // No arguments are passed, and the int returns from Java unchanged.
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }

            /// <summary>
            /// Uses the same lazy build-and-cache step as the other handlers. Each query has its
            /// own cb_ field, so a handler never returns another query's delegate.
            /// </summary>
            static Delegate GetADecodeGetImagerPowerHandler()
            {
                if (cb_aDecodeGetImagerPower == null)
                    cb_aDecodeGetImagerPower = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetImagerPower);
                return cb_aDecodeGetImagerPower;
            }

            static int n_ADecodeGetImagerPower(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The int produced by the managed method, or by its override, goes straight back
                // to Java as the return value.
                int __ret = instance.ADecodeGetImagerPower();
                return __ret;
            }

            [Register("aDecodeGetImagerPower", "()I", "GetADecodeGetImagerPowerHandler")]
            public virtual int ADecodeGetImagerPower()
            {
                const string __id = "aDecodeGetImagerPower.()I";
                // Runs synchronously on the calling thread and returns whatever int the Java
                // method produced.
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }

            static Delegate GetADecodeGetIntercharacterGapSizeHandler()
            {
                // The check runs before creation, so later requests skip building a new wrapper.
                if (cb_aDecodeGetIntercharacterGapSize == null)
                    cb_aDecodeGetIntercharacterGapSize = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetIntercharacterGapSize);
                return cb_aDecodeGetIntercharacterGapSize;
            }

            static int n_ADecodeGetIntercharacterGapSize(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // If a managed subclass overrides ADecodeGetIntercharacterGapSize, its value is
                // what Java receives here.
                int __ret = instance.ADecodeGetIntercharacterGapSize();
                return __ret;
            }

            [Register("aDecodeGetIntercharacterGapSize", "()I", "GetADecodeGetIntercharacterGapSizeHandler")]
            public virtual int ADecodeGetIntercharacterGapSize()
            {
                const string __id = "aDecodeGetIntercharacterGapSize.()I";
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }

            /// <summary>
            /// Caches the callback for the inverse 1D mode query in cb_aDecodeGetInverse1DMode.
            /// </summary>
            static Delegate GetADecodeGetInverse1DModeHandler()
            {
                if (cb_aDecodeGetInverse1DMode == null)
                    cb_aDecodeGetInverse1DMode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetInverse1DMode);
                return cb_aDecodeGetInverse1DMode;
            }

            static int n_ADecodeGetInverse1DMode(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                int __ret = instance.ADecodeGetInverse1DMode();
                return __ret;
            }

            [Register("aDecodeGetInverse1DMode", "()I", "GetADecodeGetInverse1DModeHandler")]
            public virtual int ADecodeGetInverse1DMode()
            {
                // The dot-separated id must stay identical to the Register name and signature
                // above it, because both describe the same Java method.
                const string __id = "aDecodeGetInverse1DMode.()I";
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }

            static Delegate GetADecodeGetLaserFocusEnableHandler()
            {
                if (cb_aDecodeGetLaserFocusEnable == null)
                    cb_aDecodeGetLaserFocusEnable = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetLaserFocusEnable);
                return cb_aDecodeGetLaserFocusEnable;
            }

            /// <summary>
            /// Same pattern as the other int callbacks: resolve the peer, call the virtual method,
            /// return its int.
            /// </summary>
            static int n_ADecodeGetLaserFocusEnable(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                int __ret = instance.ADecodeGetLaserFocusEnable();
                return __ret;
            }

            [Register("aDecodeGetLaserFocusEnable", "()I", "GetADecodeGetLaserFocusEnableHandler")]
            public virtual int ADecodeGetLaserFocusEnable()
            {
                const string __id = "aDecodeGetLaserFocusEnable.()I";
                // The raw int result is returned as is, with no range check or mapping applied
                // here.
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }

            static Delegate GetADecodeGetLastErrorHandler()
            {
                if (cb_aDecodeGetLastError == null)
                    cb_aDecodeGetLastError = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetLastError);
                return cb_aDecodeGetLastError;
            }

            /// <summary>
            /// Passes the managed method's int back to Java without interpreting it.
            /// </summary>
            static int n_ADecodeGetLastError(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                int __ret = instance.ADecodeGetLastError();
                return __ret;
            }

            [Register("aDecodeGetLastError", "()I", "GetADecodeGetLastErrorHandler")]
            public virtual int ADecodeGetLastError()
            {
                const string __id = "aDecodeGetLastError.()I";
                // The value comes straight from the Java object; nothing is stored on the managed
                // side between calls.
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }

            static Delegate GetADecodeGetLedEnableHandler()
            {
                if (cb_aDecodeGetLedEnable == null)
                    cb_aDecodeGetLedEnable = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetLedEnable);
                return cb_aDecodeGetLedEnable;
            }

            /// <summary>
            /// Callback for the LED-enable query, reached only through the delegate cached by
            /// GetADecodeGetLedEnableHandler.
            /// </summary>
            static int n_ADecodeGetLedEnable(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                int __ret = instance.ADecodeGetLedEnable();
                return __ret;
            }

            [Register("aDecodeGetLedEnable", "()I", "GetADecodeGetLedEnableHandler")]
            public virtual int ADecodeGetLedEnable()
            {
                const string __id = "aDecodeGetLedEnable.()I";
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }

            static Delegate GetADecodeGetLinearSecurityLevelHandler()
            {
                if (cb_aDecodeGetLinearSecurityLevel == null)
                    cb_aDecodeGetLinearSecurityLevel = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetLinearSecurityLevel);
                return cb_aDecodeGetLinearSecurityLevel;
            }

            /// <summary>
            /// Resolves the managed peer and forwards the call to the virtual method.
            /// </summary>
            static int n_ADecodeGetLinearSecurityLevel(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                int __ret = instance.ADecodeGetLinearSecurityLevel();
                return __ret;
            }

            [Register("aDecodeGetLinearSecurityLevel", "()I", "GetADecodeGetLinearSecurityLevelHandler")]
            public virtual int ADecodeGetLinearSecurityLevel()
            {
                const string __id = "aDecodeGetLinearSecurityLevel.()I";
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }

            /// <summary>
            /// The n_ method behind this handler returns an IntPtr reference rather than an int, so
            /// the delegate type cast here must match an (IntPtr, IntPtr) to IntPtr shape.
            /// </summary>
            static Delegate GetADecodeGetModuleNameHandler()
            {
                if (cb_aDecodeGetModuleName == null)
                    cb_aDecodeGetModuleName = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_ADecodeGetModuleName);
                return cb_aDecodeGetModuleName;
            }

            /// <summary>
            /// Returns a JNI reference to a new Java string built from the managed result, rather
            /// than a managed string.
            /// </summary>
            static IntPtr n_ADecodeGetModuleName(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // JNIEnv.NewString converts the managed string into a Java string. The local
                // reference it returns is what Java receives as this method's return value.
                return JNIEnv.NewString(instance.ADecodeGetModuleName());
            }

            /// <summary>
            /// ()Ljava/lang/String; means no parameters and a java.lang.String result. That is why
            /// the outgoing call uses the object-returning invoke and the incoming callback returns
            /// a raw reference.
            /// </summary>
            [Register("aDecodeGetModuleName", "()Ljava/lang/String;", "GetADecodeGetModuleNameHandler")]
            public virtual string ADecodeGetModuleName()
            {
                const string __id = "aDecodeGetModuleName.()Ljava/lang/String;";
                // InvokeVirtualObjectMethod yields a local reference to the returned Java string.
                // With TransferLocalRef, GetString reads it into a managed string and releases
                // that local reference, so repeated calls do not pile up local references.
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate GetADecodeGetModuleTypeHandler()
            {
                if (cb_aDecodeGetModuleType == null)
                    cb_aDecodeGetModuleType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetModuleType);
                return cb_aDecodeGetModuleType;
            }

            static int n_ADecodeGetModuleType(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                int __ret = instance.ADecodeGetModuleType();
                return __ret;
            }

            [Register("aDecodeGetModuleType", "()I", "GetADecodeGetModuleTypeHandler")]
            public virtual int ADecodeGetModuleType()
            {
                const string __id = "aDecodeGetModuleType.()I";
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }

            static Delegate GetADecodeGetModuleVersionHandler()
            {
                // This handler builds a string-returning callback, so the reference-returning
                // delegate type is used, as for the module name.
                if (cb_aDecodeGetModuleVersion == null)
                    cb_aDecodeGetModuleVersion = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_ADecodeGetModuleVersion);
                return cb_aDecodeGetModuleVersion;
            }

            static IntPtr n_ADecodeGetModuleVersion(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Converts the managed version string into a Java string reference for the caller.
                return JNIEnv.NewString(instance.ADecodeGetModuleVersion());
            }

            [Register("aDecodeGetModuleVersion", "()Ljava/lang/String;", "GetADecodeGetModuleVersionHandler")]
            public virtual string ADecodeGetModuleVersion()
            {
                const string __id = "aDecodeGetModuleVersion.()Ljava/lang/String;";
                // Converts the Java string result to a managed string and hands over ownership of
                // the local reference so it is released.
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate GetADecodeGetMultiScanNumberHandler()
            {
                if (cb_aDecodeGetMultiScanNumber == null)
                    cb_aDecodeGetMultiScanNumber = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetMultiScanNumber);
                return cb_aDecodeGetMultiScanNumber;
            }

            /// <summary>
            /// Same pattern as the other int callbacks, for the multi-scan number.
            /// </summary>
            static int n_ADecodeGetMultiScanNumber(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                int __ret = instance.ADecodeGetMultiScanNumber();
                return __ret;
            }

            [Register("aDecodeGetMultiScanNumber", "()I", "GetADecodeGetMultiScanNumberHandler")]
            public virtual int ADecodeGetMultiScanNumber()
            {
                const string __id = "aDecodeGetMultiScanNumber.()I";
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }

            static Delegate GetADecodeGetMultiScanSeparatorHandler()
            {
                // The callback returns a char, so the cast must name a delegate type with an
                // (IntPtr, IntPtr) to char shape.
                if (cb_aDecodeGetMultiScanSeparator == null)
                    cb_aDecodeGetMultiScanSeparator = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_C) n_ADecodeGetMultiScanSeparator);
                return cb_aDecodeGetMultiScanSeparator;
            }

            /// <summary>
            /// A Java char and a C# char are both 16-bit UTF-16 code units, so the value crosses
            /// the boundary unchanged in either direction.
            /// </summary>
            static char n_ADecodeGetMultiScanSeparator(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                char __ret = instance.ADecodeGetMultiScanSeparator();
                return __ret;
            }

            /// <summary>
            /// ()C means no parameters and a Java char result.
            /// </summary>
            [Register("aDecodeGetMultiScanSeparator", "()C", "GetADecodeGetMultiScanSeparatorHandler")]
            public virtual char ADecodeGetMultiScanSeparator()
            {
                const string __id = "aDecodeGetMultiScanSeparator.()C";
                // Uses the char-returning invoke to match the ()C signature in the id.
                char __rm = _members.InstanceMethods.InvokeVirtualCharMethod(__id, this, null);
                return __rm;
            }

            static Delegate GetADecodeGetMultipleConfirmHandler()
            {
                if (cb_aDecodeGetMultipleConfirm == null)
                    cb_aDecodeGetMultipleConfirm = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetMultipleConfirm);
                return cb_aDecodeGetMultipleConfirm;
            }

            /// <summary>
            /// Callback for the multiple-confirm query; it returns the int from the virtual method.
            /// </summary>
            static int n_ADecodeGetMultipleConfirm(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                int __ret = instance.ADecodeGetMultipleConfirm();
                return __ret;
            }

            [Register("aDecodeGetMultipleConfirm", "()I", "GetADecodeGetMultipleConfirmHandler")]
            public virtual int ADecodeGetMultipleConfirm()
            {
                const string __id = "aDecodeGetMultipleConfirm.()I";
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }

            static Delegate GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler()
            {
                // This callback takes a third IntPtr for the OCRProperty argument and returns
                // nothing, so the cast must name a delegate type with that shape.
                if (cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ == null)
                    cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_);
                return cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_;
            }

            /// <summary>
            /// Java passes the OCRProperty argument as a raw handle in native_p0, alongside the
            /// handle of the target object.
            /// </summary>
            static void n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The argument is wrapped with DoNotTransfer because the Java caller still owns
                // that reference.
                global::Device.Common.OCRProperty p0 = global::Java.Lang.Object.GetObject<global::Device.Common.OCRProperty>(native_p0, JniHandleOwnership.DoNotTransfer);
                instance.ADecodeGetOCRTemplates(p0);
            }

            /// <summary>
            /// (Ldevice/common/OCRProperty;)V declares one device.common.OCRProperty parameter and
            /// a void result.
            /// </summary>
            [Register("aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler")]
            public virtual unsafe void ADecodeGetOCRTemplates(global::Device.Common.OCRProperty p0)
            {
                const string __id = "aDecodeGetOCRTemplates.(Ldevice/common/OCRProperty;)V";
                // One argument slot is allocated on the stack, which is why the method is marked
                // unsafe. The slot lives until the method returns, which is long enough because
                // the Java call completes before that.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null p0 is sent as IntPtr.Zero, which Java sees as null. Otherwise the
                // wrapper's existing handle is passed directly.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                // Keeps p0 reachable until the Java call has returned. Without it, the wrapper
                // could be collected once its handle was read, and that handle could be released
                // while the call is still using it.
                GC.KeepAlive(p0);
            }

            static Delegate GetADecodeGetPSOCVersionHandler()
            {
                if (cb_aDecodeGetPSOCVersion == null)
                    cb_aDecodeGetPSOCVersion = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_ADecodeGetPSOCVersion);
                return cb_aDecodeGetPSOCVersion;
            }

            /// <summary>
            /// Converts the managed result into a new Java string reference, the same way as the
            /// other string callbacks.
            /// </summary>
            static IntPtr n_ADecodeGetPSOCVersion(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString(instance.ADecodeGetPSOCVersion());
            }

            [Register("aDecodeGetPSOCVersion", "()Ljava/lang/String;", "GetADecodeGetPSOCVersionHandler")]
            public virtual string ADecodeGetPSOCVersion()
            {
                const string __id = "aDecodeGetPSOCVersion.()Ljava/lang/String;";
                // The local reference from the invoke is taken over by GetString, which releases
                // it after reading the string.
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate GetADecodeGetParameter_IHandler()
            {
                // The cast must name a delegate type compatible with the (IntPtr, IntPtr, int) to
                // int shape of n_ADecodeGetParameter_I.
                if (cb_aDecodeGetParameter_I == null)
                    cb_aDecodeGetParameter_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_I) n_ADecodeGetParameter_I);
                return cb_aDecodeGetParameter_I;
            }

            /// <summary>
            /// Java passes p0 as a plain int, so it reaches the managed method with no conversion.
            /// </summary>
            static int n_ADecodeGetParameter_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                int __ret = instance.ADecodeGetParameter(p0);
                return __ret;
            }

            [Register("aDecodeGetParameter", "(I)I", "GetADecodeGetParameter_IHandler")]
            public virtual unsafe int ADecodeGetParameter(int p0)
            {
                const string __id = "aDecodeGetParameter.(I)I";
                // A single stack slot carries p0. Ints are passed by value, so no JNI reference
                // has to be created or released afterwards.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
                return __rm;
            }

            /// <summary>
            /// The delegate shape here has two IntPtr array handles after the environment and
            /// object pointers, and an int result.
            /// </summary>
            static Delegate GetADecodeGetParameterEx_arrayIarrayIHandler()
            {
                if (cb_aDecodeGetParameterEx_arrayIarrayI == null)
                    cb_aDecodeGetParameterEx_arrayIarrayI = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_I) n_ADecodeGetParameterEx_arrayIarrayI);
                return cb_aDecodeGetParameterEx_arrayIarrayI;
            }

            /// <summary>
            /// Handles Java calling the array form. Each Java int[] is copied into a new managed
            /// array, the managed method runs on those copies, and the copies are then written
            /// back.
            /// </summary>
            static int n_ADecodeGetParameterEx_arrayIarrayI(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // GetArray makes a managed copy of the Java array. DoNotTransfer leaves the array
                // reference owned by the Java caller, so nothing is released in this method.
                int[] p0 = (int[]) JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(int));
                int[] p1 = (int[]) JNIEnv.GetArray(native_p1, JniHandleOwnership.DoNotTransfer, typeof(int));
                int __ret = instance.ADecodeGetParameterEx(p0, p1);
                // The write-back must come after the call; without it, values the managed method
                // stores into p0 or p1 stay in the copies and never reach Java. For example, if an
                // override sets p1[0] = 9, CopyArray puts 9 into the Java array before the int
                // result is returned.
                if (p0 != null)
                    JNIEnv.CopyArray(p0, native_p0);
                if (p1 != null)
                    JNIEnv.CopyArray(p1, native_p1);
                return __ret;
            }

            [Register("aDecodeGetParameterEx", "([I[I)I", "GetADecodeGetParameterEx_arrayIarrayIHandler")]
            public virtual unsafe int ADecodeGetParameterEx(int[] p0, int[] p1)
            {
                const string __id = "aDecodeGetParameterEx.([I[I)I";
                // NewArray copies each managed array into a fresh Java array and returns a local
                // reference. The copies have to exist before the call because the Java method only
                // sees Java arrays.
                IntPtr native_p0 = JNIEnv.NewArray(p0);
                IntPtr native_p1 = JNIEnv.NewArray(p1);
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(native_p1);
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
                // After the call the Java arrays may hold new values, so they are copied back into
                // the caller's arrays and their local references are then released. For example,
                // with p0 = {3} and p1 = {0}, if the Java method writes 42 into p1[0], the
                // caller's p1[0] reads 42 afterwards. A null array skips both the copy-back and
                // the release.
                if (p0 != null) {
                    JNIEnv.CopyArray(native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                if (p1 != null) {
                    JNIEnv.CopyArray(native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }
                // Keeps both managed arrays reachable until the whole exchange, including the
                // copy-back, has finished.
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
                return __rm;
            }

            static Delegate GetADecodeGetPhoneDisplayModeHandler()
            {
                if (cb_aDecodeGetPhoneDisplayMode == null)
                    cb_aDecodeGetPhoneDisplayMode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetPhoneDisplayMode);
                return cb_aDecodeGetPhoneDisplayMode;
            }

            /// <summary>
            /// Forwards the phone display mode query from Java to the managed virtual method.
            /// </summary>
            static int n_ADecodeGetPhoneDisplayMode(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                int __ret = instance.ADecodeGetPhoneDisplayMode();
                return __ret;
            }

            [Register("aDecodeGetPhoneDisplayMode", "()I", "GetADecodeGetPhoneDisplayModeHandler")]
            public virtual int ADecodeGetPhoneDisplayMode()
            {
                const string __id = "aDecodeGetPhoneDisplayMode.()I";
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }

            static Delegate GetADecodeGetPostfixHandler()
            {
                if (cb_aDecodeGetPostfix == null)
                    cb_aDecodeGetPostfix = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_ADecodeGetPostfix);
                return cb_aDecodeGetPostfix;
            }

            /// <summary>
            /// Returns the managed postfix string as a new Java string reference.
            /// </summary>
            static IntPtr n_ADecodeGetPostfix(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString(instance.ADecodeGetPostfix());
            }

            [Register("aDecodeGetPostfix", "()Ljava/lang/String;", "GetADecodeGetPostfixHandler")]
            public virtual string ADecodeGetPostfix()
            {
                const string __id = "aDecodeGetPostfix.()Ljava/lang/String;";
                // Reads the Java postfix string into a managed string and releases its local
                // reference.
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate GetADecodeGetPostfixEnableHandler()
            {
                if (cb_aDecodeGetPostfixEnable == null)
                    cb_aDecodeGetPostfixEnable = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetPostfixEnable);
                return cb_aDecodeGetPostfixEnable;
            }

            /// <summary>
            /// The postfix-enable flag is carried as an int in both directions, with no conversion
            /// to bool here.
            /// </summary>
            static int n_ADecodeGetPostfixEnable(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                int __ret = instance.ADecodeGetPostfixEnable();
                return __ret;
            }

            [Register("aDecodeGetPostfixEnable", "()I", "GetADecodeGetPostfixEnableHandler")]
            public virtual int ADecodeGetPostfixEnable()
            {
                const string __id = "aDecodeGetPostfixEnable.()I";
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }

            static Delegate GetADecodeGetPowerSaveModeHandler()
            {
                if (cb_aDecodeGetPowerSaveMode == null)
                    cb_aDecodeGetPowerSaveMode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetPowerSaveMode);
                return cb_aDecodeGetPowerSaveMode;
            }

            /// <summary>
            /// Returns the power save mode as the raw int produced by the virtual method.
            /// </summary>
            static int n_ADecodeGetPowerSaveMode(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                int __ret = instance.ADecodeGetPowerSaveMode();
                return __ret;
            }

            [Register("aDecodeGetPowerSaveMode", "()I", "GetADecodeGetPowerSaveModeHandler")]
            public virtual int ADecodeGetPowerSaveMode()
            {
                const string __id = "aDecodeGetPowerSaveMode.()I";
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }

            static Delegate GetADecodeGetPowerSaveTimeOutHandler()
            {
                if (cb_aDecodeGetPowerSaveTimeOut == null)
                    cb_aDecodeGetPowerSaveTimeOut = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetPowerSaveTimeOut);
                return cb_aDecodeGetPowerSaveTimeOut;
            }

            /// <summary>
            /// The timeout value passes through as an int; its units are not interpreted here.
            /// </summary>
            static int n_ADecodeGetPowerSaveTimeOut(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                int __ret = instance.ADecodeGetPowerSaveTimeOut();
                return __ret;
            }

            [Register("aDecodeGetPowerSaveTimeOut", "()I", "GetADecodeGetPowerSaveTimeOutHandler")]
            public virtual int ADecodeGetPowerSaveTimeOut()
            {
                const string __id = "aDecodeGetPowerSaveTimeOut.()I";
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }

            static Delegate GetADecodeGetPrefixHandler()
            {
                if (cb_aDecodeGetPrefix == null)
                    cb_aDecodeGetPrefix = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_ADecodeGetPrefix);
                return cb_aDecodeGetPrefix;
            }

            /// <summary>
            /// Wraps the managed prefix string in a new Java string reference for the Java caller.
            /// </summary>
            static IntPtr n_ADecodeGetPrefix(IntPtr jnienv, IntPtr native__this)
            {
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.NewString(instance.ADecodeGetPrefix());
            }

            [Register("aDecodeGetPrefix", "()Ljava/lang/String;", "GetADecodeGetPrefixHandler")]
            public virtual string ADecodeGetPrefix()
            {
                const string __id = "aDecodeGetPrefix.()Ljava/lang/String;";
                // Like the postfix getter, this converts the Java string and transfers ownership
                // of the local reference to GetString.
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate GetADecodeGetPrefixEnableHandler()
            {
                if (cb_aDecodeGetPrefixEnable == null)
                    cb_aDecodeGetPrefixEnable = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetPrefixEnable);
                return cb_aDecodeGetPrefixEnable;
            }

            static int n_ADecodeGetPrefixEnable(IntPtr jnienv, IntPtr native__this)
            {
                // The prefix-enable value is an int, kept separate from the prefix string returned
                // by ADecodeGetPrefix.
                global::Device.Common.ScannerServiceStub.Proxy instance = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                int __ret = instance.ADecodeGetPrefixEnable();
                return __ret;
            }

            [Register("aDecodeGetPrefixEnable", "()I", "GetADecodeGetPrefixEnableHandler")]
            public virtual int ADecodeGetPrefixEnable()
            {
                const string __id = "aDecodeGetPrefixEnable.()I";
                int __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }

            /// <summary>
            /// Builds and caches the callback for the redundancy-level query in its own
            /// cb_aDecodeGetRedundancyLevel field, using the same lazy pattern.
            /// </summary>
            static Delegate GetADecodeGetRedundancyLevelHandler()
            {
                if (cb_aDecodeGetRedundancyLevel == null)
                    cb_aDecodeGetRedundancyLevel = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_ADecodeGetRedundancyLevel);
                return cb_aDecodeGetRedundancyLevel;
            }
        }
    }
}
