/*
 * Connects the Java scan-result listener interface to .NET in both directions.
 * IDataListenerInvoker wraps a listener object that lives in Java and forwards OnDataReceived to
 * it with CallVoidMethod, using a method ID looked up on that object's own class.
 * IDataListenerImplementor works the other way. It creates a Java peer whose onDataReceived calls
 * raise its Handler event with a DataEventArgs holding the DecodeResult. The IDataListener
 * Register attributes name the invoker and its connector, and that is how Java calls reach a
 * managed implementation through n_OnDataReceived.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Keyence.Autoid.Sdk.Scan {
	public partial class ScanManager {
		[global::Android.Runtime.Register ("com/keyence/autoid/sdk/scan/ScanManager$DataListener", DoNotGenerateAcw=true)]
	internal partial class IDataListenerInvoker : global::Java.Lang.Object, global::Com.Keyence.Autoid.Sdk.Scan.ScanManager.IDataListener {
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static  global::Com.Keyence.Autoid.Sdk.Scan.ScanManager.IDataListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager.IDataListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// This check runs before the base constructor takes the handle. An object that does
			// not implement the Java listener interface therefore fails with InvalidCastException
			// instead of being wrapped.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.keyence.autoid.sdk.scan.ScanManager.DataListener"));
			return handle;
		}
		/// <summary>
		/// Frees the global class reference made in the constructor. Zeroing the field afterwards
		/// makes a repeated Dispose skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDataListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// class_ref is the object's concrete runtime class, not the interface class. It is
			// kept as a global reference so it stays valid after this JNI frame ends, and the
			// local reference is freed straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onDataReceived_Lcom_keyence_autoid_sdk_scan_DecodeResult_;
#pragma warning disable 0169
		static Delegate GetOnDataReceived_Lcom_keyence_autoid_sdk_scan_DecodeResult_Handler ()
		{
			if (cb_onDataReceived_Lcom_keyence_autoid_sdk_scan_DecodeResult_ == null)
				cb_onDataReceived_Lcom_keyence_autoid_sdk_scan_DecodeResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDataReceived_Lcom_keyence_autoid_sdk_scan_DecodeResult_);
			return cb_onDataReceived_Lcom_keyence_autoid_sdk_scan_DecodeResult_;
		}

		static void n_OnDataReceived_Lcom_keyence_autoid_sdk_scan_DecodeResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both references are borrowed from the Java call (DoNotTransfer). The ! adds no
			// runtime check, so a null DecodeResult from Java reaches OnDataReceived as null.
			global::Com.Keyence.Autoid.Sdk.Scan.ScanManager.IDataListener __this = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager.IDataListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Keyence.Autoid.Sdk.Scan.DecodeResult? p0 = global::Java.Lang.Object.GetObject<global::Com.Keyence.Autoid.Sdk.Scan.DecodeResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDataReceived (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance because it is resolved against this instance's class_ref. It is zero
		/// until the first call.
		/// </summary>
		IntPtr id_onDataReceived_Lcom_keyence_autoid_sdk_scan_DecodeResult_;
		public unsafe void OnDataReceived (global::Com.Keyence.Autoid.Sdk.Scan.DecodeResult p0)
		{
			if (id_onDataReceived_Lcom_keyence_autoid_sdk_scan_DecodeResult_ == IntPtr.Zero)
				id_onDataReceived_Lcom_keyence_autoid_sdk_scan_DecodeResult_ = JNIEnv.GetMethodID (class_ref, "onDataReceived", "(Lcom/keyence/autoid/sdk/scan/DecodeResult;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onDataReceived_Lcom_keyence_autoid_sdk_scan_DecodeResult_, __args);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/keyence/autoid/sdk/scan/ScanManager$DataListener", typeof (IDataListenerInvoker));
	}

		public class DataEventArgs : global::System.EventArgs {
			public DataEventArgs (global::Com.Keyence.Autoid.Sdk.Scan.DecodeResult? p0) : base ()
			{
				this.p0 = p0;
			}

			global::Com.Keyence.Autoid.Sdk.Scan.DecodeResult? p0;
			public global::Com.Keyence.Autoid.Sdk.Scan.DecodeResult? P0 {
				get { return p0; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/keyence/autoid/sdk/scan/ScanManager_DataListenerImplementor")]
		internal sealed partial class IDataListenerImplementor : global::Java.Lang.Object, global::Com.Keyence.Autoid.Sdk.Scan.ScanManager.IDataListener {
			object sender;

			/// <summary>
			/// Builds the Java peer through its no-argument constructor in two steps, with the base
			/// taking the new local reference. Only then does it record sender for every event
			/// raised later.
			/// </summary>
			public IDataListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/keyence/autoid/sdk/scan/ScanManager_DataListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0649
			public global::System.EventHandler<global::Com.Keyence.Autoid.Sdk.Scan.ScanManager.DataEventArgs>? Handler;
#pragma warning restore 0649

			public void OnDataReceived (global::Com.Keyence.Autoid.Sdk.Scan.DecodeResult? p0)
			{
				// Copies Handler to a local so the delegate checked for null is the one invoked.
				// With no handler attached, the callback is dropped.
				var __h = Handler;
				if (__h != null)
					__h (sender, new DataEventArgs (p0));
			}

			internal static bool __IsEmpty (IDataListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		[Register ("com/keyence/autoid/sdk/scan/ScanManager$DataListener", "", "Com.Keyence.Autoid.Sdk.Scan.ScanManager/IDataListenerInvoker")]
		public partial interface IDataListener : IJavaObject, IDisposable, IJavaPeerable {

			/// <summary>
			/// The connector names the static handler method and the assembly-qualified invoker
			/// type that holds it. This lets the runtime bind Java's onDataReceived to a managed
			/// implementation.
			/// </summary>
			[Register ("onDataReceived", "(Lcom/keyence/autoid/sdk/scan/DecodeResult;)V", "GetOnDataReceived_Lcom_keyence_autoid_sdk_scan_DecodeResult_Handler:Com.Keyence.Autoid.Sdk.Scan.ScanManager/IDataListenerInvoker, Keyence.BarcodeScannerBinding")]
			void OnDataReceived (global::Com.Keyence.Autoid.Sdk.Scan.DecodeResult? p0);

		}
	}
}
