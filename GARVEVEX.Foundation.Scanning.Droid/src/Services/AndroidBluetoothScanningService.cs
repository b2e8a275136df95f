using Android.Bluetooth;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Scanning.Interfaces;
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Services;
using System;
using System.Linq;
using System.Threading.Tasks;
using Unity;

namespace GARVEVEX.Foundation.Scanning.Droid.Services
{
    /// <summary>
    ///     Interface to use to connect to android bluetooth devices.
    /// </summary>
    public partial class AndroidBluetoothScanningService : AbstractScanningService, IBluetoothScanningService
    {
        /// <summary>
        /// Reads and writes of the state go through lock(this) so the scan thread and callers stay
        /// consistent.
        /// </summary>
        private ScannerState currentState;

        /// <summary>
        ///     Gets or sets the localization service for display strings.
        /// </summary>
        /// <value>
        ///     The localization service for display strings.
        /// </value>
        [Dependency]
        public ILocalizationService Localization { get; set; }
        
        /// <summary>
        ///     Gets or sets the name of the selected device.
        /// </summary>
        /// <value>
        ///     The name of the selected device.
        /// </value>
        public string SelectedDeviceName { get; set; }

        /// <summary>
        ///     Gets or sets the currentDevice object
        /// </summary>
        /// <value>
        ///     The object holding the current device connection
        /// </value>
        private BluetoothDevice currentDevice;

        /// <summary>
        ///     The platform service.
        /// </summary>
        [Dependency]
        public IPlatformService PlaformService { get; set; }

        /// <summary>
        ///     Gets the name of the service.
        /// </summary>
        /// <value>
        ///     The name of the service.
        /// </value>
        public override string ServiceName => "Bluetooth";

        private BluetoothSocket socket;

        private bool scannerEnabled;
        private bool forcedDisconnect;

        private enum ScannerState
        {
            Unknown,
            NotPaired,
            PairedNotConnected,
            PairedConnecting,
            Connected,
            Disconnected
        };

        /// <summary>
        ///     Enables the scanner.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        /// <returns>true if enabled.</returns>
        public override bool EnableScanner(bool enable)
        {
            // The state check and the start of the connection task happen under one lock, so two
            // callers cannot both start a background task.
            lock (this)
            {
                scannerEnabled = enable;

                if (scannerEnabled)
                {
                    // Enabling clears a previous forced disconnect, so the read loop is allowed to
                    // reconnect.
                    forcedDisconnect = false;

                    // The paired devices are searched again from Unknown, NotPaired or Disconnected,
                    // so a later pairing or a newly selected name is picked up.
                    if (currentState == ScannerState.Unknown
                        || currentState == ScannerState.NotPaired
                        || currentState == ScannerState.Disconnected)
                    {
                        this.FindBluetoothScanner();
                    }

                    switch (currentState)
                    {
                        case ScannerState.PairedNotConnected:
                        case ScannerState.Disconnected: // do this fairly often
                            this.StartScanningTask();
                            return true;
                        case ScannerState.PairedConnecting:
                        case ScannerState.Connected: // no need to do anything really
                            return true;
                        default: // in NotPaired or Unknown state, fail
                            return false;
                    }
                }
                else
                {
                    // Disabling only clears the flag. The background loop sees it between reads or
                    // connection attempts, and an open socket stays open until a read fails.
                    return false;
                }
            }
        }

        private void FindBluetoothScanner()
        {
            // go through the set of paired devices to find the device we are searching for
            currentDevice = null;
            if (BluetoothAdapter.DefaultAdapter != null)
            {
                foreach (BluetoothDevice pairedDevice in BluetoothAdapter.DefaultAdapter.BondedDevices)
                {
                    // Devices are matched by display name only, and the first bonded device with
                    // that name is chosen.
                    if (pairedDevice.Name == SelectedDeviceName)
                    {
                        currentState = ScannerState.PairedNotConnected;
                        currentDevice = pairedDevice;
                        Logger.Information("Chose bluetooth devices: " + currentDevice?.ToString());
                        break;
                    }
                }
            }

            if (currentDevice == null)
            {
                currentState = ScannerState.NotPaired;
            }
        }

        /// <summary>
        ///     Determines whether this instance has physical scanner.
        /// </summary>
        /// <returns>true if has physical scanner.</returns>
        public override bool HasPhysicalScanner()
        {
            // This is true as soon as a name is set, even if no device with that name is paired.
            return SelectedDeviceName != null;
        }

        /// <summary>
        ///     Launches an asynchronous task to connect to the bluetooth scanner and read inputs
        /// </summary>
        public void StartScanningTask()
        {
            lock (this)
            {
                currentState = ScannerState.PairedConnecting;
                Task.Run(() => BackgroundScanningLogic());
            }
        }

