/*
 * Binds a set of Java configuration calls on ScanManager to managed virtual methods, in both
 * directions across JNI. Calling a managed method packs its arguments into a stack-allocated
 * JniArgumentValue array and invokes the Java method through _members, looked up by a
 * "name.signature" id. For calls from Java, each Get...Handler method lazily builds a delegate
 * over an n_ method and caches it in a cb_ field. That n_ method resolves the managed peer from
 * the JNI handle and makes a virtual call, so a managed override receives the Java call. Ints pass
 * by value, while each string, array and object crosses as a JNI reference whose lifetime its
 * method manages.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Sdk {
	public unsafe partial class ScanManager {
#pragma warning disable 0169
		/// <summary>
		/// Carries [Obsolete] like ADecodeSetMultipleConfirm itself, so every member of this path
		/// reports the deprecation.
		/// </summary>
		[Obsolete]
		static Delegate GetADecodeSetMultipleConfirm_IHandler ()
		{
			// Lazy cache: the first call wraps n_ADecodeSetMultipleConfirm_I with
			// JNINativeWrapper.CreateDelegate, and later calls return that same instance. The
			// static field keeps a reference to the delegate for as long as native code may call
			// it.
			if (cb_aDecodeSetMultipleConfirm_I == null)
				cb_aDecodeSetMultipleConfirm_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetMultipleConfirm_I);
			return cb_aDecodeSetMultipleConfirm_I;
		}
		[Obsolete]
		static void n_ADecodeSetMultipleConfirm_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// GetObject finds or creates the managed peer for the Java object; DoNotTransfer
			// leaves ownership of native__this with the caller.
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so an override in a managed subclass is what runs when Java calls
			// aDecodeSetMultipleConfirm.
			__this.ADecodeSetMultipleConfirm (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callers get a compile-time warning carrying the message "deprecated". The (I)V signature
		/// means one int in and no result.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("aDecodeSetMultipleConfirm", "(I)V", "GetADecodeSetMultipleConfirm_IHandler")]
		public virtual unsafe void ADecodeSetMultipleConfirm (int p0)
		{
			// The id is the Java method name and its JNI signature joined by a dot. _members
			// resolves the method from this string, so it must match the Java declaration exactly.
			const string __id = "aDecodeSetMultipleConfirm.(I)V";
			// stackalloc places the one-slot argument array on the stack, so it needs no heap
			// allocation and is freed on return.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Dispatches to the Java method on this object's Java peer; p0 is passed unchanged,
			// with no range check here.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The cast type must match the n_ method's shape: environment, this, one object reference
		/// and a void result.
		/// </summary>
		static Delegate GetADecodeSetOCRTemplates_Ldevice_common_OCRProperty_Handler ()
		{
			if (cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ == null)
				cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetOCRTemplates_Ldevice_common_OCRProperty_);
			return cb_aDecodeSetOCRTemplates_Ldevice_common_OCRProperty_;
		}

		static void n_ADecodeSetOCRTemplates_Ldevice_common_OCRProperty_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The same peer lookup as the other n_ methods. The OCRProperty argument is resolved
			// separately just below.
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the argument's managed wrapper from its raw handle; a null reference from
			// Java arrives here as null.
			Device.Common.OCRProperty p0 = global::Java.Lang.Object.GetObject<Device.Common.OCRProperty> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetOCRTemplates (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes a device/common/OCRProperty object and returns nothing.
		/// </summary>
		[Register ("aDecodeSetOCRTemplates", "(Ldevice/common/OCRProperty;)V", "GetADecodeSetOCRTemplates_Ldevice_common_OCRProperty_Handler")]
		public virtual unsafe void ADecodeSetOCRTemplates (Device.Common.OCRProperty p0)
		{
			const string __id = "aDecodeSetOCRTemplates.(Ldevice/common/OCRProperty;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 becomes IntPtr.Zero, which Java sees as null. Otherwise p0's existing
				// handle is passed, and no new reference is created.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the Java call has returned, so collection cannot
				// release its handle mid-call. Sitting in finally, it also covers a throw.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for the two-int setter; the _JniMarshal_PPII_V shape adds a second int to the
		/// single-int pattern.
		/// </summary>
		static Delegate GetADecodeSetParameter_IIHandler ()
		{
			if (cb_aDecodeSetParameter_II == null)
				cb_aDecodeSetParameter_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_ADecodeSetParameter_II);
			return cb_aDecodeSetParameter_II;
		}

		static void n_ADecodeSetParameter_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes both ints on in the order Java supplied them.
			__this.ADecodeSetParameter (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// (II)V takes two ints. For example, ADecodeSetParameter(3, 1) puts 3 in slot 0 and 1 in
		/// slot 1, matching the Java parameter order.
		/// </summary>
		[Register ("aDecodeSetParameter", "(II)V", "GetADecodeSetParameter_IIHandler")]
		public virtual unsafe void ADecodeSetParameter (int p0, int p1)
		{
			const string __id = "aDecodeSetParameter.(II)V";
			// Two slots, one per int; the slot count must equal the parameter count in the
			// signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPILL_V shape takes an int followed by two array references, matching
		/// n_ADecodeSetParameterEx_IarrayIarrayI.
		/// </summary>
		static Delegate GetADecodeSetParameterEx_IarrayIarrayIHandler ()
		{
			if (cb_aDecodeSetParameterEx_IarrayIarrayI == null)
				cb_aDecodeSetParameterEx_IarrayIarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_ADecodeSetParameterEx_IarrayIarrayI);
			return cb_aDecodeSetParameterEx_IarrayIarrayI;
		}

		static void n_ADecodeSetParameterEx_IarrayIarrayI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java int[] into a new managed array, so the managed method works
			// on a copy rather than the Java array itself.
			int[] p1 = (int[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
			int[] p2 = (int[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (int));
			__this.ADecodeSetParameterEx (p0, p1, p2);
			// Copy-back: elements written by the managed method are pushed into the Java arrays,
			// so the Java caller sees the writes. The null checks skip an array Java passed as
			// null.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// (I[I[I)V takes an int and two int arrays and returns nothing; the arrays also carry
		/// values back out.
		/// </summary>
		[Register ("aDecodeSetParameterEx", "(I[I[I)V", "GetADecodeSetParameterEx_IarrayIarrayIHandler")]
		public virtual unsafe void ADecodeSetParameterEx (int p0, int[] p1, int[] p2)
		{
			const string __id = "aDecodeSetParameterEx.(I[I[I)V";
			// Each managed array is copied into a new Java array before the call, and Java
			// receives only that copy.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// After the call, Java's writes are copied into p1. For example, if Java sets
				// element 0 to 5, p1[0] reads 5 on return. The local reference is then deleted.
				// This runs in finally, so it also happens when the call throws.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// The same copy-back and release for p2; a null p2 is not copied back or deleted.
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				// Keeps both managed arrays reachable until the copy-back above has finished.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Single-int handler, built and cached like the one for ADecodeSetMultipleConfirm.
		/// </summary>
		static Delegate GetADecodeSetPhoneDisplayMode_IHandler ()
		{
			if (cb_aDecodeSetPhoneDisplayMode_I == null)
				cb_aDecodeSetPhoneDisplayMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetPhoneDisplayMode_I);
			return cb_aDecodeSetPhoneDisplayMode_I;
		}

		static void n_ADecodeSetPhoneDisplayMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards p0 unchanged to the virtual method.
			__this.ADecodeSetPhoneDisplayMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (I)V: one int, no result.
		/// </summary>
		[Register ("aDecodeSetPhoneDisplayMode", "(I)V", "GetADecodeSetPhoneDisplayMode_IHandler")]
		public virtual unsafe void ADecodeSetPhoneDisplayMode (int p0)
		{
			const string __id = "aDecodeSetPhoneDisplayMode.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// No validation here; any int goes to the Java aDecodeSetPhoneDisplayMode as is.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for a string argument; it uses the same one-reference shape as the OCRProperty
		/// setter.
		/// </summary>
		static Delegate GetADecodeSetPostfix_Ljava_lang_String_Handler ()
		{
			if (cb_aDecodeSetPostfix_Ljava_lang_String_ == null)
				cb_aDecodeSetPostfix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetPostfix_Ljava_lang_String_);
			return cb_aDecodeSetPostfix_Ljava_lang_String_;
		}

		static void n_ADecodeSetPostfix_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string; DoNotTransfer leaves the
			// caller's reference untouched.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetPostfix (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes a java.lang.String and returns nothing.
		/// </summary>
		[Register ("aDecodeSetPostfix", "(Ljava/lang/String;)V", "GetADecodeSetPostfix_Ljava_lang_String_Handler")]
		public virtual unsafe void ADecodeSetPostfix (string p0)
		{
			const string __id = "aDecodeSetPostfix.(Ljava/lang/String;)V";
			// NewString makes a Java copy of p0 and returns a JNI local reference to it. Local
			// references are a limited per-thread resource.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleted in finally, so repeated calls on one thread do not pile up local
				// references, even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for ADecodeSetPostfixEnable, cached in cb_aDecodeSetPostfixEnable_I.
		/// </summary>
		static Delegate GetADecodeSetPostfixEnable_IHandler ()
		{
			if (cb_aDecodeSetPostfixEnable_I == null)
				cb_aDecodeSetPostfixEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetPostfixEnable_I);
			return cb_aDecodeSetPostfixEnable_I;
		}

		static void n_ADecodeSetPostfixEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetPostfixEnable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (I)V setter; the int is sent to the Java aDecodeSetPostfixEnable as given.
		/// </summary>
		[Register ("aDecodeSetPostfixEnable", "(I)V", "GetADecodeSetPostfixEnable_IHandler")]
		public virtual unsafe void ADecodeSetPostfixEnable (int p0)
		{
			const string __id = "aDecodeSetPostfixEnable.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for ADecodeSetPowerSaveMode, following the single-int pattern.
		/// </summary>
		static Delegate GetADecodeSetPowerSaveMode_IHandler ()
		{
			if (cb_aDecodeSetPowerSaveMode_I == null)
				cb_aDecodeSetPowerSaveMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetPowerSaveMode_I);
			return cb_aDecodeSetPowerSaveMode_I;
		}

		static void n_ADecodeSetPowerSaveMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetPowerSaveMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (I)V setter with no checks on p0 on the managed side.
		/// </summary>
		[Register ("aDecodeSetPowerSaveMode", "(I)V", "GetADecodeSetPowerSaveMode_IHandler")]
		public virtual unsafe void ADecodeSetPowerSaveMode (int p0)
		{
			const string __id = "aDecodeSetPowerSaveMode.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for ADecodeSetPowerSaveTimeOut, cached in cb_aDecodeSetPowerSaveTimeOut_I.
		/// </summary>
		static Delegate GetADecodeSetPowerSaveTimeOut_IHandler ()
		{
			if (cb_aDecodeSetPowerSaveTimeOut_I == null)
				cb_aDecodeSetPowerSaveTimeOut_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetPowerSaveTimeOut_I);
			return cb_aDecodeSetPowerSaveTimeOut_I;
		}

		static void n_ADecodeSetPowerSaveTimeOut_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetPowerSaveTimeOut (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (I)V setter; p0 crosses unchanged, so any unit or range is whatever the Java side
		/// expects.
		/// </summary>
		[Register ("aDecodeSetPowerSaveTimeOut", "(I)V", "GetADecodeSetPowerSaveTimeOut_IHandler")]
		public virtual unsafe void ADecodeSetPowerSaveTimeOut (int p0)
		{
			const string __id = "aDecodeSetPowerSaveTimeOut.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for the string setter ADecodeSetPrefix; it mirrors the ADecodeSetPostfix
		/// handler.
		/// </summary>
		static Delegate GetADecodeSetPrefix_Ljava_lang_String_Handler ()
		{
			if (cb_aDecodeSetPrefix_Ljava_lang_String_ == null)
				cb_aDecodeSetPrefix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeSetPrefix_Ljava_lang_String_);
			return cb_aDecodeSetPrefix_Ljava_lang_String_;
		}

		static void n_ADecodeSetPrefix_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java string to a managed copy before the virtual call.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetPrefix (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The same string path as ADecodeSetPostfix: the string is copied into Java, invoked, and
		/// its local reference is freed.
		/// </summary>
		[Register ("aDecodeSetPrefix", "(Ljava/lang/String;)V", "GetADecodeSetPrefix_Ljava_lang_String_Handler")]
		public virtual unsafe void ADecodeSetPrefix (string p0)
		{
			const string __id = "aDecodeSetPrefix.(Ljava/lang/String;)V";
			// The local reference created here must be deleted on every exit path, which the
			// finally below ensures.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for ADecodeSetPrefixEnable, cached in cb_aDecodeSetPrefixEnable_I.
		/// </summary>
		static Delegate GetADecodeSetPrefixEnable_IHandler ()
		{
			if (cb_aDecodeSetPrefixEnable_I == null)
				cb_aDecodeSetPrefixEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetPrefixEnable_I);
			return cb_aDecodeSetPrefixEnable_I;
		}

		static void n_ADecodeSetPrefixEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetPrefixEnable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (I)V setter; the int crosses by value.
		/// </summary>
		[Register ("aDecodeSetPrefixEnable", "(I)V", "GetADecodeSetPrefixEnable_IHandler")]
		public virtual unsafe void ADecodeSetPrefixEnable (int p0)
		{
			const string __id = "aDecodeSetPrefixEnable.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for ADecodeSetRedundancyLevel.
		/// </summary>
		static Delegate GetADecodeSetRedundancyLevel_IHandler ()
		{
			if (cb_aDecodeSetRedundancyLevel_I == null)
				cb_aDecodeSetRedundancyLevel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetRedundancyLevel_I);
			return cb_aDecodeSetRedundancyLevel_I;
		}

		static void n_ADecodeSetRedundancyLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetRedundancyLevel (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (I)V setter; the managed side does no range check on p0.
		/// </summary>
		[Register ("aDecodeSetRedundancyLevel", "(I)V", "GetADecodeSetRedundancyLevel_IHandler")]
		public virtual unsafe void ADecodeSetRedundancyLevel (int p0)
		{
			const string __id = "aDecodeSetRedundancyLevel.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for ADecodeSetResultAimIdEnable, built once and then reused.
		/// </summary>
		static Delegate GetADecodeSetResultAimIdEnable_IHandler ()
		{
			if (cb_aDecodeSetResultAimIdEnable_I == null)
				cb_aDecodeSetResultAimIdEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetResultAimIdEnable_I);
			return cb_aDecodeSetResultAimIdEnable_I;
		}

		static void n_ADecodeSetResultAimIdEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetResultAimIdEnable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (I)V setter; p0 is passed through unchanged.
		/// </summary>
		[Register ("aDecodeSetResultAimIdEnable", "(I)V", "GetADecodeSetResultAimIdEnable_IHandler")]
		public virtual unsafe void ADecodeSetResultAimIdEnable (int p0)
		{
			const string __id = "aDecodeSetResultAimIdEnable.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for ADecodeSetResultSymIdEnable.
		/// </summary>
		static Delegate GetADecodeSetResultSymIdEnable_IHandler ()
		{
			if (cb_aDecodeSetResultSymIdEnable_I == null)
				cb_aDecodeSetResultSymIdEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetResultSymIdEnable_I);
			return cb_aDecodeSetResultSymIdEnable_I;
		}

		static void n_ADecodeSetResultSymIdEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetResultSymIdEnable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (I)V setter with the usual single-slot argument array.
		/// </summary>
		[Register ("aDecodeSetResultSymIdEnable", "(I)V", "GetADecodeSetResultSymIdEnable_IHandler")]
		public virtual unsafe void ADecodeSetResultSymIdEnable (int p0)
		{
			const string __id = "aDecodeSetResultSymIdEnable.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for ADecodeSetResultType.
		/// </summary>
		static Delegate GetADecodeSetResultType_IHandler ()
		{
			if (cb_aDecodeSetResultType_I == null)
				cb_aDecodeSetResultType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetResultType_I);
			return cb_aDecodeSetResultType_I;
		}

		static void n_ADecodeSetResultType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetResultType (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (I)V setter; p0 goes to Java as is.
		/// </summary>
		[Register ("aDecodeSetResultType", "(I)V", "GetADecodeSetResultType_IHandler")]
		public virtual unsafe void ADecodeSetResultType (int p0)
		{
			const string __id = "aDecodeSetResultType.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for ADecodeSetScanAngle.
		/// </summary>
		static Delegate GetADecodeSetScanAngle_IHandler ()
		{
			if (cb_aDecodeSetScanAngle_I == null)
				cb_aDecodeSetScanAngle_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetScanAngle_I);
			return cb_aDecodeSetScanAngle_I;
		}

		static void n_ADecodeSetScanAngle_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetScanAngle (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (I)V setter; no conversion or clamping is applied to p0 here.
		/// </summary>
		[Register ("aDecodeSetScanAngle", "(I)V", "GetADecodeSetScanAngle_IHandler")]
		public virtual unsafe void ADecodeSetScanAngle (int p0)
		{
			const string __id = "aDecodeSetScanAngle.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Unlike the void setters, the cast is to _JniMarshal_PPI_Z, whose shape returns a
		/// boolean.
		/// </summary>
		static Delegate GetADecodeSetScanImageMode_IHandler ()
		{
			if (cb_aDecodeSetScanImageMode_I == null)
				cb_aDecodeSetScanImageMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_ADecodeSetScanImageMode_I);
			return cb_aDecodeSetScanImageMode_I;
		}

		static bool n_ADecodeSetScanImageMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes the value Java receives from its call.
			return __this.ADecodeSetScanImageMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (I)Z: one int in, one boolean out.
		/// </summary>
		[Register ("aDecodeSetScanImageMode", "(I)Z", "GetADecodeSetScanImageMode_IHandler")]
		public virtual unsafe bool ADecodeSetScanImageMode (int p0)
		{
			const string __id = "aDecodeSetScanImageMode.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Uses InvokeVirtualBooleanMethod because of the Z return type, and hands Java's
			// result straight to the caller.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for ADecodeSetSecurityLevel.
		/// </summary>
		static Delegate GetADecodeSetSecurityLevel_IHandler ()
		{
			if (cb_aDecodeSetSecurityLevel_I == null)
				cb_aDecodeSetSecurityLevel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetSecurityLevel_I);
			return cb_aDecodeSetSecurityLevel_I;
		}

		static void n_ADecodeSetSecurityLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetSecurityLevel (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (I)V setter; p0 crosses by value, unchecked.
		/// </summary>
		[Register ("aDecodeSetSecurityLevel", "(I)V", "GetADecodeSetSecurityLevel_IHandler")]
		public virtual unsafe void ADecodeSetSecurityLevel (int p0)
		{
			const string __id = "aDecodeSetSecurityLevel.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for ADecodeSetTerminator.
		/// </summary>
		static Delegate GetADecodeSetTerminator_IHandler ()
		{
			if (cb_aDecodeSetTerminator_I == null)
				cb_aDecodeSetTerminator_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTerminator_I);
			return cb_aDecodeSetTerminator_I;
		}

		static void n_ADecodeSetTerminator_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetTerminator (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (I)V setter; p0 is sent as a plain int.
		/// </summary>
		[Register ("aDecodeSetTerminator", "(I)V", "GetADecodeSetTerminator_IHandler")]
		public virtual unsafe void ADecodeSetTerminator (int p0)
		{
			const string __id = "aDecodeSetTerminator.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for ADecodeSetTriggerEnable.
		/// </summary>
		static Delegate GetADecodeSetTriggerEnable_IHandler ()
		{
			if (cb_aDecodeSetTriggerEnable_I == null)
				cb_aDecodeSetTriggerEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerEnable_I);
			return cb_aDecodeSetTriggerEnable_I;
		}

		static void n_ADecodeSetTriggerEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetTriggerEnable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (I)V setter; p0 is forwarded unchanged.
		/// </summary>
		[Register ("aDecodeSetTriggerEnable", "(I)V", "GetADecodeSetTriggerEnable_IHandler")]
		public virtual unsafe void ADecodeSetTriggerEnable (int p0)
		{
			const string __id = "aDecodeSetTriggerEnable.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for ADecodeSetTriggerInterval.
		/// </summary>
		static Delegate GetADecodeSetTriggerInterval_IHandler ()
		{
			if (cb_aDecodeSetTriggerInterval_I == null)
				cb_aDecodeSetTriggerInterval_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerInterval_I);
			return cb_aDecodeSetTriggerInterval_I;
		}

		static void n_ADecodeSetTriggerInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetTriggerInterval (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (I)V setter; any unit for p0 is set by the Java side, not here.
		/// </summary>
		[Register ("aDecodeSetTriggerInterval", "(I)V", "GetADecodeSetTriggerInterval_IHandler")]
		public virtual unsafe void ADecodeSetTriggerInterval (int p0)
		{
			const string __id = "aDecodeSetTriggerInterval.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for ADecodeSetTriggerMode.
		/// </summary>
		static Delegate GetADecodeSetTriggerMode_IHandler ()
		{
			if (cb_aDecodeSetTriggerMode_I == null)
				cb_aDecodeSetTriggerMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerMode_I);
			return cb_aDecodeSetTriggerMode_I;
		}

		static void n_ADecodeSetTriggerMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Device.Sdk.ScanManager __this = global::Java.Lang.Object.GetObject<Device.Sdk.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ADecodeSetTriggerMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (I)V setter following the same single-int pattern.
		/// </summary>
		[Register ("aDecodeSetTriggerMode", "(I)V", "GetADecodeSetTriggerMode_IHandler")]
		public virtual unsafe void ADecodeSetTriggerMode (int p0)
		{
			const string __id = "aDecodeSetTriggerMode.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds and caches, in cb_aDecodeSetTriggerOn_I, the delegate over
		/// n_ADecodeSetTriggerOn_I. The single-int void shape means that method takes one int and
		/// returns nothing.
		/// </summary>
		static Delegate GetADecodeSetTriggerOn_IHandler ()
		{
			if (cb_aDecodeSetTriggerOn_I == null)
				cb_aDecodeSetTriggerOn_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ADecodeSetTriggerOn_I);
			return cb_aDecodeSetTriggerOn_I;
		}
#pragma warning restore 0169
	}

}
