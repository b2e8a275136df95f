/*
 * Wraps a Java object that implements the Java DataCaptureOverlay interface so that managed code
 * can use it as an IDataCaptureOverlay. Before the base constructor stores the handle, Validate
 * checks the handle against the interface class and throws InvalidCastException if they do not
 * match. The constructor then holds a global reference to the object's runtime class, which
 * ThresholdClass returns. Dispose frees that reference before disposing the base object.
 */
using Android.Runtime;
using System;

namespace Evsanix.DataCapture.Core.UI.Overlay
{
    [Register("com/evsanix/datacapture/core/ui/overlay/DataCaptureOverlay",
              DoNotGenerateAcw = true)]
    internal class IDataCaptureOverlayInvoker : Java.Lang.Object, IDataCaptureOverlay
    {
        /// <summary>
        /// Global reference to the concrete Java class of the wrapped object, kept alive from
        /// construction until Dispose.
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

        public static IDataCaptureOverlay GetObject(
                IntPtr handle,
                JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IDataCaptureOverlay>(
                       handle, transfer);
        }

        /// <summary>
        /// Called inside the base-constructor argument list, so an incompatible handle fails before
        /// the base object takes it.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
            {
                throw new InvalidCastException (
                    String.Format (
                        "Unable to convert instance of type '{0}' " +
                        "to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle),
                        "com.evsanix.datacapture.core.ui.overlay" +
                        ".DataCaptureOverlay"));
            }
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (class_ref);
            // Resetting to zero makes a later Dispose skip the delete, so the same global
            // reference is never freed twice.
            class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IDataCaptureOverlayInvoker(
                IntPtr handle, JniHandleOwnership transfer):
            base (Validate (handle), transfer)
        {
            // The class handle comes back as a local reference; it is copied into a global
            // reference for the stored field and the local one is released at once.
            IntPtr value = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(value);
            JNIEnv.DeleteLocalRef(value);
        }

        static readonly Java.Interop.JniPeerMembers _members =
            new XAPeerMembers("com/evsanix/datacapture/core/ui/overlay/DataCaptureOverlay",
                              typeof(IDataCaptureOverlayInvoker));
    }
}
