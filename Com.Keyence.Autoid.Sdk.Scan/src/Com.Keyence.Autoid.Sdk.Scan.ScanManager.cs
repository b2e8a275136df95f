/*
 * Exposes the Java ScanManager object to .NET through JNI. Each Java method has a public virtual
 * wrapper that passes a "name.signature" key and any argument to the shared _members table. The
 * wrapper turns the returned local reference into a managed object and keeps argument wrappers
 * alive until Java returns. Beside each wrapper sit a cached delegate and an n_ entry point, named
 * in its Register attribute, through which Java calls reach an override in a managed subclass. The
 * static CreateScanManager is the only public way here to obtain an instance. AddDataListener and
 * RemoveDataListener pass IDataListener objects to Java, and the twenty GetConfig and twenty
 * SetConfig overloads each return an SdkStatus.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/ScanManager", DoNotGenerateAcw=true)]
	public partial class ScanManager : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java ScanManager class, read from the class reference that _members holds
		/// rather than looked up separately. It is internal and static, so code elsewhere in the
		/// assembly can use it without an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base object the shared member table. Through it, each Invoke call compares
		/// this object's managed type with ScanManager. For a managed subclass, the Java method is
		/// called nonvirtually on the ScanManager class, so an override that calls base does not
		/// loop back into itself through its n_ entry point.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The same class handle as class_ref. Together with ThresholdType, it tells the base which
		/// Java and managed types this wrapper was built for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java ScanManager reference. transfer tells the
		/// base whether to take ownership of javaReference or only borrow it.
		/// </summary>
		protected ScanManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static slot for the delegate Java uses to reach an override of IsEnabled. It stays null
		/// until the runtime asks for the connector named in the Register attribute below, and
		/// every instance shares it.
		/// </summary>
		static Delegate cb_isEnabled;
#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PP_Z cast fixes the native shape: JNI environment and receiver in, a JNI
		/// boolean out.
		/// </summary>
		static Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
			return cb_isEnabled;
		}

		/// <summary>
		/// Entry point from Java. It wraps native__this without taking ownership, since the
		/// reference belongs to the JNI call frame, and reads the virtual property so a managed
		/// override supplies the answer.
		/// </summary>
		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsEnabled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='isEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsEnabled {
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			get {
				// The key splits at its first dot into the Java method name isEnabled and the JNI
				// signature ()Z, meaning no arguments and a boolean result. The member table
				// caches the method ID under this key after the first lookup.
				const string __id = "isEnabled.()Z";
			
				// A boolean comes back as a plain value, so unlike the object-returning wrappers
				// there is no local reference to take over or release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for the isReading entry point, filled on first request by
		/// GetIsReadingHandler and shared by all instances.
		/// </summary>
		static Delegate cb_isReading;
#pragma warning disable 0169
		/// <summary>
		/// Only the first call allocates. Later calls return the cached delegate, so Java binds the
		/// same one each time.
		/// </summary>
		static Delegate GetIsReadingHandler ()
		{
			if (cb_isReading == null)
				cb_isReading = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsReading);
			return cb_isReading;
		}

		/// <summary>
		/// Reached from Java when the receiver is the Java peer of a managed subclass. The
		/// IsReading getter's result is returned as the JNI boolean.
		/// </summary>
		static bool n_IsReading (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsReading;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='isReading' and count(parameter)=0]"
		public virtual unsafe bool IsReading {
			[Register ("isReading", "()Z", "GetIsReadingHandler")]
			get {
				// ()Z again: no parameters, boolean result. The Java method is found by this exact
				// name and signature, so a mismatch on the Java side makes the lookup fail when
				// this getter first runs, not when the class loads.
				const string __id = "isReading.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for getLastSetParamFailedList. Its _JniMarshal_PP_L shape returns an
		/// object reference rather than a boolean.
		/// </summary>
		static Delegate cb_getLastSetParamFailedList;
#pragma warning disable 0169
		static Delegate GetGetLastSetParamFailedListHandler ()
		{
			if (cb_getLastSetParamFailedList == null)
				cb_getLastSetParamFailedList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastSetParamFailedList);
			return cb_getLastSetParamFailedList;
		}

		/// <summary>
		/// Turns the IList&lt;string&gt; an override returns into a new local reference through
		/// JavaList&lt;string&gt;. The Java caller receives that reference as its ArrayList result.
		/// </summary>
		static IntPtr n_GetLastSetParamFailedList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.LastSetParamFailedList);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getLastSetParamFailedList' and count(parameter)=0]"
		protected virtual unsafe global::System.Collections.Generic.IList<string> LastSetParamFailedList {
			// The property is protected, so only ScanManager and its subclasses read it. The
			// signature ()Ljava/util/ArrayList; declares no arguments and a java.util.ArrayList
			// result.
			[Register ("getLastSetParamFailedList", "()Ljava/util/ArrayList;", "GetGetLastSetParamFailedListHandler")]
			get {
				const string __id = "getLastSetParamFailedList.()Ljava/util/ArrayList;";
			
				// The Java method takes nothing, so null is passed in place of an argument buffer.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle takes over the returned local reference (TransferLocalRef) and
				// wraps it as an IList<string>. The ! adds no check, so a null ArrayList from Java
				// gives callers null despite the non-nullable type.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Delegate cache for addDataListener. The _JniMarshal_PPL_L shape takes one object
		/// argument besides the receiver and returns an object.
		/// </summary>
		static Delegate cb_addDataListener_Lcom_keyence_autoid_sdk_scan_ScanManager_DataListener_;
#pragma warning disable 0169
		static Delegate GetAddDataListener_Lcom_keyence_autoid_sdk_scan_ScanManager_DataListener_Handler ()
		{
			if (cb_addDataListener_Lcom_keyence_autoid_sdk_scan_ScanManager_DataListener_ == null)
				cb_addDataListener_Lcom_keyence_autoid_sdk_scan_ScanManager_DataListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddDataListener_Lcom_keyence_autoid_sdk_scan_ScanManager_DataListener_);
			return cb_addDataListener_Lcom_keyence_autoid_sdk_scan_ScanManager_DataListener_;
		}

		/// <summary>
		/// When Java calls this on a managed subclass, native_p0 is wrapped as IDataListener. For a
		/// listener that lives only in Java, that wrapper is IDataListenerInvoker, the type named
		/// in the interface's Register attribute, and through it the override can call the Java
		/// listener.
		/// </summary>
		static IntPtr n_AddDataListener_Lcom_keyence_autoid_sdk_scan_ScanManager_DataListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager.IDataListener p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager.IDataListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The override's SdkStatus becomes a new local reference for Java. A null status
			// becomes a zero handle.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddDataListener (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='addDataListener' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.ScanManager.DataListener']]"
		[Register ("addDataListener", "(Lcom/keyence/autoid/sdk/scan/ScanManager$DataListener;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetAddDataListener_Lcom_keyence_autoid_sdk_scan_ScanManager_DataListener_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus AddDataListener (global::Com.Keyence.Autoid.Sdk.Scan.ScanManager.IDataListener? p0)
		{
			// The signature (L.../ScanManager$DataListener;)L.../SdkStatus; has one argument of
			// the nested Java interface, where $ separates outer and nested class, and an
			// SdkStatus result.
			const string __id = "addDataListener.(Lcom/keyence/autoid/sdk/scan/ScanManager$DataListener;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			// One stack slot holds the single argument. A null p0 is sent as a null Java
			// reference, and the handling of that is left to Java's addDataListener.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef hands the returned local reference to GetObject, which adopts or
			// releases it. A null result from Java gives null here even though the return type is
			// not nullable.
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps p0 reachable until Java has returned, so its wrapper cannot be finalized and
			// its Java handle freed while addDataListener is still running.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='createScanManager' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("createScanManager", "(Landroid/content/Context;)Lcom/keyence/autoid/sdk/scan/ScanManager;", "")]
		public static unsafe global::Com.Keyence.Autoid.Sdk.Scan.ScanManager? CreateScanManager (global::Android.Content.Context? p0)
		{
			// A static method whose Register attribute has an empty connector. It has no cached
			// delegate or n_ entry point, so Java cannot route this call to managed code. The
			// signature takes an android.content.Context and returns a ScanManager.
			const string __id = "createScanManager.(Landroid/content/Context;)Lcom/keyence/autoid/sdk/scan/ScanManager;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Goes through StaticMethods, which calls the method on the ScanManager class rather
			// than on an instance, so no virtual-or-nonvirtual choice is made.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// GetObject takes over the returned local reference and gives back a ScanManager
			// wrapper. It gives null when Java returns null, which the nullable return type
			// allows.
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the Context wrapper alive until the static call has finished with its handle.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Static slot for the delegate Java uses to reach an override of GetConfig(CodeType). Each
		/// getConfig overload has its own slot, handler and entry point, because Java tells the
		/// overloads apart only by signature.
		/// </summary>
		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_;
#pragma warning disable 0169
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_;
		}

		/// <summary>
		/// Java-to-managed path. The receiver and the CodeType argument are wrapped without taking
		/// their references, which belong to the JNI frame. The virtual GetConfig(CodeType) then
		/// runs so a subclass override answers, and its SdkStatus goes back as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeType p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeType> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.CodeType']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/CodeType;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeType? p0)
		{
			// Worked key: the text before the first dot, getConfig, is the Java method name, and
			// the rest is its JNI signature. That signature has one CodeType object inside the
			// parentheses and an SdkStatus object after them. Choosing this C# overload chooses
			// this key, and the key chooses the Java overload.
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/CodeType;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// This must follow the call. Until Java returns, p0 has to stay reachable, or its
			// wrapper could be collected and its Java handle freed mid-call.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Static delegate slot for getConfig(DataFormat), set on first use by the handler below.
		/// </summary>
		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_;
#pragma warning disable 0169
		/// <summary>
		/// Only the first call builds the delegate. JNINativeWrapper wraps n_GetConfig for
		/// DataFormat so a managed exception is handled at the JNI boundary instead of unwinding
		/// into Java. The _JniMarshal_PPL_L cast fixes the shape: environment, receiver and one
		/// object argument in, object reference out.
		/// </summary>
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_;
		}

		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ! adds no runtime check, so if Java passes null, the override still receives
			// null.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.DataFormat']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat? p0)
		{
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			// The argument slot holds a reference to the same Java object as p0. Whatever Java
			// changes in that object during getConfig can therefore be read through p0 afterwards.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef gives GetObject ownership of the returned local reference. If Java
			// returns null, __r is null despite the non-nullable return type.
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Delegate cache for getConfig(DataOutput), filled on first request by the handler that
		/// follows.
		/// </summary>
		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_;
#pragma warning disable 0169
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_;
		}

		/// <summary>
		/// Runs when Java calls getConfig(DataOutput) on the Java peer of a managed subclass.
		/// JNIEnv.ToLocalJniHandle turns the override's SdkStatus into a fresh local reference, or
		/// into a zero handle when the override returns null.
		/// </summary>
		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataOutput p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataOutput> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.DataOutput']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/DataOutput;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataOutput? p0)
		{
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/DataOutput;)Lcom/keyence/autoid/sdk/SdkStatus;";
			// A one-element buffer on the stack: no heap allocation, and it is gone when the
			// method returns. That is enough because Java only reads it during the call.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Through _members, a plain ScanManager dispatches virtually, so a Java subclass's
			// getConfig runs. A managed subclass calling base gets a nonvirtual call on the
			// ScanManager class, which keeps it from looping back into its own override through
			// n_GetConfig.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Cache for the ScanParams overload's delegate. The matching handler and entry point
		/// follow.
		/// </summary>
		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_;
#pragma warning disable 0169
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_;
		}

		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike its neighbours, this entry point types the wrapped argument as nullable and
			// puts the ! at the call instead. The effect is the same: a null ScanParams from Java
			// is passed on as null.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams? p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0!));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.ScanParams']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/ScanParams;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams? p0)
		{
			// The signature's parameter, (L.../scanparams/ScanParams;), sits in the scanparams
			// package beside CodeType and DataFormat, not in codeParams.
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/ScanParams;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The method ID for this key is resolved on first use and reused afterwards. If Java
			// has no method with this exact name and signature, the failure shows up at this call.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the ScanParams wrapper alive for the length of the Java call.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate for getConfig(UserFeedback) and creates it on the first
		/// request only.
		/// </summary>
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_;
		}

		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The UserFeedback reference is borrowed (DoNotTransfer). Ownership stays with the
			// Java caller, so the wrapper does not delete it.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.UserFeedback p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.UserFeedback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.UserFeedback']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/UserFeedback;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.UserFeedback? p0)
		{
			// Signature decoded: (L.../scanparams/UserFeedback;) is the single parameter and
			// L.../SdkStatus; is the result. L...; marks an object type, and slashes separate the
			// parts of the package name.
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/UserFeedback;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// If getConfig throws in Java, the exception is raised here as a managed exception,
			// and the lines after it do not run.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Delegate slot for the first codeParams overload. The fifteen codeParams overloads that
		/// follow differ from the scanparams ones only in the package and class named in their
		/// signatures.
		/// </summary>
		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_;
#pragma warning disable 0169
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_;
		}

		/// <summary>
		/// Entry point for getConfig(CodabarNw7) arriving from Java. The virtual call lets a
		/// managed override of GetConfig(CodabarNw7) handle it.
		/// </summary>
		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.CodabarNw7']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7? p0)
		{
			// The class in the signature, codeParams/CodabarNw7, must match the Java parameter
			// type exactly, since JNI resolves overloads by signature alone.
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Adopts the returned local reference as an SdkStatus wrapper, or yields null when
			// Java returned none.
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_;
#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate that serves getConfig(Code128) the first time it is
		/// requested.
		/// </summary>
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_;
		}

		/// <summary>
		/// Borrowed references come in and a new local reference goes out. The SdkStatus handed
		/// back is owned by the Java caller from then on.
		/// </summary>
		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Code128']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code128;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128? p0)
		{
			// Java name getConfig, signature (L.../codeParams/Code128;)L.../SdkStatus;: one
			// Code128 object in, one SdkStatus out.
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code128;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Follows the call so the Code128 wrapper outlives Java's use of its handle.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// One static slot per overload. This one backs the Code39 form of getConfig.
		/// </summary>
		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_;
#pragma warning disable 0169
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_;
		}

		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Code39 argument that is null on the Java side reaches the override as null. The !
			// only silences nullability checking.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code39 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code39> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Code39']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code39;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code39? p0)
		{
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code39;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			// The C# parameter is nullable. A null here travels to Java as a null reference in the
			// single argument slot.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Must stay after InvokeVirtualObjectMethod. Moved above it, the wrapper could be
			// collected before Java has used its handle.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the Code93 delegate once. Later calls return the cached object, so Java binds the
		/// same delegate each time.
		/// </summary>
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_;
		}

		/// <summary>
		/// Reached only when Java calls getConfig(Code93) on the Java peer of a managed subclass.
		/// Both incoming references are left to the JNI frame.
		/// </summary>
		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code93 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code93> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Code93']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code93;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code93? p0)
		{
			// Key for the Code93 overload. The codeParams segment of the class path separates it
			// from the scanparams types.
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code93;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Dispatches through _members. An exception thrown by the Java method surfaces here as
			// a managed exception.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Slot for the CompositeGs1_128 overload's delegate. The underscore is part of the Java
		/// class name and appears unchanged in the signature.
		/// </summary>
		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_;
#pragma warning disable 0169
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_;
		}

		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming argument as a borrowed CompositeGs1_128 before handing it to the
			// override.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.CompositeGs1_128']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128? p0)
		{
			// The signature names codeParams/CompositeGs1_128 as the only parameter type and
			// SdkStatus as the result.
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The returned JniObjectReference is still a local reference here. GetObject adopts or
			// releases it on the next line.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy-cache pattern as the other handlers, here for getConfig(Coop2Of5).
		/// </summary>
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_;
		}

		/// <summary>
		/// Converts the Java call into a virtual managed call, and converts the managed SdkStatus
		/// back into a JNI reference.
		/// </summary>
		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Coop2Of5 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Coop2Of5> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Coop2Of5']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Coop2Of5;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Coop2Of5? p0)
		{
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Coop2Of5;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			// Builds the single argument from p0's Java reference, so Java works on the object p0
			// wraps.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Holds p0 until Java is done with it.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Delegate slot for getConfig(Datamatrix), created lazily and shared by all instances.
		/// </summary>
		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_;
#pragma warning disable 0169
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_;
		}

		/// <summary>
		/// Java-side entry for the Datamatrix overload. It borrows both references, runs the
		/// override and returns the status as a new local reference.
		/// </summary>
		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Datamatrix']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix? p0)
		{
			// Key for getConfig with one codeParams/Datamatrix argument and an SdkStatus result.
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the returned status, taking ownership of the local reference. A null reference
			// gives null.
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_;
#pragma warning disable 0169
		/// <summary>
		/// First request creates the Gs1Databar delegate and stores it. Every later request returns
		/// the stored one.
		/// </summary>
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_;
		}

		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ! gives no protection at runtime, so the override must expect a null Gs1Databar
			// if Java sends one.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Gs1Databar p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Gs1Databar> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Gs1Databar']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Gs1Databar;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Gs1Databar? p0)
		{
			// Only the class name Gs1Databar inside the parentheses separates this key from the
			// other getConfig keys.
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Gs1Databar;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Placed after the call so the Gs1Databar wrapper is not collected while Java holds
			// its handle.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Static cache for the Industrial2Of5 overload's delegate.
		/// </summary>
		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_;
#pragma warning disable 0169
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_;
		}

		/// <summary>
		/// Entry point used when Java invokes getConfig(Industrial2Of5) on a managed subclass's
		/// peer. The override's result is converted back with ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Industrial2Of5 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Industrial2Of5> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Industrial2Of5']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Industrial2Of5;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Industrial2Of5? p0)
		{
			// JNI signature with one codeParams/Industrial2Of5 parameter and an SdkStatus return.
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Industrial2Of5;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// A managed subclass calling base here gets a nonvirtual call on the ScanManager
			// class, so Java's own getConfig runs rather than the override again.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the delegate for getConfig(Itf) and caches it for every later request.
		/// </summary>
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_;
		}

		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Itf argument is borrowed from the Java caller and must not be deleted by the
			// wrapper.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Itf p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Itf> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Itf']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Itf;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Itf? p0)
		{
			// Key for the Itf overload: method getConfig, one codeParams/Itf object, SdkStatus
			// result.
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Itf;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the Itf wrapper alive until the call has returned.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Delegate slot for getConfig(Ocr), filled on the first handler request.
		/// </summary>
		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_;
#pragma warning disable 0169
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_;
		}

		/// <summary>
		/// Java-to-managed path for the Ocr overload: borrow the references, call the virtual
		/// GetConfig(Ocr), and return a new local reference to the status.
		/// </summary>
		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Ocr']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr? p0)
		{
			// The signature's parameter class codeParams/Ocr must match the Java method exactly,
			// or the lookup fails on first call.
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Takes ownership of the returned local reference. The result is null if Java returns
			// null.
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the Pdf417 delegate once and then returns the cached instance.
		/// </summary>
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_;
		}

		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Pdf417 argument without taking ownership and passes it to the override,
			// null included.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Pdf417 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Pdf417> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Pdf417']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Pdf417;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Pdf417? p0)
		{
			// Key for the Pdf417 overload: getConfig with one codeParams/Pdf417 argument,
			// returning SdkStatus.
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Pdf417;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Must come after InvokeVirtualObjectMethod so p0 stays reachable during the call.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Static slot for the getConfig(Postal) delegate, shared by every instance.
		/// </summary>
		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_;
#pragma warning disable 0169
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_;
		}

		/// <summary>
		/// Called from Java for the Postal overload on a managed subclass. A null SdkStatus from
		/// the override becomes a zero handle.
		/// </summary>
		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Postal p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Postal> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Postal']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Postal;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Postal? p0)
		{
			// Signature for the Postal overload: one codeParams/Postal object in, one SdkStatus
			// out.
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Postal;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// A Java exception from getConfig surfaces here, before the result is wrapped.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_;
#pragma warning disable 0169
		/// <summary>
		/// Lazy creation and caching of the QrCode overload's delegate.
		/// </summary>
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_;
		}

		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The QrCode reference is borrowed from the Java frame. The ! adds no null check.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.QrCode p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.QrCode> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.QrCode']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/QrCode;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.QrCode? p0)
		{
			// Key for getConfig with a codeParams/QrCode argument.
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/QrCode;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Adopts the returned local reference, or gives null when Java returns none.
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Delegate cache for the last getConfig overload, UpcEanJan.
		/// </summary>
		static Delegate cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_;
#pragma warning disable 0169
		static Delegate GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_Handler ()
		{
			if (cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_ == null)
				cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_);
			return cb_getConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_;
		}

		/// <summary>
		/// Entry point from Java for getConfig(UpcEanJan). It borrows the references, calls the
		/// virtual method and returns the status as a new local reference.
		/// </summary>
		static IntPtr n_GetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.UpcEanJan p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.UpcEanJan> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='getConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.UpcEanJan']]"
		[Register ("getConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/UpcEanJan;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetGetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus GetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.UpcEanJan? p0)
		{
			// Signature naming codeParams/UpcEanJan as the parameter and SdkStatus as the result.
			const string __id = "getConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/UpcEanJan;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the UpcEanJan wrapper alive until Java returns.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Delegate cache for lockScanner. Its _JniMarshal_PP_Z shape takes only environment and
		/// receiver and returns a JNI boolean.
		/// </summary>
		static Delegate cb_lockScanner;
#pragma warning disable 0169
		static Delegate GetLockScannerHandler ()
		{
			if (cb_lockScanner == null)
				cb_lockScanner = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_LockScanner);
			return cb_lockScanner;
		}

		/// <summary>
		/// Called from Java on a managed subclass's peer. The override's bool is returned directly
		/// as the JNI boolean.
		/// </summary>
		static bool n_LockScanner (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LockScanner ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='lockScanner' and count(parameter)=0]"
		[Register ("lockScanner", "()Z", "GetLockScannerHandler")]
		public virtual unsafe bool LockScanner ()
		{
			// Signature ()Z: no parameters and a boolean result, so there is no argument buffer
			// and no reference to manage afterwards.
			const string __id = "lockScanner.()Z";
			
			// The value is whatever Java's lockScanner returns. A Java exception becomes a managed
			// exception here instead.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Cache for the releaseScanManager delegate. The _JniMarshal_PP_V shape returns nothing.
		/// </summary>
		static Delegate cb_releaseScanManager;
#pragma warning disable 0169
		static Delegate GetReleaseScanManagerHandler ()
		{
			if (cb_releaseScanManager == null)
				cb_releaseScanManager = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ReleaseScanManager);
			return cb_releaseScanManager;
		}

		/// <summary>
		/// Void entry point. It wraps the receiver and calls the virtual ReleaseScanManager, with
		/// nothing to convert on the way back.
		/// </summary>
		static void n_ReleaseScanManager (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReleaseScanManager ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='releaseScanManager' and count(parameter)=0]"
		[Register ("releaseScanManager", "()V", "GetReleaseScanManagerHandler")]
		public virtual unsafe void ReleaseScanManager ()
		{
			const string __id = "releaseScanManager.()V";
			
			// Calls Java with no arguments and ignores nothing, since the method is void. This
			// wrapper does not dispose itself or change any managed state afterwards.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for removeDataListener, with the same one-object-in, object-out shape as
		/// addDataListener.
		/// </summary>
		static Delegate cb_removeDataListener_Lcom_keyence_autoid_sdk_scan_ScanManager_DataListener_;
#pragma warning disable 0169
		static Delegate GetRemoveDataListener_Lcom_keyence_autoid_sdk_scan_ScanManager_DataListener_Handler ()
		{
			if (cb_removeDataListener_Lcom_keyence_autoid_sdk_scan_ScanManager_DataListener_ == null)
				cb_removeDataListener_Lcom_keyence_autoid_sdk_scan_ScanManager_DataListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RemoveDataListener_Lcom_keyence_autoid_sdk_scan_ScanManager_DataListener_);
			return cb_removeDataListener_Lcom_keyence_autoid_sdk_scan_ScanManager_DataListener_;
		}

		/// <summary>
		/// Wraps the listener reference from Java as IDataListener without taking ownership. For a
		/// Java-only listener that wrapper is IDataListenerInvoker.
		/// </summary>
		static IntPtr n_RemoveDataListener_Lcom_keyence_autoid_sdk_scan_ScanManager_DataListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager.IDataListener p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager.IDataListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The override's SdkStatus goes back as a new local reference, or a zero handle for
			// null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RemoveDataListener (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='removeDataListener' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.ScanManager.DataListener']]"
		[Register ("removeDataListener", "(Lcom/keyence/autoid/sdk/scan/ScanManager$DataListener;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetRemoveDataListener_Lcom_keyence_autoid_sdk_scan_ScanManager_DataListener_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus RemoveDataListener (global::Com.Keyence.Autoid.Sdk.Scan.ScanManager.IDataListener? p0)
		{
			// Same argument and result types as the addDataListener key; only the method name
			// differs.
			const string __id = "removeDataListener.(Lcom/keyence/autoid/sdk/scan/ScanManager$DataListener;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			// Passing the same managed listener to AddDataListener and then to RemoveDataListener
			// hands Java the same Java peer both times.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the listener wrapper alive until removeDataListener returns.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Delegate slot for the setConfig overload taking a CodeType. Like the getConfig set, each
		/// of the twenty setConfig overloads has its own slot, handler and entry point.
		/// </summary>
		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_;
#pragma warning disable 0169
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_;
		}

		/// <summary>
		/// Java-to-managed path for setConfig(CodeType). It borrows receiver and argument from the
		/// JNI frame, calls the virtual SetConfig so a subclass override runs, and returns the
		/// status as a new local reference.
		/// </summary>
		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeType p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeType> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.CodeType']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/CodeType;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_CodeType_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeType? p0)
		{
			// Worked key: setConfig is the name, and (L.../scanparams/CodeType;)L.../SdkStatus; is
			// the signature. It differs from the matching getConfig key only in the method name.
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/CodeType;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			// Passes p0's Java reference. Java receives the very object p0 wraps, and a null p0
			// becomes a null reference.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// After the call, so the CodeType wrapper cannot be collected while Java uses its
			// handle.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the setConfig(DataFormat) delegate on first request. JNINativeWrapper adds
		/// exception handling so a managed exception does not unwind through the JNI frame.
		/// </summary>
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_;
		}

		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ! adds no check, so a null DataFormat from Java reaches the override as null.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.DataFormat']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataFormat_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataFormat? p0)
		{
			// Key for setConfig with one scanparams/DataFormat argument and an SdkStatus result.
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/DataFormat;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Takes ownership of the returned local reference. The result is null if Java returns
			// null, despite the non-nullable type.
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Static cache for the setConfig(DataOutput) delegate, shared by all instances.
		/// </summary>
		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_;
#pragma warning disable 0169
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_;
		}

		/// <summary>
		/// Reached when Java calls setConfig(DataOutput) on a managed subclass's peer.
		/// ToLocalJniHandle converts the override's result for Java.
		/// </summary>
		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataOutput p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataOutput> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.DataOutput']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/DataOutput;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_DataOutput_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.DataOutput? p0)
		{
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/DataOutput;)Lcom/keyence/autoid/sdk/SdkStatus;";
			// One stack slot, released when the method returns, which is after Java has finished
			// reading it.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Virtual dispatch for a plain ScanManager. A managed subclass calling base gets a
			// nonvirtual call so its own override is not re-entered through n_SetConfig.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Delegate slot for the ScanParams overload of setConfig.
		/// </summary>
		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_;
#pragma warning disable 0169
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_;
		}

		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Here the ! sits on GetObject, unlike the getConfig(ScanParams) entry point, which
			// puts it at the call. In both cases a null from Java passes through as null.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.ScanParams']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/ScanParams;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_ScanParams_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.ScanParams? p0)
		{
			// Key for setConfig with a scanparams/ScanParams argument. The class lives in
			// scanparams, not codeParams.
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/ScanParams;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The method ID is resolved on first use and cached. A signature mismatch with the
			// Java class fails here.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the ScanParams wrapper alive across the call.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached setConfig(UserFeedback) delegate and creates it only the first time.
		/// </summary>
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_;
		}

		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Borrows the UserFeedback reference (DoNotTransfer). The Java caller keeps ownership.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.UserFeedback p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.UserFeedback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.UserFeedback']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/UserFeedback;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_UserFeedback_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.UserFeedback? p0)
		{
			// Signature decoded: one scanparams/UserFeedback object inside the parentheses and an
			// SdkStatus object after them.
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/UserFeedback;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// A Java exception from setConfig is raised here as a managed exception, and the lines
			// after it are skipped.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Slot for the first codeParams overload of setConfig, CodabarNw7. The fifteen codeParams
		/// overloads differ only in the class named in their signatures.
		/// </summary>
		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_;
#pragma warning disable 0169
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_;
		}

		/// <summary>
		/// Entry for setConfig(CodabarNw7) from Java. The virtual call lets a managed override
		/// handle it.
		/// </summary>
		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.CodabarNw7']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CodabarNw7_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CodabarNw7? p0)
		{
			// The parameter class codeParams/CodabarNw7 must match Java's exactly, since JNI picks
			// overloads by signature alone.
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CodabarNw7;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Adopts the returned local reference as SdkStatus, or yields null.
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_;
#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the setConfig(Code128) delegate on first request.
		/// </summary>
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_;
		}

		/// <summary>
		/// Borrowed references in and a new local reference out, which the Java caller owns from
		/// then on.
		/// </summary>
		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Code128']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code128;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code128_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code128? p0)
		{
			// Java name setConfig, signature (L.../codeParams/Code128;)L.../SdkStatus;.
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code128;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Holds the Code128 wrapper until Java returns.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Static slot backing the Code39 form of setConfig.
		/// </summary>
		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_;
#pragma warning disable 0169
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_;
		}

		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Code39 from Java reaches the override as null. The ! only silences
			// nullability checking.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code39 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code39> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Code39']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code39;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code39_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code39? p0)
		{
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code39;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			// A null p0 is sent to Java as a null reference in the single argument slot.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Must stay after the call. Before it, the wrapper could be collected while Java still
			// holds the handle.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the Code93 delegate once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_;
		}

		/// <summary>
		/// Used only when Java calls setConfig(Code93) on the Java peer of a managed subclass.
		/// </summary>
		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code93 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code93> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Code93']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code93;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Code93_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Code93? p0)
		{
			// Key for the Code93 overload of setConfig. The codeParams path sets it apart from the
			// scanparams types.
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Code93;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Dispatches through _members. Java exceptions surface here as managed ones.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Slot for the CompositeGs1_128 setConfig delegate. The underscore belongs to the Java
		/// class name.
		/// </summary>
		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_;
#pragma warning disable 0169
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_;
		}

		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the CompositeGs1_128 argument as a borrowed reference before the override
			// runs.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.CompositeGs1_128']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_CompositeGs1_128_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.CompositeGs1_128? p0)
		{
			// The signature names codeParams/CompositeGs1_128 as the sole parameter and SdkStatus
			// as the result.
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/CompositeGs1_128;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Returns a local reference that GetObject adopts or releases on the next line.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy cache as the other handlers, for setConfig(Coop2Of5).
		/// </summary>
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_;
		}

		/// <summary>
		/// Turns the Java call into a virtual managed call, and turns the managed status back into
		/// a JNI reference.
		/// </summary>
		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Coop2Of5 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Coop2Of5> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Coop2Of5']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Coop2Of5;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Coop2Of5_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Coop2Of5? p0)
		{
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Coop2Of5;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			// The argument is built from p0's Java reference, so Java works on the object p0
			// wraps.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps p0 reachable until Java is done.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Delegate slot for setConfig(Datamatrix), created lazily and shared across instances.
		/// </summary>
		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_;
#pragma warning disable 0169
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_;
		}

		/// <summary>
		/// Java-side entry for the Datamatrix overload. It borrows both references, runs the
		/// override and returns a new local reference.
		/// </summary>
		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Datamatrix']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Datamatrix_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Datamatrix? p0)
		{
			// Key for setConfig with one codeParams/Datamatrix argument and an SdkStatus result.
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Datamatrix;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Takes ownership of the returned local reference. A null reference gives null.
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_;
#pragma warning disable 0169
		/// <summary>
		/// The first request creates the Gs1Databar delegate, and later requests reuse it.
		/// </summary>
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_;
		}

		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ! does nothing at runtime, so the override must expect a null Gs1Databar if Java
			// sends one.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Gs1Databar p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Gs1Databar> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Gs1Databar']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Gs1Databar;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Gs1Databar_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Gs1Databar? p0)
		{
			// Only the class name Gs1Databar separates this key from the other setConfig keys.
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Gs1Databar;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// After the call so the Gs1Databar wrapper is not collected mid-call.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Static cache for the Industrial2Of5 setConfig delegate.
		/// </summary>
		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_;
#pragma warning disable 0169
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_;
		}

		/// <summary>
		/// Used when Java invokes setConfig(Industrial2Of5) on a managed subclass's peer. The
		/// override's result is converted with ToLocalJniHandle.
		/// </summary>
		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Industrial2Of5 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Industrial2Of5> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Industrial2Of5']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Industrial2Of5;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Industrial2Of5_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Industrial2Of5? p0)
		{
			// JNI signature with one codeParams/Industrial2Of5 parameter and an SdkStatus return.
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Industrial2Of5;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// A managed subclass calling base gets Java's own setConfig through a nonvirtual call,
			// not its override again.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the setConfig(Itf) delegate.
		/// </summary>
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_;
		}

		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Itf argument is borrowed from the Java caller and is not deleted by the wrapper.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Itf p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Itf> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Itf']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Itf;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Itf_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Itf? p0)
		{
			// Key: method setConfig, one codeParams/Itf object, SdkStatus result.
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Itf;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the Itf wrapper alive until the call returns.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Delegate slot for setConfig(Ocr), filled on first request.
		/// </summary>
		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_;
#pragma warning disable 0169
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_;
		}

		/// <summary>
		/// Java-to-managed path for the Ocr overload: borrow the references, call the virtual
		/// SetConfig(Ocr), return a new local reference.
		/// </summary>
		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Ocr']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Ocr_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Ocr? p0)
		{
			// codeParams/Ocr must match the Java parameter type exactly, or the lookup fails on
			// first call.
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Ocr;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Adopts the returned local reference. The result is null if Java returns null.
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the Pdf417 delegate once, then returns the cached instance.
		/// </summary>
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_;
		}

		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Pdf417 argument without taking ownership and passes it on, null included.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Pdf417 p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Pdf417> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Pdf417']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Pdf417;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Pdf417_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Pdf417? p0)
		{
			// Key for setConfig with a codeParams/Pdf417 argument, returning SdkStatus.
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Pdf417;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// After InvokeVirtualObjectMethod so p0 stays reachable during the call.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Static slot for the setConfig(Postal) delegate, shared by all instances.
		/// </summary>
		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_;
#pragma warning disable 0169
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_;
		}

		/// <summary>
		/// Called from Java for the Postal overload on a managed subclass. A null status from the
		/// override becomes a zero handle.
		/// </summary>
		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Postal p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Postal> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.Postal']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Postal;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_Postal_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.Postal? p0)
		{
			// Signature for the Postal overload: one codeParams/Postal object in, one SdkStatus
			// out.
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/Postal;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// A Java exception from setConfig surfaces here, before the result is wrapped.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_;
#pragma warning disable 0169
		/// <summary>
		/// Lazy creation and caching of the QrCode setConfig delegate.
		/// </summary>
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_;
		}

		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The QrCode reference is borrowed from the Java frame. The ! adds no null check.
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.QrCode p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.QrCode> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.QrCode']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/QrCode;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_QrCode_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.QrCode? p0)
		{
			// Key for setConfig with a codeParams/QrCode argument.
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/QrCode;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Adopts the returned local reference, or gives null when Java returns none.
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Delegate cache for the last setConfig overload, UpcEanJan.
		/// </summary>
		static Delegate cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_;
#pragma warning disable 0169
		static Delegate GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_Handler ()
		{
			if (cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_ == null)
				cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_);
			return cb_setConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_;
		}

		/// <summary>
		/// Entry point from Java for setConfig(UpcEanJan). It borrows the references, calls the
		/// virtual method and returns a new local reference.
		/// </summary>
		static IntPtr n_SetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.UpcEanJan p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.UpcEanJan> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetConfig (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.scanparams.codeParams.UpcEanJan']]"
		[Register ("setConfig", "(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/UpcEanJan;)Lcom/keyence/autoid/sdk/SdkStatus;", "GetSetConfig_Lcom_keyence_autoid_sdk_scan_scanparams_codeParams_UpcEanJan_Handler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus SetConfig (global::Com.Keyence.Autoid.Sdk.Scan.Scanparams.CodeParams.UpcEanJan? p0)
		{
			// Signature naming codeParams/UpcEanJan as parameter and SdkStatus as result.
			const string __id = "setConfig.(Lcom/keyence/autoid/sdk/scan/scanparams/codeParams/UpcEanJan;)Lcom/keyence/autoid/sdk/SdkStatus;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the UpcEanJan wrapper alive until Java returns.
			global::System.GC.KeepAlive (p0);
			return __r;
		}

		/// <summary>
		/// Delegate cache for startRead. It takes no argument but returns an object, hence the
		/// _JniMarshal_PP_L shape.
		/// </summary>
		static Delegate cb_startRead;
#pragma warning disable 0169
		static Delegate GetStartReadHandler ()
		{
			if (cb_startRead == null)
				cb_startRead = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_StartRead);
			return cb_startRead;
		}

		/// <summary>
		/// Wraps the receiver, runs the override and hands its SdkStatus to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_StartRead (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.StartRead ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='startRead' and count(parameter)=0]"
		[Register ("startRead", "()Lcom/keyence/autoid/sdk/SdkStatus;", "GetStartReadHandler")]
		public virtual unsafe global::Com.Keyence.Autoid.Sdk.SdkStatus StartRead ()
		{
			// ()L.../SdkStatus;: no parameters, SdkStatus result.
			const string __id = "startRead.()Lcom/keyence/autoid/sdk/SdkStatus;";
			
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Unlike the GetConfig wrappers, the result is returned directly with a !. The ! adds
			// no check, so a null from Java still comes back as null.
			return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.SdkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Delegate cache for stopRead, whose _JniMarshal_PP_V shape returns nothing.
		/// </summary>
		static Delegate cb_stopRead;
#pragma warning disable 0169
		static Delegate GetStopReadHandler ()
		{
			if (cb_stopRead == null)
				cb_stopRead = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopRead);
			return cb_stopRead;
		}

		/// <summary>
		/// Void entry point: wraps the receiver and calls the virtual StopRead with nothing to
		/// convert back.
		/// </summary>
		static void n_StopRead (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StopRead ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='stopRead' and count(parameter)=0]"
		[Register ("stopRead", "()V", "GetStopReadHandler")]
		public virtual unsafe void StopRead ()
		{
			// ()V: no parameters, void result.
			const string __id = "stopRead.()V";
			
			// No arguments and no result. A Java exception from stopRead is the only thing that
			// can come back.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for unlockScanner, the boolean counterpart of lockScanner's shape.
		/// </summary>
		static Delegate cb_unlockScanner;
#pragma warning disable 0169
		static Delegate GetUnlockScannerHandler ()
		{
			if (cb_unlockScanner == null)
				cb_unlockScanner = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_UnlockScanner);
			return cb_unlockScanner;
		}

		/// <summary>
		/// Called from Java on a managed subclass's peer. The override's bool goes back as the JNI
		/// boolean.
		/// </summary>
		static bool n_UnlockScanner (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.UnlockScanner ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='ScanManager']/method[@name='unlockScanner' and count(parameter)=0]"
		[Register ("unlockScanner", "()Z", "GetUnlockScannerHandler")]
		public virtual unsafe bool UnlockScanner ()
		{
			// ()Z: no parameters, boolean result, so no references to manage.
			const string __id = "unlockScanner.()Z";
			
			// Returns Java's boolean as is. A Java exception becomes a managed exception here.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Shared member table for ScanManager. It pairs the JNI class name with the managed type
		/// and resolves and caches the method IDs each wrapper asks for by its name.signature key.
		/// class_ref, ThresholdClass, ThresholdType and every Invoke call read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/ScanManager", typeof (ScanManager));
	}
}
