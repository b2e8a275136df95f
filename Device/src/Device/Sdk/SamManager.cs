/*
 * Wraps the Java class device/sdk/SamManager so managed code can call it, and so Java can call
 * into managed subclasses that override its members. Each public member forwards to the Java
 * method named in its Register attribute through the shared _members table. Byte arrays are copied
 * into new Java arrays, and after the call they are copied back so bytes written by Java land in
 * the caller's buffer. In the other direction, each Get...Handler builds a delegate to an n_
 * method on first request and caches it. That n_ method finds the managed peer of the Java object,
 * calls the matching virtual member and copies any arrays back the same way. Callers get an object
 * through Instance or by constructing one directly.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Device.Sdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='device.sdk']/class[@name='SamManager']"
	[global::Android.Runtime.Register("device/sdk/SamManager", DoNotGenerateAcw = true)]
	public class SamManager : global::Java.Lang.Object
	{
		/// <summary>
		/// Lookup table for the Java class device/sdk/SamManager. Every member below resolves and
		/// invokes Java methods through it, keyed by strings of the form name.(JNI signature), so a
		/// name or signature that does not match the Java class fails at run time when that member
		/// is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("device/sdk/SamManager", typeof (SamManager));

		/// <summary>
		/// Cached callback delegates, one per overridable Java method. Each stays null until its
		/// Get...Handler is first asked for it and is then reused for every later request.
		/// </summary>
		static Delegate cb_isEnabled;
		static Delegate cb_setEnabled_Z;
		static Delegate cb_getTimeoutDelay;
		static Delegate cb_setTimeoutDelay_I;
		static Delegate cb_DeviceSamCloseFort;
		static Delegate cb_DeviceSamCommandAtr;
		static Delegate cb_DeviceSamGetPowerStatus;
		static Delegate cb_DeviceSamOpenFort;
		static Delegate cb_DeviceSamSetPowerOn_Z;
		static Delegate cb_DeviceSam_CommandApdu_arrayBIarrayBI;
		static Delegate cb_DeviceSam_CommandPowerdown;
		static Delegate cb_GetAtrResponse_arrayB;
		static Delegate cb_sendApduCommand_arrayBIarrayBI;
		static Delegate cb_sendAtrCommand;
		static Delegate cb_sendDirectCommand_BarrayBIarrayBI;
		static Delegate cb_sendPowerDownCommand;

		internal static IntPtr class_ref {
			// JNI class handle of device/sdk/SamManager, taken from the shared member table.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			// Hands the shared member table to the Java.Lang.Object base, which uses it for method
			// lookup on this instance.
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, tells the base which Java class and managed type this
			// binding stands for, so calls made on a managed subclass can be told apart from calls
			// on this class itself.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the reference in javaReference
		/// becomes owned by this peer. The runtime uses this when it needs a managed peer for an
		/// object that came from Java, such as the result of Instance.
		/// </summary>
		protected SamManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through the Java no-argument constructor.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe SamManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle can already be set if the Java object for this peer was created before
			// the managed constructor ran; in that case no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for the runtime type from GetType, so a managed subclass
			// gets its own Java counterpart rather than a plain SamManager.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef lets the peer take over the local reference, keeping a reference it
			// owns and releasing the local one.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java ()V constructor on the allocated object, after SetHandle has bound
			// that object to this peer.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Named in the Register attribute of the Enabled getter; returns the delegate that lets a
		/// Java call to isEnabled reach n_IsEnabled, creating it on the first request.
		/// </summary>
		static Delegate GetIsEnabledHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_IsEnabled so exceptions from the managed
			// call go through the runtime's handling instead of unwinding into native code.
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_IsEnabled));
			return cb_isEnabled;
		}

		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the Java caller; the peer lookup must
			// neither take it over nor release it.
			return global::Java.Lang.Object.GetObject<SamManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Enabled;
		}

		static Delegate GetSetEnabled_ZHandler ()
		{
			if (cb_setEnabled_Z == null)
				cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPZ_V (n_SetEnabled_Z));
			return cb_setEnabled_Z;
		}

		static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Assigns through the virtual Enabled property, so a subclass override of the setter
			// is the code that runs.
			global::Java.Lang.Object.GetObject<SamManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Enabled = p0;
		}

		/// <summary>
		/// Each read and each write goes to the Java isEnabled or setEnabled method; no value is
		/// kept in managed code.
		/// </summary>
		public virtual unsafe bool Enabled {
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEnabled.()Z", this, null);
			}
			[Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
			set {
				// One-slot argument array on the stack holding the boolean; it only lives for this
				// call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnabled.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Each read calls the Java static getInstance. GetObject returns the managed peer already
		/// registered for that Java object, or wraps it in a new one.
		/// </summary>
		public static unsafe SamManager Instance {
			[Register ("getInstance", "()Ldevice/sdk/SamManager;", "")]
			get {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.()Ldevice/sdk/SamManager;", null);
				// TransferLocalRef because the call returned a fresh local reference that
				// GetObject now owns and releases; a null Java result yields null.
				return global::Java.Lang.Object.GetObject<SamManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetTimeoutDelayHandler ()
		{
			if (cb_getTimeoutDelay == null)
				cb_getTimeoutDelay = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_I (n_GetTimeoutDelay));
			return cb_getTimeoutDelay;
		}

		static int n_GetTimeoutDelay (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<SamManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TimeoutDelay;
		}

		static Delegate GetSetTimeoutDelay_IHandler ()
		{
			if (cb_setTimeoutDelay_I == null)
				cb_setTimeoutDelay_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPI_V (n_SetTimeoutDelay_I));
			return cb_setTimeoutDelay_I;
		}

		static void n_SetTimeoutDelay_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<SamManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TimeoutDelay = p0;
		}

		/// <summary>
		/// Forwards to getTimeoutDelay and setTimeoutDelay as a plain int; no range or unit check
		/// is made here.
		/// </summary>
		public virtual unsafe int TimeoutDelay {
			[Register ("getTimeoutDelay", "()I", "GetGetTimeoutDelayHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTimeoutDelay.()I", this, null);
			}
			[Register ("setTimeoutDelay", "(I)V", "GetSetTimeoutDelay_IHandler")]
			set {
				// Same one-slot stack argument pattern as the Enabled setter, carrying the int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTimeoutDelay.(I)V", this, __args);
			}
		}

		/// <summary>
		/// The obsolete callback members follow the same lazy create-and-cache pattern as the
		/// current ones.
		/// </summary>
		[Obsolete]
		static Delegate GetDeviceSamCloseFortHandler ()
		{
			if (cb_DeviceSamCloseFort == null)
				cb_DeviceSamCloseFort = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_I (n_DeviceSamCloseFort));
			return cb_DeviceSamCloseFort;
		}

		[Obsolete]
		static int n_DeviceSamCloseFort (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<SamManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DeviceSamCloseFort ();
		}

		/// <summary>
		/// The deprecated members return the Java int status unchanged; any meaning of its values
		/// comes from the Java side.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("DeviceSamCloseFort", "()I", "GetDeviceSamCloseFortHandler")]
		public virtual unsafe int DeviceSamCloseFort ()
		{
			return _members.InstanceMethods.InvokeVirtualInt32Method ("DeviceSamCloseFort.()I", this, null);
		}

		[Obsolete]
		static Delegate GetDeviceSamCommandAtrHandler ()
		{
			if (cb_DeviceSamCommandAtr == null)
				cb_DeviceSamCommandAtr = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_I (n_DeviceSamCommandAtr));
			return cb_DeviceSamCommandAtr;
		}

		[Obsolete]
		static int n_DeviceSamCommandAtr (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<SamManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DeviceSamCommandAtr ();
		}

		[Obsolete ("deprecated")]
		[Register ("DeviceSamCommandAtr", "()I", "GetDeviceSamCommandAtrHandler")]
		public virtual unsafe int DeviceSamCommandAtr ()
		{
			return _members.InstanceMethods.InvokeVirtualInt32Method ("DeviceSamCommandAtr.()I", this, null);
		}

		[Obsolete]
		static Delegate GetDeviceSamGetPowerStatusHandler ()
		{
			if (cb_DeviceSamGetPowerStatus == null)
				cb_DeviceSamGetPowerStatus = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_DeviceSamGetPowerStatus));
			return cb_DeviceSamGetPowerStatus;
		}

		[Obsolete]
		static bool n_DeviceSamGetPowerStatus (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<SamManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DeviceSamGetPowerStatus ();
		}

		[Obsolete ("deprecated")]
		[Register ("DeviceSamGetPowerStatus", "()Z", "GetDeviceSamGetPowerStatusHandler")]
		public virtual unsafe bool DeviceSamGetPowerStatus ()
		{
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("DeviceSamGetPowerStatus.()Z", this, null);
		}

		[Obsolete]
		static Delegate GetDeviceSamOpenFortHandler ()
		{
			if (cb_DeviceSamOpenFort == null)
				cb_DeviceSamOpenFort = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_I (n_DeviceSamOpenFort));
			return cb_DeviceSamOpenFort;
		}

		[Obsolete]
		static int n_DeviceSamOpenFort (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<SamManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DeviceSamOpenFort ();
		}

		[Obsolete ("deprecated")]
		[Register ("DeviceSamOpenFort", "()I", "GetDeviceSamOpenFortHandler")]
		public virtual unsafe int DeviceSamOpenFort ()
		{
			return _members.InstanceMethods.InvokeVirtualInt32Method ("DeviceSamOpenFort.()I", this, null);
		}

		[Obsolete]
		static Delegate GetDeviceSamSetPowerOn_ZHandler ()
		{
			if (cb_DeviceSamSetPowerOn_Z == null)
				cb_DeviceSamSetPowerOn_Z = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPZ_I (n_DeviceSamSetPowerOn_Z));
			return cb_DeviceSamSetPowerOn_Z;
		}

		[Obsolete]
		static int n_DeviceSamSetPowerOn_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			return global::Java.Lang.Object.GetObject<SamManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DeviceSamSetPowerOn (p0);
		}

		[Obsolete ("deprecated")]
		[Register ("DeviceSamSetPowerOn", "(Z)I", "GetDeviceSamSetPowerOn_ZHandler")]
		public virtual unsafe int DeviceSamSetPowerOn (bool p0)
		{
			// The flag goes to Java as a JNI boolean, and the int result is returned untouched.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("DeviceSamSetPowerOn.(Z)I", this, __args);
		}

		[Obsolete]
		static Delegate GetDeviceSam_CommandApdu_arrayBIarrayBIHandler ()
		{
			if (cb_DeviceSam_CommandApdu_arrayBIarrayBI == null)
				cb_DeviceSam_CommandApdu_arrayBIarrayBI = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLILI_I (n_DeviceSam_CommandApdu_arrayBIarrayBI));
			return cb_DeviceSam_CommandApdu_arrayBIarrayBI;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides DeviceSam_CommandApdu. Both Java byte
		/// arrays are copied into new managed arrays, the override runs, and both are copied back
		/// so bytes it wrote reach the Java caller's arrays.
		/// </summary>
		[Obsolete]
		static int n_DeviceSam_CommandApdu_arrayBIarrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, int p3)
		{
			var __this = global::Java.Lang.Object.GetObject<SamManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Java array gives a null managed array; it is passed on as is and skipped in
			// the copy-back below.
			var p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.DeviceSam_CommandApdu (p0, p1, p2, p3);
			// Without this copy-back, writes made by the override would only change the managed
			// copy, and the Java caller would see its buffer unchanged.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}

		[Obsolete]
		static Delegate GetDeviceSam_CommandPowerdownHandler ()
		{
			if (cb_DeviceSam_CommandPowerdown == null)
				cb_DeviceSam_CommandPowerdown = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_I (n_DeviceSam_CommandPowerdown));
			return cb_DeviceSam_CommandPowerdown;
		}

		[Obsolete]
		static int n_DeviceSam_CommandPowerdown (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<SamManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DeviceSam_CommandPowerdown ();
		}

		[Obsolete ("deprecated")]
		[Register ("DeviceSam_CommandPowerdown", "()I", "GetDeviceSam_CommandPowerdownHandler")]
		public virtual unsafe int DeviceSam_CommandPowerdown ()
		{
			return _members.InstanceMethods.InvokeVirtualInt32Method ("DeviceSam_CommandPowerdown.()I", this, null);
		}

		static Delegate GetGetAtrResponse_arrayBHandler ()
		{
			if (cb_GetAtrResponse_arrayB == null)
				cb_GetAtrResponse_arrayB = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_I (n_GetAtrResponse_arrayB));
			return cb_GetAtrResponse_arrayB;
		}

		/// <summary>
		/// Same copy-in, call, copy-back path as n_DeviceSam_CommandApdu, for the single buffer of
		/// GetAtrResponse.
		/// </summary>
		static int n_GetAtrResponse_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<SamManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.GetAtrResponse (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		static Delegate GetSendApduCommand_arrayBIarrayBIHandler ()
		{
			if (cb_sendApduCommand_arrayBIarrayBI == null)
				cb_sendApduCommand_arrayBIarrayBI = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLILI_I (n_SendApduCommand_arrayBIarrayBI));
			return cb_sendApduCommand_arrayBIarrayBI;
		}

		/// <summary>
		/// Same copy-in, call, copy-back path as n_DeviceSam_CommandApdu, dispatching to
		/// SendApduCommand.
		/// </summary>
		static int n_SendApduCommand_arrayBIarrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, int p3)
		{
			var __this = global::Java.Lang.Object.GetObject<SamManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.SendApduCommand (p0, p1, p2, p3);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}

		static Delegate GetSendAtrCommandHandler ()
		{
			if (cb_sendAtrCommand == null)
				cb_sendAtrCommand = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_I (n_SendAtrCommand));
			return cb_sendAtrCommand;
		}

		static int n_SendAtrCommand (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<SamManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SendAtrCommand ();
		}

		/// <summary>
		/// Calls the Java sendAtrCommand method and returns its int result.
		/// </summary>
		[Register ("sendAtrCommand", "()I", "GetSendAtrCommandHandler")]
		public virtual unsafe int SendAtrCommand ()
		{
			return _members.InstanceMethods.InvokeVirtualInt32Method ("sendAtrCommand.()I", this, null);
		}

		static Delegate GetSendDirectCommand_BarrayBIarrayBIHandler ()
		{
			if (cb_sendDirectCommand_BarrayBIarrayBI == null)
				cb_sendDirectCommand_BarrayBIarrayBI = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPBLILI_I (n_SendDirectCommand_BarrayBIarrayBI));
			return cb_sendDirectCommand_BarrayBIarrayBI;
		}

		/// <summary>
		/// p0 arrives as sbyte because Java's byte is signed, and it is passed straight to
		/// SendDirectCommand. Both arrays get the same copy-back as in the four-argument handlers.
		/// </summary>
		static int n_SendDirectCommand_BarrayBIarrayBI (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, int p2, IntPtr native_p3, int p4)
		{
			var __this = global::Java.Lang.Object.GetObject<SamManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.SendDirectCommand (p0, p1, p2, p3, p4);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}

		static Delegate GetSendPowerDownCommandHandler ()
		{
			if (cb_sendPowerDownCommand == null)
				cb_sendPowerDownCommand = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_I (n_SendPowerDownCommand));
			return cb_sendPowerDownCommand;
		}

		static int n_SendPowerDownCommand (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<SamManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SendPowerDownCommand ();
		}

		[Register ("sendPowerDownCommand", "()I", "GetSendPowerDownCommandHandler")]
		public virtual unsafe int SendPowerDownCommand ()
		{
			// Calls the Java sendPowerDownCommand method and returns its int result.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("sendPowerDownCommand.()I", this, null);
		}

		#region Adjusted Methods

	    // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='SamManager']/method[@name='sendApduCommand' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='int']]"
		[Register ("sendApduCommand", "([BI[BI)I", "GetSendApduCommand_arrayBIarrayBIHandler")]
		public virtual unsafe int SendApduCommand (byte[] p0, int p1, byte[] p2, int p3)
		{
			// Copies p0 and p2 into new Java byte arrays of the same length and content; a null
			// array is passed to Java as a null reference.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			int __rm;
			try {
				// The argument order must match the signature ([BI[BI)I: array, int, array, int.
				// p1 and p3 are passed unchanged.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4] ;
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				// Example: with a 5-byte p0 and a 64-byte p2, Java receives arrays of those
				// lengths. If it writes 20 bytes into p2, the copy-back puts them into the
				// caller's p2, and the other 44 come back as Java left them.
				__rm = _members.InstanceMethods.InvokeVirtualInt32Method ("sendApduCommand.([BI[BI)I", this, __args);
			} finally {
				// Runs in finally so copy-back and release of the local references happen even
				// when the Java method throws. The copy must come before DeleteLocalRef, because
				// the reference can no longer be used once deleted.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}
			// Keeps the managed arrays reachable until the call and copy-back are done.
			GC.KeepAlive (p0);
			GC.KeepAlive (p2);
			return __rm;
		}

	    // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='SamManager']/method[@name='sendDirectCommand' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='byte[]'] and parameter[5][@type='int']]"
		[Register ("sendDirectCommand", "(B[BI[BI)I", "GetSendDirectCommand_BarrayBIarrayBIHandler")]
		public virtual unsafe int SendDirectCommand (sbyte p0, byte[] p1, int p2, byte[] p3, int p4)
		{
			// Same marshalling as SendApduCommand with a leading signed byte; a command byte such
			// as 0x90 must be passed as (sbyte)-112.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			int __rm;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5] ;
				// The sbyte reaches Java as a byte with the same bits.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (p4);
				__rm = _members.InstanceMethods.InvokeVirtualInt32Method ("sendDirectCommand.(B[BI[BI)I", this, __args);
			} finally {
				// As in SendApduCommand, both buffers are copied back and their local references
				// freed even if the call throws.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p3 != null) {
					JNIEnv.CopyArray (native_p3, p3);
					JNIEnv.DeleteLocalRef (native_p3);
				}
			}
			GC.KeepAlive (p1);
			GC.KeepAlive (p3);
			return __rm;
		}

	    // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='SamManager']/method[@name='GetAtrResponse' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("GetAtrResponse", "([B)I", "GetGetAtrResponse_arrayBHandler")]
		public virtual unsafe int GetAtrResponse (byte[] p0)
		{
			// Java receives a copy of p0 with the same length, and whatever it writes is copied
			// back into p0 afterwards, so the caller must size p0 before the call. With p0 null,
			// no array is sent and nothing is copied back.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			int __rm;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1] ;
				__args [0] = new JniArgumentValue (native_p0);
				// The int result comes from Java unchanged.
				__rm = _members.InstanceMethods.InvokeVirtualInt32Method ("GetAtrResponse.([B)I", this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
			GC.KeepAlive (p0);
			return __rm;
		}

	    // Metadata.xml XPath method reference: path="/api/package[@name='device.sdk']/class[@name='SamManager']/method[@name='DeviceSam_CommandApdu' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='byte[]'] and parameter[4][@type='int']]"
		[Obsolete ("deprecated")]
		[Register ("DeviceSam_CommandApdu", "([BI[BI)I", "GetDeviceSam_CommandApdu_arrayBIarrayBIHandler")]
		public virtual unsafe int DeviceSam_CommandApdu (byte[] p0, int p1, byte[] p2, int p3)
		{
			// Deprecated counterpart of SendApduCommand, with the same argument shape and the same
			// copy-in, call, copy-back sequence.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			int __rm;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4] ;
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				// Only the Java method name differs from the call in SendApduCommand.
				__rm = _members.InstanceMethods.InvokeVirtualInt32Method ("DeviceSam_CommandApdu.([BI[BI)I", this, __args);
			} finally {
				// Copy-back and release run in finally here too, so a Java exception still leaves
				// both caller buffers updated and no local reference behind.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}
			GC.KeepAlive (p0);
			GC.KeepAlive (p2);
			return __rm;
		}

		#endregion
	}
}
