/*
 * Lets managed code call the Java scanner-service proxy through JNI, and lets Java call back into
 * managed overrides of the same methods. Each Java method has three pieces. A managed virtual
 * method packs its arguments into JNI values and invokes the Java method by a "name.signature" key
 * on the shared _members table. A static n_ callback looks up the managed peer from the Java
 * this-handle and forwards the call to that virtual method. A static getter lazily builds and
 * caches the delegate the runtime binds to the Java native method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common {
	public abstract partial class ScannerServiceStub : global::Android.OS.Binder, global::Device.Common.IScannerService
	{
		public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IScannerService
		{
#pragma warning disable 0169
			/// <summary>
			/// Creates the delegate only on first request and reuses the cached one afterwards, so
			/// repeated lookups wrap n_ADecodeSymSetSymId_IC just once.
			/// </summary>
			static Delegate GetADecodeSymSetSymId_ICHandler ()
			{
				if (cb_aDecodeSymSetSymId_IC == null)
					cb_aDecodeSymSetSymId_IC = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIC_V) n_ADecodeSymSetSymId_IC);
				return cb_aDecodeSymSetSymId_IC;
			}

			/// <summary>
			/// Entry point for Java calling into a managed override; the int and char arrive
			/// already as primitive values and need no conversion.
			/// </summary>
			static void n_ADecodeSymSetSymId_IC (IntPtr jnienv, IntPtr native__this, int p0, char p1)
			{
				// DoNotTransfer leaves ownership of the incoming JNI reference with the caller, so
				// this lookup neither frees nor keeps it.
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSymSetSymId (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// The attribute binds the Java name and its JNI signature (int, char, returns void) to
			/// the named handler getter.
			/// </summary>
			[Register ("aDecodeSymSetSymId", "(IC)V", "GetADecodeSymSetSymId_ICHandler")]
			public virtual unsafe void ADecodeSymSetSymId (int p0, char p1)
			{
				// Two arguments fit in a stack buffer, so the call makes no heap allocation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// The key must match the attribute's name and signature exactly, or the Java
				// method lookup on _members fails.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("aDecodeSymSetSymId.(IC)V", this, __args);
			}

#pragma warning disable 0169
			static void n_ADecodeSymSetRedundancy_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ADecodeSymSetRedundancy (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature (II)V: two ints in, no result.
			/// </summary>
			[Register ("aDecodeSymSetRedundancy", "(II)V", "GetADecodeSymSetRedundancy_IIHandler")]
			public virtual unsafe void ADecodeSymSetRedundancy (int p0, int p1)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("aDecodeSymSetRedundancy.(II)V", this, __args);
			}

#pragma warning disable 0169
			static Delegate GetADecodeWriteBeepFile_arrayBHandler ()
			{
				if (cb_aDecodeWriteBeepFile_arrayB == null)
					cb_aDecodeWriteBeepFile_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ADecodeWriteBeepFile_arrayB);
				return cb_aDecodeWriteBeepFile_arrayB;
			}

			/// <summary>
			/// Java passes the byte array as a handle, so it is copied into a managed array before
			/// the override runs.
			/// </summary>
			static void n_ADecodeWriteBeepFile_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				byte[]? p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
				__this.ADecodeWriteBeepFile (p0!);
				// Copies any changes the override made back into the Java array, so the Java
				// caller sees them.
				if (p0 != null)
					global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature ([B)V: a Java byte array in, no result.
			/// </summary>
			[Register ("aDecodeWriteBeepFile", "([B)V", "GetADecodeWriteBeepFile_arrayBHandler")]
			public virtual unsafe void ADecodeWriteBeepFile (byte[] p0)
			{
				// Makes a Java-side copy of the managed bytes, because JNI cannot pass the managed
				// array directly.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("aDecodeWriteBeepFile.([B)V", this, __args);
				} finally {
					// The finally block runs even when the Java call throws, so the copy-back and
					// reference cleanup are not skipped.
					if (p0 != null) {
						// Pulls back anything the Java side wrote into the array, so the caller's
						// managed bytes match it afterwards.
						global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
						GC.KeepAlive (p0);
					}
				}
			}

#pragma warning disable 0169
			static Delegate GetARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler ()
			{
				if (cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == null)
					cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_);
				return cb_aRegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
			}

			/// <summary>
			/// Returns the override's boolean unchanged to Java.
			/// </summary>
			static bool n_ARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Resolves the callback handle to its managed peer before handing it to the
				// override.
				global::Device.Common.IDecodeStateCallback? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.IDecodeStateCallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.ARegisterDecodeStateCallback (p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature takes a device.common.IDecodeStateCallback object and returns a Java
			/// boolean (Z).
			/// </summary>
			[Register ("aRegisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z", "GetARegisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler")]
			public virtual unsafe bool ARegisterDecodeStateCallback (global::Device.Common.IDecodeStateCallback? p0)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is passed to Java as a zero handle, meaning Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("aRegisterDecodeStateCallback.(Ldevice/common/IDecodeStateCallback;)Z", this, __args);
				// Keeps the callback's managed peer, and so its handle, from being collected
				// before the Java call has finished.
				GC.KeepAlive (p0);
				return __rm;
			}

#pragma warning disable 0169
			static Delegate GetAUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler ()
			{
				if (cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ == null)
					cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_);
				return cb_aUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_;
			}

			static bool n_AUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Device.Common.IDecodeStateCallback? p0 = global::Java.Lang.Object.GetObject<global::Device.Common.IDecodeStateCallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.AUnregisterDecodeStateCallback (p0);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Mirrors the register method: same argument marshalling and the same boolean result,
			/// keyed to the unregister signature.
			/// </summary>
			[Register ("aUnregisterDecodeStateCallback", "(Ldevice/common/IDecodeStateCallback;)Z", "GetAUnregisterDecodeStateCallback_Ldevice_common_IDecodeStateCallback_Handler")]
			public virtual unsafe bool AUnregisterDecodeStateCallback (global::Device.Common.IDecodeStateCallback? p0)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("aUnregisterDecodeStateCallback.(Ldevice/common/IDecodeStateCallback;)Z", this, __args);
				GC.KeepAlive (p0);
				return __rm;
			}

#pragma warning disable 0169
			static Delegate GetAsBinderHandler ()
			{
				if (cb_asBinder == null)
					cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
				return cb_asBinder;
			}

			static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
			{
				global::Device.Common.ScannerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Device.Common.ScannerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Hands Java a new local reference to the returned binder, which the Java side
				// then owns.
				return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Signature takes no arguments and returns an android.os.IBinder.
			/// </summary>
			[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
			public virtual unsafe global::Android.OS.IBinder? AsBinder ()
			{
				const string __id = "asBinder.()Landroid/os/IBinder;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef gives the returned local reference to the wrapper object,
					// so it is not left for manual deletion.
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Every method key above is looked up against this Java class name, with Proxy as its
			/// managed peer type.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("device/common/IScannerService$Stub$Proxy", typeof (Proxy));
		}

	}
}
