/*
 * Lets .NET code call a group of Java instance getters on the scanner manager object, and lets a
 * managed subclass override them so that Java calls land in managed code. Each Java method has
 * three parts. The first is a virtual managed method that calls into Java through _members, using
 * a "name.signature" key. The second is a static n_ callback that Java invokes, which turns JNI
 * handles into managed peers and forwards to the virtual method. The third is a Get…Handler
 * connector, named in the Register attribute, that builds that callback once and caches it in its
 * cb_ static field.
 */
using Android.Runtime;
using Device.Common;
using Java.Interop;
using System;

namespace Device.Sdk
{
    public partial class ScanManager : Java.Lang.Object
    {
        /// <summary>
        /// This connector is named as the third argument of the Register attribute on
        /// ADecodeGetOCRTemplates. It returns the callback delegate for
        /// n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_ and builds it on first use. Keeping
        /// the delegate in a static field keeps it referenced, so the garbage collector cannot
        /// reclaim it while the native side holds its function pointer.
        /// </summary>
        static Delegate GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler()
        {
            // The null check has no lock, so two threads calling at once for the first time may
            // each build a delegate, and whichever assignment runs last is the one kept. The
            // delegate type passed in must match the n_ method's parameters and return type
            // exactly.
            if (cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ == null)
                cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_ = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPL_V(n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_));
            return cb_aDecodeGetOCRTemplates_Ldevice_common_OCRProperty_;
        }

