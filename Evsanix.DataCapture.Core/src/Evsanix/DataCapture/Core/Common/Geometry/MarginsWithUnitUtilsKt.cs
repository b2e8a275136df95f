/*
 * Exposes one Java static factory that takes a single float and a MeasureUnit and returns a
 * MarginsWithUnit. The rest of the class is the usual peer plumbing: the member table, the class
 * handle and the threshold overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry
{
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/MarginsWithUnitUtilsKt", DoNotGenerateAcw=true)]
    public sealed class MarginsWithUnitUtilsKt : global::Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/MarginsWithUnitUtilsKt", typeof (MarginsWithUnitUtilsKt));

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

        internal MarginsWithUnitUtilsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// The method shares its name with the MarginsWithUnit type, so the return and GetObject
        /// types are written with global::; inside this class the bare name would resolve to the
        /// method. The Java method decides how margin and unit are used, and a null unit reaches
        /// Java as null.
        /// </summary>
        [Register ("MarginsWithUnit", "(FLcom/evsanix/datacapture/core/common/geometry/MeasureUnit;)Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnit;", "")]
        public static unsafe global::Evsanix.DataCapture.Core.Common.Geometry.MarginsWithUnit MarginsWithUnit (float margin, global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit unit)
        {
            // margin travels as a JNI float value and unit as an object handle, in the order the
            // signature string lists them.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (margin);
            __args [1] = new JniArgumentValue ((unit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) unit).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("MarginsWithUnit.(FLcom/evsanix/datacapture/core/common/geometry/MeasureUnit;)Lcom/evsanix/datacapture/core/common/geometry/MarginsWithUnit;", __args);
            // GetObject wraps the returned reference as a MarginsWithUnit peer and takes ownership
            // of the local reference.
            var __rsval = GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.MarginsWithUnit> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // Keeps unit's managed peer reachable until Java has finished with its handle.
            GC.KeepAlive (unit);
            return __rsval;
        }
    }
}
