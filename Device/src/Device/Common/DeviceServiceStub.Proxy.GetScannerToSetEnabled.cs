/*
 * Exposes device-service operations as virtual C# methods on the nested Proxy. Each method
 * forwards to the Java method of the same name through JNI. Each public method puts its JNI
 * arguments in a stack buffer, turns strings and arrays into Java local references, and invokes
 * the Java method by a name-and-signature id through _members. It then releases the references it
 * created. Every method except GetScannerName also has a static handler getter and an n_ callback
 * here: the getter builds and caches a delegate in a cb_ field, and the callback runs when Java
 * calls in. The callback finds the managed Proxy, converts the arguments back to .NET types and
 * calls the virtual method, so a managed override can answer Java callers.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Device.Common
{
	public abstract partial class DeviceServiceStub
	{
		public partial class Proxy
		{
			/// <summary>
			/// Register binds this method to the Java getScannerName with JNI signature
			/// (I)Ljava/lang/String;, meaning one int in and a String out. The third value names
			/// the handler getter used when an override is registered.
			/// </summary>
			[Register ("getScannerName", "(I)Ljava/lang/String;", "GetGetScannerName_IHandler")]
			public virtual unsafe string GetScannerName (int p0)
			{
				// The id is the Java name and JNI signature joined by a dot. _members resolves the
				// Java method from it, so it must match the Java declaration exactly or the lookup
				// fails at call time.
				const string __id = "getScannerName.(I)Ljava/lang/String;";
				// The argument buffer lives on the stack and is sized to the parameter count, here
				// one, so a call allocates nothing on the heap. It is valid only for the length of
				// this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Virtual dispatch on this object's Java peer; the result is a reference to the
				// returned Java String.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned local reference to GetString, which converts
				// it and releases it, so no separate DeleteLocalRef is needed here.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169
			/// <summary>
			/// Creates the delegate for n_GetStreamMaxVolume_I on first request and keeps it in a
			/// static field. Later requests reuse it, and the static field keeps it from being
			/// collected while native code may still call through it.
			/// </summary>
			static Delegate GetGetStreamMaxVolume_IHandler ()
			{
				if (cb_getStreamMaxVolume_I == null)
					cb_getStreamMaxVolume_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetStreamMaxVolume_I);
				return cb_getStreamMaxVolume_I;
			}

			/// <summary>
			/// Runs when Java calls getStreamMaxVolume. jnienv is the calling thread's JNI
			/// environment and native__this is the Java object; the int arrives unchanged.
			/// </summary>
			static int n_GetStreamMaxVolume_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// DoNotTransfer because the caller keeps ownership of native__this during the
				// call. The Proxy is then called virtually, so a subclass override runs.
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.GetStreamMaxVolume (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (I)I: one int in, one int out.
			/// </summary>
			[Register ("getStreamMaxVolume", "(I)I", "GetGetStreamMaxVolume_IHandler")]
			public virtual unsafe int GetStreamMaxVolume (int p0)
			{
				const string __id = "getStreamMaxVolume.(I)I";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Same lazy caching as the max-volume handler, for n_GetStreamVolume_I.
			/// </summary>
			static Delegate GetGetStreamVolume_IHandler ()
			{
				if (cb_getStreamVolume_I == null)
					cb_getStreamVolume_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetStreamVolume_I);
				return cb_getStreamVolume_I;
			}

			/// <summary>
			/// Java-to-managed entry for getStreamVolume; the int stream argument passes straight
			/// through.
			/// </summary>
			static int n_GetStreamVolume_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.GetStreamVolume (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (I)I: an int argument and an int result.
			/// </summary>
			[Register ("getStreamVolume", "(I)I", "GetGetStreamVolume_IHandler")]
			public virtual unsafe int GetStreamVolume (int p0)
			{
				const string __id = "getStreamVolume.(I)I";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// The delegate type lists the JNI environment, the Java this, and the String argument
			/// as a raw reference, returning a bool.
			/// </summary>
			static Delegate GetHasUserRestriction_Ljava_lang_String_Handler ()
			{
				if (cb_hasUserRestriction_Ljava_lang_String_ == null)
					cb_hasUserRestriction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HasUserRestriction_Ljava_lang_String_);
				return cb_hasUserRestriction_Ljava_lang_String_;
			}

			static bool n_HasUserRestriction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Converts the incoming Java String without taking ownership; the Java caller
				// still owns native_p0.
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				return __this.HasUserRestriction (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (Ljava/lang/String;)Z: one String in, a boolean out.
			/// </summary>
			[Register ("hasUserRestriction", "(Ljava/lang/String;)Z", "GetHasUserRestriction_Ljava_lang_String_Handler")]
			public virtual unsafe bool HasUserRestriction (string p0)
			{
				const string __id = "hasUserRestriction.(Ljava/lang/String;)Z";
				// NewString creates a local reference to a Java copy of p0. It must be deleted
				// afterwards because local references fill a per-thread table of limited size.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Returning from inside the try still runs the finally, so the string
					// reference is released only after the Java result has been read.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				} finally {
					// Runs even when the Java call throws, so a failed call does not leave the
					// reference behind.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the callback delegate for isApplicationHidden on first use.
			/// </summary>
			static Delegate GetIsApplicationHidden_Ljava_lang_String_Handler ()
			{
				if (cb_isApplicationHidden_Ljava_lang_String_ == null)
					cb_isApplicationHidden_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsApplicationHidden_Ljava_lang_String_);
				return cb_isApplicationHidden_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the Java String argument to a .NET string, then calls the virtual
			/// IsApplicationHidden.
			/// </summary>
			static bool n_IsApplicationHidden_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				return __this.IsApplicationHidden (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (Ljava/lang/String;)Z: same string-in, boolean-out shape as
			/// hasUserRestriction.
			/// </summary>
			[Register ("isApplicationHidden", "(Ljava/lang/String;)Z", "GetIsApplicationHidden_Ljava_lang_String_Handler")]
			public virtual unsafe bool IsApplicationHidden (string p0)
			{
				const string __id = "isApplicationHidden.(Ljava/lang/String;)Z";
				// Local reference for the string; it is freed in the finally below.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for isStreamAffectedByRingerMode; an int argument and a bool
			/// result.
			/// </summary>
			static Delegate GetIsStreamAffectedByRingerMode_IHandler ()
			{
				if (cb_isStreamAffectedByRingerMode_I == null)
					cb_isStreamAffectedByRingerMode_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_IsStreamAffectedByRingerMode_I);
				return cb_isStreamAffectedByRingerMode_I;
			}

			/// <summary>
			/// Java-to-managed entry; only the Java this needs resolving because the int needs no
			/// conversion.
			/// </summary>
			static bool n_IsStreamAffectedByRingerMode_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsStreamAffectedByRingerMode (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (I)Z: an int in, a boolean out.
			/// </summary>
			[Register ("isStreamAffectedByRingerMode", "(I)Z", "GetIsStreamAffectedByRingerMode_IHandler")]
			public virtual unsafe bool IsStreamAffectedByRingerMode (int p0)
			{
				const string __id = "isStreamAffectedByRingerMode.(I)Z";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The Boolean invoke variant matches the Z return code.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for isStreamMute on first request.
			/// </summary>
			static Delegate GetIsStreamMute_IHandler ()
			{
				if (cb_isStreamMute_I == null)
					cb_isStreamMute_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_IsStreamMute_I);
				return cb_isStreamMute_I;
			}

			/// <summary>
			/// Resolves the managed Proxy for the Java object and calls IsStreamMute with the
			/// unchanged int.
			/// </summary>
			static bool n_IsStreamMute_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsStreamMute (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (I)Z.
			/// </summary>
			[Register ("isStreamMute", "(I)Z", "GetIsStreamMute_IHandler")]
			public virtual unsafe bool IsStreamMute (int p0)
			{
				const string __id = "isStreamMute.(I)Z";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for isUninstallBlocked, which takes a String and returns a bool.
			/// </summary>
			static Delegate GetIsUninstallBlocked_Ljava_lang_String_Handler ()
			{
				if (cb_isUninstallBlocked_Ljava_lang_String_ == null)
					cb_isUninstallBlocked_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsUninstallBlocked_Ljava_lang_String_);
				return cb_isUninstallBlocked_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed entry; the String argument is converted without taking ownership.
			/// </summary>
			static bool n_IsUninstallBlocked_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				return __this.IsUninstallBlocked (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (Ljava/lang/String;)Z.
			/// </summary>
			[Register ("isUninstallBlocked", "(Ljava/lang/String;)Z", "GetIsUninstallBlocked_Ljava_lang_String_Handler")]
			public virtual unsafe bool IsUninstallBlocked (string p0)
			{
				const string __id = "isUninstallBlocked.(Ljava/lang/String;)Z";
				// The Java string reference is created before the try, so the finally only deletes
				// a reference that exists.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Uses an Action delegate because lockNow returns void (V).
			/// </summary>
			static Delegate GetLockNow_ZHandler ()
			{
				if (cb_lockNow_Z == null)
					cb_lockNow_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_LockNow_Z);
				return cb_lockNow_Z;
			}

			/// <summary>
			/// Calls the virtual LockNow with the boolean flag; nothing is returned to Java.
			/// </summary>
			static void n_LockNow_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.LockNow (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (Z)V: one boolean, no result.
			/// </summary>
			[Register ("lockNow", "(Z)V", "GetLockNow_ZHandler")]
			public virtual unsafe void LockNow (bool p0)
			{
				const string __id = "lockNow.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The Void invoke variant matches the V return code; nothing is read back.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// The delegate carries the three reboot arguments: bool, String reference, bool.
			/// </summary>
			static Delegate GetReboot_ZLjava_lang_String_ZHandler ()
			{
				if (cb_reboot_ZLjava_lang_String_Z == null)
					cb_reboot_ZLjava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, IntPtr, bool>) n_Reboot_ZLjava_lang_String_Z);
				return cb_reboot_ZLjava_lang_String_Z;
			}

			/// <summary>
			/// The parameter order p0, native_p1, p2 follows (ZLjava/lang/String;Z); only the
			/// middle String needs conversion.
			/// </summary>
			static void n_Reboot_ZLjava_lang_String_Z (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, bool p2)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.Reboot (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (ZLjava/lang/String;Z)V: bool, String, bool, no result.
			/// </summary>
			[Register ("reboot", "(ZLjava/lang/String;Z)V", "GetReboot_ZLjava_lang_String_ZHandler")]
			public virtual unsafe void Reboot (bool p0, string p1, bool p2)
			{
				const string __id = "reboot.(ZLjava/lang/String;Z)V";
				// Only the String needs a local reference; the two booleans are passed by value.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					// Three slots, filled in signature order. JNI binds arguments by position
					// only, so swapping slots would send values to the wrong Java parameters.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (native_p1);
					__args [2] = new JniArgumentValue (p2);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for saveWifiConfig, whose single argument is a Java object
			/// reference.
			/// </summary>
			static Delegate GetSaveWifiConfig_Landroid_net_wifi_WifiConfiguration_Handler ()
			{
				if (cb_saveWifiConfig_Landroid_net_wifi_WifiConfiguration_ == null)
					cb_saveWifiConfig_Landroid_net_wifi_WifiConfiguration_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SaveWifiConfig_Landroid_net_wifi_WifiConfiguration_);
				return cb_saveWifiConfig_Landroid_net_wifi_WifiConfiguration_;
			}

			static void n_SaveWifiConfig_Landroid_net_wifi_WifiConfiguration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the Java WifiConfiguration as its C# binding type without taking ownership
				// of the reference.
				var p0 = global::Java.Lang.Object.GetObject<global::Android.Net.Wifi.WifiConfiguration> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.SaveWifiConfig (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (Landroid/net/wifi/WifiConfiguration;)V: one object argument, no result.
			/// </summary>
			[Register ("saveWifiConfig", "(Landroid/net/wifi/WifiConfiguration;)V", "GetSaveWifiConfig_Landroid_net_wifi_WifiConfiguration_Handler")]
			public virtual unsafe void SaveWifiConfig (global::Android.Net.Wifi.WifiConfiguration p0)
			{
				const string __id = "saveWifiConfig.(Landroid/net/wifi/WifiConfiguration;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null configuration is sent as IntPtr.Zero, which Java receives as null.
				// Otherwise the wrapper's existing Handle is passed; no new reference is created,
				// so nothing is deleted afterwards.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// Keeps p0 reachable until the Java call returns, so the wrapper cannot be
				// collected and its handle released while Java still uses it.
				global::System.GC.KeepAlive (p0);
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for set24GHzChannelList, whose argument is a Java int[]
			/// reference.
			/// </summary>
			static Delegate GetSet24GHzChannelList_arrayIHandler ()
			{
				if (cb_set24GHzChannelList_arrayI == null)
					cb_set24GHzChannelList_arrayI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Set24GHzChannelList_arrayI);
				return cb_set24GHzChannelList_arrayI;
			}

			/// <summary>
			/// The Java int[] arrives as a raw array reference and is converted to a managed int[]
			/// before dispatch.
			/// </summary>
			static void n_Set24GHzChannelList_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The cast is nullable because a Java null array gives no managed array.
				var p0 = (int[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
				__this.Set24GHzChannelList (p0);
				// Writes the managed elements back into the Java array, so element changes made by
				// the override reach the Java caller. For example, Java passes {1, 6, 11}, the
				// override sets element 2 to 13, and Java then sees {1, 6, 13}.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature ([I)V: one int array, no result.
			/// </summary>
			[Register ("set24GHzChannelList", "([I)V", "GetSet24GHzChannelList_arrayIHandler")]
			public virtual unsafe void Set24GHzChannelList (int[] p0)
			{
				const string __id = "set24GHzChannelList.([I)V";
				// NewArray creates a Java int[] local reference filled from p0.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// For a non-null array, the elements the Java side wrote are copied back into
					// p0, then the reference is deleted. For example, {1, 6, 11} passed in comes
					// back as {1, 6, 13} if Java replaced the last element.
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
						global::System.GC.KeepAlive (p0);
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for set5GHzChannelList; same int[] shape as the 2.4 GHz list.
			/// </summary>
			static Delegate GetSet5GHzChannelList_arrayIHandler ()
			{
				if (cb_set5GHzChannelList_arrayI == null)
					cb_set5GHzChannelList_arrayI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Set5GHzChannelList_arrayI);
				return cb_set5GHzChannelList_arrayI;
			}

			/// <summary>
			/// Converts the Java int[], calls the override, then copies its element changes back
			/// into the Java array.
			/// </summary>
			static void n_Set5GHzChannelList_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = (int[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
				__this.Set5GHzChannelList (p0);
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature ([I)V.
			/// </summary>
			[Register ("set5GHzChannelList", "([I)V", "GetSet5GHzChannelList_arrayIHandler")]
			public virtual unsafe void Set5GHzChannelList (int[] p0)
			{
				const string __id = "set5GHzChannelList.([I)V";
				// Java int[] built from p0; in the finally it is copied back and freed only when
				// p0 is non-null.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
						global::System.GC.KeepAlive (p0);
					}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for setApplicationEnabledSetting: a String reference and an int,
			/// no result.
			/// </summary>
			static Delegate GetSetApplicationEnabledSetting_Ljava_lang_String_IHandler ()
			{
				if (cb_setApplicationEnabledSetting_Ljava_lang_String_I == null)
					cb_setApplicationEnabledSetting_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetApplicationEnabledSetting_Ljava_lang_String_I);
				return cb_setApplicationEnabledSetting_Ljava_lang_String_I;
			}

			/// <summary>
			/// The arguments arrive in signature order (Ljava/lang/String;I); only the String is
			/// converted.
			/// </summary>
			static void n_SetApplicationEnabledSetting_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SetApplicationEnabledSetting (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (Ljava/lang/String;I)V.
			/// </summary>
			[Register ("setApplicationEnabledSetting", "(Ljava/lang/String;I)V", "GetSetApplicationEnabledSetting_Ljava_lang_String_IHandler")]
			public virtual unsafe void SetApplicationEnabledSetting (string p0, int p1)
			{
				const string __id = "setApplicationEnabledSetting.(Ljava/lang/String;I)V";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Two slots: the string reference first, then the int, matching the signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// The delegate takes a String reference and a bool and returns a bool.
			/// </summary>
			static Delegate GetSetApplicationHidden_Ljava_lang_String_ZHandler ()
			{
				if (cb_setApplicationHidden_Ljava_lang_String_Z == null)
					cb_setApplicationHidden_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool>) n_SetApplicationHidden_Ljava_lang_String_Z);
				return cb_setApplicationHidden_Ljava_lang_String_Z;
			}

			/// <summary>
			/// Converts the String and returns the override's boolean result to Java.
			/// </summary>
			static bool n_SetApplicationHidden_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				return __this.SetApplicationHidden (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (Ljava/lang/String;Z)Z: unlike the other setters here, it returns a
			/// boolean.
			/// </summary>
			[Register ("setApplicationHidden", "(Ljava/lang/String;Z)Z", "GetSetApplicationHidden_Ljava_lang_String_ZHandler")]
			public virtual unsafe bool SetApplicationHidden (string p0, bool p1)
			{
				const string __id = "setApplicationHidden.(Ljava/lang/String;Z)Z";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					// The result is read inside the try; the finally then frees the string
					// reference.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for setCountryCode: a String reference and a bool, no result.
			/// </summary>
			static Delegate GetSetCountryCode_Ljava_lang_String_ZHandler ()
			{
				if (cb_setCountryCode_Ljava_lang_String_Z == null)
					cb_setCountryCode_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_SetCountryCode_Ljava_lang_String_Z);
				return cb_setCountryCode_Ljava_lang_String_Z;
			}

			/// <summary>
			/// Converts the String argument; the boolean passes through unchanged.
			/// </summary>
			static void n_SetCountryCode_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SetCountryCode (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (Ljava/lang/String;Z)V.
			/// </summary>
			[Register ("setCountryCode", "(Ljava/lang/String;Z)V", "GetSetCountryCode_Ljava_lang_String_ZHandler")]
			public virtual unsafe void SetCountryCode (string p0, bool p1)
			{
				const string __id = "setCountryCode.(Ljava/lang/String;Z)V";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for setCustomerMfgData, which takes a Java byte[] and returns a
			/// bool.
			/// </summary>
			static Delegate GetSetCustomerMfgData_arrayBHandler ()
			{
				if (cb_setCustomerMfgData_arrayB == null)
					cb_setCustomerMfgData_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetCustomerMfgData_arrayB);
				return cb_setCustomerMfgData_arrayB;
			}

			static bool n_SetCustomerMfgData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Converts the Java byte[] into a managed byte[]; a Java null array gives null.
				var p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
				// The result is saved first so the copy-back below can run before it is returned.
				bool __ret = __this.SetCustomerMfgData (p0);
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature ([B)Z: one byte array in, a boolean out.
			/// </summary>
			[Register ("setCustomerMfgData", "([B)Z", "GetSetCustomerMfgData_arrayBHandler")]
			public virtual unsafe bool SetCustomerMfgData (byte[] p0)
			{
				const string __id = "setCustomerMfgData.([B)Z";
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				// Declared outside the try so the value is still available after the finally and
				// the KeepAlive.
				bool __ret;
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					__ret = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				} finally {
					// Only a non-null array is copied back and its reference deleted; bytes the
					// Java side changed appear in p0.
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
				// Keeps p0 reachable through the Java call and the copy-back that follows.
				global::System.GC.KeepAlive (p0);
				return __ret;
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for setCustomerMfgStringData, which takes a String and returns a
			/// bool.
			/// </summary>
			static Delegate GetSetCustomerMfgStringData_Ljava_lang_String_Handler ()
			{
				if (cb_setCustomerMfgStringData_Ljava_lang_String_ == null)
					cb_setCustomerMfgStringData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetCustomerMfgStringData_Ljava_lang_String_);
				return cb_setCustomerMfgStringData_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the String without taking ownership and returns the override's result.
			/// </summary>
			static bool n_SetCustomerMfgStringData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				return __this.SetCustomerMfgStringData (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (Ljava/lang/String;)Z.
			/// </summary>
			[Register ("setCustomerMfgStringData", "(Ljava/lang/String;)Z", "GetSetCustomerMfgStringData_Ljava_lang_String_Handler")]
			public virtual unsafe bool SetCustomerMfgStringData (string p0)
			{
				const string __id = "setCustomerMfgStringData.(Ljava/lang/String;)Z";
				// The string reference is freed in the finally even if the Java call throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for setDataEnabled; one boolean, void result.
			/// </summary>
			static Delegate GetSetDataEnabled_ZHandler ()
			{
				if (cb_setDataEnabled_Z == null)
					cb_setDataEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDataEnabled_Z);
				return cb_setDataEnabled_Z;
			}

			/// <summary>
			/// Calls the virtual SetDataEnabled with the unchanged flag.
			/// </summary>
			static void n_SetDataEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetDataEnabled (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (Z)V.
			/// </summary>
			[Register ("setDataEnabled", "(Z)V", "GetSetDataEnabled_ZHandler")]
			public virtual unsafe void SetDataEnabled (bool p0)
			{
				const string __id = "setDataEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for setEnabledOtherSounds, which takes two ints.
			/// </summary>
			static Delegate GetSetEnabledOtherSounds_IIHandler ()
			{
				if (cb_setEnabledOtherSounds_II == null)
					cb_setEnabledOtherSounds_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetEnabledOtherSounds_II);
				return cb_setEnabledOtherSounds_II;
			}

			/// <summary>
			/// Both ints pass through unchanged to the virtual method.
			/// </summary>
			static void n_SetEnabledOtherSounds_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				global::Device.Common.DeviceServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.DeviceServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetEnabledOtherSounds (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (II)V: two ints, no result.
			/// </summary>
			[Register ("setEnabledOtherSounds", "(II)V", "GetSetEnabledOtherSounds_IIHandler")]
			public virtual unsafe void SetEnabledOtherSounds (int p0, int p1)
			{
				const string __id = "setEnabledOtherSounds.(II)V";
				// Two slots, p0 then p1, in signature order; no references are created, so no
				// cleanup is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
	}
}
