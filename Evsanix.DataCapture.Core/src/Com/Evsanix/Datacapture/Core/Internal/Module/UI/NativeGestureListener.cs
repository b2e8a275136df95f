/*
 * Binds a Java abstract gesture listener so that .NET subclasses can receive tap, double-tap and
 * swipe callbacks from Java. Each abstract method is registered with its JNI signature and the
 * name of a static getter. That getter lazily builds and caches a delegate around an n_ method,
 * and Java calls through this delegate. The n_ method finds the managed listener for the Java this
 * reference, wraps any Point argument, calls the override and hands its bool back to Java.
 * Construction uses the same adopt-or-create handle path as the focus gesture binding.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Module.UI {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.ui']/class[@name='NativeGestureListener']"
	[Register ("com/evsanix/datacapture/core/internal/module/ui/NativeGestureListener", DoNotGenerateAcw=true)]
	public abstract class NativeGestureListener : Java.Lang.Object {

		/// <summary>
		/// These four static fields cache the callback delegates. The matching getter fills each
		/// one on first request, and every instance of every subclass then shares it.
		/// </summary>
		static Delegate cb_onDoubleTap_Lcom_evsanix_datacapture_core_common_geometry_Point_;
		static Delegate cb_onSwipeDown;
		static Delegate cb_onSwipeUp;
		static Delegate cb_onTap_Lcom_evsanix_datacapture_core_common_geometry_Point_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.ui']/class[@name='NativeGestureListener']/method[@name='onDoubleTap' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.common.geometry.Point']]"
		[Register ("onDoubleTap", "(Lcom/evsanix/datacapture/core/common/geometry/Point;)Z", "GetOnDoubleTap_Lcom_evsanix_datacapture_core_common_geometry_Point_Handler")]
		public abstract bool OnDoubleTap (global::Evsanix.DataCapture.Core.Common.Geometry.Point? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.ui']/class[@name='NativeGestureListener']/method[@name='onSwipeDown' and count(parameter)=0]"
		[Register ("onSwipeDown", "()Z", "GetOnSwipeDownHandler")]
		public abstract bool OnSwipeDown ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.ui']/class[@name='NativeGestureListener']/method[@name='onSwipeUp' and count(parameter)=0]"
		[Register ("onSwipeUp", "()Z", "GetOnSwipeUpHandler")]
		public abstract bool OnSwipeUp ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.module.ui']/class[@name='NativeGestureListener']/method[@name='onTap' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.common.geometry.Point']]"
		[Register ("onTap", "(Lcom/evsanix/datacapture/core/common/geometry/Point;)Z", "GetOnTap_Lcom_evsanix_datacapture_core_common_geometry_Point_Handler")]
		public abstract bool OnTap (global::Evsanix.DataCapture.Core.Common.Geometry.Point? p0);
		/// <summary>
		/// Hides the base class_ref and returns the JNI class handle from _members.
		/// </summary>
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
		/// Wraps an existing Java object. The transfer flag decides whether this wrapper takes
		/// ownership of the given reference.
		/// </summary>
		protected NativeGestureListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/module/ui/NativeGestureListener", typeof (NativeGestureListener));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeGestureListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java peer already exists, so construction stops here
			// instead of creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() makes a managed subclass be created as its own Java type, so that Java's
			// calls to onTap and the other methods reach the overrides.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}


		static Delegate GetOnDoubleTap_Lcom_evsanix_datacapture_core_common_geometry_Point_Handler ()
		{
			// The delegate is built only on the first request and reused afterwards. The cast
			// selects a native shape that takes the JNI environment, this and one object
			// reference, and returns bool.
			if (cb_onDoubleTap_Lcom_evsanix_datacapture_core_common_geometry_Point_ == null)
				cb_onDoubleTap_Lcom_evsanix_datacapture_core_common_geometry_Point_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_OnDoubleTap_Lcom_evsanix_datacapture_core_common_geometry_Point_);
			return cb_onDoubleTap_Lcom_evsanix_datacapture_core_common_geometry_Point_;
		}

		static bool n_OnDoubleTap_Lcom_evsanix_datacapture_core_common_geometry_Point_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves the caller's JNI reference untouched. The trailing ! asserts
			// that a managed listener exists for this Java object.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// When Java passes a null Point, p0 is null, which matches the nullable parameter of
			// OnDoubleTap.
			var p0 = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Point> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Java receives the override's bool as the onDoubleTap result.
			bool __ret = __this.OnDoubleTap (p0);
			return __ret;
		}

		static Delegate GetOnSwipeDownHandler ()
		{
			// This is built lazily like the double-tap delegate, but its shape takes no object
			// argument because onSwipeDown has no parameters.
			if (cb_onSwipeDown == null)
				cb_onSwipeDown = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_OnSwipeDown);
			return cb_onSwipeDown;
		}

		static bool n_OnSwipeDown (IntPtr jnienv, IntPtr native__this)
		{
			// The only work here is to map the Java this to its managed listener. No argument
			// needs converting.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.OnSwipeDown ();
			return __ret;
		}

		static Delegate GetOnSwipeUpHandler ()
		{
			// This is cached on first use and reused by every later onSwipeUp call from Java.
			if (cb_onSwipeUp == null)
				cb_onSwipeUp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_OnSwipeUp);
			return cb_onSwipeUp;
		}

		static bool n_OnSwipeUp (IntPtr jnienv, IntPtr native__this)
		{
			// The managed listener is looked up without taking over the caller's reference.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.OnSwipeUp ();
			// Java gets the override's bool as the onSwipeUp result.
			return __ret;
		}

		static Delegate GetOnTap_Lcom_evsanix_datacapture_core_common_geometry_Point_Handler ()
		{
			// This uses the same one-argument delegate shape as double-tap, because onTap also
			// takes a Point.
			if (cb_onTap_Lcom_evsanix_datacapture_core_common_geometry_Point_ == null)
				cb_onTap_Lcom_evsanix_datacapture_core_common_geometry_Point_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_OnTap_Lcom_evsanix_datacapture_core_common_geometry_Point_);
			return cb_onTap_Lcom_evsanix_datacapture_core_common_geometry_Point_;
		}

		static bool n_OnTap_Lcom_evsanix_datacapture_core_common_geometry_Point_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// This is null when Java passes no Point, so an OnTap override must handle a null p0.
			var p0 = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Point> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnTap (p0);
			// The override's return value passes straight back to Java as the onTap result.
			return __ret;
		}

	}
}
