/*
 * Connects the Java binder stub class device/common/IHiddenService$Stub, and its nested Proxy, to
 * managed code in both directions through JNI. For calls from managed code into Java, Proxy's
 * property accessors look up a Java method by a "name.signature" key in the shared _members table
 * and invoke it on the wrapped Java object. For calls from Java into managed code, each Register
 * attribute names a connector method; the connector builds a delegate around a static n_ callback
 * on its first call and caches it in a cb_ field. Each callback resolves the Java receiver to its
 * managed wrapper and reads or writes the matching property.
 */
using System;
using Android.Runtime;
using Android.OS;
using Java.Interop;

namespace Device.Common {
	public abstract partial class HiddenServiceStub : global::Android.OS.Binder, global::Device.Common.IHiddenService {
		/// <summary>
		/// One lookup table shared by the stub and by Proxy. It pairs the Java class named here
		/// with the managed stub type. Every InvokeVirtual* call in this file finds its Java method
		/// in this table by a key such as "getHwRevision.()I".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("device/common/IHiddenService$Stub", typeof (global::Device.Common.HiddenServiceStub));

		[global::Android.Runtime.Register ("device/common/IHiddenService$Stub$Proxy", DoNotGenerateAcw=true)]
		public partial class Proxy : global::Java.Lang.Object, global::Device.Common.IHiddenService {

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// The Java.Lang.Object base and the InvokeVirtual* helpers resolve Java methods
			/// through this object. Returning _members makes Proxy use the same method table as the
			/// stub.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Together with ThresholdType, this tells the Java.Lang.Object base which Java class
			/// and which managed type this binding level stands for. Both come from the same
			/// _members entry.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when the runtime wraps a Java object that already exists. The transfer value
			/// decides whether this wrapper takes over javaReference or leaves it to the caller.
			/// </summary>
			protected Proxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


			/// <summary>
			/// Stays null until GetGetCpuScalingMinFreqHandler first runs. After that it holds the
			/// one delegate that is handed out on every later call.
			/// </summary>
			static Delegate cb_getCpuScalingMinFreq;
			/// <summary>
			/// Read-only in this class. Each read is a fresh JNI call, and no value is kept on the
			/// managed side.
			/// </summary>
			public virtual unsafe int CpuScalingMinFreq {
				[global::Android.Runtime.Register ("getCpuScalingMinFreq", "()I", "GetGetCpuScalingMinFreqHandler")]
				get {
					// In the key, "()I" means the method takes no arguments and returns an int.
					// The argument pointer is therefore null.
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getCpuScalingMinFreq.()I", this, null);
				}
			}

			/// <summary>
			/// Java calls this when getCpuScalingMinFreq reaches managed code. DoNotTransfer is
			/// used because native__this belongs to the calling JNI frame, so the wrapper must not
			/// take ownership of it or release it.
			/// </summary>
			static int n_GetCpuScalingMinFreq (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CpuScalingMinFreq;
			}
#pragma warning disable 0169

			static Delegate GetGetCpuScalingMinFreqHandler ()
			{
				// A plain check and then an assignment, with no lock. The first caller builds the
				// delegate, and later callers get the cached one.
				if (cb_getCpuScalingMinFreq == null)
					cb_getCpuScalingMinFreq = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCpuScalingMinFreq);
				return cb_getCpuScalingMinFreq;
			}
#pragma warning restore 0169

			static Delegate cb_isEnabledSaveLogcat;
#pragma warning disable 0169
			static bool n_IsEnabledSaveLogcat (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EnabledSaveLogcat;
			}
#pragma warning restore 0169

			static Delegate GetIsEnabledSaveLogcatHandler ()
			{
				if (cb_isEnabledSaveLogcat == null)
					cb_isEnabledSaveLogcat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabledSaveLogcat);
				return cb_isEnabledSaveLogcat;
			}
			static Delegate cb_setEnabledSaveLogcat_Z;
#pragma warning disable 0169
			static void n_SetEnabledSaveLogcat_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EnabledSaveLogcat = p0;
			}
