/*
 * Exposes a group of methods of the Java class device.sdk.ScanManager to C#, working in both
 * directions. Going out, a public virtual method packs its int arguments into a stack array of
 * JniArgumentValue. It then calls the Java method named by a "name.(signature)" id through
 * _members.InstanceMethods, and turns the Java result (void, int, char or String) into a managed
 * value. Coming in, a Get...Handler method builds and caches a delegate over a static n_ method,
 * and that n_ method finds the managed ScanManager peer and calls the virtual method, so C#
 * overrides run when Java calls them. The Register attribute on each virtual ties together the
 * Java name, its JNI signature and the handler name, and these must stay consistent with the id
 * string and the n_ method's parameters.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Sdk
{
	public partial class ScanManager : global::Java.Lang.Object
	{
		/// <summary>
		/// Entry point from Java for aDecodeSetTriggerOn. jnienv and native__this are raw JNI
		/// pointers, and p0 is the Java int passed through unchanged.
		/// </summary>
		static void n_ADecodeSetTriggerOn_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// GetObject returns the managed peer bound to this Java instance, so the virtual call
			// below reaches any C# override. DoNotTransfer leaves the incoming reference owned by
			// the JNI caller, because it is borrowed for the length of this call.
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetTriggerOn (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='ScanManager']/method[@name='aDecodeSetTriggerOn' and count(parameter)=1 and parameter[1][@type='int']]"

		[global::Android.Runtime.Register ("aDecodeSetTriggerOn", "(I)V", "GetADecodeSetTriggerOn_IHandler")]
		public unsafe virtual void ADecodeSetTriggerOn (int p0)
		{
			// The id is the Java method name, a dot, then its JNI signature. Here "(I)V" means one
			// int argument and a void result. It must match the Register attribute, because the
			// Java method is looked up by this string.
			const string __id = "aDecodeSetTriggerOn.(I)V";
			try {
				// stackalloc puts the one-slot argument array on the stack with no heap
				// allocation. The pointer is only valid inside this method, so the Java call has
				// to happen before it returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);

				// Invokes the Java method on the Java object this wrapper refers to, passing the
				// stack array as its arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate that serves as the native body of aDecodeSetTriggerTimeout when a
		/// C# subclass overrides it. The cast to _JniMarshal_PPI_V fixes the shape as env pointer,
		/// object pointer and int, returning void.
		/// </summary>
		static Delegate GetADecodeSetTriggerTimeout_IHandler ()
		{
			// The delegate is built on the first request and the stored one is returned on later
			// requests.
			if (cb_aDecodeSetTriggerTimeout_I == null)
				cb_aDecodeSetTriggerTimeout_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerTimeout_I);
			return cb_aDecodeSetTriggerTimeout_I;
		}

		/// <summary>
		/// Called from Java with the env pointer, the Java object's handle and the int argument. It
		/// forwards to the virtual method, so an override receives the value.
		/// </summary>
		static void n_ADecodeSetTriggerTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetTriggerTimeout (p0);
		}
#pragma warning restore 0169
		/// <summary>
		/// Binds this virtual to Java's aDecodeSetTriggerTimeout with signature (I)V, and names the
		/// connector above as the source of the callback for overrides.
		/// </summary>
		[Register ("aDecodeSetTriggerTimeout", "(I)V", "GetADecodeSetTriggerTimeout_IHandler")]
		public virtual unsafe void ADecodeSetTriggerTimeout (int p0)
		{
			// Same one-int, void-result id format as the other setters. The int reaches Java
			// unchanged, with no range check on this side.
			const string __id = "aDecodeSetTriggerTimeout.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);

				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Connector for aDecodeSetVibratorEnable. CreateDelegate wraps
		/// n_ADecodeSetVibratorEnable_I once and keeps the result in cb_aDecodeSetVibratorEnable_I.
		/// </summary>
		static Delegate GetADecodeSetVibratorEnable_IHandler ()
		{
			if (cb_aDecodeSetVibratorEnable_I == null)
				cb_aDecodeSetVibratorEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetVibratorEnable_I);
			return cb_aDecodeSetVibratorEnable_I;
		}

		/// <summary>
		/// Resolves the peer, then calls the possibly overridden managed method with the same int.
		/// </summary>
		static void n_ADecodeSetVibratorEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetVibratorEnable (p0);
		}
#pragma warning restore 0169
		[Register ("aDecodeSetVibratorEnable", "(I)V", "GetADecodeSetVibratorEnable_IHandler")]
		public virtual unsafe void ADecodeSetVibratorEnable (int p0)
		{
			// p0 is sent as a plain int; which values count as enabled is decided on the Java
			// side.
			const string __id = "aDecodeSetVibratorEnable.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);

				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Connector for aDecodeSetVibratorFailInterval, with the same int-to-void callback shape
		/// as the other setters.
		/// </summary>
		static Delegate GetADecodeSetVibratorFailInterval_IHandler ()
		{
			if (cb_aDecodeSetVibratorFailInterval_I == null)
				cb_aDecodeSetVibratorFailInterval_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetVibratorFailInterval_I);
			return cb_aDecodeSetVibratorFailInterval_I;
		}

		/// <summary>
		/// Hands the Java-supplied int to the managed method without conversion.
		/// </summary>
		static void n_ADecodeSetVibratorFailInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetVibratorFailInterval (p0);
		}
#pragma warning restore 0169
		[Register ("aDecodeSetVibratorFailInterval", "(I)V", "GetADecodeSetVibratorFailInterval_IHandler")]
		public virtual unsafe void ADecodeSetVibratorFailInterval (int p0)
		{
			// The (I)V signature must agree with both the Register attribute and the
			// _JniMarshal_PPI_V delegate type used by the connector.
			const string __id = "aDecodeSetVibratorFailInterval.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);

				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Connector for aDecodeSetVibratorSuccessInterval, caching its delegate in the same way.
		/// </summary>
		static Delegate GetADecodeSetVibratorSuccessInterval_IHandler ()
		{
			if (cb_aDecodeSetVibratorSuccessInterval_I == null)
				cb_aDecodeSetVibratorSuccessInterval_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetVibratorSuccessInterval_I);
			return cb_aDecodeSetVibratorSuccessInterval_I;
		}

		/// <summary>
		/// Forwards the Java call and its int to the managed peer.
		/// </summary>
		static void n_ADecodeSetVibratorSuccessInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetVibratorSuccessInterval (p0);
		}
#pragma warning restore 0169
		[Register ("aDecodeSetVibratorSuccessInterval", "(I)V", "GetADecodeSetVibratorSuccessInterval_IHandler")]
		public virtual unsafe void ADecodeSetVibratorSuccessInterval (int p0)
		{
			// Sends one int and expects no result from Java.
			const string __id = "aDecodeSetVibratorSuccessInterval.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);

				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Connector for the only parameterless method here. Its delegate type _JniMarshal_PP_V
		/// carries just the env and object pointers.
		/// </summary>
		static Delegate GetADecodeStartLaserCalibrationHandler ()
		{
			if (cb_aDecodeStartLaserCalibration == null)
				cb_aDecodeStartLaserCalibration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ADecodeStartLaserCalibration);
			return cb_aDecodeStartLaserCalibration;
		}

		/// <summary>
		/// No argument to forward; the call only needs the peer lookup.
		/// </summary>
		static void n_ADecodeStartLaserCalibration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeStartLaserCalibration ();
		}
#pragma warning restore 0169
		[Register ("aDecodeStartLaserCalibration", "()V", "GetADecodeStartLaserCalibrationHandler")]
		public virtual unsafe void ADecodeStartLaserCalibration ()
		{
			// "()V" means no arguments and no result.
			const string __id = "aDecodeStartLaserCalibration.()V";
			try {
				// With no arguments, null is passed instead of an argument array, so no stackalloc
				// is needed.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Connector for aDecodeSwitchPower, using the int-to-void callback shape.
		/// </summary>
		static Delegate GetADecodeSwitchPower_IHandler ()
		{
			if (cb_aDecodeSwitchPower_I == null)
				cb_aDecodeSwitchPower_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSwitchPower_I);
			return cb_aDecodeSwitchPower_I;
		}

		/// <summary>
		/// Passes the Java int straight to the managed method.
		/// </summary>
		static void n_ADecodeSwitchPower_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSwitchPower (p0);
		}
#pragma warning restore 0169
		[Register ("aDecodeSwitchPower", "(I)V", "GetADecodeSwitchPower_IHandler")]
		public virtual unsafe void ADecodeSwitchPower (int p0)
		{
			// One int to Java, no result back.
			const string __id = "aDecodeSwitchPower.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);

				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		static Delegate GetADecodeSymGetDefaultMax_IHandler ()
		{
			if (cb_aDecodeSymGetDefaultMax_I == null)
				cb_aDecodeSymGetDefaultMax_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetDefaultMax_I);
			return cb_aDecodeSymGetDefaultMax_I;
		}

		/// <summary>
		/// The int returned by the managed method, or by its override, goes back to Java as the
		/// Java method's result.
		/// </summary>
		static int n_ADecodeSymGetDefaultMax_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeSymGetDefaultMax (p0);
		}
#pragma warning restore 0169
		[Register ("aDecodeSymGetDefaultMax", "(I)I", "GetADecodeSymGetDefaultMax_IHandler")]
		public virtual unsafe int ADecodeSymGetDefaultMax (int p0)
		{
			// "(I)I" means one int in and one int out.
			const string __id = "aDecodeSymGetDefaultMax.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);

				// InvokeVirtualInt32Method returns the Java int directly. No reference has to be
				// released, unlike the String-returning methods further down.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Connector for aDecodeSymGetDefaultMin, with the same int-to-int shape as the max variant
		/// above.
		/// </summary>
		static Delegate GetADecodeSymGetDefaultMin_IHandler ()
		{
			if (cb_aDecodeSymGetDefaultMin_I == null)
				cb_aDecodeSymGetDefaultMin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetDefaultMin_I);
			return cb_aDecodeSymGetDefaultMin_I;
		}

		/// <summary>
		/// Returns the managed result to Java unchanged.
		/// </summary>
		static int n_ADecodeSymGetDefaultMin_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeSymGetDefaultMin (p0);
		}
#pragma warning restore 0169
		[Register ("aDecodeSymGetDefaultMin", "(I)I", "GetADecodeSymGetDefaultMin_IHandler")]
		public virtual unsafe int ADecodeSymGetDefaultMin (int p0)
		{
			const string __id = "aDecodeSymGetDefaultMin.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);

				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Connector for aDecodeSymGetEnable. The Java method returns an int, so the getter reports
		/// its value as an int rather than a bool.
		/// </summary>
		static Delegate GetADecodeSymGetEnable_IHandler ()
		{
			if (cb_aDecodeSymGetEnable_I == null)
				cb_aDecodeSymGetEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetEnable_I);
			return cb_aDecodeSymGetEnable_I;
		}

		/// <summary>
		/// Forwards p0 and returns the managed int to Java.
		/// </summary>
		static int n_ADecodeSymGetEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeSymGetEnable (p0);
		}
#pragma warning restore 0169
		[Register ("aDecodeSymGetEnable", "(I)I", "GetADecodeSymGetEnable_IHandler")]
		public virtual unsafe int ADecodeSymGetEnable (int p0)
		{
			// The result comes back as whatever int Java returns; no mapping is applied here.
			const string __id = "aDecodeSymGetEnable.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);

				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Two-int variant: _JniMarshal_PPII_I adds a second int parameter to the callback and
		/// still returns an int.
		/// </summary>
		static Delegate GetADecodeSymGetLocalPropChain_IIHandler ()
		{
			if (cb_aDecodeSymGetLocalPropChain_II == null)
				cb_aDecodeSymGetLocalPropChain_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_ADecodeSymGetLocalPropChain_II);
			return cb_aDecodeSymGetLocalPropChain_II;
		}

		/// <summary>
		/// Both ints are forwarded in the order Java passed them.
		/// </summary>
		static int n_ADecodeSymGetLocalPropChain_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeSymGetLocalPropChain (p0, p1);
		}
#pragma warning restore 0169
		[Register ("aDecodeSymGetLocalPropChain", "(II)I", "GetADecodeSymGetLocalPropChain_IIHandler")]
		public virtual unsafe int ADecodeSymGetLocalPropChain (int p0, int p1)
		{
			// "(II)I" means two ints in and one int out.
			const string __id = "aDecodeSymGetLocalPropChain.(II)I";
			try {
				// The slots are filled in the order of the (II) signature. For
				// ADecodeSymGetLocalPropChain(2, 5), slot 0 holds 2 and slot 1 holds 5, and Java
				// receives them as its first and second arguments.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);

				// Returns the Java int result directly.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Connector for aDecodeSymGetLocalPropCount, a one-int getter with an int result.
		/// </summary>
		static Delegate GetADecodeSymGetLocalPropCount_IHandler ()
		{
			if (cb_aDecodeSymGetLocalPropCount_I == null)
				cb_aDecodeSymGetLocalPropCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetLocalPropCount_I);
			return cb_aDecodeSymGetLocalPropCount_I;
		}

		/// <summary>
		/// Forwards p0 and returns the count reported by the managed method.
		/// </summary>
		static int n_ADecodeSymGetLocalPropCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeSymGetLocalPropCount (p0);
		}
#pragma warning restore 0169
		[Register ("aDecodeSymGetLocalPropCount", "(I)I", "GetADecodeSymGetLocalPropCount_IHandler")]
		public virtual unsafe int ADecodeSymGetLocalPropCount (int p0)
		{
			// Sends one int; the result is taken as reported, with no bounds applied here.
			const string __id = "aDecodeSymGetLocalPropCount.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);

				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Connector for the two-int getter aDecodeSymGetLocalPropEnable.
		/// </summary>
		static Delegate GetADecodeSymGetLocalPropEnable_IIHandler ()
		{
			if (cb_aDecodeSymGetLocalPropEnable_II == null)
				cb_aDecodeSymGetLocalPropEnable_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_ADecodeSymGetLocalPropEnable_II);
			return cb_aDecodeSymGetLocalPropEnable_II;
		}

		/// <summary>
		/// Both ints reach the managed method in Java's order.
		/// </summary>
		static int n_ADecodeSymGetLocalPropEnable_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeSymGetLocalPropEnable (p0, p1);
		}
#pragma warning restore 0169
		[Register ("aDecodeSymGetLocalPropEnable", "(II)I", "GetADecodeSymGetLocalPropEnable_IIHandler")]
		public virtual unsafe int ADecodeSymGetLocalPropEnable (int p0, int p1)
		{
			const string __id = "aDecodeSymGetLocalPropEnable.(II)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);

				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPII_L returns an object reference (IntPtr) instead of a primitive, because
		/// the Java method returns a String.
		/// </summary>
		static Delegate GetADecodeSymGetLocalPropName_IIHandler ()
		{
			if (cb_aDecodeSymGetLocalPropName_II == null)
				cb_aDecodeSymGetLocalPropName_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_ADecodeSymGetLocalPropName_II);
			return cb_aDecodeSymGetLocalPropName_II;
		}

		/// <summary>
		/// The returned IntPtr is a JNI reference to a Java String, not a managed object.
		/// </summary>
		static IntPtr n_ADecodeSymGetLocalPropName_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString turns the managed string from the peer into a new Java String
			// reference, which Java's caller receives as the result.
			return JNIEnv.NewString (__this.ADecodeSymGetLocalPropName (p0, p1));
		}
#pragma warning restore 0169
		[Register ("aDecodeSymGetLocalPropName", "(II)Ljava/lang/String;", "GetADecodeSymGetLocalPropName_IIHandler")]
		public virtual unsafe string ADecodeSymGetLocalPropName (int p0, int p1)
		{
			// "(II)Ljava/lang/String;" means two ints in and a java.lang.String reference out.
			const string __id = "aDecodeSymGetLocalPropName.(II)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);

				// InvokeVirtualObjectMethod returns a JniObjectReference holding a local reference
				// to the Java String.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetString copies the Java String into a managed string. TransferLocalRef hands
				// it the local reference so that reference is deleted after the copy, which keeps
				// repeated calls from building up local references.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Connector for aDecodeSymGetMax, with the int-to-int callback shape.
		/// </summary>
		static Delegate GetADecodeSymGetMax_IHandler ()
		{
			if (cb_aDecodeSymGetMax_I == null)
				cb_aDecodeSymGetMax_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetMax_I);
			return cb_aDecodeSymGetMax_I;
		}

		/// <summary>
		/// Returns the managed int to Java.
		/// </summary>
		static int n_ADecodeSymGetMax_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeSymGetMax (p0);
		}
#pragma warning restore 0169
		[Register ("aDecodeSymGetMax", "(I)I", "GetADecodeSymGetMax_IHandler")]
		public virtual unsafe int ADecodeSymGetMax (int p0)
		{
			// One int in, one int out.
			const string __id = "aDecodeSymGetMax.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);

				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Connector for aDecodeSymGetMin, paired with the max getter above.
		/// </summary>
		static Delegate GetADecodeSymGetMin_IHandler ()
		{
			if (cb_aDecodeSymGetMin_I == null)
				cb_aDecodeSymGetMin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetMin_I);
			return cb_aDecodeSymGetMin_I;
		}

		/// <summary>
		/// Forwards p0 and returns the managed result.
		/// </summary>
		static int n_ADecodeSymGetMin_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeSymGetMin (p0);
		}
#pragma warning restore 0169
		[Register ("aDecodeSymGetMin", "(I)I", "GetADecodeSymGetMin_IHandler")]
		public virtual unsafe int ADecodeSymGetMin (int p0)
		{
			const string __id = "aDecodeSymGetMin.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);

				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Connector for aDecodeSymGetMinMaxEnable, returning an int like the other enable getters.
		/// </summary>
		static Delegate GetADecodeSymGetMinMaxEnable_IHandler ()
		{
			if (cb_aDecodeSymGetMinMaxEnable_I == null)
				cb_aDecodeSymGetMinMaxEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetMinMaxEnable_I);
			return cb_aDecodeSymGetMinMaxEnable_I;
		}

		/// <summary>
		/// Returns the managed int to Java unchanged.
		/// </summary>
		static int n_ADecodeSymGetMinMaxEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeSymGetMinMaxEnable (p0);
		}
#pragma warning restore 0169
		[Register ("aDecodeSymGetMinMaxEnable", "(I)I", "GetADecodeSymGetMinMaxEnable_IHandler")]
		public virtual unsafe int ADecodeSymGetMinMaxEnable (int p0)
		{
			// The result is an int from Java; this wrapper does not treat it as a flag.
			const string __id = "aDecodeSymGetMinMaxEnable.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);

				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// One-int String getter: _JniMarshal_PPI_L takes a single int and returns an object
		/// reference.
		/// </summary>
		static Delegate GetADecodeSymGetName_IHandler ()
		{
			if (cb_aDecodeSymGetName_I == null)
				cb_aDecodeSymGetName_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_ADecodeSymGetName_I);
			return cb_aDecodeSymGetName_I;
		}

		/// <summary>
		/// Converts the managed result back into a Java String reference for the Java caller.
		/// </summary>
		static IntPtr n_ADecodeSymGetName_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates the Java String that becomes the return value of the native
			// callback.
			return JNIEnv.NewString (__this.ADecodeSymGetName (p0));
		}
#pragma warning restore 0169
		[Register ("aDecodeSymGetName", "(I)Ljava/lang/String;", "GetADecodeSymGetName_IHandler")]
		public virtual unsafe string ADecodeSymGetName (int p0)
		{
			// "(I)Ljava/lang/String;" means one int in and a java.lang.String out.
			const string __id = "aDecodeSymGetName.(I)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);

				// Gets a local reference to the returned Java String.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Copies the string into managed memory and releases the local reference, as in
				// ADecodeSymGetLocalPropName.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Connector for aDecodeSymGetRangeMax.
		/// </summary>
		static Delegate GetADecodeSymGetRangeMax_IHandler ()
		{
			if (cb_aDecodeSymGetRangeMax_I == null)
				cb_aDecodeSymGetRangeMax_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetRangeMax_I);
			return cb_aDecodeSymGetRangeMax_I;
		}

		/// <summary>
		/// Forwards p0 and returns the managed int.
		/// </summary>
		static int n_ADecodeSymGetRangeMax_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeSymGetRangeMax (p0);
		}
#pragma warning restore 0169
		[Register ("aDecodeSymGetRangeMax", "(I)I", "GetADecodeSymGetRangeMax_IHandler")]
		public virtual unsafe int ADecodeSymGetRangeMax (int p0)
		{
			// One int in, one int out, with no checks here.
			const string __id = "aDecodeSymGetRangeMax.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);

				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Connector for aDecodeSymGetRangeMin, paired with the range max getter.
		/// </summary>
		static Delegate GetADecodeSymGetRangeMin_IHandler ()
		{
			if (cb_aDecodeSymGetRangeMin_I == null)
				cb_aDecodeSymGetRangeMin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetRangeMin_I);
			return cb_aDecodeSymGetRangeMin_I;
		}

		/// <summary>
		/// Returns the managed int to Java.
		/// </summary>
		static int n_ADecodeSymGetRangeMin_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeSymGetRangeMin (p0);
		}
#pragma warning restore 0169
		[Register ("aDecodeSymGetRangeMin", "(I)I", "GetADecodeSymGetRangeMin_IHandler")]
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
#pragma warning disable 0169
		/// <summary>
		/// Connector for aDecodeSymGetRedundancy.
		/// </summary>
		static Delegate GetADecodeSymGetRedundancy_IHandler ()
		{
			if (cb_aDecodeSymGetRedundancy_I == null)
				cb_aDecodeSymGetRedundancy_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ADecodeSymGetRedundancy_I);
			return cb_aDecodeSymGetRedundancy_I;
		}

		/// <summary>
		/// Passes p0 through and returns the managed int.
		/// </summary>
		static int n_ADecodeSymGetRedundancy_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeSymGetRedundancy (p0);
		}
#pragma warning restore 0169
		[Register ("aDecodeSymGetRedundancy", "(I)I", "GetADecodeSymGetRedundancy_IHandler")]
		public virtual unsafe int ADecodeSymGetRedundancy (int p0)
		{
			// The int from Java is returned as-is.
			const string __id = "aDecodeSymGetRedundancy.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);

				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPI_C describes an int-in, char-out callback, matching the (I)C signature.
		/// </summary>
		static Delegate GetADecodeSymGetSymId_IHandler ()
		{
			if (cb_aDecodeSymGetSymId_I == null)
				cb_aDecodeSymGetSymId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_C) n_ADecodeSymGetSymId_I);
			return cb_aDecodeSymGetSymId_I;
		}

		/// <summary>
		/// A C# char is a 16-bit UTF-16 unit like Java's char, so the value passes between them
		/// unchanged.
		/// </summary>
		static char n_ADecodeSymGetSymId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ADecodeSymGetSymId (p0);
		}
#pragma warning restore 0169
		[Register ("aDecodeSymGetSymId", "(I)C", "GetADecodeSymGetSymId_IHandler")]
		public virtual unsafe char ADecodeSymGetSymId (int p0)
		{
			// "(I)C" means one int in and a Java char out.
			const string __id = "aDecodeSymGetSymId.(I)C";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);

				// InvokeVirtualCharMethod returns the Java char directly.
				return _members.InstanceMethods.InvokeVirtualCharMethod (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Connector for aDecodeSymSetEnable, a two-int setter with no result.
		/// </summary>
		static Delegate GetADecodeSymSetEnable_IIHandler ()
		{
			if (cb_aDecodeSymSetEnable_II == null)
				cb_aDecodeSymSetEnable_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSymSetEnable_II);
			return cb_aDecodeSymSetEnable_II;
		}

		/// <summary>
		/// Forwards both ints, in Java's order, to the managed setter.
		/// </summary>
		static void n_ADecodeSymSetEnable_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSymSetEnable (p0, p1);
		}
#pragma warning restore 0169
		[Register ("aDecodeSymSetEnable", "(II)V", "GetADecodeSymSetEnable_IIHandler")]
		public virtual unsafe void ADecodeSymSetEnable (int p0, int p1)
		{
			// "(II)V" means two ints in and no result.
			const string __id = "aDecodeSymSetEnable.(II)V";
			try {
				// Two slots are filled in signature order before the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);

				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Connector with _JniMarshal_PPIII_V, the widest argument list here: three ints and a void
		/// result.
		/// </summary>
		static Delegate GetADecodeSymSetLocalPropEnable_IIIHandler ()
		{
			if (cb_aDecodeSymSetLocalPropEnable_III == null)
				cb_aDecodeSymSetLocalPropEnable_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_V) n_ADecodeSymSetLocalPropEnable_III);
			return cb_aDecodeSymSetLocalPropEnable_III;
		}

		/// <summary>
		/// Forwards all three ints unchanged, in Java's order.
		/// </summary>
		static void n_ADecodeSymSetLocalPropEnable_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSymSetLocalPropEnable (p0, p1, p2);
		}
#pragma warning restore 0169
		[Register ("aDecodeSymSetLocalPropEnable", "(III)V", "GetADecodeSymSetLocalPropEnable_IIIHandler")]
		public virtual unsafe void ADecodeSymSetLocalPropEnable (int p0, int p1, int p2)
		{
			// "(III)V" means three ints in and no result.
			const string __id = "aDecodeSymSetLocalPropEnable.(III)V";
			try {
				// The three slots are filled as p0, p1, p2; the order must follow the Java
				// parameter list.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);

				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		/// <summary>
		/// Names GetADecodeSymSetMax_IIHandler, declared just below. The declaration order of
		/// members in C# does not matter to this link.
		/// </summary>
		[Register ("aDecodeSymSetMax", "(II)V", "GetADecodeSymSetMax_IIHandler")]
		public virtual unsafe void ADecodeSymSetMax (int p0, int p1)
		{
			// "(II)V" means two ints in and no result, mirroring ADecodeSymSetEnable.
			const string __id = "aDecodeSymSetMax.(II)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// Slot 1 carries p1, the second Java argument.
				__args [1] = new JniArgumentValue (p1);

				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Connector for aDecodeSymSetMax, using the two-int, void callback shape.
		/// </summary>
		static Delegate GetADecodeSymSetMax_IIHandler ()
		{
			if (cb_aDecodeSymSetMax_II == null)
				cb_aDecodeSymSetMax_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSymSetMax_II);
			return cb_aDecodeSymSetMax_II;
		}

		/// <summary>
		/// Called from Java with both ints; it resolves the peer before forwarding.
		/// </summary>
		static void n_ADecodeSymSetMax_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual setter, so a C# override of ADecodeSymSetMax receives the Java
			// call.
			__this.ADecodeSymSetMax (p0, p1);
		}
#pragma warning restore 0169
	}
}
