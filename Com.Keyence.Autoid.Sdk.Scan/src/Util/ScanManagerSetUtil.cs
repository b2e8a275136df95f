/*
 * Lets managed code call a Java scanner-settings class, and lets Java call managed overrides of
 * its setters. Each public setter packs its one argument into a JNI argument array and calls the
 * Java method of the same name through the shared _members table. Every setter except SetService
 * then wraps the returned status object, and SetService returns nothing. For the reverse
 * direction, each setter has a lazily built delegate whose callback turns incoming JNI handles
 * back into wrappers and calls the virtual setter. A wrapper must hold a Java handle before any
 * setter runs, either one created by the public constructor or one adopted through the protected
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/util/ScanManagerSetUtil", DoNotGenerateAcw=true)]
	public class ScanManagerSetUtil : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every instance. It binds the Java class name to this managed type and caches
		/// the class reference and the method IDs that the setters look up by their signature
		/// strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/util/ScanManagerSetUtil", typeof (ScanManagerSetUtil));

		/// <summary>
		/// Raw JNI handle of the Java class, for code in this assembly that needs the class itself
		/// rather than an instance of it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class the same shared _members table, so its lookups reuse the class
		/// reference and method IDs already cached here.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base class uses this Java class handle, together with ThresholdType, to tell an
		/// object of exactly this binding type apart from one of a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, taken from the type registered with _members.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether the wrapper takes over
		/// the given reference and later frees it, or only borrows it. The runtime uses this path
		/// when a Java object of this class reaches managed code without a wrapper.
		/// </summary>
		protected ScanManagerSetUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/constructor[@name='ScanManagerSetUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ScanManagerSetUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If Java created this object and the runtime is now building its managed peer, Handle
			// is already set and a second Java instance must not be made.
			if (Handle != IntPtr.Zero)
				return;

					// GetType() is passed instead of this class, so a managed subclass is created
					// as an instance of its own Java counterpart. "()V" is the JNI signature of
					// the no-argument constructor.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// The new object arrives as a local reference. TransferLocalRef makes the
					// wrapper take it over as the reference it keeps for its lifetime, so the
					// local reference is not leaked.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Completes creation for the "()V" constructor. The handle is attached first,
					// so this wrapper already owns the Java object when this step runs.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Caches the marshalling delegate for setCodeParamsCodabarNw7. It stays null until the
		/// getter below first runs, and that one delegate is reused for every later request.
		/// </summary>
		static Delegate cb_setCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third string in the Register attribute on SetCodeParamsCodabarNw7. The
		/// runtime calls it when it must bind a managed subclass that overrides that method to the
		/// Java native method, and it returns the cached delegate.
		/// </summary>
		static Delegate GetSetCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_Handler ()
		{
			// Builds the delegate only on first use. _JniMarshal_PPL_L matches the callback's
			// shape: JNIEnv pointer, object pointer and one reference argument, returning a
			// reference. JNINativeWrapper adds the runtime's exception handling around calls that
			// arrive from Java.
			if (cb_setCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_ == null)
				cb_setCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_);
			return cb_setCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_;
		}

		/// <summary>
		/// Java enters here when setCodeParamsCodabarNw7 is called on an object whose managed type
		/// overrides SetCodeParamsCodabarNw7. Both incoming handles belong to the Java caller,
		/// which is why DoNotTransfer is used: the wrappers borrow them and never release them.
		/// </summary>
		static IntPtr n_SetCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero native_p0 gives a null p0, so the override sees null exactly when the Java
			// caller passed null.
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's SdkStatus becomes a new local reference that Java then owns. A null
			// result becomes IntPtr.Zero, which Java sees as null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCodeParamsCodabarNw7 (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setCodeParamsCodabarNw7' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.CodabarNw7']]"
		[Register ("setCodeParamsCodabarNw7", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetCodeParamsCodabarNw7 (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7 p0)
		{
			// One slot is enough because the Java signature takes exactly one argument. stackalloc
			// keeps the array on the stack for the duration of the call, which is why the method
			// is marked unsafe.
			var __args = stackalloc JniArgumentValue [1];
			// A null p0 is sent as IntPtr.Zero, which is Java null. How the Java method treats
			// null is decided on the Java side.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The key is the Java method name, a dot, then its JNI signature, and _members caches
			// the method ID under that key. For a managed subclass the call goes to this class's
			// Java implementation instead of dispatching virtually, so an override that calls base
			// does not loop back into itself.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCodeParamsCodabarNw7.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			// TransferLocalRef gives the returned local reference to the new wrapper, which
			// releases it. A null Java result yields null here.
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps p0's wrapper reachable until the Java call has returned. Without this it could
			// be collected and finalized while Java is still using the handle read from it.
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for setCodeParamsCode128. The getter below fills it on first demand, and
		/// as a static it lives as long as the type.
		/// </summary>
		static Delegate cb_setCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the Register attribute on SetCodeParamsCode128. If this name and
		/// that string drift apart, a managed override of the setter can no longer be bound.
		/// </summary>
		static Delegate GetSetCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_Handler ()
		{
			if (cb_setCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_ == null)
				cb_setCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_);
			return cb_setCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_;
		}

		/// <summary>
		/// Java-to-managed path for setCodeParamsCode128. The borrowed handles become wrappers, the
		/// virtual SetCodeParamsCode128 runs (including any subclass override), and its status
		/// returns to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_SetCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCodeParamsCode128 (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setCodeParamsCode128' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Code128']]"
		[Register ("setCodeParamsCode128", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code128;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetCodeParamsCode128 (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128 p0)
		{
			// Same single-argument call pattern as SetCodeParamsCodabarNw7. Only the method name
			// and parameter type in the key differ, and both must match the Java method exactly or
			// no method is found.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCodeParamsCode128.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code128;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs after the result is wrapped, so p0 stays alive across the entire native call.
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Lazily built delegate for setCodeParamsCode39, shared by every subclass that overrides
		/// the setter.
		/// </summary>
		static Delegate cb_setCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate, creating it on the first request only. Its name must equal
		/// the handler string in the Register attribute on SetCodeParamsCode39.
		/// </summary>
		static Delegate GetSetCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_Handler ()
		{
			if (cb_setCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_ == null)
				cb_setCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_);
			return cb_setCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_;
		}

		/// <summary>
		/// Callback run when Java invokes setCodeParamsCode39 on an object backed by a managed
		/// override. JNI handles go in and a JNI handle comes out, so each side keeps its own
		/// reference ownership.
		/// </summary>
		static IntPtr n_SetCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// If a managed wrapper for this Java object is already registered, GetObject returns
			// that wrapper instead of creating a second one.
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code39> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCodeParamsCode39 (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setCodeParamsCode39' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Code39']]"
		[Register ("setCodeParamsCode39", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code39;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetCodeParamsCode39 (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code39 p0)
		{
			// Builds the one-element argument array from p0's handle, with IntPtr.Zero for null,
			// then calls Java by the setCodeParamsCode39 signature key.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCodeParamsCode39.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code39;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			// A non-null SdkStatus wrapper is produced only when Java returns a non-null
			// reference.
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Holds the setCodeParamsCode93 callback delegate once it has been created, so later
		/// bindings reuse it.
		/// </summary>
		static Delegate cb_setCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first call through JNINativeWrapper and hands back the same
		/// instance every time after.
		/// </summary>
		static Delegate GetSetCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_Handler ()
		{
			if (cb_setCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_ == null)
				cb_setCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_);
			return cb_setCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_;
		}

		/// <summary>
		/// Entered from Java for an overriding managed subclass. Nothing here frees native__this or
		/// native_p0, because both are borrowed from the caller.
		/// </summary>
		static IntPtr n_SetCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code93> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCodeParamsCode93 (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setCodeParamsCode93' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Code93']]"
		[Register ("setCodeParamsCode93", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code93;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetCodeParamsCode93 (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code93 p0)
		{
			// Calls setCodeParamsCode93 with p0's handle. The result and the lifetime rules are as
			// in the other setters: the returned local reference is adopted, and p0 is kept alive
			// until the call ends.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCodeParamsCode93.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code93;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			// The Java status object is wrapped with TransferLocalRef, so no local reference is
			// left behind in the current JNI frame.
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for setCodeParamsCompositeGs1_128. The type name appears unchanged in the
		/// JNI signature, underscore included.
		/// </summary>
		static Delegate cb_setCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_;
#pragma warning disable 0169
		/// <summary>
		/// First call builds and stores the delegate, and later calls only return it.
		/// </summary>
		static Delegate GetSetCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_Handler ()
		{
			if (cb_setCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_ == null)
				cb_setCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_);
			return cb_setCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_;
		}

		/// <summary>
		/// Bridges a Java call of setCodeParamsCompositeGs1_128 into the managed virtual method. A
		/// null CompositeGs1_128 from Java arrives as null.
		/// </summary>
		static IntPtr n_SetCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCodeParamsCompositeGs1_128 (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setCodeParamsCompositeGs1_128' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.CompositeGs1_128']]"
		[Register ("setCodeParamsCompositeGs1_128", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetCodeParamsCompositeGs1_128 (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128 p0)
		{
			// The signature key keeps the underscore in both the method name and the parameter
			// class name. Changing either side alone would make the method lookup fail.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCodeParamsCompositeGs1_128.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// p0 must outlive the native call because only its raw handle was placed in __args.
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Cached callback delegate for setCodeParamsCoop2Of5.
		/// </summary>
		static Delegate cb_setCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_;
#pragma warning disable 0169
		/// <summary>
		/// Lazy creation keeps the JNINativeWrapper cost off classes that never override this
		/// setter.
		/// </summary>
		static Delegate GetSetCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_Handler ()
		{
			if (cb_setCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_ == null)
				cb_setCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_);
			return cb_setCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_;
		}

		/// <summary>
		/// Wraps the borrowed handles, calls SetCodeParamsCoop2Of5 virtually and converts the
		/// returned status into a local reference for Java.
		/// </summary>
		static IntPtr n_SetCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Coop2Of5> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCodeParamsCoop2Of5 (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setCodeParamsCoop2Of5' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Coop2Of5']]"
		[Register ("setCodeParamsCoop2Of5", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Coop2Of5;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetCodeParamsCoop2Of5 (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Coop2Of5 p0)
		{
			// Same one-argument call as the other setters, keyed by the setCodeParamsCoop2Of5
			// signature.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCodeParamsCoop2Of5.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Coop2Of5;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			// Takes ownership of Java's returned reference. A null reference gives a null status.
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for setCodeParamsDatamatrix, written only by the getter below.
		/// </summary>
		static Delegate cb_setCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_;
#pragma warning disable 0169
		/// <summary>
		/// Returns one shared delegate for the setCodeParamsDatamatrix callback, creating it on the
		/// first request.
		/// </summary>
		static Delegate GetSetCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_Handler ()
		{
			if (cb_setCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_ == null)
				cb_setCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_);
			return cb_setCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_;
		}

		/// <summary>
		/// Reached only through the delegate above, when Java calls setCodeParamsDatamatrix on an
		/// object whose managed class overrides it.
		/// </summary>
		static IntPtr n_SetCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCodeParamsDatamatrix (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setCodeParamsDatamatrix' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Datamatrix']]"
		[Register ("setCodeParamsDatamatrix", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetCodeParamsDatamatrix (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix p0)
		{
			// Passes p0 by handle. The Java object is not copied here, so Java receives the same
			// object the wrapper refers to.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCodeParamsDatamatrix.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the Datamatrix wrapper reachable until the call has returned.
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Holds the setCodeParamsGs1Databar delegate once built.
		/// </summary>
		static Delegate cb_setCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_;
#pragma warning disable 0169
		/// <summary>
		/// First call creates the delegate with the _JniMarshal_PPL_L shape (one reference
		/// argument, reference result), and later calls reuse it.
		/// </summary>
		static Delegate GetSetCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_Handler ()
		{
			if (cb_setCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_ == null)
				cb_setCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_);
			return cb_setCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_;
		}

		/// <summary>
		/// Converts Java's borrowed handles into wrappers, runs the managed
		/// SetCodeParamsGs1Databar, and returns its status as a new local reference, or IntPtr.Zero
		/// for null.
		/// </summary>
		static IntPtr n_SetCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Gs1Databar> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCodeParamsGs1Databar (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setCodeParamsGs1Databar' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Gs1Databar']]"
		[Register ("setCodeParamsGs1Databar", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Gs1Databar;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetCodeParamsGs1Databar (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Gs1Databar p0)
		{
			// The Gs1Databar handle is the only argument, matching the single parameter in the JNI
			// signature.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCodeParamsGs1Databar.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Gs1Databar;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			// The wrapper releases the local reference it adopts here, so repeated calls do not
			// pile up references.
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for setCodeParamsIndustrial2Of5.
		/// </summary>
		static Delegate cb_setCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate and builds it if it is still null. Its name is tied to the
		/// Register attribute on SetCodeParamsIndustrial2Of5.
		/// </summary>
		static Delegate GetSetCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_Handler ()
		{
			if (cb_setCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_ == null)
				cb_setCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_);
			return cb_setCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_;
		}

		/// <summary>
		/// Java-side entry for a managed override of SetCodeParamsIndustrial2Of5. The handles are
		/// borrowed, and the status is handed back as a fresh local reference.
		/// </summary>
		static IntPtr n_SetCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Industrial2Of5> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCodeParamsIndustrial2Of5 (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setCodeParamsIndustrial2Of5' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Industrial2Of5']]"
		[Register ("setCodeParamsIndustrial2Of5", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Industrial2Of5;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetCodeParamsIndustrial2Of5 (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Industrial2Of5 p0)
		{
			// Sends p0 by handle, with IntPtr.Zero for null, to setCodeParamsIndustrial2Of5
			// through the cached method ID.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCodeParamsIndustrial2Of5.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Industrial2Of5;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Placed last so that p0 survives the whole native call, including wrapping of the
			// result.
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Stored delegate for the setCodeParamsItf callback.
		/// </summary>
		static Delegate cb_setCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the setCodeParamsItf delegate on the first request only.
		/// </summary>
		static Delegate GetSetCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_Handler ()
		{
			if (cb_setCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_ == null)
				cb_setCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_);
			return cb_setCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_;
		}

		/// <summary>
		/// Called from Java for managed subclasses that override SetCodeParamsItf. Because the
		/// method is virtual, an existing override runs here rather than this class's body.
		/// </summary>
		static IntPtr n_SetCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Itf> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCodeParamsItf (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setCodeParamsItf' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Itf']]"
		[Register ("setCodeParamsItf", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Itf;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetCodeParamsItf (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Itf p0)
		{
			// One-argument call to setCodeParamsItf. The key must stay identical to the Java name
			// and signature.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCodeParamsItf.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Itf;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			// Wraps the status Java returns and takes ownership of its local reference.
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for setCodeParamsOcr, filled on first use.
		/// </summary>
		static Delegate cb_setCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_;
#pragma warning disable 0169
		/// <summary>
		/// Delegate creation happens once, and every later binding request gets the same object.
		/// </summary>
		static Delegate GetSetCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_Handler ()
		{
			if (cb_setCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_ == null)
				cb_setCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_);
			return cb_setCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_;
		}

		/// <summary>
		/// Turns a Java call of setCodeParamsOcr into a call of the managed virtual method and
		/// returns its status handle.
		/// </summary>
		static IntPtr n_SetCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCodeParamsOcr (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setCodeParamsOcr' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Ocr']]"
		[Register ("setCodeParamsOcr", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetCodeParamsOcr (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr p0)
		{
			// Passes the Ocr wrapper's handle, or IntPtr.Zero for null, as the sole JNI argument.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCodeParamsOcr.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Prevents p0 from being collected while the Java method still uses its handle.
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the setCodeParamsPdf417 callback.
		/// </summary>
		static Delegate cb_setCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_;
#pragma warning disable 0169
		/// <summary>
		/// Created lazily and reused. The getter name matches the handler string in
		/// SetCodeParamsPdf417's Register attribute.
		/// </summary>
		static Delegate GetSetCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_Handler ()
		{
			if (cb_setCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_ == null)
				cb_setCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_);
			return cb_setCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_;
		}

		/// <summary>
		/// Borrowed-handle callback for setCodeParamsPdf417. A null status from the override
		/// reaches Java as null.
		/// </summary>
		static IntPtr n_SetCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Pdf417> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCodeParamsPdf417 (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setCodeParamsPdf417' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Pdf417']]"
		[Register ("setCodeParamsPdf417", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Pdf417;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetCodeParamsPdf417 (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Pdf417 p0)
		{
			// Calls setCodeParamsPdf417 with the Pdf417 handle through the shared _members table.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCodeParamsPdf417.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Pdf417;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			// TransferLocalRef hands Java's returned reference to the new SdkStatus wrapper.
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Holds the setCodeParamsPostal delegate after its first creation.
		/// </summary>
		static Delegate cb_setCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate if still null, then returns it.
		/// </summary>
		static Delegate GetSetCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_Handler ()
		{
			if (cb_setCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_ == null)
				cb_setCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_);
			return cb_setCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_;
		}

		/// <summary>
		/// Java-to-managed bridge for setCodeParamsPostal. Neither incoming handle is released
		/// here, because both belong to the caller.
		/// </summary>
		static IntPtr n_SetCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Postal> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCodeParamsPostal (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setCodeParamsPostal' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Postal']]"
		[Register ("setCodeParamsPostal", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Postal;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetCodeParamsPostal (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Postal p0)
		{
			// Sends p0's handle as the only argument of setCodeParamsPostal.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCodeParamsPostal.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Postal;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the Postal wrapper alive until after the native call and the result wrapping.
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for setCodeParamsQrCode.
		/// </summary>
		static Delegate cb_setCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the one shared delegate for the QrCode setter callback, creating it on first
		/// demand.
		/// </summary>
		static Delegate GetSetCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_Handler ()
		{
			if (cb_setCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_ == null)
				cb_setCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_);
			return cb_setCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_;
		}

		/// <summary>
		/// Wraps the borrowed handles, runs SetCodeParamsQrCode virtually and returns the status as
		/// a local reference.
		/// </summary>
		static IntPtr n_SetCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.QrCode> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCodeParamsQrCode (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setCodeParamsQrCode' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.QrCode']]"
		[Register ("setCodeParamsQrCode", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/QrCode;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetCodeParamsQrCode (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.QrCode p0)
		{
			// Same single-argument pattern, keyed by the setCodeParamsQrCode name and signature.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCodeParamsQrCode.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/QrCode;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			// Adopts the returned reference. A null Java result becomes a null SdkStatus.
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for setCodeParamsUpcEanJan.
		/// </summary>
		static Delegate cb_setCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the UpcEanJan callback delegate and reuses it afterwards.
		/// </summary>
		static Delegate GetSetCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_Handler ()
		{
			if (cb_setCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_ == null)
				cb_setCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_);
			return cb_setCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_;
		}

		/// <summary>
		/// Entered from Java when a managed subclass overrides SetCodeParamsUpcEanJan. Its status
		/// result is converted into a fresh local reference.
		/// </summary>
		static IntPtr n_SetCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.UpcEanJan> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCodeParamsUpcEanJan (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setCodeParamsUpcEanJan' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.UpcEanJan']]"
		[Register ("setCodeParamsUpcEanJan", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/UpcEanJan;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetCodeParamsUpcEanJan (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.UpcEanJan p0)
		{
			// Calls setCodeParamsUpcEanJan with p0's handle, or Java null when p0 is null.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCodeParamsUpcEanJan.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/UpcEanJan;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps p0 reachable until the Java call has completed.
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for setCodeType. This setter takes a CodeType from the scanparams package
		/// rather than a codeParams type.
		/// </summary>
		static Delegate cb_setCodeType_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_;
#pragma warning disable 0169
		/// <summary>
		/// First request builds the setCodeType delegate, and later requests return it unchanged.
		/// </summary>
		static Delegate GetSetCodeType_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_Handler ()
		{
			if (cb_setCodeType_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_ == null)
				cb_setCodeType_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCodeType_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_);
			return cb_setCodeType_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_;
		}

		/// <summary>
		/// Bridges Java's setCodeType call to the managed virtual SetCodeType and returns its
		/// status as a local reference.
		/// </summary>
		static IntPtr n_SetCodeType_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeType> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetCodeType (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setCodeType' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.CodeType']]"
		[Register ("setCodeType", "(Lcom/keyence/autoid/sdk/scan/scanparams/CodeType;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetCodeType_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetCodeType (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeType p0)
		{
			// The signature key names the scanparams CodeType class, so the lookup depends on that
			// exact package path.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCodeType.(Lcom/keyence/autoid/sdk/scan/scanparams/CodeType;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			// Wraps and takes ownership of the returned status reference.
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Holds the setDataFormat callback delegate once created.
		/// </summary>
		static Delegate cb_setDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_;
#pragma warning disable 0169
		/// <summary>
		/// Lazy, one-time creation of the DataFormat callback delegate.
		/// </summary>
		static Delegate GetSetDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_Handler ()
		{
			if (cb_setDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_ == null)
				cb_setDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_);
			return cb_setDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_;
		}

		/// <summary>
		/// Java-side entry for managed overrides of SetDataFormat. The handles are borrowed and the
		/// result is returned as a new local reference.
		/// </summary>
		static IntPtr n_SetDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetDataFormat (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setDataFormat' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.DataFormat']]"
		[Register ("setDataFormat", "(Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetDataFormat (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat p0)
		{
			// Passes the DataFormat handle as the single JNI argument to setDataFormat.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setDataFormat.(Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// p0 must stay alive for as long as Java may use the handle taken from it.
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for setDataOutput.
		/// </summary>
		static Delegate cb_setDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the setDataOutput delegate, creating it on the first call.
		/// </summary>
		static Delegate GetSetDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_Handler ()
		{
			if (cb_setDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_ == null)
				cb_setDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_);
			return cb_setDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_;
		}

		/// <summary>
		/// Converts the Java call of setDataOutput into a call of the virtual SetDataOutput, then
		/// hands the status back to Java.
		/// </summary>
		static IntPtr n_SetDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataOutput> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetDataOutput (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setDataOutput' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.DataOutput']]"
		[Register ("setDataOutput", "(Lcom/keyence/autoid/sdk/scan/scanparams/DataOutput;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetDataOutput (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataOutput p0)
		{
			// One-argument call keyed by the setDataOutput name and its JNI signature.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setDataOutput.(Lcom/keyence/autoid/sdk/scan/scanparams/DataOutput;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			// The returned local reference is taken over by the wrapper, so nothing is left to
			// free here.
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the setScanParams callback.
		/// </summary>
		static Delegate cb_setScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the ScanParams callback delegate once and then reuses it.
		/// </summary>
		static Delegate GetSetScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_Handler ()
		{
			if (cb_setScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_ == null)
				cb_setScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_);
			return cb_setScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_;
		}

		/// <summary>
		/// Called from Java for a managed override of SetScanParams. A null ScanParams from Java
		/// arrives as null.
		/// </summary>
		static IntPtr n_SetScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetScanParams (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setScanParams' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.ScanParams']]"
		[Register ("setScanParams", "(Lcom/keyence/autoid/sdk/scan/scanparams/ScanParams;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetScanParams (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams p0)
		{
			// Sends the ScanParams handle, or IntPtr.Zero, to setScanParams through the shared
			// method table.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setScanParams.(Lcom/keyence/autoid/sdk/scan/scanparams/ScanParams;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the ScanParams wrapper reachable until the Java call finishes.
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for setService. Unlike the other setters, this callback returns nothing.
		/// </summary>
		static Delegate cb_setService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_;
#pragma warning disable 0169
		/// <summary>
		/// Uses the _JniMarshal_PPL_V shape (one reference argument, void result) because
		/// setService returns void in Java.
		/// </summary>
		static Delegate GetSetService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_Handler ()
		{
			if (cb_setService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_ == null)
				cb_setService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_);
			return cb_setService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_;
		}

		/// <summary>
		/// Void bridge for setService. It wraps the borrowed handles, runs the virtual SetService
		/// and has no result handle to produce.
		/// </summary>
		static void n_SetService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The parameter is the IScanManagerService interface, so GetObject returns an object
			// typed as that interface for the override to receive.
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetService (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setService' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.IScanManagerService']]"
		[Register ("setService", "(Lcom/keyence/autoid/sdk/scan/IScanManagerService;)V", "GetSetService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_Handler")]
		public virtual unsafe void SetService (global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService p0)
		{
			// Only one argument slot is needed because setService takes a single reference.
			var __args = stackalloc JniArgumentValue [1];
			// The cast to Java.Lang.Object is needed because the parameter type is an interface. A
			// non-null p0 that is not a Java.Lang.Object makes this explicit cast throw
			// InvalidCastException before any Java call.
			__args [0] = new JniArgumentValue ((((global::Java.Lang.Object) p0) == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Void variant of the call. No result comes back, so there is nothing to wrap or
			// release.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setService.(Lcom/keyence/autoid/sdk/scan/IScanManagerService;)V", this, __args);
			// Keeps p0 alive until setService has returned, because only its raw handle went into
			// __args.
			global::System.GC.KeepAlive (p0);
		}

		/// <summary>
		/// Holds the setUserFeedback callback delegate after its first creation.
		/// </summary>
		static Delegate cb_setUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and returns the UserFeedback callback delegate. Its name must match the
		/// Register attribute on SetUserFeedback.
		/// </summary>
		static Delegate GetSetUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_Handler ()
		{
			if (cb_setUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_ == null)
				cb_setUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_);
			return cb_setUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_;
		}

		/// <summary>
		/// Java-to-managed entry for overrides of SetUserFeedback. The handles are borrowed, and
		/// the status returns as a new local reference or IntPtr.Zero.
		/// </summary>
		static IntPtr n_SetUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerSetUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Keyence.Autoid.Sdk.Scan.Scanparams.UserFeedback> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetUserFeedback (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ScanManagerSetUtil']/method[@name='setUserFeedback' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.UserFeedback']]"
		[Register ("setUserFeedback", "(Lcom/keyence/autoid/sdk/scan/scanparams/UserFeedback;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetUserFeedback (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.UserFeedback p0)
		{
			// Same one-argument pattern as the other status-returning setters, keyed by the
			// setUserFeedback signature.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setUserFeedback.(Lcom/keyence/autoid/sdk/scan/scanparams/UserFeedback;)Lcom/keyence/autoid/sdk/SdkStatus;", this, __args);
			// Adopts Java's returned reference into an SdkStatus wrapper. A null reference gives
			// null.
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the UserFeedback wrapper reachable until the native call and the result
			// wrapping are done.
			global::System.GC.KeepAlive (p0);
			return __ret;
		}

	}
}
