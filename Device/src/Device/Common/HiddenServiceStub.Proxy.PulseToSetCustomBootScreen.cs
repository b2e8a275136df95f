/*
 * Lets .NET code call methods on a Java device-service object, and lets Java call back into .NET
 * overrides of those same methods. Each public virtual method packs its arguments into a stack
 * buffer of JNI values and invokes the Java method through the shared _members accessor, using a
 * "name.signature" id. Strings and arrays are first turned into Java local references and released
 * afterwards. For calls from Java, each static Get...Handler builds and caches a delegate to its
 * n_ method; that method finds the managed Proxy for the Java handle, converts the arguments,
 * calls the virtual method and converts the result back. The Register attribute on each virtual
 * method links the Java name and JNI signature to its handler getter.
 */
using System;

using Android.Runtime;
using Android.OS;
using Java.Interop;
using System.Reflection;

namespace Device.Common {
	public abstract partial class HiddenServiceStub : Android.OS.Binder, IJavaObject, IJavaPeerable, IHiddenService {
		public partial class Proxy : Java.Lang.Object, IJavaObject, Android.OS.IInterface, Device.Common.IHiddenService {
			/// <summary>
			/// Java's pulseExtendLED enters .NET here. The managed Proxy is resolved from the JNI
			/// handle with DoNotTransfer, so the handle stays owned by the Java caller. The three
			/// ints are forwarded unchanged to the virtual method, which means a managed override
			/// of PulseExtendLED is what runs.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static void n_PulseExtendLED_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.PulseExtendLED (p0, p1, p2);
			}

			/// <summary>
			/// The signature (III)V reads as three ints returning void. The third string names the
			/// static getter the runtime calls to obtain the native callback for this method.
			/// </summary>
			[Register ("pulseExtendLED", "(III)V", "GetPulseExtendLED_IIIHandler")]
			public virtual unsafe void PulseExtendLED (int p0, int p1, int p2)
			{
				// The id is the Java method name, a dot, then the JNI signature. It has to match
				// the Register attribute exactly, or the JNI lookup cannot find the method on the
				// Java class.
				const string __id = "pulseExtendLED.(III)V";
				// The arguments sit in a stack buffer sized to the parameter count, and stackalloc
				// is why the method is marked unsafe. The buffer disappears when the method
				// returns, so it needs no cleanup.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
			// Dispatch is virtual on the Java object, so a Java subclass override of
			// pulseExtendLED receives the call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// The delegate is created on the first request and cached in cb_pulseLED_I, so later
			/// requests return the same instance. Its Action shape (env, this, int) must line up
			/// with n_PulseLED_I's parameters.
			/// </summary>
			static Delegate GetPulseLED_IHandler ()
			{
				if (cb_pulseLED_I == null)
					cb_pulseLED_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, Int32>) n_PulseLED_I);
				return cb_pulseLED_I;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static void n_PulseLED_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// Same forwarding pattern as the other n_ methods: look up the peer without taking
				// ownership, then call the virtual method with the single int.
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.PulseLED (p0);
			}

