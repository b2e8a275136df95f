/*
 * Checks the Zebra DataWedge, Unitech and DataLogic drivers. Each test opens a driver, delivers a
 * read through the channel that driver listens on, closes it, and asserts what ScanEvent received.
 * For Zebra and Unitech the channel is a broadcast intent on the app context, and for DataLogic it
 * is the barcode manager's static Scan call. One test instead listens on the DataWedge API action
 * to capture the configuration requests the Zebra driver sends after it is told the DataWedge
 * version.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using MidaDor;
using Xunit;

namespace MisaVio.Tests.Android
{
    /// <summary>
    /// The drivers share the process-wide broadcast and device stand-ins, so these run one at a
    /// time.
    /// </summary>
    [Collection("Android host")]
    public class ScannerDriverTests
    {
        /// <summary>
        /// The handler is attached before OpenScanner so nothing raised while opening is lost; the
        /// list fills as scans arrive.
        /// </summary>
        private static List<ScanDataEventArgs> Collect(IDeviceScanner scanner)
        {
            var scans = new List<ScanDataEventArgs>();
            scanner.ScanEvent += (s, e) => scans.Add(e);
            return scans;
        }

        [Fact]
        public void DataWedgeBroadcastReachesZebraScanEvent()
        {
            var scanner = new ZebraScanner.ZebraDataWedgeScanner();
            var scans = Collect(scanner);
            scanner.OpenScanner();

            var intent = new Intent("com.datawedge.barcode_scan");
            intent.PutExtra("com.symbol.datawedge.data_string", "ITEM-001");
            intent.PutExtra("com.symbol.datawedge.label_type", "LABEL-TYPE-CODE128");
            Application.Context.SendBroadcast(intent);
            scanner.CloseScanner();
            // The same intent is sent again after CloseScanner; Assert.Single shows that the
            // closed driver no longer turns the broadcast into a scan.
            Application.Context.SendBroadcast(intent);

            var scan = Assert.Single(scans);
            Assert.Equal("ITEM-001", scan.BarcodeData);
            Assert.Equal("LABEL-TYPE-CODE128", scan.BarcodeFormat);
        }

        [Fact]
        public void DataWedgeFrom64OnIsConfiguredForIntentOutput()
        {
            var scanner = new ZebraScanner.ZebraDataWedgeScanner();
            var sentConfigs = new List<string>();
            // The recorder keeps the PLUGIN_NAME of each SET_CONFIG bundle's PLUGIN_CONFIG, in the
            // order the requests arrive; intents without SET_CONFIG are ignored.
            var dataWedge = new RecordingReceiver(i =>
            {
                if (i.HasExtra("com.symbol.datawedge.api.SET_CONFIG"))
                    sentConfigs.Add(i.GetBundleExtra("com.symbol.datawedge.api.SET_CONFIG").GetBundle("PLUGIN_CONFIG").GetString("PLUGIN_NAME"));
            });
            // Registered before OpenScanner, so a configuration sent while opening would be
            // captured as well.
            Application.Context.RegisterReceiver(dataWedge, new IntentFilter("com.symbol.datawedge.api.ACTION"));
            scanner.OpenScanner();

            // A reported version of 6.3 must lead to no SET_CONFIG request, which the empty check
            // right after the broadcast confirms.
            var version = new Bundle();
            version.PutString("DATAWEDGE", "6.3");
            var result = new Intent("com.symbol.datawedge.api.RESULT_ACTION");
            result.PutExtra("com.symbol.datawedge.api.RESULT_GET_VERSION_INFO", version);
            Application.Context.SendBroadcast(result);
            Assert.Empty(sentConfigs);

            // A second result reporting 6.4 must lead to exactly two requests, INTENT first and
            // then KEYSTROKE.
            version.PutString("DATAWEDGE", "6.4");
            Application.Context.SendBroadcast(result);
            scanner.CloseScanner();
            // Unregistered after the scanner closes so the recorder does not see broadcasts from
            // later tests on the shared context.
            Application.Context.UnregisterReceiver(dataWedge);

            Assert.Equal(new[] { "INTENT", "KEYSTROKE" }, sentConfigs);
        }

        [Fact]
        public void UnitechDecodeBroadcastReachesScanEvent()
        {
            var scanner = new UnitechScanner.UnitechDeviceScanner();
            var scans = Collect(scanner);
            scanner.OpenScanner();

            // The Unitech intent carries only barcode_string, so the test checks BarcodeData and
            // leaves the format unchecked.
            var intent = new Intent("android.intent.ACTION_DECODE_DATA");
            intent.PutExtra("barcode_string", "BIN-7");
            Application.Context.SendBroadcast(intent);
            scanner.CloseScanner();

            Assert.Equal("BIN-7", Assert.Single(scans).BarcodeData);
        }

        [Fact]
        public void DataLogicReadReachesScanEventOnceStarted()
        {
            // The DataLogic driver takes the app context in its constructor, and StartScanner runs
            // after OpenScanner but before the read is triggered.
            var scanner = new DataLogicScanner.DataLogicDeviceScanner(Application.Context);
            var scans = Collect(scanner);
            scanner.OpenScanner();
            scanner.StartScanner();

            Com.Datalogic.Decode.BarcodeManager.Scan("ITEM-5", "Ean13");
            scanner.CloseScanner();

            var scan = Assert.Single(scans);
            Assert.Equal("ITEM-5", scan.BarcodeData);
            Assert.Equal("Ean13", scan.BarcodeFormat);
        }

        /// <summary>
        /// Forwards each received intent to the given callback, synchronously inside OnReceive.
        /// </summary>
        private class RecordingReceiver : BroadcastReceiver
        {
            private readonly System.Action<Intent> received;

            public RecordingReceiver(System.Action<Intent> received)
            {
                this.received = received;
            }

            public override void OnReceive(Context context, Intent intent) => received(intent);
        }
    }
}
