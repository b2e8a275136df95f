/*
 * Wraps a Java serializer for anchors. The static ToJson passes an Anchor's JNI handle to the Java
 * static toJson method and converts the Java string it returns into a .NET string. Instance reads
 * the Java INSTANCE field on its own, and ToJson does not need it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry
{
    [Register("com/evsanix/datacapture/core/common/geometry/AnchorSerializer", DoNotGenerateAcw=true)]
    public sealed class AnchorSerializer : global::Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/AnchorSerializer", typeof (AnchorSerializer));

        [Register ("INSTANCE")]
        public static AnchorSerializer Instance
        {
            get
            {
                return GetObject<AnchorSerializer> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/evsanix/datacapture/core/common/geometry/AnchorSerializer;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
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

        internal AnchorSerializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register ("toJson", "(Lcom/evsanix/datacapture/core/common/geometry/Anchor;)Ljava/lang/String;", "")]
        public static unsafe string ToJson (global::Evsanix.DataCapture.Core.Common.Geometry.Anchor anchor)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null anchor becomes a null JNI reference, and the Java method decides what happens
            // with it.
            __args [0] = new JniArgumentValue ((anchor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) anchor).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/evsanix/datacapture/core/common/geometry/Anchor;)Ljava/lang/String;", __args);
            // GetString copies the Java string into a managed string and releases the local
            // reference.
            var __rsval = JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // Only the raw handle went to Java, so this keeps the managed anchor, and with it its
            // Java reference, reachable until the call has returned.
            GC.KeepAlive (anchor);
            return __rsval;
        }
    }
}
