/*
 * Wraps a Java object that exposes a code-type string, a data string and a raw byte array, and
 * that can be written to an Android Parcel. Calls run both ways. Managed reads of CodeType, Data,
 * GetRawData, DescribeContents and WriteToParcel invoke the Java methods through the shared
 * _members table. The static n_ methods, reached through the Get...Handler delegates named in each
 * Register attribute, let Java call back into managed overrides of those same members. Every
 * public constructor uses the same two-step JNI creation.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='DecodeData']"
	[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/DecodeData", DoNotGenerateAcw=true)]
	public class DecodeData : global::Java.Lang.Object, global::Android.OS.IParcelable, global::Java.IO.ISerializable {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='DecodeData']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			// Reads the Java static CREATOR field on every access and wraps it as
			// IParcelableCreator, the object Android uses to rebuild instances from a Parcel.
			get {
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/DecodeData", typeof (DecodeData));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object, so no new Java instance is created.
		/// </summary>
		protected DecodeData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='DecodeData']/constructor[@name='DecodeData' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe DecodeData (global::Android.OS.Parcel p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java instance is already bound to this peer, so nothing
			// more is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Creation happens in two steps. StartCreateInstance allocates a Java object of
				// the class registered for GetType(), so a managed subclass gets its own Java
				// type. SetHandle then binds it to this peer before FinishCreateInstance runs the
				// Java constructor with the same arguments. Because of this order, a Java call
				// back into the object during construction already finds its managed peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
			} finally {
				// Keeps the Parcel wrapper alive until the Java constructor has finished reading
				// through its handle.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='DecodeData']/constructor[@name='DecodeData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DecodeData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Uses the same two-step creation with no arguments, so the finally block has
				// nothing to release.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='DecodeData']/constructor[@name='DecodeData' and count(parameter)=1 and parameter[1][@type='com.keyence.autoid.sdk.scan.DecodeData']]"
		[Register (".ctor", "(Lcom/keyence/autoid/sdk/scan/DecodeData;)V", "")]
		public unsafe DecodeData (global::Com.Keyence.Autoid.Sdk.Scan.DecodeData p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null source is not checked here; it is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/keyence/autoid/sdk/scan/DecodeData;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/keyence/autoid/sdk/scan/DecodeData;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='DecodeData']/constructor[@name='DecodeData' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;[BLjava/lang/String;)V", "")]
		public unsafe DecodeData (string p0, byte[] p1, string p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Each argument becomes a new JNI local reference before the call. The byte array's
			// contents are placed into a fresh Java byte[].
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;[BLjava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;[BLjava/lang/String;)V", this, __args);
			} finally {
				// This cleanup runs even if creation throws. Both string references are deleted.
				// For a non-null p1, the Java array's contents are copied back into p1 before its
				// reference is deleted, so byte changes made on the Java side show up in the
				// caller's array. A null p1 has no Java array to copy or free.
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p1);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// These fields hold lazily created callback delegates, one per overridable Java method,
		/// and keep each delegate after its first creation.
		/// </summary>
		static Delegate cb_getCodeType;
		static Delegate cb_getData;
		static Delegate cb_describeContents;
		static Delegate cb_getRawData;
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning restore 0169

		/// <summary>
		/// Returns the delegate the runtime registers as the native implementation of Java
		/// getCodeType when a managed subclass overrides CodeType. The delegate wraps
		/// n_GetCodeType.
		/// </summary>
		static Delegate GetGetCodeTypeHandler ()
		{
			if (cb_getCodeType == null)
				cb_getCodeType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodeType);
			return cb_getCodeType;
		}

		static IntPtr n_GetCodeType (IntPtr jnienv, IntPtr native__this)
		{
			// This is the Java-to-managed entry point. It finds the managed peer for the Java this
			// reference without taking ownership, calls the virtual CodeType, and returns the
			// string as a new Java local reference.
			global::Com.Keyence.Autoid.Sdk.Scan.DecodeData __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.DecodeData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CodeType);
		}

		public virtual unsafe string CodeType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='DecodeData']/method[@name='getCodeType' and count(parameter)=0]"
			[Register ("getCodeType", "()Ljava/lang/String;", "GetGetCodeTypeHandler")]
			get {
				// Calls Java getCodeType virtually on this object's handle. GetString converts the
				// returned Java string and, through TransferLocalRef, frees its local reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCodeType.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetData);
			return cb_getData;
		}

		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.DecodeData __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.DecodeData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Data);
		}

		public virtual unsafe string Data {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='DecodeData']/method[@name='getData' and count(parameter)=0]"
			[Register ("getData", "()Ljava/lang/String;", "GetGetDataHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getData.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.DecodeData __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.DecodeData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only an int crosses back to Java, so the result needs no marshaling.
			return __this.DescribeContents ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='DecodeData']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			// Returns whatever Java describeContents reports, which for a Parcelable is a bit mask
			// of special contents such as file descriptors.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);
			return __rm;
		}

		static Delegate GetGetRawDataHandler ()
		{
			if (cb_getRawData == null)
				cb_getRawData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRawData);
			return cb_getRawData;
		}

		static IntPtr n_GetRawData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.DecodeData __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.DecodeData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed byte[] from GetRawData is placed into a new Java byte array, which is
			// handed back to Java as the method result.
			return JNIEnv.NewArray (__this.GetRawData ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='DecodeData']/method[@name='getRawData' and count(parameter)=0]"
		[Register ("getRawData", "()[B", "GetGetRawDataHandler")]
		public virtual unsafe byte[] GetRawData ()
		{
			// GetArray builds a managed byte[] from the returned Java array, with byte given as
			// the element type.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRawData.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// The this reference and the Parcel are both borrowed with DoNotTransfer, because Java
		/// keeps ownership of them for the call. The int flags are cast straight to
		/// ParcelableWriteFlags.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
		{
			global::Com.Keyence.Autoid.Sdk.Scan.DecodeData __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.DecodeData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.ParcelableWriteFlags p1 = (global::Android.OS.ParcelableWriteFlags) native_p1;
			__this.WriteToParcel (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.keyence.autoid.sdk.scan']/class[@name='DecodeData']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The flags are passed to Java as their underlying int value.
				__args [1] = new JniArgumentValue ((int) p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Parcel wrapper reachable until writeToParcel returns, so its handle
				// stays valid during the call.
				GC.KeepAlive (p0);
			}
		}

	}
}