#pragma warning restore 0169

			static Delegate GetSetEnabledSaveLogcat_ZHandler ()
			{
				if (cb_setEnabledSaveLogcat_Z == null)
					cb_setEnabledSaveLogcat_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabledSaveLogcat_Z);
				return cb_setEnabledSaveLogcat_Z;
			}

			/// <summary>
			/// The getter and the setter each carry their own Register attribute, because Java
			/// exposes them as two methods, isEnabledSaveLogcat and setEnabledSaveLogcat. Each
			/// method has its own connector.
			/// </summary>
			public virtual unsafe bool EnabledSaveLogcat {
				[global::Android.Runtime.Register ("isEnabledSaveLogcat", "()Z", "GetIsEnabledSaveLogcatHandler")]
				get {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEnabledSaveLogcat.()Z", this, null);
				}
				[global::Android.Runtime.Register ("setEnabledSaveLogcat", "(Z)V", "GetSetEnabledSaveLogcat_ZHandler")]
				set {
					// Reserves one argument slot on the stack. The buffer lives only until this
					// accessor returns, which is long enough for the synchronous call below, and
					// it needs no heap allocation or pinning.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Packs the bool as a Java boolean. For example, true becomes a single
					// jboolean argument equal to 1.
					__args [0] = new JniArgumentValue (value);
					// "(Z)V" is one boolean parameter and a void return. The call dispatches
					// virtually, so an override of setEnabledSaveLogcat in a Java subclass is the
					// one that runs.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnabledSaveLogcat.(Z)V", this, __args);
				}
			}

			static Delegate cb_isEnabledShowKernelLog;
#pragma warning disable 0169
			static bool n_IsEnabledShowKernelLog (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EnabledShowKernelLog;
			}
#pragma warning restore 0169

			static Delegate GetIsEnabledShowKernelLogHandler ()
			{
				if (cb_isEnabledShowKernelLog == null)
					cb_isEnabledShowKernelLog = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabledShowKernelLog);
				return cb_isEnabledShowKernelLog;
			}

			static Delegate cb_setEnabledShowKernelLog_Z;
#pragma warning disable 0169
			static void n_SetEnabledShowKernelLog_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EnabledShowKernelLog = p0;
			}
#pragma warning restore 0169

			static Delegate GetSetEnabledShowKernelLog_ZHandler ()
			{
				if (cb_setEnabledShowKernelLog_Z == null)
					cb_setEnabledShowKernelLog_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabledShowKernelLog_Z);
				return cb_setEnabledShowKernelLog_Z;
			}

			/// <summary>
			/// Backed by the Java pair isEnabledShowKernelLog and setEnabledShowKernelLog. Both
			/// accessors go through JNI, so the state lives only on the Java side.
			/// </summary>
			public virtual unsafe bool EnabledShowKernelLog {
				[global::Android.Runtime.Register ("isEnabledShowKernelLog", "()Z", "GetIsEnabledShowKernelLogHandler")]
				get {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEnabledShowKernelLog.()Z", this, null);
				}
				[global::Android.Runtime.Register ("setEnabledShowKernelLog", "(Z)V", "GetSetEnabledShowKernelLog_ZHandler")]
				set {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnabledShowKernelLog.(Z)V", this, __args);
				}
			}

			static Delegate cb_isEnabledSuspendNotification;
#pragma warning disable 0169
			static bool n_IsEnabledSuspendNotification (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EnabledSuspendNotification;
			}
#pragma warning restore 0169

			static Delegate GetIsEnabledSuspendNotificationHandler ()
			{
				if (cb_isEnabledSuspendNotification == null)
					cb_isEnabledSuspendNotification = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabledSuspendNotification);
				return cb_isEnabledSuspendNotification;
			}

			/// <summary>
			/// Cache for the setter connector. Its delegate type is Action&lt;IntPtr, IntPtr,
			/// bool&gt;, because "(Z)V" returns nothing.
			/// </summary>
			static Delegate cb_setEnabledSuspendNotification_Z;
