/*
 * Binds a Java rectangular viewfinder object to .NET through two int color properties, a read-only
 * size property and three methods that pass size arguments of different shapes to Java. All calls
 * go nonvirtually through the static _members table. Object results come back as managed peers via
 * GetObject, and object arguments cross as raw handles kept alive until their call returns. From
 * this class, the size can only be changed through SetSize, SetWidthAndAspectRatio or
 * SetHeightAndAspectRatio, and every read of it calls Java again.
 */
using Android.Runtime;

using Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Viewfinder;

using Java.Interop;

using Evsanix.DataCapture.Core.Common.Geometry;

using System;

namespace Evsanix.DataCapture.Core.UI.Viewfinder {
	#region RectangularViewfinder

	/// <summary>
	/// Viewfinder that features a rectangle with rounded corners in its center.
	/// </summary>
	[Register("com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinder", DoNotGenerateAcw = true)]
	public sealed class RectangularViewfinder : Java.Lang.Object, IViewfinder {
		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		/// <returns>The constructed instance.</returns>
		public static RectangularViewfinder Create() => new ();

		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		internal RectangularViewfinder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
		}

		/// <summary>
		/// The parameterless constructor that Create uses; it builds the Java object itself instead
		/// of wrapping an existing one.
		/// </summary>
		[Register(".ctor", "()V", "")]
		internal RectangularViewfinder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			if (Handle != IntPtr.Zero) {
				return;
			}
			// StartCreateInstance and FinishCreateInstance bracket SetHandle, so the peer is bound
			// to the new Java object before construction finishes; reordering would hand
			// FinishCreateInstance a peer with no handle.
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		/// <summary>
		/// Sent to Java as a 32-bit int unchanged; the getter reads the value back from Java on
		/// each access rather than caching it.
		/// </summary>
		public unsafe int Color {
			[Register("getColor", "()I", "")]
			get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getColor.()I", this, null);
			[Register("setColor", "(I)V", "")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setColor.(I)V", this, args);
			}
		}

		public unsafe int DisabledColor {
			[Register("getDisabledColor", "()I", "")]
			get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getDisabledColor.()I", this, null);
			[Register("setDisabledColor", "(I)V", "")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setDisabledColor.(I)V", this, args);
			}
		}

		/// <summary>
		/// No setter here; size changes go through the three Set methods below, and each read calls
		/// Java again.
		/// </summary>
		public SizeWithUnitAndAspect SizeWithUnitAndAspect {
			[Register("getSizeWithUnitAndAspect", "()Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnitAndAspect;", "")]
			get {
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getSizeWithUnitAndAspect.()Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnitAndAspect;", this, null);
				// Returns the peer for the Java size object, or null if Java returns null.
				return Java.Lang.Object.GetObject<SizeWithUnitAndAspect>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("_impl", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeRectangularViewfinder;", "")]
		internal NativeRectangularViewfinder _impl() {
			JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("_impl.()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeRectangularViewfinder;", this, null);
			return Java.Lang.Object.GetObject<NativeRectangularViewfinder>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register("_viewfinderImpl", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeViewfinder;", "")]
		public NativeViewfinder _viewfinderImpl() {
			JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("_viewfinderImpl.()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeViewfinder;", this, null);
			return Java.Lang.Object.GetObject<NativeViewfinder>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The descriptor "(L…FloatWithUnit;F)V" reads as an object argument of that class followed
		/// by a Java float, returning void, which matches the two slots filled below.
		/// </summary>
		[Register("setHeightAndAspectRatio", "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;F)V", "")]
		public unsafe void SetHeightAndAspectRatio(FloatWithUnit height, float widthToHeightAspectRatio) {
			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			// A null height goes over as a zero handle, which Java receives as null.
			args[0] = new JniArgumentValue(height == null ? IntPtr.Zero : height.Handle);
			// The float is passed as-is, with no check on its range or sign here.
			args[1] = new JniArgumentValue(widthToHeightAspectRatio);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod("setHeightAndAspectRatio.(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;F)V", this, args);
			// Keeps height reachable until Java has returned, since only its raw handle sits in
			// args.
			GC.KeepAlive(height);
		}

		[Register("setSize", "(Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;)V", "")]
		public unsafe void SetSize(SizeWithUnit size) {
			// One slot, because setSize takes a single SizeWithUnit object.
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(size == null ? IntPtr.Zero : size.Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod("setSize.(Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;)V", this, args);
			GC.KeepAlive(size);
		}

		[Register("setWidthAndAspectRatio", "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;F)V", "")]
		public unsafe void SetWidthAndAspectRatio(FloatWithUnit width, float heightToWidthAspectRatio) {
			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			// Same layout as SetHeightAndAspectRatio, but the object slot holds the width and the
			// float is the one named as a height-to-width ratio.
			args[0] = new JniArgumentValue(width == null ? IntPtr.Zero : width.Handle);
			args[1] = new JniArgumentValue(heightToWidthAspectRatio);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod("setWidthAndAspectRatio.(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;F)V", this, args);
			GC.KeepAlive(width);
		}

		/// <summary>
		/// The shared lookup table; its Java class name must match the registered class for any
		/// call here to resolve.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinder", typeof(RectangularViewfinder));
	}

	#endregion
}
