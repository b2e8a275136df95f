/*
 * Renders a ScanView on Android by choosing its native view. When the resolved scanning service
 * supports embedding and is an EvsanixScanningService, the native view is an EvsanixView scan
 * control; otherwise it is a TextView notice. Scans from the embedded control are republished
 * through the scanning service. The control is started, paused and resumed from two sources:
 * changes to the element's ScanEnabled and ViewFinderType properties, and a
 * "ScanningServiceStateChangedEvent" subscription on the resolved event broker. That subscription
 * is made while the view is built and removed on dispose.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Views;
using Android.Widget;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Scanning.Interfaces;
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Evsanix.Controls;
using GARVEVEX.Foundation.Scanning.Evsanix.Services;
using GARVEVEX.Foundation.Scanning.Services;
using GARVEVEX.Foundation.Ui.Controls.CSharpControls;
using GARVEVEX.Foundation.Ui.Controls.Interfaces;
using Xamarin.Forms.Platform.Android;
using static GARVEVEX.Foundation.Ui.Controls.CSharpControls.ScanView;

namespace GARVEVEX.Foundation.Ui.Controls.Scanning.Droid.Renderers
{
    internal class ScanViewRenderer : ViewRenderer<ScanView, View>
    {
        private readonly ILoggerService Logger = new PrefixLoggerProxy("ScanView.ScanViewRenderer");

        /// <summary>
        /// Stays null until an EvsanixView is created, so every use of it is null-conditional or
        /// checked first.
        /// </summary>
        private IEmbeddedScanView _scanControl;
        /// <summary>
        /// Set in BuildNativeView; the state-change handler reads ScanEnabled from it.
        /// </summary>
        private ScanView _scanView;

        public ScanViewRenderer(Context context) : base(context)
        { }

        private void OnScanningServiceStateChangedEvent(object sender, ScanningServiceStateChangedEventArgs args)
        {
            Logger.Debug($"OnScanningServiceStateChangedEvent, IsEnabled: {args.IsEnabled}, ScanEnabled: {_scanView.ScanEnabled}");

            // With a null control the comparison yields false, so the null case also takes the
            // "disposed" branch.
            if (_scanControl?.IsDisposed == false)
            {
                // Scanning resumes only when both the service and the element allow it; a service
                // that is enabled while ScanEnabled is false still pauses.
                if (args.IsEnabled && _scanView.ScanEnabled)
                {
                    _scanControl?.Resume();
                }
                else
                {
                    _scanControl?.Pause();
                }
            }
            else
            {
                Logger.Debug("OnScanningServiceStateChangedEvent, Scan control is disposed");
            }
        }

        private void RegisterOnScanningServiceStateChangedEvent()
        {
            Logger.Debug("Registering ScanningServiceStateChangedEvent");
            var broker = Resolver.Resolve<GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker.EventBroker>();
            if (broker != null)
            {
                // The handler is bound by method name through reflection, so renaming
                // OnScanningServiceStateChangedEvent makes CreateDelegate throw at runtime.
                var handler = Delegate.CreateDelegate(typeof(EventHandler<ScanningServiceStateChangedEventArgs>), this, "OnScanningServiceStateChangedEvent");
                broker.RegisterSubscriber("ScanningServiceStateChangedEvent", handler);
                Logger.Debug("ScanningServiceStateChangedEvent registered");
            }
        }

        private void UnregisterOnScanningServiceStateChangedEvent()
        {
            Logger.Debug("Unregistering ScanningServiceStateChangedEvent");
            var broker = Resolver.Resolve<GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker.EventBroker>();
            if (broker != null)
            {
                // A new delegate is built here with the same target and method as the registered
                // one; delegates made this way compare equal.
                var handler = Delegate.CreateDelegate(typeof(EventHandler<ScanningServiceStateChangedEventArgs>), this, "OnScanningServiceStateChangedEvent");
                broker.UnregisterSubscriber("ScanningServiceStateChangedEvent", handler);
                Logger.Debug("ScanningServiceStateChangedEvent unregistered");
            }      
        }

        protected override void OnElementChanged(ElementChangedEventArgs<ScanView> e)
        {
            base.OnElementChanged(e);

            // The native view is built only once; a later element arriving while Control exists
            // does not rebuild it.
            if (e.NewElement != null && Control == null)
            {
                BuildNativeView(e.NewElement);
            }
        }

        private void BuildNativeView(ScanView element)
        {
            var scanningService = Resolver.Resolve<IScanningService>();
            // This notice stays the native view unless the service supports embedding and is a
            // EvsanixScanningService.
            View nativeView = new TextView(Context) { Text = $"{scanningService.GetType().Name} does not support embedded view!" };
            _scanView = element;

            // if the scan view is reattached change the event handler association
            if (_scanControl != null)
            {
                // Detaching first keeps the old control from dispatching scans after it is
                // replaced, and Stop halts its scanning.
                _scanControl.BarcodeScanEvent -= DispatchBarcodeScanEvent;
                _scanControl.Stop();
            }
             
            if (scanningService.SupportsEmbeddedView)
            {
                if (scanningService is EvsanixScanningService)
                {
                    var evsanixView = new EvsanixView(Context);
                    _scanControl = evsanixView;
                    nativeView = evsanixView;
                    _scanControl.ViewFinderType = element.ViewFinderType;
                    _scanControl.BarcodeScanEvent += DispatchBarcodeScanEvent;
                }

                if (element.ScanEnabled)
                {
                    // The null-conditional call covers a service that supports embedding but
                    // created no control.
                    _scanControl?.Start();
                }

                // Unregistering before registering keeps a repeated build from subscribing the
                // handler twice.
                UnregisterOnScanningServiceStateChangedEvent();
                RegisterOnScanningServiceStateChangedEvent();
            }

            SetNativeControl(nativeView);
        }

        /// <summary>
        /// Wraps the result in new event args and publishes it through the service only if the
        /// service derives from AbstractScanningService; otherwise the scan is dropped without
        /// notice.
        /// </summary>
        private void DispatchBarcodeScanEvent(object sender, ScanningEventArgs e)
        {
            (Resolver.Resolve<IScanningService>() as AbstractScanningService)?.PublishBarcodeScanEvent(new ScanningEventArgs(e.BarcodeResult));
        }

        private void LogBarcodeResult(BarcodeResult barcodeResult)
        {
            Logger.Debug("Barcode scanned: " + barcodeResult.Barcode);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            void LogPropertyValue(string propertyName, object obj)
            {                
                Logger.Debug("Property changed: " + propertyName + ", value: " + GetPropertyValue(obj, propertyName));
            }

            // Looks up a public instance property by exact name and returns "NULL" when the
            // property is missing or its value is null.
            string GetPropertyValue(object @as, string pN)
            {             
                return @as.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(p => p.Name.Equals(pN)).FirstOrDefault()?.GetValue(@as)?.ToString() ?? "NULL";
            }

            base.OnElementPropertyChanged(sender, e);

            // Only changes raised by a ScanView are handled.
            if (sender is ScanView sv)
            {
                if (e.PropertyName == ScanEnabledProperty.PropertyName)
                {
                    LogPropertyValue(e.PropertyName, sender);
                    if (sv.ScanEnabled)
                    {
                        // Unlike the broker handler, this ignores the service's enabled state.
                        _scanControl?.Resume();
                    }
                    else
                    {
                        _scanControl?.Pause();
                    }
                }
                else if (e.PropertyName == ScanView.ViewFinderTypeProperty.PropertyName)
                {
                    LogPropertyValue(e.PropertyName, sender);
                    // Before a control exists, the change is not kept here; BuildNativeView reads
                    // ViewFinderType from the element instead.
                    if (_scanControl != null)
                    {
                        _scanControl.ViewFinderType = sv.ViewFinderType;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Removes the broker subscription made in BuildNativeView before base disposal,
            // whatever the value of disposing.
            UnregisterOnScanningServiceStateChangedEvent();

            Logger.Debug("Renderer disposed");
            base.Dispose(disposing);
        }
    }
}