#pragma warning disable 0169
			static void n_SetEnabledSuspendNotification_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EnabledSuspendNotification = p0;
			}
#pragma warning restore 0169

			static Delegate GetSetEnabledSuspendNotification_ZHandler ()
			{
				if (cb_setEnabledSuspendNotification_Z == null)
					cb_setEnabledSuspendNotification_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabledSuspendNotification_Z);
				return cb_setEnabledSuspendNotification_Z;
			}

			/// <summary>
			/// Follows the same getter and setter pattern as EnabledSaveLogcat, and its values also
			/// cross JNI as single booleans.
			/// </summary>
			public virtual unsafe bool EnabledSuspendNotification {
				[global::Android.Runtime.Register ("isEnabledSuspendNotification", "()Z", "GetIsEnabledSuspendNotificationHandler")]
				get {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEnabledSuspendNotification.()Z", this, null);
				}
				[global::Android.Runtime.Register ("setEnabledSuspendNotification", "(Z)V", "GetSetEnabledSuspendNotification_ZHandler")]
				set {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnabledSuspendNotification.(Z)V", this, __args);
				}
			}

			static Delegate cb_getHwRevName;
			public virtual unsafe string HwRevName {
				[global::Android.Runtime.Register ("getHwRevName", "()Ljava/lang/String;", "GetGetHwRevNameHandler")]
				get {
					// The Java call returns a local reference to a Java string. With
					// TransferLocalRef, GetString converts the string and releases that local
					// reference, so repeated reads do not pile up JNI local references.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getHwRevName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr n_GetHwRevName (IntPtr jnienv, IntPtr native__this)
			{
				// NewString creates a new Java string from the managed value. Its handle is
				// returned to Java as the result of getHwRevName.
				return JNIEnv.NewString (Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HwRevName);
			}
#pragma warning disable 0169

			/// <summary>
			/// Uses Func&lt;IntPtr, IntPtr, IntPtr&gt; because a String result crosses JNI as a
			/// reference handle and not as a managed string.
			/// </summary>
			static Delegate GetGetHwRevNameHandler ()
			{
				if (cb_getHwRevName == null)
					cb_getHwRevName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHwRevName);
				return cb_getHwRevName;
			}
#pragma warning restore 0169

			static Delegate cb_getHwRevision;
			public virtual unsafe int HwRevision {
				[global::Android.Runtime.Register ("getHwRevision", "()I", "GetGetHwRevisionHandler")]
				get {
					// "()I" means no arguments and an int result. The value is passed through
					// unchanged.
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getHwRevision.()I", this, null);
				}
			}

			static int n_GetHwRevision (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HwRevision;
			}
#pragma warning disable 0169

			static Delegate GetGetHwRevisionHandler ()
			{
				if (cb_getHwRevision == null)
					cb_getHwRevision = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHwRevision);
				return cb_getHwRevision;
			}
#pragma warning restore 0169

			static Delegate cb_getInterfaceDescriptor;
			public virtual unsafe string InterfaceDescriptor {
				[global::Android.Runtime.Register ("getInterfaceDescriptor", "()Ljava/lang/String;", "GetGetInterfaceDescriptorHandler")]
				get {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getInterfaceDescriptor.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr n_GetInterfaceDescriptor (IntPtr jnienv, IntPtr native__this)
			{
				// Returns a new Java string built from the managed InterfaceDescriptor property.
				// That property itself calls back into Java.
				return JNIEnv.NewString (Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).InterfaceDescriptor);
			}
#pragma warning disable 0169

			static Delegate GetGetInterfaceDescriptorHandler ()
			{
				if (cb_getInterfaceDescriptor == null)
					cb_getInterfaceDescriptor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInterfaceDescriptor);
				return cb_getInterfaceDescriptor;
			}
#pragma warning restore 0169

			static Delegate cb_getKeyboardVisibility;
