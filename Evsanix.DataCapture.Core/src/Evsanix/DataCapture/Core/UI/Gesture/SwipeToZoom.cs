/*
 * Exposes a Java swipe-to-zoom gesture object to .NET code as a managed peer. Create runs the
 * parameterless Java constructor through the internal constructor. The two internal accessors call
 * Java methods nonvirtually and wrap whatever object those methods return. Every JNI lookup,
 * whether for the class, the constructor or a method, goes through the one static _members table,
 * which the overridden properties also hand to the Java.Lang.Object base.
 */
using Android.Runtime;

using Com.Evsanix.Datacapture.Core.Internal.Module.UI;

using Java.Interop;

using System;

namespace Evsanix.DataCapture.Core.UI.Gesture {
	#region SwipeToZoom

	/// <summary>
	/// The zoom gesture that activates when the user swipes up or down with two fingers.
	/// </summary>
	[Register("com/evsanix/datacapture/core/ui/gesture/SwipeToZoom", DoNotGenerateAcw = true)]
	public sealed class SwipeToZoom : Java.Lang.Object, IZoomGesture {
		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		/// <returns>The constructed instance.</returns>
		public static SwipeToZoom Create() => new ();

		/// <summary>
		/// Handle of the Java class as cached by _members, not a per-instance reference.
		/// </summary>
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		internal SwipeToZoom(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
		}

		[Register(".ctor", "()V", "")]
		internal SwipeToZoom() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// If a handle is already set at this point, a Java instance is bound to this peer, so
			// the constructor must not create a second one.
			if (Handle != IntPtr.Zero) {
				return;
			}
			// StartCreateInstance yields the new Java object's reference, SetHandle binds it and
			// takes over that local reference, and FinishCreateInstance completes the "()V"
			// constructor with this peer passed in, so the handle has to be set before it runs.
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		[Register("_impl", "()Lcom/evsanix/datacapture/core/internal/module/ui/NativeSwipeToZoom;", "")]
		internal NativeSwipeToZoom _impl() {
			JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("_impl.()Lcom/evsanix/datacapture/core/internal/module/ui/NativeSwipeToZoom;", this, null);
			// With TransferLocalRef, GetObject takes over and releases the local reference; it
			// returns the peer already registered for that Java object if one exists, a new
			// NativeSwipeToZoom wrapper otherwise, and null when Java returned null.
			return Java.Lang.Object.GetObject<NativeSwipeToZoom>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register("_zoomGestureImpl", "()Lcom/evsanix/datacapture/core/internal/module/ui/NativeZoomGesture;", "")]
		internal NativeZoomGesture _zoomGestureImpl() {
			JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("_zoomGestureImpl.()Lcom/evsanix/datacapture/core/internal/module/ui/NativeZoomGesture;", this, null);
			return Java.Lang.Object.GetObject<NativeZoomGesture>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Built once from the Java class name and this managed type, it caches the class and
		/// method IDs every member resolves through, so the class name and each descriptor string
		/// must match the Java declarations exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/core/ui/gesture/SwipeToZoom", typeof(SwipeToZoom));
	}

	#endregion
}
