/*
 * Wraps a Java class that exposes no callable members here. The type carries only the peer
 * plumbing: the member table, the class handle and the threshold overrides, so that a Java
 * instance of it can be represented in .NET.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry
{
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/geometry/AnchorUtilsKt", DoNotGenerateAcw=true)]
    public sealed class AnchorUtilsKt : global::Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/AnchorUtilsKt", typeof (AnchorUtilsKt));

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
        /// Only the runtime builds this wrapper, from an existing Java reference; there is no
        /// public constructor.
        /// </summary>
        internal AnchorUtilsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}
