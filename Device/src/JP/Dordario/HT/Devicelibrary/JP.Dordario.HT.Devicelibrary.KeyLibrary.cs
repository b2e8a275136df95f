/*
 * Exposes a Java key-configuration object to C# and lets C# subclasses override its methods. Each
 * public virtual method packs its int and optional ApplicationInfo arguments into a stack buffer,
 * invokes the Java method of the same name, and returns its int result unchanged. Each of these
 * methods has a Get...Handler method, named in its Register attribute, that lazily builds a
 * delegate to a static n_ method. When Java calls into a managed subclass, that n_ method finds
 * the managed peer for the Java this and calls the virtual method, so C# overrides also see calls
 * that start in Java. The nested CONSTANT classes hold key identifiers, key codes and result codes
 * as compile-time constants.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace JP.Dordario.HT.Devicelibrary {
	/// <summary>
	/// <para>Library of key associated with each application or function.</para>
	/// </summary>
	/// <java-name>
	/// jp/dordario/ht/devicelibrary/KeyLibrary
	/// </java-name>
	[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/KeyLibrary", DoNotGenerateAcw=true)]
	public partial class KeyLibrary : global::Java.Lang.Object {

		/// <summary>
		/// Resolves and caches JNI class, method and field IDs for the Java class named here. Every
		/// call in KeyLibrary goes through it, keyed by the "name.(signature)" strings declared in
		/// each method.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/KeyLibrary", typeof (KeyLibrary));
		/// <summary>
		/// JNI handle of the Java class, which the constructor uses to look up and invoke the Java
		/// &lt;init&gt; method.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Fixed to KeyLibrary's own Java class and C# type, whatever the runtime type of the
		/// instance is.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (KeyLibrary); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; the transfer value says
		/// whether this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected KeyLibrary (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Held in a static field so the delegate is built once and stays reachable for as long as
		/// native code may call it.
		/// </summary>
		static Delegate cb_clearFnLaunchApplication_I;
#pragma warning disable 0169
		static Delegate GetClearFnLaunchApplication_IHandler ()
		{
			if (cb_clearFnLaunchApplication_I == null)
				cb_clearFnLaunchApplication_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ClearFnLaunchApplication_I);
			return cb_clearFnLaunchApplication_I;
		}

		/// <summary>
		/// Entry point for calls from Java. It looks up the managed peer of the Java this with
		/// DoNotTransfer, because Java still owns that reference, then calls the virtual method so
		/// that a C# override runs. The int result goes back to Java unchanged.
		/// </summary>
		static int n_ClearFnLaunchApplication_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::JP.Dordario.HT.Devicelibrary.KeyLibrary __this = global::Java.Lang.Object.GetObject<global::JP.Dordario.HT.Devicelibrary.KeyLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ClearFnLaunchApplication (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for clearLaunchApplication, built once like the one above.
		/// </summary>
		static Delegate cb_clearLaunchApplication_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in ClearLaunchApplication's Register attribute; it returns the same
		/// delegate on every call after the first.
		/// </summary>
		static Delegate GetClearLaunchApplication_IHandler ()
		{
			if (cb_clearLaunchApplication_I == null)
				cb_clearLaunchApplication_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ClearLaunchApplication_I);
			return cb_clearLaunchApplication_I;
		}

		/// <summary>
		/// Maps the Java this to its managed peer and forwards the single int argument to the
		/// virtual ClearLaunchApplication.
		/// </summary>
		static int n_ClearLaunchApplication_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::JP.Dordario.HT.Devicelibrary.KeyLibrary __this = global::Java.Lang.Object.GetObject<global::JP.Dordario.HT.Devicelibrary.KeyLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ClearLaunchApplication (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getFnLaunchApplication, whose Java signature takes an int and an
		/// ApplicationInfo.
		/// </summary>
		static Delegate cb_getFnLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request with the marshal type for one int and one object
		/// reference, then reuses it.
		/// </summary>
		static Delegate GetGetFnLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_Handler ()
		{
			if (cb_getFnLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_ == null)
				cb_getFnLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_I) n_GetFnLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_);
			return cb_getFnLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_;
		}

		/// <summary>
		/// Wraps both Java references without taking ownership: the Java this becomes the
		/// KeyLibrary peer, and the second argument becomes an ApplicationInfo wrapper. The call is
		/// then forwarded so that an override sees the same object Java passed.
		/// </summary>
		static int n_GetFnLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::JP.Dordario.HT.Devicelibrary.KeyLibrary __this = global::Java.Lang.Object.GetObject<global::JP.Dordario.HT.Devicelibrary.KeyLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::JP.Dordario.HT.Devicelibrary.KeyLibrary.ApplicationInfo p1 = global::Java.Lang.Object.GetObject<global::JP.Dordario.HT.Devicelibrary.KeyLibrary.ApplicationInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.GetFnLaunchApplication (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getFnUserKeyCode.
		/// </summary>
		static Delegate cb_getFnUserKeyCode_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in GetFnUserKeyCode's Register attribute; the delegate is created at most
		/// once per process.
		/// </summary>
		static Delegate GetGetFnUserKeyCode_IHandler ()
		{
			if (cb_getFnUserKeyCode_I == null)
				cb_getFnUserKeyCode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetFnUserKeyCode_I);
			return cb_getFnUserKeyCode_I;
		}

		/// <summary>
		/// Forwards the int argument from Java to the virtual GetFnUserKeyCode on the managed peer.
		/// </summary>
		static int n_GetFnUserKeyCode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::JP.Dordario.HT.Devicelibrary.KeyLibrary __this = global::Java.Lang.Object.GetObject<global::JP.Dordario.HT.Devicelibrary.KeyLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetFnUserKeyCode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getLaunchApplication.
		/// </summary>
		static Delegate cb_getLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy creation as the other handlers, typed for an int plus an object reference.
		/// </summary>
		static Delegate GetGetLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_Handler ()
		{
			if (cb_getLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_ == null)
				cb_getLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_I) n_GetLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_);
			return cb_getLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_;
		}

		/// <summary>
		/// Forwards to the virtual GetLaunchApplication after wrapping the Java this and the
		/// ApplicationInfo argument, neither of which is owned by the wrapper.
		/// </summary>
		static int n_GetLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::JP.Dordario.HT.Devicelibrary.KeyLibrary __this = global::Java.Lang.Object.GetObject<global::JP.Dordario.HT.Devicelibrary.KeyLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::JP.Dordario.HT.Devicelibrary.KeyLibrary.ApplicationInfo p1 = global::Java.Lang.Object.GetObject<global::JP.Dordario.HT.Devicelibrary.KeyLibrary.ApplicationInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.GetLaunchApplication (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getUserKeyCode.
		/// </summary>
		static Delegate cb_getUserKeyCode_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in GetUserKeyCode's Register attribute.
		/// </summary>
		static Delegate GetGetUserKeyCode_IHandler ()
		{
			if (cb_getUserKeyCode_I == null)
				cb_getUserKeyCode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetUserKeyCode_I);
			return cb_getUserKeyCode_I;
		}

		/// <summary>
		/// Forwards the int argument to the virtual GetUserKeyCode on the managed peer.
		/// </summary>
		static int n_GetUserKeyCode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::JP.Dordario.HT.Devicelibrary.KeyLibrary __this = global::Java.Lang.Object.GetObject<global::JP.Dordario.HT.Devicelibrary.KeyLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetUserKeyCode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setDefaultKeyCode.
		/// </summary>
		static Delegate cb_setDefaultKeyCode_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in SetDefaultKeyCode's Register attribute; it is built on first request.
		/// </summary>
		static Delegate GetSetDefaultKeyCode_IHandler ()
		{
			if (cb_setDefaultKeyCode_I == null)
				cb_setDefaultKeyCode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetDefaultKeyCode_I);
			return cb_setDefaultKeyCode_I;
		}

		/// <summary>
		/// Forwards the int argument to the virtual SetDefaultKeyCode and returns its int to Java.
		/// </summary>
		static int n_SetDefaultKeyCode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::JP.Dordario.HT.Devicelibrary.KeyLibrary __this = global::Java.Lang.Object.GetObject<global::JP.Dordario.HT.Devicelibrary.KeyLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetDefaultKeyCode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setFnDefaultKeyCode.
		/// </summary>
		static Delegate cb_setFnDefaultKeyCode_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in SetFnDefaultKeyCode's Register attribute.
		/// </summary>
		static Delegate GetSetFnDefaultKeyCode_IHandler ()
		{
			if (cb_setFnDefaultKeyCode_I == null)
				cb_setFnDefaultKeyCode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_SetFnDefaultKeyCode_I);
			return cb_setFnDefaultKeyCode_I;
		}

		/// <summary>
		/// Forwards the int argument to the virtual SetFnDefaultKeyCode on the managed peer.
		/// </summary>
		static int n_SetFnDefaultKeyCode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::JP.Dordario.HT.Devicelibrary.KeyLibrary __this = global::Java.Lang.Object.GetObject<global::JP.Dordario.HT.Devicelibrary.KeyLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetFnDefaultKeyCode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setFnLaunchApplication.
		/// </summary>
		static Delegate cb_setFnLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in SetFnLaunchApplication's Register attribute, typed for an int plus an
		/// object reference.
		/// </summary>
		static Delegate GetSetFnLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_Handler ()
		{
			if (cb_setFnLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_ == null)
				cb_setFnLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_I) n_SetFnLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_);
			return cb_setFnLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_;
		}

		/// <summary>
		/// Wraps the Java this and the ApplicationInfo argument without taking ownership, then
		/// forwards both to the virtual SetFnLaunchApplication.
		/// </summary>
		static int n_SetFnLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::JP.Dordario.HT.Devicelibrary.KeyLibrary __this = global::Java.Lang.Object.GetObject<global::JP.Dordario.HT.Devicelibrary.KeyLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::JP.Dordario.HT.Devicelibrary.KeyLibrary.ApplicationInfo p1 = global::Java.Lang.Object.GetObject<global::JP.Dordario.HT.Devicelibrary.KeyLibrary.ApplicationInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.SetFnLaunchApplication (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setFnUserKeyCode, whose Java signature takes two ints.
		/// </summary>
		static Delegate cb_setFnUserKeyCode_II;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate with the two-int marshal type on first request, then reuses it.
		/// </summary>
		static Delegate GetSetFnUserKeyCode_IIHandler ()
		{
			if (cb_setFnUserKeyCode_II == null)
				cb_setFnUserKeyCode_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_SetFnUserKeyCode_II);
			return cb_setFnUserKeyCode_II;
		}

		/// <summary>
		/// Forwards both int arguments, in order, to the virtual SetFnUserKeyCode.
		/// </summary>
		static int n_SetFnUserKeyCode_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::JP.Dordario.HT.Devicelibrary.KeyLibrary __this = global::Java.Lang.Object.GetObject<global::JP.Dordario.HT.Devicelibrary.KeyLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetFnUserKeyCode (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setLaunchApplication.
		/// </summary>
		static Delegate cb_setLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in SetLaunchApplication's Register attribute.
		/// </summary>
		static Delegate GetSetLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_Handler ()
		{
			if (cb_setLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_ == null)
				cb_setLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_I) n_SetLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_);
			return cb_setLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_;
		}

		/// <summary>
		/// Wraps the Java this and the ApplicationInfo argument without ownership, then forwards
		/// both to the virtual SetLaunchApplication.
		/// </summary>
		static int n_SetLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::JP.Dordario.HT.Devicelibrary.KeyLibrary __this = global::Java.Lang.Object.GetObject<global::JP.Dordario.HT.Devicelibrary.KeyLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::JP.Dordario.HT.Devicelibrary.KeyLibrary.ApplicationInfo p1 = global::Java.Lang.Object.GetObject<global::JP.Dordario.HT.Devicelibrary.KeyLibrary.ApplicationInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.SetLaunchApplication (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setUserKeyCode, taking two ints.
		/// </summary>
		static Delegate cb_setUserKeyCode_II;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in SetUserKeyCode's Register attribute; the delegate is built once.
		/// </summary>
		static Delegate GetSetUserKeyCode_IIHandler ()
		{
			if (cb_setUserKeyCode_II == null)
				cb_setUserKeyCode_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_SetUserKeyCode_II);
			return cb_setUserKeyCode_II;
		}

		/// <summary>
		/// Forwards both int arguments, in order, to the virtual SetUserKeyCode and returns its
		/// result to Java.
		/// </summary>
		static int n_SetUserKeyCode_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::JP.Dordario.HT.Devicelibrary.KeyLibrary __this = global::Java.Lang.Object.GetObject<global::JP.Dordario.HT.Devicelibrary.KeyLibrary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetUserKeyCode (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI method ID of the Java no-argument constructor, filled on the first direct
		/// construction of exactly KeyLibrary.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/package[@name='jp.dordario.ht.devicelibrary']/class[@name='KeyLibrary']/constructor[@name='KeyLibrary' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe KeyLibrary () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means Java already created the object and is attaching this
			// managed peer, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				 			// A managed subclass must get its own Java counterpart class, so the
				 			// instance is created by runtime type with the "()V" signature instead
				 			// of with KeyLibrary's cached constructor ID.
				 			if (GetType () != typeof (KeyLibrary)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				return;
			}

			// The constructor ID is looked up only once; later instances reuse the static value.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// Start and Finish split allocation from running <init>. SetHandle adopts the local
			// reference in between, so by the time the Java constructor runs, this peer is
			// registered and any callback it makes reaches this object.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='jp.dordario.ht.devicelibrary']/class[@name='KeyLibrary']/method[@name='clearFnLaunchApplication' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("clearFnLaunchApplication", "(I)I", "GetClearFnLaunchApplication_IHandler")]
		public virtual unsafe int ClearFnLaunchApplication (int p0)
		{
			// The key names the Java method and its JNI signature, here one int in and an int out;
			// the method ID is resolved from it once and cached.
			const string __id = "clearFnLaunchApplication.(I)I";
			// stackalloc keeps the argument buffer off the heap; it lives until this method
			// returns, which outlasts the Java call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Uses virtual dispatch when the instance is exactly KeyLibrary and a non-virtual call
			// into this Java class otherwise, so a C# override that calls base reaches the Java
			// code instead of looping back into itself.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/package[@name='jp.dordario.ht.devicelibrary']/class[@name='KeyLibrary']/method[@name='clearLaunchApplication' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("clearLaunchApplication", "(I)I", "GetClearLaunchApplication_IHandler")]
		public virtual unsafe int ClearLaunchApplication (int p0)
		{
			// Same single-int call shape as ClearFnLaunchApplication, against
			// clearLaunchApplication.
			const string __id = "clearLaunchApplication.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/package[@name='jp.dordario.ht.devicelibrary']/class[@name='KeyLibrary']/method[@name='getFnLaunchApplication' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='KeyLibrary.ApplicationInfo']]"
		[Register ("getFnLaunchApplication", "(ILjp/dordario/ht/devicelibrary/KeyLibrary$ApplicationInfo;)I", "GetGetFnLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_Handler")]
		public virtual unsafe int GetFnLaunchApplication (int p0, global::JP.Dordario.HT.Devicelibrary.KeyLibrary.ApplicationInfo p1)
		{
			// The signature adds an ApplicationInfo object reference after the int.
			const string __id = "getFnLaunchApplication.(ILjp/dordario/ht/devicelibrary/KeyLibrary$ApplicationInfo;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null ApplicationInfo is passed as a zero handle, which Java receives as null.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Keeps the wrapper reachable until the Java call returns, so it cannot be
				// finalized and lose its handle while Java is still using it.
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='jp.dordario.ht.devicelibrary']/class[@name='KeyLibrary']/method[@name='getFnUserKeyCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getFnUserKeyCode", "(I)I", "GetGetFnUserKeyCode_IHandler")]
		public virtual unsafe int GetFnUserKeyCode (int p0)
		{
			// Single int in, int out; the result is returned without interpretation.
			const string __id = "getFnUserKeyCode.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/package[@name='jp.dordario.ht.devicelibrary']/class[@name='KeyLibrary']/method[@name='getLaunchApplication' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='KeyLibrary.ApplicationInfo']]"
		[Register ("getLaunchApplication", "(ILjp/dordario/ht/devicelibrary/KeyLibrary$ApplicationInfo;)I", "GetGetLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_Handler")]
		public virtual unsafe int GetLaunchApplication (int p0, global::JP.Dordario.HT.Devicelibrary.KeyLibrary.ApplicationInfo p1)
		{
			// Same two-argument shape as GetFnLaunchApplication, against getLaunchApplication.
			const string __id = "getLaunchApplication.(ILjp/dordario/ht/devicelibrary/KeyLibrary$ApplicationInfo;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// Null becomes a zero handle, so Java receives null for the second argument.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Holds the ApplicationInfo wrapper alive across the Java call.
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='jp.dordario.ht.devicelibrary']/class[@name='KeyLibrary']/method[@name='getUserKeyCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getUserKeyCode", "(I)I", "GetGetUserKeyCode_IHandler")]
		public virtual unsafe int GetUserKeyCode (int p0)
		{
			// Single int in, int out, against getUserKeyCode.
			const string __id = "getUserKeyCode.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/package[@name='jp.dordario.ht.devicelibrary']/class[@name='KeyLibrary']/method[@name='setDefaultKeyCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDefaultKeyCode", "(I)I", "GetSetDefaultKeyCode_IHandler")]
		public virtual unsafe int SetDefaultKeyCode (int p0)
		{
			// Single int in, int out, against setDefaultKeyCode.
			const string __id = "setDefaultKeyCode.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/package[@name='jp.dordario.ht.devicelibrary']/class[@name='KeyLibrary']/method[@name='setFnDefaultKeyCode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setFnDefaultKeyCode", "(I)I", "GetSetFnDefaultKeyCode_IHandler")]
		public virtual unsafe int SetFnDefaultKeyCode (int p0)
		{
			// Single int in, int out, against setFnDefaultKeyCode.
			const string __id = "setFnDefaultKeyCode.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/package[@name='jp.dordario.ht.devicelibrary']/class[@name='KeyLibrary']/method[@name='setFnLaunchApplication' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='KeyLibrary.ApplicationInfo']]"
		[Register ("setFnLaunchApplication", "(ILjp/dordario/ht/devicelibrary/KeyLibrary$ApplicationInfo;)I", "GetSetFnLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_Handler")]
		public virtual unsafe int SetFnLaunchApplication (int p0, global::JP.Dordario.HT.Devicelibrary.KeyLibrary.ApplicationInfo p1)
		{
			// int plus ApplicationInfo, against setFnLaunchApplication.
			const string __id = "setFnLaunchApplication.(ILjp/dordario/ht/devicelibrary/KeyLibrary$ApplicationInfo;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null ApplicationInfo reaches Java as null through a zero handle.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Prevents the wrapper from being collected before the Java call finishes.
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='jp.dordario.ht.devicelibrary']/class[@name='KeyLibrary']/method[@name='setFnUserKeyCode' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setFnUserKeyCode", "(II)I", "GetSetFnUserKeyCode_IIHandler")]
		public virtual unsafe int SetFnUserKeyCode (int p0, int p1)
		{
			// Two ints in, int out; argument order matches the Java signature.
			const string __id = "setFnUserKeyCode.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/package[@name='jp.dordario.ht.devicelibrary']/class[@name='KeyLibrary']/method[@name='setLaunchApplication' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='KeyLibrary.ApplicationInfo']]"
		[Register ("setLaunchApplication", "(ILjp/dordario/ht/devicelibrary/KeyLibrary$ApplicationInfo;)I", "GetSetLaunchApplication_ILjp_dordario_ht_devicelibrary_KeyLibrary_ApplicationInfo_Handler")]
		public virtual unsafe int SetLaunchApplication (int p0, global::JP.Dordario.HT.Devicelibrary.KeyLibrary.ApplicationInfo p1)
		{
			// int plus ApplicationInfo, against setLaunchApplication.
			const string __id = "setLaunchApplication.(ILjp/dordario/ht/devicelibrary/KeyLibrary$ApplicationInfo;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Keeps the ApplicationInfo wrapper alive until setLaunchApplication returns.
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='jp.dordario.ht.devicelibrary']/class[@name='KeyLibrary']/method[@name='setUserKeyCode' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setUserKeyCode", "(II)I", "GetSetUserKeyCode_IIHandler")]
		public virtual unsafe int SetUserKeyCode (int p0, int p1)
		{
			// Two ints in, int out, against setUserKeyCode; the first int goes in slot 0 and the
			// second in slot 1.
			const string __id = "setUserKeyCode.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// <para>Various kinds of constant.</para>
		/// </summary>
		/// <java-name>
		/// jp/dordario/ht/devicelibrary/KeyLibrary$CONSTANT
		/// </java-name>
		[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/KeyLibrary$CONSTANT", DoNotGenerateAcw=true)]
		public partial class CONSTANT : global::Java.Lang.Object {

			/// <summary>
			/// Lookup table for the CONSTANT Java class; the three nested classes each keep their
			/// own table for their own Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/KeyLibrary$CONSTANT", typeof (CONSTANT));
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (CONSTANT); }
			}

			protected CONSTANT (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/package[@name='jp.dordario.ht.devicelibrary']/class[@name='KeyLibrary.CONSTANT']/constructor[@name='KeyLibrary.CONSTANT' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe CONSTANT () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when the Java object already exists and only this peer is being
				// attached.
				if (Handle != IntPtr.Zero)
					return;

				try {
					 			// Subclasses are created by runtime type so that their own Java
					 			// counterpart class is instantiated.
					 			if (GetType () != typeof (CONSTANT)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
					return;
				}

				// Cached once, then reused for every later direct CONSTANT instance.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
				} finally {
				}
			}

			/// <summary>
			/// <para>Identifiers of the keys.</para>
			/// </summary>
			/// <java-name>
			/// jp/dordario/ht/devicelibrary/KeyLibrary$CONSTANT$KEYID
			/// </java-name>
			[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/KeyLibrary$CONSTANT$KEYID", DoNotGenerateAcw=true)]
			public class KEYID : global::Java.Lang.Object {
				/// <summary>
				/// The 34 key identifiers use each value from 1 to 34 exactly once, and none is 0.
				/// Each Register attribute maps a constant to the Java field of that name.
				/// </summary>
				[global::Android.Runtime.Register ("APPSWITCH")]
				public const int Appswitch = 3;

				[global::Android.Runtime.Register ("BACK")]
				public const int Back = 4;

				[global::Android.Runtime.Register ("BACKTRIGGER")]
				public const int Backtrigger = 27;

				[global::Android.Runtime.Register ("CENTERTRIGGER")]
				public const int Centertrigger = 26;

				[global::Android.Runtime.Register ("CLEAR")]
				public const int Clear = 28;

				[global::Android.Runtime.Register ("DOWN")]
				public const int Down = 32;

				[global::Android.Runtime.Register ("ENTER")]
				public const int Enter = 29;

				[global::Android.Runtime.Register ("F1")]
				public const int F1 = 18;

				[global::Android.Runtime.Register ("F2")]
				public const int F2 = 19;

				[global::Android.Runtime.Register ("F3")]
				public const int F3 = 20;

				[global::Android.Runtime.Register ("F4")]
				public const int F4 = 21;

				[global::Android.Runtime.Register ("F5")]
				public const int F5 = 22;

				[global::Android.Runtime.Register ("F6")]
				public const int F6 = 23;

				[global::Android.Runtime.Register ("F7")]
				public const int F7 = 24;

				[global::Android.Runtime.Register ("F8")]
				public const int F8 = 25;

				[global::Android.Runtime.Register ("FUNCTION")]
				public const int Function = 5;

				[global::Android.Runtime.Register ("KEY0")]
				public const int Key0 = 17;

				[global::Android.Runtime.Register ("KEY1")]
				public const int Key1 = 8;

				[global::Android.Runtime.Register ("KEY2")]
				public const int Key2 = 9;

				[global::Android.Runtime.Register ("KEY3")]
				public const int Key3 = 10;

				[global::Android.Runtime.Register ("KEY4")]
				public const int Key4 = 11;

				[global::Android.Runtime.Register ("KEY5")]
				public const int Key5 = 12;

				[global::Android.Runtime.Register ("KEY6")]
				public const int Key6 = 13;

				[global::Android.Runtime.Register ("KEY7")]
				public const int Key7 = 14;

				[global::Android.Runtime.Register ("KEY8")]
				public const int Key8 = 15;

				[global::Android.Runtime.Register ("KEY9")]
				public const int Key9 = 16;

				[global::Android.Runtime.Register ("LEFT")]
				public const int Left = 33;

				[global::Android.Runtime.Register ("LEFTTRIGGER")]
				public const int Lefttrigger = 2;

				[global::Android.Runtime.Register ("PERIOD")]
				public const int Period = 30;

				[global::Android.Runtime.Register ("RIGHT")]
				public const int Right = 34;

				[global::Android.Runtime.Register ("RIGHTTRIGGER")]
				public const int Righttrigger = 1;

				[global::Android.Runtime.Register ("UP")]
				public const int Up = 31;

				[global::Android.Runtime.Register ("VOLUMEDOWN")]
				public const int Volumedown = 7;

				[global::Android.Runtime.Register ("VOLUMEUP")]
				public const int Volumeup = 6;

				/// <summary>
				/// Lookup table for the KEYID Java class, which its constructor below uses
				/// directly.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/KeyLibrary$CONSTANT$KEYID", typeof (KEYID));
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (KEYID); }
				}

				/// <summary>
				/// Wraps an existing Java KEYID object, with ownership decided by the transfer
				/// value.
				/// </summary>
				protected KEYID (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				[Register (".ctor", "()V", "")]
				public unsafe KEYID () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Unlike the other constructors, this one passes GetType() to the lookup
					// table, which picks the Java class for KEYID or for a subclass in one call.
					// No branch or static constructor ID is needed, and the null argument pointer
					// matches the empty signature.
					const string __id = "()V";

					// Non-zero means the Java object already exists, so none is created.
					if (Handle != IntPtr.Zero)
						return;

					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
					// Adopts the new local reference before the Java constructor runs, so a
					// callback during construction finds this peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java no-argument constructor on the object allocated above.
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				}
			}

			/// <summary>
			/// <para>Deliver the setting result.</para>
			/// </summary>
			/// <java-name>
			/// jp/dordario/ht/devicelibrary/KeyLibrary$CONSTANT$RETURN
			/// </java-name>
			[global::Android.Runtime.Register ("jp/dordario/ht/devicelibrary/KeyLibrary$CONSTANT$RETURN", DoNotGenerateAcw=true)]
			public class RETURN : global::Java.Lang.Object {
				/// <java-name>
				/// ERROR_FUNCTION
				/// </java-name>
				[global::Android.Runtime.Register ("ERROR_FUNCTION")]
				public const int ErrorFunction = -2/* -0x00000002 */;

				/// <java-name>
				/// ERROR_NOTSUPPORTED
				/// </java-name>
				[global::Android.Runtime.Register ("ERROR_NOTSUPPORTED")]
				public const int ErrorNotsupported = -1/* -0x00000001 */;

				/// <java-name>
				/// SUCCESS
				/// </java-name>
				[global::Android.Runtime.Register ("SUCCESS")]
				public const int Success = 0/* 0x00000000 */;

				/// <summary>
				/// The RETURN constants above are Success 0, ErrorNotsupported -1 and ErrorFunction
				/// -2. Like the other constants, they are compiled into callers as fixed values.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("jp/dordario/ht/devicelibrary/KeyLibrary$CONSTANT$RETURN", typeof (RETURN));
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (RETURN); }
				}

				/// <summary>
				/// Wraps an existing Java RETURN object without creating a new one.
				/// </summary>
				protected RETURN (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				static IntPtr id_ctor;
				// Metadata.xml XPath constructor reference: path="/package[@name='jp.dordario.ht.devicelibrary']/class[@name='KeyLibrary.CONSTANT.RETURN']/constructor[@name='KeyLibrary.CONSTANT.RETURN' and count(parameter)=0]"
				[Register (".ctor", "()V", "")]
				public unsafe RETURN () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Returns early when the Java object already exists and this peer is only
					// being attached.
					if (Handle != IntPtr.Zero)
						return;

					try {
						 			// Subclasses are created by runtime type so that their own
						 			// Java counterpart class is used.
						 			if (GetType () != typeof (RETURN)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
						return;
					}

					// The constructor ID is looked up once and kept for later RETURN instances.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					// The local reference is adopted before Finish runs the Java constructor, so a
					// constructor callback already finds this peer.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
					} finally {
					}
				}
			}
		}
	}
}
