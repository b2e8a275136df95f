/*
 * Exposes the Java class device/sdk/Control to C# as a peer type: integer constants, plus
 * properties and methods that each make one JNI call to the Java method named in their Register
 * attribute. A call from C# goes from the member to the shared _members table, with arguments
 * packed into a stack array of JniArgumentValue, and strings or arrays copied into JNI local
 * references that are released afterwards. A call from Java into a managed subclass goes the other
 * way. The runtime asks the connector named in the Register attribute for a cached delegate, whose
 * n_ target finds the managed peer through GetControl and runs the virtual member. The static
 * _members table is the only state all JNI calls share, and an instance comes from the static
 * Instance property or the public constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Sdk
{
	/// <summary>
	/// Binds this type to the Java class device/sdk/Control. DoNotGenerateAcw stops the build from
	/// emitting a Java wrapper for Control itself, so the Java class must already exist at run time
	/// or every method lookup below fails.
	/// </summary>
	[Register ("device/sdk/Control", DoNotGenerateAcw = true)]
	public class Control : Java.Lang.Object
	{
		/// <summary>
		/// Each Register name records the Java static field that carries the same value. These are
		/// C# consts, so their numbers are copied into every caller at build time, and changing one
		/// here reaches callers only when they are rebuilt too.
		/// </summary>
		[Register ("COMPONENT_ENABLED_STATE_DEFAULT")]
		public const int ComponentEnabledStateDefault = 0;
		[Register ("COMPONENT_ENABLED_STATE_DISABLED")]
		public const int ComponentEnabledStateDisabled = 2;
		[Register ("COMPONENT_ENABLED_STATE_DISABLED_UNTIL_USED")]
		public const int ComponentEnabledStateDisabledUntilUsed = 4;
		[Register ("COMPONENT_ENABLED_STATE_DISABLED_USER")]
		public const int ComponentEnabledStateDisabledUser = 3;
		[Register ("COMPONENT_ENABLED_STATE_ENABLED")]
		public const int ComponentEnabledStateEnabled = 1;
		/// <summary>
		/// The non-negative DELETE_* values 1, 2 and 4 are distinct powers of two. The negative
		/// ones run from -1 to -5 with no gaps.
		/// </summary>
		[Register ("DELETE_ALL_USERS")]
		public const int DeleteAllUsers = 2;
		[Register ("DELETE_FAILED_ABORTED")]
		public const int DeleteFailedAborted = -5;
		[Register ("DELETE_FAILED_DEVICE_POLICY_MANAGER")]
		public const int DeleteFailedDevicePolicyManager = -2;
		[Register ("DELETE_FAILED_INTERNAL_ERROR")]
		public const int DeleteFailedInternalError = -1;
		[Register ("DELETE_FAILED_OWNER_BLOCKED")]
		public const int DeleteFailedOwnerBlocked = -4;
		[Register ("DELETE_FAILED_USER_RESTRICTED")]
		public const int DeleteFailedUserRestricted = -3;
		[Register ("DELETE_KEEP_DATA")]
		public const int DeleteKeepData = 1;
		/// <summary>
		/// DeleteSucceeded has the same value as DeleteKeepData (1), so a bare 1 cannot tell the
		/// two apart; which one is meant depends on where the number is used.
		/// </summary>
		[Register ("DELETE_SUCCEEDED")]
		public const int DeleteSucceeded = 1;
		[Register ("DELETE_SYSTEM_APP")]
		public const int DeleteSystemApp = 4;
		[Register ("DOCK_AUDIO_MEDIA_DISABLED")]
		public const int DockAudioMediaDisabled = 0;
		[Register ("DOCK_AUDIO_MEDIA_ENABLED")]
		public const int DockAudioMediaEnabled = 1;
		/// <summary>
		/// DontKillApp also equals 1, like several constants in other groups here. The constants
		/// carry no type, so nothing stops a value from one group being passed where another is
		/// expected.
		/// </summary>
		[Register ("DONT_KILL_APP")]
		public const int DontKillApp = 1;
		/// <summary>
		/// The EMERGENCY_TONE_* values cover 0, 1 and 2, one per name.
		/// </summary>
		[Register ("EMERGENCY_TONE_ALERT")]
		public const int EmergencyToneAlert = 1;
		[Register ("EMERGENCY_TONE_SILENT")]
		public const int EmergencyToneSilent = 0;
		[Register ("EMERGENCY_TONE_VIBRATE")]
		public const int EmergencyToneVibrate = 2;
		/// <summary>
		/// The SOUND_* values cover 0 through 7 with no gaps and no repeats, so a loop from 0 to 7
		/// visits each named value exactly once.
		/// </summary>
		[Register ("SOUND_CHARGING")]
		public const int SoundCharging = 2;
		[Register ("SOUND_DIALPAD")]
		public const int SoundDialpad = 0;
		[Register ("SOUND_DOCKING")]
		public const int SoundDocking = 3;
		[Register ("SOUND_DOCK_AUDIO_MEDIA")]
		public const int SoundDockAudioMedia = 6;
		[Register ("SOUND_EMERGENCY")]
		public const int SoundEmergency = 7;
		[Register ("SOUND_SCREEN_LOCKING")]
		public const int SoundScreenLocking = 1;
		[Register ("SOUND_TOUCH")]
		public const int SoundTouch = 4;
		[Register ("SOUND_VIBRATE_ON_TOUCH")]
		public const int SoundVibrateOnTouch = 5;

		/// <summary>
		/// Holds the JNI class reference for device/sdk/Control and caches method IDs looked up by
		/// keys of the form "name.signature". Every JNI call below goes through it, so each key
		/// string must match a Java method exactly. A mismatch surfaces as a Java NoSuchMethodError
		/// when that member is first used, not at load time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("device/sdk/Control", typeof (Control));

		/// <summary>
		/// Raw JNI handle of the Java class, read through _members so the class is looked up once
		/// and then reused. Being internal, it is visible only inside this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning the shared table lets Java.Lang.Object base code reach this class's method
		/// cache when it works on a Control instance.
		/// </summary>
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this binding's dispatch stops. When the
		/// object's runtime type is a managed subclass, the Invoke calls below reach the Java
		/// implementation non-virtually. That way an override that calls base does not land back in
		/// itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether the wrapper takes over
		/// the given reference or leaves it with the caller. GetObject uses this constructor when
		/// it meets a Java Control that has no managed peer yet.
		/// </summary>
		protected Control (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Bound to the Java no-argument constructor ()V. The empty connector string means Java
		/// never calls back into this constructor through a delegate.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe Control () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the base constructor already attached a Java object. This
			// happens when Java created the object first and the runtime is building its managed
			// peer, so there is nothing left to create.
			if (Handle != IntPtr.Zero)
				return;
			// Passing GetType() rather than typeof (Control) lets a managed subclass allocate an
			// instance of its own Java class. The Java constructor has not run yet at this point.
			var reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the local reference to the peer, which keeps its own
			// reference from then on, so the local one must not be deleted here as well.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the ()V constructor on the object just allocated. It has to come after
			// SetHandle because it works on this, which needs a handle by then.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Turns the raw jobject that Java passes into a callback into its managed peer, building a
		/// wrapper through the protected constructor if none is registered. DoNotTransfer is used
		/// because the reference belongs to the JNI call frame and is freed when the callback
		/// returns.
		/// </summary>
		static Control GetControl (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<Control> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		}

		// AdbEnabled
		static Delegate cb_getAdbEnabled;
		static Delegate GetGetAdbEnabledHandler ()
		{
			if (cb_getAdbEnabled == null)
				cb_getAdbEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetAdbEnabled));
			return cb_getAdbEnabled;
		}
		/// <summary>
		/// Called from Java in place of getAdbEnabled. It reads the virtual property, so a managed
		/// override supplies the value Java receives, and the base getter reaches Java
		/// non-virtually.
		/// </summary>
		static bool n_GetAdbEnabled (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).AdbEnabled;
		}
		static Delegate cb_setAdbEnabled_Z;
		/// <summary>
		/// _JniMarshal_PPZ_V takes env, this and one boolean and returns nothing, matching the Java
		/// signature (Z)V.
		/// </summary>
		static Delegate GetSetAdbEnabled_ZHandler ()
		{
			if (cb_setAdbEnabled_Z == null)
				cb_setAdbEnabled_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetAdbEnabled_Z));
			return cb_setAdbEnabled_Z;
		}
		/// <summary>
		/// The delegate signature has already turned the jboolean into a bool, so p0 can be
		/// assigned directly.
		/// </summary>
		static void n_SetAdbEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).AdbEnabled = p0;
		}
		/// <summary>
		/// Each get or set is its own JNI call and nothing is cached on the managed side. Two reads
		/// in a row can therefore differ if the Java side changes in between.
		/// </summary>
		public virtual unsafe bool AdbEnabled {
			[Register ("getAdbEnabled", "()Z", "GetGetAdbEnabledHandler")]
			get {
				// The null argument pointer matches a Java method with no parameters. The key
				// "getAdbEnabled.()Z" must equal the Register name and signature above, letter for
				// letter.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getAdbEnabled.()Z", this, null);
			}
			[Register ("setAdbEnabled", "(Z)V", "GetSetAdbEnabled_ZHandler")]
			set {
				// stackalloc puts the one argument on the stack for the length of the call, so
				// nothing is allocated on the heap or pinned. JNI reads the buffer only during the
				// call, so it is no longer needed once the setter returns.
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				// JniArgumentValue(bool) stores the value as a jboolean, 1 for true and 0 for
				// false.
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setAdbEnabled.(Z)V", this, args);
			}
		}

		// AirplaneModeOn
		static Delegate cb_isAirplaneModeOn;
		/// <summary>
		/// Connector for isAirplaneModeOn. The cache field and the n_ name keep the Java "is"
		/// prefix, while the C# property drops it.
		/// </summary>
		static Delegate GetIsAirplaneModeOnHandler ()
		{
			if (cb_isAirplaneModeOn == null)
				cb_isAirplaneModeOn = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsAirplaneModeOn));
			return cb_isAirplaneModeOn;
		}
		/// <summary>
		/// Reads the property so a managed override, not the base Java getter, answers when Java
		/// calls isAirplaneModeOn on a subclass instance.
		/// </summary>
		static bool n_IsAirplaneModeOn (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).AirplaneModeOn;
		}
		static Delegate cb_setAirplaneModeOn_Z;
		static Delegate GetSetAirplaneModeOn_ZHandler ()
		{
			if (cb_setAirplaneModeOn_Z == null)
				cb_setAirplaneModeOn_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetAirplaneModeOn_Z));
			return cb_setAirplaneModeOn_Z;
		}
		static void n_SetAirplaneModeOn_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).AirplaneModeOn = p0;
		}
		/// <summary>
		/// The getter binds to isAirplaneModeOn but the setter binds to setAirplaneModeOn, so the
		/// getter and setter keys differ by more than their prefix.
		/// </summary>
		public virtual unsafe bool AirplaneModeOn {
			[Register ("isAirplaneModeOn", "()Z", "GetIsAirplaneModeOnHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isAirplaneModeOn.()Z", this, null);
			}
			[Register ("setAirplaneModeOn", "(Z)V", "GetSetAirplaneModeOn_ZHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				// Rebuilding or renaming this key without changing the Java name would break only
				// this setter; the getter has its own key.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setAirplaneModeOn.(Z)V", this, args);
			}
		}

		// BackgroundScanTrigger
		static Delegate cb_getBackgroundScanTrigger;
		/// <summary>
		/// _JniMarshal_PP_I returns a jint, so the Java int comes back unchanged, negative values
		/// included.
		/// </summary>
		static Delegate GetGetBackgroundScanTriggerHandler ()
		{
			if (cb_getBackgroundScanTrigger == null)
				cb_getBackgroundScanTrigger = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetBackgroundScanTrigger));
			return cb_getBackgroundScanTrigger;
		}
		static int n_GetBackgroundScanTrigger (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).BackgroundScanTrigger;
		}
		static Delegate cb_setBackgroundScanTrigger_I;
		static Delegate GetSetBackgroundScanTrigger_IHandler ()
		{
			if (cb_setBackgroundScanTrigger_I == null)
				cb_setBackgroundScanTrigger_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetBackgroundScanTrigger_I));
			return cb_setBackgroundScanTrigger_I;
		}
		/// <summary>
		/// p0 is the raw 32-bit value Java passed; the managed setter receives it as is.
		/// </summary>
		static void n_SetBackgroundScanTrigger_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			GetControl (jnienv, native__this).BackgroundScanTrigger = p0;
		}
		/// <summary>
		/// A full 32-bit int in both directions. The binding does no range check, so the Java
		/// setter alone decides which values are accepted.
		/// </summary>
		public virtual unsafe int BackgroundScanTrigger {
			[Register ("getBackgroundScanTrigger", "()I", "GetGetBackgroundScanTriggerHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getBackgroundScanTrigger.()I", this, null);
			}
			[Register ("setBackgroundScanTrigger", "(I)V", "GetSetBackgroundScanTrigger_IHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				// JniArgumentValue(int) stores a jint, so for example -70 set here reaches Java as
				// -70.
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setBackgroundScanTrigger.(I)V", this, args);
			}
		}

		// CCXSupporting
		static Delegate cb_getCCXSupporting;
		/// <summary>
		/// Connector for getCCXSupporting; the delegate is built on first use and kept for later
		/// registrations.
		/// </summary>
		static Delegate GetGetCCXSupportingHandler ()
		{
			if (cb_getCCXSupporting == null)
				cb_getCCXSupporting = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetCCXSupporting));
			return cb_getCCXSupporting;
		}
		static bool n_GetCCXSupporting (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).CCXSupporting;
		}
		static Delegate cb_setCCXSupporting_Z;
		static Delegate GetSetCCXSupporting_ZHandler ()
		{
			if (cb_setCCXSupporting_Z == null)
				cb_setCCXSupporting_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetCCXSupporting_Z));
			return cb_setCCXSupporting_Z;
		}
		static void n_SetCCXSupporting_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).CCXSupporting = p0;
		}
		/// <summary>
		/// Boolean property read and written with two separate Java calls; a value set here is not
		/// kept on the managed side for the next read.
		/// </summary>
		public virtual unsafe bool CCXSupporting {
			[Register ("getCCXSupporting", "()Z", "GetGetCCXSupportingHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getCCXSupporting.()Z", this, null);
			}
			[Register ("setCCXSupporting", "(Z)V", "GetSetCCXSupporting_ZHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCCXSupporting.(Z)V", this, args);
			}
		}

		// CountryCode
		static Delegate cb_getCountryCode;
		/// <summary>
		/// _JniMarshal_PP_L returns a jobject; here it is the java.lang.String that getCountryCode
		/// hands to Java.
		/// </summary>
		static Delegate GetGetCountryCodeHandler ()
		{
			if (cb_getCountryCode == null)
				cb_getCountryCode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCountryCode));
			return cb_getCountryCode;
		}
		static IntPtr n_GetCountryCode (IntPtr jnienv, IntPtr native__this)
		{
			// NewString creates a new local reference that goes back to Java as the method result.
			// JNI frees it when the native frame returns, so it is not deleted here, and a null
			// managed string becomes a null Java reference.
			return JNIEnv.NewString (GetControl (jnienv, native__this).CountryCode);
		}
		/// <summary>
		/// Read-only in C#. The country code is written through SetCountryCode, which takes an
		/// extra boolean as well.
		/// </summary>
		public virtual unsafe string CountryCode {
			[Register ("getCountryCode", "()Ljava/lang/String;", "GetGetCountryCodeHandler")]
			get {
				// result holds a local reference owned by this call; it has to be released once
				// the characters are copied out.
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCountryCode.()Ljava/lang/String;", this, null);
				// TransferLocalRef lets GetString delete the local reference after copying the
				// characters, so repeated reads do not fill the JNI local reference table. A null
				// Java string gives null.
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// CustomerMfgStringData
		static Delegate cb_getCustomerMfgStringData;
		/// <summary>
		/// Connector returning a jobject, used when Java calls getCustomerMfgStringData on a
		/// managed subclass.
		/// </summary>
		static Delegate GetGetCustomerMfgStringDataHandler ()
		{
			if (cb_getCustomerMfgStringData == null)
				cb_getCustomerMfgStringData = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCustomerMfgStringData));
			return cb_getCustomerMfgStringData;
		}
		static IntPtr n_GetCustomerMfgStringData (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (GetControl (jnienv, native__this).CustomerMfgStringData);
		}
		/// <summary>
		/// Read side of a string value written by SetCustomerMfgStringData. The byte[] pair
		/// GetCustomerMfgData/SetCustomerMfgData uses separate Java methods, and this binding does
		/// no conversion between the two forms.
		/// </summary>
		public virtual unsafe string CustomerMfgStringData {
			[Register ("getCustomerMfgStringData", "()Ljava/lang/String;", "GetGetCustomerMfgStringDataHandler")]
			get {
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCustomerMfgStringData.()Ljava/lang/String;", this, null);
				// The Java string is copied into a managed string and its local reference is
				// released in the same step.
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Enable11d
		static Delegate cb_getEnable11d;
		/// <summary>
		/// Connector for getEnable11d, built once and cached like the others.
		/// </summary>
		static Delegate GetGetEnable11dHandler ()
		{
			if (cb_getEnable11d == null)
				cb_getEnable11d = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetEnable11d));
			return cb_getEnable11d;
		}
		static bool n_GetEnable11d (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).Enable11d;
		}
		static Delegate cb_setEnable11d_Z;
		static Delegate GetSetEnable11d_ZHandler ()
		{
			if (cb_setEnable11d_Z == null)
				cb_setEnable11d_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetEnable11d_Z));
			return cb_setEnable11d_Z;
		}
		static void n_SetEnable11d_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).Enable11d = p0;
		}
		/// <summary>
		/// Get and set map to getEnable11d and setEnable11d. Each access is one JNI round trip, so
		/// code that reads it in a tight loop pays for a JNI call every time.
		/// </summary>
		public virtual unsafe bool Enable11d {
			[Register ("getEnable11d", "()Z", "GetGetEnable11dHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getEnable11d.()Z", this, null);
			}
			[Register ("setEnable11d", "(Z)V", "GetSetEnable11d_ZHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnable11d.(Z)V", this, args);
			}
		}

		// EnabledScreenCapture
		static Delegate cb_isEnabledScreenCapture;
		/// <summary>
		/// Connector for isEnabledScreenCapture; the Java name keeps the "is" prefix.
		/// </summary>
		static Delegate GetIsEnabledScreenCaptureHandler ()
		{
			if (cb_isEnabledScreenCapture == null)
				cb_isEnabledScreenCapture = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsEnabledScreenCapture));
			return cb_isEnabledScreenCapture;
		}
		static bool n_IsEnabledScreenCapture (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).EnabledScreenCapture;
		}
		static Delegate cb_setEnabledScreenCapture_Z;
		static Delegate GetSetEnabledScreenCapture_ZHandler ()
		{
			if (cb_setEnabledScreenCapture_Z == null)
				cb_setEnabledScreenCapture_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetEnabledScreenCapture_Z));
			return cb_setEnabledScreenCapture_Z;
		}
		static void n_SetEnabledScreenCapture_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).EnabledScreenCapture = p0;
		}
		/// <summary>
		/// The getter's Java name starts with "is" while the setter's starts with "set", and both
		/// keys must match those names exactly.
		/// </summary>
		public virtual unsafe bool EnabledScreenCapture {
			[Register ("isEnabledScreenCapture", "()Z", "GetIsEnabledScreenCaptureHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEnabledScreenCapture.()Z", this, null);
			}
			[Register ("setEnabledScreenCapture", "(Z)V", "GetSetEnabledScreenCapture_ZHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnabledScreenCapture.(Z)V", this, args);
			}
		}

		// EnabledStayAwake
		static Delegate cb_isEnabledStayAwake;
		/// <summary>
		/// Connector for isEnabledStayAwake, built on first request.
		/// </summary>
		static Delegate GetIsEnabledStayAwakeHandler ()
		{
			if (cb_isEnabledStayAwake == null)
				cb_isEnabledStayAwake = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsEnabledStayAwake));
			return cb_isEnabledStayAwake;
		}
		static bool n_IsEnabledStayAwake (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).EnabledStayAwake;
		}
		static Delegate cb_setEnabledStayAwake_Z;
		static Delegate GetSetEnabledStayAwake_ZHandler ()
		{
			if (cb_setEnabledStayAwake_Z == null)
				cb_setEnabledStayAwake_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetEnabledStayAwake_Z));
			return cb_setEnabledStayAwake_Z;
		}
		static void n_SetEnabledStayAwake_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).EnabledStayAwake = p0;
		}
		/// <summary>
		/// Boolean pair over isEnabledStayAwake and setEnabledStayAwake; the managed side stores
		/// nothing between calls.
		/// </summary>
		public virtual unsafe bool EnabledStayAwake {
			[Register ("isEnabledStayAwake", "()Z", "GetIsEnabledStayAwakeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEnabledStayAwake.()Z", this, null);
			}
			[Register ("setEnabledStayAwake", "(Z)V", "GetSetEnabledStayAwake_ZHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnabledStayAwake.(Z)V", this, args);
			}
		}

		// Expansion3p3vPower
		static Delegate cb_getExpansion3p3vPower;
		/// <summary>
		/// Obsolete is also placed on the connector and the callback because they use the obsolete
		/// property. C# gives no obsolete warning for a use inside a member that is itself marked
		/// Obsolete.
		/// </summary>
		[Obsolete]
		static Delegate GetGetExpansion3p3vPowerHandler ()
		{
			if (cb_getExpansion3p3vPower == null)
				cb_getExpansion3p3vPower = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetExpansion3p3vPower));
			return cb_getExpansion3p3vPower;
		}
		[Obsolete]
		static IntPtr n_GetExpansion3p3vPower (IntPtr jnienv, IntPtr native__this)
		{
			// The string is returned to Java as a new local reference, freed by JNI when the
			// callback returns.
			return JNIEnv.NewString (GetControl (jnienv, native__this).Expansion3p3vPower);
		}
		/// <summary>
		/// Still forwarded to getExpansion3p3vPower despite the Obsolete mark. The value comes back
		/// as a string while SetExpansion3p3vPower takes a bool, so a value read here cannot be
		/// written back directly.
		/// </summary>
		[Obsolete ("deprecated")]
		public virtual unsafe string Expansion3p3vPower {
			[Register ("getExpansion3p3vPower", "()Ljava/lang/String;", "GetGetExpansion3p3vPowerHandler")]
			get {
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getExpansion3p3vPower.()Ljava/lang/String;", this, null);
				// A null Java result gives null; callers must handle that before parsing the
				// string.
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Expansion5vPower
		static Delegate cb_getExpansion5vPower;
		/// <summary>
		/// Obsolete for the same reason as the other expansion connectors: it refers to an obsolete
		/// member.
		/// </summary>
		[Obsolete]
		static Delegate GetGetExpansion5vPowerHandler ()
		{
			if (cb_getExpansion5vPower == null)
				cb_getExpansion5vPower = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetExpansion5vPower));
			return cb_getExpansion5vPower;
		}
		[Obsolete]
		static IntPtr n_GetExpansion5vPower (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (GetControl (jnienv, native__this).Expansion5vPower);
		}
		/// <summary>
		/// String-valued read with a bool-valued writer, SetExpansion5vPower, like the 3.3 V pair.
		/// </summary>
		[Obsolete ("deprecated")]
		public virtual unsafe string Expansion5vPower {
			[Register ("getExpansion5vPower", "()Ljava/lang/String;", "GetGetExpansion5vPowerHandler")]
			get {
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getExpansion5vPower.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// ExpansionGpio
		static Delegate cb_getExpansionGpio;
		/// <summary>
		/// Connector for getExpansionGpio, marked Obsolete together with the property it calls.
		/// </summary>
		[Obsolete]
		static Delegate GetGetExpansionGpioHandler ()
		{
			if (cb_getExpansionGpio == null)
				cb_getExpansionGpio = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetExpansionGpio));
			return cb_getExpansionGpio;
		}
		[Obsolete]
		static IntPtr n_GetExpansionGpio (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (GetControl (jnienv, native__this).ExpansionGpio);
		}
		/// <summary>
		/// Read returns a string; writing goes through SetExpansionGpio(bool).
		/// </summary>
		[Obsolete ("deprecated")]
		public virtual unsafe string ExpansionGpio {
			[Register ("getExpansionGpio", "()Ljava/lang/String;", "GetGetExpansionGpioHandler")]
			get {
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getExpansionGpio.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// GpsPower
		static Delegate cb_getGpsPower;
		/// <summary>
		/// Obsolete connector for getGpsPower.
		/// </summary>
		[Obsolete]
		static Delegate GetGetGpsPowerHandler ()
		{
			if (cb_getGpsPower == null)
				cb_getGpsPower = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetGpsPower));
			return cb_getGpsPower;
		}
		[Obsolete]
		static IntPtr n_GetGpsPower (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (GetControl (jnienv, native__this).GpsPower);
		}
		/// <summary>
		/// Returns a string, while SetGpsPower takes a bool. SetGpsAlwaysOn and SetGpsAlwaysOff are
		/// separate Java methods with no getter of their own here.
		/// </summary>
		[Obsolete ("deprecated")]
		public virtual unsafe string GpsPower {
			[Register ("getGpsPower", "()Ljava/lang/String;", "GetGetGpsPowerHandler")]
			get {
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getGpsPower.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Instance
		public static unsafe Control Instance {
			// A static JNI call with no receiver, so it uses StaticMethods and passes no this. The
			// connector string is empty because Java cannot override a static member.
			[Register ("getInstance", "()Ldevice/sdk/Control;", "")]
			get {
				var result = _members.StaticMethods.InvokeObjectMethod ("getInstance.()Ldevice/sdk/Control;", null);
				// GetObject returns the managed peer already registered for that Java object if
				// there is one, otherwise it wraps it with the protected constructor.
				// TransferLocalRef lets it release the local reference, and a null from
				// getInstance gives a null Instance.
				return Java.Lang.Object.GetObject<Control> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// IsNonMarketAppsAllowed
		static Delegate cb_isNonMarketAppsAllowed;
		/// <summary>
		/// Connector for isNonMarketAppsAllowed; only a getter is bound for this name.
		/// </summary>
		static Delegate GetIsNonMarketAppsAllowedHandler ()
		{
			if (cb_isNonMarketAppsAllowed == null)
				cb_isNonMarketAppsAllowed = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsNonMarketAppsAllowed));
			return cb_isNonMarketAppsAllowed;
		}
		static bool n_IsNonMarketAppsAllowed (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).IsNonMarketAppsAllowed;
		}
		/// <summary>
		/// Read-only. Writing goes through SetNonMarketAppsAllowed, which returns a bool, and
		/// NonMarketAppsAllowedOption is a separate property with its own Java getter and setter.
		/// </summary>
		public virtual unsafe bool IsNonMarketAppsAllowed {
			[Register ("isNonMarketAppsAllowed", "()Z", "GetIsNonMarketAppsAllowedHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isNonMarketAppsAllowed.()Z", this, null);
			}
		}

		// IsRestricted
		static Delegate cb_isRestricted;
		/// <summary>
		/// Connector for isRestricted, cached after first use.
		/// </summary>
		static Delegate GetIsRestrictedHandler ()
		{
			if (cb_isRestricted == null)
				cb_isRestricted = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsRestricted));
			return cb_isRestricted;
		}
		static bool n_IsRestricted (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).IsRestricted;
		}
		/// <summary>
		/// Read-only boolean; nothing in this class writes it.
		/// </summary>
		public virtual unsafe bool IsRestricted {
			[Register ("isRestricted", "()Z", "GetIsRestrictedHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isRestricted.()Z", this, null);
			}
		}

		// IsRotationLockToggleVisible
		static Delegate cb_isRotationLockToggleVisible;
		/// <summary>
		/// Connector for isRotationLockToggleVisible.
		/// </summary>
		static Delegate GetIsRotationLockToggleVisibleHandler ()
		{
			if (cb_isRotationLockToggleVisible == null)
				cb_isRotationLockToggleVisible = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsRotationLockToggleVisible));
			return cb_isRotationLockToggleVisible;
		}
		static bool n_IsRotationLockToggleVisible (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).IsRotationLockToggleVisible;
		}
		/// <summary>
		/// Read-only boolean with no managed setter.
		/// </summary>
		public virtual unsafe bool IsRotationLockToggleVisible {
			[Register ("isRotationLockToggleVisible", "()Z", "GetIsRotationLockToggleVisibleHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isRotationLockToggleVisible.()Z", this, null);
			}
		}

		// IsRotationLocked
		static Delegate cb_isRotationLocked;
		/// <summary>
		/// Connector for isRotationLocked.
		/// </summary>
		static Delegate GetIsRotationLockedHandler ()
		{
			if (cb_isRotationLocked == null)
				cb_isRotationLocked = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsRotationLocked));
			return cb_isRotationLocked;
		}
		static bool n_IsRotationLocked (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).IsRotationLocked;
		}
		/// <summary>
		/// Changed through SetRotationLock(bool); the orientation is read separately through
		/// RotationLockOrientation as an int.
		/// </summary>
		public virtual unsafe bool IsRotationLocked {
			[Register ("isRotationLocked", "()Z", "GetIsRotationLockedHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isRotationLocked.()Z", this, null);
			}
		}

		// IsVolumeFixed
		static Delegate cb_isVolumeFixed;
		/// <summary>
		/// Connector for isVolumeFixed.
		/// </summary>
		static Delegate GetIsVolumeFixedHandler ()
		{
			if (cb_isVolumeFixed == null)
				cb_isVolumeFixed = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsVolumeFixed));
			return cb_isVolumeFixed;
		}
		static bool n_IsVolumeFixed (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).IsVolumeFixed;
		}
		/// <summary>
		/// Read-only boolean. The stream volume methods further down do not consult it on the
		/// managed side.
		/// </summary>
		public virtual unsafe bool IsVolumeFixed {
			[Register ("isVolumeFixed", "()Z", "GetIsVolumeFixedHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isVolumeFixed.()Z", this, null);
			}
		}

		// IsWifiApEnabled
		static Delegate cb_isWifiApEnabled;
		/// <summary>
		/// Connector for isWifiApEnabled.
		/// </summary>
		static Delegate GetIsWifiApEnabledHandler ()
		{
			if (cb_isWifiApEnabled == null)
				cb_isWifiApEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsWifiApEnabled));
			return cb_isWifiApEnabled;
		}
		static bool n_IsWifiApEnabled (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).IsWifiApEnabled;
		}
		/// <summary>
		/// Read-only here. SetWifiApEnabled changes it and WifiApState reports an int; all three
		/// are separate Java calls.
		/// </summary>
		public virtual unsafe bool IsWifiApEnabled {
			[Register ("isWifiApEnabled", "()Z", "GetIsWifiApEnabledHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isWifiApEnabled.()Z", this, null);
			}
		}

		// JeitaTestMode
		static Delegate cb_getJeitaTestMode;
		/// <summary>
		/// Connector for getJeitaTestMode returning a jint.
		/// </summary>
		static Delegate GetGetJeitaTestModeHandler ()
		{
			if (cb_getJeitaTestMode == null)
				cb_getJeitaTestMode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetJeitaTestMode));
			return cb_getJeitaTestMode;
		}
		static int n_GetJeitaTestMode (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).JeitaTestMode;
		}
		/// <summary>
		/// Read here as an int. SetJeitaTestMode writes it and returns a bool instead of being a
		/// property setter.
		/// </summary>
		public virtual unsafe int JeitaTestMode {
			[Register ("getJeitaTestMode", "()I", "GetGetJeitaTestModeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getJeitaTestMode.()I", this, null);
			}
		}

		// KeyboardBacklightEnabled
		static Delegate cb_getKeyboardBacklightEnabled;
		/// <summary>
		/// Connector for getKeyboardBacklightEnabled.
		/// </summary>
		static Delegate GetGetKeyboardBacklightEnabledHandler ()
		{
			if (cb_getKeyboardBacklightEnabled == null)
				cb_getKeyboardBacklightEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetKeyboardBacklightEnabled));
			return cb_getKeyboardBacklightEnabled;
		}
		static bool n_GetKeyboardBacklightEnabled (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).KeyboardBacklightEnabled;
		}
		static Delegate cb_setKeyboardBacklightEnabled_Z;
		static Delegate GetSetKeyboardBacklightEnabled_ZHandler ()
		{
			if (cb_setKeyboardBacklightEnabled_Z == null)
				cb_setKeyboardBacklightEnabled_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetKeyboardBacklightEnabled_Z));
			return cb_setKeyboardBacklightEnabled_Z;
		}
		static void n_SetKeyboardBacklightEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).KeyboardBacklightEnabled = p0;
		}
		/// <summary>
		/// Boolean pair. TurnOnKeyboardBacklight(bool) is a different Java method and does not go
		/// through this setter.
		/// </summary>
		public virtual unsafe bool KeyboardBacklightEnabled {
			[Register ("getKeyboardBacklightEnabled", "()Z", "GetGetKeyboardBacklightEnabledHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getKeyboardBacklightEnabled.()Z", this, null);
			}
			[Register ("setKeyboardBacklightEnabled", "(Z)V", "GetSetKeyboardBacklightEnabled_ZHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setKeyboardBacklightEnabled.(Z)V", this, args);
			}
		}

		// MockLocationApp
		static Delegate cb_getMockLocationApp;
		/// <summary>
		/// Connector returning a jobject for getMockLocationApp.
		/// </summary>
		static Delegate GetGetMockLocationAppHandler ()
		{
			if (cb_getMockLocationApp == null)
				cb_getMockLocationApp = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMockLocationApp));
			return cb_getMockLocationApp;
		}
		static IntPtr n_GetMockLocationApp (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (GetControl (jnienv, native__this).MockLocationApp);
		}
		/// <summary>
		/// Read-only string. It is written through SetMockLocationApp, which returns a bool.
		/// </summary>
		public virtual unsafe string MockLocationApp {
			[Register ("getMockLocationApp", "()Ljava/lang/String;", "GetGetMockLocationAppHandler")]
			get {
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getMockLocationApp.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// NavigationBarHide
		static Delegate cb_getNavigationBarHide;
		/// <summary>
		/// Connector for getNavigationBarHide.
		/// </summary>
		static Delegate GetGetNavigationBarHideHandler ()
		{
			if (cb_getNavigationBarHide == null)
				cb_getNavigationBarHide = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetNavigationBarHide));
			return cb_getNavigationBarHide;
		}
		static bool n_GetNavigationBarHide (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).NavigationBarHide;
		}
		static Delegate cb_setNavigationBarHide_Z;
		static Delegate GetSetNavigationBarHide_ZHandler ()
		{
			if (cb_setNavigationBarHide_Z == null)
				cb_setNavigationBarHide_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetNavigationBarHide_Z));
			return cb_setNavigationBarHide_Z;
		}
		static void n_SetNavigationBarHide_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).NavigationBarHide = p0;
		}
		/// <summary>
		/// Boolean pair over getNavigationBarHide and setNavigationBarHide.
		/// </summary>
		public virtual unsafe bool NavigationBarHide {
			[Register ("getNavigationBarHide", "()Z", "GetGetNavigationBarHideHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getNavigationBarHide.()Z", this, null);
			}
			[Register ("setNavigationBarHide", "(Z)V", "GetSetNavigationBarHide_ZHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setNavigationBarHide.(Z)V", this, args);
			}
		}

		// NfcEnabled
		static Delegate cb_getNfcEnabled;
		/// <summary>
		/// Connector returning a jint for getNfcEnabled.
		/// </summary>
		static Delegate GetGetNfcEnabledHandler ()
		{
			if (cb_getNfcEnabled == null)
				cb_getNfcEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetNfcEnabled));
			return cb_getNfcEnabled;
		}
		static int n_GetNfcEnabled (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).NfcEnabled;
		}
		/// <summary>
		/// An int, not a bool. SetNfcEnabled takes a bool and returns an int, and NfcEnabledOption
		/// is a separate boolean property.
		/// </summary>
		public virtual unsafe int NfcEnabled {
			[Register ("getNfcEnabled", "()I", "GetGetNfcEnabledHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNfcEnabled.()I", this, null);
			}
		}

		// NfcEnabledOption
		static Delegate cb_isNfcEnabledOption;
		/// <summary>
		/// Connector for isNfcEnabledOption.
		/// </summary>
		static Delegate GetIsNfcEnabledOptionHandler ()
		{
			if (cb_isNfcEnabledOption == null)
				cb_isNfcEnabledOption = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsNfcEnabledOption));
			return cb_isNfcEnabledOption;
		}
		static bool n_IsNfcEnabledOption (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).NfcEnabledOption;
		}
		static Delegate cb_setNfcEnabledOption_Z;
		static Delegate GetSetNfcEnabledOption_ZHandler ()
		{
			if (cb_setNfcEnabledOption_Z == null)
				cb_setNfcEnabledOption_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetNfcEnabledOption_Z));
			return cb_setNfcEnabledOption_Z;
		}
		static void n_SetNfcEnabledOption_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).NfcEnabledOption = p0;
		}
		/// <summary>
		/// Boolean pair, separate from NfcEnabled and SetNfcEnabled.
		/// </summary>
		public virtual unsafe bool NfcEnabledOption {
			[Register ("isNfcEnabledOption", "()Z", "GetIsNfcEnabledOptionHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isNfcEnabledOption.()Z", this, null);
			}
			[Register ("setNfcEnabledOption", "(Z)V", "GetSetNfcEnabledOption_ZHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setNfcEnabledOption.(Z)V", this, args);
			}
		}

		// NonMarketAppsAllowedOption
		static Delegate cb_isNonMarketAppsAllowedOption;
		/// <summary>
		/// Connector for isNonMarketAppsAllowedOption.
		/// </summary>
		static Delegate GetIsNonMarketAppsAllowedOptionHandler ()
		{
			if (cb_isNonMarketAppsAllowedOption == null)
				cb_isNonMarketAppsAllowedOption = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsNonMarketAppsAllowedOption));
			return cb_isNonMarketAppsAllowedOption;
		}
		static bool n_IsNonMarketAppsAllowedOption (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).NonMarketAppsAllowedOption;
		}
		static Delegate cb_setNonMarketAppsAllowedOption_Z;
		static Delegate GetSetNonMarketAppsAllowedOption_ZHandler ()
		{
			if (cb_setNonMarketAppsAllowedOption_Z == null)
				cb_setNonMarketAppsAllowedOption_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetNonMarketAppsAllowedOption_Z));
			return cb_setNonMarketAppsAllowedOption_Z;
		}
		static void n_SetNonMarketAppsAllowedOption_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).NonMarketAppsAllowedOption = p0;
		}
		/// <summary>
		/// Separate from IsNonMarketAppsAllowed: different Java getter, and its own setter here
		/// rather than a method.
		/// </summary>
		public virtual unsafe bool NonMarketAppsAllowedOption {
			[Register ("isNonMarketAppsAllowedOption", "()Z", "GetIsNonMarketAppsAllowedOptionHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isNonMarketAppsAllowedOption.()Z", this, null);
			}
			[Register ("setNonMarketAppsAllowedOption", "(Z)V", "GetSetNonMarketAppsAllowedOption_ZHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setNonMarketAppsAllowedOption.(Z)V", this, args);
			}
		}

		// NtpServer
		static Delegate cb_getNtpServer;
		/// <summary>
		/// Connector returning a jobject for getNtpServer.
		/// </summary>
		static Delegate GetGetNtpServerHandler ()
		{
			if (cb_getNtpServer == null)
				cb_getNtpServer = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetNtpServer));
			return cb_getNtpServer;
		}
		static IntPtr n_GetNtpServer (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (GetControl (jnienv, native__this).NtpServer);
		}
		/// <summary>
		/// Setter delegate takes env, this and one object reference: _JniMarshal_PPL_V.
		/// </summary>
		static Delegate cb_setNtpServer_Ljava_lang_String_;
		static Delegate GetSetNtpServer_Ljava_lang_String_Handler ()
		{
			if (cb_setNtpServer_Ljava_lang_String_ == null)
				cb_setNtpServer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetNtpServer_Ljava_lang_String_));
			return cb_setNtpServer_Ljava_lang_String_;
		}
		/// <summary>
		/// The incoming jstring is read with DoNotTransfer because its reference belongs to the JNI
		/// frame. The string handed to the managed setter is null when Java passes null.
		/// </summary>
		static void n_SetNtpServer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var control = GetControl (jnienv, native__this);
			var server = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			control.NtpServer = server;
		}
		/// <summary>
		/// String property in both directions; the getter releases its result reference and the
		/// setter releases the one it creates.
		/// </summary>
		public virtual unsafe string NtpServer {
			[Register ("getNtpServer", "()Ljava/lang/String;", "GetGetNtpServerHandler")]
			get {
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getNtpServer.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setNtpServer", "(Ljava/lang/String;)V", "GetSetNtpServer_Ljava_lang_String_Handler")]
			set {
				// The local reference is created before try, so if NewString throws, the finally
				// never runs over a reference that was never made.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setNtpServer.(Ljava/lang/String;)V", this, args);
				} finally {
					// Deleting in finally frees the reference even if the Java setter throws. This
					// keeps the local reference table from growing when the setter is called many
					// times from the same native frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// OnlyHardKeyboardEnabled
		static Delegate cb_getOnlyHardKeyboardEnabled;
		/// <summary>
		/// Connector for getOnlyHardKeyboardEnabled.
		/// </summary>
		static Delegate GetGetOnlyHardKeyboardEnabledHandler ()
		{
			if (cb_getOnlyHardKeyboardEnabled == null)
				cb_getOnlyHardKeyboardEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetOnlyHardKeyboardEnabled));
			return cb_getOnlyHardKeyboardEnabled;
		}
		static bool n_GetOnlyHardKeyboardEnabled (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).OnlyHardKeyboardEnabled;
		}
		static Delegate cb_setOnlyHardKeyboardEnabled_Z;
		static Delegate GetSetOnlyHardKeyboardEnabled_ZHandler ()
		{
			if (cb_setOnlyHardKeyboardEnabled_Z == null)
				cb_setOnlyHardKeyboardEnabled_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetOnlyHardKeyboardEnabled_Z));
			return cb_setOnlyHardKeyboardEnabled_Z;
		}
		static void n_SetOnlyHardKeyboardEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).OnlyHardKeyboardEnabled = p0;
		}
		/// <summary>
		/// Boolean pair; each access is a separate JNI call.
		/// </summary>
		public virtual unsafe bool OnlyHardKeyboardEnabled {
			[Register ("getOnlyHardKeyboardEnabled", "()Z", "GetGetOnlyHardKeyboardEnabledHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getOnlyHardKeyboardEnabled.()Z", this, null);
			}
			[Register ("setOnlyHardKeyboardEnabled", "(Z)V", "GetSetOnlyHardKeyboardEnabled_ZHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnlyHardKeyboardEnabled.(Z)V", this, args);
			}
		}

		// RingerModeInternal
		static Delegate cb_getRingerModeInternal;
		/// <summary>
		/// Connector returning a jint for getRingerModeInternal.
		/// </summary>
		static Delegate GetGetRingerModeInternalHandler ()
		{
			if (cb_getRingerModeInternal == null)
				cb_getRingerModeInternal = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetRingerModeInternal));
			return cb_getRingerModeInternal;
		}
		static int n_GetRingerModeInternal (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).RingerModeInternal;
		}
		/// <summary>
		/// Read-only int, passed through without mapping to any constant.
		/// </summary>
		public virtual unsafe int RingerModeInternal {
			[Register ("getRingerModeInternal", "()I", "GetGetRingerModeInternalHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getRingerModeInternal.()I", this, null);
			}
		}

		// RoamingTrigger
		static Delegate cb_getRoamingTrigger;
		/// <summary>
		/// Connector for getRoamingTrigger.
		/// </summary>
		static Delegate GetGetRoamingTriggerHandler ()
		{
			if (cb_getRoamingTrigger == null)
				cb_getRoamingTrigger = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetRoamingTrigger));
			return cb_getRoamingTrigger;
		}
		static int n_GetRoamingTrigger (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).RoamingTrigger;
		}
		static Delegate cb_setRoamingTrigger_I;
		static Delegate GetSetRoamingTrigger_IHandler ()
		{
			if (cb_setRoamingTrigger_I == null)
				cb_setRoamingTrigger_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetRoamingTrigger_I));
			return cb_setRoamingTrigger_I;
		}
		static void n_SetRoamingTrigger_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			GetControl (jnienv, native__this).RoamingTrigger = p0;
		}
		/// <summary>
		/// Full 32-bit int pair with no range check on the managed side; for example -75 travels
		/// both ways unchanged.
		/// </summary>
		public virtual unsafe int RoamingTrigger {
			[Register ("getRoamingTrigger", "()I", "GetGetRoamingTriggerHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getRoamingTrigger.()I", this, null);
			}
			[Register ("setRoamingTrigger", "(I)V", "GetSetRoamingTrigger_IHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setRoamingTrigger.(I)V", this, args);
			}
		}

		// RotationLockOrientation
		static Delegate cb_getRotationLockOrientation;
		/// <summary>
		/// Connector for getRotationLockOrientation.
		/// </summary>
		static Delegate GetGetRotationLockOrientationHandler ()
		{
			if (cb_getRotationLockOrientation == null)
				cb_getRotationLockOrientation = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetRotationLockOrientation));
			return cb_getRotationLockOrientation;
		}
		static int n_GetRotationLockOrientation (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).RotationLockOrientation;
		}
		/// <summary>
		/// Read-only int. It is not checked against the IsRotationLocked state here.
		/// </summary>
		public virtual unsafe int RotationLockOrientation {
			[Register ("getRotationLockOrientation", "()I", "GetGetRotationLockOrientationHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getRotationLockOrientation.()I", this, null);
			}
		}

		// ScreenBrightness
		static Delegate cb_getScreenBrightness;
		/// <summary>
		/// Connector for getScreenBrightness.
		/// </summary>
		static Delegate GetGetScreenBrightnessHandler ()
		{
			if (cb_getScreenBrightness == null)
				cb_getScreenBrightness = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetScreenBrightness));
			return cb_getScreenBrightness;
		}
		static int n_GetScreenBrightness (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).ScreenBrightness;
		}
		/// <summary>
		/// Read-only. Brightness is written through SetScreenBrightness(bool, int), and
		/// ScreenBrightnessMax is a separate call; nothing here compares or clamps the two.
		/// </summary>
		public virtual unsafe int ScreenBrightness {
			[Register ("getScreenBrightness", "()I", "GetGetScreenBrightnessHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getScreenBrightness.()I", this, null);
			}
		}

		// ScreenBrightnessMax
		static Delegate cb_getScreenBrightnessMax;
		/// <summary>
		/// Connector for getScreenBrightnessMax.
		/// </summary>
		static Delegate GetGetScreenBrightnessMaxHandler ()
		{
			if (cb_getScreenBrightnessMax == null)
				cb_getScreenBrightnessMax = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetScreenBrightnessMax));
			return cb_getScreenBrightnessMax;
		}
		static int n_GetScreenBrightnessMax (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).ScreenBrightnessMax;
		}
		/// <summary>
		/// Read-only int, fetched fresh on every access.
		/// </summary>
		public virtual unsafe int ScreenBrightnessMax {
			[Register ("getScreenBrightnessMax", "()I", "GetGetScreenBrightnessMaxHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getScreenBrightnessMax.()I", this, null);
			}
		}

		// ScreenOffTimeout
		static Delegate cb_getScreenOffTimeout;
		/// <summary>
		/// Connector for getScreenOffTimeout.
		/// </summary>
		static Delegate GetGetScreenOffTimeoutHandler ()
		{
			if (cb_getScreenOffTimeout == null)
				cb_getScreenOffTimeout = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetScreenOffTimeout));
			return cb_getScreenOffTimeout;
		}
		static int n_GetScreenOffTimeout (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).ScreenOffTimeout;
		}
		/// <summary>
		/// Read-only. It is written through SetScreenOffTimeout, which reports success as a bool.
		/// </summary>
		public virtual unsafe int ScreenOffTimeout {
			[Register ("getScreenOffTimeout", "()I", "GetGetScreenOffTimeoutHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getScreenOffTimeout.()I", this, null);
			}
		}

		// SendDeauthBeforeConnect
		static Delegate cb_getSendDeauthBeforeConnect;
		/// <summary>
		/// Connector for getSendDeauthBeforeConnect.
		/// </summary>
		static Delegate GetGetSendDeauthBeforeConnectHandler ()
		{
			if (cb_getSendDeauthBeforeConnect == null)
				cb_getSendDeauthBeforeConnect = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetSendDeauthBeforeConnect));
			return cb_getSendDeauthBeforeConnect;
		}
		static bool n_GetSendDeauthBeforeConnect (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).SendDeauthBeforeConnect;
		}
		static Delegate cb_setSendDeauthBeforeConnect_Z;
		static Delegate GetSetSendDeauthBeforeConnect_ZHandler ()
		{
			if (cb_setSendDeauthBeforeConnect_Z == null)
				cb_setSendDeauthBeforeConnect_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetSendDeauthBeforeConnect_Z));
			return cb_setSendDeauthBeforeConnect_Z;
		}
		static void n_SetSendDeauthBeforeConnect_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).SendDeauthBeforeConnect = p0;
		}
		/// <summary>
		/// Boolean pair over getSendDeauthBeforeConnect and setSendDeauthBeforeConnect.
		/// </summary>
		public virtual unsafe bool SendDeauthBeforeConnect {
			[Register ("getSendDeauthBeforeConnect", "()Z", "GetGetSendDeauthBeforeConnectHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getSendDeauthBeforeConnect.()Z", this, null);
			}
			[Register ("setSendDeauthBeforeConnect", "(Z)V", "GetSetSendDeauthBeforeConnect_ZHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSendDeauthBeforeConnect.(Z)V", this, args);
			}
		}

		// StyluspenMode
		static Delegate cb_getStyluspenMode;
		/// <summary>
		/// Obsolete connector, because it refers to the obsolete StyluspenMode property.
		/// </summary>
		[Obsolete]
		static Delegate GetGetStyluspenModeHandler ()
		{
			if (cb_getStyluspenMode == null)
				cb_getStyluspenMode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetStyluspenMode));
			return cb_getStyluspenMode;
		}
		[Obsolete]
		static IntPtr n_GetStyluspenMode (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (GetControl (jnienv, native__this).StyluspenMode);
		}
		/// <summary>
		/// Read returns a string while SetStyluspenMode takes a bool, like the other obsolete
		/// pairs.
		/// </summary>
		[Obsolete ("deprecated")]
		public virtual unsafe string StyluspenMode {
			[Register ("getStyluspenMode", "()Ljava/lang/String;", "GetGetStyluspenModeHandler")]
			get {
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getStyluspenMode.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// TouchSensitivityValue
		static Delegate cb_getTouchSensitivityValue;
		/// <summary>
		/// Connector for getTouchSensitivityValue.
		/// </summary>
		static Delegate GetGetTouchSensitivityValueHandler ()
		{
			if (cb_getTouchSensitivityValue == null)
				cb_getTouchSensitivityValue = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetTouchSensitivityValue));
			return cb_getTouchSensitivityValue;
		}
		static int n_GetTouchSensitivityValue (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).TouchSensitivityValue;
		}
		static Delegate cb_setTouchSensitivityValue_I;
		static Delegate GetSetTouchSensitivityValue_IHandler ()
		{
			if (cb_setTouchSensitivityValue_I == null)
				cb_setTouchSensitivityValue_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetTouchSensitivityValue_I));
			return cb_setTouchSensitivityValue_I;
		}
		static void n_SetTouchSensitivityValue_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			GetControl (jnienv, native__this).TouchSensitivityValue = p0;
		}
		/// <summary>
		/// Int pair passed through unchanged; Java alone decides which values are valid.
		/// </summary>
		public virtual unsafe int TouchSensitivityValue {
			[Register ("getTouchSensitivityValue", "()I", "GetGetTouchSensitivityValueHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTouchSensitivityValue.()I", this, null);
			}
			[Register ("setTouchSensitivityValue", "(I)V", "GetSetTouchSensitivityValue_IHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTouchSensitivityValue.(I)V", this, args);
			}
		}

		// UsbPriority
		static Delegate cb_getUsbPriority;
		/// <summary>
		/// Connector for getUsbPriority.
		/// </summary>
		static Delegate GetGetUsbPriorityHandler ()
		{
			if (cb_getUsbPriority == null)
				cb_getUsbPriority = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetUsbPriority));
			return cb_getUsbPriority;
		}
		static int n_GetUsbPriority (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).UsbPriority;
		}
		/// <summary>
		/// Read-only int. SetUsbPriority writes it and returns a bool.
		/// </summary>
		public virtual unsafe int UsbPriority {
			[Register ("getUsbPriority", "()I", "GetGetUsbPriorityHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getUsbPriority.()I", this, null);
			}
		}

		// VibrateIntensity
		static Delegate cb_getVibrateIntensity;
		/// <summary>
		/// Connector for getVibrateIntensity.
		/// </summary>
		static Delegate GetGetVibrateIntensityHandler ()
		{
			if (cb_getVibrateIntensity == null)
				cb_getVibrateIntensity = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetVibrateIntensity));
			return cb_getVibrateIntensity;
		}
		static int n_GetVibrateIntensity (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).VibrateIntensity;
		}
		static Delegate cb_setVibrateIntensity_I;
		static Delegate GetSetVibrateIntensity_IHandler ()
		{
			if (cb_setVibrateIntensity_I == null)
				cb_setVibrateIntensity_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetVibrateIntensity_I));
			return cb_setVibrateIntensity_I;
		}
		static void n_SetVibrateIntensity_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			GetControl (jnienv, native__this).VibrateIntensity = p0;
		}
		/// <summary>
		/// Int pair with no managed-side range check.
		/// </summary>
		public virtual unsafe int VibrateIntensity {
			[Register ("getVibrateIntensity", "()I", "GetGetVibrateIntensityHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getVibrateIntensity.()I", this, null);
			}
			[Register ("setVibrateIntensity", "(I)V", "GetSetVibrateIntensity_IHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setVibrateIntensity.(I)V", this, args);
			}
		}

		// VibrateOnTouchEnabled
		static Delegate cb_getVibrateOnTouchEnabled;
		/// <summary>
		/// Connector for getVibrateOnTouchEnabled.
		/// </summary>
		static Delegate GetGetVibrateOnTouchEnabledHandler ()
		{
			if (cb_getVibrateOnTouchEnabled == null)
				cb_getVibrateOnTouchEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetVibrateOnTouchEnabled));
			return cb_getVibrateOnTouchEnabled;
		}
		static bool n_GetVibrateOnTouchEnabled (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).VibrateOnTouchEnabled;
		}
		static Delegate cb_setVibrateOnTouchEnabled_Z;
		static Delegate GetSetVibrateOnTouchEnabled_ZHandler ()
		{
			if (cb_setVibrateOnTouchEnabled_Z == null)
				cb_setVibrateOnTouchEnabled_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetVibrateOnTouchEnabled_Z));
			return cb_setVibrateOnTouchEnabled_Z;
		}
		static void n_SetVibrateOnTouchEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).VibrateOnTouchEnabled = p0;
		}
		/// <summary>
		/// Boolean pair. The SoundVibrateOnTouch constant is not used by this property.
		/// </summary>
		public virtual unsafe bool VibrateOnTouchEnabled {
			[Register ("getVibrateOnTouchEnabled", "()Z", "GetGetVibrateOnTouchEnabledHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getVibrateOnTouchEnabled.()Z", this, null);
			}
			[Register ("setVibrateOnTouchEnabled", "(Z)V", "GetSetVibrateOnTouchEnabled_ZHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setVibrateOnTouchEnabled.(Z)V", this, args);
			}
		}

		// WLANPowerSaveMode
		static Delegate cb_getWLANPowerSaveMode;
		/// <summary>
		/// Connector for getWLANPowerSaveMode.
		/// </summary>
		static Delegate GetGetWLANPowerSaveModeHandler ()
		{
			if (cb_getWLANPowerSaveMode == null)
				cb_getWLANPowerSaveMode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetWLANPowerSaveMode));
			return cb_getWLANPowerSaveMode;
		}
		static bool n_GetWLANPowerSaveMode (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).WLANPowerSaveMode;
		}
		static Delegate cb_setWLANPowerSaveMode_Z;
		static Delegate GetSetWLANPowerSaveMode_ZHandler ()
		{
			if (cb_setWLANPowerSaveMode_Z == null)
				cb_setWLANPowerSaveMode_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetWLANPowerSaveMode_Z));
			return cb_setWLANPowerSaveMode_Z;
		}
		static void n_SetWLANPowerSaveMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).WLANPowerSaveMode = p0;
		}
		/// <summary>
		/// Boolean pair over getWLANPowerSaveMode and setWLANPowerSaveMode.
		/// </summary>
		public virtual unsafe bool WLANPowerSaveMode {
			[Register ("getWLANPowerSaveMode", "()Z", "GetGetWLANPowerSaveModeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getWLANPowerSaveMode.()Z", this, null);
			}
			[Register ("setWLANPowerSaveMode", "(Z)V", "GetSetWLANPowerSaveMode_ZHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setWLANPowerSaveMode.(Z)V", this, args);
			}
		}

		// WifiApState
		static Delegate cb_getWifiApState;
		/// <summary>
		/// Connector for getWifiApState.
		/// </summary>
		static Delegate GetGetWifiApStateHandler ()
		{
			if (cb_getWifiApState == null)
				cb_getWifiApState = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetWifiApState));
			return cb_getWifiApState;
		}
		static int n_GetWifiApState (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).WifiApState;
		}
		/// <summary>
		/// Read-only int, separate from the boolean IsWifiApEnabled.
		/// </summary>
		public virtual unsafe int WifiApState {
			[Register ("getWifiApState", "()I", "GetGetWifiApStateHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getWifiApState.()I", this, null);
			}
		}

		// WifiSleepPolicy
		static Delegate cb_getWifiSleepPolicy;
		/// <summary>
		/// Connector for getWifiSleepPolicy.
		/// </summary>
		static Delegate GetGetWifiSleepPolicyHandler ()
		{
			if (cb_getWifiSleepPolicy == null)
				cb_getWifiSleepPolicy = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetWifiSleepPolicy));
			return cb_getWifiSleepPolicy;
		}
		static int n_GetWifiSleepPolicy (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).WifiSleepPolicy;
		}
		static Delegate cb_setWifiSleepPolicy_I;
		static Delegate GetSetWifiSleepPolicy_IHandler ()
		{
			if (cb_setWifiSleepPolicy_I == null)
				cb_setWifiSleepPolicy_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetWifiSleepPolicy_I));
			return cb_setWifiSleepPolicy_I;
		}
		static void n_SetWifiSleepPolicy_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			GetControl (jnienv, native__this).WifiSleepPolicy = p0;
		}
		/// <summary>
		/// Int pair passed straight through in both directions.
		/// </summary>
		public virtual unsafe int WifiSleepPolicy {
			[Register ("getWifiSleepPolicy", "()I", "GetGetWifiSleepPolicyHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getWifiSleepPolicy.()I", this, null);
			}
			[Register ("setWifiSleepPolicy", "(I)V", "GetSetWifiSleepPolicy_IHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setWifiSleepPolicy.(I)V", this, args);
			}
		}

		// WifiState
		static Delegate cb_getWifiState;
		/// <summary>
		/// Connector for getWifiState.
		/// </summary>
		static Delegate GetGetWifiStateHandler ()
		{
			if (cb_getWifiState == null)
				cb_getWifiState = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetWifiState));
			return cb_getWifiState;
		}
		static int n_GetWifiState (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).WifiState;
		}
		/// <summary>
		/// Read-only int. SetWifiEnabled(bool) writes a boolean and does not go through this
		/// property.
		/// </summary>
		public virtual unsafe int WifiState {
			[Register ("getWifiState", "()I", "GetGetWifiStateHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getWifiState.()I", this, null);
			}
		}

		// AdjustStreamVolume
		static Delegate cb_adjustStreamVolume_III;
		/// <summary>
		/// _JniMarshal_PPIII_V takes env, this and three ints and returns nothing, matching (III)V.
		/// </summary>
		static Delegate GetAdjustStreamVolume_IIIHandler ()
		{
			if (cb_adjustStreamVolume_III == null)
				cb_adjustStreamVolume_III = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIII_V (n_AdjustStreamVolume_III));
			return cb_adjustStreamVolume_III;
		}
		/// <summary>
		/// The three ints arrive in Java's order and are forwarded in the same order.
		/// </summary>
		static void n_AdjustStreamVolume_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			GetControl (jnienv, native__this).AdjustStreamVolume (p0, p1, p2);
		}
		[Register ("adjustStreamVolume", "(III)V", "GetAdjustStreamVolume_IIIHandler")]
		public virtual unsafe void AdjustStreamVolume (int p0, int p1, int p2)
		{
			// Slots are filled in the order of the Java signature. Swapping two assignments would
			// still compile and run, but Java would receive the values in the wrong parameters.
			JniArgumentValue* args = stackalloc JniArgumentValue [3];
			args [0] = new JniArgumentValue (p0);
			args [1] = new JniArgumentValue (p1);
			args [2] = new JniArgumentValue (p2);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("adjustStreamVolume.(III)V", this, args);
		}

		// AreAllRotationsAllowed
		static Delegate cb_areAllRotationsAllowed;
		/// <summary>
		/// Connector for areAllRotationsAllowed; it is bound as a method, not a property, though it
		/// takes no arguments.
		/// </summary>
		static Delegate GetAreAllRotationsAllowedHandler ()
		{
			if (cb_areAllRotationsAllowed == null)
				cb_areAllRotationsAllowed = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_AreAllRotationsAllowed));
			return cb_areAllRotationsAllowed;
		}
		static bool n_AreAllRotationsAllowed (IntPtr jnienv, IntPtr native__this)
		{
			return GetControl (jnienv, native__this).AreAllRotationsAllowed ();
		}
		/// <summary>
		/// Makes one JNI boolean call per invocation with nothing cached.
		/// </summary>
		[Register ("areAllRotationsAllowed", "()Z", "GetAreAllRotationsAllowedHandler")]
		public virtual unsafe bool AreAllRotationsAllowed ()
		{
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("areAllRotationsAllowed.()Z", this, null);
		}

		// DeletePackage
		static Delegate cb_deletePackage_Ljava_lang_String_Landroid_content_pm_IPackageDeleteObserver_I;
		/// <summary>
		/// _JniMarshal_PPLLI_V takes a string reference, an observer reference and an int, and
		/// returns nothing.
		/// </summary>
		static Delegate GetDeletePackage_Ljava_lang_String_Landroid_content_pm_IPackageDeleteObserver_IHandler ()
		{
			if (cb_deletePackage_Ljava_lang_String_Landroid_content_pm_IPackageDeleteObserver_I == null)
				cb_deletePackage_Ljava_lang_String_Landroid_content_pm_IPackageDeleteObserver_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLI_V (n_DeletePackage_Ljava_lang_String_Landroid_content_pm_IPackageDeleteObserver_I));
			return cb_deletePackage_Ljava_lang_String_Landroid_content_pm_IPackageDeleteObserver_I;
		}
		/// <summary>
		/// Converts each JNI argument to its managed form before calling the virtual method, so a
		/// managed override gets normal C# values.
		/// </summary>
		static void n_DeletePackage_Ljava_lang_String_Landroid_content_pm_IPackageDeleteObserver_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			var control = GetControl (jnienv, native__this);
			var packageName = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetObject returns the managed peer if the observer came from managed code, otherwise
			// a wrapper around the Java object. A null reference gives null.
			var observer = Java.Lang.Object.GetObject<Android.Content.PM.IPackageDeleteObserver> (native_p1, JniHandleOwnership.DoNotTransfer);
			control.DeletePackage (packageName, observer, p2);
		}
		[Register ("deletePackage", "(Ljava/lang/String;Landroid/content/pm/IPackageDeleteObserver;I)V", "GetDeletePackage_Ljava_lang_String_Landroid_content_pm_IPackageDeleteObserver_IHandler")]
		public virtual unsafe void DeletePackage (string p0, Android.Content.PM.IPackageDeleteObserver p1, int p2)
		{
			// The package name is copied into a Java string first; a null name becomes a null
			// reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (native_p0);
				// The interface is cast to Java.Lang.Object to get its handle, so an
				// implementation that does not derive from Java.Lang.Object throws
				// InvalidCastException here. A null observer is sent as a null reference.
				args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
				args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("deletePackage.(Ljava/lang/String;Landroid/content/pm/IPackageDeleteObserver;I)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// KeepAlive holds the observer until the JNI call has returned, so finalization
				// cannot release its handle while Java still reads it.
				GC.KeepAlive (p1);
			}
		}

		// Get24GHzChannelList
		static Delegate cb_get24GHzChannelList;
		/// <summary>
		/// Connector returning a jobject, here a Java int[].
		/// </summary>
		static Delegate GetGet24GHzChannelListHandler ()
		{
			if (cb_get24GHzChannelList == null)
				cb_get24GHzChannelList = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Get24GHzChannelList));
			return cb_get24GHzChannelList;
		}
		static IntPtr n_Get24GHzChannelList (IntPtr jnienv, IntPtr native__this)
		{
			// NewArray copies the managed int[] into a new Java array and returns it as a local
			// reference. A null result goes back to Java as null.
			return JNIEnv.NewArray (GetControl (jnienv, native__this).Get24GHzChannelList ());
		}
		/// <summary>
		/// Returns a copy. Changing the returned array does not change the Java side unless it is
		/// passed to Set24GHzChannelList.
		/// </summary>
		[Register ("get24GHzChannelList", "()[I", "GetGet24GHzChannelListHandler")]
		public virtual unsafe int[] Get24GHzChannelList ()
		{
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("get24GHzChannelList.()[I", this, null);
			// GetArray copies the Java int[] into a new managed array and, because of
			// TransferLocalRef, deletes the local reference.
			return (int[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
		}

		// Get5GHzChannelList
		static Delegate cb_get5GHzChannelList;
		/// <summary>
		/// Connector for get5GHzChannelList, same shape as the 2.4 GHz one.
		/// </summary>
		static Delegate GetGet5GHzChannelListHandler ()
		{
			if (cb_get5GHzChannelList == null)
				cb_get5GHzChannelList = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Get5GHzChannelList));
			return cb_get5GHzChannelList;
		}
		static IntPtr n_Get5GHzChannelList (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (GetControl (jnienv, native__this).Get5GHzChannelList ());
		}
		[Register ("get5GHzChannelList", "()[I", "GetGet5GHzChannelListHandler")]
		public virtual unsafe int[] Get5GHzChannelList ()
		{
			// Same copy-and-release steps as Get24GHzChannelList, through a different Java method.
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("get5GHzChannelList.()[I", this, null);
			return (int[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
		}

		// GetCustomerMfgData
		static Delegate cb_getCustomerMfgData;
		/// <summary>
		/// Connector returning a Java byte[] reference.
		/// </summary>
		static Delegate GetGetCustomerMfgDataHandler ()
		{
			if (cb_getCustomerMfgData == null)
				cb_getCustomerMfgData = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCustomerMfgData));
			return cb_getCustomerMfgData;
		}
		static IntPtr n_GetCustomerMfgData (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (GetControl (jnienv, native__this).GetCustomerMfgData ());
		}
		/// <summary>
		/// Java bytes are signed (-128..127) while C# byte is 0..255. The copy keeps the bit
		/// pattern, so a Java -1 reads here as 255.
		/// </summary>
		[Register ("getCustomerMfgData", "()[B", "GetGetCustomerMfgDataHandler")]
		public virtual unsafe byte[] GetCustomerMfgData ()
		{
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCustomerMfgData.()[B", this, null);
			// The whole array is copied out and the local reference deleted; a null Java array
			// gives null.
			return (byte[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// GetEnabledOtherSounds
		static Delegate cb_getEnabledOtherSounds_I;
		/// <summary>
		/// _JniMarshal_PPI_I takes one int and returns an int.
		/// </summary>
		static Delegate GetGetEnabledOtherSounds_IHandler ()
		{
			if (cb_getEnabledOtherSounds_I == null)
				cb_getEnabledOtherSounds_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetEnabledOtherSounds_I));
			return cb_getEnabledOtherSounds_I;
		}
		static int n_GetEnabledOtherSounds_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return GetControl (jnienv, native__this).GetEnabledOtherSounds (p0);
		}
		/// <summary>
		/// p0 goes to Java as is. The binding does not check it against the SOUND_* constants.
		/// </summary>
		[Register ("getEnabledOtherSounds", "(I)I", "GetGetEnabledOtherSounds_IHandler")]
		public virtual unsafe int GetEnabledOtherSounds (int p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getEnabledOtherSounds.(I)I", this, args);
		}

		// GetLastAudibleStreamVolume
		static Delegate cb_getLastAudibleStreamVolume_I;
		/// <summary>
		/// Connector for getLastAudibleStreamVolume, int in and int out.
		/// </summary>
		static Delegate GetGetLastAudibleStreamVolume_IHandler ()
		{
			if (cb_getLastAudibleStreamVolume_I == null)
				cb_getLastAudibleStreamVolume_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetLastAudibleStreamVolume_I));
			return cb_getLastAudibleStreamVolume_I;
		}
		static int n_GetLastAudibleStreamVolume_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return GetControl (jnienv, native__this).GetLastAudibleStreamVolume (p0);
		}
		/// <summary>
		/// A single int argument selects what Java reports; the result is returned without
		/// interpretation.
		/// </summary>
		[Register ("getLastAudibleStreamVolume", "(I)I", "GetGetLastAudibleStreamVolume_IHandler")]
		public virtual unsafe int GetLastAudibleStreamVolume (int p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getLastAudibleStreamVolume.(I)I", this, args);
		}

		// GetStreamMaxVolume
		static Delegate cb_getStreamMaxVolume_I;
		/// <summary>
		/// Connector for getStreamMaxVolume.
		/// </summary>
		static Delegate GetGetStreamMaxVolume_IHandler ()
		{
			if (cb_getStreamMaxVolume_I == null)
				cb_getStreamMaxVolume_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetStreamMaxVolume_I));
			return cb_getStreamMaxVolume_I;
		}
		static int n_GetStreamMaxVolume_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return GetControl (jnienv, native__this).GetStreamMaxVolume (p0);
		}
		/// <summary>
		/// The int argument and result both pass through unchanged.
		/// </summary>
		[Register ("getStreamMaxVolume", "(I)I", "GetGetStreamMaxVolume_IHandler")]
		public virtual unsafe int GetStreamMaxVolume (int p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getStreamMaxVolume.(I)I", this, args);
		}

		// GetStreamVolume
		static Delegate cb_getStreamVolume_I;
		/// <summary>
		/// Connector for getStreamVolume.
		/// </summary>
		static Delegate GetGetStreamVolume_IHandler ()
		{
			if (cb_getStreamVolume_I == null)
				cb_getStreamVolume_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_I (n_GetStreamVolume_I));
			return cb_getStreamVolume_I;
		}
		static int n_GetStreamVolume_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return GetControl (jnienv, native__this).GetStreamVolume (p0);
		}
		/// <summary>
		/// One int in, one int out. Each call asks Java afresh.
		/// </summary>
		[Register ("getStreamVolume", "(I)I", "GetGetStreamVolume_IHandler")]
		public virtual unsafe int GetStreamVolume (int p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getStreamVolume.(I)I", this, args);
		}

		// HasUserRestriction
		static Delegate cb_hasUserRestriction_Ljava_lang_String_;
		/// <summary>
		/// _JniMarshal_PPL_Z takes one object reference and returns a boolean.
		/// </summary>
		static Delegate GetHasUserRestriction_Ljava_lang_String_Handler ()
		{
			if (cb_hasUserRestriction_Ljava_lang_String_ == null)
				cb_hasUserRestriction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_HasUserRestriction_Ljava_lang_String_));
			return cb_hasUserRestriction_Ljava_lang_String_;
		}
		/// <summary>
		/// The restriction string is read with DoNotTransfer because Java owns the argument
		/// reference for the length of the call.
		/// </summary>
		static bool n_HasUserRestriction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var control = GetControl (jnienv, native__this);
			var restriction = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return control.HasUserRestriction (restriction);
		}
		[Register ("hasUserRestriction", "(Ljava/lang/String;)Z", "GetHasUserRestriction_Ljava_lang_String_Handler")]
		public virtual unsafe bool HasUserRestriction (string p0)
		{
			// The returned bool is captured inside try, so the local reference is still deleted
			// before the value reaches the caller.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasUserRestriction.(Ljava/lang/String;)Z", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// IsApplicationHidden
		static Delegate cb_isApplicationHidden_Ljava_lang_String_;
		/// <summary>
		/// Connector for isApplicationHidden, taking a string and returning a boolean.
		/// </summary>
		static Delegate GetIsApplicationHidden_Ljava_lang_String_Handler ()
		{
			if (cb_isApplicationHidden_Ljava_lang_String_ == null)
				cb_isApplicationHidden_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_IsApplicationHidden_Ljava_lang_String_));
			return cb_isApplicationHidden_Ljava_lang_String_;
		}
		static bool n_IsApplicationHidden_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var control = GetControl (jnienv, native__this);
			var packageName = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return control.IsApplicationHidden (packageName);
		}
		/// <summary>
		/// Written through SetApplicationHidden, which returns a bool of its own.
		/// </summary>
		[Register ("isApplicationHidden", "(Ljava/lang/String;)Z", "GetIsApplicationHidden_Ljava_lang_String_Handler")]
		public virtual unsafe bool IsApplicationHidden (string p0)
		{
			// A null package name becomes a null Java reference; how Java handles it is up to the
			// Java method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isApplicationHidden.(Ljava/lang/String;)Z", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// IsStreamAffectedByRingerMode
		static Delegate cb_isStreamAffectedByRingerMode_I;
		/// <summary>
		/// _JniMarshal_PPI_Z takes one int and returns a boolean.
		/// </summary>
		static Delegate GetIsStreamAffectedByRingerMode_IHandler ()
		{
			if (cb_isStreamAffectedByRingerMode_I == null)
				cb_isStreamAffectedByRingerMode_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_Z (n_IsStreamAffectedByRingerMode_I));
			return cb_isStreamAffectedByRingerMode_I;
		}
		static bool n_IsStreamAffectedByRingerMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return GetControl (jnienv, native__this).IsStreamAffectedByRingerMode (p0);
		}
		/// <summary>
		/// The int goes through unchanged and the result comes straight from Java.
		/// </summary>
		[Register ("isStreamAffectedByRingerMode", "(I)Z", "GetIsStreamAffectedByRingerMode_IHandler")]
		public virtual unsafe bool IsStreamAffectedByRingerMode (int p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isStreamAffectedByRingerMode.(I)Z", this, args);
		}

		// IsStreamMute
		static Delegate cb_isStreamMute_I;
		/// <summary>
		/// Connector for isStreamMute, int in and boolean out.
		/// </summary>
		static Delegate GetIsStreamMute_IHandler ()
		{
			if (cb_isStreamMute_I == null)
				cb_isStreamMute_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_Z (n_IsStreamMute_I));
			return cb_isStreamMute_I;
		}
		static bool n_IsStreamMute_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return GetControl (jnienv, native__this).IsStreamMute (p0);
		}
		/// <summary>
		/// No managed-side caching: muting a stream elsewhere is reflected on the next call.
		/// </summary>
		[Register ("isStreamMute", "(I)Z", "GetIsStreamMute_IHandler")]
		public virtual unsafe bool IsStreamMute (int p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isStreamMute.(I)Z", this, args);
		}

		// IsUninstallBlocked
		static Delegate cb_isUninstallBlocked_Ljava_lang_String_;
		/// <summary>
		/// Connector for isUninstallBlocked.
		/// </summary>
		static Delegate GetIsUninstallBlocked_Ljava_lang_String_Handler ()
		{
			if (cb_isUninstallBlocked_Ljava_lang_String_ == null)
				cb_isUninstallBlocked_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_IsUninstallBlocked_Ljava_lang_String_));
			return cb_isUninstallBlocked_Ljava_lang_String_;
		}
		static bool n_IsUninstallBlocked_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var control = GetControl (jnienv, native__this);
			var packageName = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return control.IsUninstallBlocked (packageName);
		}
		/// <summary>
		/// Written through SetUninstallBlocked(string, bool).
		/// </summary>
		[Register ("isUninstallBlocked", "(Ljava/lang/String;)Z", "GetIsUninstallBlocked_Ljava_lang_String_Handler")]
		public virtual unsafe bool IsUninstallBlocked (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isUninstallBlocked.(Ljava/lang/String;)Z", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// LockNow
		static Delegate cb_lockNow_Z;
		/// <summary>
		/// Connector for lockNow, boolean in and void out.
		/// </summary>
		static Delegate GetLockNow_ZHandler ()
		{
			if (cb_lockNow_Z == null)
				cb_lockNow_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_LockNow_Z));
			return cb_lockNow_Z;
		}
		static void n_LockNow_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).LockNow (p0);
		}
		/// <summary>
		/// The bool is passed to Java as a jboolean; the call returns when the Java method does.
		/// </summary>
		[Register ("lockNow", "(Z)V", "GetLockNow_ZHandler")]
		public virtual unsafe void LockNow (bool p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("lockNow.(Z)V", this, args);
		}

		// OsImageUpgrade (Context, int, string)
		static Delegate cb_osImageUpgrade_Landroid_content_Context_ILjava_lang_String_;
		/// <summary>
		/// Java has two osImageUpgrade overloads. The connector and cache field names carry the
		/// full signature, so each overload keeps its own delegate.
		/// </summary>
		static Delegate GetOsImageUpgrade_Landroid_content_Context_ILjava_lang_String_Handler ()
		{
			if (cb_osImageUpgrade_Landroid_content_Context_ILjava_lang_String_ == null)
				cb_osImageUpgrade_Landroid_content_Context_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLIL_I (n_OsImageUpgrade_Landroid_content_Context_ILjava_lang_String_));
			return cb_osImageUpgrade_Landroid_content_Context_ILjava_lang_String_;
		}
		/// <summary>
		/// _JniMarshal_PPLIL_I takes a Context reference, an int and a string reference, and
		/// returns an int.
		/// </summary>
		static int n_OsImageUpgrade_Landroid_content_Context_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			var control = GetControl (jnienv, native__this);
			// The Context comes back as its managed peer when one exists, otherwise as a new
			// wrapper; a null reference gives null.
			var context = Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var path = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return control.OsImageUpgrade (context, p1, path);
		}
		[Register ("osImageUpgrade", "(Landroid/content/Context;ILjava/lang/String;)I", "GetOsImageUpgrade_Landroid_content_Context_ILjava_lang_String_Handler")]
		public virtual unsafe int OsImageUpgrade (Android.Content.Context p0, int p1, string p2)
		{
			// Only the string needs a new local reference; the Context already has a handle and
			// the int is passed by value.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				// A null Context is sent as a null reference rather than throwing here.
				args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				args [1] = new JniArgumentValue (p1);
				args [2] = new JniArgumentValue (native_p2);
				// The int result is returned from inside try, and finally runs before it reaches
				// the caller.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("osImageUpgrade.(Landroid/content/Context;ILjava/lang/String;)I", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
				// Keeps the Context's peer alive until the Java call is over, so its handle stays
				// valid during the call.
				GC.KeepAlive (p0);
			}
		}

		// OsImageUpgrade (Context, string, string)
		static Delegate cb_osImageUpgrade_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Connector for the overload that takes two strings after the Context.
		/// </summary>
		static Delegate GetOsImageUpgrade_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_osImageUpgrade_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_osImageUpgrade_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_I (n_OsImageUpgrade_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_));
			return cb_osImageUpgrade_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		}
		/// <summary>
		/// _JniMarshal_PPLLL_I takes three object references and returns an int.
		/// </summary>
		static int n_OsImageUpgrade_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var control = GetControl (jnienv, native__this);
			var context = Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var first = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			var second = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// Calls the two-string overload, so overload resolution in C# follows the argument
			// types, not the Java name.
			return control.OsImageUpgrade (context, first, second);
		}
		[Register ("osImageUpgrade", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)I", "GetOsImageUpgrade_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe int OsImageUpgrade (Android.Content.Context p0, string p1, string p2)
		{
			// Each string gets its own local reference, created before try.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				args [1] = new JniArgumentValue (native_p1);
				args [2] = new JniArgumentValue (native_p2);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("osImageUpgrade.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)I", this, args);
			} finally {
				// Both local references are deleted on every exit from the try, including when the
				// Java method throws.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}

		// Set24GHzChannelList
		static Delegate cb_set24GHzChannelList_arrayI;
		/// <summary>
		/// _JniMarshal_PPL_V: the int array arrives as one object reference.
		/// </summary>
		static Delegate GetSet24GHzChannelList_arrayIHandler ()
		{
			if (cb_set24GHzChannelList_arrayI == null)
				cb_set24GHzChannelList_arrayI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Set24GHzChannelList_arrayI));
			return cb_set24GHzChannelList_arrayI;
		}
		/// <summary>
		/// Makes the array behave as in-out for Java callers. The Java int[] is copied into a
		/// managed array, the override may edit it, and the edits are copied back. For example {1,
		/// 6, 11} changed to {1, 6, 13} by the override is {1, 6, 13} in Java afterwards.
		/// </summary>
		static void n_Set24GHzChannelList_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var control = GetControl (jnienv, native__this);
			var channels = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			control.Set24GHzChannelList (channels);
			// A null Java array gives a null managed array, and then there is nothing to copy
			// back.
			if (channels != null)
				JNIEnv.CopyArray (channels, native_p0);
		}
		[Register ("set24GHzChannelList", "([I)V", "GetSet24GHzChannelList_arrayIHandler")]
		public virtual unsafe void Set24GHzChannelList (int[] p0)
		{
			// NewArray copies the caller's values into a new Java int[] that the Java method may
			// edit in place; a null p0 gives a null reference.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("set24GHzChannelList.([I)V", this, args);
			} finally {
				// Copying back only makes sense for a real array, so the whole cleanup is skipped
				// when p0 is null.
				if (p0 != null) {
					// Copies the Java array back into p0 so edits made by the Java method show up
					// to the caller. If Java sets element 0 of {1, 6, 11} to 2, the caller's array
					// reads {2, 6, 11} afterwards.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p0);
				}
			}
		}

		// Set5GHzChannelList
		static Delegate cb_set5GHzChannelList_arrayI;
		/// <summary>
		/// Connector for set5GHzChannelList, same shape as the 2.4 GHz setter.
		/// </summary>
		static Delegate GetSet5GHzChannelList_arrayIHandler ()
		{
			if (cb_set5GHzChannelList_arrayI == null)
				cb_set5GHzChannelList_arrayI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Set5GHzChannelList_arrayI));
			return cb_set5GHzChannelList_arrayI;
		}
		/// <summary>
		/// Same in-out copy as the 2.4 GHz callback. For example {36, 40} edited to {36, 44} by the
		/// override reaches Java as {36, 44}.
		/// </summary>
		static void n_Set5GHzChannelList_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var control = GetControl (jnienv, native__this);
			var channels = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			control.Set5GHzChannelList (channels);
			if (channels != null)
				JNIEnv.CopyArray (channels, native_p0);
		}
		[Register ("set5GHzChannelList", "([I)V", "GetSet5GHzChannelList_arrayIHandler")]
		public virtual unsafe void Set5GHzChannelList (int[] p0)
		{
			// The caller's array is copied into Java before the call and copied back after it in
			// the finally below.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("set5GHzChannelList.([I)V", this, args);
			} finally {
				// The copy back and the reference release both sit inside the null check.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
					GC.KeepAlive (p0);
				}
			}
		}

		// SetApplicationEnabledSetting
		static Delegate cb_setApplicationEnabledSetting_Ljava_lang_String_I;
		/// <summary>
		/// _JniMarshal_PPLI_V takes a string reference and an int and returns nothing.
		/// </summary>
		static Delegate GetSetApplicationEnabledSetting_Ljava_lang_String_IHandler ()
		{
			if (cb_setApplicationEnabledSetting_Ljava_lang_String_I == null)
				cb_setApplicationEnabledSetting_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLI_V (n_SetApplicationEnabledSetting_Ljava_lang_String_I));
			return cb_setApplicationEnabledSetting_Ljava_lang_String_I;
		}
		static void n_SetApplicationEnabledSetting_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var control = GetControl (jnienv, native__this);
			var packageName = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			control.SetApplicationEnabledSetting (packageName, p1);
		}
		/// <summary>
		/// p1 is passed through unchanged. The binding does not check it against the
		/// COMPONENT_ENABLED_STATE_* constants, so any int reaches Java.
		/// </summary>
		[Register ("setApplicationEnabledSetting", "(Ljava/lang/String;I)V", "GetSetApplicationEnabledSetting_Ljava_lang_String_IHandler")]
		public virtual unsafe void SetApplicationEnabledSetting (string p0, int p1)
		{
			// Only the string needs a local reference; it is released in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (native_p0);
				args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setApplicationEnabledSetting.(Ljava/lang/String;I)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// SetApplicationHidden
		static Delegate cb_setApplicationHidden_Ljava_lang_String_Z;
		/// <summary>
		/// _JniMarshal_PPLZ_Z takes a string reference and a boolean and returns a boolean.
		/// </summary>
		static Delegate GetSetApplicationHidden_Ljava_lang_String_ZHandler ()
		{
			if (cb_setApplicationHidden_Ljava_lang_String_Z == null)
				cb_setApplicationHidden_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLZ_Z (n_SetApplicationHidden_Ljava_lang_String_Z));
			return cb_setApplicationHidden_Ljava_lang_String_Z;
		}
		static bool n_SetApplicationHidden_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			var control = GetControl (jnienv, native__this);
			var packageName = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return control.SetApplicationHidden (packageName, p1);
		}
		/// <summary>
		/// Returns the Java method's bool result. IsApplicationHidden reads the state back through
		/// a separate call.
		/// </summary>
		[Register ("setApplicationHidden", "(Ljava/lang/String;Z)Z", "GetSetApplicationHidden_Ljava_lang_String_ZHandler")]
		public virtual unsafe bool SetApplicationHidden (string p0, bool p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (native_p0);
				args [1] = new JniArgumentValue (p1);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("setApplicationHidden.(Ljava/lang/String;Z)Z", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// SetCountryCode
		static Delegate cb_setCountryCode_Ljava_lang_String_Z;
		/// <summary>
		/// _JniMarshal_PPLZ_V takes a string reference and a boolean and returns nothing.
		/// </summary>
		static Delegate GetSetCountryCode_Ljava_lang_String_ZHandler ()
		{
			if (cb_setCountryCode_Ljava_lang_String_Z == null)
				cb_setCountryCode_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLZ_V (n_SetCountryCode_Ljava_lang_String_Z));
			return cb_setCountryCode_Ljava_lang_String_Z;
		}
		static void n_SetCountryCode_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			var control = GetControl (jnienv, native__this);
			var countryCode = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			control.SetCountryCode (countryCode, p1);
		}
		/// <summary>
		/// Writes the country code read by the CountryCode property. The second argument has no
		/// managed counterpart on the getter.
		/// </summary>
		[Register ("setCountryCode", "(Ljava/lang/String;Z)V", "GetSetCountryCode_Ljava_lang_String_ZHandler")]
		public virtual unsafe void SetCountryCode (string p0, bool p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (native_p0);
				args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCountryCode.(Ljava/lang/String;Z)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// SetCustomerMfgData
		static Delegate cb_setCustomerMfgData_arrayB;
		/// <summary>
		/// _JniMarshal_PPL_Z: the byte array arrives as one object reference and a boolean is
		/// returned.
		/// </summary>
		static Delegate GetSetCustomerMfgData_arrayBHandler ()
		{
			if (cb_setCustomerMfgData_arrayB == null)
				cb_setCustomerMfgData_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_SetCustomerMfgData_arrayB));
			return cb_setCustomerMfgData_arrayB;
		}
		/// <summary>
		/// Copies the Java byte[] into managed memory, lets the override run, then copies any edits
		/// back before returning its result. The bytes keep their bit pattern, so 255 in C# is -1
		/// in Java.
		/// </summary>
		static bool n_SetCustomerMfgData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var control = GetControl (jnienv, native__this);
			var data = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool result = control.SetCustomerMfgData (data);
			// Skipped for a null array, since there is nothing to write back to.
			if (data != null)
				JNIEnv.CopyArray (data, native_p0);
			return result;
		}
		/// <summary>
		/// The data array is treated as in-out: Java's edits are copied back into p0 after the
		/// call.
		/// </summary>
		[Register ("setCustomerMfgData", "([B)Z", "GetSetCustomerMfgData_arrayBHandler")]
		public virtual unsafe bool SetCustomerMfgData (byte[] p0)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("setCustomerMfgData.([B)Z", this, args);
			} finally {
				// Copy back and release happen only for a non-null array.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until Java has finished with the copy.
				GC.KeepAlive (p0);
			}
		}

		// SetCustomerMfgStringData
		static Delegate cb_setCustomerMfgStringData_Ljava_lang_String_;
		/// <summary>
		/// Connector for the string form of the customer data setter.
		/// </summary>
		static Delegate GetSetCustomerMfgStringData_Ljava_lang_String_Handler ()
		{
			if (cb_setCustomerMfgStringData_Ljava_lang_String_ == null)
				cb_setCustomerMfgStringData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_SetCustomerMfgStringData_Ljava_lang_String_));
			return cb_setCustomerMfgStringData_Ljava_lang_String_;
		}
		static bool n_SetCustomerMfgStringData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var control = GetControl (jnienv, native__this);
			var data = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return control.SetCustomerMfgStringData (data);
		}
		/// <summary>
		/// Returns the bool from Java. The string is released in finally whether the call succeeds
		/// or throws.
		/// </summary>
		[Register ("setCustomerMfgStringData", "(Ljava/lang/String;)Z", "GetSetCustomerMfgStringData_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetCustomerMfgStringData (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("setCustomerMfgStringData.(Ljava/lang/String;)Z", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// SetDataEnabled
		static Delegate cb_setDataEnabled_Z;
		/// <summary>
		/// Connector for setDataEnabled, boolean in and void out.
		/// </summary>
		static Delegate GetSetDataEnabled_ZHandler ()
		{
			if (cb_setDataEnabled_Z == null)
				cb_setDataEnabled_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetDataEnabled_Z));
			return cb_setDataEnabled_Z;
		}
		static void n_SetDataEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).SetDataEnabled (p0);
		}
		/// <summary>
		/// One JNI call. Nothing here reads the value back, and no matching getter is bound.
		/// </summary>
		[Register ("setDataEnabled", "(Z)V", "GetSetDataEnabled_ZHandler")]
		public virtual unsafe void SetDataEnabled (bool p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDataEnabled.(Z)V", this, args);
		}

		// SetEnabledOtherSounds
		static Delegate cb_setEnabledOtherSounds_II;
		/// <summary>
		/// _JniMarshal_PPII_V takes two ints and returns nothing.
		/// </summary>
		static Delegate GetSetEnabledOtherSounds_IIHandler ()
		{
			if (cb_setEnabledOtherSounds_II == null)
				cb_setEnabledOtherSounds_II = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPII_V (n_SetEnabledOtherSounds_II));
			return cb_setEnabledOtherSounds_II;
		}
		static void n_SetEnabledOtherSounds_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			GetControl (jnienv, native__this).SetEnabledOtherSounds (p0, p1);
		}
		/// <summary>
		/// Both ints go in the order of the Java signature (II). GetEnabledOtherSounds is a
		/// separate call that takes one int.
		/// </summary>
		[Register ("setEnabledOtherSounds", "(II)V", "GetSetEnabledOtherSounds_IIHandler")]
		public virtual unsafe void SetEnabledOtherSounds (int p0, int p1)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (p0);
			args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnabledOtherSounds.(II)V", this, args);
		}

		// SetExpansion3p3vPower
		static Delegate cb_setExpansion3p3vPower_Z;
		/// <summary>
		/// Obsolete connector for the bool setter of the 3.3 V expansion value.
		/// </summary>
		[Obsolete]
		static Delegate GetSetExpansion3p3vPower_ZHandler ()
		{
			if (cb_setExpansion3p3vPower_Z == null)
				cb_setExpansion3p3vPower_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetExpansion3p3vPower_Z));
			return cb_setExpansion3p3vPower_Z;
		}
		[Obsolete]
		static void n_SetExpansion3p3vPower_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).SetExpansion3p3vPower (p0);
		}
		/// <summary>
		/// Takes a bool, though the matching Expansion3p3vPower property returns a string.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("setExpansion3p3vPower", "(Z)V", "GetSetExpansion3p3vPower_ZHandler")]
		public virtual unsafe void SetExpansion3p3vPower (bool p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setExpansion3p3vPower.(Z)V", this, args);
		}

		// SetExpansion5vPower
		static Delegate cb_setExpansion5vPower_Z;
		/// <summary>
		/// Obsolete connector for setExpansion5vPower.
		/// </summary>
		[Obsolete]
		static Delegate GetSetExpansion5vPower_ZHandler ()
		{
			if (cb_setExpansion5vPower_Z == null)
				cb_setExpansion5vPower_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetExpansion5vPower_Z));
			return cb_setExpansion5vPower_Z;
		}
		[Obsolete]
		static void n_SetExpansion5vPower_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).SetExpansion5vPower (p0);
		}
		/// <summary>
		/// Bool writer paired with the string-valued Expansion5vPower.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("setExpansion5vPower", "(Z)V", "GetSetExpansion5vPower_ZHandler")]
		public virtual unsafe void SetExpansion5vPower (bool p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setExpansion5vPower.(Z)V", this, args);
		}

		// SetExpansionGpio
		static Delegate cb_setExpansionGpio_Z;
		/// <summary>
		/// Obsolete connector for setExpansionGpio.
		/// </summary>
		[Obsolete]
		static Delegate GetSetExpansionGpio_ZHandler ()
		{
			if (cb_setExpansionGpio_Z == null)
				cb_setExpansionGpio_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetExpansionGpio_Z));
			return cb_setExpansionGpio_Z;
		}
		[Obsolete]
		static void n_SetExpansionGpio_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).SetExpansionGpio (p0);
		}
		/// <summary>
		/// Bool writer paired with the string-valued ExpansionGpio.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("setExpansionGpio", "(Z)V", "GetSetExpansionGpio_ZHandler")]
		public virtual unsafe void SetExpansionGpio (bool p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setExpansionGpio.(Z)V", this, args);
		}

		// SetGpsAlwaysOff
		static Delegate cb_setGpsAlwaysOff_Z;
		/// <summary>
		/// Connector for setGpsAlwaysOff.
		/// </summary>
		static Delegate GetSetGpsAlwaysOff_ZHandler ()
		{
			if (cb_setGpsAlwaysOff_Z == null)
				cb_setGpsAlwaysOff_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetGpsAlwaysOff_Z));
			return cb_setGpsAlwaysOff_Z;
		}
		static void n_SetGpsAlwaysOff_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).SetGpsAlwaysOff (p0);
		}
		/// <summary>
		/// An independent Java call. Nothing on the managed side keeps it consistent with
		/// SetGpsAlwaysOn or SetGpsPower.
		/// </summary>
		[Register ("setGpsAlwaysOff", "(Z)V", "GetSetGpsAlwaysOff_ZHandler")]
		public virtual unsafe void SetGpsAlwaysOff (bool p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setGpsAlwaysOff.(Z)V", this, args);
		}

		// SetGpsAlwaysOn
		static Delegate cb_setGpsAlwaysOn_Z;
		/// <summary>
		/// Connector for setGpsAlwaysOn.
		/// </summary>
		static Delegate GetSetGpsAlwaysOn_ZHandler ()
		{
			if (cb_setGpsAlwaysOn_Z == null)
				cb_setGpsAlwaysOn_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetGpsAlwaysOn_Z));
			return cb_setGpsAlwaysOn_Z;
		}
		static void n_SetGpsAlwaysOn_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).SetGpsAlwaysOn (p0);
		}
		/// <summary>
		/// One JNI call with a single jboolean; there is no managed getter for this value.
		/// </summary>
		[Register ("setGpsAlwaysOn", "(Z)V", "GetSetGpsAlwaysOn_ZHandler")]
		public virtual unsafe void SetGpsAlwaysOn (bool p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setGpsAlwaysOn.(Z)V", this, args);
		}

		// SetGpsPower
		static Delegate cb_setGpsPower_Z;
		/// <summary>
		/// Obsolete connector for setGpsPower.
		/// </summary>
		[Obsolete]
		static Delegate GetSetGpsPower_ZHandler ()
		{
			if (cb_setGpsPower_Z == null)
				cb_setGpsPower_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetGpsPower_Z));
			return cb_setGpsPower_Z;
		}
		[Obsolete]
		static void n_SetGpsPower_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).SetGpsPower (p0);
		}
		/// <summary>
		/// Bool writer paired with the string-valued GpsPower property.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("setGpsPower", "(Z)V", "GetSetGpsPower_ZHandler")]
		public virtual unsafe void SetGpsPower (bool p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setGpsPower.(Z)V", this, args);
		}

		// SetJeitaTestMode
		static Delegate cb_setJeitaTestMode_I;
		/// <summary>
		/// _JniMarshal_PPI_Z takes one int and returns a boolean.
		/// </summary>
		static Delegate GetSetJeitaTestMode_IHandler ()
		{
			if (cb_setJeitaTestMode_I == null)
				cb_setJeitaTestMode_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_Z (n_SetJeitaTestMode_I));
			return cb_setJeitaTestMode_I;
		}
		static bool n_SetJeitaTestMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return GetControl (jnienv, native__this).SetJeitaTestMode (p0);
		}
		/// <summary>
		/// Writes the value read by JeitaTestMode and returns Java's bool result instead of
		/// throwing on rejection.
		/// </summary>
		[Register ("setJeitaTestMode", "(I)Z", "GetSetJeitaTestMode_IHandler")]
		public virtual unsafe bool SetJeitaTestMode (int p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("setJeitaTestMode.(I)Z", this, args);
		}

		// SetMockLocationApp
		static Delegate cb_setMockLocationApp_Ljava_lang_String_;
		/// <summary>
		/// Connector for setMockLocationApp, string in and boolean out.
		/// </summary>
		static Delegate GetSetMockLocationApp_Ljava_lang_String_Handler ()
		{
			if (cb_setMockLocationApp_Ljava_lang_String_ == null)
				cb_setMockLocationApp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_SetMockLocationApp_Ljava_lang_String_));
			return cb_setMockLocationApp_Ljava_lang_String_;
		}
		static bool n_SetMockLocationApp_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var control = GetControl (jnienv, native__this);
			var packageName = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return control.SetMockLocationApp (packageName);
		}
		/// <summary>
		/// The result comes from Java; MockLocationApp reads the stored value back with a separate
		/// call.
		/// </summary>
		[Register ("setMockLocationApp", "(Ljava/lang/String;)Z", "GetSetMockLocationApp_Ljava_lang_String_Handler")]
		public virtual unsafe bool SetMockLocationApp (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("setMockLocationApp.(Ljava/lang/String;)Z", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// SetNfcEnabled
		static Delegate cb_setNfcEnabled_Z;
		/// <summary>
		/// _JniMarshal_PPZ_I takes a boolean and returns an int.
		/// </summary>
		static Delegate GetSetNfcEnabled_ZHandler ()
		{
			if (cb_setNfcEnabled_Z == null)
				cb_setNfcEnabled_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_I (n_SetNfcEnabled_Z));
			return cb_setNfcEnabled_Z;
		}
		static int n_SetNfcEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			return GetControl (jnienv, native__this).SetNfcEnabled (p0);
		}
		/// <summary>
		/// Bool in, int out. The int is returned as Java gives it, with no mapping.
		/// </summary>
		[Register ("setNfcEnabled", "(Z)I", "GetSetNfcEnabled_ZHandler")]
		public virtual unsafe int SetNfcEnabled (bool p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("setNfcEnabled.(Z)I", this, args);
		}

		// SetNonMarketAppsAllowed
		static Delegate cb_setNonMarketAppsAllowed_Z;
		/// <summary>
		/// _JniMarshal_PPZ_Z takes a boolean and returns a boolean.
		/// </summary>
		static Delegate GetSetNonMarketAppsAllowed_ZHandler ()
		{
			if (cb_setNonMarketAppsAllowed_Z == null)
				cb_setNonMarketAppsAllowed_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_Z (n_SetNonMarketAppsAllowed_Z));
			return cb_setNonMarketAppsAllowed_Z;
		}
		static bool n_SetNonMarketAppsAllowed_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			return GetControl (jnienv, native__this).SetNonMarketAppsAllowed (p0);
		}
		/// <summary>
		/// Separate from the NonMarketAppsAllowedOption setter; each goes to its own Java method.
		/// </summary>
		[Register ("setNonMarketAppsAllowed", "(Z)Z", "GetSetNonMarketAppsAllowed_ZHandler")]
		public virtual unsafe bool SetNonMarketAppsAllowed (bool p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("setNonMarketAppsAllowed.(Z)Z", this, args);
		}

		// SetRotationLock
		static Delegate cb_setRotationLock_Z;
		/// <summary>
		/// Connector for setRotationLock.
		/// </summary>
		static Delegate GetSetRotationLock_ZHandler ()
		{
			if (cb_setRotationLock_Z == null)
				cb_setRotationLock_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetRotationLock_Z));
			return cb_setRotationLock_Z;
		}
		static void n_SetRotationLock_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).SetRotationLock (p0);
		}
		/// <summary>
		/// Its effect is read back through IsRotationLocked with another JNI call.
		/// </summary>
		[Register ("setRotationLock", "(Z)V", "GetSetRotationLock_ZHandler")]
		public virtual unsafe void SetRotationLock (bool p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setRotationLock.(Z)V", this, args);
		}

		// SetScreenBrightness
		static Delegate cb_setScreenBrightness_ZI;
		/// <summary>
		/// _JniMarshal_PPZI_V takes a boolean then an int and returns nothing.
		/// </summary>
		static Delegate GetSetScreenBrightness_ZIHandler ()
		{
			if (cb_setScreenBrightness_ZI == null)
				cb_setScreenBrightness_ZI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZI_V (n_SetScreenBrightness_ZI));
			return cb_setScreenBrightness_ZI;
		}
		static void n_SetScreenBrightness_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
		{
			GetControl (jnienv, native__this).SetScreenBrightness (p0, p1);
		}
		/// <summary>
		/// The bool comes first and the int second, as in the Java signature (ZI), and the args
		/// slots follow that order.
		/// </summary>
		[Register ("setScreenBrightness", "(ZI)V", "GetSetScreenBrightness_ZIHandler")]
		public virtual unsafe void SetScreenBrightness (bool p0, int p1)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (p0);
			args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setScreenBrightness.(ZI)V", this, args);
		}

		// SetScreenOffTimeout
		static Delegate cb_setScreenOffTimeout_I;
		/// <summary>
		/// _JniMarshal_PPI_Z takes an int timeout value and returns a boolean.
		/// </summary>
		static Delegate GetSetScreenOffTimeout_IHandler ()
		{
			if (cb_setScreenOffTimeout_I == null)
				cb_setScreenOffTimeout_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_Z (n_SetScreenOffTimeout_I));
			return cb_setScreenOffTimeout_I;
		}
		static bool n_SetScreenOffTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return GetControl (jnienv, native__this).SetScreenOffTimeout (p0);
		}
		/// <summary>
		/// The int goes through unchanged. A false result from Java is returned, not turned into an
		/// exception.
		/// </summary>
		[Register ("setScreenOffTimeout", "(I)Z", "GetSetScreenOffTimeout_IHandler")]
		public virtual unsafe bool SetScreenOffTimeout (int p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("setScreenOffTimeout.(I)Z", this, args);
		}

		// SetStreamVolume
		static Delegate cb_setStreamVolume_III;
		/// <summary>
		/// Connector for setStreamVolume, three ints in.
		/// </summary>
		static Delegate GetSetStreamVolume_IIIHandler ()
		{
			if (cb_setStreamVolume_III == null)
				cb_setStreamVolume_III = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIII_V (n_SetStreamVolume_III));
			return cb_setStreamVolume_III;
		}
		static void n_SetStreamVolume_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			GetControl (jnienv, native__this).SetStreamVolume (p0, p1, p2);
		}
		/// <summary>
		/// The three ints keep the (III) order. Swapping slots would still compile but would give
		/// Java the wrong parameters.
		/// </summary>
		[Register ("setStreamVolume", "(III)V", "GetSetStreamVolume_IIIHandler")]
		public virtual unsafe void SetStreamVolume (int p0, int p1, int p2)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [3];
			args [0] = new JniArgumentValue (p0);
			args [1] = new JniArgumentValue (p1);
			args [2] = new JniArgumentValue (p2);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setStreamVolume.(III)V", this, args);
		}

		// SetStyluspenMode
		static Delegate cb_setStyluspenMode_Z;
		/// <summary>
		/// Obsolete connector for setStyluspenMode.
		/// </summary>
		[Obsolete]
		static Delegate GetSetStyluspenMode_ZHandler ()
		{
			if (cb_setStyluspenMode_Z == null)
				cb_setStyluspenMode_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetStyluspenMode_Z));
			return cb_setStyluspenMode_Z;
		}
		[Obsolete]
		static void n_SetStyluspenMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).SetStyluspenMode (p0);
		}
		/// <summary>
		/// Bool writer paired with the string-valued StyluspenMode property.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("setStyluspenMode", "(Z)V", "GetSetStyluspenMode_ZHandler")]
		public virtual unsafe void SetStyluspenMode (bool p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setStyluspenMode.(Z)V", this, args);
		}

		// SetUninstallBlocked
		static Delegate cb_setUninstallBlocked_Ljava_lang_String_Z;
		/// <summary>
		/// Connector for setUninstallBlocked, string and boolean in.
		/// </summary>
		static Delegate GetSetUninstallBlocked_Ljava_lang_String_ZHandler ()
		{
			if (cb_setUninstallBlocked_Ljava_lang_String_Z == null)
				cb_setUninstallBlocked_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLZ_V (n_SetUninstallBlocked_Ljava_lang_String_Z));
			return cb_setUninstallBlocked_Ljava_lang_String_Z;
		}
		static void n_SetUninstallBlocked_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			var control = GetControl (jnienv, native__this);
			var packageName = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			control.SetUninstallBlocked (packageName, p1);
		}
		/// <summary>
		/// IsUninstallBlocked reads the state back through its own call.
		/// </summary>
		[Register ("setUninstallBlocked", "(Ljava/lang/String;Z)V", "GetSetUninstallBlocked_Ljava_lang_String_ZHandler")]
		public virtual unsafe void SetUninstallBlocked (string p0, bool p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (native_p0);
				args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setUninstallBlocked.(Ljava/lang/String;Z)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// SetUsbPriority
		static Delegate cb_setUsbPriority_I;
		/// <summary>
		/// Connector for setUsbPriority, int in and boolean out.
		/// </summary>
		static Delegate GetSetUsbPriority_IHandler ()
		{
			if (cb_setUsbPriority_I == null)
				cb_setUsbPriority_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_Z (n_SetUsbPriority_I));
			return cb_setUsbPriority_I;
		}
		static bool n_SetUsbPriority_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			return GetControl (jnienv, native__this).SetUsbPriority (p0);
		}
		/// <summary>
		/// Writes the value read by UsbPriority and reports Java's result as a bool.
		/// </summary>
		[Register ("setUsbPriority", "(I)Z", "GetSetUsbPriority_IHandler")]
		public virtual unsafe bool SetUsbPriority (int p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("setUsbPriority.(I)Z", this, args);
		}

		// SetUserRestriction
		static Delegate cb_setUserRestriction_Ljava_lang_String_Z;
		/// <summary>
		/// Connector for setUserRestriction.
		/// </summary>
		static Delegate GetSetUserRestriction_Ljava_lang_String_ZHandler ()
		{
			if (cb_setUserRestriction_Ljava_lang_String_Z == null)
				cb_setUserRestriction_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLZ_V (n_SetUserRestriction_Ljava_lang_String_Z));
			return cb_setUserRestriction_Ljava_lang_String_Z;
		}
		static void n_SetUserRestriction_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			var control = GetControl (jnienv, native__this);
			var restriction = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			control.SetUserRestriction (restriction, p1);
		}
		/// <summary>
		/// HasUserRestriction checks the same named restriction through a separate Java method.
		/// </summary>
		[Register ("setUserRestriction", "(Ljava/lang/String;Z)V", "GetSetUserRestriction_Ljava_lang_String_ZHandler")]
		public virtual unsafe void SetUserRestriction (string p0, bool p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (native_p0);
				args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setUserRestriction.(Ljava/lang/String;Z)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// SetWifiApEnabled
		static Delegate cb_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z;
		/// <summary>
		/// _JniMarshal_PPLZ_Z takes a WifiConfiguration reference and a boolean and returns a
		/// boolean.
		/// </summary>
		static Delegate GetSetWifiApEnabled_Landroid_net_wifi_WifiConfiguration_ZHandler ()
		{
			if (cb_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z == null)
				cb_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLZ_Z (n_SetWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z));
			return cb_setWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z;
		}
		static bool n_SetWifiApEnabled_Landroid_net_wifi_WifiConfiguration_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			var control = GetControl (jnienv, native__this);
			// The configuration comes back as its managed peer or a new wrapper; a null reference
			// gives null.
			var configuration = Java.Lang.Object.GetObject<Android.Net.Wifi.WifiConfiguration> (native_p0, JniHandleOwnership.DoNotTransfer);
			return control.SetWifiApEnabled (configuration, p1);
		}
		/// <summary>
		/// No string or array is converted, so no local reference is created and no try/finally is
		/// needed.
		/// </summary>
		[Register ("setWifiApEnabled", "(Landroid/net/wifi/WifiConfiguration;Z)Z", "GetSetWifiApEnabled_Landroid_net_wifi_WifiConfiguration_ZHandler")]
		public virtual unsafe bool SetWifiApEnabled (Android.Net.Wifi.WifiConfiguration p0, bool p1)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			// A null configuration is sent as a null reference.
			args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			args [1] = new JniArgumentValue (p1);
			bool result = _members.InstanceMethods.InvokeVirtualBooleanMethod ("setWifiApEnabled.(Landroid/net/wifi/WifiConfiguration;Z)Z", this, args);
			// KeepAlive runs after the call returns normally, so the configuration's handle stays
			// valid for the length of the call.
			GC.KeepAlive (p0);
			return result;
		}

		// SetWifiEnabled
		static Delegate cb_setWifiEnabled_Z;
		/// <summary>
		/// Connector for setWifiEnabled, boolean in and boolean out.
		/// </summary>
		static Delegate GetSetWifiEnabled_ZHandler ()
		{
			if (cb_setWifiEnabled_Z == null)
				cb_setWifiEnabled_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_Z (n_SetWifiEnabled_Z));
			return cb_setWifiEnabled_Z;
		}
		static bool n_SetWifiEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			return GetControl (jnienv, native__this).SetWifiEnabled (p0);
		}
		/// <summary>
		/// Returns Java's bool. The WifiState property reads the resulting state as an int.
		/// </summary>
		[Register ("setWifiEnabled", "(Z)Z", "GetSetWifiEnabled_ZHandler")]
		public virtual unsafe bool SetWifiEnabled (bool p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("setWifiEnabled.(Z)Z", this, args);
		}

		// TurnOnKeyboardBacklight
		static Delegate cb_turnOnKeyboardBacklight_Z;
		/// <summary>
		/// Connector for turnOnKeyboardBacklight.
		/// </summary>
		static Delegate GetTurnOnKeyboardBacklight_ZHandler ()
		{
			if (cb_turnOnKeyboardBacklight_Z == null)
				cb_turnOnKeyboardBacklight_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_TurnOnKeyboardBacklight_Z));
			return cb_turnOnKeyboardBacklight_Z;
		}
		static void n_TurnOnKeyboardBacklight_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GetControl (jnienv, native__this).TurnOnKeyboardBacklight (p0);
		}
		/// <summary>
		/// A separate Java method from the KeyboardBacklightEnabled setter; calling one does not go
		/// through the other on the managed side.
		/// </summary>
		[Register ("turnOnKeyboardBacklight", "(Z)V", "GetTurnOnKeyboardBacklight_ZHandler")]
		public virtual unsafe void TurnOnKeyboardBacklight (bool p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("turnOnKeyboardBacklight.(Z)V", this, args);
		}
	}
}
