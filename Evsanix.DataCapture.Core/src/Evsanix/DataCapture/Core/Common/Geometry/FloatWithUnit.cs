/*
 * Wraps a Java value that pairs a float with a MeasureUnit. The public constructor creates the
 * Java object, and Value and Unit read it back through its getters. Equals, GetHashCode and
 * ToString forward to Java's equals, hashCode and toString, so equality and text follow the Java
 * implementation. All calls are nonvirtual, which the sealed class allows.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry
{
    [Register("com/evsanix/datacapture/core/common/geometry/FloatWithUnit", DoNotGenerateAcw=true)]
    public sealed class FloatWithUnit : global::Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/FloatWithUnit", typeof (FloatWithUnit));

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
        /// Used when Java hands back an existing object, for example from the Left or Top getters
        /// of MarginsWithUnit.
        /// </summary>
        internal FloatWithUnit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(FLcom/evsanix/datacapture/core/common/geometry/MeasureUnit;)V", "")]
        public unsafe FloatWithUnit (float value, global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit unit) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor may already have given this object a handle; then the Java
            // object exists and nothing more is created.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (value);
            __args [1] = new JniArgumentValue ((unit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) unit).Handle);
            // StartCreateInstance allocates the Java object, SetHandle binds it to this peer, and
            // only then does FinishCreateInstance run the Java constructor with value and unit.
            // Binding first lets this peer be found if Java calls back during construction.
            var __r = _members.InstanceMethods.StartCreateInstance ("(FLcom/evsanix/datacapture/core/common/geometry/MeasureUnit;)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(FLcom/evsanix/datacapture/core/common/geometry/MeasureUnit;)V", this, __args);
            // Keeps unit's peer alive until the Java constructor has used its handle.
            GC.KeepAlive (unit);
        }

        public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit Unit
        {
            [Register ("getUnit", "()Lcom/evsanix/datacapture/core/common/geometry/MeasureUnit;", "")] get {
                return GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.MeasureUnit> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getUnit.()Lcom/evsanix/datacapture/core/common/geometry/MeasureUnit;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe float Value
        {
            [Register ("getValue", "()F", "")] get {
                return _members.InstanceMethods.InvokeNonvirtualSingleMethod ("getValue.()F", this, null);
            }
        }

        /// <summary>
        /// Compares on the Java side, so two distinct wrappers over equal Java values compare
        /// equal; a null obj is sent as a Java null.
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
            // The hash comes from Java's hashCode, the same side that decides Equals.
            return _members.InstanceMethods.InvokeNonvirtualInt32Method ("hashCode.()I", this, null);
        }

        [Register ("toString", "()Ljava/lang/String;", "")]
        public override sealed unsafe string ToString ()
        {
            return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("toString.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
