/*
 * Searches for printers over Bluetooth, network or USB with the LinkOS discoverers and reports the
 * outcome through the DiscoverFinished and DiscoveryError events. StartDiscovery records the
 * connection type, swaps in a fresh discovery handler wired to this service's callbacks, and
 * starts the matching search. GetDiscoveredPrinters and ErrorMessage read from that latest
 * handler. They give results after one of the events fires, and they fail with a null handler if
 * StartDiscovery has never run.
 */
using Android;
using Android.App;
using Android.Bluetooth;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using LinkOS.Plugin;
using static MisaVio.Common.ApplicationCommon;
using MisaVio.DataObjects;
using MisaVio.Services;
using System;
using System.Collections.Generic;

namespace MisaVio.Droid.Services
{
    class ZebraPrinterDiscoveryService : IPrinterDiscoveryService
    {
        /// <summary>
        /// Request code handed to RequestPermissions; the activity's permission result for this
        /// request carries this value.
        /// </summary>
        public const int RequestLocationId = 0;

        public event EventHandler DiscoverFinished;
        public event EventHandler DiscoveryError;

        /// <summary>
        /// The Bluetooth search runs only once this permission is granted.
        /// </summary>
        public readonly string[] PermissionsLocation = { Manifest.Permission.AccessCoarseLocation };

        /// <summary>
        /// Recorded by StartDiscovery so GetDiscoveredPrinters knows whether the results carry a
        /// Bluetooth friendly name.
        /// </summary>
        private PrinterConnectionType connectionType;
        private readonly Activity activity;
        private ZebraLinkOSPrinting.DiscoveryHandlerImplementation discoveryHandler;

        public ZebraPrinterDiscoveryService(Activity activity)
        {
            this.activity = activity;
        }

        public string ErrorMessage => discoveryHandler.ErrorMessage;

        public IEnumerable<DiscoveredPrinterData> GetDiscoveredPrinters()
        {
            var printers = new List<DiscoveredPrinterData>();

            foreach (var printer in discoveryHandler.DiscoveredPrinters)
            {
                if (connectionType == PrinterConnectionType.Bluetooth)
                {
                    // Bluetooth results are cast to the Bluetooth printer interface to read
                    // FriendlyName; other connection types get an empty name.
                    printers.Add(new DiscoveredPrinterData() { Address = printer.Address, FriendlyName = (printer as LinkOS.Plugin.Abstractions.IDiscoveredPrinterBluetooth).FriendlyName });
                }
                else
                {
                    printers.Add(new DiscoveredPrinterData() { Address = printer.Address, FriendlyName = "" });
                }
            }
            return printers;
        }

        public void StartDiscovery(PrinterConnectionType connectionType)
        {
            this.connectionType = connectionType;
            // Detaching from the previous handler stops a late callback from an earlier search
            // from raising this service's events.
            if (discoveryHandler != null)
            {
                discoveryHandler.Finished -= DiscoveryHandler_Finished;
                discoveryHandler.ErrorOccured -= DiscoveryHandler_ErrorOccured;
            }
            discoveryHandler = new ZebraLinkOSPrinting.DiscoveryHandlerImplementation();
            discoveryHandler.Finished += DiscoveryHandler_Finished;
            discoveryHandler.ErrorOccured += DiscoveryHandler_ErrorOccured;

            // A connection type not listed here starts no search, so neither event fires.
            switch (connectionType)
            {
                case PrinterConnectionType.Bluetooth:
                    FindBluetoothPrinters();
                    break;
                case PrinterConnectionType.Network:
                    FindNetworkPrinters();
                    break;
                case PrinterConnectionType.USB:
                    FindUsbPrinters();
                    break;
                default:
                    break;
            }
        }

        public void CancelDiscovery()
        {
            // Only Android Bluetooth discovery is stopped; network and USB searches are left as
            // they are.
            if (BluetoothAdapter.DefaultAdapter.IsDiscovering)
            {
                BluetoothAdapter.DefaultAdapter.CancelDiscovery();
            }
        }

        private void FindBluetoothPrinters()
        {
            if (ContextCompat.CheckSelfPermission(Application.Context, Manifest.Permission.AccessCoarseLocation) == Android.Content.PM.Permission.Granted)
            {
                BluetoothDiscoverer.Current.FindPrinters(Application.Context, discoveryHandler);
            }
            else
            {
                // When the permission is missing, only the request is made: no search starts and
                // neither event fires for this call.
                ActivityCompat.RequestPermissions(activity, PermissionsLocation, RequestLocationId);
            }
        }

        private void FindNetworkPrinters()
        {
            NetworkDiscoverer.Current.LocalBroadcast(discoveryHandler, 3000);
        }

        private void FindUsbPrinters()
        {
            UsbDiscoverer.Current.FindPrinters(Application.Context, discoveryHandler);
        }

        private void DiscoveryHandler_Finished(object sender, EventArgs e)
        {
            // Both subscriptions are dropped in either callback, so one search raises at most one
            // of the two events.
            discoveryHandler.Finished -= DiscoveryHandler_Finished;
            discoveryHandler.ErrorOccured -= DiscoveryHandler_ErrorOccured;
            DiscoverFinished?.Invoke(this, null);
        }

        private void DiscoveryHandler_ErrorOccured(object sender, EventArgs e)
        {
            discoveryHandler.Finished -= DiscoveryHandler_Finished;
            discoveryHandler.ErrorOccured -= DiscoveryHandler_ErrorOccured;
            DiscoveryError?.Invoke(this, null);
        }

        private void RequestUsbPermission(LinkOS.Plugin.Abstractions.IDiscoveredPrinterUsb printer)
        {
            // Permission is requested only when the printer cannot already communicate.
            if (!printer.HasPermissionToCommunicate)
            {
                printer.RequestPermission(Application.Context);
            }
        }
    }
}
