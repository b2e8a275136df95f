/*
 * Java-callable listener that turns each OnSizeChanged callback into a call to the managed Handler
 * delegate, passing the sender given at construction. The constructor creates and initialises the
 * matching Java instance in two steps.
 */
using Android.Runtime;
using System;

namespace Evsanix.DataCapture.Core.UI
{
    [Register("mono/com/evsanix/datacapture/core/ui/DataCaptureViewListenerImplementor")]
    internal sealed class IDataCaptureViewListenerImplementor : Java.Lang.Object, IDataCaptureViewListener
    {
        object sender;

        public EventHandler<DataCaptureViewEventArgs> Handler;

        public IDataCaptureViewListenerImplementor(object sender) :
            base (Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evsanix/datacapture/core/ui/DataCaptureViewListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            Android.Runtime.JNIEnv.FinishCreateInstance (((Java.Lang.Object) this).Handle, "()V");
            this.sender = sender;
        }

        #region IDataCaptureViewListener Members

        public void OnSizeChanged(int width, int height, int screenOrientation)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot lead to invoking null.
            var handler = this.Handler;
            if (handler != null)
                handler(sender, new DataCaptureViewEventArgs(width, height, screenOrientation));
        }

        #endregion

        /// <summary>
        /// Reports whether no handler is attached; value must be non-null because its field is read
        /// directly.
        /// </summary>
        internal static bool __IsEmpty (IDataCaptureViewListenerImplementor value)
        {
            return value.Handler == null;
        }
    }
}