        /// <summary>
        ///     Inputs handling for reading values for the rfid and barcode scanners
        /// </summary>
        private void BackgroundScanningLogic()
        {
            try
            {
                var numConnectExceptions = 0;
                while (scannerEnabled)
                {
                    // This UUID is the standard Bluetooth Serial Port Profile service, which
                    // serial barcode scanners expose.
                    socket = currentDevice.CreateRfcommSocketToServiceRecord(
                        Java.Util.UUID.FromString("00001101-0000-1000-8000-00805F9B34FB"));
                    try
                    {
                        socket.Connect();
                    }
                    catch (Exception connectException)
                    {
                        Logger.Error(connectException, "Could not connect to the bluetooth scanner, retrying... ");
                        numConnectExceptions++;
                        // The counter resets after every successful connection, so the loop gives
                        // up only after six failed attempts in a row.
                        if (forcedDisconnect || numConnectExceptions > 5) // hit max number of retries - give up
                        {
                            break;
                        }

                        lock (this)
                        {
                            currentState = ScannerState.PairedConnecting;
                        }

                        continue;
                    }

                    lock (this)
                    {
                        currentState = ScannerState.Connected;
                        ConnectionEstablished?.Invoke(this, new EventArgs());
                        numConnectExceptions = 0;
                    }

                    var rdr = new Java.IO.BufferedReader(new Java.IO.InputStreamReader(socket.InputStream));

                    // Scans arrive one per text line. A read error, including the one caused by
                    // Close in Disconnect, or the end of the stream ends this inner loop.
                    while (true)
                    {
                        try
                        {
                            string inputLine = rdr.ReadLine();
                            if (inputLine == null)
                            {
                                break;
                            }
                            // Lines read while the scanner is disabled are thrown away, not
                            // queued.
                            if (scannerEnabled && inputLine != null && inputLine.Length > 0)
                            {
                                var barcode = new BarcodeResult(inputLine);
                                PublishBarcodeScanEvent(new ScanningEventArgs(barcode));
                            }
                        }
                        catch (Exception)
                        {
                            break;
                        }
                    }

                    // Without a forced disconnect, a dropped connection goes back to the outer
                    // loop and reconnects while the scanner is enabled.
                    if (forcedDisconnect)
                    {
                        break;
                    }
                }
            }
            catch (Exception)
            { }

            lock (this)
            {
                currentState = ScannerState.Disconnected;
                ConnectionLost?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        ///     Determines whether the device is enabled
        /// </summary>
        /// <returns>true if enabled.</returns>
        public override bool IsEnabled()
        {
            return scannerEnabled;
        }

        /// <summary>
        ///     Resturns a list of possible devices
        /// </summary>
        /// <returns> A list of possible devices, sorted by similarity to the "seeked" device name</returns>
        public string[] PossibleDevices()
        {
            // This throws if the device has no Bluetooth adapter.
            var possibleDevices = BluetoothAdapter.DefaultAdapter.BondedDevices.Select(d => d.Name).ToList();
            possibleDevices.Sort(this.CompareDevices);
            return possibleDevices.ToArray();
        }

        private int CompareDevices(string x, string y)
        {
            // The selected name always sorts first. For example, with "B" selected, ["A", "B",
            // "C"] becomes ["B", "A", "C"].
            if (x == y)
            {
                return 0;
            }

            if (x == SelectedDeviceName)
            {
                return -1;
            }

            if (y == SelectedDeviceName)
            {
                return 1;
            }

            return string.Compare(x, y);
        }

        /// <summary>
        ///     Get the display state of the selected device
        /// </summary>
        /// <returns> A string description</returns>
        public string CurrentStateDescription()
        {
            if (SelectedDeviceName == null)
            {
                return Localization.GetString("ABSS_NoDevice");
            }

            if (currentState == ScannerState.Unknown)
            {
                return Localization.GetString("ABSS_NotInitialized");
            }

            if (currentState == ScannerState.Disconnected)
            {
                if (SelectedDeviceName == null)
                    return Localization.GetString("ABSS_Disconnect");
                else
                    return Localization.Format("ABSS_ConnectionLost", SelectedDeviceName);
            }

            if (currentState == ScannerState.Connected)
            {
                return Localization.Format("ABSS_Connected", SelectedDeviceName);
            }

            if (currentState == ScannerState.PairedConnecting)
            {
                return Localization.Format("ABSS_Connecting", SelectedDeviceName);
            }

            return Localization.Format("ABSS_Error", SelectedDeviceName);
        }

        /// <summary>
        ///     Take the user to the Bluetooth pairing screen to fix newly connected or lost pairings
        /// </summary>
        public void NavigateToPairingScreen()
        {
            this.PlaformService.OpenBluetoothSettings();
        }

        /// <summary>
        ///     Disconnect the scanner, which will nil it out and force a pairing refresh
        /// </summary>
        /// <param name="fake">True if should fake clearlising the device only</param>
        public void Disconnect(bool fake = false)
        {
            // Closing the socket breaks the blocking read on the background thread. Setting
            // forcedDisconnect first stops that thread from reconnecting afterwards.
            lock (this)
            {
                if (!fake)
                {
                    // Clearing the name makes HasPhysicalScanner return false until a device is
                    // chosen again.
                    SelectedDeviceName = null;
                }
                
                forcedDisconnect = true;
                try
                {
                    socket?.Close();
                }
                catch (Exception)
                { }
                currentState = ScannerState.Disconnected;
            }
        }

        /// <summary>
        ///     Returns true if connection for the sscanner has been lost
        /// </summary>
        public bool IsDisconnected()
        {
            return currentState == ScannerState.Disconnected;
        }

        public event EventHandler ConnectionEstablished;
        public event EventHandler ConnectionLost;

        public override void ConnectScanner()
        {
            this.EnableScanner(true);
        }

        public override void DisconnectScanner()
        {
            this.EnableScanner(false);
        }

        public override void ShutdownScanner()
        {
            // no factory reset is available for this mode
        }
    }
}
