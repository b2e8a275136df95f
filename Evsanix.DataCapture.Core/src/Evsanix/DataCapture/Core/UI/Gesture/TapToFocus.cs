/*
 * Creates and wraps a Java TapToFocus object so it can be used as an IFocusGesture. Managed
 * callers outside this assembly get instances only through Create, because the parameterless
 * constructor is internal. The _focusGestureImpl and _impl accessors hand the underlying
 * NativeFocusGesture and NativeTapToFocus objects to other code in this assembly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.UI.Gesture
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.gesture']/class[@name='TapToFocus']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/gesture/TapToFocus", DoNotGenerateAcw=true)]
	public sealed class TapToFocus : global::Java.Lang.Object, global::Evsanix.DataCapture.Core.UI.Gesture.IFocusGesture {
		/// <summary>
		/// Public factory; each call creates a new Java object through the internal constructor,
		/// with no arguments or configuration.
		/// </summary>
		public static global::Evsanix.DataCapture.Core.UI.Gesture.TapToFocus Create ()
		{
			return new global::Evsanix.DataCapture.Core.UI.Gesture.TapToFocus ();
		}

		/// <summary>
		/// Method-ID cache for the Java class; both accessors below look up their methods through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/ui/gesture/TapToFocus", typeof (TapToFocus));

		internal static IntPtr class_ref {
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
		/// Wraps an existing Java TapToFocus handle without creating a new Java object.
		/// </summary>
		internal TapToFocus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		internal unsafe TapToFocus () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java side has already bound this instance.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is attached before the Java constructor runs in FinishCreateInstance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.gesture']/class[@name='TapToFocus']/method[@name='_focusGestureImpl' and count(parameter)=0]"
		[Register ("_focusGestureImpl", "()Lcom/evsanix/datacapture/core/internal/module/ui/NativeFocusGesture;", "")]
		internal unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeFocusGesture _focusGestureImpl ()
		{
			const string __id = "_focusGestureImpl.()Lcom/evsanix/datacapture/core/internal/module/ui/NativeFocusGesture;";

			// Nonvirtual call to the Java accessor; each call wraps the returned reference, reuses
			// an existing wrapper for the same Java object, and yields null for a null result.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeFocusGesture> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.gesture']/class[@name='TapToFocus']/method[@name='_impl' and count(parameter)=0]"
		[Register ("_impl", "()Lcom/evsanix/datacapture/core/internal/module/ui/NativeTapToFocus;", "")]
		internal unsafe global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeTapToFocus _impl ()
		{
			const string __id = "_impl.()Lcom/evsanix/datacapture/core/internal/module/ui/NativeTapToFocus;";

			// Same as _focusGestureImpl, but for the NativeTapToFocus object.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Module.UI.NativeTapToFocus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
