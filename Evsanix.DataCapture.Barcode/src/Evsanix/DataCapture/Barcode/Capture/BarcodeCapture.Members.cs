/*
 * Adds the callable surface of BarcodeCapture: a static factory built from a context and settings,
 * a recommended camera settings getter, the enabled flag, feedback, listener registration and
 * settings application. Each member packs its arguments into a JniArgumentValue array and calls
 * the matching Java method through the class's _members table. Instance calls are nonvirtual,
 * which fits a sealed class. Object arguments are kept alive until Java returns, and object
 * results are wrapped with GetObject, which takes over the returned local reference.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Capture {
	public sealed partial class BarcodeCapture {

		/// <summary>
		/// This is a static call because no instance exists yet. It returns the BarcodeCapture
		/// built by Java, wrapped as a managed peer.
		/// </summary>
		[Register ("forDataCaptureContext", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureSettings;)Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;", "")]
		public static unsafe global::Evsanix.DataCapture.Barcode.Capture.BarcodeCapture Create (global::Evsanix.DataCapture.Core.Capture.DataCaptureContext dataCaptureContext, global::Evsanix.DataCapture.Barcode.Capture.BarcodeCaptureSettings settings)
		{
			const string __id = "forDataCaptureContext.(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureSettings;)Lcom/evsanix/datacapture/barcode/capture/BarcodeCapture;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null arguments are sent as null Java references; this side does not reject them.
				__args [0] = new JniArgumentValue ((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureContext).Handle);
				__args [1] = new JniArgumentValue ((settings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Capture.BarcodeCapture> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (dataCaptureContext);
				global::System.GC.KeepAlive (settings);
			}
		}

		/// <summary>
		/// Each read makes a new static Java call. Nothing is cached on the managed side.
		/// </summary>
		public static unsafe global::Evsanix.DataCapture.Core.Source.CameraSettings RecommendedCameraSettings {
			[Register ("createRecommendedCameraSettings", "()Lcom/evsanix/datacapture/core/source/CameraSettings;", "")]
			get {
				const string __id = "createRecommendedCameraSettings.()Lcom/evsanix/datacapture/core/source/CameraSettings;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.CameraSettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe bool Enabled {
			[Register ("isEnabled", "()Z", "")]
			get {
				const string __id = "isEnabled.()Z";
				// Passes null for the argument pointer because isEnabled takes no arguments.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
			[Register ("setEnabled", "(Z)V", "")]
			set {
				const string __id = "setEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool goes across as a Java boolean.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Read-only here. Each read asks Java for the feedback object and wraps the result.
		/// </summary>
		public unsafe global::Evsanix.DataCapture.Barcode.Capture.BarcodeCaptureFeedback Feedback {
			[Register ("getFeedback", "()Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureFeedback;", "")]
			get {
				const string __id = "getFeedback.()Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureFeedback;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Capture.BarcodeCaptureFeedback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Only forwards the listener's handle. Any bookkeeping of registered listeners stays on
		/// the Java side.
		/// </summary>
		[Register ("addListener", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureListener;)V", "")]
		public unsafe void AddListener (global::Evsanix.DataCapture.Barcode.Capture.IBarcodeCaptureListener listener)
		{
			const string __id = "addListener.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Must be given the same listener object that was passed to AddListener, since only its
		/// handle is forwarded.
		/// </summary>
		[Register ("removeListener", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureListener;)V", "")]
		public unsafe void RemoveListener (global::Evsanix.DataCapture.Barcode.Capture.IBarcodeCaptureListener listener)
		{
			const string __id = "removeListener.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// This method is internal, so callers outside the assembly reach it through
		/// ApplySettingsAsync.
		/// </summary>
		[Register ("applySettings", "(Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureSettings;)V", "")]
		internal unsafe void ApplySettings (global::Evsanix.DataCapture.Barcode.Capture.BarcodeCaptureSettings settings)
		{
			const string __id = "applySettings.(Lcom/evsanix/datacapture/barcode/capture/BarcodeCaptureSettings;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((settings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (settings);
			}
		}

		/// <summary>
		/// The settings are applied by the time applySettings returns.
		/// </summary>
		public Task ApplySettingsAsync (global::Evsanix.DataCapture.Barcode.Capture.BarcodeCaptureSettings settings)
		{
			// Runs synchronously on the calling thread and returns an already completed task.
			// Awaiting it adds no delay, and any exception from ApplySettings is thrown directly
			// instead of being stored in the task.
			ApplySettings (settings);
			return Task.CompletedTask;
		}
	}
}
