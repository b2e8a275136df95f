/*
 * Binds the Java stub class of the scan manager service interface into .NET, so managed code can
 * implement the service on an Android Binder or call one through a proxy. ScanManagerServiceStub
 * extends Android.OS.Binder and declares each service operation abstract. When Java calls one of
 * those operations on a managed subclass, the connector named in the Register attribute returns a
 * cached delegate. That delegate's n_ method finds the managed peer from the JNI handle, converts
 * the arguments and forwards the call to the override. The nested Proxy works the other way: each
 * member packs its arguments into JNI values and invokes the same-named Java method on the wrapped
 * Java object. Each class keeps one static JniPeerMembers that caches its Java class and its
 * method IDs, keyed by the name-and-signature strings in the __id constants.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan {
	/// <summary>
	/// Ties this managed type to the Java class IScanManagerService$Stub by its JNI name. The name
	/// must match exactly, or the class lookup done through _members fails the first time any
	/// member is used.
	/// </summary>
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/IScanManagerService$Stub", DoNotGenerateAcw=true)]
	public abstract class ScanManagerServiceStub : global::Android.OS.Binder, global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService {
		/// <summary>
		/// The one per-class cache of the Java class reference and of method IDs. Its keys are the
		/// "name.signature" strings in every __id constant below. The typeof argument lets
		/// Java.Interop tell a call on this exact type from a call on a managed subclass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/IScanManagerService$Stub", typeof (ScanManagerServiceStub));

		/// <summary>
		/// Returning this class's own cache makes the inherited Java.Lang.Object members look
		/// methods up on IScanManagerService$Stub rather than on android.os.Binder.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Declared with new to hide the base member of the same name. Code that asks this type for
		/// its Java class then gets the Stub class handle, not the Binder one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// Reads the handle from the shared _members cache, so no extra JNI class lookup is
				// made per access.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base where this binding ends
		/// and managed subclasses begin. Java.Interop dispatches calls on a subclass instance
		/// nonvirtually to this Java class, so an override that calls base does not recurse back
		/// into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Must describe the same class as ThresholdClass, or the subclass check would pick the
		/// wrong dispatch path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime when a Java Stub object already exists and only a managed wrapper is
		/// needed. transfer says whether the wrapper takes over the given reference or leaves it
		/// with the caller.
		/// </summary>
		protected ScanManagerServiceStub (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Maps this constructor to the Java no-argument constructor, signature ()V. Activation
		/// from Java and creation from managed code then meet at the same peer.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ScanManagerServiceStub ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Key for the constructor in _members. It has to agree with the ()V signature in the
			// Register attribute above.
			const string __id = "()V";

			// A non-zero handle means the Java object was created first and this managed peer is
			// only being attached to it. Creating a second Java instance here would leave one of
			// the two objects without a partner.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passes the runtime type rather than typeof(ScanManagerServiceStub). For a subclass,
			// the new Java object is then an instance of that subclass's own Java peer class, so
			// Java calls on it reach the subclass overrides.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Binds the newly allocated Java object to this peer. The wrapper takes over the local
			// reference returned by StartCreateInstance, so no separate DeleteLocalRef is needed.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes the two-step creation by running the ()V constructor on the allocated
			// object. With no arguments, the argument pointer is null.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Delegate Java invokes for asBinder on a managed subclass. It stays null until the
		/// connector first asks for it, and is then shared by every instance.
		/// </summary>
		static Delegate cb_asBinder;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on AsBinder. It wraps n_AsBinder once through
		/// JNINativeWrapper, so a managed exception thrown by an override is handled at the JNI
		/// boundary instead of unwinding through native frames.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Java-to-managed entry point for asBinder. native__this is the Java object's handle,
		/// borrowed from the caller, and the managed peer found for it answers the call.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the JNI caller and must not be
			// released here. The null-forgiving operator relies on Java calling this only for
			// objects that already have a managed peer.
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed IBinder into a new local reference, or zero for null, which Java
			// owns once this native frame returns.
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Links AsBinder to Java asBinder()Landroid/os/IBinder; and names GetAsBinderHandler as
		/// the connector. Java callers therefore reach a managed override of AsBinder as well.
		/// </summary>
		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder? AsBinder ()
		{
			// The name.signature key under which _members looks up the Java method ID once and
			// then reuses it.
			const string __id = "asBinder.()Landroid/os/IBinder;";

			// Calls Java asBinder with no arguments, so the argument pointer is null. On a managed
			// subclass the call goes nonvirtually to the Java implementation.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef passes the returned local reference to the wrapper, which releases
			// it. A null Java result comes back as a null IBinder.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='asInterface' and count(parameter)=1 and parameter[1][@type='android.os.IBinder']]"
		[Register ("asInterface", "(Landroid/os/IBinder;)Lcom/keyence/autoid/sdk/scan/IScanManagerService;", "")]
		public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService? AsInterface (global::Android.OS.IBinder? p0)
		{
			// Static key: asInterface belongs to the class, so it is resolved through
			// StaticMethods and needs no instance.
			const string __id = "asInterface.(Landroid/os/IBinder;)Lcom/keyence/autoid/sdk/scan/IScanManagerService;";
			try {
				// One slot, for the single IBinder argument. stackalloc keeps the argument block
				// on the stack for the length of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null binder is sent as a null Java reference. Otherwise the wrapper's existing
				// handle is passed as is, without creating a new reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Java's asInterface chooses which service object to return for the binder, and
				// the result arrives as a local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The wrapper class is chosen from the Java object's runtime class, so the caller
				// gets an IScanManagerService whose concrete managed type follows what Java
				// returned. A null result stays null, and TransferLocalRef releases the local
				// reference through the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java onTransact calls that reach a managed override. It is filled
		/// lazily by the connector below.
		/// </summary>
		static Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector named on OnTransact. The delegate type matches the JNI shape: two pointers, an
		/// int, two object references and an int, returning a boolean.
		/// </summary>
		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLI_Z) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Unpacks the four onTransact arguments. The two ints pass through unchanged, and both
		/// Parcel handles are wrapped without taking ownership, so the caller's references stay
		/// valid after this returns.
		/// </summary>
		static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero handle gives a null Parcel. Overrides must allow for either parcel being
			// null.
			global::Android.OS.Parcel? p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel? p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The bool goes back to Java unchanged. By the Binder contract, false reports that the
			// transaction code was not handled.
			bool __ret = __this.OnTransact (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Registers onTransact with its JNI signature (ILandroid/os/Parcel;Landroid/os/Parcel;I)Z,
		/// read as int, Parcel, Parcel, int, returning boolean.
		/// </summary>
		[global::Android.Runtime.Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe bool OnTransact (int p0, global::Android.OS.Parcel? p1, global::Android.OS.Parcel? p2, int p3)
		{
			// Lookup key for the Java onTransact method ID. Its text must match the registered
			// signature character for character.
			const string __id = "onTransact.(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z";

			// Four slots, in the order of Binder.onTransact: code, data parcel, reply parcel,
			// flags. For OnTransact(3, data, null, 0) they hold 3, data's handle, a zero handle
			// and 0.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			// Null parcels travel as null Java references, and existing wrappers pass their own
			// handles without a new reference.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JniArgumentValue (p3);
			// Runs Java onTransact with the packed arguments. From a managed subclass this reaches
			// the Java implementation, not the subclass's own override.
			bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for Java calls to addDataListener on a managed subclass.
		/// </summary>
		static Delegate cb_addDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for AddDataListener. _JniMarshal_PPL_I describes env, this and one object
		/// reference in, and an int out.
		/// </summary>
		static Delegate GetAddDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_Handler ()
		{
			if (cb_addDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ == null)
				cb_addDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_AddDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_);
			return cb_addDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_;
		}

		/// <summary>
		/// Wraps the listener handle without taking ownership, so a null Java listener arrives as
		/// null. The int from the managed AddDataListener goes back to Java unchanged.
		/// </summary>
		static int n_AddDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetObject returns the existing managed peer for the listener, or a new wrapper if
			// none exists yet.
			global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.AddDataListener (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for beginEdit, created on first request and then reused.
		/// </summary>
		static Delegate cb_beginEdit;
#pragma warning disable 0169
		/// <summary>
		/// Connector for BeginEdit. The PP_Z shape takes only env and this and returns a boolean.
		/// </summary>
		static Delegate GetBeginEditHandler ()
		{
			if (cb_beginEdit == null)
				cb_beginEdit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_BeginEdit);
			return cb_beginEdit;
		}

		/// <summary>
		/// Entry point for Java beginEdit on a managed subclass. It has no arguments to convert, so
		/// it only resolves the peer and forwards the call.
		/// </summary>
		static bool n_BeginEdit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The bool result of the override is returned directly as the Java boolean.
			return __this.BeginEdit ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for cancelRead.
		/// </summary>
		static Delegate cb_cancelRead;
#pragma warning disable 0169
		/// <summary>
		/// Connector for CancelRead. The PP_V shape returns nothing to Java.
		/// </summary>
		static Delegate GetCancelReadHandler ()
		{
			if (cb_cancelRead == null)
				cb_cancelRead = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelRead);
			return cb_cancelRead;
		}

		/// <summary>
		/// Entry point for Java cancelRead. As a void call, only an exception from the override,
		/// handled by the wrapper delegate, can report failure to Java.
		/// </summary>
		static void n_CancelRead (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelRead ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for checkFloatParam.
		/// </summary>
		static Delegate cb_checkFloatParam_Ljava_lang_String_F;
#pragma warning disable 0169
		/// <summary>
		/// Connector for CheckFloatParam. PPLF_Z means one object reference and one float in,
		/// boolean out.
		/// </summary>
		static Delegate GetCheckFloatParam_Ljava_lang_String_FHandler ()
		{
			if (cb_checkFloatParam_Ljava_lang_String_F == null)
				cb_checkFloatParam_Ljava_lang_String_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_Z) n_CheckFloatParam_Ljava_lang_String_F);
			return cb_checkFloatParam_Ljava_lang_String_F;
		}

		/// <summary>
		/// The float arrives by value. Only the string needs converting before the override is
		/// called.
		/// </summary>
		static bool n_CheckFloatParam_Ljava_lang_String_F (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string, or null for a null reference, and
			// leaves the caller's reference untouched.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CheckFloatParam (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for checkIntParam.
		/// </summary>
		static Delegate cb_checkIntParam_Ljava_lang_String_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for CheckIntParam. PPLI_Z means one string reference and one int in, boolean
		/// out.
		/// </summary>
		static Delegate GetCheckIntParam_Ljava_lang_String_IHandler ()
		{
			if (cb_checkIntParam_Ljava_lang_String_I == null)
				cb_checkIntParam_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_CheckIntParam_Ljava_lang_String_I);
			return cb_checkIntParam_Ljava_lang_String_I;
		}

		/// <summary>
		/// Converts the string argument and passes the int through to the override.
		/// </summary>
		static bool n_CheckIntParam_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CheckIntParam (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for checkStringParam.
		/// </summary>
		static Delegate cb_checkStringParam_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for CheckStringParam. PPLL_Z means two object references in, boolean out.
		/// </summary>
		static Delegate GetCheckStringParam_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_checkStringParam_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_checkStringParam_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_CheckStringParam_Ljava_lang_String_Ljava_lang_String_);
			return cb_checkStringParam_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both strings are copied independently, so an override can receive null for either
		/// argument that Java passed as null.
		/// </summary>
		static bool n_CheckStringParam_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CheckStringParam (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for endEdit.
		/// </summary>
		static Delegate cb_endEdit;
#pragma warning disable 0169
		/// <summary>
		/// Connector for EndEdit, with the same no-argument, boolean-returning shape as BeginEdit.
		/// </summary>
		static Delegate GetEndEditHandler ()
		{
			if (cb_endEdit == null)
				cb_endEdit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_EndEdit);
			return cb_endEdit;
		}

		/// <summary>
		/// Entry point for Java endEdit. It resolves the peer and returns the override's result
		/// unchanged.
		/// </summary>
		static bool n_EndEdit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.EndEdit ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for executeActionAsync.
		/// </summary>
		static Delegate cb_executeActionAsync_ILjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for ExecuteActionAsync. PPIL_V puts the int before the string, matching the
		/// Java signature (ILjava/lang/String;)V.
		/// </summary>
		static Delegate GetExecuteActionAsync_ILjava_lang_String_Handler ()
		{
			if (cb_executeActionAsync_ILjava_lang_String_ == null)
				cb_executeActionAsync_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_ExecuteActionAsync_ILjava_lang_String_);
			return cb_executeActionAsync_ILjava_lang_String_;
		}

		/// <summary>
		/// Because the int comes first, the string is native_p1 here. Swapping the order would
		/// misread the arguments.
		/// </summary>
		static void n_ExecuteActionAsync_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ExecuteActionAsync (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getBooleanParam.
		/// </summary>
		static Delegate cb_getBooleanParam_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for GetBooleanParam: one string in, boolean out.
		/// </summary>
		static Delegate GetGetBooleanParam_Ljava_lang_String_Handler ()
		{
			if (cb_getBooleanParam_Ljava_lang_String_ == null)
				cb_getBooleanParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_GetBooleanParam_Ljava_lang_String_);
			return cb_getBooleanParam_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the name argument and returns the override's boolean directly to Java.
		/// </summary>
		static bool n_GetBooleanParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.GetBooleanParam (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getFloatParam.
		/// </summary>
		static Delegate cb_getFloatParam_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for GetFloatParam. PPL_F returns a Java float.
		/// </summary>
		static Delegate GetGetFloatParam_Ljava_lang_String_Handler ()
		{
			if (cb_getFloatParam_Ljava_lang_String_ == null)
				cb_getFloatParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_F) n_GetFloatParam_Ljava_lang_String_);
			return cb_getFloatParam_Ljava_lang_String_;
		}

		/// <summary>
		/// The float from the override goes back to Java unchanged, with no conversion.
		/// </summary>
		static float n_GetFloatParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			float __ret = __this.GetFloatParam (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getIntParam.
		/// </summary>
		static Delegate cb_getIntParam_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for GetIntParam: one string in, int out.
		/// </summary>
		static Delegate GetGetIntParam_Ljava_lang_String_Handler ()
		{
			if (cb_getIntParam_Ljava_lang_String_ == null)
				cb_getIntParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetIntParam_Ljava_lang_String_);
			return cb_getIntParam_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the string and forwards it, returning the override's int.
		/// </summary>
		static int n_GetIntParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetIntParam (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for getStringParam.
		/// </summary>
		static Delegate cb_getStringParam_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for GetStringParam. PPL_L returns an object reference rather than a primitive.
		/// </summary>
		static Delegate GetGetStringParam_Ljava_lang_String_Handler ()
		{
			if (cb_getStringParam_Ljava_lang_String_ == null)
				cb_getStringParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetStringParam_Ljava_lang_String_);
			return cb_getStringParam_Ljava_lang_String_;
		}

		/// <summary>
		/// The result has to go back to Java as a reference, so the managed string is copied into a
		/// new Java string.
		/// </summary>
		static IntPtr n_GetStringParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// NewString makes a fresh local reference that Java owns after return. A null result
			// from the override becomes a zero handle, which Java sees as null.
			IntPtr __ret = JNIEnv.NewString (__this.GetStringParam (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for lockTrigger.
		/// </summary>
		static Delegate cb_lockTrigger;
#pragma warning disable 0169
		/// <summary>
		/// Connector for LockTrigger: no arguments, int out.
		/// </summary>
		static Delegate GetLockTriggerHandler ()
		{
			if (cb_lockTrigger == null)
				cb_lockTrigger = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_LockTrigger);
			return cb_lockTrigger;
		}

		/// <summary>
		/// Entry point for Java lockTrigger. It forwards to the override and returns its int.
		/// </summary>
		static int n_LockTrigger (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LockTrigger ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for read.
		/// </summary>
		static Delegate cb_read;
#pragma warning disable 0169
		/// <summary>
		/// Connector for Read, with the same no-argument, int-returning shape as LockTrigger.
		/// </summary>
		static Delegate GetReadHandler ()
		{
			if (cb_read == null)
				cb_read = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Read);
			return cb_read;
		}

		/// <summary>
		/// Entry point for Java read. The override's int is returned without interpretation.
		/// </summary>
		static int n_Read (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Read ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for removeDataListener.
		/// </summary>
		static Delegate cb_removeDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for RemoveDataListener, with the same shape as AddDataListener: one object in,
		/// int out.
		/// </summary>
		static Delegate GetRemoveDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_Handler ()
		{
			if (cb_removeDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ == null)
				cb_removeDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_RemoveDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_);
			return cb_removeDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_;
		}

		/// <summary>
		/// Wraps the listener handle without ownership and forwards it. The managed peer used is
		/// the same one AddDataListener saw, if that wrapper is still alive.
		/// </summary>
		static int n_RemoveDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.RemoveDataListener (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for setBooleanParam.
		/// </summary>
		static Delegate cb_setBooleanParam_Ljava_lang_String_Z;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetBooleanParam. PPLZ_I means a string and a boolean in, int out.
		/// </summary>
		static Delegate GetSetBooleanParam_Ljava_lang_String_ZHandler ()
		{
			if (cb_setBooleanParam_Ljava_lang_String_Z == null)
				cb_setBooleanParam_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_I) n_SetBooleanParam_Ljava_lang_String_Z);
			return cb_setBooleanParam_Ljava_lang_String_Z;
		}

		/// <summary>
		/// The Java boolean arrives as a .NET bool, and only the string needs converting.
		/// </summary>
		static int n_SetBooleanParam_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SetBooleanParam (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for setFloatParam.
		/// </summary>
		static Delegate cb_setFloatParam_Ljava_lang_String_F;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetFloatParam. PPLF_I means a string and a float in, int out.
		/// </summary>
		static Delegate GetSetFloatParam_Ljava_lang_String_FHandler ()
		{
			if (cb_setFloatParam_Ljava_lang_String_F == null)
				cb_setFloatParam_Ljava_lang_String_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_I) n_SetFloatParam_Ljava_lang_String_F);
			return cb_setFloatParam_Ljava_lang_String_F;
		}

		/// <summary>
		/// Converts the name and passes the float through. The override's int status is returned as
		/// is.
		/// </summary>
		static int n_SetFloatParam_Ljava_lang_String_F (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SetFloatParam (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for setIntParam.
		/// </summary>
		static Delegate cb_setIntParam_Ljava_lang_String_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetIntParam: a string and an int in, int out.
		/// </summary>
		static Delegate GetSetIntParam_Ljava_lang_String_IHandler ()
		{
			if (cb_setIntParam_Ljava_lang_String_I == null)
				cb_setIntParam_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_SetIntParam_Ljava_lang_String_I);
			return cb_setIntParam_Ljava_lang_String_I;
		}

		/// <summary>
		/// Converts the name, passes the int, and returns the override's result.
		/// </summary>
		static int n_SetIntParam_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SetIntParam (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for setStringParam.
		/// </summary>
		static Delegate cb_setStringParam_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for SetStringParam: two strings in, int out.
		/// </summary>
		static Delegate GetSetStringParam_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setStringParam_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setStringParam_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_SetStringParam_Ljava_lang_String_Ljava_lang_String_);
			return cb_setStringParam_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both strings are copied into managed strings before the call, so the override holds no
		/// Java references.
		/// </summary>
		static int n_SetStringParam_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SetStringParam (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for unlockTrigger.
		/// </summary>
		static Delegate cb_unlockTrigger;
#pragma warning disable 0169
		/// <summary>
		/// Connector for UnlockTrigger, the no-argument int counterpart of LockTrigger.
		/// </summary>
		static Delegate GetUnlockTriggerHandler ()
		{
			if (cb_unlockTrigger == null)
				cb_unlockTrigger = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_UnlockTrigger);
			return cb_unlockTrigger;
		}

		/// <summary>
		/// Entry point for Java unlockTrigger, forwarding to the override.
		/// </summary>
		static int n_UnlockTrigger (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.UnlockTrigger ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for isReading. Java sees isReading as a method even though .NET exposes
		/// it as a property.
		/// </summary>
		static Delegate cb_isReading;
#pragma warning disable 0169
		/// <summary>
		/// Connector named on the IsReading getter. PP_Z returns a boolean.
		/// </summary>
		static Delegate GetIsReadingHandler ()
		{
			if (cb_isReading == null)
				cb_isReading = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsReading);
			return cb_isReading;
		}

		/// <summary>
		/// Entry point for Java isReading()Z. It reads the managed property of the resolved peer.
		/// </summary>
		static bool n_IsReading (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the property getter, so a subclass's IsReading implementation is what Java
			// observes.
			return __this.IsReading;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='addDataListener' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.IScanManagerServiceDataListener']]"
		[Register ("addDataListener", "(Lcom/keyence/autoid/sdk/scan/IScanManagerServiceDataListener;)I", "GetAddDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_Handler")]
		public abstract int AddDataListener (global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='beginEdit' and count(parameter)=0]"
		[Register ("beginEdit", "()Z", "GetBeginEditHandler")]
		public abstract bool BeginEdit ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='cancelRead' and count(parameter)=0]"
		[Register ("cancelRead", "()V", "GetCancelReadHandler")]
		public abstract void CancelRead ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='checkFloatParam' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float']]"
		[Register ("checkFloatParam", "(Ljava/lang/String;F)Z", "GetCheckFloatParam_Ljava_lang_String_FHandler")]
		public abstract bool CheckFloatParam (string? p0, float p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='checkIntParam' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("checkIntParam", "(Ljava/lang/String;I)Z", "GetCheckIntParam_Ljava_lang_String_IHandler")]
		public abstract bool CheckIntParam (string? p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='checkStringParam' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("checkStringParam", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetCheckStringParam_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract bool CheckStringParam (string? p0, string? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='endEdit' and count(parameter)=0]"
		[Register ("endEdit", "()Z", "GetEndEditHandler")]
		public abstract bool EndEdit ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='executeActionAsync' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("executeActionAsync", "(ILjava/lang/String;)V", "GetExecuteActionAsync_ILjava_lang_String_Handler")]
		public abstract void ExecuteActionAsync (int p0, string? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='getBooleanParam' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getBooleanParam", "(Ljava/lang/String;)Z", "GetGetBooleanParam_Ljava_lang_String_Handler")]
		public abstract bool GetBooleanParam (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='getFloatParam' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getFloatParam", "(Ljava/lang/String;)F", "GetGetFloatParam_Ljava_lang_String_Handler")]
		public abstract float GetFloatParam (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='getIntParam' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getIntParam", "(Ljava/lang/String;)I", "GetGetIntParam_Ljava_lang_String_Handler")]
		public abstract int GetIntParam (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='getStringParam' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getStringParam", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetStringParam_Ljava_lang_String_Handler")]
		public abstract string? GetStringParam (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='lockTrigger' and count(parameter)=0]"
		[Register ("lockTrigger", "()I", "GetLockTriggerHandler")]
		public abstract int LockTrigger ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='read' and count(parameter)=0]"
		[Register ("read", "()I", "GetReadHandler")]
		public abstract int Read ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='removeDataListener' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.IScanManagerServiceDataListener']]"
		[Register ("removeDataListener", "(Lcom/keyence/autoid/sdk/scan/IScanManagerServiceDataListener;)I", "GetRemoveDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_Handler")]
		public abstract int RemoveDataListener (global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='setBooleanParam' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("setBooleanParam", "(Ljava/lang/String;Z)I", "GetSetBooleanParam_Ljava_lang_String_ZHandler")]
		public abstract int SetBooleanParam (string? p0, bool p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='setFloatParam' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float']]"
		[Register ("setFloatParam", "(Ljava/lang/String;F)I", "GetSetFloatParam_Ljava_lang_String_FHandler")]
		public abstract int SetFloatParam (string? p0, float p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='setIntParam' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("setIntParam", "(Ljava/lang/String;I)I", "GetSetIntParam_Ljava_lang_String_IHandler")]
		public abstract int SetIntParam (string? p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='setStringParam' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setStringParam", "(Ljava/lang/String;Ljava/lang/String;)I", "GetSetStringParam_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract int SetStringParam (string? p0, string? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='unlockTrigger' and count(parameter)=0]"
		[Register ("unlockTrigger", "()I", "GetUnlockTriggerHandler")]
		public abstract int UnlockTrigger ();

		/// <summary>
		/// Abstract getter only. A subclass must supply the value, and Java calls to isReading
		/// reach it through GetIsReadingHandler.
		/// </summary>
		public abstract bool IsReading {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='isReading' and count(parameter)=0]"
			[Register ("isReading", "()Z", "GetIsReadingHandler")]
			get;
		}

		/// <summary>
		/// Wraps the Java IScanManagerService$Stub$Proxy class. Each member calls the same-named
		/// Java method on the wrapped object instead of running managed logic.
		/// </summary>
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/IScanManagerService$Stub$Proxy", DoNotGenerateAcw=true)]
		public class Proxy : global::Java.Lang.Object, global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService {
			/// <summary>
			/// A separate cache from the Stub's: Proxy method IDs are looked up on the Proxy class,
			/// so both classes need their own __id-keyed entries.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/IScanManagerService$Stub$Proxy", typeof (Proxy));

			/// <summary>
			/// Points inherited Java.Lang.Object members at the Proxy class cache.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Hides the base class_ref so this nested type reports the Proxy class handle, not the
			/// Stub or Object one.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Marks the Proxy class as the dispatch boundary for managed subclasses of Proxy.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed counterpart of ThresholdClass for Proxy.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Proxy has no public constructor, so managed code gets one as the wrapper of an
			/// existing Java Proxy, for example from AsInterface, or through a subclass.
			/// </summary>
			protected Proxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Delegate cache for getInterfaceDescriptor on a managed subclass of Proxy.
			/// </summary>
			static Delegate cb_getInterfaceDescriptor;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on the InterfaceDescriptor getter: no arguments, object reference
			/// out.
			/// </summary>
			static Delegate GetGetInterfaceDescriptorHandler ()
			{
				if (cb_getInterfaceDescriptor == null)
					cb_getInterfaceDescriptor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInterfaceDescriptor);
				return cb_getInterfaceDescriptor;
			}

			/// <summary>
			/// Entry point for Java getInterfaceDescriptor. The managed string is copied into a new
			/// Java string that Java owns.
			/// </summary>
			static IntPtr n_GetInterfaceDescriptor (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.NewString (__this.InterfaceDescriptor);
			}
#pragma warning restore 0169

			/// <summary>
			/// Exposes Java getInterfaceDescriptor() as a read-only property. Every read makes a
			/// JNI call, and the value is not cached.
			/// </summary>
			public virtual unsafe string? InterfaceDescriptor {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='getInterfaceDescriptor' and count(parameter)=0]"
				[Register ("getInterfaceDescriptor", "()Ljava/lang/String;", "GetGetInterfaceDescriptorHandler")]
				get {
					// Key for the descriptor method in the Proxy cache.
					const string __id = "getInterfaceDescriptor.()Ljava/lang/String;";
			
					// No arguments, so the argument pointer is null. The result is a local
					// reference to a Java string.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Copies the Java string into a managed string and releases the local
					// reference. A null descriptor comes back as null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for isReading on a managed subclass of Proxy.
			/// </summary>
			static Delegate cb_isReading;
#pragma warning disable 0169
			/// <summary>
			/// Connector named on the Proxy IsReading getter.
			/// </summary>
			static Delegate GetIsReadingHandler ()
			{
				if (cb_isReading == null)
					cb_isReading = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsReading);
				return cb_isReading;
			}

			/// <summary>
			/// Entry point that lets Java reach a subclass override of IsReading.
			/// </summary>
			static bool n_IsReading (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsReading;
			}
#pragma warning restore 0169

			/// <summary>
			/// Virtual here, unlike the abstract Stub version, because the Proxy has a Java
			/// implementation to call.
			/// </summary>
			public virtual unsafe bool IsReading {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='isReading' and count(parameter)=0]"
				[Register ("isReading", "()Z", "GetIsReadingHandler")]
				get {
					// Key for isReading in the Proxy cache.
					const string __id = "isReading.()Z";
			
					// Returns the Java boolean directly. Every read is a fresh call.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}
			}

			/// <summary>
			/// Delegate cache for addDataListener on a managed subclass of Proxy.
			/// </summary>
			static Delegate cb_addDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy AddDataListener.
			/// </summary>
			static Delegate GetAddDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_Handler ()
			{
				if (cb_addDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ == null)
					cb_addDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_AddDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_);
				return cb_addDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_;
			}

			/// <summary>
			/// Forwards a Java call to the managed AddDataListener, wrapping the listener without
			/// ownership.
			/// </summary>
			static int n_AddDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.AddDataListener (p0);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='addDataListener' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.IScanManagerServiceDataListener']]"
			[Register ("addDataListener", "(Lcom/keyence/autoid/sdk/scan/IScanManagerServiceDataListener;)I", "GetAddDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_Handler")]
			public virtual unsafe int AddDataListener (global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener? p0)
			{
				// Key for addDataListener in the Proxy cache.
				const string __id = "addDataListener.(Lcom/keyence/autoid/sdk/scan/IScanManagerServiceDataListener;)I";
			
				// One slot, for the listener reference.
				var __args = stackalloc JniArgumentValue [1];
				// Passes the listener wrapper's own handle, or a null reference. No new reference
				// is created, so none has to be deleted afterward.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The int returned by Java is passed to the caller unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				// Keeps the listener wrapper reachable until the JNI call has returned. Otherwise
				// the collector could finalize it, and release its handle, while Java is still
				// using the raw pointer taken above.
				GC.KeepAlive (p0);
				return __rm;
			}

			/// <summary>
			/// Delegate cache for asBinder on a managed subclass of Proxy.
			/// </summary>
			static Delegate cb_asBinder;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy AsBinder.
			/// </summary>
			static Delegate GetAsBinderHandler ()
			{
				if (cb_asBinder == null)
					cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
				return cb_asBinder;
			}

			/// <summary>
			/// Entry point returning the subclass's IBinder to Java as a new local reference.
			/// </summary>
			static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='asBinder' and count(parameter)=0]"
			[Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
			public virtual unsafe global::Android.OS.IBinder? AsBinder ()
			{
				// Key for asBinder in the Proxy cache.
				const string __id = "asBinder.()Landroid/os/IBinder;";
			
				// Calls Java asBinder on the wrapped Proxy. The result is a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes ownership of that reference, and a null result stays null.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for beginEdit on a Proxy subclass.
			/// </summary>
			static Delegate cb_beginEdit;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy BeginEdit.
			/// </summary>
			static Delegate GetBeginEditHandler ()
			{
				if (cb_beginEdit == null)
					cb_beginEdit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_BeginEdit);
				return cb_beginEdit;
			}

			/// <summary>
			/// Entry point forwarding Java beginEdit to the managed override.
			/// </summary>
			static bool n_BeginEdit (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.BeginEdit ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='beginEdit' and count(parameter)=0]"
			[Register ("beginEdit", "()Z", "GetBeginEditHandler")]
			public virtual unsafe bool BeginEdit ()
			{
				// Key for beginEdit in the Proxy cache.
				const string __id = "beginEdit.()Z";
			
				// No arguments. The Java boolean comes back directly.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			/// <summary>
			/// Delegate cache for cancelRead on a Proxy subclass.
			/// </summary>
			static Delegate cb_cancelRead;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy CancelRead.
			/// </summary>
			static Delegate GetCancelReadHandler ()
			{
				if (cb_cancelRead == null)
					cb_cancelRead = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelRead);
				return cb_cancelRead;
			}

			/// <summary>
			/// Entry point forwarding Java cancelRead to the managed override.
			/// </summary>
			static void n_CancelRead (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.CancelRead ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='cancelRead' and count(parameter)=0]"
			[Register ("cancelRead", "()V", "GetCancelReadHandler")]
			public virtual unsafe void CancelRead ()
			{
				// Key for cancelRead in the Proxy cache.
				const string __id = "cancelRead.()V";
			
				// Void call with no arguments. Any Java exception surfaces through Java.Interop as
				// a managed exception.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			/// <summary>
			/// Delegate cache for checkFloatParam on a Proxy subclass.
			/// </summary>
			static Delegate cb_checkFloatParam_Ljava_lang_String_F;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy CheckFloatParam.
			/// </summary>
			static Delegate GetCheckFloatParam_Ljava_lang_String_FHandler ()
			{
				if (cb_checkFloatParam_Ljava_lang_String_F == null)
					cb_checkFloatParam_Ljava_lang_String_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_Z) n_CheckFloatParam_Ljava_lang_String_F);
				return cb_checkFloatParam_Ljava_lang_String_F;
			}

			/// <summary>
			/// Entry point converting the Java string and passing the float to the managed
			/// override.
			/// </summary>
			static bool n_CheckFloatParam_Ljava_lang_String_F (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.CheckFloatParam (p0, p1);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='checkFloatParam' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float']]"
			[Register ("checkFloatParam", "(Ljava/lang/String;F)Z", "GetCheckFloatParam_Ljava_lang_String_FHandler")]
			public virtual unsafe bool CheckFloatParam (string? p0, float p1)
			{
				// Key for checkFloatParam in the Proxy cache.
				const string __id = "checkFloatParam.(Ljava/lang/String;F)Z";
				// Creates the Java string before the try, so the finally block always has a
				// defined handle to delete. A null string becomes a zero handle, which Java
				// receives as null.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Two slots: the string reference, then the float, in signature order
					// (Ljava/lang/String;F)Z.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					// The boolean is returned from inside the try, and the finally block still
					// runs to release the string.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					// Deletes the local reference made by NewString. Without this, repeated calls
					// would fill the JNI local reference table of the calling thread.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for checkIntParam on a Proxy subclass.
			/// </summary>
			static Delegate cb_checkIntParam_Ljava_lang_String_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy CheckIntParam.
			/// </summary>
			static Delegate GetCheckIntParam_Ljava_lang_String_IHandler ()
			{
				if (cb_checkIntParam_Ljava_lang_String_I == null)
					cb_checkIntParam_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_CheckIntParam_Ljava_lang_String_I);
				return cb_checkIntParam_Ljava_lang_String_I;
			}

			/// <summary>
			/// Entry point converting the string and passing the int to the managed override.
			/// </summary>
			static bool n_CheckIntParam_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.CheckIntParam (p0, p1);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='checkIntParam' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
			[Register ("checkIntParam", "(Ljava/lang/String;I)Z", "GetCheckIntParam_Ljava_lang_String_IHandler")]
			public virtual unsafe bool CheckIntParam (string? p0, int p1)
			{
				// Key for checkIntParam in the Proxy cache.
				const string __id = "checkIntParam.(Ljava/lang/String;I)Z";
				// The Java copy of the name lives only for this call and is deleted in finally.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Slot 0 holds the string reference and slot 1 the int. CheckIntParam("k", 5)
					// sends a new Java string and 5.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					// Releases the temporary Java string whether the call returned or threw.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for checkStringParam on a Proxy subclass.
			/// </summary>
			static Delegate cb_checkStringParam_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy CheckStringParam.
			/// </summary>
			static Delegate GetCheckStringParam_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_checkStringParam_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_checkStringParam_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_CheckStringParam_Ljava_lang_String_Ljava_lang_String_);
				return cb_checkStringParam_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point copying both Java strings before calling the managed override.
			/// </summary>
			static bool n_CheckStringParam_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.CheckStringParam (p0, p1);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='checkStringParam' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("checkStringParam", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetCheckStringParam_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe bool CheckStringParam (string? p0, string? p1)
			{
				// Key for checkStringParam in the Proxy cache.
				const string __id = "checkStringParam.(Ljava/lang/String;Ljava/lang/String;)Z";
				// Two temporary Java strings are needed, one per argument, and each is released in
				// finally.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					// Both slots hold string references, first p0 then p1.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (native_p1);
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					// Each temporary reference is deleted separately. Both NewString results must
					// be released.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			/// <summary>
			/// Delegate cache for endEdit on a Proxy subclass.
			/// </summary>
			static Delegate cb_endEdit;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy EndEdit.
			/// </summary>
			static Delegate GetEndEditHandler ()
			{
				if (cb_endEdit == null)
					cb_endEdit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_EndEdit);
				return cb_endEdit;
			}

			/// <summary>
			/// Entry point forwarding Java endEdit to the managed override.
			/// </summary>
			static bool n_EndEdit (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.EndEdit ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='endEdit' and count(parameter)=0]"
			[Register ("endEdit", "()Z", "GetEndEditHandler")]
			public virtual unsafe bool EndEdit ()
			{
				// Key for endEdit in the Proxy cache.
				const string __id = "endEdit.()Z";
			
				// No arguments. The Java boolean result is returned as is.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			/// <summary>
			/// Delegate cache for executeActionAsync on a Proxy subclass.
			/// </summary>
			static Delegate cb_executeActionAsync_ILjava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy ExecuteActionAsync.
			/// </summary>
			static Delegate GetExecuteActionAsync_ILjava_lang_String_Handler ()
			{
				if (cb_executeActionAsync_ILjava_lang_String_ == null)
					cb_executeActionAsync_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_ExecuteActionAsync_ILjava_lang_String_);
				return cb_executeActionAsync_ILjava_lang_String_;
			}

			/// <summary>
			/// Entry point where the int comes before the string, as in the Java signature.
			/// </summary>
			static void n_ExecuteActionAsync_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.ExecuteActionAsync (p0, p1);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='executeActionAsync' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
			[Register ("executeActionAsync", "(ILjava/lang/String;)V", "GetExecuteActionAsync_ILjava_lang_String_Handler")]
			public virtual unsafe void ExecuteActionAsync (int p0, string? p1)
			{
				// Key for executeActionAsync in the Proxy cache.
				const string __id = "executeActionAsync.(ILjava/lang/String;)V";
				// Only the string argument needs a Java reference. The int is passed by value.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					// Slot 0 is the int and slot 1 the string, matching (ILjava/lang/String;)V.
					// ExecuteActionAsync(2, "a") fills them with 2 and a new Java string.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (native_p1);
					// Returns nothing. The Java method's own behaviour decides when the action
					// runs.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// The string reference is released as soon as the Java call returns.
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			/// <summary>
			/// Delegate cache for getBooleanParam on a Proxy subclass.
			/// </summary>
			static Delegate cb_getBooleanParam_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy GetBooleanParam.
			/// </summary>
			static Delegate GetGetBooleanParam_Ljava_lang_String_Handler ()
			{
				if (cb_getBooleanParam_Ljava_lang_String_ == null)
					cb_getBooleanParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_GetBooleanParam_Ljava_lang_String_);
				return cb_getBooleanParam_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point converting the name and returning the managed override's boolean.
			/// </summary>
			static bool n_GetBooleanParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.GetBooleanParam (p0);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='getBooleanParam' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("getBooleanParam", "(Ljava/lang/String;)Z", "GetGetBooleanParam_Ljava_lang_String_Handler")]
			public virtual unsafe bool GetBooleanParam (string? p0)
			{
				// Key for getBooleanParam in the Proxy cache.
				const string __id = "getBooleanParam.(Ljava/lang/String;)Z";
				// Temporary Java string for the name, released in finally.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Reads the Java boolean for the given name and returns it directly.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for getFloatParam on a Proxy subclass.
			/// </summary>
			static Delegate cb_getFloatParam_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy GetFloatParam.
			/// </summary>
			static Delegate GetGetFloatParam_Ljava_lang_String_Handler ()
			{
				if (cb_getFloatParam_Ljava_lang_String_ == null)
					cb_getFloatParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_F) n_GetFloatParam_Ljava_lang_String_);
				return cb_getFloatParam_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point converting the name and returning the managed float.
			/// </summary>
			static float n_GetFloatParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				float __ret = __this.GetFloatParam (p0);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='getFloatParam' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("getFloatParam", "(Ljava/lang/String;)F", "GetGetFloatParam_Ljava_lang_String_Handler")]
			public virtual unsafe float GetFloatParam (string? p0)
			{
				// Key for getFloatParam in the Proxy cache.
				const string __id = "getFloatParam.(Ljava/lang/String;)F";
				// Temporary Java string for the name.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Single is the .NET name for float. The invoke kind has to match the F return
					// in the signature, or JNI reads the wrong return type.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
					return __rm;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for getIntParam on a Proxy subclass.
			/// </summary>
			static Delegate cb_getIntParam_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy GetIntParam.
			/// </summary>
			static Delegate GetGetIntParam_Ljava_lang_String_Handler ()
			{
				if (cb_getIntParam_Ljava_lang_String_ == null)
					cb_getIntParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetIntParam_Ljava_lang_String_);
				return cb_getIntParam_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point converting the name and returning the managed int.
			/// </summary>
			static int n_GetIntParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.GetIntParam (p0);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='getIntParam' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("getIntParam", "(Ljava/lang/String;)I", "GetGetIntParam_Ljava_lang_String_Handler")]
			public virtual unsafe int GetIntParam (string? p0)
			{
				// Key for getIntParam in the Proxy cache.
				const string __id = "getIntParam.(Ljava/lang/String;)I";
				// Temporary Java string for the name.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
					return __rm;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for getStringParam on a Proxy subclass.
			/// </summary>
			static Delegate cb_getStringParam_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy GetStringParam.
			/// </summary>
			static Delegate GetGetStringParam_Ljava_lang_String_Handler ()
			{
				if (cb_getStringParam_Ljava_lang_String_ == null)
					cb_getStringParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetStringParam_Ljava_lang_String_);
				return cb_getStringParam_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point whose managed result has to be copied into a new Java string for the
			/// return.
			/// </summary>
			static IntPtr n_GetStringParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.NewString (__this.GetStringParam (p0));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='getStringParam' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("getStringParam", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetStringParam_Ljava_lang_String_Handler")]
			public virtual unsafe string? GetStringParam (string? p0)
			{
				// Key for getStringParam in the Proxy cache.
				const string __id = "getStringParam.(Ljava/lang/String;)Ljava/lang/String;";
				// Temporary Java string for the name argument.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The result is an object, so it comes back as a local reference rather than a
					// primitive.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The result is copied and its reference released before the finally block
					// deletes the argument reference. Both references are therefore freed on the
					// normal path.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for lockTrigger on a Proxy subclass.
			/// </summary>
			static Delegate cb_lockTrigger;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy LockTrigger.
			/// </summary>
			static Delegate GetLockTriggerHandler ()
			{
				if (cb_lockTrigger == null)
					cb_lockTrigger = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_LockTrigger);
				return cb_lockTrigger;
			}

			/// <summary>
			/// Entry point forwarding Java lockTrigger to the managed override.
			/// </summary>
			static int n_LockTrigger (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.LockTrigger ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='lockTrigger' and count(parameter)=0]"
			[Register ("lockTrigger", "()I", "GetLockTriggerHandler")]
			public virtual unsafe int LockTrigger ()
			{
				// Key for lockTrigger in the Proxy cache.
				const string __id = "lockTrigger.()I";
			
				// No arguments. The Java int is returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

			/// <summary>
			/// Delegate cache for read on a Proxy subclass.
			/// </summary>
			static Delegate cb_read;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy Read.
			/// </summary>
			static Delegate GetReadHandler ()
			{
				if (cb_read == null)
					cb_read = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Read);
				return cb_read;
			}

			/// <summary>
			/// Entry point forwarding Java read to the managed override.
			/// </summary>
			static int n_Read (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Read ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='read' and count(parameter)=0]"
			[Register ("read", "()I", "GetReadHandler")]
			public virtual unsafe int Read ()
			{
				// Key for read in the Proxy cache.
				const string __id = "read.()I";
			
				// No arguments. The Java int result goes to the caller as is.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

			/// <summary>
			/// Delegate cache for removeDataListener on a Proxy subclass.
			/// </summary>
			static Delegate cb_removeDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy RemoveDataListener.
			/// </summary>
			static Delegate GetRemoveDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_Handler ()
			{
				if (cb_removeDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ == null)
					cb_removeDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_RemoveDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_);
				return cb_removeDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_;
			}

			/// <summary>
			/// Entry point wrapping the listener without ownership and forwarding it.
			/// </summary>
			static int n_RemoveDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.RemoveDataListener (p0);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='removeDataListener' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.IScanManagerServiceDataListener']]"
			[Register ("removeDataListener", "(Lcom/keyence/autoid/sdk/scan/IScanManagerServiceDataListener;)I", "GetRemoveDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_Handler")]
			public virtual unsafe int RemoveDataListener (global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener? p0)
			{
				// Key for removeDataListener in the Proxy cache.
				const string __id = "removeDataListener.(Lcom/keyence/autoid/sdk/scan/IScanManagerServiceDataListener;)I";
			
				// One slot, for the listener reference.
				var __args = stackalloc JniArgumentValue [1];
				// The listener's own handle is passed, so there is no temporary reference to clean
				// up.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				// As in AddDataListener, keeps the listener wrapper alive until Java has finished
				// with its handle.
				GC.KeepAlive (p0);
				return __rm;
			}

			/// <summary>
			/// Delegate cache for setBooleanParam on a Proxy subclass.
			/// </summary>
			static Delegate cb_setBooleanParam_Ljava_lang_String_Z;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy SetBooleanParam.
			/// </summary>
			static Delegate GetSetBooleanParam_Ljava_lang_String_ZHandler ()
			{
				if (cb_setBooleanParam_Ljava_lang_String_Z == null)
					cb_setBooleanParam_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_I) n_SetBooleanParam_Ljava_lang_String_Z);
				return cb_setBooleanParam_Ljava_lang_String_Z;
			}

			/// <summary>
			/// Entry point converting the name and passing the bool to the managed override.
			/// </summary>
			static int n_SetBooleanParam_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.SetBooleanParam (p0, p1);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='setBooleanParam' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
			[Register ("setBooleanParam", "(Ljava/lang/String;Z)I", "GetSetBooleanParam_Ljava_lang_String_ZHandler")]
			public virtual unsafe int SetBooleanParam (string? p0, bool p1)
			{
				// Key for setBooleanParam in the Proxy cache.
				const string __id = "setBooleanParam.(Ljava/lang/String;Z)I";
				// Temporary Java string for the name.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// SetBooleanParam("x", true) fills slot 0 with a new Java string for "x" and
					// slot 1 with true.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					// The int from Java goes back unchanged, and the finally block still releases
					// the name.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
					return __rm;
				} finally {
					// Releases the temporary string after the call, whatever its outcome.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for setFloatParam on a Proxy subclass.
			/// </summary>
			static Delegate cb_setFloatParam_Ljava_lang_String_F;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy SetFloatParam.
			/// </summary>
			static Delegate GetSetFloatParam_Ljava_lang_String_FHandler ()
			{
				if (cb_setFloatParam_Ljava_lang_String_F == null)
					cb_setFloatParam_Ljava_lang_String_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_I) n_SetFloatParam_Ljava_lang_String_F);
				return cb_setFloatParam_Ljava_lang_String_F;
			}

			/// <summary>
			/// Entry point converting the name and passing the float to the managed override.
			/// </summary>
			static int n_SetFloatParam_Ljava_lang_String_F (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.SetFloatParam (p0, p1);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='setFloatParam' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float']]"
			[Register ("setFloatParam", "(Ljava/lang/String;F)I", "GetSetFloatParam_Ljava_lang_String_FHandler")]
			public virtual unsafe int SetFloatParam (string? p0, float p1)
			{
				// Key for setFloatParam in the Proxy cache.
				const string __id = "setFloatParam.(Ljava/lang/String;F)I";
				// Temporary Java string for the name.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Slot 0 holds the name reference and slot 1 the float, matching
					// (Ljava/lang/String;F)I.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					// Returns the Java int as given.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
					return __rm;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for setIntParam on a Proxy subclass.
			/// </summary>
			static Delegate cb_setIntParam_Ljava_lang_String_I;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy SetIntParam.
			/// </summary>
			static Delegate GetSetIntParam_Ljava_lang_String_IHandler ()
			{
				if (cb_setIntParam_Ljava_lang_String_I == null)
					cb_setIntParam_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_SetIntParam_Ljava_lang_String_I);
				return cb_setIntParam_Ljava_lang_String_I;
			}

			/// <summary>
			/// Entry point converting the name and passing the int to the managed override.
			/// </summary>
			static int n_SetIntParam_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.SetIntParam (p0, p1);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='setIntParam' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
			[Register ("setIntParam", "(Ljava/lang/String;I)I", "GetSetIntParam_Ljava_lang_String_IHandler")]
			public virtual unsafe int SetIntParam (string? p0, int p1)
			{
				// Key for setIntParam in the Proxy cache.
				const string __id = "setIntParam.(Ljava/lang/String;I)I";
				// Temporary Java string for the name.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// Slot 0 holds the name reference and slot 1 the int. SetIntParam("n", 10)
					// sends a new Java string and 10.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (p1);
					// Returns the Java int as given.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
					return __rm;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for setStringParam on a Proxy subclass.
			/// </summary>
			static Delegate cb_setStringParam_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy SetStringParam.
			/// </summary>
			static Delegate GetSetStringParam_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_setStringParam_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_setStringParam_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_SetStringParam_Ljava_lang_String_Ljava_lang_String_);
				return cb_setStringParam_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point copying both Java strings before calling the managed override.
			/// </summary>
			static int n_SetStringParam_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				int __ret = __this.SetStringParam (p0, p1);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='setStringParam' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("setStringParam", "(Ljava/lang/String;Ljava/lang/String;)I", "GetSetStringParam_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe int SetStringParam (string? p0, string? p1)
			{
				// Key for setStringParam in the Proxy cache.
				const string __id = "setStringParam.(Ljava/lang/String;Ljava/lang/String;)I";
				// Two temporary Java strings, one for the name and one for the value. Both are
				// released in finally.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					// Both slots hold string references, in argument order.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (native_p1);
					// Returns the Java int as given.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
					return __rm;
				} finally {
					// Deletes both temporary references so neither stays in the thread's local
					// reference table.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			/// <summary>
			/// Delegate cache for unlockTrigger on a Proxy subclass.
			/// </summary>
			static Delegate cb_unlockTrigger;
#pragma warning disable 0169
			/// <summary>
			/// Connector for the Proxy UnlockTrigger.
			/// </summary>
			static Delegate GetUnlockTriggerHandler ()
			{
				if (cb_unlockTrigger == null)
					cb_unlockTrigger = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_UnlockTrigger);
				return cb_unlockTrigger;
			}

			/// <summary>
			/// Entry point forwarding Java unlockTrigger to the managed override.
			/// </summary>
			static int n_UnlockTrigger (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.UnlockTrigger ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/interface[@name='IScanManagerService.Stub']/method[@name='unlockTrigger' and count(parameter)=0]"
			[Register ("unlockTrigger", "()I", "GetUnlockTriggerHandler")]
			public virtual unsafe int UnlockTrigger ()
			{
				// Key for unlockTrigger in the Proxy cache.
				const string __id = "unlockTrigger.()I";
			
				// No arguments. The Java int is returned unchanged, the counterpart of
				// LockTrigger.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

		}
	}
}
