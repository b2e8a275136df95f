/*
 * Connects the Proxy type's Java methods to managed members in both directions over JNI. In the
 * managed-to-Java direction, each property or method calls its Java counterpart through
 * _members.InstanceMethods, using an id made of the Java name and the JNI signature. Before the
 * call it turns managed strings and arrays into JNI local references, and afterwards it releases
 * them. In the Java-to-managed direction, each Register attribute names a static handler. The
 * handlers here build a delegate on first use and cache it in a cb_ field, and that delegate lets
 * Java call the matching n_ method. Each n_ method rebuilds the managed Proxy from the raw this
 * handle, converts the arguments and forwards to the virtual member, so an override in a managed
 * subclass answers the Java call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common
{
	public abstract partial class HiddenServiceStub
	{
		public partial class Proxy
		{
			/// <summary>
			/// Read-only int property. The getter forwards straight to the Java getter, and no
			/// argument buffer is needed because the method takes no parameters.
			/// </summary>
			public virtual unsafe int MajorNumberOfBaseModel {
				[Register ("getMajorNumberOfBaseModel", "()I", "GetGetMajorNumberOfBaseModelHandler")]
				get {
					// The id is the Java method name, a dot, then the JNI signature; "()I" means
					// no parameters and an int result. The name and signature must match the Java
					// declaration or the lookup fails.
					const string __id = "getMajorNumberOfBaseModel.()I";
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				}
			}

			/// <summary>
			/// Builds the Java-callable delegate for getModelName the first time it is asked for
			/// and stores it in cb_getModelName. Later calls return the same instance, which also
			/// keeps the delegate referenced for as long as Java may call it.
			/// </summary>
			static Delegate GetGetModelNameHandler ()
			{
				// The marshal delegate name encodes the native shape. For _JniMarshal_PP_L, the
				// two P's are the JNIEnv and this pointers and the L after the underscore is an
				// object-handle result, matching n_GetModelName's (IntPtr, IntPtr) → IntPtr.
				if (cb_getModelName == null)
					cb_getModelName = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetModelName));
				return cb_getModelName;
			}

			/// <summary>
			/// Entry point when Java calls getModelName on an object backed by managed code. It
			/// reads the virtual ModelName property so that a managed override supplies the value.
			/// </summary>
			static IntPtr n_GetModelName (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer leaves the incoming handle owned by the JNI call frame. The
				// wrapper must not delete a reference it was only lent.
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Creates a fresh Java string from the managed result and hands its local
				// reference back to Java as the return value.
				return JNIEnv.NewString (__this.ModelName);
			}

			public virtual unsafe string ModelName {
				[Register ("getModelName", "()Ljava/lang/String;", "GetGetModelNameHandler")]
				get {
					const string __id = "getModelName.()Ljava/lang/String;";
					// The Java call returns a local reference to a java.lang.String, held in __rm
					// until it is converted.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetString take ownership of that local reference and
					// release it once the text has been copied into a managed string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same lazy create-and-cache pattern as the model-name handler, here for
			/// getProcessorName.
			/// </summary>
			static Delegate GetGetProcessorNameHandler ()
			{
				if (cb_getProcessorName == null)
					cb_getProcessorName = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetProcessorName));
				return cb_getProcessorName;
			}

			/// <summary>
			/// Java-to-managed callback. It forwards to the virtual ProcessorName getter and
			/// returns a new Java string.
			/// </summary>
			static IntPtr n_GetProcessorName (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.ProcessorName);
			}

			/// <summary>
			/// Read-only string property. The Java getter's returned reference is converted and
			/// released in the getter body.
			/// </summary>
			public virtual unsafe string ProcessorName {
				[Register ("getProcessorName", "()Ljava/lang/String;", "GetGetProcessorNameHandler")]
				get {
					const string __id = "getProcessorName.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Caches a _JniMarshal_PP_Z delegate, whose shape is JNIEnv and this pointers in and a
			/// boolean out.
			/// </summary>
			static Delegate GetGetShowSoftKeyboardHandler ()
			{
				if (cb_getShowSoftKeyboard == null)
					cb_getShowSoftKeyboard = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_GetShowSoftKeyboard));
				return cb_getShowSoftKeyboard;
			}

			/// <summary>
			/// Boolean results need no handle conversion, so the property value is returned to Java
			/// as is.
			/// </summary>
			static bool n_GetShowSoftKeyboard (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ShowSoftKeyboard;
			}

			/// <summary>
			/// The setter's delegate shape _JniMarshal_PPZ_V takes one boolean after the two
			/// pointers and returns void.
			/// </summary>
			static Delegate GetSetShowSoftKeyboard_ZHandler ()
			{
				if (cb_setShowSoftKeyboard_Z == null)
					cb_setShowSoftKeyboard_Z = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPZ_V (n_SetShowSoftKeyboard_Z));
				return cb_setShowSoftKeyboard_Z;
			}

			/// <summary>
			/// Java calls this for setShowSoftKeyboard; p0 is the new value and goes through the
			/// managed setter so an override sees it.
			/// </summary>
			static void n_SetShowSoftKeyboard_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ShowSoftKeyboard = p0;
			}

			/// <summary>
			/// Read-write boolean property. The getter and setter each carry their own Register
			/// attribute because Java treats them as separate methods.
			/// </summary>
			public virtual unsafe bool ShowSoftKeyboard {
				[Register ("getShowSoftKeyboard", "()Z", "GetGetShowSoftKeyboardHandler")]
				get {
					const string __id = "getShowSoftKeyboard.()Z";
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
				// "(Z)V" means one boolean parameter and no result.
				[Register ("setShowSoftKeyboard", "(Z)V", "GetSetShowSoftKeyboard_ZHandler")]
				set {
					const string __id = "setShowSoftKeyboard.(Z)V";
					// A one-slot argument buffer on the stack holds the single value. It only
					// needs to live for the duration of this synchronous call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Same lazy delegate cache, for an int getter: _JniMarshal_PP_I returns an int.
			/// </summary>
			static Delegate GetGetTouchSensitivityValueHandler ()
			{
				if (cb_getTouchSensitivityValue == null)
					cb_getTouchSensitivityValue = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_I (n_GetTouchSensitivityValue));
				return cb_getTouchSensitivityValue;
			}

			/// <summary>
			/// Returns the managed TouchSensitivityValue straight to Java; ints pass through JNI
			/// unchanged.
			/// </summary>
			static int n_GetTouchSensitivityValue (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.TouchSensitivityValue;
			}

			/// <summary>
			/// _JniMarshal_PPI_V carries one int parameter and returns nothing, matching the Java
			/// setter "(I)V".
			/// </summary>
			static Delegate GetSetTouchSensitivityValue_IHandler ()
			{
				if (cb_setTouchSensitivityValue_I == null)
					cb_setTouchSensitivityValue_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_SetTouchSensitivityValue_I));
				return cb_setTouchSensitivityValue_I;
			}

			/// <summary>
			/// Routes a Java-side set of the touch sensitivity through the managed setter.
			/// </summary>
			static void n_SetTouchSensitivityValue_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.TouchSensitivityValue = p0;
			}

			/// <summary>
			/// Read-write int property. The value is passed to and from Java with no range check
			/// here.
			/// </summary>
			public virtual unsafe int TouchSensitivityValue {
				[Register ("getTouchSensitivityValue", "()I", "GetGetTouchSensitivityValueHandler")]
				get {
					const string __id = "getTouchSensitivityValue.()I";
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				}
				[Register ("setTouchSensitivityValue", "(I)V", "GetSetTouchSensitivityValue_IHandler")]
				set {
					const string __id = "setTouchSensitivityValue.(I)V";
					// One stack slot for the int argument, released when the setter returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Handler for the Java getter isUsingConsoleSerialPort; Java's "is" naming is kept in
			/// the Register name while the managed property drops it.
			/// </summary>
			static Delegate GetIsUsingConsoleSerialPortHandler ()
			{
				if (cb_isUsingConsoleSerialPort == null)
					cb_isUsingConsoleSerialPort = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_IsUsingConsoleSerialPort));
				return cb_isUsingConsoleSerialPort;
			}

			/// <summary>
			/// Forwards to the UsingConsoleSerialPort getter and returns the boolean unchanged.
			/// </summary>
			static bool n_IsUsingConsoleSerialPort (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.UsingConsoleSerialPort;
			}

			static Delegate GetSetUsingConsoleSerialPort_ZHandler ()
			{
				if (cb_setUsingConsoleSerialPort_Z == null)
					cb_setUsingConsoleSerialPort_Z = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPZ_V (n_SetUsingConsoleSerialPort_Z));
				return cb_setUsingConsoleSerialPort_Z;
			}

			/// <summary>
			/// Applies a value set from Java through the managed property setter.
			/// </summary>
			static void n_SetUsingConsoleSerialPort_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.UsingConsoleSerialPort = p0;
			}

			/// <summary>
			/// Read-write boolean property. Its getter is registered against the Java name
			/// isUsingConsoleSerialPort, not a get-prefixed name.
			/// </summary>
			public virtual unsafe bool UsingConsoleSerialPort {
				[Register ("isUsingConsoleSerialPort", "()Z", "GetIsUsingConsoleSerialPortHandler")]
				get {
					const string __id = "isUsingConsoleSerialPort.()Z";
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
				[Register ("setUsingConsoleSerialPort", "(Z)V", "GetSetUsingConsoleSerialPort_ZHandler")]
				set {
					const string __id = "setUsingConsoleSerialPort.(Z)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Lazy delegate cache for getVibrateOnTouchEnabled.
			/// </summary>
			static Delegate GetGetVibrateOnTouchEnabledHandler ()
			{
				if (cb_getVibrateOnTouchEnabled == null)
					cb_getVibrateOnTouchEnabled = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_GetVibrateOnTouchEnabled));
				return cb_getVibrateOnTouchEnabled;
			}

			static bool n_GetVibrateOnTouchEnabled (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.VibrateOnTouchEnabled;
			}

			static Delegate GetSetVibrateOnTouchEnabled_ZHandler ()
			{
				if (cb_setVibrateOnTouchEnabled_Z == null)
					cb_setVibrateOnTouchEnabled_Z = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPZ_V (n_SetVibrateOnTouchEnabled_Z));
				return cb_setVibrateOnTouchEnabled_Z;
			}

			/// <summary>
			/// Java-side setter entry; p0 goes to the virtual property setter.
			/// </summary>
			static void n_SetVibrateOnTouchEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.VibrateOnTouchEnabled = p0;
			}

			/// <summary>
			/// Read-write boolean property with the same getter/setter forwarding as the other
			/// boolean properties.
			/// </summary>
			public virtual unsafe bool VibrateOnTouchEnabled {
				[Register ("getVibrateOnTouchEnabled", "()Z", "GetGetVibrateOnTouchEnabledHandler")]
				get {
					const string __id = "getVibrateOnTouchEnabled.()Z";
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
				[Register ("setVibrateOnTouchEnabled", "(Z)V", "GetSetVibrateOnTouchEnabled_ZHandler")]
				set {
					const string __id = "setVibrateOnTouchEnabled.(Z)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Handler for asBinder; _JniMarshal_PP_L returns an object handle.
			/// </summary>
			static Delegate GetAsBinderHandler ()
			{
				if (cb_asBinder == null)
					cb_asBinder = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_AsBinder));
				return cb_asBinder;
			}

			static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle converts the managed IBinder into a local reference that Java
				// receives as the return value.
				return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
			}

			/// <summary>
			/// "()Landroid/os/IBinder;" means no parameters and an android.os.IBinder result.
			/// </summary>
			[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
			public virtual unsafe Android.OS.IBinder AsBinder ()
			{
				const string __id = "asBinder.()Landroid/os/IBinder;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java binder as a managed IBinder, taking ownership of the
				// local reference.
				return Java.Lang.Object.GetObject<Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// _JniMarshal_PPLIL_Z matches n_CheckPassword's signature. After the two pointers come
			/// the array handle, the int and the string handle, and the result is a boolean.
			/// </summary>
			static Delegate GetCheckPassword_arrayBILjava_lang_String_Handler ()
			{
				if (cb_checkPassword_arrayBILjava_lang_String_ == null)
					cb_checkPassword_arrayBILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLIL_Z (n_CheckPassword_arrayBILjava_lang_String_));
				return cb_checkPassword_arrayBILjava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed entry for checkPassword. It copies the incoming byte array and
			/// string into managed values before calling the virtual method.
			/// </summary>
			static bool n_CheckPassword_arrayBILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetArray copies the Java byte array into a new managed byte[]. Any changes the
				// managed method makes are therefore not yet visible to Java.
				var p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
				var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.CheckPassword (p0, p1, p2);
				// Copies the managed array's contents back into the caller's Java array, so Java
				// sees in-place edits. It is skipped when no array was converted.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}

			/// <summary>
			/// "([BILjava/lang/String;)Z" means a byte array, an int and a String in, and a boolean
			/// out.
			/// </summary>
			[Register ("checkPassword", "([BILjava/lang/String;)Z", "GetCheckPassword_arrayBILjava_lang_String_Handler")]
			public virtual unsafe bool CheckPassword (byte[] p0, int p1, string p2)
			{
				const string __id = "checkPassword.([BILjava/lang/String;)Z";
				// Creates a Java array holding a copy of p0's bytes. Java works on this copy, not
				// on the managed array.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				// Declared outside the try so the result is still available after the finally
				// block has released the references.
				bool __rm;
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (native_p2);
					__rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				} finally {
					// The copy-back and release run only when a managed array was supplied.
					// Contents Java may have changed are copied into p0 before the local reference
					// is deleted, because the copy must read from a reference that is still valid.
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
					// The string's local reference is released whether or not the call threw.
					JNIEnv.DeleteLocalRef (native_p2);
				}
				// GC.KeepAlive keeps the managed array reachable until after the native call and
				// the copy-back have finished.
				GC.KeepAlive (p0);
				return __rm;
			}

			/// <summary>
			/// _JniMarshal_PPI_I means one int in and an int out, matching clearFieldMDB "(I)I".
			/// </summary>
			static Delegate GetClearFieldMDB_IHandler ()
			{
				if (cb_clearFieldMDB_I == null)
					cb_clearFieldMDB_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_I (n_ClearFieldMDB_I));
				return cb_clearFieldMDB_I;
			}

			/// <summary>
			/// Forwards p0 to the virtual ClearFieldMDB and returns its int result to Java.
			/// </summary>
			static int n_ClearFieldMDB_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ClearFieldMDB (p0);
			}

			/// <summary>
			/// Passes one int to the Java method and returns its int result unchanged.
			/// </summary>
			[Register ("clearFieldMDB", "(I)I", "GetClearFieldMDB_IHandler")]
			public virtual unsafe int ClearFieldMDB (int p0)
			{
				const string __id = "clearFieldMDB.(I)I";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			}

			/// <summary>
			/// Delegate shape for two int parameters and an int result.
			/// </summary>
			static Delegate GetClearRegionMDB_IIHandler ()
			{
				if (cb_clearRegionMDB_II == null)
					cb_clearRegionMDB_II = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPII_I (n_ClearRegionMDB_II));
				return cb_clearRegionMDB_II;
			}

			static int n_ClearRegionMDB_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ClearRegionMDB (p0, p1);
			}

			/// <summary>
			/// Arguments are placed in the buffer in signature order, so p0 fills slot 0 and p1
			/// fills slot 1; swapping them would swap the Java parameters.
			/// </summary>
			[Register ("clearRegionMDB", "(II)I", "GetClearRegionMDB_IIHandler")]
			public virtual unsafe int ClearRegionMDB (int p0, int p1)
			{
				const string __id = "clearRegionMDB.(II)I";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			}

			/// <summary>
			/// _JniMarshal_PP_V has no parameters beyond the two pointers and no result.
			/// </summary>
			static Delegate GetDeleteCustomBootScreenLogoBmpHandler ()
			{
				if (cb_deleteCustomBootScreenLogoBmp == null)
					cb_deleteCustomBootScreenLogoBmp = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_V (n_DeleteCustomBootScreenLogoBmp));
				return cb_deleteCustomBootScreenLogoBmp;
			}

			/// <summary>
			/// Java-to-managed entry that only invokes the virtual DeleteCustomBootScreenLogoBmp.
			/// </summary>
			static void n_DeleteCustomBootScreenLogoBmp (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.DeleteCustomBootScreenLogoBmp ();
			}

			/// <summary>
			/// Calls the Java void method with no arguments, so a null argument buffer is passed.
			/// </summary>
			[Register ("deleteCustomBootScreenLogoBmp", "()V", "GetDeleteCustomBootScreenLogoBmpHandler")]
			public virtual unsafe void DeleteCustomBootScreenLogoBmp ()
			{
				const string __id = "deleteCustomBootScreenLogoBmp.()V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			/// <summary>
			/// Delegate shape PPLZIL_Z: after the pointers come a string handle, a boolean, an int
			/// and a string handle, and the result is a boolean.
			/// </summary>
			static Delegate GetGetBoolean_Ljava_lang_String_ZILjava_lang_String_Handler ()
			{
				if (cb_getBoolean_Ljava_lang_String_ZILjava_lang_String_ == null)
					cb_getBoolean_Ljava_lang_String_ZILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLZIL_Z (n_GetBoolean_Ljava_lang_String_ZILjava_lang_String_));
				return cb_getBoolean_Ljava_lang_String_ZILjava_lang_String_;
			}

			/// <summary>
			/// Both string handles are read without taking ownership, because Java still owns them
			/// during the call.
			/// </summary>
			static bool n_GetBoolean_Ljava_lang_String_ZILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2, IntPtr native_p3)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
				return __this.GetBoolean (p0, p1, p2, p3);
			}

			/// <summary>
			/// "(Ljava/lang/String;ZILjava/lang/String;)Z" means String, boolean, int and String
			/// in, and boolean out.
			/// </summary>
			[Register ("getBoolean", "(Ljava/lang/String;ZILjava/lang/String;)Z", "GetGetBoolean_Ljava_lang_String_ZILjava_lang_String_Handler")]
			public virtual unsafe bool GetBoolean (string p0, bool p1, int p2, string p3)
			{
				const string __id = "getBoolean.(Ljava/lang/String;ZILjava/lang/String;)Z";
				// Both managed strings become Java local references before the buffer is filled.
				// They are released in the finally block.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p3 = JNIEnv.NewString (p3);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					__args [3] = new JniArgumentValue (native_p3);
					// Returning from inside the try still runs the finally block after the Java
					// call completes, so the references are not freed while Java is using them.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p3);
				}
			}

			/// <summary>
			/// Delegate for a parameterless method whose result is an object handle, here an int
			/// array.
			/// </summary>
			static Delegate GetGetCpuScalingAvailableFreqsHandler ()
			{
				if (cb_getCpuScalingAvailableFreqs == null)
					cb_getCpuScalingAvailableFreqs = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetCpuScalingAvailableFreqs));
				return cb_getCpuScalingAvailableFreqs;
			}

			static IntPtr n_GetCpuScalingAvailableFreqs (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewArray copies the managed int[] into a new Java int array for the caller.
				return JNIEnv.NewArray (__this.GetCpuScalingAvailableFreqs ());
			}

			/// <summary>
			/// "()[I" means no parameters and an int array result.
			/// </summary>
			[Register ("getCpuScalingAvailableFreqs", "()[I", "GetGetCpuScalingAvailableFreqsHandler")]
			public virtual unsafe int[] GetCpuScalingAvailableFreqs ()
			{
				const string __id = "getCpuScalingAvailableFreqs.()[I";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the returned Java int array into a managed int[] and releases the local
				// reference, because ownership is transferred.
				return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
			}

			/// <summary>
			/// Delegate shape for one int in and an int out.
			/// </summary>
			static Delegate GetGetCpuScalingCurFreq_IHandler ()
			{
				if (cb_getCpuScalingCurFreq_I == null)
					cb_getCpuScalingCurFreq_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_I (n_GetCpuScalingCurFreq_I));
				return cb_getCpuScalingCurFreq_I;
			}

			static int n_GetCpuScalingCurFreq_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetCpuScalingCurFreq (p0);
			}

			/// <summary>
			/// Forwards the int argument and returns the Java method's int result.
			/// </summary>
			[Register ("getCpuScalingCurFreq", "(I)I", "GetGetCpuScalingCurFreq_IHandler")]
			public virtual unsafe int GetCpuScalingCurFreq (int p0)
			{
				const string __id = "getCpuScalingCurFreq.(I)I";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			}

			/// <summary>
			/// _JniMarshal_PPIL_L takes an int and a string handle and returns an object handle,
			/// the byte array.
			/// </summary>
			static Delegate GetGetHashPassword_ILjava_lang_String_Handler ()
			{
				if (cb_getHashPassword_ILjava_lang_String_ == null)
					cb_getHashPassword_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPIL_L (n_GetHashPassword_ILjava_lang_String_));
				return cb_getHashPassword_ILjava_lang_String_;
			}

			/// <summary>
			/// Converts the incoming string without taking ownership, then returns the managed
			/// byte[] result as a new Java array.
			/// </summary>
			static IntPtr n_GetHashPassword_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewArray (__this.GetHashPassword (p0, p1));
			}

			/// <summary>
			/// "(ILjava/lang/String;)[B" means an int and a String in, and a byte array out.
			/// </summary>
			[Register ("getHashPassword", "(ILjava/lang/String;)[B", "GetGetHashPassword_ILjava_lang_String_Handler")]
			public virtual unsafe byte[] GetHashPassword (int p0, string p1)
			{
				const string __id = "getHashPassword.(ILjava/lang/String;)[B";
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (native_p1);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The result is converted inside the try, before the finally block deletes the
					// string reference. The returned array's reference is released by the
					// conversion.
					return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
				} finally {
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			/// <summary>
			/// In PPLJIL_J, J is a 64-bit long, so the shape is string, long, int, string in and a
			/// long out.
			/// </summary>
			static Delegate GetGetLong_Ljava_lang_String_JILjava_lang_String_Handler ()
			{
				if (cb_getLong_Ljava_lang_String_JILjava_lang_String_ == null)
					cb_getLong_Ljava_lang_String_JILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLJIL_J (n_GetLong_Ljava_lang_String_JILjava_lang_String_));
				return cb_getLong_Ljava_lang_String_JILjava_lang_String_;
			}

			/// <summary>
			/// The long p1 and int p2 pass through as values, while both strings are converted
			/// without taking ownership.
			/// </summary>
			static long n_GetLong_Ljava_lang_String_JILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, int p2, IntPtr native_p3)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
				return __this.GetLong (p0, p1, p2, p3);
			}

			/// <summary>
			/// "(Ljava/lang/String;JILjava/lang/String;)J" means String, long, int and String in,
			/// and long out.
			/// </summary>
			[Register ("getLong", "(Ljava/lang/String;JILjava/lang/String;)J", "GetGetLong_Ljava_lang_String_JILjava_lang_String_Handler")]
			public virtual unsafe long GetLong (string p0, long p1, int p2, string p3)
			{
				const string __id = "getLong.(Ljava/lang/String;JILjava/lang/String;)J";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p3 = JNIEnv.NewString (p3);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					__args [3] = new JniArgumentValue (native_p3);
					// Uses the Int64 invoke because the signature's result is J.
					return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p3);
				}
			}

			/// <summary>
			/// _JniMarshal_PPI_L takes one int and returns a string handle.
			/// </summary>
			static Delegate GetGetModuleName_IHandler ()
			{
				if (cb_getModuleName_I == null)
					cb_getModuleName_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_L (n_GetModuleName_I));
				return cb_getModuleName_I;
			}

			/// <summary>
			/// Returns the managed module name for index p0 as a new Java string.
			/// </summary>
			static IntPtr n_GetModuleName_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.GetModuleName (p0));
			}

			/// <summary>
			/// Converts the returned Java string to managed text and frees its local reference.
			/// </summary>
			[Register ("getModuleName", "(I)Ljava/lang/String;", "GetGetModuleName_IHandler")]
			public virtual unsafe string GetModuleName (int p0)
			{
				const string __id = "getModuleName.(I)Ljava/lang/String;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate shape for one int in and a long out.
			/// </summary>
			static Delegate GetGetModuleType_IHandler ()
			{
				if (cb_getModuleType_I == null)
					cb_getModuleType_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_J (n_GetModuleType_I));
				return cb_getModuleType_I;
			}

			/// <summary>
			/// Forwards p0 and returns the 64-bit result unchanged.
			/// </summary>
			static long n_GetModuleType_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetModuleType (p0);
			}

			/// <summary>
			/// "(I)J" means one int in and a long out, hence the Int64 invoke.
			/// </summary>
			[Register ("getModuleType", "(I)J", "GetGetModuleType_IHandler")]
			public virtual unsafe long GetModuleType (int p0)
			{
				const string __id = "getModuleType.(I)J";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
			}

			/// <summary>
			/// _JniMarshal_PPLI_I takes an object handle, here the android.content.ComponentName,
			/// and an int, and returns an int. It is created once and cached in
			/// cb_getPasswordHistoryLength_Landroid_content_ComponentName_I like every other
			/// handler here.
			/// </summary>
			static Delegate GetGetPasswordHistoryLength_Landroid_content_ComponentName_IHandler ()
			{
				if (cb_getPasswordHistoryLength_Landroid_content_ComponentName_I == null)
					cb_getPasswordHistoryLength_Landroid_content_ComponentName_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLI_I (n_GetPasswordHistoryLength_Landroid_content_ComponentName_I));
				return cb_getPasswordHistoryLength_Landroid_content_ComponentName_I;
			}
		}
	}
}
