/*
 * Drives the Cognex and Honeywell scanner drivers from open to close and checks that one decoded
 * barcode reaches ScanEvent with its data and symbology. The Cognex test feeds broadcast intents
 * into the app context while the driver is open. The Honeywell test triggers reads through the
 * reader's static Scan call and starts scanning from the driver's ScannerOpenEvent. Both belong to
 * the "Android host" collection, so they do not run in parallel with other tests that send
 * process-wide broadcasts.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using MidaDor;
using Xunit;

namespace MisaVio.Tests.Android
{
    [Collection("Android host")]
    public class CognexHoneywellScannerTests
    {
        /// <summary>
        /// The handler is attached before OpenScanner so no event raised during opening is missed;
        /// the returned list fills in place as events arrive.
        /// </summary>
        private static List<ScanDataEventArgs> Collect(IDeviceScanner scanner)
        {
            var scans = new List<ScanDataEventArgs>();
            scanner.ScanEvent += (s, e) => scans.Add(e);
            return scans;
        }

        [Fact]
        public void CognexReadResultReachesScanEvent()
        {
            var scanner = new CognexScanner.CognexIntentScanner();
            var scans = Collect(scanner);
            scanner.OpenScanner();

            // The attach broadcast is sent before the read, and the status check later expects the
            // text "MX device attached".
            var attached = new Intent(CognexScanner.Receivers.MXStatusReceiver.MXAttachedAction);
            Application.Context.SendBroadcast(attached);
            var read = new Intent("com.cognex.mxconnect.action.READ_RESULT_RECEIVED");
            read.PutExtra("goodread", true);
            read.PutExtra("read_string", "LP-42");
            read.PutExtra("symbology", "DataMatrix");
            Application.Context.SendBroadcast(read);
            // Status is read after CloseScanner and is still expected to report the attachment.
            scanner.CloseScanner();

            Assert.Equal("MX device attached", scanner.GetConnectionStatus());
            var scan = Assert.Single(scans);
            Assert.Equal("LP-42", scan.BarcodeData);
            Assert.Equal("DataMatrix", scan.BarcodeFormat);
        }


        [Fact]
        public void HoneywellReaderScanReachesScanEventOnceStarted()
        {
            var scanner = new HoneywellScanner.HoneywellDeviceScanner();
            var scans = Collect(scanner);
            // StartScanner runs inside the ScannerOpenEvent handler, so starting follows the
            // driver's open notification rather than following the return of OpenScanner.
            scanner.ScannerOpenEvent += (s, e) => scanner.StartScanner();
            scanner.OpenScanner();

            Honeywell.AIDC.CrossPlatform.BarcodeReader.Scan("ITEM-9", "Code128");
            Assert.Equal("Scanner is connected and waiting for input", scanner.GetConnectionStatus());
            scanner.CloseScanner();
            // This read comes after CloseScanner and must not reach ScanEvent: Assert.Single
            // allows only the ITEM-9 scan.
            Honeywell.AIDC.CrossPlatform.BarcodeReader.Scan("ITEM-10", "Code128");

            var scan = Assert.Single(scans);
            Assert.Equal("ITEM-9", scan.BarcodeData);
            Assert.Equal("Code128", scan.BarcodeFormat);
        }
    }
}
