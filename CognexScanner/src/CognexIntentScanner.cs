/*
 * Bridges broadcast intents from an MX reader service into the IDeviceScanner events. OpenScanner
 * subscribes to two receivers, registers them with the application context, raises
 * ScannerOpenEvent and then broadcasts a device-type query. Status broadcasts update the cached
 * status string and are relayed as ScannerStatusEvent, and good reads are relayed as ScanEvent.
 * CloseScanner undoes the subscriptions and registrations, so it belongs after OpenScanner.
 */
using Android.App;
using Android.Content;
using CognexScanner.Receivers;
using MidaDor;
using MidaDor.Symbology;
using System;

namespace CognexScanner
{
    public class CognexIntentScanner : IDeviceScanner
    {
        /// <summary>
        /// Cached text returned by GetConnectionStatus; it keeps this initial value until the first
        /// status broadcast arrives.
        /// </summary>
        private string status = "MX device detached";

        /// <summary>
        /// Both receivers are created once per scanner, so OpenScanner and CloseScanner register
        /// and unregister the same instances.
        /// </summary>
        readonly MXReadResultReceiver readResultReceiver;
        readonly MXStatusReceiver statusReceiver;

        public event EventHandler ScannerOpenEvent;

        public event EventHandler ScannerReadyEvent;

        public event EventHandler<ScanDataEventArgs> ScanEvent;

        public event EventHandler<ScannerStatusEventArgs> ScannerStatusEvent;

        public event EventHandler<ScannerErrorEventArgs> ScannerErrorEvent;

        public CognexIntentScanner()
        {
            readResultReceiver = new MXReadResultReceiver();
            statusReceiver = new MXStatusReceiver();
        }

        public void CloseScanner()
        {
            readResultReceiver.ReadResults -= ReadResultReceiver_ReadResults;
            statusReceiver.StatusUpdate -= StatusReceiver_StatusUpdate;
            // Android throws when unregistering a receiver that is not registered, so this call
            // expects a preceding OpenScanner.
            Application.Context.UnregisterReceiver(statusReceiver);
            Application.Context.UnregisterReceiver(readResultReceiver);
        }

        public string GetConnectionStatus()
        {
            return status;
        }

        public void UpdateSymbologySettings(SymbologySettings symbologySettings)
        {
            // NOOP
        }

        public void OpenScanner()
        {
            var intent = new Intent();

            // prepare a receiver for one or more Action Strings with the ScannerStatus's intent filters
            var statusIntentFilters = new IntentFilter();
            var readResultsIntentFilters = new IntentFilter();

            // Dynamically register the ScannerStatus's intent filters 
            statusIntentFilters.AddAction(MXStatusReceiver.DeviceTypeResponseAction);   // used to receive response to DeviceTypeQueryAction
            statusIntentFilters.AddAction(MXStatusReceiver.MXAttachedAction);           // status update that the MX device is attached
            statusIntentFilters.AddAction(MXStatusReceiver.MXDetachedAction);           // status update that the MX device is detached
            statusIntentFilters.AddAction(MXStatusReceiver.ReaderAvailableAction);      // status update that reader is available to read
            statusIntentFilters.AddAction(MXStatusReceiver.ReaderNotAvailableAction);   // status update that reader is NOT available to read

            // Read results arrive on their own action and receiver, separate from status updates.
            readResultsIntentFilters.AddAction("com.cognex.mxconnect.action.READ_RESULT_RECEIVED");

            // Handlers are attached before registration, so a broadcast delivered right after
            // registering still reaches a handler.
            statusReceiver.StatusUpdate += StatusReceiver_StatusUpdate;
            readResultReceiver.ReadResults += ReadResultReceiver_ReadResults;
            Application.Context.RegisterReceiver(statusReceiver, statusIntentFilters);
            Application.Context.RegisterReceiver(readResultReceiver, readResultsIntentFilters);

            ScannerOpenEvent?.Invoke(this, null);

            // The query is sent only after both receivers are registered, so its
            // DeviceTypeResponseAction reply can be caught and turned into an available or
            // not-available status.
            intent.SetAction(MXStatusReceiver.DeviceTypeQueryAction);
            Application.Context.SendBroadcast(intent);
        }

        public void StartScanner()
        {
            // NOOP
        }

        private void StatusReceiver_StatusUpdate(object sender, MXStatusEventArgs e)
        {
            status = e.Status;
            ScannerStatusEvent?.Invoke(this, new ScannerStatusEventArgs(status));
        }

        private void ReadResultReceiver_ReadResults(object sender, ReadResultEventArgs e)
        {
            ScanEvent?.Invoke(this, new ScanDataEventArgs(e.Data, e.Symbology));
        }
    }
}