#pragma warning disable 0169
			static bool n_GetKeyboardVisibility (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).KeyboardVisibility;
			}
#pragma warning restore 0169

			static Delegate GetGetKeyboardVisibilityHandler ()
			{
				if (cb_getKeyboardVisibility == null)
					cb_getKeyboardVisibility = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetKeyboardVisibility);
				return cb_getKeyboardVisibility;
			}

			static Delegate cb_setKeyboardVisibility_Z;
#pragma warning disable 0169
			static void n_SetKeyboardVisibility_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).KeyboardVisibility = p0;
			}
#pragma warning restore 0169

			static Delegate GetSetKeyboardVisibility_ZHandler ()
			{
				if (cb_setKeyboardVisibility_Z == null)
					cb_setKeyboardVisibility_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetKeyboardVisibility_Z);
				return cb_setKeyboardVisibility_Z;
			}

			public virtual unsafe bool KeyboardVisibility {
				[global::Android.Runtime.Register ("getKeyboardVisibility", "()Z", "GetGetKeyboardVisibilityHandler")]
				get {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getKeyboardVisibility.()Z", this, null);
				}
				[global::Android.Runtime.Register ("setKeyboardVisibility", "(Z)V", "GetSetKeyboardVisibility_ZHandler")]
				set {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setKeyboardVisibility.(Z)V", this, __args);
				}
			}

			static Delegate cb_getMajorNumberOfBaseModel;

			/// <summary>
			/// Reads MajorNumberOfBaseModel from the Proxy wrapper that belongs to native__this,
			/// and returns it to Java as an int.
			/// </summary>
			static int n_GetMajorNumberOfBaseModel (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub.Proxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MajorNumberOfBaseModel;
			}
#pragma warning disable 0169

			/// <summary>
			/// Builds and caches its delegate once, using the same check-then-assign pattern as the
			/// connectors above.
			/// </summary>
			static Delegate GetGetMajorNumberOfBaseModelHandler ()
			{
				if (cb_getMajorNumberOfBaseModel == null)
					cb_getMajorNumberOfBaseModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMajorNumberOfBaseModel);
				return cb_getMajorNumberOfBaseModel;
			}
