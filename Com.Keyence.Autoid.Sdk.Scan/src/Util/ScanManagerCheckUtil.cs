/*
 * Exposes a Java checker class to managed code through JNI. Each Check* method passes one
 * parameter object's JNI handle to the Java method of the same name and wraps the returned
 * java.util.ArrayList of strings as IList<string>. Calls also run the other way. For a managed
 * subclass that overrides a Check* method or SetService, the runtime asks the matching Get…Handler
 * for a cached delegate. It registers that delegate as the native implementation. Java then calls
 * the n_ entry point, which finds the managed peers, runs the override and, for a Check* method,
 * hands the list back as a new local reference. All members share the one static _members table
 * for class and method lookups.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Util {
	/// <summary>
	/// Binds this managed type to the named Java class. DoNotGenerateAcw=true means no Java
	/// callable wrapper is produced for this type, because the Java class it names already exists
	/// on the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/util/ScanManagerCheckUtil", DoNotGenerateAcw=true)]
	public class ScanManagerCheckUtil : global::Java.Lang.Object {

		/// <summary>
		/// JNI handle of the Java class object, read from the shared _members table. The new
		/// modifier hides the base class member of the same name, so this type reports its own Java
		/// class rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object machinery this class's own lookup table, so base-class
		/// operations resolve methods against this Java class and its cached method IDs.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Along with ThresholdType, tells the runtime which Java class and which managed type mark
		/// the edge of this binding. The runtime uses these when it decides how to dispatch calls
		/// made on instances of managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java instance that already exists and is reached through a raw handle. The
		/// transfer value says whether the wrapper takes over that reference, as with
		/// TransferLocalRef, or leaves it with the caller, as with DoNotTransfer.
		/// </summary>
		protected ScanManagerCheckUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe ScanManagerCheckUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when this managed object is being built for a Java
			// instance that exists already. Returning here keeps the constructor from making a
			// second Java object and overwriting the handle.
			if (Handle != IntPtr.Zero)
				return;

			// Starts creating the Java object through the no-argument constructor signature "()V".
			// Passing GetType() lets a managed subclass get its own Java type instead of this
			// exact class.
			global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle has to be stored before FinishCreateInstance runs. If the Java
			// constructor calls an overridden method, the callback can then find this managed
			// peer. TransferLocalRef makes the wrapper take over the local reference that
			// StartCreateInstance returned.
			SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		/// <summary>
		/// Static, so one cached callback delegate serves every instance. It stays null until the
		/// runtime first asks for the handler, and after that it keeps the delegate reachable while
		/// native code may still call it.
		/// </summary>
		static Delegate cb_checkCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on CheckCodeParamsCodabarNw7 names this method as its third
		/// argument. The runtime calls it by that name when it registers native methods for a
		/// managed subclass that overrides the check. The delegate is built on the first call and
		/// the same one is returned afterwards.
		/// </summary>
		static Delegate GetCheckCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_Handler ()
		{
			if (cb_checkCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_ == null)
				cb_checkCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_);
			return cb_checkCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_;
		}

		/// <summary>
		/// Java enters here when checkCodeParamsCodabarNw7 runs on an object whose managed type
		/// overrides the method. The this pointer and the argument are wrapped with DoNotTransfer
		/// because JNI owns those references for the length of the call. The virtual call then
		/// reaches the override, and its list goes back to Java.
		/// </summary>
		static IntPtr n_CheckCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed list becomes a Java list handle. The local reference is returned to the
			// JVM, which owns it from then on, so it is not deleted here.
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.CheckCodeParamsCodabarNw7 (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Gives the Java method name and its JNI signature: it takes one CodabarNw7 object and
		/// returns java.util.ArrayList. The third argument names the handler getter used for the
		/// callback path.
		/// </summary>
		[Register ("checkCodeParamsCodabarNw7", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7;)Ljava/util/ArrayList;", "GetCheckCodeParamsCodabarNw7_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CheckCodeParamsCodabarNw7 (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7 p0)
		{
			// The name-dot-signature string is the key _members uses to look up and cache the Java
			// method ID. It must match the Java method exactly, or the lookup fails when the
			// method is called.
			const string __id = "checkCodeParamsCodabarNw7.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7;)Ljava/util/ArrayList;";
			// Space for the single argument is reserved on the stack, so the call needs no heap
			// allocation. That space is released when the method returns, and this pointer use is
			// why the method is marked unsafe.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null p0 becomes IntPtr.Zero, which Java receives as null; the managed side does no
			// further check. The existing Handle is passed as is, with no new reference made, so
			// nothing has to be deleted after the call.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// For a managed subclass instance, the runtime calls this class's Java implementation
			// without virtual dispatch. That way an override that calls
			// base.CheckCodeParamsCodabarNw7 reaches Java instead of looping back into itself.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef hands the returned local reference to the list wrapper. The wrapper
			// then owns it and must not be left to release it twice.
			global::System.Collections.Generic.IList<string> __retval = global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Only p0's raw handle went to Java. Keeping the wrapper reachable until this point
			// stops it from being collected, and its handle released, while the Java call is still
			// using it.
			GC.KeepAlive (p0);
			return __retval;
		}
		/// <summary>
		/// Cached delegate for the Code128 callback. There is one per Java method, so every
		/// override of a given check shares the delegate registered for it.
		/// </summary>
		static Delegate cb_checkCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_;
#pragma warning disable 0169
		static Delegate GetCheckCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_Handler ()
		{
			if (cb_checkCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_ == null)
				cb_checkCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_);
			return cb_checkCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_;
		}

		/// <summary>
		/// Follows the same steps as the CodabarNw7 entry point, only for Code128. The instance is
		/// resolved with the overload that takes jnienv and the argument with the plain overload,
		/// and both leave ownership with JNI.
		/// </summary>
		static IntPtr n_CheckCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.CheckCodeParamsCode128 (p0));
			return __ret;
		}
#pragma warning restore 0169

		[Register ("checkCodeParamsCode128", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code128;)Ljava/util/ArrayList;", "GetCheckCodeParamsCode128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CheckCodeParamsCode128 (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128 p0)
		{
			// The key is "checkCodeParamsCode128", a dot and then the JNI signature. Renaming the
			// managed method leaves the Java binding as it is, while any change to this string
			// changes which Java method is looked up.
			const string __id = "checkCodeParamsCode128.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code128;)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			global::System.Collections.Generic.IList<string> __retval = global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __retval;
		}
		static Delegate cb_checkCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_;
#pragma warning disable 0169
		/// <summary>
		/// The cast to _JniMarshal_PPL_L has to match the shape of the n_ method: three IntPtr
		/// parameters and an IntPtr result. A mismatch would give the native registration the wrong
		/// call shape.
		/// </summary>
		static Delegate GetCheckCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_Handler ()
		{
			if (cb_checkCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_ == null)
				cb_checkCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_);
			return cb_checkCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_;
		}

		static IntPtr n_CheckCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code39 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code39> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.CheckCodeParamsCode39 (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Declared virtual so a managed subclass can override it. The callback path reaches such
		/// an override only because the Register attribute names the handler getter.
		/// </summary>
		[Register ("checkCodeParamsCode39", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code39;)Ljava/util/ArrayList;", "GetCheckCodeParamsCode39_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CheckCodeParamsCode39 (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code39 p0)
		{
			const string __id = "checkCodeParamsCode39.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code39;)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			global::System.Collections.Generic.IList<string> __retval = global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __retval;
		}
		static Delegate cb_checkCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_;
#pragma warning disable 0169
		static Delegate GetCheckCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_Handler ()
		{
			if (cb_checkCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_ == null)
				cb_checkCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_);
			return cb_checkCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_;
		}

		/// <summary>
		/// Translates a Java-to-managed call for Code93. Whatever list the managed method returns
		/// is turned into a fresh Java list handle before control goes back to the JVM.
		/// </summary>
		static IntPtr n_CheckCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code93 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code93> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.CheckCodeParamsCode93 (p0));
			return __ret;
		}
#pragma warning restore 0169

		[Register ("checkCodeParamsCode93", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code93;)Ljava/util/ArrayList;", "GetCheckCodeParamsCode93_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CheckCodeParamsCode93 (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code93 p0)
		{
			const string __id = "checkCodeParamsCode93.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code93;)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// As a trace, if p0 is null then __args[0] holds IntPtr.Zero and the Java method sees
			// null. Any handling of a missing parameter object happens on the Java side.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			global::System.Collections.Generic.IList<string> __retval = global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __retval;
		}
		static Delegate cb_checkCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the CompositeGs1_128 callback delegate only once. Later calls return the cached
		/// instance, so registration sees the same delegate each time.
		/// </summary>
		static Delegate GetCheckCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_Handler ()
		{
			if (cb_checkCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_ == null)
				cb_checkCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_);
			return cb_checkCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_;
		}

		static IntPtr n_CheckCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.CheckCodeParamsCompositeGs1_128 (p0));
			return __ret;
		}
#pragma warning restore 0169

		[Register ("checkCodeParamsCompositeGs1_128", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128;)Ljava/util/ArrayList;", "GetCheckCodeParamsCompositeGs1_128_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CheckCodeParamsCompositeGs1_128 (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128 p0)
		{
			// The JNI signature in this key names the CompositeGs1_128 type and the ArrayList
			// return type. It has to stay identical to the signature in the Register attribute
			// above.
			const string __id = "checkCodeParamsCompositeGs1_128.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128;)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The returned java.util.ArrayList is exposed as IList<string>. Its elements are read
			// as Java strings through the wrapper.
			global::System.Collections.Generic.IList<string> __retval = global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __retval;
		}
		static Delegate cb_checkCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter for the Coop2Of5 check. The runtime finds it by the name given in the
		/// Register attribute's third argument, so renaming it means changing that argument as
		/// well.
		/// </summary>
		static Delegate GetCheckCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_Handler ()
		{
			if (cb_checkCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_ == null)
				cb_checkCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_);
			return cb_checkCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_;
		}

		static IntPtr n_CheckCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Coop2Of5 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Coop2Of5> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.CheckCodeParamsCoop2Of5 (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The binding for checkCodeParamsCoop2Of5 takes a single Coop2Of5 argument and returns a
		/// list of strings, the same shape as the other check wrappers.
		/// </summary>
		[Register ("checkCodeParamsCoop2Of5", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Coop2Of5;)Ljava/util/ArrayList;", "GetCheckCodeParamsCoop2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CheckCodeParamsCoop2Of5 (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Coop2Of5 p0)
		{
			const string __id = "checkCodeParamsCoop2Of5.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Coop2Of5;)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			global::System.Collections.Generic.IList<string> __retval = global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs after the Java call has returned, which is the earliest point at which p0's
			// wrapper may be collected without ending the handle Java was given.
			GC.KeepAlive (p0);
			return __retval;
		}
		static Delegate cb_checkCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_;
#pragma warning disable 0169
		static Delegate GetCheckCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_Handler ()
		{
			if (cb_checkCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_ == null)
				cb_checkCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_);
			return cb_checkCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_;
		}

		/// <summary>
		/// The Java-to-managed entry point for Datamatrix overrides. It does not own the two
		/// incoming references, so it neither deletes nor keeps them.
		/// </summary>
		static IntPtr n_CheckCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.CheckCodeParamsDatamatrix (p0));
			return __ret;
		}
#pragma warning restore 0169

		[Register ("checkCodeParamsDatamatrix", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix;)Ljava/util/ArrayList;", "GetCheckCodeParamsDatamatrix_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CheckCodeParamsDatamatrix (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix p0)
		{
			const string __id = "checkCodeParamsDatamatrix.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix;)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Object-returning virtual invocation keyed by the Datamatrix method ID. It returns a
			// JniObjectReference whose Handle is handed straight to the list wrapper.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			global::System.Collections.Generic.IList<string> __retval = global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __retval;
		}
		static Delegate cb_checkCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_;
#pragma warning disable 0169
		/// <summary>
		/// The Gs1Databar callback delegate is created lazily here. Until some subclass overrides
		/// the check, the field stays null and no delegate exists.
		/// </summary>
		static Delegate GetCheckCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_Handler ()
		{
			if (cb_checkCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_ == null)
				cb_checkCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_);
			return cb_checkCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_;
		}

		static IntPtr n_CheckCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Gs1Databar p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Gs1Databar> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.CheckCodeParamsGs1Databar (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps CheckCodeParamsGs1Databar to the Java method that takes a Gs1Databar object, with
		/// the handler getter named for overriding subclasses.
		/// </summary>
		[Register ("checkCodeParamsGs1Databar", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Gs1Databar;)Ljava/util/ArrayList;", "GetCheckCodeParamsGs1Databar_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CheckCodeParamsGs1Databar (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Gs1Databar p0)
		{
			const string __id = "checkCodeParamsGs1Databar.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Gs1Databar;)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The wrapper takes over the returned local reference. No DeleteLocalRef is needed in
			// this method, unlike the local reference made in IsValidEnumMember.
			global::System.Collections.Generic.IList<string> __retval = global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __retval;
		}
		static Delegate cb_checkCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the Industrial2Of5 callback delegate, cached in the static field above so that
		/// it is created at most once after the first time it is found null.
		/// </summary>
		static Delegate GetCheckCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_Handler ()
		{
			if (cb_checkCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_ == null)
				cb_checkCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_);
			return cb_checkCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_;
		}

		static IntPtr n_CheckCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Industrial2Of5 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Industrial2Of5> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.CheckCodeParamsIndustrial2Of5 (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The binding for the Industrial2Of5 check. The managed parameter type has to correspond
		/// to the Java class named in the JNI signature for the handle to be accepted.
		/// </summary>
		[Register ("checkCodeParamsIndustrial2Of5", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Industrial2Of5;)Ljava/util/ArrayList;", "GetCheckCodeParamsIndustrial2Of5_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CheckCodeParamsIndustrial2Of5 (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Industrial2Of5 p0)
		{
			const string __id = "checkCodeParamsIndustrial2Of5.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Industrial2Of5;)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Dispatches to Java. For a plain instance of this class the call is virtual; for a
			// managed subclass it goes to this Java class directly, as with the other checks.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			global::System.Collections.Generic.IList<string> __retval = global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __retval;
		}
		static Delegate cb_checkCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_;
#pragma warning disable 0169
		static Delegate GetCheckCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_Handler ()
		{
			if (cb_checkCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_ == null)
				cb_checkCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_);
			return cb_checkCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_;
		}

		static IntPtr n_CheckCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Itf p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Itf> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.CheckCodeParamsItf (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java method for Itf parameters returns an ArrayList, exposed here through the
		/// IList&lt;string&gt; interface.
		/// </summary>
		[Register ("checkCodeParamsItf", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Itf;)Ljava/util/ArrayList;", "GetCheckCodeParamsItf_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CheckCodeParamsItf (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Itf p0)
		{
			const string __id = "checkCodeParamsItf.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Itf;)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Keeps the Itf wrapper alive until the JNI call is done, because the call only
			// carried its raw handle.
			global::System.Collections.Generic.IList<string> __retval = global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __retval;
		}
		static Delegate cb_checkCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_;
#pragma warning disable 0169
		/// <summary>
		/// The Ocr callback delegate is created once and reused for every later registration
		/// request.
		/// </summary>
		static Delegate GetCheckCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_Handler ()
		{
			if (cb_checkCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_ == null)
				cb_checkCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_);
			return cb_checkCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_;
		}

		static IntPtr n_CheckCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.CheckCodeParamsOcr (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds checkCodeParamsOcr. As with the other checks, a managed override changes what Java
		/// sees, because the callback path routes Java's calls into it.
		/// </summary>
		[Register ("checkCodeParamsOcr", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr;)Ljava/util/ArrayList;", "GetCheckCodeParamsOcr_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CheckCodeParamsOcr (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr p0)
		{
			const string __id = "checkCodeParamsOcr.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr;)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Looks up the Ocr method ID in _members by the __id string and invokes it with the
			// one prepared argument.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			global::System.Collections.Generic.IList<string> __retval = global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __retval;
		}
		static Delegate cb_checkCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter for the Pdf417 check. It returns the same delegate on every call once it
		/// has been created.
		/// </summary>
		static Delegate GetCheckCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_Handler ()
		{
			if (cb_checkCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_ == null)
				cb_checkCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_);
			return cb_checkCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_;
		}

		static IntPtr n_CheckCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Pdf417 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Pdf417> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.CheckCodeParamsPdf417 (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The JNI signature takes one Pdf417 object; the return is converted into a managed-facing
		/// list wrapper.
		/// </summary>
		[Register ("checkCodeParamsPdf417", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Pdf417;)Ljava/util/ArrayList;", "GetCheckCodeParamsPdf417_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CheckCodeParamsPdf417 (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Pdf417 p0)
		{
			const string __id = "checkCodeParamsPdf417.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Pdf417;)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The virtual invocation for Pdf417. Its result reference is passed on at once so the
			// wrapper can take ownership of it.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			global::System.Collections.Generic.IList<string> __retval = global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __retval;
		}
		static Delegate cb_checkCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the Postal callback delegate on first request. The cast fixes the native call
		/// shape the registration expects.
		/// </summary>
		static Delegate GetCheckCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_Handler ()
		{
			if (cb_checkCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_ == null)
				cb_checkCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_);
			return cb_checkCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_;
		}

		static IntPtr n_CheckCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Postal p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Postal> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.CheckCodeParamsPostal (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The binding for the Postal check, with one reference parameter and an ArrayList result,
		/// following the same pattern as every check above.
		/// </summary>
		[Register ("checkCodeParamsPostal", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Postal;)Ljava/util/ArrayList;", "GetCheckCodeParamsPostal_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CheckCodeParamsPostal (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Postal p0)
		{
			const string __id = "checkCodeParamsPostal.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Postal;)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The Postal parameter's wrapper stays reachable until here, so its handle remains
			// valid for the whole Java call.
			global::System.Collections.Generic.IList<string> __retval = global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __retval;
		}
		static Delegate cb_checkCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_;
#pragma warning disable 0169
		/// <summary>
		/// The QrCode callback delegate, built once and cached in the static field for reuse.
		/// </summary>
		static Delegate GetCheckCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_Handler ()
		{
			if (cb_checkCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_ == null)
				cb_checkCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_);
			return cb_checkCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_;
		}

		static IntPtr n_CheckCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.QrCode p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.QrCode> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.CheckCodeParamsQrCode (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps CheckCodeParamsQrCode to checkCodeParamsQrCode with the QrCode parameter type in
		/// its signature.
		/// </summary>
		[Register ("checkCodeParamsQrCode", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/QrCode;)Ljava/util/ArrayList;", "GetCheckCodeParamsQrCode_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CheckCodeParamsQrCode (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.QrCode p0)
		{
			const string __id = "checkCodeParamsQrCode.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/QrCode;)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Calls the Java QrCode check through the cached method ID; the same dispatch rule for
			// subclasses applies here.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			global::System.Collections.Generic.IList<string> __retval = global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __retval;
		}
		static Delegate cb_checkCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter for the UpcEanJan check, invoked by name when an overriding subclass is
		/// registered.
		/// </summary>
		static Delegate GetCheckCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_Handler ()
		{
			if (cb_checkCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_ == null)
				cb_checkCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_);
			return cb_checkCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_;
		}

		static IntPtr n_CheckCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.UpcEanJan p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.UpcEanJan> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.CheckCodeParamsUpcEanJan (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// This is the last of the code-parameter checks; each one takes a type from the codeParams
		/// package and returns a list of strings.
		/// </summary>
		[Register ("checkCodeParamsUpcEanJan", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/UpcEanJan;)Ljava/util/ArrayList;", "GetCheckCodeParamsUpcEanJan_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CheckCodeParamsUpcEanJan (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.UpcEanJan p0)
		{
			const string __id = "checkCodeParamsUpcEanJan.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/UpcEanJan;)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			global::System.Collections.Generic.IList<string> __retval = global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// The UpcEanJan argument's wrapper is kept alive until after the JNI call returns.
			GC.KeepAlive (p0);
			return __retval;
		}
		/// <summary>
		/// Cached callback delegate for the DataFormat check. This check's parameter type sits in
		/// the scanparams package itself rather than in codeParams.
		/// </summary>
		static Delegate cb_checkDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_;
#pragma warning disable 0169
		static Delegate GetCheckDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_Handler ()
		{
			if (cb_checkDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_ == null)
				cb_checkDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_);
			return cb_checkDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_;
		}

		static IntPtr n_CheckDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.CheckDataFormat (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds checkDataFormat. Its JNI signature names scanparams/DataFormat, while the return
		/// type and marshaling match the code-parameter checks.
		/// </summary>
		[Register ("checkDataFormat", "(Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat;)Ljava/util/ArrayList;", "GetCheckDataFormat_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CheckDataFormat (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat p0)
		{
			const string __id = "checkDataFormat.(Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat;)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			global::System.Collections.Generic.IList<string> __retval = global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __retval;
		}
		/// <summary>
		/// Cached callback delegate for DataOutput overrides, null until the runtime first asks the
		/// getter below for it.
		/// </summary>
		static Delegate cb_checkDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_;
#pragma warning disable 0169
		static Delegate GetCheckDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_Handler ()
		{
			if (cb_checkDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_ == null)
				cb_checkDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_);
			return cb_checkDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_;
		}

		static IntPtr n_CheckDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataOutput p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataOutput> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.CheckDataOutput (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds checkDataOutput, which takes a DataOutput object and returns an ArrayList of
		/// strings through the same path.
		/// </summary>
		[Register ("checkDataOutput", "(Lcom/keyence/autoid/sdk/scan/scanparams/DataOutput;)Ljava/util/ArrayList;", "GetCheckDataOutput_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CheckDataOutput (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataOutput p0)
		{
			const string __id = "checkDataOutput.(Lcom/keyence/autoid/sdk/scan/scanparams/DataOutput;)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			global::System.Collections.Generic.IList<string> __retval = global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __retval;
		}
		/// <summary>
		/// Cached callback delegate for the ScanParams check, shared by all instances.
		/// </summary>
		static Delegate cb_checkScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_;
#pragma warning disable 0169
		static Delegate GetCheckScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_Handler ()
		{
			if (cb_checkScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_ == null)
				cb_checkScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_);
			return cb_checkScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_;
		}

		static IntPtr n_CheckScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.CheckScanParams (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds checkScanParams. It receives the ScanParams object as a whole, unlike the checks
		/// above, which each take a single parameter group.
		/// </summary>
		[Register ("checkScanParams", "(Lcom/keyence/autoid/sdk/scan/scanparams/ScanParams;)Ljava/util/ArrayList;", "GetCheckScanParams_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CheckScanParams (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams p0)
		{
			const string __id = "checkScanParams.(Lcom/keyence/autoid/sdk/scan/scanparams/ScanParams;)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			global::System.Collections.Generic.IList<string> __retval = global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __retval;
		}
		/// <summary>
		/// Cached callback delegate for the UserFeedback check, created at most once after it is
		/// first found null.
		/// </summary>
		static Delegate cb_checkUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_;
#pragma warning disable 0169
		static Delegate GetCheckUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_Handler ()
		{
			if (cb_checkUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_ == null)
				cb_checkUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_);
			return cb_checkUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_;
		}

		static IntPtr n_CheckUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.UserFeedback p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.UserFeedback> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<string>.ToLocalJniHandle (__this.CheckUserFeedback (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds checkUserFeedback, which takes a UserFeedback object; marshaling and ownership
		/// follow the other check wrappers.
		/// </summary>
		[Register ("checkUserFeedback", "(Lcom/keyence/autoid/sdk/scan/scanparams/UserFeedback;)Ljava/util/ArrayList;", "GetCheckUserFeedback_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CheckUserFeedback (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.UserFeedback p0)
		{
			const string __id = "checkUserFeedback.(Lcom/keyence/autoid/sdk/scan/scanparams/UserFeedback;)Ljava/util/ArrayList;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			global::System.Collections.Generic.IList<string> __retval = global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (p0);
			return __retval;
		}

		/// <summary>
		/// A static method cannot be overridden, so the third Register argument is empty and no
		/// callback handler exists for it. The Java signature expects a java.lang.Enum, but the
		/// managed parameter is typed Java.Lang.Object and is not checked here, so callers have to
		/// pass an enum instance.
		/// </summary>
		[Register ("isValidEnumMember", "(Ljava/lang/Enum;)Z", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"E extends java.lang.Enum<E>"})]
		public static unsafe bool IsValidEnumMember (global::Java.Lang.Object p0)
		{
			const string __id = "isValidEnumMember.(Ljava/lang/Enum;)Z";
			// Unlike the instance methods, which pass an existing Handle, this makes a new local
			// reference for p0. That reference belongs to this method, so the finally block
			// deletes it.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Static invocation returning a JNI boolean that the runtime converts to bool.
				// There is no instance, so no virtual dispatch choice has to be made.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Deletes the local reference made above even when the call throws, so repeated
				// calls do not build up local references in the current JNI frame.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}
		/// <summary>
		/// Cached callback delegate for SetService overrides. Its delegate type differs from the
		/// check handlers' because this Java method returns void.
		/// </summary>
		static Delegate cb_setService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_;
#pragma warning disable 0169
		static Delegate GetSetService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_Handler ()
		{
			if (cb_setService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_ == null)
				cb_setService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_);
			return cb_setService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_;
		}

		/// <summary>
		/// Java calls this when setService runs on an object whose managed type overrides
		/// SetService. It wraps both references without owning them and forwards them to the
		/// virtual method; there is nothing to return.
		/// </summary>
		static void n_SetService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ScanManagerCheckUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetService (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds setService, which takes an IScanManagerService and returns void. The parameter is
		/// an interface type and is cast to Java.Lang.Object to read its handle.
		/// </summary>
		[Register ("setService", "(Lcom/keyence/autoid/sdk/scan/IScanManagerService;)V", "GetSetService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_Handler")]
		public virtual unsafe void SetService (global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService p0)
		{
			const string __id = "setService.(Lcom/keyence/autoid/sdk/scan/IScanManagerService;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Void virtual invocation: nothing comes back, so unlike the checks there is no
			// reference to hand to a wrapper.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Single static lookup table for this class, built at type initialization from the JNI
		/// class name and the managed type. The name must match the one in the class's Register
		/// attribute; every member uses this table to find the Java class and cache method IDs by
		/// their __id keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/util/ScanManagerCheckUtil", typeof (ScanManagerCheckUtil));
	}
}
