/*
 * Lets .NET code call a batch of Java scanner-service proxy methods, and lets Java call back into
 * managed overrides of them. Each Java method has up to three pieces here. A public virtual method
 * calls the Java method through the shared _members invoker, keyed by the method name plus its JNI
 * signature. A static n_ callback finds the managed peer for the Java `this` handle and calls that
 * virtual method. A handler getter wraps the callback in a delegate once and caches it in a static
 * cb_ field, and the Register attribute ties the pieces together. Most members read a single int,
 * while a few pass an object, a string, an int or a byte buffer and manage JNI references and
 * copying themselves.
 */
using System;
using System.Text;


using Android.Runtime;

using IJavaObject = Android.Runtime.IJavaObject;

namespace Device.Common {
	public abstract partial class ScannerServiceStub {
		/// <java-name>device/common/IScannerService$Stub$Proxy</java-name>
		public partial class Proxy {
#pragma warning disable 0169
			/// <summary>
			/// Java calls this when a managed subclass overrides ADecodeGetRedundancyLevel. jnienv
			/// and native__this are raw JNI pointers, and the int it returns goes straight back to
			/// the Java caller without conversion.
			/// </summary>
			static int n_ADecodeGetRedundancyLevel (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer leaves ownership of native__this with the JNI call frame, so the
				// lookup neither deletes nor keeps that reference. GetObject resolves it to the
				// managed wrapper for the same Java object.
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetRedundancyLevel ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Register gives the Java method name, its JNI signature "()I" (no arguments, int
			/// result) and the name of the handler getter that routes Java calls into overrides of
			/// this method.
			/// </summary>
			[Register ("aDecodeGetRedundancyLevel", "()I", "GetADecodeGetRedundancyLevelHandler")]
			public unsafe virtual int ADecodeGetRedundancyLevel ()
			{
				// The id joins the method name and the JNI signature with a dot. _members uses it
				// as the key to look up the Java method, so both halves must match the Java
				// declaration exactly or the lookup fails at call time.
				const string __id = "aDecodeGetRedundancyLevel.()I";
				try {
					// There are no arguments, so null stands in for the argument buffer. The Java
					// method is dispatched virtually, and its int comes back unchanged.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate on the first call and caches it in a static field. Later
			/// registrations reuse the same delegate, and the field keeps it reachable while Java
			/// may still call through it.
			/// </summary>
			static Delegate GetADecodeGetResult_Ldevice_common_DecodeResult_Handler ()
			{
				// _JniMarshal_PPL_V matches the callback's shape: env pointer, this pointer, one
				// object reference and a void result. CreateDelegate wraps the callback for use
				// across the JNI boundary.
				if (cb_aDecodeGetResult_Ldevice_common_DecodeResult_ == null)
					cb_aDecodeGetResult_Ldevice_common_DecodeResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeGetResult_Ldevice_common_DecodeResult_);
				return cb_aDecodeGetResult_Ldevice_common_DecodeResult_;
			}

			/// <summary>
			/// native_p0 is a JNI reference to the DecodeResult that the Java caller passed in.
			/// </summary>
			static void n_ADecodeGetResult_Ldevice_common_DecodeResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// This GetObject overload takes no jnienv. DoNotTransfer is used again because the
				// caller, not this method, owns native_p0.
				global::Device.Common.DecodeResult p0 = global::Java.Lang.Object.GetObject<global::Device.Common.DecodeResult> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.ADecodeGetResult (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// "(Ldevice/common/DecodeResult;)V" describes one argument of that Java class and no
			/// result, so the override's effect is whatever it does to or with p0.
			/// </summary>
			[Register ("aDecodeGetResult", "(Ldevice/common/DecodeResult;)V", "GetADecodeGetResult_Ldevice_common_DecodeResult_Handler")]
			public unsafe virtual void ADecodeGetResult (global::Device.Common.DecodeResult p0)
			{
				const string __id = "aDecodeGetResult.(Ldevice/common/DecodeResult;)V";
				// One argument slot is allocated on the stack, which is why the method is unsafe.
				// The slot lives only for this call.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null DecodeResult is sent as a zero handle, which Java sees as null. Otherwise
				// the wrapper's existing JNI handle is passed, and no new reference is created
				// that would later need deleting.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// Only the raw handle sits in __args. Without KeepAlive, the p0 wrapper could be
				// collected and its handle released while Java is still running the call.
				global::System.GC.KeepAlive (p0);
			}

#pragma warning disable 0169
			/// <summary>
			/// Uses the same cache-once pattern as the other getters. _JniMarshal_PP_I takes env
			/// and this pointers and returns an int.
			/// </summary>
			static Delegate GetADecodeGetResultAimIdEnableHandler ()
			{
				if (cb_aDecodeGetResultAimIdEnable == null)
					cb_aDecodeGetResultAimIdEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetResultAimIdEnable);
				return cb_aDecodeGetResultAimIdEnable;
			}

			static int n_ADecodeGetResultAimIdEnable (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetResultAimIdEnable ();
			}
#pragma warning restore 0169

			/// <summary>
			/// The int is passed through as Java returns it. No range check or conversion happens
			/// here, so the meaning of any enable flag or level value is set entirely by the Java
			/// side.
			/// </summary>
			[Register ("aDecodeGetResultAimIdEnable", "()I", "GetADecodeGetResultAimIdEnableHandler")]
			public unsafe virtual int ADecodeGetResultAimIdEnable ()
			{
				const string __id = "aDecodeGetResultAimIdEnable.()I";
				try {
					// Uses the same id-keyed virtual int call as the other getters; only the id
					// string differs.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeGetResultSymIdEnableHandler ()
			{
				if (cb_aDecodeGetResultSymIdEnable == null)
					cb_aDecodeGetResultSymIdEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetResultSymIdEnable);
				return cb_aDecodeGetResultSymIdEnable;
			}

			static int n_ADecodeGetResultSymIdEnable (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetResultSymIdEnable ();
			}
#pragma warning restore 0169

			/// <summary>
			/// This is the same "()I" shape as the preceding members, so the id and the Register
			/// names are the only parts that must change if the Java name changes.
			/// </summary>
			[Register ("aDecodeGetResultSymIdEnable", "()I", "GetADecodeGetResultSymIdEnableHandler")]
			public unsafe virtual int ADecodeGetResultSymIdEnable ()
			{
				const string __id = "aDecodeGetResultSymIdEnable.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeGetResultTypeHandler ()
			{
				if (cb_aDecodeGetResultType == null)
					cb_aDecodeGetResultType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetResultType);
				return cb_aDecodeGetResultType;
			}

			static int n_ADecodeGetResultType (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetResultType ();
			}
#pragma warning restore 0169

			/// <summary>
			/// The Register getter name must match the static method below exactly, because it is
			/// looked up by name when an override is registered.
			/// </summary>
			[Register ("aDecodeGetResultType", "()I", "GetADecodeGetResultTypeHandler")]
			public unsafe virtual int ADecodeGetResultType ()
			{
				const string __id = "aDecodeGetResultType.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeGetSameReadDataValidationHandler ()
			{
				if (cb_aDecodeGetSameReadDataValidation == null)
					cb_aDecodeGetSameReadDataValidation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetSameReadDataValidation);
				return cb_aDecodeGetSameReadDataValidation;
			}

			static int n_ADecodeGetSameReadDataValidation (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetSameReadDataValidation ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Uses the no-argument int pattern; an override of this method is reached from Java
			/// through n_ADecodeGetSameReadDataValidation.
			/// </summary>
			[Register ("aDecodeGetSameReadDataValidation", "()I", "GetADecodeGetSameReadDataValidationHandler")]
			public unsafe virtual int ADecodeGetSameReadDataValidation ()
			{
				const string __id = "aDecodeGetSameReadDataValidation.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeGetScanAngleHandler ()
			{
				if (cb_aDecodeGetScanAngle == null)
					cb_aDecodeGetScanAngle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetScanAngle);
				return cb_aDecodeGetScanAngle;
			}

			static int n_ADecodeGetScanAngle (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetScanAngle ();
			}
#pragma warning restore 0169

			/// <summary>
			/// The wrapper adds no unit or bounds handling; any value Java returns is handed back
			/// as is.
			/// </summary>
			[Register ("aDecodeGetScanAngle", "()I", "GetADecodeGetScanAngleHandler")]
			public unsafe virtual int ADecodeGetScanAngle ()
			{
				const string __id = "aDecodeGetScanAngle.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeGetScanImageModeHandler ()
			{
				if (cb_aDecodeGetScanImageMode == null)
					cb_aDecodeGetScanImageMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetScanImageMode);
				return cb_aDecodeGetScanImageMode;
			}

			static int n_ADecodeGetScanImageMode (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetScanImageMode ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetScanImageMode", "()I", "GetADecodeGetScanImageModeHandler")]
			public unsafe virtual int ADecodeGetScanImageMode ()
			{
				const string __id = "aDecodeGetScanImageMode.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeGetSecurityLevelHandler ()
			{
				if (cb_aDecodeGetSecurityLevel == null)
					cb_aDecodeGetSecurityLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetSecurityLevel);
				return cb_aDecodeGetSecurityLevel;
			}

			static int n_ADecodeGetSecurityLevel (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetSecurityLevel ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetSecurityLevel", "()I", "GetADecodeGetSecurityLevelHandler")]
			public unsafe virtual int ADecodeGetSecurityLevel ()
			{
				const string __id = "aDecodeGetSecurityLevel.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeGetSerialNumberHandler ()
			{
				// _JniMarshal_PP_L takes env and this pointers and returns a JNI reference, which
				// is the shape of a callback that returns a string.
				if (cb_aDecodeGetSerialNumber == null)
					cb_aDecodeGetSerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ADecodeGetSerialNumber);
				return cb_aDecodeGetSerialNumber;
			}

			/// <summary>
			/// The return type is IntPtr because Java must receive a JNI string reference, not a
			/// managed string.
			/// </summary>
			static IntPtr n_ADecodeGetSerialNumber (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewString creates a new Java string from the override's result. The returned
				// local reference goes to the Java caller.
				return JNIEnv.NewString (__this.ADecodeGetSerialNumber ());
			}
#pragma warning restore 0169

			/// <summary>
			/// "()Ljava/lang/String;" means no arguments and a Java String result, unlike the int
			/// getters around it.
			/// </summary>
			[Register ("aDecodeGetSerialNumber", "()Ljava/lang/String;", "GetADecodeGetSerialNumberHandler")]
			public unsafe virtual string ADecodeGetSerialNumber ()
			{
				const string __id = "aDecodeGetSerialNumber.()Ljava/lang/String;";
				try {
					// The Java call yields a local reference. TransferLocalRef lets GetString take
					// ownership, copy the characters into a .NET string and release the reference,
					// so repeated calls do not pile up local references.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeGetSupport2DHandler ()
			{
				if (cb_aDecodeGetSupport2D == null)
					cb_aDecodeGetSupport2D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetSupport2D);
				return cb_aDecodeGetSupport2D;
			}

			static int n_ADecodeGetSupport2D (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetSupport2D ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetSupport2D", "()I", "GetADecodeGetSupport2DHandler")]
			public unsafe virtual int ADecodeGetSupport2D ()
			{
				const string __id = "aDecodeGetSupport2D.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeGetTerminatorHandler ()
			{
				if (cb_aDecodeGetTerminator == null)
					cb_aDecodeGetTerminator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTerminator);
				return cb_aDecodeGetTerminator;
			}

			static int n_ADecodeGetTerminator (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetTerminator ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Uses the int pattern; overriding this method changes what Java callers of the proxy
			/// receive through n_ADecodeGetTerminator.
			/// </summary>
			[Register ("aDecodeGetTerminator", "()I", "GetADecodeGetTerminatorHandler")]
			public unsafe virtual int ADecodeGetTerminator ()
			{
				const string __id = "aDecodeGetTerminator.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeGetTriggerEnableHandler ()
			{
				if (cb_aDecodeGetTriggerEnable == null)
					cb_aDecodeGetTriggerEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerEnable);
				return cb_aDecodeGetTriggerEnable;
			}

			static int n_ADecodeGetTriggerEnable (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetTriggerEnable ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetTriggerEnable", "()I", "GetADecodeGetTriggerEnableHandler")]
			public unsafe virtual int ADecodeGetTriggerEnable ()
			{
				const string __id = "aDecodeGetTriggerEnable.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeGetTriggerIntervalHandler ()
			{
				if (cb_aDecodeGetTriggerInterval == null)
					cb_aDecodeGetTriggerInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerInterval);
				return cb_aDecodeGetTriggerInterval;
			}

			static int n_ADecodeGetTriggerInterval (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetTriggerInterval ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetTriggerInterval", "()I", "GetADecodeGetTriggerIntervalHandler")]
			public unsafe virtual int ADecodeGetTriggerInterval ()
			{
				const string __id = "aDecodeGetTriggerInterval.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeGetTriggerModeHandler ()
			{
				if (cb_aDecodeGetTriggerMode == null)
					cb_aDecodeGetTriggerMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerMode);
				return cb_aDecodeGetTriggerMode;
			}

			static int n_ADecodeGetTriggerMode (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetTriggerMode ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Uses the int pattern. As with its neighbours, the finally block does no cleanup
			/// because no JNI objects are created.
			/// </summary>
			[Register ("aDecodeGetTriggerMode", "()I", "GetADecodeGetTriggerModeHandler")]
			public unsafe virtual int ADecodeGetTriggerMode ()
			{
				const string __id = "aDecodeGetTriggerMode.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeGetTriggerTimeoutHandler ()
			{
				if (cb_aDecodeGetTriggerTimeout == null)
					cb_aDecodeGetTriggerTimeout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetTriggerTimeout);
				return cb_aDecodeGetTriggerTimeout;
			}

			static int n_ADecodeGetTriggerTimeout (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetTriggerTimeout ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetTriggerTimeout", "()I", "GetADecodeGetTriggerTimeoutHandler")]
			public unsafe virtual int ADecodeGetTriggerTimeout ()
			{
				const string __id = "aDecodeGetTriggerTimeout.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeGetVibratorEnableHandler ()
			{
				if (cb_aDecodeGetVibratorEnable == null)
					cb_aDecodeGetVibratorEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetVibratorEnable);
				return cb_aDecodeGetVibratorEnable;
			}

			static int n_ADecodeGetVibratorEnable (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetVibratorEnable ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetVibratorEnable", "()I", "GetADecodeGetVibratorEnableHandler")]
			public unsafe virtual int ADecodeGetVibratorEnable ()
			{
				const string __id = "aDecodeGetVibratorEnable.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeGetVibratorFailIntervalHandler ()
			{
				if (cb_aDecodeGetVibratorFailInterval == null)
					cb_aDecodeGetVibratorFailInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetVibratorFailInterval);
				return cb_aDecodeGetVibratorFailInterval;
			}

			static int n_ADecodeGetVibratorFailInterval (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetVibratorFailInterval ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetVibratorFailInterval", "()I", "GetADecodeGetVibratorFailIntervalHandler")]
			public unsafe virtual int ADecodeGetVibratorFailInterval ()
			{
				const string __id = "aDecodeGetVibratorFailInterval.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeGetVibratorSuccessIntervalHandler ()
			{
				if (cb_aDecodeGetVibratorSuccessInterval == null)
					cb_aDecodeGetVibratorSuccessInterval = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeGetVibratorSuccessInterval);
				return cb_aDecodeGetVibratorSuccessInterval;
			}

			static int n_ADecodeGetVibratorSuccessInterval (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeGetVibratorSuccessInterval ();
			}
#pragma warning restore 0169

			[Register ("aDecodeGetVibratorSuccessInterval", "()I", "GetADecodeGetVibratorSuccessIntervalHandler")]
			public unsafe virtual int ADecodeGetVibratorSuccessInterval ()
			{
				const string __id = "aDecodeGetVibratorSuccessInterval.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeImageCapture_arrayBHandler ()
			{
				// _JniMarshal_PPL_I adds one reference argument (the byte array) to the env and
				// this pointers and returns an int.
				if (cb_aDecodeImageCapture_arrayB == null)
					cb_aDecodeImageCapture_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ADecodeImageCapture_arrayB);
				return cb_aDecodeImageCapture_arrayB;
			}

			/// <summary>
			/// Runs when Java calls an overridden ADecodeImageCapture. The buffer arrives as a JNI
			/// array reference, not as managed memory.
			/// </summary>
			static int n_ADecodeImageCapture_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetArray copies the Java array's contents into a new managed byte[], so the
				// override works on a copy rather than shared storage.
				byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
				// The result is stored first so that the buffer can be copied back before the
				// method returns.
				int __ret = __this.ADecodeImageCapture (p0);
				// Copies whatever the override wrote into p0 back into the Java array, so a Java
				// caller that passed a buffer to be filled sees the data. The copy is skipped when
				// no array was produced.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// "([B)I" means one Java byte array argument and an int result. The array is treated
			/// as in-out in both directions.
			/// </summary>
			[Register ("aDecodeImageCapture", "([B)I", "GetADecodeImageCapture_arrayBHandler")]
			public unsafe virtual int ADecodeImageCapture (byte[] p0)
			{
				const string __id = "aDecodeImageCapture.([B)I";
				// NewArray allocates a Java byte array and copies p0 into it. This creates a local
				// reference that this method must delete.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
					// Java gets the array copy and may write into it. For example, if the caller
					// passes a 4-byte buffer, Java's writes land in native_p0 and have not yet
					// reached p0 at this point.
					int __ret = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
					return __ret;
				} finally {
					// The finally block runs both on return and when the Java call throws, so
					// copy-back and cleanup always happen. When p0 is null, both steps are
					// skipped.
					if (p0 != null) {
						// The copy-back must come before DeleteLocalRef, because the handle is
						// invalid once deleted. Continuing the example, the 4 bytes Java wrote now
						// appear in the caller's p0.
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
					global::System.GC.KeepAlive (p0);
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeImageCaptureGetHeightHandler ()
			{
				if (cb_aDecodeImageCaptureGetHeight == null)
					cb_aDecodeImageCaptureGetHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageCaptureGetHeight);
				return cb_aDecodeImageCaptureGetHeight;
			}

			static int n_ADecodeImageCaptureGetHeight (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeImageCaptureGetHeight ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Reads an int separately from ADecodeImageCapture. Nothing here links it to a
			/// captured buffer, so callers must sequence the calls themselves.
			/// </summary>
			[Register ("aDecodeImageCaptureGetHeight", "()I", "GetADecodeImageCaptureGetHeightHandler")]
			public unsafe virtual int ADecodeImageCaptureGetHeight ()
			{
				const string __id = "aDecodeImageCaptureGetHeight.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeImageCaptureGetWidthHandler ()
			{
				if (cb_aDecodeImageCaptureGetWidth == null)
					cb_aDecodeImageCaptureGetWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageCaptureGetWidth);
				return cb_aDecodeImageCaptureGetWidth;
			}

			static int n_ADecodeImageCaptureGetWidth (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeImageCaptureGetWidth ();
			}
#pragma warning restore 0169

			[Register ("aDecodeImageCaptureGetWidth", "()I", "GetADecodeImageCaptureGetWidthHandler")]
			public unsafe virtual int ADecodeImageCaptureGetWidth ()
			{
				const string __id = "aDecodeImageCaptureGetWidth.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeImageGetLightModeHandler ()
			{
				if (cb_aDecodeImageGetLightMode == null)
					cb_aDecodeImageGetLightMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageGetLightMode);
				return cb_aDecodeImageGetLightMode;
			}

			static int n_ADecodeImageGetLightMode (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeImageGetLightMode ();
			}
#pragma warning restore 0169

			[Register ("aDecodeImageGetLightMode", "()I", "GetADecodeImageGetLightModeHandler")]
			public unsafe virtual int ADecodeImageGetLightMode ()
			{
				const string __id = "aDecodeImageGetLightMode.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// _JniMarshal_PPI_V takes env and this pointers plus a plain int, and returns nothing.
			/// </summary>
			static Delegate GetADecodeImageSetLightMode_IHandler ()
			{
				if (cb_aDecodeImageSetLightMode_I == null)
					cb_aDecodeImageSetLightMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeImageSetLightMode_I);
				return cb_aDecodeImageSetLightMode_I;
			}

			/// <summary>
			/// p0 arrives as a JNI int by value, so no reference lookup or copy-back is needed.
			/// </summary>
			static void n_ADecodeImageSetLightMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ADecodeImageSetLightMode (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// "(I)V" means one int argument and no result. It is the only setter shape in this
			/// part of the class.
			/// </summary>
			[Register ("aDecodeImageSetLightMode", "(I)V", "GetADecodeImageSetLightMode_IHandler")]
			public unsafe virtual void ADecodeImageSetLightMode (int p0)
			{
				const string __id = "aDecodeImageSetLightMode.(I)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The int is stored by value in the argument slot. Unlike the object and array
				// methods, there is no handle to keep alive or delete afterwards.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeImageStreamGetHeightHandler ()
			{
				if (cb_aDecodeImageStreamGetHeight == null)
					cb_aDecodeImageStreamGetHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageStreamGetHeight);
				return cb_aDecodeImageStreamGetHeight;
			}

			static int n_ADecodeImageStreamGetHeight (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeImageStreamGetHeight ();
			}
#pragma warning restore 0169

			[Register ("aDecodeImageStreamGetHeight", "()I", "GetADecodeImageStreamGetHeightHandler")]
			public unsafe virtual int ADecodeImageStreamGetHeight ()
			{
				const string __id = "aDecodeImageStreamGetHeight.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeImageStreamGetWidthHandler ()
			{
				if (cb_aDecodeImageStreamGetWidth == null)
					cb_aDecodeImageStreamGetWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ADecodeImageStreamGetWidth);
				return cb_aDecodeImageStreamGetWidth;
			}

			static int n_ADecodeImageStreamGetWidth (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeImageStreamGetWidth ();
			}
#pragma warning restore 0169

			[Register ("aDecodeImageStreamGetWidth", "()I", "GetADecodeImageStreamGetWidthHandler")]
			public unsafe virtual int ADecodeImageStreamGetWidth ()
			{
				const string __id = "aDecodeImageStreamGetWidth.()I";
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetADecodeImageStreamInitHandler ()
			{
				// _JniMarshal_PP_Z takes env and this pointers and returns a JNI boolean.
				if (cb_aDecodeImageStreamInit == null)
					cb_aDecodeImageStreamInit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ADecodeImageStreamInit);
				return cb_aDecodeImageStreamInit;
			}

			/// <summary>
			/// The bool returned by the override is converted to a JNI boolean by the marshalling
			/// delegate on the way back to Java.
			/// </summary>
			static bool n_ADecodeImageStreamInit (IntPtr jnienv, IntPtr native__this)
			{
				Proxy __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeImageStreamInit ();
			}
#pragma warning restore 0169

			/// <summary>
			/// "()Z" means no arguments and a boolean result. It is the only boolean-returning
			/// member in this part of the class.
			/// </summary>
			[Register ("aDecodeImageStreamInit", "()Z", "GetADecodeImageStreamInitHandler")]
			public unsafe virtual bool ADecodeImageStreamInit ()
			{
				const string __id = "aDecodeImageStreamInit.()Z";
				try {
					// InvokeVirtualBooleanMethod returns the Java boolean as a .NET bool, so
					// callers get true or false instead of an int code.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler getter for Java's aDecodeImageStreamRead, which takes a byte array and
			/// returns an int. It has the same shape as ADecodeImageCapture and caches its delegate
			/// in its own static field.
			/// </summary>
			static Delegate GetADecodeImageStreamRead_arrayBHandler ()
			{
				// _JniMarshal_PPL_I matches the byte array in, int out signature used by the
				// image-capture callback above.
				if (cb_aDecodeImageStreamRead_arrayB == null)
					cb_aDecodeImageStreamRead_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ADecodeImageStreamRead_arrayB);
				return cb_aDecodeImageStreamRead_arrayB;
			}
#pragma warning restore 0169
		}
	}
}