#pragma warning restore 0169

			static Delegate cb_getModelName;
			static Delegate cb_getProcessorName;
			static Delegate cb_getShowSoftKeyboard;
			static Delegate cb_setShowSoftKeyboard_Z;
			static Delegate cb_getTouchSensitivityValue;
			static Delegate cb_setTouchSensitivityValue_I;
			static Delegate cb_isUsingConsoleSerialPort;
			static Delegate cb_setUsingConsoleSerialPort_Z;
			static Delegate cb_getVibrateOnTouchEnabled;
			static Delegate cb_setVibrateOnTouchEnabled_Z;
			static Delegate cb_asBinder;
			static Delegate cb_checkPassword_arrayBILjava_lang_String_;
			static Delegate cb_clearFieldMDB_I;
			static Delegate cb_clearRegionMDB_II;
			static Delegate cb_deleteCustomBootScreenLogoBmp;
			static Delegate cb_getBoolean_Ljava_lang_String_ZILjava_lang_String_;
			static Delegate cb_getCpuScalingAvailableFreqs;
			static Delegate cb_getCpuScalingCurFreq_I;
			static Delegate cb_getHashPassword_ILjava_lang_String_;
			static Delegate cb_getLong_Ljava_lang_String_JILjava_lang_String_;
			static Delegate cb_getModuleName_I;
			static Delegate cb_getModuleType_I;
			static Delegate cb_getPasswordHistoryLength_Landroid_content_ComponentName_I;
			static Delegate cb_getPasswordMinimumLength_Landroid_content_ComponentName_I;
			static Delegate cb_getPasswordMinimumLetters_Landroid_content_ComponentName_I;
			static Delegate cb_getPasswordMinimumLowerCase_Landroid_content_ComponentName_I;
			static Delegate cb_getPasswordMinimumNonLetter_Landroid_content_ComponentName_I;
			static Delegate cb_getPasswordMinimumNumeric_Landroid_content_ComponentName_I;
			static Delegate cb_getPasswordMinimumSymbols_Landroid_content_ComponentName_I;
			static Delegate cb_getPasswordMinimumUpperCase_Landroid_content_ComponentName_I;
			static Delegate cb_getProfiles_I;
			static Delegate cb_getSecureSettings_Ljava_lang_String_;
			static Delegate cb_getString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_;
			static Delegate cb_getSystemProperty_Ljava_lang_String_Ljava_lang_String_;
			static Delegate cb_havePassword_ILjava_lang_String_;
			static Delegate cb_isEnabledWakeupSource_I;
			static Delegate cb_loadKeyValues_Ljava_lang_String_;
			static Delegate cb_lockNow_Z;
			static Delegate cb_pulseExtendLED_III;
			static Delegate cb_pulseLED_I;
			static Delegate cb_putSecureSettings_Ljava_lang_String_Ljava_lang_String_;
			static Delegate cb_readBytesMDB_II;
			static Delegate cb_readFieldMDB_I;
			static Delegate cb_readIntegerMDB_I;
			static Delegate cb_readLineSystem_Ljava_lang_String_;
			static Delegate cb_readStringMDB_II;
			static Delegate cb_reboot_ZLjava_lang_String_Z;
			static Delegate cb_removeUser_I;
			static Delegate cb_runCommand_arrayLjava_lang_String_;
			static Delegate cb_setAlwaysAllowUsbDebugging_Z;
			static Delegate cb_setBoolean_Ljava_lang_String_ZILjava_lang_String_;
			static Delegate cb_setBrightnessExtendLED_III;
			static Delegate cb_setBrightnessLED_II;
			static Delegate cb_setColorLED_II;
			static Delegate cb_setCpuScalingMinFreq_I;
			static Delegate cb_setCustomBootScreenLogoBmp_arrayBI;
			static Delegate cb_setCustomBootScreenLogoBmpRange_arrayBII;
			static Delegate cb_setEnabledWakeupSource_IZ;
			static Delegate cb_setFlashingLED_IIIII;
			static Delegate cb_setLightLockedLED_IIIIII;
			static Delegate cb_setLong_Ljava_lang_String_JILjava_lang_String_;
			/// <summary>
			/// The suffix IJ means one int parameter followed by one long parameter.
			/// </summary>
			static Delegate cb_setModuleType_IJ;
			static Delegate cb_setPassword_arrayBILjava_lang_String_;
			static Delegate cb_setStayOnWhilePluggedInForProduction_Z;
			static Delegate cb_setString_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_;
			static Delegate cb_setSystemProperty_Ljava_lang_String_Ljava_lang_String_;
			static Delegate cb_stopFlashingLED_I;
			/// <summary>
			/// This signature takes a String and a java.util.Map, so its callback would receive
			/// both as JNI reference handles.
			/// </summary>
			static Delegate cb_storeKeyValuesToFile_Ljava_lang_String_Ljava_util_Map_;
			static Delegate cb_toggleBrightness;
			static Delegate cb_turnOffLED_I;
			static Delegate cb_turnOnKeyboardBacklight_Z;
			static Delegate cb_writeBytesMDB_IarrayB;
			static Delegate cb_writeFieldMDB_ILjava_lang_String_;
			static Delegate cb_writeIntegerMDB_II;
			static Delegate cb_writeLineSystem_Ljava_lang_String_Ljava_lang_String_;
			static Delegate cb_writeStringMDB_ILjava_lang_String_;
		}

#pragma warning disable 0169
		/// <summary>
		/// Unlike the Proxy callbacks, this one resolves the receiver as HiddenServiceStub. A Java
		/// call on a stub instance therefore reaches the managed subclass's own
		/// EnabledSuspendNotification setter.
		/// </summary>
		static void n_SetEnabledSuspendNotification_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EnabledSuspendNotification = p0;
		}
