/*
 * Connects to an already paired Bluetooth scanner by address, reads newline-terminated text from
 * an RFCOMM socket on a background task, and raises each non-blank line as a scan event.
 * OpenScanner must run first to find the bonded device, and StartScanner starts the read loop only
 * if one was found. The loop and CloseScanner share the stopConnection flag, the socket and the
 * stream fields: CloseScanner sets the flag and closes them, which ends a blocking read. Failures
 * are stored in connectionError, raised through ScannerErrorEvent and returned by
 * GetConnectionStatus.
 */
using Android.Bluetooth;
using Android.OS;
using Java.IO;
using MidaDor.Symbology;
using System;
using System.Linq;
using System.Threading.Tasks;
using MidaDor;
using Java.Util;

namespace MisaVio.Droid
{
    class BluetoothDeviceScanner : IDeviceScanner
    {
        /// <summary>
        /// Matched by exact string equality against the Address of each bonded device.
        /// </summary>
        private readonly string deviceAddress;
        private BluetoothDevice currentDevice;
        private bool connected;
        private string connectionError;
        /// <summary>
        /// Set by CloseScanner and cleared by StartScanner; the loop checks it to exit and to
        /// suppress error events caused by its own shutdown.
        /// </summary>
        private bool stopConnection;
        private BluetoothSocket socket;
        private System.IO.Stream inputStream;
        private BufferedReader bufferedStream;

        public event EventHandler ScannerOpenEvent;
        public event EventHandler ScannerReadyEvent;
        public event EventHandler<ScanDataEventArgs> ScanEvent;
        public event EventHandler<ScannerStatusEventArgs> ScannerStatusEvent;
        public event EventHandler<ScannerErrorEventArgs> ScannerErrorEvent;

        public BluetoothDeviceScanner(string address)
        {
            deviceAddress = address;
        }
        
        public void CloseScanner()
        {
            stopConnection = true;
            CloseBluetoothConnections();
        }

        /// <summary>
        /// The connected flag wins over any stored error text, and "Unknown" is returned only when
        /// neither is set.
        /// </summary>
        public string GetConnectionStatus()
        {
            if(connected)
            {
                return "Connected";
            }

            if(!string.IsNullOrWhiteSpace(connectionError))
            {
                return connectionError;
            }

            return "Unknown";
        }

        public void UpdateSymbologySettings(SymbologySettings symbologySettings)
        {
            //no symbologies to set
        }

        public void OpenScanner()
        {
            // Cleared first so that a failed lookup leaves StartScanner with nothing to start.
            currentDevice = null;
            if(BluetoothAdapter.DefaultAdapter != null)
            {
                // Only bonded devices are searched; no discovery is run, so an unpaired scanner
                // always ends in the error below.
                foreach (var device in BluetoothAdapter.DefaultAdapter.BondedDevices)
                {
                    if (device.Address == deviceAddress)
                    {
                        currentDevice = device;
                        ScannerOpenEvent?.Invoke(this, null);
                        break;
                    }
                }

                if (currentDevice == null)
                {
                    connectionError = "Select scanner is not paired with mobile device";
                    ScannerErrorEvent?.Invoke(this, new ScannerErrorEventArgs(connectionError));
                }
            }
            else
            {
                connectionError = "Unable to access the mobile device's current Bluetooth adapter";
                ScannerErrorEvent?.Invoke(this, new ScannerErrorEventArgs(connectionError));
            }
        }

        public void StartScanner()
        {
            if(currentDevice != null)
            {
                stopConnection = false;
                // Runs on the thread pool so the blocking Connect and ReadLine calls never hold up
                // the caller.
                Task.Run(BackgroundScanningLogic);
            }
        }

        private void BackgroundScanningLogic()
        {
            string readResult;
            int retryCounter = 0;

            try
            {
                while (!stopConnection)
                {
                    // The first service UUID the device reports is used; if it reports none, a
                    // fixed UUID is used instead.
                    var deviceUuids = currentDevice.GetUuids();
                    if (deviceUuids != null && deviceUuids.Length > 0)
                    {
                        // A new socket is made on every pass of the outer loop, because both
                        // connect retries and reconnects after a read failure come back here.
                        socket = currentDevice.CreateRfcommSocketToServiceRecord(deviceUuids.First().Uuid);
                    }
                    else
                    {
                        socket = currentDevice.CreateRfcommSocketToServiceRecord(UUID.FromString("00001101-0000-1000-8000-00805F9B34FB"));
                    }

                    try
                    {
                        socket.Connect();
                        connected = true;
                        ScannerStatusEvent?.Invoke(this, new ScannerStatusEventArgs("Connected"));
                    }
                    catch (Exception xecption)
                    {
                        connectionError = xecption.Message;
                        // Counts consecutive failed connects: failures one to five retry at once
                        // with no delay, and the sixth (counter 6 > 5) ends the loop and reports
                        // the last error.
                        retryCounter++;
                        if (retryCounter > 5)
                        {
                            connected = false;
                            if (!stopConnection)
                            {
                                ScannerErrorEvent?.Invoke(this, new ScannerErrorEventArgs(connectionError));
                            }
                            break;
                        }

                        continue;
                    }

                    // Reset after a successful connect so that a later drop gets a fresh set of
                    // six attempts.
                    retryCounter = 0;
                    inputStream = socket.InputStream;
                    bufferedStream = new BufferedReader(new Java.IO.InputStreamReader(inputStream));
                    while (!stopConnection)
                    {
                        try
                        {
                            // Blocks until a full line arrives; when CloseScanner closes the
                            // socket, this throws and is caught below with stopConnection already
                            // set, so no error is raised.
                            readResult = bufferedStream.ReadLine();
                            if (!string.IsNullOrWhiteSpace(readResult) && !stopConnection)
                            {
                                // Whitespace-only lines are dropped, and each scan is passed with
                                // an empty string as its second argument.
                                ScanEvent?.Invoke(this, new ScanDataEventArgs(readResult, ""));
                            }
                        }
                        catch (Exception exception)
                        {
                            connected = false;
                            if (!stopConnection)
                            {
                                connectionError = exception.Message;
                                ScannerErrorEvent?.Invoke(this, new ScannerErrorEventArgs(connectionError));
                            }
                            // Leaves only the read loop, so the outer loop reconnects unless a
                            // stop was requested.
                            break;
                        }
                    }
                }

                // Reached when the outer loop ends, either because a stop was requested or because
                // connect retries ran out.
                CloseBluetoothConnections();
            }
            catch(Exception exception)
            {
                connected = false;
                if (!stopConnection)
                {
                    connectionError = exception.Message;
                    ScannerErrorEvent?.Invoke(this, new ScannerErrorEventArgs(connectionError));
                }
            }
        }

        private void CloseBluetoothConnections()
        {
            // The socket is closed only while it reports a connection; the reader and the stream
            // are closed whenever they exist.
            if(socket != null && socket.IsConnected)
            {
                socket.Close();
            }

            if(bufferedStream != null)
            {
                bufferedStream.Close();
            }

            if(inputStream != null)
            {
                inputStream.Dispose();
            }
        }
    }
}
