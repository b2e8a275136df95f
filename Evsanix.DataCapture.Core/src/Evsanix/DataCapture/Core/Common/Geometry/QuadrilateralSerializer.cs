/*
 * Turns a Quadrilateral into a JSON string by calling a static Java method, passing the shape's
 * JNI handle and converting the returned Java string. The Instance property reads a Java singleton
 * field, but ToJson is static and does not need that object.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/QuadrilateralSerializer", DoNotGenerateAcw=true)]
	public sealed class QuadrilateralSerializer : global::Java.Lang.Object {
		[Register ("INSTANCE")]
		public static global::Evsanix.DataCapture.Core.Common.Geometry.QuadrilateralSerializer Instance {
			get {
				// Reads the INSTANCE static field on every access and wraps it, releasing the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.QuadrilateralSerializer> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/evsanix/datacapture/core/common/geometry/QuadrilateralSerializer;").Handle,
				                                                                                                                     JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The static method below is found through this table by its name-and-signature string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/QuadrilateralSerializer", typeof (QuadrilateralSerializer));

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

		internal QuadrilateralSerializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("toJson", "(Lcom/evsanix/datacapture/core/common/geometry/Quadrilateral;)Ljava/lang/String;", "")]
		public static unsafe string ToJson (global::Evsanix.DataCapture.Core.Common.Geometry.Quadrilateral quadrilateral)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null quadrilateral is passed as a Java null reference. How that is handled is up
			// to the Java method.
			__args [0] = new JniArgumentValue (quadrilateral == null ? IntPtr.Zero : ((global::Java.Lang.Object) quadrilateral).Handle);
			// This is a static JNI call, so no receiver object and no Instance are involved.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/evsanix/datacapture/core/common/geometry/Quadrilateral;)Ljava/lang/String;", __args);
			// The string is converted and its local reference freed before KeepAlive. This keeps
			// the argument peer alive through both the call and the conversion.
			var __rsval = JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::System.GC.KeepAlive (quadrilateral);
			return __rsval;
		}
	}
}
