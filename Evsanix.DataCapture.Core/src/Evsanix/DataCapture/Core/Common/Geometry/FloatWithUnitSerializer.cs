/*
 * Turns a FloatWithUnit into a JSON string by passing its JNI handle to the Java static toJson and
 * copying the result into a .NET string. Instance exposes the Java INSTANCE field, but ToJson is
 * static and runs without it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry
{
    [Register("com/evsanix/datacapture/core/common/geometry/FloatWithUnitSerializer", DoNotGenerateAcw=true)]
    public sealed class FloatWithUnitSerializer : global::Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/FloatWithUnitSerializer", typeof (FloatWithUnitSerializer));

        [Register ("INSTANCE")]
        public static FloatWithUnitSerializer Instance
        {
            get
            {
                return GetObject<FloatWithUnitSerializer> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnitSerializer;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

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

        internal FloatWithUnitSerializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register ("toJson", "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)Ljava/lang/String;", "")]
        public static unsafe string ToJson (global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit floatWithUnit)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // Passing null sends a Java null, and the Java method decides the outcome.
            __args [0] = new JniArgumentValue ((floatWithUnit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) floatWithUnit).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)Ljava/lang/String;", __args);
            // GetString consumes the returned local reference, so no separate delete is needed.
            var __rsval = JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // Placed after the call so the GC cannot finalize floatWithUnit and release its Java
            // object while Java is still reading it.
            GC.KeepAlive (floatWithUnit);
            return __rsval;
        }
    }
}
