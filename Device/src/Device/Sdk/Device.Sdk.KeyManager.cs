/*
 * Exposes an existing Java class to .NET as a managed peer. Each public member forwards to a Java
 * method through one shared JniPeerMembers table and converts the result into a managed string,
 * boolean, int or array. Each overridable member also has a lazily built delegate and a static n_
 * callback, named in its Register attribute, so calls from Java on a managed subclass reach the
 * managed override. Instances come from the parameterless constructor, which creates a new Java
 * object, or from Instance, which wraps whatever object the Java getInstance method returns. Each
 * "name.signature" identifier must match the Java method's JNI name and signature exactly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Sdk {
	/// <summary>
	/// DoNotGenerateAcw=true maps this type onto the already existing Java class, so no Java
	/// callable wrapper is generated for the type itself.
	/// </summary>
	[global::Android.Runtime.Register ("device/sdk/KeyManager", DoNotGenerateAcw=true)]
	public class KeyManager : global::Java.Lang.Object {

		/// <summary>
		/// The value is a compile-time copy of the Java field, so reading it never touches the Java
		/// class.
		/// </summary>
		[global::Android.Runtime.Register ("KEYCODE_SOFTKEY_LOCK")]
		public const int KeycodeSoftkeyLock = (int) 1008;

		/// <summary>
		/// Shared by every instance and every static call; it holds the Java class reference and
		/// caches method IDs keyed by the "name.signature" strings below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("device/sdk/KeyManager", typeof (KeyManager));

		/// <summary>
		/// Raw JNI handle of the Java class, hiding the inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This property and ThresholdType report this binding's Java class and managed type to the
		/// Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (KeyManager); }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer tells the peer whether it
		/// takes ownership of javaReference.
		/// </summary>
		protected KeyManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe KeyManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a peer is already attached, so returning here avoids
			// creating a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
				
			const string __id = "()V";
			try {
				// Passing the runtime type lets a managed subclass be instantiated through its own
				// Java class rather than this one; the result is a local reference.
				var __r = JniPeerMembers.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// The local reference becomes the peer's owned handle, and this must happen before
				// FinishCreateInstance runs the "()V" constructor on that object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}
		/// <summary>
		/// Cached delegate for the Java-to-managed callback; it stays null until the handler method
		/// named in the Register attribute is first asked for it.
		/// </summary>
		static Delegate cb_getCurrentKCMapFile;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once and then returns the cached one; warning 0169 is silenced
		/// because this member is reached by name through the Register attribute.
		/// </summary>
		static Delegate GetGetCurrentKCMapFileHandler ()
		{
			if (cb_getCurrentKCMapFile == null)
				cb_getCurrentKCMapFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrentKCMapFile);
			return cb_getCurrentKCMapFile;
		}

		/// <summary>
		/// Finds the managed peer for native__this without taking ownership, reads the possibly
		/// overridden property, and hands Java a new string reference.
		/// </summary>
		static IntPtr n_GetCurrentKCMapFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.KeyManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.KeyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CurrentKCMapFile);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java getter virtually; TransferLocalRef releases the returned local reference
		/// once it has been turned into a managed string, and a null Java string yields null.
		/// </summary>
		public unsafe virtual string CurrentKCMapFile {
			[global::Android.Runtime.Register ("getCurrentKCMapFile", "()Ljava/lang/String;", "GetGetCurrentKCMapFileHandler")]
			get {
				const string __id = "getCurrentKCMapFile.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Static factory wrapper: GetObject wraps the returned object and takes over its local
		/// reference, returning null when Java returns null.
		/// </summary>
		public static unsafe global::Device.Sdk.KeyManager Instance {
			[global::Android.Runtime.Register ("getInstance", "()Ldevice/sdk/KeyManager;", "")]
			get {
				const string __id = "getInstance.()Ldevice/sdk/KeyManager;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<Device.Sdk.KeyManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		static Delegate cb_isDirectInputStyle;
#pragma warning disable 0169
		static Delegate GetIsDirectInputStyleHandler ()
		{
			if (cb_isDirectInputStyle == null)
				cb_isDirectInputStyle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDirectInputStyle);
			return cb_isDirectInputStyle;
		}

		/// <summary>
		/// Booleans cross JNI by value, so unlike the string callbacks there is no reference to
		/// create or release.
		/// </summary>
		static bool n_IsDirectInputStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.KeyManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.KeyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDirectInputStyle;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the same setting that SetDirectInputStyle writes; the Java boolean is returned
		/// unchanged.
		/// </summary>
		public unsafe virtual bool IsDirectInputStyle {
			[global::Android.Runtime.Register ("isDirectInputStyle", "()Z", "GetIsDirectInputStyleHandler")]
			get {
				const string __id = "isDirectInputStyle.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
		static Delegate cb_isKeyControlMode;
#pragma warning disable 0169
		static Delegate GetIsKeyControlModeHandler ()
		{
			if (cb_isKeyControlMode == null)
				cb_isKeyControlMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsKeyControlMode);
			return cb_isKeyControlMode;
		}

		static bool n_IsKeyControlMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.KeyManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.KeyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsKeyControlMode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the setting that SetKeyControlMode writes.
		/// </summary>
		public unsafe virtual bool IsKeyControlMode {
			[global::Android.Runtime.Register ("isKeyControlMode", "()Z", "GetIsKeyControlModeHandler")]
			get {
				const string __id = "isKeyControlMode.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
		static Delegate cb_changeKCMapFile_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetChangeKCMapFile_Ljava_lang_String_Handler ()
		{
			if (cb_changeKCMapFile_Ljava_lang_String_ == null)
				cb_changeKCMapFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ChangeKCMapFile_Ljava_lang_String_);
			return cb_changeKCMapFile_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming string reference belongs to the Java caller, so it is read with
		/// DoNotTransfer and never deleted here.
		/// </summary>
		static int n_ChangeKCMapFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, System.IntPtr native_p0)
		{
			global::Device.Sdk.KeyManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.KeyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ChangeKCMapFile (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// NewString creates a local reference that the finally block deletes even if the Java call
		/// throws; the int result is passed through as returned.
		/// </summary>
		[global::Android.Runtime.Register ("changeKCMapFile", "(Ljava/lang/String;)I", "GetChangeKCMapFile_Ljava_lang_String_Handler")]
		public unsafe virtual int ChangeKCMapFile (string p0)
		{
			const string __id = "changeKCMapFile.(Ljava/lang/String;)I";
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static Delegate cb_getAllHiJackData;
#pragma warning disable 0169
		static Delegate GetGetAllHiJackDataHandler ()
		{
			if (cb_getAllHiJackData == null)
				cb_getAllHiJackData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAllHiJackData);
			return cb_getAllHiJackData;
		}

		static IntPtr n_GetAllHiJackData (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.KeyManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.KeyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is copied into a newly created Java array before being returned
			// to the Java caller.
			return JNIEnv.NewArray (__this.GetAllHiJackData ());
		}
#pragma warning restore 0169

		/// <summary>
		/// GetArray builds a managed array from the returned Java array, wrapping each element as
		/// HiJackData, and releases the local reference.
		/// </summary>
		[global::Android.Runtime.Register ("getAllHiJackData", "()[Ldevice/common/HiJackData;", "GetGetAllHiJackDataHandler")]
		public unsafe virtual global::Device.Common.HiJackData[] GetAllHiJackData ()
		{
			const string __id = "getAllHiJackData.()[Ldevice/common/HiJackData;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (global::Device.Common.HiJackData[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Device.Common.HiJackData));
			} finally {
			}
		}
		static Delegate cb_getHijackingKeys;
#pragma warning disable 0169
		static Delegate GetGetHijackingKeysHandler ()
		{
			if (cb_getHijackingKeys == null)
				cb_getHijackingKeys = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHijackingKeys);
			return cb_getHijackingKeys;
		}

		static IntPtr n_GetHijackingKeys (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.KeyManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.KeyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetHijackingKeys ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Same marshalling as GetAllHiJackData, with elements wrapped as HijackingKeys.
		/// </summary>
		[global::Android.Runtime.Register ("getHijackingKeys", "()[Ldevice/common/HijackingKeys;", "GetGetHijackingKeysHandler")]
		public unsafe virtual global::Device.Common.HijackingKeys[] GetHijackingKeys ()
		{
			const string __id = "getHijackingKeys.()[Ldevice/common/HijackingKeys;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (global::Device.Common.HijackingKeys[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Device.Common.HijackingKeys));
			} finally {
			}
		}
		static Delegate cb_removeKCMapFile;
#pragma warning disable 0169
		static Delegate GetRemoveKCMapFileHandler ()
		{
			if (cb_removeKCMapFile == null)
				cb_removeKCMapFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_RemoveKCMapFile);
			return cb_removeKCMapFile;
		}

		static bool n_RemoveKCMapFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Device.Sdk.KeyManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.KeyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RemoveKCMapFile ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java and returns its boolean result unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("removeKCMapFile", "()Z", "GetRemoveKCMapFileHandler")]
		public unsafe virtual bool RemoveKCMapFile ()
		{
			const string __id = "removeKCMapFile.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
		static Delegate cb_setAllHiJackData_arrayLdevice_common_HiJackData_;
#pragma warning disable 0169
		static Delegate GetSetAllHiJackData_arrayLdevice_common_HiJackData_Handler ()
		{
			if (cb_setAllHiJackData_arrayLdevice_common_HiJackData_ == null)
				cb_setAllHiJackData_arrayLdevice_common_HiJackData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_SetAllHiJackData_arrayLdevice_common_HiJackData_);
			return cb_setAllHiJackData_arrayLdevice_common_HiJackData_;
		}

		/// <summary>
		/// The managed override may change array slots, so CopyArray writes them back into the Java
		/// array and the Java caller sees those changes.
		/// </summary>
		static int n_SetAllHiJackData_arrayLdevice_common_HiJackData_ (IntPtr jnienv, IntPtr native__this, System.IntPtr native_p0)
		{
			global::Device.Sdk.KeyManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.KeyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Device.Common.HiJackData[] p0 = (global::Device.Common.HiJackData[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Device.Common.HiJackData));
			int __ret = __this.SetAllHiJackData (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The array is copied to Java, and after the call the Java elements are copied back into
		/// p0, so slot changes made in Java show up in the caller's array.
		/// </summary>
		[global::Android.Runtime.Register ("setAllHiJackData", "([Ldevice/common/HiJackData;)I", "GetSetAllHiJackData_arrayLdevice_common_HiJackData_Handler")]
		public unsafe virtual int SetAllHiJackData (global::Device.Common.HiJackData[] p0)
		{
			const string __id = "setAllHiJackData.([Ldevice/common/HiJackData;)I";
			var native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Copy-back and local reference release happen only for a non-null array, and in
				// the finally block, so they also run when the call throws.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the Java call and the copy-back have finished.
				GC.KeepAlive (p0);
			}
		}
		static Delegate cb_setDirectInputStyle_Z;
#pragma warning disable 0169
		static Delegate GetSetDirectInputStyle_ZHandler ()
		{
			if (cb_setDirectInputStyle_Z == null)
				cb_setDirectInputStyle_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_SetDirectInputStyle_Z);
			return cb_setDirectInputStyle_Z;
		}

		static bool n_SetDirectInputStyle_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Device.Sdk.KeyManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.KeyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetDirectInputStyle (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The flag travels as the only argument in a stack-allocated JniArgumentValue, and Java's
		/// boolean result is returned as is.
		/// </summary>
		[global::Android.Runtime.Register ("setDirectInputStyle", "(Z)Z", "GetSetDirectInputStyle_ZHandler")]
		public unsafe virtual bool SetDirectInputStyle (bool p0)
		{
			const string __id = "setDirectInputStyle.(Z)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}
		static Delegate cb_setKeyControlMode_Z;
#pragma warning disable 0169
		static Delegate GetSetKeyControlMode_ZHandler ()
		{
			if (cb_setKeyControlMode_Z == null)
				cb_setKeyControlMode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_SetKeyControlMode_Z);
			return cb_setKeyControlMode_Z;
		}

		static bool n_SetKeyControlMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Device.Sdk.KeyManager __this = global::Java.Lang.Object.GetObject<global::Device.Sdk.KeyManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetKeyControlMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same calling pattern as SetDirectInputStyle; the new state can be read back through
		/// IsKeyControlMode.
		/// </summary>
		[global::Android.Runtime.Register ("setKeyControlMode", "(Z)Z", "GetSetKeyControlMode_ZHandler")]
		public unsafe virtual bool SetKeyControlMode (bool p0)
		{
			const string __id = "setKeyControlMode.(Z)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}
	}
}
