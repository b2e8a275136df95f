/*
 * Forwards a set of IHiddenService calls from managed code to the Java object behind this Proxy
 * over JNI. Each method follows one pattern: it packs arguments into a stack-allocated
 * JniArgumentValue array, invokes the Java method by its name-plus-signature id through the
 * _members table, and converts the JNI result back to a managed value. Object arguments are kept
 * alive with GC.KeepAlive until the call returns. Java strings made for string arguments are
 * deleted as local references in finally blocks, so cleanup runs even when the Java call throws.
 * The calls are virtual, so a Java override of a method is the one reached.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable CS0612 // Type or member is obsolete
namespace Device.Common
{
	public abstract partial class HiddenServiceStub : global::Android.OS.Binder, global::Device.Common.IHiddenService
	{
		/// <summary>
		/// The IHiddenService members that the other Proxy pieces do not hold; their cb_* fields
		/// are declared in HiddenServiceStub.ProxyHeadAndProperties.cs.
		/// </summary>
		public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IHiddenService
		{
			[Register ("getPasswordHistoryLength", "(Landroid/content/ComponentName;I)I", "GetGetPasswordHistoryLength_Landroid_content_ComponentName_IHandler")]
			public virtual unsafe int GetPasswordHistoryLength (global::Android.Content.ComponentName? p0, int p1)
			{
				const string __id = "getPasswordHistoryLength.(Landroid/content/ComponentName;I)I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// A null ComponentName is sent to Java as a null reference (IntPtr.Zero) and
					// is not rejected on this side.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue (p1);
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
					// Keeps p0's managed peer reachable until the Java call has finished, so its
					// handle is not collected and released while Java still uses it.
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Uses the same argument layout and cleanup as GetPasswordHistoryLength. Only the Java
			/// method name in the id changes.
			/// </summary>
			[Register ("getPasswordMinimumLength", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumLength_Landroid_content_ComponentName_IHandler")]
			public virtual unsafe int GetPasswordMinimumLength (global::Android.Content.ComponentName? p0, int p1)
			{
				const string __id = "getPasswordMinimumLength.(Landroid/content/ComponentName;I)I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// The int p1 goes across as a plain value and needs no cleanup.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue (p1);
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Same pattern as the other password getters. The second argument is passed through
			/// unchanged as a Java int.
			/// </summary>
			[Register ("getPasswordMinimumLetters", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumLetters_Landroid_content_ComponentName_IHandler")]
			public virtual unsafe int GetPasswordMinimumLetters (global::Android.Content.ComponentName? p0, int p1)
			{
				const string __id = "getPasswordMinimumLetters.(Landroid/content/ComponentName;I)I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue (p1);
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Same pattern again. The ComponentName handle is taken only if p0 is non-null.
			/// </summary>
			[Register ("getPasswordMinimumLowerCase", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumLowerCase_Landroid_content_ComponentName_IHandler")]
			public virtual unsafe int GetPasswordMinimumLowerCase (global::Android.Content.ComponentName? p0, int p1)
			{
				const string __id = "getPasswordMinimumLowerCase.(Landroid/content/ComponentName;I)I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue (p1);
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// The int result of the Java method is returned directly, with no conversion.
			/// </summary>
			[Register ("getPasswordMinimumNonLetter", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumNonLetter_Landroid_content_ComponentName_IHandler")]
			public virtual unsafe int GetPasswordMinimumNonLetter (global::Android.Content.ComponentName? p0, int p1)
			{
				const string __id = "getPasswordMinimumNonLetter.(Landroid/content/ComponentName;I)I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue (p1);
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Same ComponentName-plus-int layout. Keeping the KeepAlive inside finally means it
			/// also runs when the Java call throws.
			/// </summary>
			[Register ("getPasswordMinimumNumeric", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumNumeric_Landroid_content_ComponentName_IHandler")]
			public virtual unsafe int GetPasswordMinimumNumeric (global::Android.Content.ComponentName? p0, int p1)
			{
				const string __id = "getPasswordMinimumNumeric.(Landroid/content/ComponentName;I)I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue (p1);
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Follows the same two-argument form as the neighbouring getters.
			/// </summary>
			[Register ("getPasswordMinimumSymbols", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumSymbols_Landroid_content_ComponentName_IHandler")]
			public virtual unsafe int GetPasswordMinimumSymbols (global::Android.Content.ComponentName? p0, int p1)
			{
				const string __id = "getPasswordMinimumSymbols.(Landroid/content/ComponentName;I)I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue (p1);
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// This is the last of the ComponentName-plus-int getters. Any new one should copy both
			/// the id and the Register signature together.
			/// </summary>
			[Register ("getPasswordMinimumUpperCase", "(Landroid/content/ComponentName;I)I", "GetGetPasswordMinimumUpperCase_Landroid_content_ComponentName_IHandler")]
			public virtual unsafe int GetPasswordMinimumUpperCase (global::Android.Content.ComponentName? p0, int p1)
			{
				const string __id = "getPasswordMinimumUpperCase.(Landroid/content/ComponentName;I)I";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue (p1);
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Takes only a primitive argument, so there is nothing to keep alive and no
			/// try/finally.
			/// </summary>
			[Register ("getProfiles", "(I)Ljava/util/List;", "GetGetProfiles_IHandler")]
			public virtual unsafe global::System.Collections.IList? GetProfiles (int p0)
			{
				const string __id = "getProfiles.(I)Ljava/util/List;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference over to the JavaList
				// wrapper. The caller gets a managed IList wrapper over the Java list.
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("getSecureSettings", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetSecureSettings_Ljava_lang_String_Handler")]
			public virtual unsafe string? GetSecureSettings (string? p0)
			{
				const string __id = "getSecureSettings.(Ljava/lang/String;)Ljava/lang/String;";
				// NewString creates a Java string as a local reference, which the finally block
				// must delete.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// GetString turns the Java result into a managed string. With TransferLocalRef
					// it also releases the returned local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			[Register ("getString", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler")]
			public virtual unsafe string? GetString (string? p0, string? p1, int p2, string? p3)
			{
				const string __id = "getString.(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)Ljava/lang/String;";
				// All three Java strings are created before the try. The int p2 needs no
				// conversion.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p3 = JNIEnv.NewString (p3);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (native_p1);
					// Argument order must follow the Java signature: string, string, int, string.
					__args [2] = new JniArgumentValue (p2);
					__args [3] = new JniArgumentValue (native_p3);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Each created string is released, whether the call returned or threw.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
					JNIEnv.DeleteLocalRef (native_p3);
				}
			}

			/// <summary>
			/// Takes two string arguments and returns a string, using the same create, call,
			/// release order as GetString.
			/// </summary>
			[Register ("getSystemProperty", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetSystemProperty_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe string? GetSystemProperty (string? p0, string? p1)
			{
				const string __id = "getSystemProperty.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (native_p1);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			/// <summary>
			/// The signature (ILjava/lang/String;)Z puts the int first and the string second. The
			/// Java boolean comes back as a bool.
			/// </summary>
			[Register ("havePassword", "(ILjava/lang/String;)Z", "GetHavePassword_ILjava_lang_String_Handler")]
			public virtual unsafe bool HavePassword (int p0, string? p1)
			{
				const string __id = "havePassword.(ILjava/lang/String;)Z";
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (native_p1);
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			/// <summary>
			/// Takes one int and returns a bool, so no references are created and none are
			/// released.
			/// </summary>
			[Register ("isEnabledWakeupSource", "(I)Z", "GetIsEnabledWakeupSource_IHandler")]
			public virtual unsafe bool IsEnabledWakeupSource (int p0)
			{
				const string __id = "isEnabledWakeupSource.(I)Z";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			}

			/// <summary>
			/// The Java Map result is wrapped by JavaDictionary, which takes over the returned
			/// local reference.
			/// </summary>
			[Register ("loadKeyValues", "(Ljava/lang/String;)Ljava/util/Map;", "GetLoadKeyValues_Ljava_lang_String_Handler")]
			public virtual unsafe global::System.Collections.IDictionary? LoadKeyValues (string? p0)
			{
				const string __id = "loadKeyValues.(Ljava/lang/String;)Ljava/util/Map;";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Android.Runtime.JavaDictionary.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Sends the flag to the Java lockNow method and returns nothing. With only a primitive
			/// argument there is no cleanup step.
			/// </summary>
			[Register ("lockNow", "(Z)V", "GetLockNow_ZHandler")]
			public virtual unsafe void LockNow (bool p0)
			{
				const string __id = "lockNow.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
	}
}
