/*
 * Adds members to DataCaptureView that call into its Java view. Create builds a view for an
 * Android Context and a DataCaptureContext through a static Java factory. The properties and
 * AddControl read or change the view through non-virtual JNI calls. The linked capture context can
 * be read back or replaced through DataCaptureContext, and each get returns a wrapper for whatever
 * object Java holds at that moment. Every object argument is passed by handle, and null is sent as
 * a null reference.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI {
	public sealed partial class DataCaptureView {

		/// <summary>
		/// Maps to the Java static newInstance rather than a constructor, so the view comes from
		/// the factory; a null result from Java gives null.
		/// </summary>
		[Register ("newInstance", "(Landroid/content/Context;Lcom/evsanix/datacapture/core/capture/DataCaptureContext;)Lcom/evsanix/datacapture/core/ui/DataCaptureView;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.UI.DataCaptureView Create (global::Android.Content.Context context, global::Evsanix.DataCapture.Core.Capture.DataCaptureContext dataCaptureContext)
		{
			const string __id = "newInstance.(Landroid/content/Context;Lcom/evsanix/datacapture/core/capture/DataCaptureContext;)Lcom/evsanix/datacapture/core/ui/DataCaptureView;";
			try {
				// Two slots are filled in signature order: the Android context first, then the
				// capture context.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureContext).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.DataCaptureView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
				// Both wrappers stay alive until the factory has used their handles.
				global::System.GC.KeepAlive (dataCaptureContext);
			}
		}

		public unsafe global::Evsanix.DataCapture.Core.Capture.DataCaptureContext DataCaptureContext {
			[Register ("getDataCaptureContext", "()Lcom/evsanix/datacapture/core/capture/DataCaptureContext;", "")]
			get {
				const string __id = "getDataCaptureContext.()Lcom/evsanix/datacapture/core/capture/DataCaptureContext;";
				// Each read is a new Java call, and the result is wrapped with ownership of the
				// returned reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Capture.DataCaptureContext> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDataCaptureContext", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;)V", "")]
			set {
				const string __id = "setDataCaptureContext.(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null context is sent as a null Java reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.MarginsWithUnit ScanAreaMargins {
			[Register ("getScanAreaMargins", "()Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnit;", "")]
			get {
				const string __id = "getScanAreaMargins.()Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnit;";
				// The margins come straight from Java on each read, wrapped the same way as
				// DataCaptureContext.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.MarginsWithUnit> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setScanAreaMargins", "(Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnit;)V", "")]
			set {
				const string __id = "setScanAreaMargins.(Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnit;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the margins object by handle, or a null reference for null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		[Register ("addControl", "(Lcom/evsanix/datacapture/core/ui/control/Control;)V", "")]
		public unsafe void AddControl (global::Evsanix.DataCapture.Core.UI.Control.IControl control)
		{
			const string __id = "addControl.(Lcom/evsanix/datacapture/core/ui/control/Control;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null control is sent as a null reference; the Java view decides how to handle
				// it.
				__args [0] = new JniArgumentValue ((control == null) ? IntPtr.Zero : ((global::Java.Lang.Object) control).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the control wrapper alive until the call has used its handle.
				global::System.GC.KeepAlive (control);
			}
		}
	}
}
