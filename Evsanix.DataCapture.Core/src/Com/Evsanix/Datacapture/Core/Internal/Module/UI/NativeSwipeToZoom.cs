/*
 * Lets C# code create the Java swipe-to-zoom object through its static factory, and lets Java call
 * a managed override of asZoomGesture. Java reaches that override through n_AsZoomGesture, using a
 * delegate built lazily by GetAsZoomGestureHandler, which the Register attribute names. Outgoing
 * calls and construction both use the shared _members lookup table. The constructor either keeps a
 * handle already attached or creates a new Java instance in two steps.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.UI
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.ui']/class[@name='NativeSwipeToZoom']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/module/ui/NativeSwipeToZoom", DoNotGenerateAcw=true)]
	public abstract class NativeSwipeToZoom : global::Java.Lang.Object {

		/// <summary>
		/// Cached so every Java callback lookup after the first reuses one wrapper delegate.
		/// </summary>
		static global::System.Delegate? cb_asZoomGesture;
#pragma warning disable 0169
		static global::System.Delegate GetAsZoomGestureHandler ()
		{
			// The delegate is built only on the first request, and later calls return the cached
			// instance.
			if (cb_asZoomGesture == null)
				cb_asZoomGesture = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_AsZoomGesture);
			return cb_asZoomGesture;
		}

		/// <summary>
		/// Java calls this entry point. It finds the managed peer for native__this without taking
		/// ownership of the caller's reference, runs the override, and returns the result to Java
		/// as a local JNI reference.
		/// </summary>
		static global::System.IntPtr n_AsZoomGesture (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle ( global::Java.Lang.Object.GetObject<NativeSwipeToZoom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AsZoomGesture ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the Java class and its method lookups, shared by all instances and by the static
		/// Create.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/ui/NativeSwipeToZoom", typeof (NativeSwipeToZoom));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Wraps a Java object that already exists, and transfer decides whether this wrapper owns
		/// that reference.
		/// </summary>
		protected NativeSwipeToZoom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.ui']/class[@name='NativeSwipeToZoom']/constructor[@name='NativeSwipeToZoom' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NativeSwipeToZoom () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle attached during base construction means a Java object already exists, so
			// creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

		  // The runtime type is passed so that a managed subclass gets a matching Java instance
		  // rather than the base class.
		  JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The local reference is attached to this wrapper before FinishCreateInstance
			// completes construction against it.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.ui']/class[@name='NativeSwipeToZoom']/method[@name='asZoomGesture' and count(parameter)=0]"
		[Register ("asZoomGesture", "()Lcom/evsanix/datacapture/core/internal/module/ui/NativeZoomGesture;", "GetAsZoomGestureHandler")]
		public abstract global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeZoomGesture? AsZoomGesture ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.ui']/class[@name='NativeSwipeToZoom']/method[@name='create' and count(parameter)=0]"
		[Register ("create", "()Lcom/evsanix/datacapture/core/internal/module/ui/NativeSwipeToZoom;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeSwipeToZoom? Create ()
		{
			// Calls the Java static create(), and GetObject takes ownership of the returned local
			// reference to yield a managed wrapper, or null when Java returns null.
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeSwipeToZoom> (_members.StaticMethods.InvokeObjectMethod ("create.()Lcom/evsanix/datacapture/core/internal/module/ui/NativeSwipeToZoom;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
