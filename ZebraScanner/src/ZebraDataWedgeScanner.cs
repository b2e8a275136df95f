using Android.Content;
using Android.OS;
using MidaDor;
using MidaDor.Symbology;
using System;
using System.Linq;
using Application = Android.App.Application;

namespace ZebraScanner
{
    // Receives the Zebra/Symbol Datawedge application information
    internal class DataWedgeAPIReceiverEventArgs
    {
        public DataWedgeAPIReceiverEventArgs(string dataWedgeVersion, string status)
        {
            this.DataWedgeVersion = dataWedgeVersion;
            this.Status = status;
        }

        public string DataWedgeVersion { get; private set; }

        public string Status { get; private set; }
    }

    // Receives DataWedge information, which comes as a return result
    // of a Datawedge broadcast. This is typically to get the version
    // of DataWedge.
    [BroadcastReceiver]
    internal class DataWedgeAPIRequestReceiver : BroadcastReceiver
    {
        // Event Handling
        public event EventHandler<DataWedgeAPIReceiverEventArgs> ResponseData;

        public override void OnReceive(Context context, Intent intent)
        {
            if (intent.Action.Equals("com.symbol.datawedge.api.RESULT_ACTION"))
            {

                // One result intent is checked for both extras, and each one that is present
                // raises its own event.
                if (intent.HasExtra("com.symbol.datawedge.api.RESULT_GET_VERSION_INFO"))
                {
                    string[] versionInfo = { "" };

                    Bundle bundle = intent.GetBundleExtra(
                        "com.symbol.datawedge.api.RESULT_GET_VERSION_INFO");

                    // GetString returns null when the key is absent. The handler skips a null
                    // version, just as it skips an empty one.
                    string dataWedgeVersion = bundle.GetString("DATAWEDGE");
                    string barcodeScanningVersion = bundle.GetString("BARCODE_SCANNING");
                    string decoderLibraryVersion = bundle.GetString("DECODER_LIBRARY");

                    if (bundle.ContainsKey("SCANNER_FIRMWARE"))
                    {
                        string[] scannerFirmware = bundle.GetStringArray("SCANNER_FIRMWARE");
                    }

                    if (bundle.ContainsKey("SIMULSCAN"))
                    {
                        string simulscan = bundle.GetString("SIMULSCAN");
                    }

                    // An empty status marks "not part of this reply", so the handler leaves
                    // connectionStatus unchanged.
                    ResponseData?.Invoke(this, new DataWedgeAPIReceiverEventArgs(dataWedgeVersion, ""));
                }

                if (intent.HasExtra("com.symbol.datawedge.api.RESULT_GET_DATAWEDGE_STATUS"))
                {
                    // Status possible values: 
                    // DISABLED (DataWedge is disabled), UNINITIALIZED (DataWedge subsystems are still initializing), 
                    // SCANNER_INITIALIZING (scanner is initializing), IDLE (DataWedge is enabled and ready), 
                    // SCANNING (scanner is in the process of capturing a barcode)
                    // Not supported in DataWedge 6.3 or earlier versions

                    string status = intent.GetStringExtra("com.symbol.datawedge.api.RESULT_GET_DATAWEDGE_STATUS");

                    // An empty version marks "not part of this reply", so the handler does not
                    // reparse the version or resend the configuration.
                    ResponseData?.Invoke(this, new DataWedgeAPIReceiverEventArgs("", status));
                }
            }
        }
    }

    // Event Arguments that contain the data from a barcode scan event
    internal class BarcodeScanReceiverEventArgs
    {
        public BarcodeScanReceiverEventArgs(string data, string format)
        {
            this.Data = data;
            this.Format = format;
        }

        // Receives data from the barcode scan event
        public string Data { get; private set; }

        // Receives the barcode format from the barcode scan event
        public string Format { get; private set; }
    }

    // Receives broadcast from a Datawedge
    [BroadcastReceiver]
    internal class BarcodeScanReceiver : BroadcastReceiver
    {
        // Event handling.
        public event EventHandler<BarcodeScanReceiverEventArgs> DataReceived;

