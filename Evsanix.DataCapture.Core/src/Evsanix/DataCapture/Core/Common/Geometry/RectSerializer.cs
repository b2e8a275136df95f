/*
 * Turns a Rect into JSON text by calling a static Java method with the rectangle's handle and
 * converting the returned string. The Instance property exposes the Java singleton field, which
 * ToJson does not use.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/RectSerializer", DoNotGenerateAcw=true)]
	public sealed class RectSerializer : global::Java.Lang.Object {
		[Register ("INSTANCE")]
		public static global::Evsanix.DataCapture.Core.Common.Geometry.RectSerializer Instance {
			get {
				// Each access reads the INSTANCE field again and wraps the result.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.RectSerializer> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/evsanix/datacapture/core/common/geometry/RectSerializer;").Handle,
				                                                                                                             JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ToJson is resolved through this table by its signature string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/RectSerializer", typeof (RectSerializer));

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

		internal RectSerializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("toJson", "(Lcom/evsanix/datacapture/core/common/geometry/Rect;)Ljava/lang/String;", "")]
		public static unsafe string ToJson (global::Evsanix.DataCapture.Core.Common.Geometry.Rect rect)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null rect is passed as a Java null reference.
			__args [0] = new JniArgumentValue (rect == null ? IntPtr.Zero : ((global::Java.Lang.Object) rect).Handle);
			// This is a static call with no receiver, so there is no dependence on Instance.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/evsanix/datacapture/core/common/geometry/Rect;)Ljava/lang/String;", __args);
			var __rsval = JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// KeepAlive comes after the string conversion, so the rect peer outlives the whole JNI
			// exchange.
			global::System.GC.KeepAlive (rect);
			return __rsval;
		}
	}
}
