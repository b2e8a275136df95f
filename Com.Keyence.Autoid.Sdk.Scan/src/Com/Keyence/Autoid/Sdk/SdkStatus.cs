/*
 * Exposes a Java enum of SDK result codes to managed code as a sealed wrapper over live Java
 * objects. Every constant property and static method goes through the shared _members table, which
 * resolves Java fields and methods by name plus JNI type descriptor. Object results come back as
 * JNI local references, and Java.Lang.Object.GetObject wraps them and takes ownership through
 * TransferLocalRef. Conversions run both ways: FromInt and ValueOf turn an int or a constant name
 * into a wrapper, the ToInt overloads turn a wrapper back into its int, and Values returns the
 * enum's constants.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk']/class[@name='SdkStatus']"
	[Register ("com/keyence/autoid/sdk/SdkStatus", DoNotGenerateAcw=true)]
	public sealed class SdkStatus : Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk']/class[@name='SdkStatus']/field[@name='ALREADY_EXIST']"
		[Register ("ALREADY_EXIST")]
		public static SdkStatus AlreadyExist {
			// Each read looks up the static Java field by the key "name.descriptor", where the
			// text after the dot is the field's JNI type signature. Nothing is cached here, so
			// every access crosses into Java. GetObject adopts the returned local reference, so no
			// DeleteLocalRef is needed.
			get {
				return Java.Lang.Object.GetObject<SdkStatus>(_members.StaticFields.GetObjectValue ("ALREADY_EXIST.Lcom/keyence/autoid/sdk/SdkStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk']/class[@name='SdkStatus']/field[@name='FAIL']"
		[Register ("FAIL")]
		public static SdkStatus Fail {
			get {
				return Java.Lang.Object.GetObject<SdkStatus>(_members.StaticFields.GetObjectValue ("FAIL.Lcom/keyence/autoid/sdk/SdkStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk']/class[@name='SdkStatus']/field[@name='INVALID_PARAM']"
		[Register ("INVALID_PARAM")]
		public static SdkStatus InvalidParam {
			get {
				return Java.Lang.Object.GetObject<SdkStatus>(_members.StaticFields.GetObjectValue ("INVALID_PARAM.Lcom/keyence/autoid/sdk/SdkStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk']/class[@name='SdkStatus']/field[@name='NOT_PERMIT']"
		[Register ("NOT_PERMIT")]
		public static SdkStatus NotPermit {
			get {
				return Java.Lang.Object.GetObject<SdkStatus>(_members.StaticFields.GetObjectValue ("NOT_PERMIT.Lcom/keyence/autoid/sdk/SdkStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk']/class[@name='SdkStatus']/field[@name='NOT_SUPPORT']"
		[Register ("NOT_SUPPORT")]
		public static SdkStatus NotSupport {
			get {
				return Java.Lang.Object.GetObject<SdkStatus>(_members.StaticFields.GetObjectValue ("NOT_SUPPORT.Lcom/keyence/autoid/sdk/SdkStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk']/class[@name='SdkStatus']/field[@name='SUCCESS']"
		[Register ("SUCCESS")]
		public static SdkStatus Success {
			get {
				return Java.Lang.Object.GetObject<SdkStatus>(_members.StaticFields.GetObjectValue ("SUCCESS.Lcom/keyence/autoid/sdk/SdkStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This is the per-class table of the Java class reference and the resolved field and
		/// method IDs. It is keyed by the slash-separated JNI class name, and every member of this
		/// class resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/SdkStatus", typeof (SdkStatus));

		/// <summary>
		/// This is the raw JNI class handle taken from _members. The "new" modifier hides the base
		/// member of the same name so that this class reports its own Java class.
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
		/// ThresholdClass and ThresholdType report this class's Java class and managed type to the
		/// Java.Lang.Object base, which consults them when deciding how to dispatch calls on this
		/// peer.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference rather than creating one. The transfer argument says
		/// whether the wrapper takes over that reference.
		/// </summary>
		internal SdkStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk']/class[@name='SdkStatus']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("fromInt", "(I)Lcom/keyence/autoid/sdk/SdkStatus;", "")]
		public static unsafe SdkStatus FromInt (int p0)
		{
			// Packs the int into a one-slot JNI argument buffer on the stack and calls the static
			// Java fromInt. The Java side decides which constant an int maps to and how an unknown
			// int is handled.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return Java.Lang.Object.GetObject<SdkStatus>(_members.StaticMethods.InvokeObjectMethod ("fromInt.(I)Lcom/keyence/autoid/sdk/SdkStatus;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk']/class[@name='SdkStatus']/method[@name='toInt' and count(parameter)=0]"
		[Register ("toInt", "()I", "")]
		public unsafe int ToInt ()
		{
			const string __id = "toInt.()I";
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk']/class[@name='SdkStatus']/method[@name='toInt' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.SdkStatus']]"
		[Register ("toInt", "(Lcom/keyence/autoid/sdk/SdkStatus;)I", "")]
		public static unsafe int ToInt (SdkStatus p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null status is not rejected here; it is passed to the static Java toInt as a null
			// reference (IntPtr.Zero).
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.StaticMethods.InvokeInt32Method ("toInt.(Lcom/keyence/autoid/sdk/SdkStatus;)I", __args);
			// Keeps p0 reachable until the Java call returns, so its wrapper cannot be collected
			// and its handle released mid-call.
			GC.KeepAlive (p0);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk']/class[@name='SdkStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/keyence/autoid/sdk/SdkStatus;", "")]
		public static unsafe SdkStatus ValueOf (string p0)
		{
			// Creates a Java string local reference from the name. The finally block deletes that
			// reference whether valueOf returns or throws, so repeated calls do not pile up local
			// references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/keyence/autoid/sdk/SdkStatus;", __args);
				return Java.Lang.Object.GetObject<SdkStatus>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk']/class[@name='SdkStatus']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/keyence/autoid/sdk/SdkStatus;", "")]
		public static unsafe SdkStatus[] Values ()
		{
			// Calls Java values() and converts the returned Java array into a managed SdkStatus[].
			// TransferLocalRef hands the array's local reference to GetArray.
			return (SdkStatus[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/keyence/autoid/sdk/SdkStatus;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (SdkStatus));
		}

	}
}