        public override void OnReceive(Context context, Intent intent)
        {
            // Extracts the scanned data and the label type from the Intent

            string scanData = intent.GetStringExtra("com.symbol.datawedge.data_string");
            // Either extra may be null if the intent lacks it. Both values are forwarded as they
            // are.
            string label_type = intent.GetStringExtra("com.symbol.datawedge.label_type");
            DataReceived?.Invoke(this, new BarcodeScanReceiverEventArgs(scanData, label_type));
        }
    }

    // Reset Zebra Scanner, receive barcode scans, receive API information
    public class ZebraDataWedgeScanner : IDeviceScanner
    {
        // Scanner Events
        public event EventHandler ScannerOpenEvent;
        public event EventHandler ScannerReadyEvent;
        public event EventHandler<ScanDataEventArgs> ScanEvent;
        public event EventHandler<ScannerStatusEventArgs> ScannerStatusEvent;
        public event EventHandler<ScannerErrorEventArgs> ScannerErrorEvent;

        //class variables that hold the information about the Zebra Datawedge
        private string dataWedgeVersion;
        /// <summary>
        /// Both the major and minor version stay 0 until a version reply is parsed, which makes
        /// both version checks fail.
        /// </summary>
        private int dataWedgeMajorVersion;
        private int dataWedgeMinorVersion;
        private string connectionStatus;

        private readonly BarcodeScanReceiver barcodeReceiver;
        private readonly DataWedgeAPIRequestReceiver dataWedgeAPIReceiver;

        // Constructor
        public ZebraDataWedgeScanner()
        {
            // Every construction resets the default profile and discards earlier SET_CONFIG
            // changes. Those changes are only applied again once OpenScanner receives a version
            // reply.
            Intent dwInterface = new Intent();

            // set the receivers
            barcodeReceiver = new BarcodeScanReceiver();
            dataWedgeAPIReceiver = new DataWedgeAPIRequestReceiver();

            //reset profile so current settings are ignored
            dwInterface.SetAction("com.symbol.datawedge.api.ACTION_RESETDEFAULTPROFILE");

            // send the broadcast

            Application.Context.SendBroadcast(dwInterface);
        }

        // Open Zebra Scanner (register for events, fetch scanner status)
        public void OpenScanner()
        {
            // set the intent filters
            IntentFilter filter = new IntentFilter();
            IntentFilter apiFilter = new IntentFilter();

            // This must stay equal to intent_action in SetIntentOutputPluginConfiguration, because
            // that value is the action DataWedge uses for scan intents.
            filter.AddAction("com.datawedge.barcode_scan");
            filter.AddCategory("android.intent.category.DEFAULT");

            apiFilter.AddAction("com.symbol.datawedge.api.RESULT_ACTION");
            apiFilter.AddCategory("android.intent.category.DEFAULT");

            // set the events
            barcodeReceiver.DataReceived += Receiver_DataReceived;
            // Handlers are attached before registering, so a broadcast that arrives right after
            // registration is not dropped.
            dataWedgeAPIReceiver.ResponseData += DataWedgeAPIReceiver_ResponseData;

            // register the receivers
            Application.Context.RegisterReceiver(barcodeReceiver, filter);
            Application.Context.RegisterReceiver(dataWedgeAPIReceiver, apiFilter);

            // request the DataWedge API information
            Intent dwInterface = new Intent();
            // This is sent only after both receivers are registered, because the reply comes back
            // as a RESULT_ACTION broadcast that would otherwise go unheard.
            dwInterface.SetAction("com.symbol.datawedge.api.ACTION");
            dwInterface.PutExtra("com.symbol.datawedge.api.GET_VERSION_INFO", "");

            // send the broadcast
            Application.Context.SendBroadcast(dwInterface);

            // request the DataWedge status
            // Note - this request is not supported in DataWedge 6.3 and earlier
            dwInterface = new Intent();
            dwInterface.SetAction("com.symbol.datawedge.api.ACTION");
            dwInterface.PutExtra("com.symbol.datawedge.api.GET_DATAWEDGE_STATUS", "");

            // send the broadcast
            Application.Context.SendBroadcast(dwInterface);
            // This is raised right after the requests are sent, before any reply arrives. Version
            // and status may still be unset when handlers run.
            ScannerOpenEvent?.Invoke(this, null);
        }

