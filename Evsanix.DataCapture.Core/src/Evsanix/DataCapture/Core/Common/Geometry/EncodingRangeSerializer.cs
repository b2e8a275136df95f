/*
 * Turns an EncodingRange from the buffer namespace imported below into JSON text. It calls the
 * Java static toJson method through JNI and copies the returned Java string. The Instance property
 * separately reads the Java INSTANCE field, and ToJson does not use it.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Core.Common.Buffer;

namespace Evsanix.DataCapture.Core.Common.Geometry
{
    [Register("com/evsanix/datacapture/core/common/geometry/EncodingRangeSerializer", DoNotGenerateAcw=true)]
    public sealed class EncodingRangeSerializer : global::Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/EncodingRangeSerializer", typeof (EncodingRangeSerializer));

        [Register ("INSTANCE")]
        public static EncodingRangeSerializer Instance
        {
            get
            {
                return GetObject<EncodingRangeSerializer> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/evsanix/datacapture/core/common/geometry/EncodingRangeSerializer;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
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

        internal EncodingRangeSerializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register ("toJson", "(Lcom/evsanix/datacapture/core/common/buffer/EncodingRange;)Ljava/lang/String;", "")]
        public static unsafe string ToJson (EncodingRange encodingRange)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // Null maps to a zero handle, that is, a Java null argument; the Java method decides
            // the result.
            __args [0] = new JniArgumentValue ((encodingRange == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encodingRange).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/evsanix/datacapture/core/common/buffer/EncodingRange;)Ljava/lang/String;", __args);
            // TransferLocalRef hands the returned local reference to GetString, which frees it
            // after copying the characters.
            var __rsval = JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // Stops encodingRange from being collected, and its Java peer from being released,
            // while Java still holds the bare handle taken above.
            GC.KeepAlive (encodingRange);
            return __rsval;
        }
    }
}
