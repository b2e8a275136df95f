/*
 * Serializes a MarginsWithUnit to JSON by calling the Java static toJson with the object's handle
 * and converting the Java string it returns. The Instance property reads the Java INSTANCE field
 * on its own, apart from ToJson, which is static.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry
{
    [Register("com/evsanix/datacapture/core/common/geometry/MarginsWithUnitSerializer", DoNotGenerateAcw=true)]
    public sealed class MarginsWithUnitSerializer : global::Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/MarginsWithUnitSerializer", typeof (MarginsWithUnitSerializer));

        [Register ("INSTANCE")]
        public static MarginsWithUnitSerializer Instance
        {
            get
            {
                return GetObject<MarginsWithUnitSerializer> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnitSerializer;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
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

        internal MarginsWithUnitSerializer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register ("toJson", "(Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnit;)Ljava/lang/String;", "")]
        public static unsafe string ToJson (global::Evsanix.DataCapture.Core.Common.Geometry.MarginsWithUnit marginsWithUnit)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null margins object is passed on as a Java null, and the Java method decides the
            // result.
            __args [0] = new JniArgumentValue ((marginsWithUnit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) marginsWithUnit).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnit;)Ljava/lang/String;", __args);
            // GetString takes over the returned local reference, copies the text and frees the
            // reference.
            var __rsval = JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // Without this keep-alive, the GC could release marginsWithUnit and its Java object
            // once the handle was read, before Java had finished.
            GC.KeepAlive (marginsWithUnit);
            return __rsval;
        }
    }
}