        // Start Zebra scanner (start scanning)
        public void StartScanner()
        {
            // Zebra hardware will automatically trigger a scan
        }

        // Close Zebra scanner (clean-up receivers)
        public void CloseScanner()
        {
            // Call this only after OpenScanner. Android throws when unregistering a receiver that
            // is not registered.
            Application.Context.UnregisterReceiver(barcodeReceiver);
            Application.Context.UnregisterReceiver(dataWedgeAPIReceiver);

            barcodeReceiver.DataReceived -= Receiver_DataReceived;
            dataWedgeAPIReceiver.ResponseData -= DataWedgeAPIReceiver_ResponseData;
        }

        // get status of connection to Zebra scanner
        public string GetConnectionStatus()
        {
            // connectionStatus stays null until a status reply arrives. If none ever arrives,
            // callers get this fixed text instead of null.
            if (!string.IsNullOrWhiteSpace(this.connectionStatus))
            {
                return this.connectionStatus;
            }
            else
            {
                return "DataWedge status is unknown due to DataWedge API version not supporting " +
                       "the status request or request failure.";
            }
        }

        // Update the symbology settings on the scanner.
        public void UpdateSymbologySettings(SymbologySettings symbologySettings)
        {
        }

        // Update the scanner configuration. This will perform the following:
        // Enable the INTENT output plugin with the paramter: intent_delivery = 2.
        //      The INTENT Output plugin forwards scanned data to the launched application through intents.
        //      These intents are also called IntentAPI
        private void SetIntentOutputPluginConfiguration()
        {
            //Configure the created profile (Intent output plugin)
            Bundle bMain = new Bundle();

            Bundle bParams = new Bundle();
            Bundle bConfig = new Bundle();
            bConfig.PutString("intent_output_enabled", "true");
            // This must match the action added to the filter in OpenScanner. Otherwise scans are
            // broadcast but never reach barcodeReceiver.
            bConfig.PutString("intent_action", "com.datawedge.barcode_scan");
            bConfig.PutString("intent_category", "android.intent.category.DEFAULT");
            bConfig.PutInt("intent_delivery", 2);

            bParams.PutString("PLUGIN_NAME", "INTENT");
            bParams.PutString("RESET_CONFIG", "false");
            bParams.PutBundle("PARAM_LIST", bConfig);

            bMain.PutBundle("PLUGIN_CONFIG", bParams);
            // Both configuration methods must name the same profile so that they update the one
            // profile in use.
            bMain.PutString("PROFILE_NAME", "Profile0");
            bMain.PutString("PROFILE_ENABLED", "true");
            bMain.PutString("CONFIG_MODE", "UPDATE");   //Update specified settings in existing profile)

            Intent i = new Intent();
            i.SetAction("com.symbol.datawedge.api.ACTION");
            i.PutExtra("com.symbol.datawedge.api.SET_CONFIG", bMain);

            // If you want to receive the API command result if allowed for Minor versions
            if (this.dataWedgeMajorVersion > 7 || (this.dataWedgeMajorVersion == 7 && this.dataWedgeMinorVersion >= 1))
            {
                // These methods are only called after the version check has passed. That means 6.4
                // through 7.0 get "LAST_RESULT", while 7.1 and later get "true".
                i.PutExtra("SEND_RESULT", "true");
            }
            else
            {
                i.PutExtra("SEND_RESULT", "LAST_RESULT");
            }

            // This tags the result of this command so it can be told apart from the KEYSTROKE_API
            // result on the same result action.
            i.PutExtra("COMMAND_IDENTIFIER", "INTENT_API");

            Application.Context.SendBroadcast(i);
        }

