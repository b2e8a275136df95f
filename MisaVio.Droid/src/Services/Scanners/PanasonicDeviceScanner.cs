/*
 * Exposes the device's built-in Panasonic Toughpad barcode reader through IDeviceScanner. The
 * constructor either starts the Toughpad API, whose OnApiConnected callback picks the first
 * internal reader and raises ScannerOpenEvent, or, when the API is already up, picks that reader
 * at once without raising the event. OpenScanner or StartScanner enables the reader and subscribes
 * this object, so OnRead forwards each decoded barcode as ScanEvent. CloseScanner undoes both. The
 * status string records the latest state for GetConnectionStatus.
 */
using System;
using System.Linq;
using Android.Content;
using Com.Panasonic.Toughpad.Android.Api;
using Com.Panasonic.Toughpad.Android.Api.Barcode;
using MidaDor;
using MidaDor.Symbology;

namespace MisaVio.Droid.Services.Scanners
{
    /// <summary>
    /// Deriving from Java.Lang.Object lets the instance be handed to the Java API as its listener.
    /// </summary>
    class PanasonicDeviceScanner : Java.Lang.Object, IDeviceScanner, IToughpadApiListener, IBarcodeListener
    {
        /// <summary>
        /// Stays null until an open or start call or an API callback sets it.
        /// </summary>
        private string status;
        private IBarcodeReader selectedReader;
        public event EventHandler ScannerOpenEvent;
        public event EventHandler ScannerReadyEvent;
        public event EventHandler<ScanDataEventArgs> ScanEvent;
        public event EventHandler<ScannerStatusEventArgs> ScannerStatusEvent;
        public event EventHandler<ScannerErrorEventArgs> ScannerErrorEvent;

        public PanasonicDeviceScanner()
        {
            if (!ToughpadApi.IsAlreadyInitialized)
            {
                ToughpadApi.Initialize(Android.App.Application.Context.ApplicationContext, this);
            }
            else
            {
                // Null when no internal reader exists, so later open or start calls report
                // "Disconnected".
                selectedReader = BarcodeReaderManager.BarcodeReaders.FirstOrDefault(x => !x.IsExternal);
            }
        }

        public void CloseScanner()
        {
            if (selectedReader != null)
            {
                selectedReader.Disable();
                selectedReader.RemoveBarcodeListener(this);
            }
        }

        public string GetConnectionStatus()
        {
            return status;
        }

        /// <summary>
        /// Call this only after ScannerOpenEvent when the API is still connecting. Until then
        /// selectedReader is null and the call only sets "Disconnected".
        /// </summary>
        public void OpenScanner()
        {
            if (selectedReader != null)
            {
                selectedReader.Enable(100);
                selectedReader.AddBarcodeListener(this);
                status = "Connected";
            }
            else
            {
                status = "Disconnected";
            }
        }

        /// <summary>
        /// Performs the same steps as OpenScanner.
        /// </summary>
        public void StartScanner()
        {
            if (selectedReader != null)
            {
                selectedReader.Enable(100);
                selectedReader.AddBarcodeListener(this);
                status = "Connected";
            }
            else
            {
                status = "Disconnected";
            }
        }

        /// <summary>
        /// The settings are ignored, and the reader keeps its current configuration.
        /// </summary>
        public void UpdateSymbologySettings(SymbologySettings symbologySettings)
        {
        }

        /// <summary>
        /// The int argument is not used. A later OpenScanner call still has to enable the reader.
        /// </summary>
        public void OnApiConnected(int p0)
        {
            status = "Ready";
            selectedReader = BarcodeReaderManager.BarcodeReaders.FirstOrDefault(x => !x.IsExternal);
            ScannerOpenEvent?.Invoke(this, null);
        }

        /// <summary>
        /// Only the listener is removed. The reader reference is kept for a later reconnect.
        /// </summary>
        public void OnApiDisconnected()
        {
            status = "Not Ready";

            if (selectedReader != null)
            {
                selectedReader.RemoveBarcodeListener(this);
            }
        }

        public void OnRead(IBarcodeReader p0, BarcodeData p1)
        {
            // Passes on only the decoded text and the symbology.
            ScanEvent?.Invoke(this, new ScanDataEventArgs(p1.TextData, p1.Symbology));
        }
    }
}
