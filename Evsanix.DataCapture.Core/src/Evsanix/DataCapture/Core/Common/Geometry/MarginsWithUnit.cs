/*
 * Wraps a Java object holding four FloatWithUnit margins, one per side, and each side can carry
 * its own MeasureUnit. The public constructor takes the sides in left, top, right, bottom order to
 * match the Java constructor signature, and builds the Java object through JNI. Left, Top, Right
 * and Bottom each call the matching Java getter and return a managed peer for the FloatWithUnit it
 * gives. Equals, GetHashCode and ToString delegate to Java, so equality covers whatever Java's
 * equals compares.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry
{
    [Register("com/evsanix/datacapture/core/common/geometry/MarginsWithUnit", DoNotGenerateAcw=true)]
    public sealed class MarginsWithUnit : global::Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/MarginsWithUnit", typeof (MarginsWithUnit));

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
        /// The runtime calls this when it wraps an existing Java reference, for instance the result
        /// of MarginsWithUnitUtilsKt.MarginsWithUnit.
        /// </summary>
        internal MarginsWithUnit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V", "")]
        public unsafe MarginsWithUnit (global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit left, global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit top, global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit right, global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit bottom) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Creation is skipped when the base constructor has already attached a Java handle.
            if (Handle != IntPtr.Zero)
                return;

            // Argument slots must follow the signature string: left, top, right, bottom, so
            // __args[1] is top. Reordering the C# parameters without the slots would put a margin
            // on the wrong side.
            JniArgumentValue* __args = stackalloc JniArgumentValue [4];
            __args [0] = new JniArgumentValue ((left == null) ? IntPtr.Zero : ((global::Java.Lang.Object) left).Handle);
            __args [1] = new JniArgumentValue ((top == null) ? IntPtr.Zero : ((global::Java.Lang.Object) top).Handle);
            __args [2] = new JniArgumentValue ((right == null) ? IntPtr.Zero : ((global::Java.Lang.Object) right).Handle);
            __args [3] = new JniArgumentValue ((bottom == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bottom).Handle);
            // The three steps run in this order so that this peer owns the new Java handle before
            // the Java constructor body runs.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V", this, __args);
            // Each side's wrapper stays reachable until the Java constructor has received its
            // handle.
            GC.KeepAlive (left);
            GC.KeepAlive (top);
            GC.KeepAlive (right);
            GC.KeepAlive (bottom);
        }

        /// <summary>
        /// The getters appear alphabetically, not in constructor order. Each call asks Java again
        /// and wraps the returned reference, taking over its local reference.
        /// </summary>
        public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit Bottom
        {
            [Register ("getBottom", "()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")] get {
                return GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBottom.()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit Left
        {
            [Register ("getLeft", "()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")] get {
                return GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLeft.()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit Right
        {
            [Register ("getRight", "()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")] get {
                return GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getRight.()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit Top
        {
            [Register ("getTop", "()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")] get {
                return GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTop.()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Equality is decided by Java's equals. obj is kept alive in the finally block even if
        /// Java throws.
        /// </summary>
        [Register ("equals", "(Ljava/lang/Object;)Z", "")]
        public override sealed unsafe bool Equals (global::Java.Lang.Object obj)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
            try {
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("equals.(Ljava/lang/Object;)Z", this, __args);
            } finally {
                GC.KeepAlive (obj);
            }
        }

        [Register ("hashCode", "()I", "")]
        public override sealed unsafe int GetHashCode ()
        {
            // Hashing uses Java's hashCode, so it follows the same side as Equals.
            return _members.InstanceMethods.InvokeNonvirtualInt32Method ("hashCode.()I", this, null);
        }

        [Register ("toString", "()Ljava/lang/String;", "")]
        public override sealed unsafe string ToString ()
        {
            // The text is whatever Java's toString produces, copied into a .NET string.
            return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("toString.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
