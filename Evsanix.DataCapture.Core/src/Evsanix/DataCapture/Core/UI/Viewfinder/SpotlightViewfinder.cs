/*
 * Binds a Java spotlight viewfinder object to .NET through three int color properties, a read-only
 * size property and three size-setting methods, all forwarding nonvirtually through the static
 * _members table. Ints pass to Java unchanged, object results come back as managed peers via
 * GetObject, and object arguments cross as raw handles kept alive with GC.KeepAlive until their
 * call returns. The class declares no instance fields, so every property read is a fresh JNI call
 * and the Java object holds all state. Size changes go only through SetSize,
 * SetWidthAndAspectRatio and SetHeightAndAspectRatio.
 */
using Android.Runtime;

using Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Viewfinder;

using Java.Interop;

using Evsanix.DataCapture.Core.Common.Geometry;

using System;

namespace Evsanix.DataCapture.Core.UI.Viewfinder {
	#region SpotlightViewfinder

	/// <summary>
	/// A simple transparent viewfinder that signals an active state with the background of the surrounding view.
	/// </summary>
	[Register("com/evsanix/datacapture/core/ui/viewfinder/SpotlightViewfinder", DoNotGenerateAcw = true)]
	public sealed class SpotlightViewfinder : Java.Lang.Object, IViewfinder {
		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		/// <returns>The constructed instance.</returns>
		public static SpotlightViewfinder Create() => new ();

		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// Hands the shared static _members table to the Java.Lang.Object base.
		/// </summary>
		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Used when a Java reference already exists and needs a managed peer; no Java constructor
		/// runs.
		/// </summary>
		internal SpotlightViewfinder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
		}

		[Register(".ctor", "()V", "")]
		internal SpotlightViewfinder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// A handle set by this point means a Java object is already bound, so creating one
			// would make a second Java instance for the same peer.
			if (Handle != IntPtr.Zero) {
				return;
			}
			// Begins Java construction for the no-argument "()V" constructor; GetType() names the
			// managed type being built, which for this sealed class is SpotlightViewfinder.
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs after SetHandle so the handle is bound before the "()V" construction completes.
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		/// <summary>
		/// Java int both ways; the setter's one-element args buffer lives on the stack only for the
		/// duration of the call.
		/// </summary>
		public unsafe int BackgroundColor {
			[Register("getBackgroundColor", "()I", "")]
			get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getBackgroundColor.()I", this, null);
			[Register("setBackgroundColor", "(I)V", "")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setBackgroundColor.(I)V", this, args);
			}
		}

		/// <summary>
		/// Each access is a separate JNI call with nothing cached here, so a read after a write
		/// returns whatever the Java object stored.
		/// </summary>
		public unsafe int DisabledBorderColor {
			[Register("getDisabledBorderColor", "()I", "")]
			get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getDisabledBorderColor.()I", this, null);
			[Register("setDisabledBorderColor", "(I)V", "")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setDisabledBorderColor.(I)V", this, args);
			}
		}

		public unsafe int EnabledBorderColor {
			[Register("getEnabledBorderColor", "()I", "")]
			get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getEnabledBorderColor.()I", this, null);
			[Register("setEnabledBorderColor", "(I)V", "")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setEnabledBorderColor.(I)V", this, args);
			}
		}

		/// <summary>
		/// Read-only in this binding; each read asks Java again and may return the same managed
		/// peer if one is already registered for the returned object.
		/// </summary>
		public SizeWithUnitAndAspect SizeWithUnitAndAspect {
			[Register("getSizeWithUnitAndAspect", "()Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnitAndAspect;", "")]
			get {
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getSizeWithUnitAndAspect.()Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnitAndAspect;", this, null);
				return Java.Lang.Object.GetObject<SizeWithUnitAndAspect>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("_impl", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeSpotlightViewfinder;", "")]
		internal NativeSpotlightViewfinder _impl() {
			// Nonvirtual, so the Java _impl declared on this class runs even if a Java subclass
			// overrides it; GetObject takes over the returned local reference.
			JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("_impl.()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeSpotlightViewfinder;", this, null);
			return Java.Lang.Object.GetObject<NativeSpotlightViewfinder>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register("_viewfinderImpl", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeViewfinder;", "")]
		public NativeViewfinder _viewfinderImpl() {
			JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("_viewfinderImpl.()Lcom/evsanix/datacapture/core/internal/sdk/ui/viewfinder/NativeViewfinder;", this, null);
			return Java.Lang.Object.GetObject<NativeViewfinder>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register("setHeightAndAspectRatio", "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;F)V", "")]
		public unsafe void SetHeightAndAspectRatio(FloatWithUnit height, float widthToHeightAspectRatio) {
			// args[0] holds the FloatWithUnit handle and args[1] the float, in the order the
			// "(L…;F)V" descriptor lists them; swapping them would no longer match that signature.
			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			args[0] = new JniArgumentValue(height == null ? IntPtr.Zero : height.Handle);
			args[1] = new JniArgumentValue(widthToHeightAspectRatio);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod("setHeightAndAspectRatio.(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;F)V", this, args);
			// Keeps height reachable until the JNI call returns, since the call sees only its raw
			// handle.
			GC.KeepAlive(height);
		}

		[Register("setSize", "(Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;)V", "")]
		public unsafe void SetSize(SizeWithUnit size) {
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			// A null size is passed as a zero handle, which Java receives as null.
			args[0] = new JniArgumentValue(size == null ? IntPtr.Zero : size.Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod("setSize.(Lcom/evsanix/datacapture/core/common/geometry/SizeWithUnit;)V", this, args);
			GC.KeepAlive(size);
		}

		[Register("setWidthAndAspectRatio", "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;F)V", "")]
		public unsafe void SetWidthAndAspectRatio(FloatWithUnit width, float heightToWidthAspectRatio) {
			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			args[0] = new JniArgumentValue(width == null ? IntPtr.Zero : width.Handle);
			args[1] = new JniArgumentValue(heightToWidthAspectRatio);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod("setWidthAndAspectRatio.(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;F)V", this, args);
			// Same keep-alive as above, here for width.
			GC.KeepAlive(width);
		}

		/// <summary>
		/// Shared by all instances: built once from the Java class name and managed type, it holds
		/// the cached method IDs every call above uses.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/core/ui/viewfinder/SpotlightViewfinder", typeof(SpotlightViewfinder));
	}

	#endregion
}
