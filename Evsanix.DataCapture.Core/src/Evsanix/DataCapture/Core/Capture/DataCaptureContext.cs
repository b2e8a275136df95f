/*
 * Wraps a Java capture context object for managed code. ForLicenseKey creates one through a static
 * Java factory, and SetFrameSource hands it a frame source by JNI handle. Every call resolves its
 * Java method through the shared peer data in _members. SetFrameSourceAsync only wraps the
 * synchronous call, so its task is already complete when it returns.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Capture {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.capture']/class[@name='DataCaptureContext']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/capture/DataCaptureContext", DoNotGenerateAcw=true)]
	public sealed partial class DataCaptureContext : global::Java.Lang.Object {

		/// <summary>
		/// Holds the JNI class and method lookups for this type, keyed by the Java class name. Each
		/// call below finds its method here by the name and signature string in __id.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/capture/DataCaptureContext", typeof (DataCaptureContext));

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
		/// The runtime uses this to wrap an existing Java object; transfer says whether the wrapper
		/// takes over the given reference.
		/// </summary>
		internal DataCaptureContext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("forLicenseKey", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/capture/DataCaptureContext;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.Capture.DataCaptureContext ForLicenseKey (string licenseKey)
		{
			const string __id = "forLicenseKey.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/capture/DataCaptureContext;";
			// The Java string is a local reference owned here. The finally block deletes it even
			// if the call throws, so repeated calls don't fill the local reference table.
			IntPtr native_licenseKey = JNIEnv.NewString (licenseKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_licenseKey);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// With TransferLocalRef, the wrapper takes over the result's local reference; a
				// null result gives null.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Capture.DataCaptureContext> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_licenseKey);
			}
		}

		[Register ("setFrameSource", "(Lcom/evsanix/datacapture/core/source/FrameSource;)V", "")]
		internal unsafe void SetFrameSource (global::Evsanix.DataCapture.Core.Source.IFrameSource frameSource)
		{
			const string __id = "setFrameSource.(Lcom/evsanix/datacapture/core/source/FrameSource;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null frame source is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((frameSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameSource).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed wrapper, and so its handle, alive until the Java call has used
				// it.
				global::System.GC.KeepAlive (frameSource);
			}
		}

		/// <summary>
		/// The frame source is in use by the time setFrameSource returns.
		/// </summary>
		public Task SetFrameSourceAsync (global::Evsanix.DataCapture.Core.Source.IFrameSource frameSource)
		{
			SetFrameSource (frameSource);
			return Task.CompletedTask;
		}
	}
}