#pragma warning restore 0169

		static IntPtr n_GetHwRevName (IntPtr jnienv, IntPtr native__this)
		{
			// Reads HwRevName from the stub's managed implementation, then hands Java a newly
			// created Java string holding that value.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HwRevName);
		}
#pragma warning disable 0169

		static Delegate GetGetHwRevNameHandler ()
		{
			if (cb_getHwRevName == null)
				cb_getHwRevName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHwRevName);
			return cb_getHwRevName;
		}
#pragma warning restore 0169

		static int n_GetHwRevision (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards the stub's managed HwRevision straight to Java as an int, with no
			// conversion.
			return Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HwRevision;
		}
#pragma warning disable 0169

		static Delegate GetGetHwRevisionHandler ()
		{
			if (cb_getHwRevision == null)
				cb_getHwRevision = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHwRevision);
			return cb_getHwRevision;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Returns the stub's managed KeyboardVisibility value to Java as a Java boolean.
		/// </summary>
		static bool n_GetKeyboardVisibility (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).KeyboardVisibility;
		}
#pragma warning restore 0169

		static Delegate GetGetKeyboardVisibilityHandler ()
		{
			if (cb_getKeyboardVisibility == null)
				cb_getKeyboardVisibility = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetKeyboardVisibility);
			return cb_getKeyboardVisibility;
		}

#pragma warning disable 0169
		/// <summary>
		/// Writes the incoming boolean into the stub's managed KeyboardVisibility setter.
		/// </summary>
		static void n_SetKeyboardVisibility_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).KeyboardVisibility = p0;
		}
#pragma warning restore 0169

		static Delegate GetSetKeyboardVisibility_ZHandler ()
		{
			if (cb_setKeyboardVisibility_Z == null)
				cb_setKeyboardVisibility_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetKeyboardVisibility_Z);
			return cb_setKeyboardVisibility_Z;
		}

		static int n_GetMajorNumberOfBaseModel (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the stub's managed MajorNumberOfBaseModel to Java unchanged.
			return Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MajorNumberOfBaseModel;
		}
#pragma warning disable 0169

		static Delegate GetGetMajorNumberOfBaseModelHandler ()
		{
			if (cb_getMajorNumberOfBaseModel == null)
				cb_getMajorNumberOfBaseModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMajorNumberOfBaseModel);
			return cb_getMajorNumberOfBaseModel;
		}
#pragma warning restore 0169

		static IntPtr n_GetModelName (IntPtr jnienv, IntPtr native__this)
		{
			// Converts the managed ModelName into a new Java string reference for the caller.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ModelName);
		}
#pragma warning disable 0169

		static Delegate GetGetModelNameHandler ()
		{
			if (cb_getModelName == null)
				cb_getModelName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetModelName);
			return cb_getModelName;
		}
#pragma warning restore 0169

		static IntPtr n_GetProcessorName (IntPtr jnienv, IntPtr native__this)
		{
			// ProcessorName crosses JNI the same way: a new Java string is made on each call.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProcessorName);
		}
#pragma warning disable 0169

		static Delegate GetGetProcessorNameHandler ()
		{
			if (cb_getProcessorName == null)
				cb_getProcessorName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProcessorName);
			return cb_getProcessorName;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static bool n_GetShowSoftKeyboard (IntPtr jnienv, IntPtr native__this)
		{
			// Reads ShowSoftKeyboard from the stub's managed implementation for the Java caller.
			return Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShowSoftKeyboard;
		}
#pragma warning restore 0169

		static Delegate GetGetShowSoftKeyboardHandler ()
		{
			if (cb_getShowSoftKeyboard == null)
				cb_getShowSoftKeyboard = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetShowSoftKeyboard);
			return cb_getShowSoftKeyboard;
		}

#pragma warning disable 0169
		static void n_SetShowSoftKeyboard_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Stores the Java boolean into the managed ShowSoftKeyboard property.
			Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShowSoftKeyboard = p0;
		}
