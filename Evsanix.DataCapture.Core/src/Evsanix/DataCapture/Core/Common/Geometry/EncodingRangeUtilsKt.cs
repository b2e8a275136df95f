/*
 * Gives .NET a peer type for a Java class whose members are not exposed here. Besides the member
 * table and class handle, it only overrides the properties the base class uses to find that Java
 * class and managed type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry
{
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/EncodingRangeUtilsKt", DoNotGenerateAcw=true)]
    public sealed class EncodingRangeUtilsKt : global::Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/EncodingRangeUtilsKt", typeof (EncodingRangeUtilsKt));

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

        /// <summary>
        /// The only constructor wraps an existing Java reference, so managed code cannot create new
        /// instances of this class.
        /// </summary>
        internal EncodingRangeUtilsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}
