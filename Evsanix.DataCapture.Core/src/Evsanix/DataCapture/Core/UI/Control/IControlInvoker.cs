/*
 * Wraps a Java object that implements the Java Control interface so that managed code can use it
 * as an IControl. Before the base constructor takes the handle, Validate confirms that the object
 * really is a Control and throws InvalidCastException if it is not. The constructor then keeps a
 * global reference to the object's concrete runtime class, which ThresholdClass reports. Dispose
 * releases that reference before the base object is torn down.
 */
using Android.Runtime;
using System;

namespace Evsanix.DataCapture.Core.UI.Control
{
    [Register("com/evsanix/datacapture/core/ui/control/Control", 
              DoNotGenerateAcw = true)]
    internal class IControlInvoker : Java.Lang.Object, IControl
    {
        /// <summary>
        /// Global JNI reference to the wrapped object's own runtime class, not the interface class;
        /// it is set in the constructor and released in Dispose.
        /// </summary>
        IntPtr class_ref;

        static IntPtr java_class_ref =>
            _members.JniPeerType.PeerReference.Handle;

        public override Java.Interop.JniPeerMembers JniPeerMembers =>
            _members;
        protected override IntPtr ThresholdClass =>
            class_ref;
        protected override Type ThresholdType =>
            _members.ManagedPeerType;

        public static IControl GetObject(
                IntPtr handle,
                JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IControl> (handle, 
                                                         transfer);
        }

        /// <summary>
        /// Runs inside the base-constructor call, so an incompatible handle is rejected before any
        /// wrapper state is created.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
            {
                throw new InvalidCastException (
                    String.Format("Unable to convert instance of type '{0}' " +
                                  "to type '{1}'.",
                                  JNIEnv.GetClassNameFromInstance (handle),
                                  "com.evsanix.datacapture.core.ui.control" +
                                  ".Control"));
            }
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (class_ref);
            // Zeroing after deletion means a repeated Dispose skips DeleteGlobalRef instead of
            // freeing the same reference twice.
            class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IControlInvoker(IntPtr handle, JniHandleOwnership transfer):
            base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference, so it is promoted to a global one for
            // storage and the local one is freed straight away.
            IntPtr value = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(value);
            JNIEnv.DeleteLocalRef(value);
        }

        static readonly Java.Interop.JniPeerMembers _members =
            new XAPeerMembers("com/evsanix/datacapture/core/ui/control/Control",
                              typeof(IControlInvoker));
    }
}