#pragma warning restore 0169

		static Delegate GetSetShowSoftKeyboard_ZHandler ()
		{
			if (cb_setShowSoftKeyboard_Z == null)
				cb_setShowSoftKeyboard_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetShowSoftKeyboard_Z);
			return cb_setShowSoftKeyboard_Z;
		}

		static int n_GetTouchSensitivityValue (IntPtr jnienv, IntPtr native__this)
		{
			// Returns TouchSensitivityValue to Java as a plain int. No range is checked in this
			// callback.
			return Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TouchSensitivityValue;
		}
#pragma warning disable 0169

		static Delegate GetGetTouchSensitivityValueHandler ()
		{
			if (cb_getTouchSensitivityValue == null)
				cb_getTouchSensitivityValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTouchSensitivityValue);
			return cb_getTouchSensitivityValue;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// p0 is the Java int argument, copied as is into the managed TouchSensitivityValue setter.
		/// A value such as -1 is passed through unchanged.
		/// </summary>
		static void n_SetTouchSensitivityValue_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TouchSensitivityValue = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses Action&lt;IntPtr, IntPtr, int&gt; to match the single int parameter encoded by the
		/// _I suffix.
		/// </summary>
		static Delegate GetSetTouchSensitivityValue_IHandler ()
		{
			if (cb_setTouchSensitivityValue_I == null)
				cb_setTouchSensitivityValue_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTouchSensitivityValue_I);
			return cb_setTouchSensitivityValue_I;
		}

#pragma warning disable 0169
		static bool n_IsUsingConsoleSerialPort (IntPtr jnienv, IntPtr native__this)
		{
			// Reports UsingConsoleSerialPort from the stub's managed implementation back to Java
			// as a boolean.
			return Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UsingConsoleSerialPort;
		}
#pragma warning restore 0169

		static Delegate GetIsUsingConsoleSerialPortHandler ()
		{
			if (cb_isUsingConsoleSerialPort == null)
				cb_isUsingConsoleSerialPort = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUsingConsoleSerialPort);
			return cb_isUsingConsoleSerialPort;
		}

#pragma warning disable 0169
		static void n_SetUsingConsoleSerialPort_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Passes the Java boolean into the stub's UsingConsoleSerialPort setter.
			Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UsingConsoleSerialPort = p0;
		}
#pragma warning restore 0169

		static Delegate GetSetUsingConsoleSerialPort_ZHandler ()
		{
			if (cb_setUsingConsoleSerialPort_Z == null)
				cb_setUsingConsoleSerialPort_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUsingConsoleSerialPort_Z);
			return cb_setUsingConsoleSerialPort_Z;
		}

#pragma warning disable 0169
		static bool n_GetVibrateOnTouchEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// Returns VibrateOnTouchEnabled from the managed implementation as a Java boolean.
			return Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).VibrateOnTouchEnabled;
		}
#pragma warning restore 0169

		static Delegate GetGetVibrateOnTouchEnabledHandler ()
		{
			if (cb_getVibrateOnTouchEnabled == null)
				cb_getVibrateOnTouchEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetVibrateOnTouchEnabled);
			return cb_getVibrateOnTouchEnabled;
		}

#pragma warning disable 0169
		static void n_SetVibrateOnTouchEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Assigns the incoming boolean to the managed VibrateOnTouchEnabled property.
			Java.Lang.Object.GetObject<global::Device.Common.HiddenServiceStub> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).VibrateOnTouchEnabled = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Like every connector in this file, it builds its delegate on the first request and
		/// returns the cached instance after that.
		/// </summary>
		static Delegate GetSetVibrateOnTouchEnabled_ZHandler ()
		{
			if (cb_setVibrateOnTouchEnabled_Z == null)
				cb_setVibrateOnTouchEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetVibrateOnTouchEnabled_Z);
			return cb_setVibrateOnTouchEnabled_Z;
		}
	}
}
