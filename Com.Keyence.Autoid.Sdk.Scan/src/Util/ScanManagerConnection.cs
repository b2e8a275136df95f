/*
 * Declares the C# view of a Java connection object that hands out an IScanManagerService and
 * reports state changes through a nested listener interface.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Keyence.Autoid.Sdk.Scan.Util
{
    [Register("com/keyence/autoid/sdk/scan/util/IScanManagerConnection", "", "Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnectionInvoker")]
    public interface IScanManagerConnection : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Read-only: the Java getService method is exposed as a property getter.
        /// </summary>
        IScanManagerService Service
        {
            [Register("getService", "()Lcom/keyence/autoid/sdk/scan/IScanManagerService;", "GetGetServiceHandler:Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnectionInvoker, Keyence.BarcodeScannerBinding")]
            get;
        }

        [Register("initialize", "()V", "GetInitializeHandler:Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnectionInvoker, Keyence.BarcodeScannerBinding")]
        void Initialize();

        [Register("releaseService", "()V", "GetReleaseServiceHandler:Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnectionInvoker, Keyence.BarcodeScannerBinding")]
        void ReleaseService();

        /// <summary>
        /// Takes the nested Java interface IScanManagerConnection$OnStateChangeListener, which
        /// appears in C# under the flattened name IScanManagerConnectionOnStateChangeListener.
        /// </summary>
        [Register("setListener", "(Lcom/keyence/autoid/sdk/scan/util/IScanManagerConnection$OnStateChangeListener;)V", "GetSetListener_Lcom_keyence_autoid_sdk_scan_util_IScanManagerConnection_OnStateChangeListener_Handler:Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnectionInvoker, Keyence.BarcodeScannerBinding")]
        void SetListener(IScanManagerConnectionOnStateChangeListener p0);
    }

    [Register("com/keyence/autoid/sdk/scan/util/IScanManagerConnection$OnStateChangeListener", "", "Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnectionOnStateChangeListenerInvoker")]
    public partial interface IScanManagerConnectionOnStateChangeListener : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so anything a listener needs to know about the
        /// change must be read elsewhere, such as from the connection's Service property.
        /// </summary>
        [Register("onStateChange", "()V", "GetOnStateChangeHandler:Com.Keyence.Autoid.Sdk.Scan.Util.IScanManagerConnectionOnStateChangeListenerInvoker, Keyence.BarcodeScannerBinding")]
        void OnStateChange();
    }
}
