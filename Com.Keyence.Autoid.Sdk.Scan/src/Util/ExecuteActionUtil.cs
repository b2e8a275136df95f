/*
 * Wraps a Java class that starts and stops buzzer and LED actions, so managed code can call it
 * through JNI and Java can call back into managed overrides. Each public method packs its
 * arguments into a stack array of JNI values. It then invokes the Java method named by its
 * signature string through the shared _members table. Each method also has a Get...Handler method,
 * which builds and caches a delegate to a static n_ method. That n_ method looks up the managed
 * wrapper for the Java object and calls the public virtual method, so a managed subclass's
 * override runs when Java calls it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ExecuteActionUtil']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/util/ExecuteActionUtil", DoNotGenerateAcw=true)]
	public class ExecuteActionUtil : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class object, read from the shared peer-member table; new hides the
		/// base member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer says whether this wrapper
		/// takes over the JNI reference.
		/// </summary>
		protected ExecuteActionUtil (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer) {}

		/// <summary>
		/// One table for the class caches class and method lookups keyed by JNI signature, and
		/// every property and call below goes through it, so the class name string must match the
		/// Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/util/ExecuteActionUtil", typeof (ExecuteActionUtil));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The threshold class and type tell the base binding which Java class and which managed
		/// type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register (".ctor", "()V", "")]
		public unsafe ExecuteActionUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already left a Java handle in place, no second Java instance
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() builds the instance for the actual runtime type, so managed
				// subclasses are covered; the local reference returned is handed to SetHandle,
				// which takes it over, before FinishCreateInstance completes construction.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// These are compile-time constants whose values are copied into calling code, so they must
		/// stay equal to the Java fields named in each Register attribute.
		/// </summary>
		[global::Android.Runtime.Register ("ACTION_ID_BUZZER")]
		public const int ActionIdBuzzer = (int) 0;
		[global::Android.Runtime.Register ("ACTION_ID_CANCEL_BUZZER")]
		public const int ActionIdCancelBuzzer = (int) 1;
		[global::Android.Runtime.Register ("ACTION_ID_CANCEL_LED")]
		public const int ActionIdCancelLed = (int) 3;
		[global::Android.Runtime.Register ("ACTION_ID_LED")]
		public const int ActionIdLed = (int) 2;

		/// <summary>
		/// Cached delegate for the setService callback, built at most once per successful null
		/// check and then reused.
		/// </summary>
		static Delegate cb_setService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on SetService, so the runtime asks for it when binding a
		/// managed override; the null check creates the delegate on first use only.
		/// </summary>
		static Delegate GetSetService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_Handler ()
		{
			if (cb_setService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_ == null)
				cb_setService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_);
			return cb_setService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_;
		}

		/// <summary>
		/// Entry point when Java calls setService: both handles become managed wrappers without
		/// taking ownership of the references, then the call goes to the virtual SetService so any
		/// override runs.
		/// </summary>
		static void n_SetService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ExecuteActionUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ExecuteActionUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetService (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ExecuteActionUtil']/method[@name='setService' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.IScanManagerService']]"
		[Register ("setService", "(Lcom/keyence/autoid/sdk/scan/IScanManagerService;)V", "GetSetService_Lcom_keyence_autoid_sdk_scan_IScanManagerService_Handler")]
		public virtual unsafe void SetService (global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerService? p0)
		{
			// Method name plus JNI signature, which _members uses to find and cache the Java
			// method.
			const string __id = "setService.(Lcom/keyence/autoid/sdk/scan/IScanManagerService;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null service is sent as a zero handle, which Java receives as null; a non-null
				// service must be a Java.Lang.Object subclass or the cast throws.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns, so its handle is not released
				// while Java may still be using it.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_startBuzzer_IIII;
#pragma warning disable 0169
		static Delegate GetStartBuzzer_IIIIHandler ()
		{
			if (cb_startBuzzer_IIII == null)
				cb_startBuzzer_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIII_Z) n_StartBuzzer_IIII);
			return cb_startBuzzer_IIII;
		}

		/// <summary>
		/// Java-to-managed path for startBuzzer: the four ints pass through unchanged and the
		/// managed result is returned to Java.
		/// </summary>
		static bool n_StartBuzzer_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ExecuteActionUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ExecuteActionUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.StartBuzzer (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ExecuteActionUtil']/method[@name='startBuzzer' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("startBuzzer", "(IIII)Z", "GetStartBuzzer_IIIIHandler")]
		public virtual unsafe bool StartBuzzer (int p0, int p1, int p2, int p3)
		{
			const string __id = "startBuzzer.(IIII)Z";
			try {
				// The ints go in the order of the (IIII) signature; swapping two would hand values
				// to the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// The Java boolean comes back as is; nothing here checks the arguments or
				// interprets the result.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_startLed_Lcom_keyence_autoid_sdk_notification_Notification_Led_III;
#pragma warning disable 0169
		static Delegate GetStartLed_Lcom_keyence_autoid_sdk_notification_Notification_Led_IIIHandler ()
		{
			if (cb_startLed_Lcom_keyence_autoid_sdk_notification_Notification_Led_III == null)
				cb_startLed_Lcom_keyence_autoid_sdk_notification_Notification_Led_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIII_Z) n_StartLed_Lcom_keyence_autoid_sdk_notification_Notification_Led_III);
			return cb_startLed_Lcom_keyence_autoid_sdk_notification_Notification_Led_III;
		}

		/// <summary>
		/// Same path as n_StartBuzzer, except the Led handle is first wrapped, without taking
		/// ownership, before the virtual StartLed is called.
		/// </summary>
		static bool n_StartLed_Lcom_keyence_autoid_sdk_notification_Notification_Led_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ExecuteActionUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ExecuteActionUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Notification.Notification.Led p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Notification.Notification.Led> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.StartLed (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ExecuteActionUtil']/method[@name='startLed' and count(parameter)=4 and parameter[1][@type='com.keyence.autoid.sdk.notification.Notification.Led'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("startLed", "(Lcom/keyence/autoid/sdk/notification/Notification$Led;III)Z", "GetStartLed_Lcom_keyence_autoid_sdk_notification_Notification_Led_IIIHandler")]
		public virtual unsafe bool StartLed (global::Com.Keyence.Autoid.Sdk.Notification.Notification.Led? p0, int p1, int p2, int p3)
		{
			const string __id = "startLed.(Lcom/keyence/autoid/sdk/notification/Notification$Led;III)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The Led goes first as a handle, with null becoming zero, followed by the three
				// ints in signature order.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the Led wrapper alive until Java returns, for the same reason as in
				// SetService.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_stopBuzzer;
#pragma warning disable 0169
		static Delegate GetStopBuzzerHandler ()
		{
			if (cb_stopBuzzer == null)
				cb_stopBuzzer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopBuzzer);
			return cb_stopBuzzer;
		}

		/// <summary>
		/// Called from Java for stopBuzzer; with no arguments, only the target object needs
		/// wrapping.
		/// </summary>
		static void n_StopBuzzer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ExecuteActionUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ExecuteActionUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StopBuzzer ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ExecuteActionUtil']/method[@name='stopBuzzer' and count(parameter)=0]"
		[Register ("stopBuzzer", "()V", "GetStopBuzzerHandler")]
		public virtual unsafe void StopBuzzer ()
		{
			const string __id = "stopBuzzer.()V";
			try {
				// With no arguments, a null argument pointer is passed instead of a stack array.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_stopLed;
#pragma warning disable 0169
		static Delegate GetStopLedHandler ()
		{
			if (cb_stopLed == null)
				cb_stopLed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopLed);
			return cb_stopLed;
		}

		/// <summary>
		/// Java-to-managed path for stopLed, dispatching to the virtual StopLed so overrides run.
		/// </summary>
		static void n_StopLed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.Util.ExecuteActionUtil __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.Util.ExecuteActionUtil> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StopLed ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan.util']/class[@name='ExecuteActionUtil']/method[@name='stopLed' and count(parameter)=0]"
		[Register ("stopLed", "()V", "GetStopLedHandler")]
		public virtual unsafe void StopLed ()
		{
			const string __id = "stopLed.()V";
			try {
				// As in StopBuzzer, no argument array is needed.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
