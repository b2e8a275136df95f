/*
 * Exposes a Java object of the abstract IScanManagerService$Stub type as a managed
 * ScanManagerServiceStub, forwarding every overridden member to the Java method of the same name
 * over JNI. Each call builds a key of the form "name.signature", packs its arguments into a
 * stack-allocated JNI argument array, and dispatches through the shared static _members table.
 * String arguments become Java local references that are released in a finally block once the call
 * returns or throws. Listener arguments pass the wrapped Java object's handle and are kept alive
 * until the call completes. Results are returned unchanged, and the Java string result is
 * converted to a managed string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan
{
	
	/// <summary>
	/// Binds this class to the nested Java type IScanManagerService$Stub; DoNotGenerateAcw means no
	/// Java callable wrapper is produced, so the class only wraps Java instances that already exist
	/// rather than creating new Java objects.
	/// </summary>
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/IScanManagerService$Stub", DoNotGenerateAcw=true)]
	internal class ScanManagerServiceStubInvoker : global::Com.Keyence.Autoid.Sdk.Scan.ScanManagerServiceStub {

		/// <summary>
		/// One table per class, shared by all instances; it resolves and caches the Java class and
		/// its method IDs by the "name.signature" keys used below, so each method is looked up once
		/// and not on every call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/IScanManagerService$Stub", typeof (ScanManagerServiceStubInvoker));

		/// <summary>
		/// Hands the runtime this class's member table so that invocations and type checks resolve
		/// against the Stub Java type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the managed type recorded in _members, so the runtime compares against this
		/// invoker type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base class whether to copy the
		/// handle or take over ownership of it, and nothing else is set up here.
		/// </summary>
		public ScanManagerServiceStubInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override unsafe bool IsReading {
			[global::Android.Runtime.Register ("isReading", "()Z", "GetIsReadingHandler")]
			get {
			    // The key pairs the Java name with its JNI signature: "()Z" means no parameters
			    // and a boolean result, and it must match the Java declaration exactly or the
			    // method lookup fails.
			    const string __id = "isReading.()Z";
		
				// A null argument pointer is passed because the signature has no parameters; the
				// abstract-invoke form dispatches virtually, so the Java subclass's implementation
				// runs.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		[global::Android.Runtime.Register ("addDataListener", "(Lcom/keyence/autoid/sdk/scan/IScanManagerServiceDataListener;)I", "GetAddDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_Handler")]
		public override unsafe int AddDataListener (global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener? p0)
		{
			const string __id = "addDataListener.(Lcom/keyence/autoid/sdk/scan/IScanManagerServiceDataListener;)I";
			// A single slot is enough because the signature declares exactly one parameter.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener becomes IntPtr.Zero, which Java receives as null; otherwise the
			// handle of the wrapped Java object is passed, so p0 must be a Java.Lang.Object or the
			// cast throws.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			// Keeps the managed wrapper reachable until Java has returned, so its handle cannot be
			// collected and invalidated in the middle of the call.
			global::System.GC.KeepAlive (p0);
			return __rm;
		}

		[global::Android.Runtime.Register ("beginEdit", "()Z", "GetBeginEditHandler")]
		public override unsafe bool BeginEdit ()
		{
			const string __id = "beginEdit.()Z";
		
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("cancelRead", "()V", "GetCancelReadHandler")]
		public override unsafe void CancelRead ()
		{
			const string __id = "cancelRead.()V";
		
			// Nothing is returned; any Java exception raised by the call propagates to the caller.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("checkFloatParam", "(Ljava/lang/String;F)Z", "GetCheckFloatParam_Ljava_lang_String_FHandler")]
		public override unsafe bool CheckFloatParam (string? p0, float p1)
		{
			const string __id = "checkFloatParam.(Ljava/lang/String;F)Z";
			// Creates a Java string as a local reference, which must be released explicitly
			// because this code does not return to Java, where local references would otherwise be
			// freed.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The float is passed by value as a JNI jfloat, matching the F in the signature.
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Runs even when the Java call throws, so repeated calls cannot pile up local
				// references until the JNI local reference table overflows.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("checkIntParam", "(Ljava/lang/String;I)Z", "GetCheckIntParam_Ljava_lang_String_IHandler")]
		public override unsafe bool CheckIntParam (string? p0, int p1)
		{
			const string __id = "checkIntParam.(Ljava/lang/String;I)Z";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("checkStringParam", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetCheckStringParam_Ljava_lang_String_Ljava_lang_String_Handler")]
		public override unsafe bool CheckStringParam (string? p0, string? p1)
		{
			const string __id = "checkStringParam.(Ljava/lang/String;Ljava/lang/String;)Z";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			// Both strings are created before the try, and the finally block deletes both of them.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		[global::Android.Runtime.Register ("endEdit", "()Z", "GetEndEditHandler")]
		public override unsafe bool EndEdit ()
		{
			const string __id = "endEdit.()Z";
		
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("executeActionAsync", "(ILjava/lang/String;)V", "GetExecuteActionAsync_ILjava_lang_String_Handler")]
		public override unsafe void ExecuteActionAsync (int p0, string? p1)
		{
			const string __id = "executeActionAsync.(ILjava/lang/String;)V";
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot order follows the signature "(ILjava/lang/String;)V": the int goes first
				// and the string second; swapping them would pass wrong types to Java.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		[global::Android.Runtime.Register ("getBooleanParam", "(Ljava/lang/String;)Z", "GetGetBooleanParam_Ljava_lang_String_Handler")]
		public override unsafe bool GetBooleanParam (string? p0)
		{
			const string __id = "getBooleanParam.(Ljava/lang/String;)Z";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("getFloatParam", "(Ljava/lang/String;)F", "GetGetFloatParam_Ljava_lang_String_Handler")]
		public override unsafe float GetFloatParam (string? p0)
		{
			const string __id = "getFloatParam.(Ljava/lang/String;)F";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The Single variant matches Java's 32-bit float result, the F at the end of the
				// signature.
				var __rm = _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("getIntParam", "(Ljava/lang/String;)I", "GetGetIntParam_Ljava_lang_String_Handler")]
		public override unsafe int GetIntParam (string? p0)
		{
			const string __id = "getIntParam.(Ljava/lang/String;)I";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("getStringParam", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetStringParam_Ljava_lang_String_Handler")]
		public override unsafe string? GetStringParam (string? p0)
		{
			const string __id = "getStringParam.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// TransferLocalRef makes GetString take ownership of the returned local reference
				// and delete it after copying the text; a Java null result becomes a managed null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("lockTrigger", "()I", "GetLockTriggerHandler")]
		public override unsafe int LockTrigger ()
		{
			const string __id = "lockTrigger.()I";
		
			// The int from Java is returned unchanged; its meaning is decided by the Java
			// implementation.
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("read", "()I", "GetReadHandler")]
		public override unsafe int Read ()
		{
			const string __id = "read.()I";
		
			// Takes no arguments and returns Java's int result directly.
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		[global::Android.Runtime.Register ("removeDataListener", "(Lcom/keyence/autoid/sdk/scan/IScanManagerServiceDataListener;)I", "GetRemoveDataListener_Lcom_keyence_autoid_sdk_scan_IScanManagerServiceDataListener_Handler")]
		public override unsafe int RemoveDataListener (global::Com.Keyence.Autoid.Sdk.Scan.IScanManagerServiceDataListener? p0)
		{
			const string __id = "removeDataListener.(Lcom/keyence/autoid/sdk/scan/IScanManagerServiceDataListener;)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Converted the same way as in AddDataListener: null maps to IntPtr.Zero and otherwise
			// the Java handle is passed.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			// As in AddDataListener, the listener wrapper stays alive for the duration of the
			// call.
			global::System.GC.KeepAlive (p0);
			return __rm;
		}

		[global::Android.Runtime.Register ("setBooleanParam", "(Ljava/lang/String;Z)I", "GetSetBooleanParam_Ljava_lang_String_ZHandler")]
		public override unsafe int SetBooleanParam (string? p0, bool p1)
		{
			const string __id = "setBooleanParam.(Ljava/lang/String;Z)I";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The bool is marshaled as a JNI jboolean, matching the Z in
				// "(Ljava/lang/String;Z)I".
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("setFloatParam", "(Ljava/lang/String;F)I", "GetSetFloatParam_Ljava_lang_String_FHandler")]
		public override unsafe int SetFloatParam (string? p0, float p1)
		{
			const string __id = "setFloatParam.(Ljava/lang/String;F)I";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The float value goes in slot 1 after the string key, matching the order in the
				// signature.
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("setIntParam", "(Ljava/lang/String;I)I", "GetSetIntParam_Ljava_lang_String_IHandler")]
		public override unsafe int SetIntParam (string? p0, int p1)
		{
			const string __id = "setIntParam.(Ljava/lang/String;I)I";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The int value goes in slot 1 after the string key, matching the order in the
				// signature.
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("setStringParam", "(Ljava/lang/String;Ljava/lang/String;)I", "GetSetStringParam_Ljava_lang_String_Ljava_lang_String_Handler")]
		public override unsafe int SetStringParam (string? p0, string? p1)
		{
			const string __id = "setStringParam.(Ljava/lang/String;Ljava/lang/String;)I";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Both string local references stay valid until the finally block, so Java reads
				// them during the call.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		[global::Android.Runtime.Register ("unlockTrigger", "()I", "GetUnlockTriggerHandler")]
		public override unsafe int UnlockTrigger ()
		{
			const string __id = "unlockTrigger.()I";
		
			// Like LockTrigger, this takes no arguments and returns Java's int result unchanged.
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

	}
}
