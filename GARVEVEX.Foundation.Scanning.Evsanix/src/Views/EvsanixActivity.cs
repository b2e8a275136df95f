/*
 * Shows the Evsanix camera preview in an Android activity and forwards each decoded barcode to the
 * shared scanning service. OnCreate builds the view from the service's capture context and
 * subscribes to the service's OnScanDone event. OnResume and OnPause start and stop scanning, and
 * the OnScanDone handler detaches everything and may close the activity.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Scanning.Interfaces;
using GARVEVEX.Foundation.Scanning.Evsanix.Events;
using GARVEVEX.Foundation.Scanning.Evsanix.Services;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Core.Data;
using Evsanix.DataCapture.Core.UI;

namespace GARVEVEX.Foundation.Scanning.Evsanix.Views
{
    [Activity(ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    internal sealed class EvsanixActivity : Activity, IBarcodeCaptureListener
    {
        private readonly ILoggerService Logger = new PrefixLoggerProxy(typeof(EvsanixActivity));
        /// <summary>
        /// The cast yields null if the resolved service is not a EvsanixScanningService, and every
        /// later call here would then throw.
        /// </summary>
        private readonly EvsanixScanningService scanningService = Resolver.Resolve<IScanningService>() as EvsanixScanningService;
        private DataCaptureView dataCaptureView;

        /// <summary>
        /// Of the four listener callbacks, only this one reaches the service; the other three are
        /// empty.
        /// </summary>
        public void OnBarcodeScanned(BarcodeCapture barcodeCapture, BarcodeCaptureSession session, IFrameData frameData)
        {
            scanningService.HandleBarcodeScanned(session, false);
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

        /// <summary>
        /// The view is created from an Activity resolved through Resolver rather than from this
        /// instance. It is passed to SetupView before the listener and the OnScanDone handler are
        /// attached, and only then shown with SetContentView.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            dataCaptureView = DataCaptureView.Create(Resolver.Resolve<Activity>(), scanningService.DataCaptureContext);
            scanningService.SetupView(dataCaptureView);
            scanningService.RegisterBarcodeCaptureListener(this);
            scanningService.OnScanDone += ScanningService_OnScanDone;
            SetContentView(dataCaptureView);
        }

        /// <summary>
        /// Tears down what OnCreate set up: it stops barcode callbacks, detaches the capture
        /// context from the view and unsubscribes itself, so it runs at most once per OnCreate. The
        /// activity closes only when the event sets CloseView.
        /// </summary>
        private void ScanningService_OnScanDone(object sender, ScanDoneEventArgs e)
        {
            scanningService.UnregisterBarcodeCaptureListener(this);
            if (dataCaptureView != null)
            {
                dataCaptureView.DataCaptureContext = null;
            }
            dataCaptureView = null;
            Logger.Debug("Unregister ScanningService_OnScanDone");
            scanningService.OnScanDone -= ScanningService_OnScanDone;
            if (e.CloseView)
            {
                Finish();
            }
        }

        public override void OnCreate(Bundle savedInstanceState, PersistableBundle persistentState)
        {
            base.OnCreate(savedInstanceState, persistentState);
        }

        protected override void OnResume()
        {
            base.OnResume();
            Logger.Debug("OnResume");
            scanningService.StartScanning();
        }

        /// <summary>
        /// Runs on every pause, so scanning is finished and the scanner shut down each time.
        /// OnResume calls StartScanning again when the activity returns.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            Logger.Debug("OnPause");
            scanningService.FinishScanning(null, true);
            scanningService.ShutdownScanner();
        }

        public override void OnBackPressed()
        {
            // base.OnBackPressed runs before FinishScanning, and this call passes false where
            // OnPause passes true.
            base.OnBackPressed();
            scanningService.FinishScanning(null, false);
        }
    }
}
