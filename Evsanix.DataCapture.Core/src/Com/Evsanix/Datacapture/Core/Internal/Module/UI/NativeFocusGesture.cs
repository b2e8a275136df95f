/*
 * Binds a Java abstract class into .NET so that managed code can subclass it or hold Java
 * instances of it. It declares no members beyond JNI type data and a default constructor that
 * creates the Java peer. The invoker subclass below is the concrete type the runtime uses to wrap
 * Java-created instances, because the abstract class cannot be instantiated itself.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.UI {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.ui']/class[@name='NativeFocusGesture']"
	[Register ("com/evsanix/datacapture/core/internal/module/ui/NativeFocusGesture", DoNotGenerateAcw=true)]
	public abstract class NativeFocusGesture : Java.Lang.Object {
		/// <summary>
		/// Hides the base class_ref and returns the JNI class handle held by the shared _members
		/// cache.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the base Java.Lang.Object which class and
		/// managed type mark the boundary of this binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected NativeFocusGesture (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/ui/NativeFocusGesture", typeof (NativeFocusGesture));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeFocusGesture () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists, for example when Java created
			// it and only the managed side is being activated, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass be created as its own Java type. SetHandle
			// takes over the returned local reference before FinishCreateInstance completes
			// construction.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}

	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/ui/NativeFocusGesture", DoNotGenerateAcw=true)]
	internal class NativeFocusGestureInvoker : NativeFocusGesture {

		public NativeFocusGestureInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is a separate member cache keyed to the invoker type, so ManagedPeerType reports
		/// NativeGestureInvoker's own type while naming the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/ui/NativeFocusGesture", typeof (NativeFocusGestureInvoker));
	}

}
