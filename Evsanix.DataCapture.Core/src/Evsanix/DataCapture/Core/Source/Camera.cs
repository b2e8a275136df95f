/*
 * Represents a camera frame source backed by a Java Camera object, with task-based and listener
 * helpers layered over direct JNI calls. The static factories (GetDefaultCamera, GetCamera,
 * FromJson) call static Java methods on the Camera class and wrap the returned reference. The
 * instance members call Java methods on this object's peer. ApplySettingsAsync and
 * SwitchToDesiredStateAsync turn Java completion callbacks into awaitable tasks by completing a
 * TaskCompletionSource from inside the callback. The Add and Remove listener methods are thin
 * aliases for the internal register and unregister calls.
 */
using System;
using System.Threading.Tasks;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Common.Async;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Core.Source {
	[Register ("com/evsanix/datacapture/core/source/Camera", DoNotGenerateAcw=true)]
	public sealed partial class Camera : global::Java.Lang.Object, global::Evsanix.DataCapture.Core.Source.IFrameSource {

		/// <summary>
		/// Shared by all Camera instances; both the instance and the static method lookups below go
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/source/Camera", typeof (Camera));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base Java.Lang.Object resolve methods against this class's table rather than a
		/// base class's.
		/// </summary>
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
		/// Used when Java hands back a Camera reference; the wrapper adopts that handle according
		/// to transfer.
		/// </summary>
		internal Camera (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Reads the static getDefaultCamera with no settings and returns whatever camera the Java
		/// side gives for that call.
		/// </summary>
		public static Camera GetDefaultCamera () {
			return (Camera)DefaultCameraInternal;
		}

		/// <summary>
		/// Queried from Java through isTorchAvailable on every read; the value is not cached.
		/// </summary>
		public bool TorchAvailable {
			get {
				return IsTorchAvailableInternal;
			}
		}
		/// <summary>
		/// Finishes only after Java runs the whenDone runnable, because the runnable's lambda is
		/// the only code that completes tcs; if Java never runs it, the returned task never
		/// completes.
		/// </summary>
		public async Task ApplySettingsAsync(CameraSettings settings) {
			var tcs = new TaskCompletionSource<bool>();
			ApplySettingsInternal(settings, new Runnable(() => tcs.SetResult(true)));
			// tcs is created without RunContinuationsAsynchronously, so when no synchronization
			// context was captured, code after this await can run inline on the thread that
			// invokes the runnable.
			await tcs.Task;
		}

		/// <summary>
		/// Bridges switchToDesiredState's callback to a Task&lt;bool&gt;: the lambda passes the
		/// bool it receives straight to tcs, so the returned value is exactly what Java reports.
		/// </summary>
		public async Task<bool> SwitchToDesiredStateAsync(FrameSourceState state) {
			var tcs = new TaskCompletionSource<bool>();
			// Calls the public two-argument overload, not SwitchToDesiredStateInternal, because
			// only that overload takes a callback.
			SwitchToDesiredState(state, new BoolCallback(obj_ => tcs.SetResult(obj_)));
			return await tcs.Task;
		}

		/// <summary>
		/// AddListener and RemoveListener forward to the Java addListener and removeListener calls
		/// and keep no managed bookkeeping of their own.
		/// </summary>
		public void AddListener(IFrameSourceListener listener) { RegisterFrameSourceListener(listener); }

		public void RemoveListener(IFrameSourceListener listener) { UnregisterFrameSourceListener(listener); }

		/// <summary>
		/// Torch listeners use the separate Java addTorchListener and removeTorchListener calls
		/// rather than the frame source listener ones.
		/// </summary>
		public void AddTorchListener(ITorchListener listener) { RegisterTorchStateChangedListener(listener); }

		public void RemoveTorchListener(ITorchListener listener) { UnregisterTorchStateChangedListener(listener); }

		/// <summary>
		/// Adds nothing to the base disposal; releasing the Java peer is left to Java.Lang.Object.
		/// </summary>
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each read makes a fresh Java call and wraps the returned state object; nothing is cached
		/// on the managed side.
		/// </summary>
		public unsafe global::Evsanix.DataCapture.Core.Source.FrameSourceState CurrentState {
			[Register ("getCurrentState", "()Lcom/evsanix/datacapture/core/source/FrameSourceState;", "")]
			get {
				const string __id = "getCurrentState.()Lcom/evsanix/datacapture/core/source/FrameSourceState;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FrameSourceState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static, unlike the companion's DefaultCamera: it calls getDefaultCamera on the Camera
		/// class itself and passes no arguments.
		/// </summary>
		internal static unsafe global::Evsanix.DataCapture.Core.Source.Camera DefaultCameraInternal {
			[Register ("getDefaultCamera", "()Lcom/evsanix/datacapture/core/source/Camera;", "")]
			get {
				const string __id = "getDefaultCamera.()Lcom/evsanix/datacapture/core/source/Camera;";
				// Passes a null argument array because this overload of getDefaultCamera takes no
				// parameters.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Camera> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Evsanix.DataCapture.Core.Source.FrameSourceState DesiredState {
			[Register ("getDesiredState", "()Lcom/evsanix/datacapture/core/source/FrameSourceState;", "")]
			get {
				const string __id = "getDesiredState.()Lcom/evsanix/datacapture/core/source/FrameSourceState;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.FrameSourceState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The getter and the setter each cross into Java; the setter passes a null value as a zero
		/// handle and keeps value alive until the call returns.
		/// </summary>
		public unsafe global::Evsanix.DataCapture.Core.Source.TorchState DesiredTorchState {
			[Register ("getDesiredTorchState", "()Lcom/evsanix/datacapture/core/source/TorchState;", "")]
			get {
				const string __id = "getDesiredTorchState.()Lcom/evsanix/datacapture/core/source/TorchState;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.TorchState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDesiredTorchState", "(Lcom/evsanix/datacapture/core/source/TorchState;)V", "")]
			set {
				const string __id = "setDesiredTorchState.(Lcom/evsanix/datacapture/core/source/TorchState;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Internal source of TorchAvailable; the boolean comes straight back from JNI, so no
		/// wrapper or reference cleanup is needed.
		/// </summary>
		internal unsafe bool IsTorchAvailableInternal {
			[Register ("isTorchAvailable", "()Z", "")]
			get {
				const string __id = "isTorchAvailable.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Fetched from Java on each access, with the same nonvirtual call pattern as CurrentState.
		/// </summary>
		public unsafe global::Evsanix.DataCapture.Core.Source.CameraPosition Position {
			[Register ("getPosition", "()Lcom/evsanix/datacapture/core/source/CameraPosition;", "")]
			get {
				const string __id = "getPosition.()Lcom/evsanix/datacapture/core/source/CameraPosition;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.CameraPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Passes the listener's Java handle, so the listener must be a Java.Lang.Object; for any
		/// other implementation the cast throws InvalidCastException.
		/// </summary>
		[Register ("addListener", "(Lcom/evsanix/datacapture/core/source/FrameSourceListener;)V", "")]
		internal unsafe void RegisterFrameSourceListener (global::Evsanix.DataCapture.Core.Source.IFrameSourceListener listener)
		{
			const string __id = "addListener.(Lcom/evsanix/datacapture/core/source/FrameSourceListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		[Register ("addTorchListener", "(Lcom/evsanix/datacapture/core/source/TorchListener;)V", "")]
		internal unsafe void RegisterTorchStateChangedListener (global::Evsanix.DataCapture.Core.Source.ITorchListener listener)
		{
			const string __id = "addTorchListener.(Lcom/evsanix/datacapture/core/source/TorchListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Applies settings with no completion notification; ApplySettingsAsync uses the
		/// two-argument overload instead so it can await the whenDone runnable.
		/// </summary>
		[Register ("applySettings", "(Lcom/evsanix/datacapture/core/source/CameraSettings;)V", "")]
		internal unsafe void ApplySettingsInternal (global::Evsanix.DataCapture.Core.Source.CameraSettings settings)
		{
			const string __id = "applySettings.(Lcom/evsanix/datacapture/core/source/CameraSettings;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (settings == null ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (settings);
			}
		}

		/// <summary>
		/// Both handles are passed in signature order, and both managed objects are kept alive
		/// until the call returns, so the Java side sees valid references throughout it.
		/// </summary>
		[Register ("applySettings", "(Lcom/evsanix/datacapture/core/source/CameraSettings;Ljava/lang/Runnable;)V", "")]
		internal unsafe void ApplySettingsInternal (global::Evsanix.DataCapture.Core.Source.CameraSettings settings, global::Java.Lang.IRunnable whenDone)
		{
			const string __id = "applySettings.(Lcom/evsanix/datacapture/core/source/CameraSettings;Ljava/lang/Runnable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (settings == null ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
				__args [1] = new JniArgumentValue (whenDone == null ? IntPtr.Zero : ((global::Java.Lang.Object) whenDone).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (settings);
				global::System.GC.KeepAlive (whenDone);
			}
		}

		/// <summary>
		/// Static counterpart of the companion's FromJson; the temporary Java string is deleted in
		/// finally, after the returned Camera has already been wrapped.
		/// </summary>
		[Register ("fromJson", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/source/Camera;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.Source.Camera FromJson (string jsonData)
		{
			const string __id = "fromJson.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/source/Camera;";
			// jsonData is copied into a new Java string before the call because JNI cannot pass a
			// managed string directly.
			IntPtr native_jsonData = JNIEnv.NewString (jsonData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonData);
				// StaticMethods needs no instance, unlike the instance calls, which pass this.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Camera> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonData);
			}
		}

		/// <summary>
		/// This form passes only a position; the two-argument overload below also forwards
		/// settings.
		/// </summary>
		[Register ("getCamera", "(Lcom/evsanix/datacapture/core/source/CameraPosition;)Lcom/evsanix/datacapture/core/source/Camera;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.Source.Camera GetCamera (global::Evsanix.DataCapture.Core.Source.CameraPosition position)
		{
			const string __id = "getCamera.(Lcom/evsanix/datacapture/core/source/CameraPosition;)Lcom/evsanix/datacapture/core/source/Camera;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (position == null ? IntPtr.Zero : ((global::Java.Lang.Object) position).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Camera> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (position);
			}
		}

		/// <summary>
		/// position and settings are converted separately, so either one may be null on its own.
		/// </summary>
		[Register ("getCamera", "(Lcom/evsanix/datacapture/core/source/CameraPosition;Lcom/evsanix/datacapture/core/source/CameraSettings;)Lcom/evsanix/datacapture/core/source/Camera;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.Source.Camera GetCamera (global::Evsanix.DataCapture.Core.Source.CameraPosition position, global::Evsanix.DataCapture.Core.Source.CameraSettings settings)
		{
			const string __id = "getCamera.(Lcom/evsanix/datacapture/core/source/CameraPosition;Lcom/evsanix/datacapture/core/source/CameraSettings;)Lcom/evsanix/datacapture/core/source/Camera;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (position == null ? IntPtr.Zero : ((global::Java.Lang.Object) position).Handle);
				__args [1] = new JniArgumentValue (settings == null ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Camera> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (position);
				global::System.GC.KeepAlive (settings);
			}
		}

		/// <summary>
		/// Like GetDefaultCamera() but forwards a settings object; null settings reach Java as
		/// null.
		/// </summary>
		[Register ("getDefaultCamera", "(Lcom/evsanix/datacapture/core/source/CameraSettings;)Lcom/evsanix/datacapture/core/source/Camera;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.Source.Camera GetDefaultCamera (global::Evsanix.DataCapture.Core.Source.CameraSettings settings)
		{
			const string __id = "getDefaultCamera.(Lcom/evsanix/datacapture/core/source/CameraSettings;)Lcom/evsanix/datacapture/core/source/Camera;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (settings == null ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Camera> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (settings);
			}
		}

		/// <summary>
		/// Mirrors RegisterFrameSourceListener using removeListener; the same null-to-zero
		/// conversion and keep-alive apply.
		/// </summary>
		[Register ("removeListener", "(Lcom/evsanix/datacapture/core/source/FrameSourceListener;)V", "")]
		internal unsafe void UnregisterFrameSourceListener (global::Evsanix.DataCapture.Core.Source.IFrameSourceListener listener)
		{
			const string __id = "removeListener.(Lcom/evsanix/datacapture/core/source/FrameSourceListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		[Register ("removeTorchListener", "(Lcom/evsanix/datacapture/core/source/TorchListener;)V", "")]
		internal unsafe void UnregisterTorchStateChangedListener (global::Evsanix.DataCapture.Core.Source.ITorchListener listener)
		{
			// Torch listener removal, the counterpart of RegisterTorchStateChangedListener.
			const string __id = "removeTorchListener.(Lcom/evsanix/datacapture/core/source/TorchListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Fire-and-forget form without a callback; the public async method uses the overload below
		/// instead.
		/// </summary>
		[Register ("switchToDesiredState", "(Lcom/evsanix/datacapture/core/source/FrameSourceState;)V", "")]
		internal unsafe void SwitchToDesiredStateInternal (global::Evsanix.DataCapture.Core.Source.FrameSourceState state)
		{
			const string __id = "switchToDesiredState.(Lcom/evsanix/datacapture/core/source/FrameSourceState;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (state == null ? IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (state);
			}
		}

		/// <summary>
		/// KeepAlive covers only the duration of this call; any later invocation of callback
		/// depends on Java still holding its reference.
		/// </summary>
		[Register ("switchToDesiredState", "(Lcom/evsanix/datacapture/core/source/FrameSourceState;Lcom/evsanix/datacapture/core/common/async/Callback;)V", "")]
		public unsafe void SwitchToDesiredState (global::Evsanix.DataCapture.Core.Source.FrameSourceState state, global::Evsanix.DataCapture.Core.Common.Async.ICallback callback)
		{
			const string __id = "switchToDesiredState.(Lcom/evsanix/datacapture/core/source/FrameSourceState;Lcom/evsanix/datacapture/core/common/async/Callback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (state == null ? IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (state);
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Instance form: passes jsonData to updateFromJson on this camera and returns nothing,
		/// unlike the static FromJson, which wraps and returns a Camera.
		/// </summary>
		[Register ("updateFromJson", "(Ljava/lang/String;)V", "")]
		public unsafe void UpdateFromJson (string jsonData)
		{
			const string __id = "updateFromJson.(Ljava/lang/String;)V";
			// The local string reference is deleted in finally, even if the Java call throws.
			IntPtr native_jsonData = JNIEnv.NewString (jsonData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonData);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonData);
			}
		}
	}
}