        /// <summary>
        /// Java enters managed code here when it calls this method on an object whose managed class
        /// overrides it. Both handles are resolved to their managed wrappers, and the call goes
        /// through the virtual method, so the override runs rather than the Java implementation.
        /// </summary>
        static void n_ADecodeGetOCRTemplates_Ldevice_common_OCRProperty_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer is used because these references belong to the current JNI call frame,
            // so the wrapper must not delete them.
            var manager = Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A Java null arrives as a zero handle and comes out as a null property, which is
            // passed to the override unchanged.
            var property = Java.Lang.Object.GetObject<Device.Common.OCRProperty>(native_p0, JniHandleOwnership.DoNotTransfer);
            manager.ADecodeGetOCRTemplates(property);
        }

        /// <summary>
        /// The JNI signature here and the "name.signature" key in the body must describe the same
        /// Java method. If they differ, Java calls will not reach the override through the
        /// connector.
        /// </summary>
        [Register("aDecodeGetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeGetOCRTemplates_Ldevice_common_OCRProperty_Handler")]
        public virtual unsafe void ADecodeGetOCRTemplates(Device.Common.OCRProperty p0)
        {
            // Room for the single JNI argument is reserved on the stack, so it needs no heap
            // allocation and lasts only for this call.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null p0 is sent as a zero handle, which Java receives as null. Otherwise the
            // wrapper's own Java reference is passed, so Java gets the same object that p0 wraps,
            // not a copy.
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("aDecodeGetOCRTemplates.(Ldevice/common/OCRProperty;)V", this, args);
            // This keeps p0 reachable until Java returns. Without it, the collector could finalize
            // the wrapper right after its Handle was read and release the Java reference while the
            // call still uses it.
            GC.KeepAlive(p0);
        }

        /// <summary>
        /// This connector is for a getter that takes one int and returns one int. Its cb_ field is
        /// separate from the others, because sharing one field would hand Java the wrong callback.
        /// </summary>
        static Delegate GetADecodeGetParameter_IHandler()
        {
            if (cb_aDecodeGetParameter_I == null)
                cb_aDecodeGetParameter_I = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPI_I(n_ADecodeGetParameter_I));
            return cb_aDecodeGetParameter_I;
        }

        /// <summary>
        /// The int argument and the int result are primitives that cross JNI as they are, so no
        /// handle conversion or release is needed in either direction.
        /// </summary>
        static int n_ADecodeGetParameter_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetParameter(p0);
        }

        [Register("aDecodeGetParameter", "(I)I", "GetADecodeGetParameter_IHandler")]
        public virtual unsafe int ADecodeGetParameter(int p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            // Java's int result is returned unchanged, with no check of range or meaning, so
            // callers must interpret the codes themselves.
            return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetParameter.(I)I", this, args);
        }

        /// <summary>
        /// This connector is for the two-array getter, whose callback takes two reference handles
        /// besides the environment and the instance.
        /// </summary>
        static Delegate GetADecodeGetParameterEx_arrayIarrayIHandler()
        {
            if (cb_aDecodeGetParameterEx_arrayIarrayI == null)
                cb_aDecodeGetParameterEx_arrayIarrayI = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPLL_I(n_ADecodeGetParameterEx_arrayIarrayI));
            return cb_aDecodeGetParameterEx_arrayIarrayI;
        }

        /// <summary>
        /// Java's two int arrays are copied into new managed arrays, the override runs on those
        /// copies, and its changes are then written back so the Java caller sees them. For example,
        /// if Java passes {3} and {0} and the override sets values[0] = 9, the Java second array
        /// holds 9 afterwards.
        /// </summary>
        static int n_ADecodeGetParameterEx_arrayIarrayI(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            var manager = Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null Java array gives a null managed array, which the override receives as null.
            var ids = (int[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(int));
            var values = (int[])JNIEnv.GetArray(native_p1, JniHandleOwnership.DoNotTransfer, typeof(int));
            int result = manager.ADecodeGetParameterEx(ids, values);
            // The write-back is skipped for a null array, because there is no Java array to copy
            // into.
            if (ids != null)
                JNIEnv.CopyArray(ids, native_p0);
            if (values != null)
                JNIEnv.CopyArray(values, native_p1);
            return result;
        }

        [Register("aDecodeGetParameterEx", "([I[I)I", "GetADecodeGetParameterEx_arrayIarrayIHandler")]
        public virtual unsafe int ADecodeGetParameterEx(int[] p0, int[] p1)
        {
            // Each managed array is copied into a new Java array, so Java works on copies and
            // never touches p0 or p1 directly. The results reach the caller only through the
            // copy-back in the finally block.
            IntPtr nativeIds = JNIEnv.NewArray(p0);
            IntPtr nativeValues = JNIEnv.NewArray(p1);
            int result;
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeIds);
                args[1] = new JniArgumentValue(nativeValues);
                result = _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetParameterEx.([I[I)I", this, args);
            }
            finally
            {
                // The copy-back runs in finally, so it happens even if the Java call throws, and
                // anything Java had already written still reaches p0. For example, with p0 = {7}
                // and p1 = {0}, if Java stores 42 in its second array, p1 reads {42} afterwards.
                if (p0 != null)
                {
                    JNIEnv.CopyArray(nativeIds, p0);
                    // The local reference is released right after copying. JNI local-reference
                    // tables are limited, and repeated calls inside one native frame could fill
                    // them otherwise.
                    JNIEnv.DeleteLocalRef(nativeIds);
                }
                // The null check matters because a null p1 has no Java array, so there is nothing
                // to copy back or delete.
                if (p1 != null)
                {
                    JNIEnv.CopyArray(nativeValues, p1);
                    JNIEnv.DeleteLocalRef(nativeValues);
                }
            }
            GC.KeepAlive(p0);
            GC.KeepAlive(p1);
            // The int comes straight from Java after both arrays have been copied back into p0 and
            // p1.
            return result;
        }

        /// <summary>
        /// This is the connector for a no-argument int getter. The rest of the file repeats this
        /// shape for each getter, each with its own cb_ field and its own n_ target.
        /// </summary>
        static Delegate GetADecodeGetPhoneDisplayModeHandler()
        {
            if (cb_aDecodeGetPhoneDisplayMode == null)
                cb_aDecodeGetPhoneDisplayMode = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetPhoneDisplayMode));
            return cb_aDecodeGetPhoneDisplayMode;
        }

        /// <summary>
        /// Java invokes this only for managed overrides. It resolves the peer and returns the
        /// override's int without conversion.
        /// </summary>
        static int n_ADecodeGetPhoneDisplayMode(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetPhoneDisplayMode();
        }

        /// <summary>
        /// The argument pointer is null because the Java method takes no parameters.
        /// </summary>
        [Register("aDecodeGetPhoneDisplayMode", "()I", "GetADecodeGetPhoneDisplayModeHandler")]
        public virtual unsafe int ADecodeGetPhoneDisplayMode() { return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetPhoneDisplayMode.()I", this, null); }

        /// <summary>
        /// This connector's callback returns a reference handle instead of an int, because the Java
        /// method returns a string.
        /// </summary>
        static Delegate GetADecodeGetPostfixHandler()
        {
            if (cb_aDecodeGetPostfix == null)
                cb_aDecodeGetPostfix = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_L(n_ADecodeGetPostfix));
            return cb_aDecodeGetPostfix;
        }

        /// <summary>
        /// The managed string is converted to a new Java string whose local reference is handed
        /// back to Java. A null result becomes a zero handle, which Java sees as null.
        /// </summary>
        static IntPtr n_ADecodeGetPostfix(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetPostfix());
        }

        /// <summary>
        /// TransferLocalRef lets GetString take the Java string's local reference, read it into a
        /// .NET string and release it, so no reference leaks on each call. A Java null comes back
        /// as a null string.
        /// </summary>
        [Register("aDecodeGetPostfix", "()Ljava/lang/String;", "GetADecodeGetPostfixHandler")]
        public virtual unsafe string ADecodeGetPostfix() { return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("aDecodeGetPostfix.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }

        static Delegate GetADecodeGetPostfixEnableHandler()
        {
            if (cb_aDecodeGetPostfixEnable == null)
                cb_aDecodeGetPostfixEnable = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetPostfixEnable));
            return cb_aDecodeGetPostfixEnable;
        }

        /// <summary>
        /// Exceptions thrown by the override are caught at the JNI boundary by the wrapper that
        /// JNINativeWrapper.CreateDelegate built. They do not unwind through native frames.
        /// </summary>
        static int n_ADecodeGetPostfixEnable(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetPostfixEnable();
        }

        /// <summary>
        /// The method is virtual so a managed subclass can override it. Java reaches that override
        /// through n_ADecodeGetPostfixEnable, while a call from .NET goes to the Java method.
        /// </summary>
        [Register("aDecodeGetPostfixEnable", "()I", "GetADecodeGetPostfixEnableHandler")]
        public virtual unsafe int ADecodeGetPostfixEnable() { return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetPostfixEnable.()I", this, null); }

        /// <summary>
        /// Like the other connectors, this one is looked up through the name given in the Register
        /// attribute rather than called directly from managed code.
        /// </summary>
        static Delegate GetADecodeGetPowerSaveModeHandler()
        {
            if (cb_aDecodeGetPowerSaveMode == null)
                cb_aDecodeGetPowerSaveMode = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetPowerSaveMode));
            return cb_aDecodeGetPowerSaveMode;
        }

        static int n_ADecodeGetPowerSaveMode(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetPowerSaveMode();
        }

        /// <summary>
        /// A Java exception thrown by the callee comes out here as a managed exception before any
        /// value is returned.
        /// </summary>
        [Register("aDecodeGetPowerSaveMode", "()I", "GetADecodeGetPowerSaveModeHandler")]
        public virtual unsafe int ADecodeGetPowerSaveMode() { return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetPowerSaveMode.()I", this, null); }

        static Delegate GetADecodeGetPowerSaveTimeOutHandler()
        {
            if (cb_aDecodeGetPowerSaveTimeOut == null)
                cb_aDecodeGetPowerSaveTimeOut = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetPowerSaveTimeOut));
            return cb_aDecodeGetPowerSaveTimeOut;
        }

        /// <summary>
        /// The peer lookup reuses the existing wrapper for native__this when one is registered, so
        /// the override runs on the same managed instance that .NET code holds.
        /// </summary>
        static int n_ADecodeGetPowerSaveTimeOut(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetPowerSaveTimeOut();
        }

        [Register("aDecodeGetPowerSaveTimeOut", "()I", "GetADecodeGetPowerSaveTimeOutHandler")]
        public virtual unsafe int ADecodeGetPowerSaveTimeOut() { return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetPowerSaveTimeOut.()I", this, null); }

        static Delegate GetADecodeGetPrefixHandler()
        {
            if (cb_aDecodeGetPrefix == null)
                cb_aDecodeGetPrefix = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_L(n_ADecodeGetPrefix));
            return cb_aDecodeGetPrefix;
        }

        /// <summary>
        /// Same string return path as n_ADecodeGetPostfix: the managed result is converted into a
        /// new Java string reference that Java takes over.
        /// </summary>
        static IntPtr n_ADecodeGetPrefix(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetPrefix());
        }

        /// <summary>
        /// The Java string is copied into a managed string, so later changes on the Java side do
        /// not affect the value returned here.
        /// </summary>
        [Register("aDecodeGetPrefix", "()Ljava/lang/String;", "GetADecodeGetPrefixHandler")]
        public virtual unsafe string ADecodeGetPrefix() { return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("aDecodeGetPrefix.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }

        static Delegate GetADecodeGetPrefixEnableHandler()
        {
            if (cb_aDecodeGetPrefixEnable == null)
                cb_aDecodeGetPrefixEnable = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetPrefixEnable));
            return cb_aDecodeGetPrefixEnable;
        }

        static int n_ADecodeGetPrefixEnable(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetPrefixEnable();
        }

        [Register("aDecodeGetPrefixEnable", "()I", "GetADecodeGetPrefixEnableHandler")]
        public virtual unsafe int ADecodeGetPrefixEnable() { return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetPrefixEnable.()I", this, null); }

        static Delegate GetADecodeGetRedundancyLevelHandler()
        {
            if (cb_aDecodeGetRedundancyLevel == null)
                cb_aDecodeGetRedundancyLevel = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetRedundancyLevel));
            return cb_aDecodeGetRedundancyLevel;
        }

        static int n_ADecodeGetRedundancyLevel(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetRedundancyLevel();
        }

        [Register("aDecodeGetRedundancyLevel", "()I", "GetADecodeGetRedundancyLevelHandler")]
        public virtual unsafe int ADecodeGetRedundancyLevel() { return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetRedundancyLevel.()I", this, null); }

        /// <summary>
        /// This connector's callback takes one object handle and returns nothing, matching the void
        /// Java signature that takes a DecodeResult.
        /// </summary>
        static Delegate GetADecodeGetResult_Ldevice_common_DecodeResult_Handler()
        {
            if (cb_aDecodeGetResult_Ldevice_common_DecodeResult_ == null)
                cb_aDecodeGetResult_Ldevice_common_DecodeResult_ = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPL_V(n_ADecodeGetResult_Ldevice_common_DecodeResult_));
            return cb_aDecodeGetResult_Ldevice_common_DecodeResult_;
        }

        /// <summary>
        /// Java passes the DecodeResult it received, and the override gets its managed wrapper. A
        /// Java null turns into null here.
        /// </summary>
        static void n_ADecodeGetResult_Ldevice_common_DecodeResult_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var manager = Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var decodeResult = Java.Lang.Object.GetObject<Device.Common.DecodeResult>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The override's return is void, so nothing flows back to Java except changes made
            // through the shared DecodeResult object.
            manager.ADecodeGetResult(decodeResult);
        }

        /// <summary>
        /// The method returns nothing, so any output can only come through the Java object that p0
        /// wraps, and that object is passed by reference, not copied.
        /// </summary>
        [Register("aDecodeGetResult", "(Ldevice/common/DecodeResult;)V", "GetADecodeGetResult_Ldevice_common_DecodeResult_Handler")]
        public virtual unsafe void ADecodeGetResult(Device.Common.DecodeResult p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("aDecodeGetResult.(Ldevice/common/DecodeResult;)V", this, args);
            // As in ADecodeGetOCRTemplates, this keeps the argument's wrapper alive until the Java
            // call has finished.
            GC.KeepAlive(p0);
        }

        static Delegate GetADecodeGetResultAimIdEnableHandler()
        {
            if (cb_aDecodeGetResultAimIdEnable == null)
                cb_aDecodeGetResultAimIdEnable = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetResultAimIdEnable));
            return cb_aDecodeGetResultAimIdEnable;
        }

        static int n_ADecodeGetResultAimIdEnable(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetResultAimIdEnable();
        }

        /// <summary>
        /// The raw Java int is returned, and no mapping to an enum or bool is done here.
        /// </summary>
        [Register("aDecodeGetResultAimIdEnable", "()I", "GetADecodeGetResultAimIdEnableHandler")]
        public virtual unsafe int ADecodeGetResultAimIdEnable() { return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetResultAimIdEnable.()I", this, null); }

        static Delegate GetADecodeGetResultSymIdEnableHandler()
        {
            if (cb_aDecodeGetResultSymIdEnable == null)
                cb_aDecodeGetResultSymIdEnable = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetResultSymIdEnable));
            return cb_aDecodeGetResultSymIdEnable;
        }

        static int n_ADecodeGetResultSymIdEnable(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetResultSymIdEnable();
        }

        /// <summary>
        /// This has the same call path as the other no-argument getters and differs only in the
        /// "name.signature" key, which selects the Java method.
        /// </summary>
        [Register("aDecodeGetResultSymIdEnable", "()I", "GetADecodeGetResultSymIdEnableHandler")]
        public virtual unsafe int ADecodeGetResultSymIdEnable() { return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetResultSymIdEnable.()I", this, null); }

        static Delegate GetADecodeGetResultTypeHandler()
        {
            if (cb_aDecodeGetResultType == null)
                cb_aDecodeGetResultType = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetResultType));
            return cb_aDecodeGetResultType;
        }

        static int n_ADecodeGetResultType(IntPtr jnienv, IntPtr native__this)
        {
            // The result type comes from whatever override is registered for this instance and is
            // not cached between calls.
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetResultType();
        }

        [Register("aDecodeGetResultType", "()I", "GetADecodeGetResultTypeHandler")]
        public virtual unsafe int ADecodeGetResultType() { return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetResultType.()I", this, null); }

        static Delegate GetADecodeGetScanAngleHandler()
        {
            if (cb_aDecodeGetScanAngle == null)
                cb_aDecodeGetScanAngle = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetScanAngle));
            return cb_aDecodeGetScanAngle;
        }

        static int n_ADecodeGetScanAngle(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetScanAngle();
        }

        /// <summary>
        /// Each call crosses JNI afresh, so the value reflects the Java object's state at that
        /// moment.
        /// </summary>
        [Register("aDecodeGetScanAngle", "()I", "GetADecodeGetScanAngleHandler")]
        public virtual unsafe int ADecodeGetScanAngle() { return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetScanAngle.()I", this, null); }

        static Delegate GetADecodeGetScanImageModeHandler()
        {
            if (cb_aDecodeGetScanImageMode == null)
                cb_aDecodeGetScanImageMode = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetScanImageMode));
            return cb_aDecodeGetScanImageMode;
        }

        static int n_ADecodeGetScanImageMode(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetScanImageMode();
        }

        /// <summary>
        /// Any change to the Register signature must also be made in this key string, or the method
        /// lookup will fail at run time.
        /// </summary>
        [Register("aDecodeGetScanImageMode", "()I", "GetADecodeGetScanImageModeHandler")]
        public virtual unsafe int ADecodeGetScanImageMode() { return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetScanImageMode.()I", this, null); }

        static Delegate GetADecodeGetSecurityLevelHandler()
        {
            if (cb_aDecodeGetSecurityLevel == null)
                cb_aDecodeGetSecurityLevel = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetSecurityLevel));
            return cb_aDecodeGetSecurityLevel;
        }

        static int n_ADecodeGetSecurityLevel(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetSecurityLevel();
        }

        [Register("aDecodeGetSecurityLevel", "()I", "GetADecodeGetSecurityLevelHandler")]
        public virtual unsafe int ADecodeGetSecurityLevel() { return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetSecurityLevel.()I", this, null); }

        static Delegate GetADecodeGetSerialNumberHandler()
        {
            if (cb_aDecodeGetSerialNumber == null)
                cb_aDecodeGetSerialNumber = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_L(n_ADecodeGetSerialNumber));
            return cb_aDecodeGetSerialNumber;
        }

        /// <summary>
        /// The managed override's string is converted to a Java string for the caller, and null
        /// stays null.
        /// </summary>
        static IntPtr n_ADecodeGetSerialNumber(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetSerialNumber());
        }

        /// <summary>
        /// This uses the same ownership transfer as ADecodeGetPrefix, so the Java local reference
        /// is released once the .NET string has been built.
        /// </summary>
        [Register("aDecodeGetSerialNumber", "()Ljava/lang/String;", "GetADecodeGetSerialNumberHandler")]
        public virtual unsafe string ADecodeGetSerialNumber() { return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod("aDecodeGetSerialNumber.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }

        static Delegate GetADecodeGetSupport2DHandler()
        {
            if (cb_aDecodeGetSupport2D == null)
                cb_aDecodeGetSupport2D = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetSupport2D));
            return cb_aDecodeGetSupport2D;
        }

        static int n_ADecodeGetSupport2D(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetSupport2D();
        }

        /// <summary>
        /// The int is returned as Java produced it, with no conversion to a managed bool.
        /// </summary>
        [Register("aDecodeGetSupport2D", "()I", "GetADecodeGetSupport2DHandler")]
        public virtual unsafe int ADecodeGetSupport2D() { return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetSupport2D.()I", this, null); }

        static Delegate GetADecodeGetTerminatorHandler()
        {
            if (cb_aDecodeGetTerminator == null)
                cb_aDecodeGetTerminator = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetTerminator));
            return cb_aDecodeGetTerminator;
        }

        static int n_ADecodeGetTerminator(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetTerminator();
        }

        /// <summary>
        /// This is an int getter, unlike the prefix and postfix getters, so no string conversion
        /// happens on this path.
        /// </summary>
        [Register("aDecodeGetTerminator", "()I", "GetADecodeGetTerminatorHandler")]
        public virtual unsafe int ADecodeGetTerminator() { return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetTerminator.()I", this, null); }

        static Delegate GetADecodeGetTriggerEnableHandler()
        {
            if (cb_aDecodeGetTriggerEnable == null)
                cb_aDecodeGetTriggerEnable = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetTriggerEnable));
            return cb_aDecodeGetTriggerEnable;
        }

        static int n_ADecodeGetTriggerEnable(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetTriggerEnable();
        }

        /// <summary>
        /// The override is reached through n_ADecodeGetTriggerEnable only when Java invokes the
        /// method. Calls made from .NET go straight to the Java side.
        /// </summary>
        [Register("aDecodeGetTriggerEnable", "()I", "GetADecodeGetTriggerEnableHandler")]
        public virtual unsafe int ADecodeGetTriggerEnable() { return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetTriggerEnable.()I", this, null); }

        static Delegate GetADecodeGetTriggerIntervalHandler()
        {
            if (cb_aDecodeGetTriggerInterval == null)
                cb_aDecodeGetTriggerInterval = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetTriggerInterval));
            return cb_aDecodeGetTriggerInterval;
        }

        static int n_ADecodeGetTriggerInterval(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetTriggerInterval();
        }

        /// <summary>
        /// Nothing is cached on the managed side, so repeated calls each go into Java.
        /// </summary>
        [Register("aDecodeGetTriggerInterval", "()I", "GetADecodeGetTriggerIntervalHandler")]
        public virtual unsafe int ADecodeGetTriggerInterval() { return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetTriggerInterval.()I", this, null); }

        static Delegate GetADecodeGetTriggerModeHandler()
        {
            if (cb_aDecodeGetTriggerMode == null)
                cb_aDecodeGetTriggerMode = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetTriggerMode));
            return cb_aDecodeGetTriggerMode;
        }

        static int n_ADecodeGetTriggerMode(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetTriggerMode();
        }

        /// <summary>
        /// This is a plain int call with no arguments, so there is nothing to release or keep alive
        /// afterwards.
        /// </summary>
        [Register("aDecodeGetTriggerMode", "()I", "GetADecodeGetTriggerModeHandler")]
        public virtual unsafe int ADecodeGetTriggerMode() { return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetTriggerMode.()I", this, null); }

        static Delegate GetADecodeGetTriggerTimeoutHandler()
        {
            if (cb_aDecodeGetTriggerTimeout == null)
                cb_aDecodeGetTriggerTimeout = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetTriggerTimeout));
            return cb_aDecodeGetTriggerTimeout;
        }

        static int n_ADecodeGetTriggerTimeout(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetTriggerTimeout();
        }

        /// <summary>
        /// As with the other int getters, any Java exception surfaces as a managed exception.
        /// </summary>
        [Register("aDecodeGetTriggerTimeout", "()I", "GetADecodeGetTriggerTimeoutHandler")]
        public virtual unsafe int ADecodeGetTriggerTimeout() { return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetTriggerTimeout.()I", this, null); }

        static Delegate GetADecodeGetVibratorEnableHandler()
        {
            if (cb_aDecodeGetVibratorEnable == null)
                cb_aDecodeGetVibratorEnable = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetVibratorEnable));
            return cb_aDecodeGetVibratorEnable;
        }

        static int n_ADecodeGetVibratorEnable(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetVibratorEnable();
        }

        /// <summary>
        /// The argument pointer is null because the Java method takes no parameters.
        /// </summary>
        [Register("aDecodeGetVibratorEnable", "()I", "GetADecodeGetVibratorEnableHandler")]
        public virtual unsafe int ADecodeGetVibratorEnable() { return _members.InstanceMethods.InvokeVirtualInt32Method("aDecodeGetVibratorEnable.()I", this, null); }

        /// <summary>
        /// Built lazily like the other connectors, this one returns the cached delegate that
        /// targets n_ADecodeGetVibratorFailInterval.
        /// </summary>
        static Delegate GetADecodeGetVibratorFailIntervalHandler()
        {
            if (cb_aDecodeGetVibratorFailInterval == null)
                cb_aDecodeGetVibratorFailInterval = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_ADecodeGetVibratorFailInterval));
            return cb_aDecodeGetVibratorFailInterval;
        }

        /// <summary>
        /// Java calls this for a managed override. It resolves native__this without taking its
        /// reference and returns ADecodeGetVibratorFailInterval's int to Java as it is.
        /// </summary>
        static int n_ADecodeGetVibratorFailInterval(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<ScanManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ADecodeGetVibratorFailInterval();
        }
    }
}
