/*
 * Hosts the camera preview for scanning inside a layout and hands each recognized barcode to the
 * shared Evsanix scanning service. The constructor builds a capture view on the service's data
 * capture context, and the service attaches the overlay, viewfinder and torch control. Start and
 * Resume register this view as the service's one capture listener and turn the camera on. Pause
 * and Stop detach it and shut the camera down, and a flag means repeated calls on either path do
 * nothing.
 */
using System;
using Android.Content;
using Android.Widget;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Scanning.Enums;
using GARVEVEX.Foundation.Scanning.Interfaces;
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Evsanix.Services;
using GARVEVEX.Foundation.Ui.Controls.Interfaces;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Data;
using Evsanix.DataCapture.Core.UI;

namespace GARVEVEX.Foundation.Scanning.Evsanix.Controls
{
    /// <summary>
    /// Embedded camera view that forwards scans to the shared EvsanixScanningService as the single
    /// barcode capture listener.
    /// </summary>
    public sealed class EvsanixView : RelativeLayout, IEmbeddedScanView, IBarcodeCaptureListener
    {
        private bool scanningStarted;
        /// <summary>
        /// Resolved once per view; the service holds the data capture context and the single
        /// listener slot that this view takes over.
        /// </summary>
        private readonly EvsanixScanningService scanningService = Resolver.Resolve<IScanningService>() as EvsanixScanningService;
        private readonly ILoggerService Logger = new PrefixLoggerProxy(typeof(EvsanixView));

        public EvsanixView(Context context) : base(context)
        {
            Logger.Debug($"Init, context: {(context != null ? "OK" : "NULL")}");
            // The service's context must already exist before a capture view can be bound to it,
            // and Activate is what creates it.
            DataCaptureView view = DataCaptureView.Create(context, scanningService.DataCaptureContext);
            Initialize(view);
            AddView(view);
        }

        public ScanningViewFinderType ViewFinderType { get; set; }

        public event EventHandler<ScanningEventArgs> BarcodeScanEvent;

        private void Initialize(DataCaptureView view)
        {
            scanningService.SetupView(view);
        }

        public void Pause()
        {
            Logger.Debug("Pause scanning");
            StopScanning();
        }

        public void Resume()
        {
            Logger.Debug("Resume scanning");
            StartScanning();
        }

        public void Start()
        {
            Logger.Debug("Start scanning");
            StartScanning();
        }

        public void Stop()
        {
            Logger.Debug("Stop scanning");
            StopScanning();
        }

        private void StartScanning()
        {
            // The flag makes repeated Start or Resume calls do nothing until a Stop or Pause, so
            // the listener is added and the camera switched on only once.
            if (!scanningStarted)
            {
                scanningService.RegisterBarcodeCaptureListener(this);
                scanningService.StartScanning();
                scanningStarted = true;
            }
        }

        private void StopScanning()
        {
            // Stopping also turns the camera off, so Pause releases it rather than only muting
            // results.
            if (scanningStarted)
            {
                scanningService.UnregisterBarcodeCaptureListener(this);
                scanningService.ShutdownScanner();
                scanningStarted = false;
            }
        }

        #region evsanix overrides
        public void OnBarcodeScanned(BarcodeCapture barcodeCapture, BarcodeCaptureSession session, IFrameData frameData)
        {
            // Marking the call as coming from the embedded view keeps the service from finishing
            // the scan; each result either completes a pending read or is published as an event.
            scanningService.HandleBarcodeScanned(session, isFromEmbeddedView:true);
        }

        public void OnObservationStarted(BarcodeCapture barcodeCapture)
        {
        }

        public void OnObservationStopped(BarcodeCapture barcodeCapture)
        { 
        }

        public void OnSessionUpdated(BarcodeCapture barcodeCapture, BarcodeCaptureSession session, IFrameData frameData)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The service removes the listener only if this view is still the registered one, so a
            // view that has already been replaced by another does not detach the newer one.
            scanningService.UnregisterBarcodeCaptureListener(this);
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// A zero handle means the underlying Java peer has been released.
        /// </summary>
        public bool IsDisposed => Handle == IntPtr.Zero;
    }
}
