/*
 * Binds the Java method writeStringMDB on the nested Proxy class to managed code, in both
 * directions. Managed callers use WriteStringMDB, which turns the string into a JNI local
 * reference, packs both arguments and makes a virtual Java call that returns an int. Java calls
 * back through n_WriteStringMDB_ILjava_lang_String_, which finds the managed peer, converts the
 * string and forwards to the same virtual method.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable CS0612 // Type or member is obsolete
namespace Device.Common
{
	public abstract partial class HiddenServiceStub : global::Android.OS.Binder, global::Device.Common.IHiddenService
	{
		public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IHiddenService
		{
			/// <summary>
			/// Members are looked up through this Java class name, so the JNI signature string
			/// passed at invocation must match a method on it.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("device/common/IHiddenService$Stub$Proxy", typeof (Proxy));

			// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='IHiddenService.Stub.Proxy']/method[@name='writeStringMDB' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
			[Register ("writeStringMDB", "(ILjava/lang/String;)I", "GetWriteStringMDB_ILjava_lang_String_Handler")]
			public virtual unsafe int WriteStringMDB (int p0, string? p1)
			{
				var native_p1 = JNIEnv.NewString (p1);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (native_p1);
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("writeStringMDB.(ILjava/lang/String;)I", this, __args);
					return __rm;
				} finally {
					// Freeing in finally releases the local reference even if the Java call
					// throws.
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			static int n_WriteStringMDB_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				// DoNotTransfer treats both handles as borrowed from the caller, so neither
				// reference is released here.
				var __this = global::Java.Lang.Object.GetObject<Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				return __this.WriteStringMDB (p0, p1);
			}
		}
	}
}
