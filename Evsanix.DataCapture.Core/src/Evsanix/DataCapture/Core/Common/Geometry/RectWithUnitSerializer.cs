/*
 * Turns a RectWithUnit into JSON text through a static Java method, passing its handle and
 * converting the returned Java string. The Instance property reads the Java singleton field
 * separately, and ToJson does not need it.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/RectWithUnitSerializer", DoNotGenerateAcw=true)]
	public sealed class RectWithUnitSerializer : global::Java.Lang.Object {
		[Register ("INSTANCE")]
		public static global::Evsanix.DataCapture.Core.Common.Geometry.RectWithUnitSerializer Instance {
			get {
				// Each access performs a new static field read and wraps the result.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.RectWithUnitSerializer> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/evsanix/datacapture/core/common/geometry/RectWithUnitSerializer;").Handle,
				                                                                                                                     JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ToJson is resolved through this table by its name-and-signature string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/RectWithUnitSerializer", typeof (RectWithUnitSerializer));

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

		internal RectWithUnitSerializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("toJson", "(Lcom/evsanix/datacapture/core/common/geometry/RectWithUnit;)Ljava/lang/String;", "")]
		public static unsafe string ToJson (global::Evsanix.DataCapture.Core.Common.Geometry.RectWithUnit rectWithUnit)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null rectWithUnit is passed as a Java null reference.
			__args [0] = new JniArgumentValue (rectWithUnit == null ? IntPtr.Zero : ((global::Java.Lang.Object) rectWithUnit).Handle);
			// This is a static JNI call, so no receiver object is needed.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/evsanix/datacapture/core/common/geometry/RectWithUnit;)Ljava/lang/String;", __args);
			var __rsval = JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// KeepAlive follows the string conversion, keeping the argument peer alive through the
			// whole call.
			global::System.GC.KeepAlive (rectWithUnit);
			return __rsval;
		}
	}
}
