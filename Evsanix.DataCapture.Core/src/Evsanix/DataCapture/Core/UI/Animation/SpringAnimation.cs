/*
 * Drives a Java spring animation from managed code. An instance is built either around a
 * FloatValueHolder or around a target object plus a FloatPropertyCompat, optionally with a final
 * position. The spring parameters sit in a SpringForce, which is read through Spring and replaced
 * with SetSpring. Start, AnimateToFinalPosition, CanSkipToEnd and SkipToEnd forward straight to
 * the matching Java methods. Each call that takes Java objects passes their handles and keeps the
 * arguments alive until the call returns, so their Java objects are not released mid-call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Animation
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringAnimation']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/animation/SpringAnimation", DoNotGenerateAcw=true)]
	public sealed class SpringAnimation : global::Evsanix.DataCapture.Core.UI.Animation.DynamicAnimation {

		/// <summary>
		/// Per-class method-ID cache; the key strings below must match the Java names and
		/// descriptors exactly, or the lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/animation/SpringAnimation", typeof (SpringAnimation));

		/// <summary>
		/// Class handle read from the shared _members, the same class every SpringAnimation call
		/// resolves against.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's Java class and managed type to the
		/// Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java SpringAnimation handle without running a Java constructor, for
		/// objects that come back from Java such as SetSpring's result.
		/// </summary>
		internal SpringAnimation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringAnimation']/constructor[@name='SpringAnimation' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.ui.animation.FloatValueHolder']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/evsanix/datacapture/core/ui/animation/FloatValueHolder;)V", "")]
		public unsafe SpringAnimation (global::Evsanix.DataCapture.Core.UI.Animation.FloatValueHolder floatValueHolder) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The Java side has already bound this instance, so a second Java object must not be
			// created.
			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			// A null holder goes over as a null JNI reference; otherwise its existing handle is
			// passed without making a local one, so nothing needs deleting.
			__args [0] = new JniArgumentValue ((floatValueHolder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) floatValueHolder).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evsanix/datacapture/core/ui/animation/FloatValueHolder;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/evsanix/datacapture/core/ui/animation/FloatValueHolder;)V", this, __args);
			// Keeps the holder reachable up to this point, so its finalizer cannot release the
			// handle used during the Java constructor.
			GC.KeepAlive (floatValueHolder);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringAnimation']/constructor[@name='SpringAnimation' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='com.evsanix.datacapture.core.ui.animation.FloatPropertyCompat']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Object;Lcom/evsanix/datacapture/core/ui/animation/FloatPropertyCompat;)V", "")]
		public unsafe SpringAnimation (global::Java.Lang.Object @object, global::Evsanix.DataCapture.Core.UI.Animation.FloatPropertyCompat property) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The target gets its own local reference, which finally releases even if construction
			// throws, while property reuses its wrapper's handle directly.
			IntPtr native_object = JNIEnv.ToLocalJniHandle (@object);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_object);
				__args [1] = new JniArgumentValue ((property == null) ? IntPtr.Zero : ((global::Java.Lang.Object) property).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;Lcom/evsanix/datacapture/core/ui/animation/FloatPropertyCompat;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;Lcom/evsanix/datacapture/core/ui/animation/FloatPropertyCompat;)V", this, __args);
			} finally {
				// Only native_object is deleted, because the property handle belongs to its
				// wrapper, which GC.KeepAlive holds until the Java call has finished.
				JNIEnv.DeleteLocalRef (native_object);
				GC.KeepAlive (@object);
				GC.KeepAlive (property);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringAnimation']/constructor[@name='SpringAnimation' and count(parameter)=3 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='com.evsanix.datacapture.core.ui.animation.FloatPropertyCompat'] and parameter[3][@type='float']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Object;Lcom/evsanix/datacapture/core/ui/animation/FloatPropertyCompat;F)V", "")]
		public unsafe SpringAnimation (global::Java.Lang.Object @object, global::Evsanix.DataCapture.Core.UI.Animation.FloatPropertyCompat property, float finalPosition) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Same as the two-argument constructor plus finalPosition as a third float; the
			// descriptor order is object, property, float.
			IntPtr native_object = JNIEnv.ToLocalJniHandle (@object);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_object);
				__args [1] = new JniArgumentValue ((property == null) ? IntPtr.Zero : ((global::Java.Lang.Object) property).Handle);
				__args [2] = new JniArgumentValue (finalPosition);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;Lcom/evsanix/datacapture/core/ui/animation/FloatPropertyCompat;F)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;Lcom/evsanix/datacapture/core/ui/animation/FloatPropertyCompat;F)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_object);
				GC.KeepAlive (@object);
				GC.KeepAlive (property);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringAnimation']/method[@name='getSpring' and count(parameter)=0]"
		public unsafe
		global::Evsanix.DataCapture.Core.UI.Animation.SpringForce Spring {
			[Register ("getSpring", "()Lcom/evsanix/datacapture/core/ui/animation/SpringForce;", "")] get {
				const string __id = "getSpring.()Lcom/evsanix/datacapture/core/ui/animation/SpringForce;";

				// Wraps the Java animation's current SpringForce, or returns null when Java
				// returns null; a wrapper already bound to that Java object is reused.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Animation.SpringForce> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringAnimation']/method[@name='animateToFinalPosition' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register ("animateToFinalPosition", "(F)V", "")]
		public unsafe void AnimateToFinalPosition (float finalPosition)
		{
			const string __id = "animateToFinalPosition.(F)V";
			var __args = stackalloc JniArgumentValue [1];
			// The float travels as a JNI float argument; AnimateToFinalPosition(100f) sends 100.
			__args [0] = new JniArgumentValue (finalPosition);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringAnimation']/method[@name='canSkipToEnd' and count(parameter)=0]"
		[global::Android.Runtime.Register ("canSkipToEnd", "()Z", "")]
		public unsafe bool CanSkipToEnd ()
		{
			const string __id = "canSkipToEnd.()Z";

			// The result comes from the Java side on each call; nothing is cached here.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringAnimation']/method[@name='setSpring' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.ui.animation.SpringForce']]"
		[global::Android.Runtime.Register ("setSpring", "(Lcom/evsanix/datacapture/core/ui/animation/SpringForce;)Lcom/evsanix/datacapture/core/ui/animation/SpringAnimation;", "")]
		public unsafe global::Evsanix.DataCapture.Core.UI.Animation.SpringAnimation SetSpring (global::Evsanix.DataCapture.Core.UI.Animation.SpringForce force)
		{
			const string __id = "setSpring.(Lcom/evsanix/datacapture/core/ui/animation/SpringForce;)Lcom/evsanix/datacapture/core/ui/animation/SpringAnimation;";
			var __args = stackalloc JniArgumentValue [1];
			// force may be null and is then sent as a null JNI reference.
			__args [0] = new JniArgumentValue ((force == null) ? IntPtr.Zero : ((global::Java.Lang.Object) force).Handle);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// The returned Java SpringAnimation is wrapped before force is released; if Java
			// returns this same object, its existing managed wrapper comes back, which lets calls
			// be chained.
			var __r = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Animation.SpringAnimation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (force);
			return __r;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringAnimation']/method[@name='skipToEnd' and count(parameter)=0]"
		[global::Android.Runtime.Register ("skipToEnd", "()V", "")]
		public unsafe void SkipToEnd ()
		{
			// Key for the parameterless skipToEnd; the descriptor ()V means no arguments and no
			// result.
			const string __id = "skipToEnd.()V";

			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.animation']/class[@name='SpringAnimation']/method[@name='start' and count(parameter)=0]"
		[global::Android.Runtime.Register ("start", "()V", "")]
		public override unsafe void Start ()
		{
			const string __id = "start.()V";

			// Overrides the managed base Start, but invokes the Java start of this class
			// nonvirtually, which bypasses Java-side overrides.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

	}
}
