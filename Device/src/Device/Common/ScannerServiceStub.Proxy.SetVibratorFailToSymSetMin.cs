/*
 * Binds methods of the Java class device/common/IScannerService$Stub$Proxy to managed code over
 * JNI, in both directions. Managed callers use each public virtual method, which packs its int
 * arguments into a stack array and invokes the Java method by name and signature through _members,
 * converting any string result from a JNI reference. For the opposite direction, a static
 * Get…Handler builds a delegate over the matching n_ callback on first request and caches it in a
 * static cb_ field; the RegisterAttribute on the virtual method names that getter. The n_ callback
 * turns the raw JNI this pointer back into the managed Proxy and calls the virtual method, so a
 * managed override is what Java reaches.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common {
	[global::Android.Runtime.RegisterAttribute ("device/common/IScannerService$Stub", DoNotGenerateAcw=true)]
	public abstract partial class ScannerServiceStub : global::Android.OS.Binder, global::Device.Common.IScannerService {
		[global::Android.Runtime.RegisterAttribute ("device/common/IScannerService$Stub$Proxy", DoNotGenerateAcw=true)]
		public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IScannerService {
			/// <summary>
			/// Supplies the delegate the runtime registers as the native implementation of
			/// aDecodeSetVibratorFailInterval when a managed subclass overrides it. The
			/// RegisterAttribute below names this getter by string, so renaming it means changing
			/// that string too.
			/// </summary>
			static Delegate GetADecodeSetVibratorFailInterval_IHandler ()
			{
				// Built on the first request and kept in the static field, so later registrations
				// reuse one delegate. The check has no lock, so two concurrent first calls can
				// each build a delegate, and the later assignment is the one kept. The cast fixes
				// the delegate shape: JNI environment pointer, this reference and the int
				// argument, returning nothing, to match (I)V.
				if (cb_aDecodeSetVibratorFailInterval_I == null)
					cb_aDecodeSetVibratorFailInterval_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetVibratorFailInterval_I);
				return cb_aDecodeSetVibratorFailInterval_I;
			}

			/// <summary>
			/// Entry point Java calls through JNI. jnienv is the environment pointer and
			/// native__this the reference to the Java object; p0 needs no conversion because Java
			/// int and C# int are both 32-bit.
			/// </summary>
			static void n_ADecodeSetVibratorFailInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// DoNotTransfer because the reference belongs to the JNI call frame and the
				// managed peer must not delete it. GetObject returns the managed peer already
				// bound to this Java object, or creates one around it.
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Calls through the virtual method, so an override in a managed subclass runs
				// rather than the base Java call.
				__this.ADecodeSetVibratorFailInterval (p0);
			}
			/// <summary>
			/// Ties the method to the Java name aDecodeSetVibratorFailInterval, the signature (I)V
			/// (one int, no result) and the handler getter above.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("aDecodeSetVibratorFailInterval", "(I)V", "GetADecodeSetVibratorFailInterval_IHandler")]
			public virtual unsafe void ADecodeSetVibratorFailInterval (int p0)
			{
				// Lookup key for _members: the method name and its JNI signature, joined by a dot.
				// _members resolves the method ID from this key, so the text must match the Java
				// declaration exactly or the lookup fails when the method is called.
				const string __id = "aDecodeSetVibratorFailInterval.(I)V";
				try {
					// One slot for each parameter in the signature. stackalloc keeps the array on
					// the stack for this call only, so nothing is heap-allocated and the pointer
					// must not be kept after the method returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// A virtual invocation lets the Java side run the most derived override for
					// the object's runtime class.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
			/// <summary>
			/// Same lazy pattern as the fail-interval getter. It uses its own cb_ field because its
			/// delegate wraps a different callback.
			/// </summary>
			static Delegate GetADecodeSetVibratorSuccessInterval_IHandler ()
			{
				if (cb_aDecodeSetVibratorSuccessInterval_I == null)
					cb_aDecodeSetVibratorSuccessInterval_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSetVibratorSuccessInterval_I);
				return cb_aDecodeSetVibratorSuccessInterval_I;
			}

			static void n_ADecodeSetVibratorSuccessInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed peer is resolved on every call; nothing is cached between callbacks.
				__this.ADecodeSetVibratorSuccessInterval (p0);
			}
			/// <summary>
			/// Signature (I)V again: one int in, void out.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("aDecodeSetVibratorSuccessInterval", "(I)V", "GetADecodeSetVibratorSuccessInterval_IHandler")]
			public virtual unsafe void ADecodeSetVibratorSuccessInterval (int p0)
			{
				const string __id = "aDecodeSetVibratorSuccessInterval.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
			/// <summary>
			/// A variant with no arguments: Action&lt;IntPtr, IntPtr&gt; carries only the
			/// environment and this pointers, matching ()V.
			/// </summary>
			static Delegate GetADecodeStartLaserCalibrationHandler ()
			{
				if (cb_aDecodeStartLaserCalibration == null)
					cb_aDecodeStartLaserCalibration = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ADecodeStartLaserCalibration);
				return cb_aDecodeStartLaserCalibration;
			}

			static void n_ADecodeStartLaserCalibration (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Nothing to forward except the call itself, because the Java signature takes no
				// parameters.
				__this.ADecodeStartLaserCalibration ();
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeStartLaserCalibration", "()V", "GetADecodeStartLaserCalibrationHandler")]
			public virtual unsafe void ADecodeStartLaserCalibration ()
			{
				const string __id = "aDecodeStartLaserCalibration.()V";
				try {
					// With no parameters there is nothing to stackalloc, so null stands for the
					// argument array.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
			/// <summary>
			/// Handler for aDecodeSwitchPower. It uses the same single-int Action shape as the
			/// vibrator interval setters.
			/// </summary>
			static Delegate GetADecodeSwitchPower_IHandler ()
			{
				if (cb_aDecodeSwitchPower_I == null)
					cb_aDecodeSwitchPower_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ADecodeSwitchPower_I);
				return cb_aDecodeSwitchPower_I;
			}

			static void n_ADecodeSwitchPower_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ADecodeSwitchPower (p0);
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeSwitchPower", "(I)V", "GetADecodeSwitchPower_IHandler")]
			public virtual unsafe void ADecodeSwitchPower (int p0)
			{
				const string __id = "aDecodeSwitchPower.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// p0 is passed to Java unchanged; no range is checked on the managed side.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
			/// <summary>
			/// Func rather than Action because the Java method returns int. The last type argument
			/// is the return type, so Func&lt;IntPtr, IntPtr, int, int&gt; mirrors (I)I.
			/// </summary>
			static Delegate GetADecodeSymGetDefaultMax_IHandler ()
			{
				if (cb_aDecodeSymGetDefaultMax_I == null)
					cb_aDecodeSymGetDefaultMax_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_ADecodeSymGetDefaultMax_I);
				return cb_aDecodeSymGetDefaultMax_I;
			}

			static int n_ADecodeSymGetDefaultMax_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The int from the virtual method becomes the JNI return value seen by the Java
				// caller.
				return __this.ADecodeSymGetDefaultMax (p0);
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeSymGetDefaultMax", "(I)I", "GetADecodeSymGetDefaultMax_IHandler")]
			public virtual unsafe int ADecodeSymGetDefaultMax (int p0)
			{
				const string __id = "aDecodeSymGetDefaultMax.(I)I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// InvokeVirtualInt32Method hands back the Java int result unchanged. A Java
					// exception thrown by the call surfaces here as a managed exception.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
				}
			}
			/// <summary>
			/// Same int-to-int shape as the DefaultMax handler, cached separately in
			/// cb_aDecodeSymGetDefaultMin_I.
			/// </summary>
			static Delegate GetADecodeSymGetDefaultMin_IHandler ()
			{
				if (cb_aDecodeSymGetDefaultMin_I == null)
					cb_aDecodeSymGetDefaultMin_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_ADecodeSymGetDefaultMin_I);
				return cb_aDecodeSymGetDefaultMin_I;
			}

			static int n_ADecodeSymGetDefaultMin_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeSymGetDefaultMin (p0);
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeSymGetDefaultMin", "(I)I", "GetADecodeSymGetDefaultMin_IHandler")]
			public virtual unsafe int ADecodeSymGetDefaultMin (int p0)
			{
				const string __id = "aDecodeSymGetDefaultMin.(I)I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// Returns exactly what the Java method returns for p0; no value is computed or
					// checked here.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
				}
			}
			static Delegate GetADecodeSymGetEnable_IHandler ()
			{
				if (cb_aDecodeSymGetEnable_I == null)
					cb_aDecodeSymGetEnable_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_ADecodeSymGetEnable_I);
				return cb_aDecodeSymGetEnable_I;
			}

			static int n_ADecodeSymGetEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeSymGetEnable (p0);
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeSymGetEnable", "(I)I", "GetADecodeSymGetEnable_IHandler")]
			public virtual unsafe int ADecodeSymGetEnable (int p0)
			{
				const string __id = "aDecodeSymGetEnable.(I)I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// The result stays an int; callers compare it themselves, because no
					// conversion to bool happens here.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
				}
			}
			/// <summary>
			/// Two int parameters followed by the int result: Func&lt;IntPtr, IntPtr, int, int,
			/// int&gt; mirrors (II)I.
			/// </summary>
			static Delegate GetADecodeSymGetLocalPropChain_IIHandler ()
			{
				if (cb_aDecodeSymGetLocalPropChain_II == null)
					cb_aDecodeSymGetLocalPropChain_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_ADecodeSymGetLocalPropChain_II);
				return cb_aDecodeSymGetLocalPropChain_II;
			}

			static int n_ADecodeSymGetLocalPropChain_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Both arguments are forwarded in the order Java supplied them.
				return __this.ADecodeSymGetLocalPropChain (p0, p1);
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeSymGetLocalPropChain", "(II)I", "GetADecodeSymGetLocalPropChain_IIHandler")]
			public virtual unsafe int ADecodeSymGetLocalPropChain (int p0, int p1)
			{
				const string __id = "aDecodeSymGetLocalPropChain.(II)I";
				try {
					// Two slots, filled in signature order with p0 first and p1 second. Swapping
					// them would send each value to the other Java parameter.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (p1);
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
				}
			}
			/// <summary>
			/// Single-int getter returning int, cached in cb_aDecodeSymGetLocalPropCount_I.
			/// </summary>
			static Delegate GetADecodeSymGetLocalPropCount_IHandler ()
			{
				if (cb_aDecodeSymGetLocalPropCount_I == null)
					cb_aDecodeSymGetLocalPropCount_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_ADecodeSymGetLocalPropCount_I);
				return cb_aDecodeSymGetLocalPropCount_I;
			}

			static int n_ADecodeSymGetLocalPropCount_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeSymGetLocalPropCount (p0);
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeSymGetLocalPropCount", "(I)I", "GetADecodeSymGetLocalPropCount_IHandler")]
			public virtual unsafe int ADecodeSymGetLocalPropCount (int p0)
			{
				const string __id = "aDecodeSymGetLocalPropCount.(I)I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// Passes p0 and returns the count reported by the Java side.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
				}
			}
			/// <summary>
			/// Same two-int, int-returning shape as the LocalPropChain handler.
			/// </summary>
			static Delegate GetADecodeSymGetLocalPropEnable_IIHandler ()
			{
				if (cb_aDecodeSymGetLocalPropEnable_II == null)
					cb_aDecodeSymGetLocalPropEnable_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_ADecodeSymGetLocalPropEnable_II);
				return cb_aDecodeSymGetLocalPropEnable_II;
			}

			static int n_ADecodeSymGetLocalPropEnable_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeSymGetLocalPropEnable (p0, p1);
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeSymGetLocalPropEnable", "(II)I", "GetADecodeSymGetLocalPropEnable_IIHandler")]
			public virtual unsafe int ADecodeSymGetLocalPropEnable (int p0, int p1)
			{
				const string __id = "aDecodeSymGetLocalPropEnable.(II)I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (p1);
					// The Java method is keyed by "aDecodeSymGetLocalPropEnable.(II)I". The two
					// int arguments are passed in order and its int result is returned.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
				}
			}
			/// <summary>
			/// The callback returns IntPtr because a Java String crosses JNI as an object
			/// reference, not as a managed string.
			/// </summary>
			static Delegate GetADecodeSymGetLocalPropName_IIHandler ()
			{
				if (cb_aDecodeSymGetLocalPropName_II == null)
					cb_aDecodeSymGetLocalPropName_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_ADecodeSymGetLocalPropName_II);
				return cb_aDecodeSymGetLocalPropName_II;
			}

			static IntPtr n_ADecodeSymGetLocalPropName_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewString copies the managed string from the override into a new Java string,
				// and its reference goes back to Java as the return value.
				return JNIEnv.NewString (__this.ADecodeSymGetLocalPropName (p0, p1));
			}
			/// <summary>
			/// Ljava/lang/String; in the signature makes this an object-returning call, so the
			/// string path below is used instead of a primitive invoke.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;", "GetADecodeSymGetLocalPropName_IIHandler")]
			public virtual unsafe string ADecodeSymGetLocalPropName (int p0, int p1)
			{
				const string __id = "aDecodeSymGetLocalPropName.(II)Ljava/lang/String;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (p1);
					// InvokeVirtualObjectMethod yields a JNI local reference to the returned Java
					// string.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// GetString copies the characters into a .NET string. TransferLocalRef makes
					// it delete the local reference afterwards, so references do not pile up over
					// repeated calls.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			/// <summary>
			/// Handler for aDecodeSymGetMax, with the int-in, int-out shape.
			/// </summary>
			static Delegate GetADecodeSymGetMax_IHandler ()
			{
				if (cb_aDecodeSymGetMax_I == null)
					cb_aDecodeSymGetMax_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_ADecodeSymGetMax_I);
				return cb_aDecodeSymGetMax_I;
			}

			static int n_ADecodeSymGetMax_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeSymGetMax (p0);
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeSymGetMax", "(I)I", "GetADecodeSymGetMax_IHandler")]
			public virtual unsafe int ADecodeSymGetMax (int p0)
			{
				const string __id = "aDecodeSymGetMax.(I)I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// Returns the Java int for p0; paired with ADecodeSymSetMax further down,
					// which writes under the same first argument.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
				}
			}
			/// <summary>
			/// Counterpart of the Max handler, with its own cached delegate.
			/// </summary>
			static Delegate GetADecodeSymGetMin_IHandler ()
			{
				if (cb_aDecodeSymGetMin_I == null)
					cb_aDecodeSymGetMin_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_ADecodeSymGetMin_I);
				return cb_aDecodeSymGetMin_I;
			}

			static int n_ADecodeSymGetMin_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeSymGetMin (p0);
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeSymGetMin", "(I)I", "GetADecodeSymGetMin_IHandler")]
			public virtual unsafe int ADecodeSymGetMin (int p0)
			{
				const string __id = "aDecodeSymGetMin.(I)I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// Same call shape as ADecodeSymGetMax, keyed by "aDecodeSymGetMin.(I)I".
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
				}
			}
			/// <summary>
			/// int-in, int-out handler cached in cb_aDecodeSymGetMinMaxEnable_I.
			/// </summary>
			static Delegate GetADecodeSymGetMinMaxEnable_IHandler ()
			{
				if (cb_aDecodeSymGetMinMaxEnable_I == null)
					cb_aDecodeSymGetMinMaxEnable_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_ADecodeSymGetMinMaxEnable_I);
				return cb_aDecodeSymGetMinMaxEnable_I;
			}

			static int n_ADecodeSymGetMinMaxEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeSymGetMinMaxEnable (p0);
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeSymGetMinMaxEnable", "(I)I", "GetADecodeSymGetMinMaxEnable_IHandler")]
			public virtual unsafe int ADecodeSymGetMinMaxEnable (int p0)
			{
				const string __id = "aDecodeSymGetMinMaxEnable.(I)I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// The int result is returned as-is, with no managed-side interpretation.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
				}
			}
			/// <summary>
			/// One int parameter with a string result, so the callback type ends in IntPtr, as in
			/// the LocalPropName handler.
			/// </summary>
			static Delegate GetADecodeSymGetName_IHandler ()
			{
				if (cb_aDecodeSymGetName_I == null)
					cb_aDecodeSymGetName_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_ADecodeSymGetName_I);
				return cb_aDecodeSymGetName_I;
			}

			static IntPtr n_ADecodeSymGetName_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed string is turned into a new Java string for the JNI return.
				return JNIEnv.NewString (__this.ADecodeSymGetName (p0));
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeSymGetName", "(I)Ljava/lang/String;", "GetADecodeSymGetName_IHandler")]
			public virtual unsafe string ADecodeSymGetName (int p0)
			{
				const string __id = "aDecodeSymGetName.(I)Ljava/lang/String;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Same local-reference transfer as ADecodeSymGetLocalPropName: the string is
					// copied, then the reference is released.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			static Delegate GetADecodeSymGetRangeMax_IHandler ()
			{
				if (cb_aDecodeSymGetRangeMax_I == null)
					cb_aDecodeSymGetRangeMax_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_ADecodeSymGetRangeMax_I);
				return cb_aDecodeSymGetRangeMax_I;
			}

			static int n_ADecodeSymGetRangeMax_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeSymGetRangeMax (p0);
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeSymGetRangeMax", "(I)I", "GetADecodeSymGetRangeMax_IHandler")]
			public virtual unsafe int ADecodeSymGetRangeMax (int p0)
			{
				const string __id = "aDecodeSymGetRangeMax.(I)I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// The Java result is returned directly; nothing is clamped or checked against
					// ADecodeSymGetRangeMin.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
				}
			}
			/// <summary>
			/// Counterpart to the RangeMax handler, with its own cached delegate.
			/// </summary>
			static Delegate GetADecodeSymGetRangeMin_IHandler ()
			{
				if (cb_aDecodeSymGetRangeMin_I == null)
					cb_aDecodeSymGetRangeMin_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_ADecodeSymGetRangeMin_I);
				return cb_aDecodeSymGetRangeMin_I;
			}

			static int n_ADecodeSymGetRangeMin_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeSymGetRangeMin (p0);
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeSymGetRangeMin", "(I)I", "GetADecodeSymGetRangeMin_IHandler")]
			public virtual unsafe int ADecodeSymGetRangeMin (int p0)
			{
				const string __id = "aDecodeSymGetRangeMin.(I)I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
				}
			}
			static Delegate GetADecodeSymGetRedundancy_IHandler ()
			{
				if (cb_aDecodeSymGetRedundancy_I == null)
					cb_aDecodeSymGetRedundancy_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_ADecodeSymGetRedundancy_I);
				return cb_aDecodeSymGetRedundancy_I;
			}

			static int n_ADecodeSymGetRedundancy_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeSymGetRedundancy (p0);
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeSymGetRedundancy", "(I)I", "GetADecodeSymGetRedundancy_IHandler")]
			public virtual unsafe int ADecodeSymGetRedundancy (int p0)
			{
				const string __id = "aDecodeSymGetRedundancy.(I)I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
				}
			}
			/// <summary>
			/// Func ending in char: Java char and C# char are both 16-bit UTF-16 code units, so the
			/// value crosses JNI without conversion, matching (I)C.
			/// </summary>
			static Delegate GetADecodeSymGetSymId_IHandler ()
			{
				if (cb_aDecodeSymGetSymId_I == null)
					cb_aDecodeSymGetSymId_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, char>) n_ADecodeSymGetSymId_I);
				return cb_aDecodeSymGetSymId_I;
			}

			static char n_ADecodeSymGetSymId_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ADecodeSymGetSymId (p0);
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeSymGetSymId", "(I)C", "GetADecodeSymGetSymId_IHandler")]
			public virtual unsafe char ADecodeSymGetSymId (int p0)
			{
				const string __id = "aDecodeSymGetSymId.(I)C";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// A char-specific invoke is needed because JNI has a separate call for each
					// primitive return type. The int invoke would not fit the C return code.
					return _members.InstanceMethods.InvokeVirtualCharMethod (__id, this, __args);
				} finally {
				}
			}
			/// <summary>
			/// Two int parameters and no result: Action&lt;IntPtr, IntPtr, int, int&gt; mirrors
			/// (II)V.
			/// </summary>
			static Delegate GetADecodeSymSetEnable_IIHandler ()
			{
				if (cb_aDecodeSymSetEnable_II == null)
					cb_aDecodeSymSetEnable_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_ADecodeSymSetEnable_II);
				return cb_aDecodeSymSetEnable_II;
			}

			static void n_ADecodeSymSetEnable_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ADecodeSymSetEnable (p0, p1);
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeSymSetEnable", "(II)V", "GetADecodeSymSetEnable_IIHandler")]
			public virtual unsafe void ADecodeSymSetEnable (int p0, int p1)
			{
				const string __id = "aDecodeSymSetEnable.(II)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (p1);
					// A void invoke, so only side effects on the Java side follow from this call.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
			/// <summary>
			/// Three int parameters and no result: Action with three ints after the environment and
			/// this pointers, matching (III)V.
			/// </summary>
			static Delegate GetADecodeSymSetLocalPropEnable_IIIHandler ()
			{
				if (cb_aDecodeSymSetLocalPropEnable_III == null)
					cb_aDecodeSymSetLocalPropEnable_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_ADecodeSymSetLocalPropEnable_III);
				return cb_aDecodeSymSetLocalPropEnable_III;
			}

			static void n_ADecodeSymSetLocalPropEnable_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ADecodeSymSetLocalPropEnable (p0, p1, p2);
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeSymSetLocalPropEnable", "(III)V", "GetADecodeSymSetLocalPropEnable_IIIHandler")]
			public virtual unsafe void ADecodeSymSetLocalPropEnable (int p0, int p1, int p2)
			{
				const string __id = "aDecodeSymSetLocalPropEnable.(III)V";
				try {
					// Three slots in signature order: p0, p1, p2. The count must equal the
					// parameters in "(III)V", or the Java method reads past the supplied
					// arguments.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
			/// <summary>
			/// Setter handler paired with ADecodeSymGetMax, using the (II)V Action shape.
			/// </summary>
			static Delegate GetADecodeSymSetMax_IIHandler ()
			{
				if (cb_aDecodeSymSetMax_II == null)
					cb_aDecodeSymSetMax_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_ADecodeSymSetMax_II);
				return cb_aDecodeSymSetMax_II;
			}

			static void n_ADecodeSymSetMax_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ADecodeSymSetMax (p0, p1);
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeSymSetMax", "(II)V", "GetADecodeSymSetMax_IIHandler")]
			public virtual unsafe void ADecodeSymSetMax (int p0, int p1)
			{
				const string __id = "aDecodeSymSetMax.(II)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (p1);
					// p0 and p1 go to Java in order; no range check against ADecodeSymGetRangeMin
					// or ADecodeSymGetRangeMax happens here.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
			/// <summary>
			/// Setter handler paired with ADecodeSymGetMin, with the same two-int Action shape.
			/// </summary>
			static Delegate GetADecodeSymSetMin_IIHandler ()
			{
				if (cb_aDecodeSymSetMin_II == null)
					cb_aDecodeSymSetMin_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_ADecodeSymSetMin_II);
				return cb_aDecodeSymSetMin_II;
			}

			static void n_ADecodeSymSetMin_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ADecodeSymSetMin (p0, p1);
			}
			[global::Android.Runtime.RegisterAttribute ("aDecodeSymSetMin", "(II)V", "GetADecodeSymSetMin_IIHandler")]
			public virtual unsafe void ADecodeSymSetMin (int p0, int p1)
			{
				const string __id = "aDecodeSymSetMin.(II)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (p1);
					// Same two-int void call as ADecodeSymSetMax, keyed by
					// "aDecodeSymSetMin.(II)V".
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
			/// <summary>
			/// Handler for aDecodeSymSetRedundancy, using the same lazy cache with a two-int Action
			/// for signature (II)V.
			/// </summary>
			static Delegate GetADecodeSymSetRedundancy_IIHandler ()
			{
				if (cb_aDecodeSymSetRedundancy_II == null)
					cb_aDecodeSymSetRedundancy_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_ADecodeSymSetRedundancy_II);
				return cb_aDecodeSymSetRedundancy_II;
			}

		}
	}
}
