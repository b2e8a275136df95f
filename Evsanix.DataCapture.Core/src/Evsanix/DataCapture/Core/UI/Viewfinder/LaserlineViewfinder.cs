/*
 * Binds a Java laser-line viewfinder object to .NET, with two int color properties and a width
 * property whose getters and setters each forward to the matching Java accessor. Every call goes
 * nonvirtually through the static _members table, which caches the Java class and method IDs.
 * Object results come back as managed peers via GetObject, and object arguments cross as raw
 * handles kept alive with GC.KeepAlive. _impl and _viewfinderImpl return what the Java methods of
 * those names give back, as NativeLaserlineViewfinder and NativeViewfinder peers.
 */
using Android.Runtime;

using Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Viewfinder;

using Java.Interop;

using Evsanix.DataCapture.Core.Common.Geometry;

using System;

namespace Evsanix.DataCapture.Core.UI.Viewfinder {
	#region LaserlineViewfinder

	/// <summary>
	/// Viewfinder intended for barcode scanning with a laser line in the center in an attempt to replicate a hardware barcode scanner.
	/// </summary>
	[Register("com/evsanix/datacapture/core/ui/viewfinder/LaserlineViewfinder", DoNotGenerateAcw = true)]
	public sealed class LaserlineViewfinder : Java.Lang.Object, IViewfinder {
		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		/// <returns>The constructed instance.</returns>
		public static LaserlineViewfinder Create() => new ();

		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		public override JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this binding stands for; ThresholdType
		/// below gives the matching managed type.
		/// </summary>
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		internal LaserlineViewfinder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
		}

		[Register(".ctor", "()V", "")]
		internal LaserlineViewfinder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// Skips creation when a Java instance is already bound to this peer, so only one Java
			// object exists per peer.
			if (Handle != IntPtr.Zero) {
				return;
			}
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		/// <summary>
		/// The getter and setter cross JNI as a plain Java int ("I" in the descriptor) with no
		/// conversion, so the setter receives exactly the bits the caller passes.
		/// </summary>
		public unsafe int DisabledColor {
			[Register("getDisabledColor", "()I", "")]
			get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getDisabledColor.()I", this, null);
			[Register("setDisabledColor", "(I)V", "")]
			set {
				// stackalloc puts the one-element argument array on the stack; it only has to live
				// for the duration of the call below, which is why the setter is unsafe.
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setDisabledColor.(I)V", this, args);
			}
		}

		public unsafe int EnabledColor {
			[Register("getEnabledColor", "()I", "")]
			get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getEnabledColor.()I", this, null);
			[Register("setEnabledColor", "(I)V", "")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setEnabledColor.(I)V", this, args);
			}
		}

		public unsafe FloatWithUnit Width {
			[Register("getWidth", "()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")]
			get {
				// If Java returns null here, GetObject returns null instead of a wrapper.
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getWidth.()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", this, null);
				return Java.Lang.Object.GetObject<FloatWithUnit>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register("setWidth", "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V", "")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				// A null value is sent as a zero handle, which Java sees as null.
				args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setWidth.(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V", this, args);
				// Only the raw handle went into args, so KeepAlive keeps the managed value
				// reachable until the Java call has returned; without it the peer could be
				// collected and its reference released mid-call.
				GC.KeepAlive(value);
			}
		}

		[Register("_impl", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeLaserlineViewfinder;", "")]
		internal NativeLaserlineViewfinder _impl() {
			JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("_impl.()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeLaserlineViewfinder;", this, null);
			return Java.Lang.Object.GetObject<NativeLaserlineViewfinder>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register("_viewfinderImpl", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeViewfinder;", "")]
		public NativeViewfinder _viewfinderImpl() {
			JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("_viewfinderImpl.()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeViewfinder;", this, null);
			return Java.Lang.Object.GetObject<NativeViewfinder>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Keyed by the Java class name; a mismatch there or in any descriptor string above breaks
		/// the first call that needs that lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/core/ui/viewfinder/LaserlineViewfinder", typeof(LaserlineViewfinder));
	}

	#endregion
}
