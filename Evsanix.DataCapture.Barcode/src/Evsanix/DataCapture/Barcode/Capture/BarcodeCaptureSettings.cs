/*
 * Binds the Java BarcodeCaptureSettings class as a sealed managed peer that can be created from
 * managed code. The constructor makes the Java object in two phases, and Create is a shorthand for
 * it. The duplicate filter is exposed as a TimeSpan over a raw millisecond property that calls the
 * Java getter and setter. The other members enable symbologies, fetch per-symbology settings and
 * set named properties, each forwarding handles over JNI and keeping object arguments alive until
 * the call returns.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Capture {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.capture']/class[@name='BarcodeCaptureSettings']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/capture/BarcodeCaptureSettings", DoNotGenerateAcw=true)]
	public sealed partial class BarcodeCaptureSettings : global::Java.Lang.Object {

		/// <summary>
		/// Every call in this class goes through this member table. It is looked up by the Java
		/// class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/capture/BarcodeCaptureSettings", typeof (BarcodeCaptureSettings));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Used by the runtime to wrap an existing Java settings object; it does not create a new
		/// one.
		/// </summary>
		internal BarcodeCaptureSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Starts with no handle so that the Java object can be created below and attached.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe BarcodeCaptureSettings () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A nonzero handle means a Java object is already attached to this peer, so the
			// constructor must not create a second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// StartCreateInstance produces the Java object, SetHandle binds it to this peer and
			// takes over the local reference, and FinishCreateInstance completes construction. The
			// order matters because the finish step works on this peer's handle.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Same as new BarcodeCaptureSettings(). Each call makes a new Java settings object.
		/// </summary>
		public static BarcodeCaptureSettings Create () => new BarcodeCaptureSettings ();

		/// <summary>
		/// The Java side counts the filter in milliseconds.
		/// </summary>
		public TimeSpan CodeDuplicateFilter {
			// A Java value of 500 reads back as a TimeSpan of 0.5 seconds.
			get { return TimeSpan.FromMilliseconds (CodeDuplicateFilterMilliseconds); }
			// Casting to long drops any fraction toward zero, so 1.9 ms is stored as 1. A negative
			// TimeSpan becomes a negative count, with no check here.
			set { CodeDuplicateFilterMilliseconds = (long) value.TotalMilliseconds; }
		}

		/// <summary>
		/// The raw millisecond value behind CodeDuplicateFilter. J in the signatures is a Java
		/// long.
		/// </summary>
		internal unsafe long CodeDuplicateFilterMilliseconds {
			[Register ("getCodeDuplicateFilter", "()J", "")]
			get {
				const string __id = "getCodeDuplicateFilter.()J";
				return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
			}
			[Register ("setCodeDuplicateFilter", "(J)V", "")]
			set {
				const string __id = "setCodeDuplicateFilter.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// The symbology is sent as its Java object handle and the flag as a Java boolean. A null
		/// symbology becomes a null reference.
		/// </summary>
		[Register ("enableSymbology", "(Lcom/evsanix/datacapture/barcode/data/Symbology;Z)V", "")]
		public unsafe void EnableSymbology (global::Evsanix.DataCapture.Barcode.Data.Symbology symbology, bool enabled)
		{
			const string __id = "enableSymbology.(Lcom/evsanix/datacapture/barcode/data/Symbology;Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((symbology == null) ? IntPtr.Zero : ((global::Java.Lang.Object) symbology).Handle);
				__args [1] = new JniArgumentValue (enabled);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (symbology);
			}
		}

		/// <summary>
		/// Returns the Java settings object for one symbology, wrapped as a managed peer. Each call
		/// asks Java again.
		/// </summary>
		[Register ("getSymbologySettings", "(Lcom/evsanix/datacapture/barcode/data/Symbology;)Lcom/evsanix/datacapture/barcode/capture/SymbologySettings;", "")]
		public unsafe global::Evsanix.DataCapture.Barcode.Capture.SymbologySettings GetSymbologySettings (global::Evsanix.DataCapture.Barcode.Data.Symbology symbology)
		{
			const string __id = "getSymbologySettings.(Lcom/evsanix/datacapture/barcode/data/Symbology;)Lcom/evsanix/datacapture/barcode/capture/SymbologySettings;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((symbology == null) ? IntPtr.Zero : ((global::Java.Lang.Object) symbology).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Capture.SymbologySettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (symbology);
			}
		}

		/// <summary>
		/// The name is sent as a new Java string and the value as its object handle.
		/// </summary>
		[Register ("setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V", "")]
		public unsafe void SetProperty (string name, global::Java.Lang.Object value)
		{
			const string __id = "setProperty.(Ljava/lang/String;Ljava/lang/Object;)V";
			// This local reference is created before the try, so the finally block can always
			// delete it.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the temporary Java string and keeps the value's peer alive until the
				// call has ended.
				JNIEnv.DeleteLocalRef (native_name);
				global::System.GC.KeepAlive (value);
			}
		}
	}
}
