/*
 * Exposes a Java enum of anchor positions to .NET through JNI. Each static property reads one Java
 * static field and returns its managed peer. GetValues and ValueOf call the enum's static values
 * and valueOf methods. The remaining members hand the shared member table and class handle to the
 * Java.Lang.Enum base. Only that table is kept on the managed side, so every property read goes
 * back into Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Geometry
{
    [Register("com/evsanix/datacapture/core/common/geometry/Anchor", DoNotGenerateAcw=true)]
    public sealed class Anchor : global::Java.Lang.Enum
    {
        /// <summary>
        /// Per-class table that finds the Java class and looks up field and method IDs from the
        /// "name.signature" keys passed to it; every member below goes through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/common/geometry/Anchor", typeof (Anchor));

        /// <summary>
        /// The field is read again on each call. TransferLocalRef lets GetObject release the JNI
        /// local reference once it has found or made the managed peer, so repeated reads do not
        /// pile up local references.
        /// </summary>
        [Register ("BOTTOM_CENTER")]
        public static Anchor BottomCenter
        {
            get
            {
                return GetObject<Anchor> (_members.StaticFields.GetObjectValue ("BOTTOM_CENTER.Lcom/evsanix/datacapture/core/common/geometry/Anchor;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("BOTTOM_LEFT")]
        public static Anchor BottomLeft
        {
            get
            {
                return GetObject<Anchor> (_members.StaticFields.GetObjectValue ("BOTTOM_LEFT.Lcom/evsanix/datacapture/core/common/geometry/Anchor;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("BOTTOM_RIGHT")]
        public static Anchor BottomRight
        {
            get
            {
                return GetObject<Anchor> (_members.StaticFields.GetObjectValue ("BOTTOM_RIGHT.Lcom/evsanix/datacapture/core/common/geometry/Anchor;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("CENTER")]
        public static Anchor Center
        {
            get
            {
                return GetObject<Anchor> (_members.StaticFields.GetObjectValue ("CENTER.Lcom/evsanix/datacapture/core/common/geometry/Anchor;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("CENTER_LEFT")]
        public static Anchor CenterLeft
        {
            get
            {
                return GetObject<Anchor> (_members.StaticFields.GetObjectValue ("CENTER_LEFT.Lcom/evsanix/datacapture/core/common/geometry/Anchor;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("CENTER_RIGHT")]
        public static Anchor CenterRight
        {
            get
            {
                return GetObject<Anchor> (_members.StaticFields.GetObjectValue ("CENTER_RIGHT.Lcom/evsanix/datacapture/core/common/geometry/Anchor;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("TOP_CENTER")]
        public static Anchor TopCenter
        {
            get
            {
                return GetObject<Anchor> (_members.StaticFields.GetObjectValue ("TOP_CENTER.Lcom/evsanix/datacapture/core/common/geometry/Anchor;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("TOP_LEFT")]
        public static Anchor TopLeft
        {
            get
            {
                return GetObject<Anchor> (_members.StaticFields.GetObjectValue ("TOP_LEFT.Lcom/evsanix/datacapture/core/common/geometry/Anchor;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("TOP_RIGHT")]
        public static Anchor TopRight
        {
            get
            {
                return GetObject<Anchor> (_members.StaticFields.GetObjectValue ("TOP_RIGHT.Lcom/evsanix/datacapture/core/common/geometry/Anchor;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Raw handle of the Java class, declared new so it hides the base class's class_ref with
        /// this class's own.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the base class which Java class and managed type
        /// this wrapper stands for.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer says who owns
        /// the passed reference.
        /// </summary>
        internal Anchor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// valueOf needs the exact Java constant name, for example "TOP_LEFT" as in the Register
        /// attributes, not the C# name TopLeft; Java's valueOf rejects unknown names with an
        /// IllegalArgumentException.
        /// </summary>
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/geometry/Anchor;", "")]
        internal static unsafe Anchor ValueOf (string name)
        {
            // The Java string is a local reference made here, so the finally block deletes it
            // whether valueOf returns or throws.
            var native_name = JNIEnv.NewString (name);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/geometry/Anchor;", __args);
                return GetObject<Anchor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        /// <summary>
        /// Calls values with no arguments and copies the returned Java array into a new managed
        /// Anchor[], one peer per element.
        /// </summary>
        [Register ("values", "()[Lcom/evsanix/datacapture/core/common/geometry/Anchor;", "")]
        public static unsafe Anchor[] GetValues () { return (Anchor[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/evsanix/datacapture/core/common/geometry/Anchor;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (Anchor)); }
    }
}