        // Update the scanner configuration. This will perform the following things:
        // 1. Disable the KEYSTROKE output plugin.
        //      The Keystroke Output plugin sends decoded data as keystrokes to the active text field.
        //      Since this scanner library uses Intents Output of DataWedge,
        //      Keystroke Output plugin needs to be disabled to prevent duplicate readings.
        private void SetKeystrokeOutputPluginConfiguration()
        {
            //Configure the created profile (Keystroke output plugin)
            Bundle bMain = new Bundle();

            bMain.PutString("PROFILE_NAME", "Profile0");
            bMain.PutString("PROFILE_ENABLED", "true");
            // Update specified settings in existing profile.
            bMain.PutString("CONFIG_MODE", "UPDATE");

            Bundle bParams = new Bundle();

            //Create the keystroke plugin configuration bundle
            bParams.PutString("PLUGIN_NAME", "KEYSTROKE");

            Bundle bKeystroke = new Bundle();
            bKeystroke.PutString("keystroke_output_enabled", "false");

            bParams.PutBundle("PARAM_LIST", bKeystroke);
            bMain.PutBundle("PLUGIN_CONFIG", bParams);

            Intent i = new Intent();
            i.SetAction("com.symbol.datawedge.api.ACTION");
            i.PutExtra("com.symbol.datawedge.api.SET_CONFIG", bMain);

            // If you want to receive the API command result if allowed for Minor versions
            if (this.dataWedgeMajorVersion > 7 || (this.dataWedgeMajorVersion == 7 && this.dataWedgeMinorVersion >= 1))
            {
                i.PutExtra("SEND_RESULT", "true");
            }
            else
            {
                i.PutExtra("SEND_RESULT", "LAST_RESULT");
            }
            // This tags the result so it can be told apart from the INTENT_API command's result.
            i.PutExtra("COMMAND_IDENTIFIER", "KEYSTROKE_API");
            Application.Context.SendBroadcast(i);
        }

        // General-purpose event handlers

        // Event may be raised from a background thread, depending on receiver implemenation.  The 
        // consumer of this library should handle marshalling onto the UI thread.
        private void Receiver_DataReceived(object sender, BarcodeScanReceiverEventArgs e)
        {
            // The label type string is passed through unchanged as the format.
            ScanEvent?.Invoke(this, new ScanDataEventArgs(e.Data, e.Format));
        }

        private void DataWedgeAPIReceiver_ResponseData(object sender, DataWedgeAPIReceiverEventArgs e)
        {
            // Version and status arrive as separate events, each with the other field empty, so
            // each field is checked on its own. Each version reply sends both SET_CONFIG commands
            // again.
            if (!string.IsNullOrWhiteSpace(e.DataWedgeVersion))
            {
                this.dataWedgeVersion = e.DataWedgeVersion;

                // Get the Major and Minor Version
                var versionArray = e.DataWedgeVersion.Split('.');

                // TryParse sets the out field to 0 when a part is not a number. For example,
                // "8.2.211" gives major 8 and minor 2. A zero major version fails the version
                // check below, so no profile changes are sent.
                int.TryParse(versionArray[0], out this.dataWedgeMajorVersion);
                int.TryParse(versionArray[1], out this.dataWedgeMinorVersion);

                // Version 6.4 and above has a fix for intent delivery as specified in the release notes: here
                // https://techdocs.zebra.com/datawedge/6-4/guide/relnotes_6_4_23/fixes/issue4/

                if (this.dataWedgeMajorVersion > 6 || (this.dataWedgeMajorVersion == 6 && this.dataWedgeMinorVersion >= 4))
                {
                    // Configure the created profile (Intent output plugin)
                    SetIntentOutputPluginConfiguration();
                    // Configure the created profile to disable the Keystroke plugin
                    SetKeystrokeOutputPluginConfiguration();
                }
            }

            if (!string.IsNullOrWhiteSpace(e.Status))
            {
                // The status is never cleared, so it holds the last non-blank value received.
                this.connectionStatus = e.Status;
            }
        }
    }
}
