/*
 * Mirrors a Java enum with three constants, which SizeWithUnitAndAspect uses to say which of its
 * size forms applies. Each constant is read from its static Java field on every access and then
 * wrapped. ValueOf and Values reach the enum's standard static methods and are internal, so they
 * are only callable from this assembly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.common.geometry']/class[@name='SizingMode']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/SizingMode", DoNotGenerateAcw=true)]
	public sealed partial class SizingMode : global::Java.Lang.Enum {
		[global::Android.Runtime.Register ("HEIGHT_AND_ASPECT_RATIO")]
		public static global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode HeightAndAspectRatio {
			get {
				// The field is read on every access; a Java enum constant is a single object, so
				// repeated reads refer to the same Java instance.
				const string __id = "HEIGHT_AND_ASPECT_RATIO.Lcom/evsanix/datacapture/core/common/geometry/SizingMode;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("WIDTH_AND_ASPECT_RATIO")]
		public static global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode WidthAndAspectRatio {
			get {
				// Same pattern as HeightAndAspectRatio: a static field read followed by GetObject,
				// which takes over the local reference.
				const string __id = "WIDTH_AND_ASPECT_RATIO.Lcom/evsanix/datacapture/core/common/geometry/SizingMode;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("WIDTH_AND_HEIGHT")]
		public static global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode WidthAndHeight {
			get {
				// Same pattern again, for the width-and-height form that matches
				// SizeWithUnitAndAspect.WidthAndHeight.
				const string __id = "WIDTH_AND_HEIGHT.Lcom/evsanix/datacapture/core/common/geometry/SizingMode;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Peer table for the enum class. The three constant getters and both static methods
		/// resolve their fields and methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/SizingMode", typeof (SizingMode));

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts a Java reference to one of the enum constants; the getters and methods here
		/// return objects built through this constructor by way of GetObject.
		/// </summary>
		internal SizingMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/geometry/SizingMode;", "")]
		internal static unsafe global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode ValueOf (string name)
		{
			// NewString creates a local Java string reference, and the finally block releases it
			// even when the Java call throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/geometry/SizingMode;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's valueOf matches the exact constant name, so "WIDTH_AND_HEIGHT" resolves
				// but "WidthAndHeight" throws.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[Register ("values", "()[Lcom/evsanix/datacapture/core/common/geometry/SizingMode;", "")]
		internal static unsafe global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode[] Values ()
		{
			const string __id = "values.()[Lcom/evsanix/datacapture/core/common/geometry/SizingMode;";
			// Converts the Java array into a new managed SizingMode array in the Java declaration
			// order. Each call returns a fresh array, so changing it does not affect later calls.
			return (global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Evsanix.DataCapture.Core.Common.Geometry.SizingMode));
		}

	}
}