			[Register ("pulseLED", "(I)V", "GetPulseLED_IHandler")]
			public virtual unsafe void PulseLED (int p0)
			{
				// (I)V means one int argument and a void result.
				const string __id = "pulseLED.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			/// <summary>
			/// The delegate takes four IntPtr values: the JNI environment, the Java this, and two
			/// raw jstring handles. The handles are converted to .NET strings inside the n_ method,
			/// not here.
			/// </summary>
			static Delegate GetPutSecureSettings_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_putSecureSettings_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_putSecureSettings_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_PutSecureSettings_Ljava_lang_String_Ljava_lang_String_);
				return cb_putSecureSettings_Ljava_lang_String_Ljava_lang_String_;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static void n_PutSecureSettings_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// DoNotTransfer reads the Java string without freeing its reference. The caller
				// still owns both argument references for the length of the call.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.PutSecureSettings (p0, p1);
			}

			[Register ("putSecureSettings", "(Ljava/lang/String;Ljava/lang/String;)V", "GetPutSecureSettings_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe void PutSecureSettings (string? p0, string? p1)
			{
				const string __id = "putSecureSettings.(Ljava/lang/String;Ljava/lang/String;)V";
				// NewString creates Java strings as local references that this method owns. The
				// try/finally deletes both even if the Java call throws, because JNI local
				// references are a limited resource.
				var native_p0 = JNIEnv.NewString (p0);
				var native_p1 = JNIEnv.NewString (p1);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			/// <summary>
			/// A Func returning IntPtr is used because the byte[] result must go back to Java as an
			/// array handle.
			/// </summary>
			static Delegate GetReadBytesMDB_IIHandler ()
			{
				if (cb_readBytesMDB_II == null)
					cb_readBytesMDB_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, Int32, Int32, IntPtr>) n_ReadBytesMDB_II);
				return cb_readBytesMDB_II;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static IntPtr n_ReadBytesMDB_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed byte array returned by the override is copied into a new Java array,
				// and that handle becomes the return value seen by Java.
				return JNIEnv.NewArray (__this.ReadBytesMDB (p0, p1));
			}

			/// <summary>
			/// The signature (II)[B means two ints in and a byte array out.
			/// </summary>
			[Register ("readBytesMDB", "(II)[B", "GetReadBytesMDB_IIHandler")]
			public virtual unsafe byte[] ReadBytesMDB (int p0, int p1)
			{
				const string __id = "readBytesMDB.(II)[B";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
			// InvokeVirtualObjectMethod returns a reference to the Java array. That reference is a
			// local ref this method must hand off or release.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets GetArray take over and release the returned reference
				// while copying its bytes into a managed array. The cast is needed because
				// GetArray returns a plain Array.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			}

			static Delegate GetReadFieldMDB_IHandler ()
			{
				if (cb_readFieldMDB_I == null)
					cb_readFieldMDB_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, Int32, IntPtr>) n_ReadFieldMDB_I);
				return cb_readFieldMDB_I;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static IntPtr n_ReadFieldMDB_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The string from the override becomes a new Java string, and its handle is
				// returned to the Java caller.
				return JNIEnv.NewString (__this.ReadFieldMDB (p0));
			}

			/// <summary>
			/// The signature (I)Ljava/lang/String; means one int in and a String out.
			/// </summary>
			[Register ("readFieldMDB", "(I)Ljava/lang/String;", "GetReadFieldMDB_IHandler")]
			public virtual unsafe string ReadFieldMDB (int p0)
			{
				const string __id = "readFieldMDB.(I)Ljava/lang/String;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetString takes over the result's local reference through TransferLocalRef, so
				// no separate DeleteLocalRef is needed here.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate GetReadIntegerMDB_IHandler ()
			{
				if (cb_readIntegerMDB_I == null)
					cb_readIntegerMDB_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, Int32, Int32>) n_ReadIntegerMDB_I);
				return cb_readIntegerMDB_I;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static int n_ReadIntegerMDB_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// An int result is a JNI primitive, so it passes straight back to Java with no
				// conversion or reference handling.
				return __this.ReadIntegerMDB (p0);
			}

			[Register ("readIntegerMDB", "(I)I", "GetReadIntegerMDB_IHandler")]
			public virtual unsafe int ReadIntegerMDB (int p0)
			{
				const string __id = "readIntegerMDB.(I)I";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
			// The Java int comes back directly, and there is no reference to release.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			}

			/// <summary>
			/// The Func here has IntPtr for both the string argument and the string result, since
			/// both cross as jstring handles.
			/// </summary>
			static Delegate GetReadLineSystem_Ljava_lang_String_Handler ()
			{
				if (cb_readLineSystem_Ljava_lang_String_ == null)
					cb_readLineSystem_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ReadLineSystem_Ljava_lang_String_);
				return cb_readLineSystem_Ljava_lang_String_;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static IntPtr n_ReadLineSystem_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// This converts in both directions: the Java argument becomes a .NET string, and
				// the returned .NET string becomes a new Java string for the caller.
				return JNIEnv.NewString (__this.ReadLineSystem (p0));
			}

			[Register ("readLineSystem", "(Ljava/lang/String;)Ljava/lang/String;", "GetReadLineSystem_Ljava_lang_String_Handler")]
			public virtual unsafe string? ReadLineSystem (string? p0)
			{
				const string __id = "readLineSystem.(Ljava/lang/String;)Ljava/lang/String;";
				// Only the argument reference is deleted in the finally block. The result's
				// reference is consumed by GetString on the line that returns it.
				var native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static Delegate GetReadStringMDB_IIHandler ()
			{
				if (cb_readStringMDB_II == null)
					cb_readStringMDB_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, Int32, Int32, IntPtr>) n_ReadStringMDB_II);
				return cb_readStringMDB_II;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static IntPtr n_ReadStringMDB_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The override's string result becomes a new Java string handle that is returned
				// to Java.
				return JNIEnv.NewString (__this.ReadStringMDB (p0, p1));
			}

			/// <summary>
			/// The signature (II)Ljava/lang/String; means two ints in and a String out.
			/// </summary>
			[Register ("readStringMDB", "(II)Ljava/lang/String;", "GetReadStringMDB_IIHandler")]
			public virtual unsafe string ReadStringMDB (int p0, int p1)
			{
				const string __id = "readStringMDB.(II)Ljava/lang/String;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef makes GetString responsible for the returned reference. It
				// needs no finally block because no argument references were created.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate GetReboot_ZLjava_lang_String_ZHandler ()
			{
				// JNI booleans appear as bool in the delegate type. The string sits between them
				// as an IntPtr handle, matching the Java parameter order.
				if (cb_reboot_ZLjava_lang_String_Z == null)
					cb_reboot_ZLjava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, IntPtr, bool>) n_Reboot_ZLjava_lang_String_Z);
				return cb_reboot_ZLjava_lang_String_Z;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static void n_Reboot_ZLjava_lang_String_Z (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, bool p2)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Only the middle argument needs conversion. The two booleans arrive as ordinary
				// values.
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.Reboot (p0, p1, p2);
			}

			/// <summary>
			/// Decoding (ZLjava/lang/String;Z)V gives boolean, String, boolean, then void, which is
			/// the order used for the three __args slots below.
			/// </summary>
			[Register ("reboot", "(ZLjava/lang/String;Z)V", "GetReboot_ZLjava_lang_String_ZHandler")]
			public virtual unsafe void Reboot (bool p0, string? p1, bool p2)
			{
				const string __id = "reboot.(ZLjava/lang/String;Z)V";
				// The Java string is created before the try, so the finally block always has a
				// handle to delete, even if the call throws.
				var native_p1 = JNIEnv.NewString (p1);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (native_p1);
					__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			static Delegate GetRemoveUser_IHandler ()
			{
				if (cb_removeUser_I == null)
					cb_removeUser_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, Int32>) n_RemoveUser_I);
				return cb_removeUser_I;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static void n_RemoveUser_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// The peer lookup is followed by forwarding the single int to the virtual
				// RemoveUser.
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.RemoveUser (p0);
			}

			[Register ("removeUser", "(I)V", "GetRemoveUser_IHandler")]
			public virtual unsafe void RemoveUser (int p0)
			{
				// (I)V again: one int argument and no result.
				const string __id = "removeUser.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			static Delegate GetRunCommand_arrayLjava_lang_String_Handler ()
			{
				// The delegate's third IntPtr is the Java String[] handle. It is converted to a
				// managed array in the n_ method.
				if (cb_runCommand_arrayLjava_lang_String_ == null)
					cb_runCommand_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RunCommand_arrayLjava_lang_String_);
				return cb_runCommand_arrayLjava_lang_String_;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static void n_RunCommand_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetArray copies the Java String[] into a new managed string[] without taking
				// ownership of the handle.
				string[] p0 = (string[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
				__this.RunCommand (p0);
				// After the override runs, its element changes are copied back into the Java
				// array, so the Java caller sees any edits. The copy-back is skipped when the
				// incoming array was null.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
			}

		[Register ("runCommand", "([Ljava/lang/String;)V", "GetRunCommand_arrayLjava_lang_String_Handler")]
		public virtual unsafe void RunCommand (string[]? p0)
		{
			const string __id = "runCommand.([Ljava/lang/String;)V";
			// NewArray builds a Java String[] from p0 as a local reference, and that handle is the
			// only argument passed.
			var native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Any element changes made on the Java side are copied back into p0 before the
				// reference is deleted. Both steps are skipped when p0 is null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// KeepAlive keeps p0 reachable until after the Java call and the copy-back have
				// finished.
				GC.KeepAlive (p0);
			}
		}

			static Delegate GetSetAlwaysAllowUsbDebugging_ZHandler ()
			{
				if (cb_setAlwaysAllowUsbDebugging_Z == null)
					cb_setAlwaysAllowUsbDebugging_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAlwaysAllowUsbDebugging_Z);
				return cb_setAlwaysAllowUsbDebugging_Z;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static void n_SetAlwaysAllowUsbDebugging_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				// The boolean is forwarded to the virtual SetAlwaysAllowUsbDebugging without
				// conversion.
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SetAlwaysAllowUsbDebugging (p0);
			}

			[Register ("setAlwaysAllowUsbDebugging", "(Z)V", "GetSetAlwaysAllowUsbDebugging_ZHandler")]
			public virtual unsafe void SetAlwaysAllowUsbDebugging (bool p0)
			{
				// (Z)V means one boolean argument and a void result.
				const string __id = "setAlwaysAllowUsbDebugging.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			static Delegate GetSetBoolean_Ljava_lang_String_ZILjava_lang_String_Handler ()
			{
				// The delegate mirrors the Java order String, boolean, int, String. The two
				// strings arrive as IntPtr handles.
				if (cb_setBoolean_Ljava_lang_String_ZILjava_lang_String_ == null)
					cb_setBoolean_Ljava_lang_String_ZILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool, Int32, IntPtr>) n_SetBoolean_Ljava_lang_String_ZILjava_lang_String_);
				return cb_setBoolean_Ljava_lang_String_ZILjava_lang_String_;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static void n_SetBoolean_Ljava_lang_String_ZILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2, IntPtr native_p3)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
				// Both strings are converted without taking ownership. The boolean and int pass
				// through unchanged.
				__this.SetBoolean (p0, p1, p2, p3);
			}

			[Register ("setBoolean", "(Ljava/lang/String;ZILjava/lang/String;)V", "GetSetBoolean_Ljava_lang_String_ZILjava_lang_String_Handler")]
			public virtual unsafe void SetBoolean (string? p0, bool p1, int p2, string? p3)
			{
				// Decoding (Ljava/lang/String;ZILjava/lang/String;)V gives String, boolean, int,
				// String, returning void. __args follows that order: native_p0, p1, p2, native_p3.
				const string __id = "setBoolean.(Ljava/lang/String;ZILjava/lang/String;)V";
				var native_p0 = JNIEnv.NewString (p0);
				var native_p3 = JNIEnv.NewString (p3);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
					__args [3] = new JniArgumentValue (native_p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Both string references are deleted after the call. The primitive arguments
					// held no references.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p3);
				}
			}

			static Delegate GetSetBrightnessExtendLED_IIIHandler ()
			{
				if (cb_setBrightnessExtendLED_III == null)
					cb_setBrightnessExtendLED_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, Int32, Int32, Int32>) n_SetBrightnessExtendLED_III);
				return cb_setBrightnessExtendLED_III;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static void n_SetBrightnessExtendLED_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The three ints are forwarded in their original order to the virtual
				// SetBrightnessExtendLED.
				__this.SetBrightnessExtendLED (p0, p1, p2);
			}

			[Register ("setBrightnessExtendLED", "(III)V", "GetSetBrightnessExtendLED_IIIHandler")]
			public virtual unsafe void SetBrightnessExtendLED (int p0, int p1, int p2)
			{
				// (III)V: three int arguments, no result.
				const string __id = "setBrightnessExtendLED.(III)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			static Delegate GetSetBrightnessLED_IIHandler ()
			{
				if (cb_setBrightnessLED_II == null)
					cb_setBrightnessLED_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, Int32, Int32>) n_SetBrightnessLED_II);
				return cb_setBrightnessLED_II;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static void n_SetBrightnessLED_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The two ints are forwarded to SetBrightnessLED in the order Java supplied them.
				__this.SetBrightnessLED (p0, p1);
			}

			[Register ("setBrightnessLED", "(II)V", "GetSetBrightnessLED_IIHandler")]
			public virtual unsafe void SetBrightnessLED (int p0, int p1)
			{
				// (II)V: two int arguments, no result.
				const string __id = "setBrightnessLED.(II)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			static Delegate GetSetColorLED_IIHandler ()
			{
				if (cb_setColorLED_II == null)
					cb_setColorLED_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, Int32, Int32>) n_SetColorLED_II);
				return cb_setColorLED_II;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static void n_SetColorLED_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The two ints are forwarded to SetColorLED in the order Java supplied them.
				__this.SetColorLED (p0, p1);
			}

			[Register ("setColorLED", "(II)V", "GetSetColorLED_IIHandler")]
			public virtual unsafe void SetColorLED (int p0, int p1)
			{
				// (II)V: two int arguments, no result.
				const string __id = "setColorLED.(II)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

			static Delegate GetSetCpuScalingMinFreq_IHandler ()
			{
				// The Func ends in bool, so the handler's result is returned to Java as a
				// jboolean.
				if (cb_setCpuScalingMinFreq_I == null)
					cb_setCpuScalingMinFreq_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, Int32, bool>) n_SetCpuScalingMinFreq_I);
				return cb_setCpuScalingMinFreq_I;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static bool n_SetCpuScalingMinFreq_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The override's bool result goes straight back to the Java caller.
				return __this.SetCpuScalingMinFreq (p0);
			}

			[Register ("setCpuScalingMinFreq", "(I)Z", "GetSetCpuScalingMinFreq_IHandler")]
			public virtual unsafe bool SetCpuScalingMinFreq (int p0)
			{
				// The signature (I)Z means one int in and a boolean out, read through
				// InvokeVirtualBooleanMethod.
				const string __id = "setCpuScalingMinFreq.(I)Z";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			}

			static Delegate GetSetCustomBootScreenLogoBmp_arrayBIHandler ()
			{
				// The delegate receives the byte[] as an IntPtr handle plus an int, and returns
				// bool.
				if (cb_setCustomBootScreenLogoBmp_arrayBI == null)
					cb_setCustomBootScreenLogoBmp_arrayBI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, Int32, bool>) n_SetCustomBootScreenLogoBmp_arrayBI);
				return cb_setCustomBootScreenLogoBmp_arrayBI;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static bool n_SetCustomBootScreenLogoBmp_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java byte[] is copied into a managed array, leaving the handle owned by the
				// caller.
				byte[] p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
				bool __ret = __this.SetCustomBootScreenLogoBmp (p0, p1);
				// Writes any changes the override made to the bytes back into the Java array
				// before returning. This step is skipped for a null array.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}

			[Register ("setCustomBootScreenLogoBmp", "([BI)Z", "GetSetCustomBootScreenLogoBmp_arrayBIHandler")]
			public virtual unsafe bool SetCustomBootScreenLogoBmp (byte[]? p0, int p1)
			{
				const string __id = "setCustomBootScreenLogoBmp.([BI)Z";
				// NewArray copies p0 into a Java byte[] local reference that Java may read and
				// modify during the call.
				var native_p0 = JNIEnv.NewArray (p0);
				bool __rm;
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
				// The result is stored inside the try, so the finally block's copy-back and
				// reference release finish before the value is returned.
				__rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				} finally {
					// Changes made on the Java side are copied into p0 and the reference is freed.
					// With a null p0 both steps are skipped.
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
				bool __ret = __rm;
				// KeepAlive holds p0 until the call and its copy-back are complete.
				GC.KeepAlive (p0);
				return __ret;
			}

			static Delegate GetSetCustomBootScreenLogoBmpRange_arrayBIIHandler ()
			{
				if (cb_setCustomBootScreenLogoBmpRange_arrayBII == null)
					cb_setCustomBootScreenLogoBmpRange_arrayBII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, Int32, Int32, bool>) n_SetCustomBootScreenLogoBmpRange_arrayBII);
				return cb_setCustomBootScreenLogoBmpRange_arrayBII;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static bool n_SetCustomBootScreenLogoBmpRange_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Same in/out handling as the single-range variant. Only the byte array needs
				// conversion, and the two ints pass through.
				byte[] p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
				bool __ret = __this.SetCustomBootScreenLogoBmpRange (p0, p1, p2);
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}

			/// <summary>
			/// The signature ([BII)Z means a byte array and two ints in, and a boolean out.
			/// </summary>
			[Register ("setCustomBootScreenLogoBmpRange", "([BII)Z", "GetSetCustomBootScreenLogoBmpRange_arrayBIIHandler")]
			public virtual unsafe bool SetCustomBootScreenLogoBmpRange (byte[]? p0, int p1, int p2)
			{
				const string __id = "setCustomBootScreenLogoBmpRange.([BII)Z";
				var native_p0 = JNIEnv.NewArray (p0);
				bool __rm;
				try {
					// The three slots follow the signature order: the array handle, then the two
					// ints.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (p2);
				__rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				} finally {
					// Java-side changes are copied back into p0 and the reference is released,
					// unless p0 is null.
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
				bool __ret = __rm;
				// KeepAlive keeps the managed array alive until after the copy-back.
				GC.KeepAlive (p0);
				return __ret;
			}

			static Delegate GetSetEnabledWakeupSource_IZHandler ()
			{
				// The Action matches the Java parameters int then boolean, with no return value.
				if (cb_setEnabledWakeupSource_IZ == null)
					cb_setEnabledWakeupSource_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, Int32, bool>) n_SetEnabledWakeupSource_IZ);
				return cb_setEnabledWakeupSource_IZ;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			static void n_SetEnabledWakeupSource_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
			{
				global::Device.Common.HiddenServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The int and bool are forwarded to the virtual SetEnabledWakeupSource, with the
				// handle left owned by the Java caller.
				__this.SetEnabledWakeupSource (p0, p1);
			}
		}
	}
}
