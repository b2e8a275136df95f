/*
 * Checks that the scanning registrar picks the scanner service by device maker, and that each
 * service delivers scans to BarcodeScanEvent with the right symbology. RegisterFor removes any
 * registered service and registers again under a given maker. FirstScan subscribes, triggers a
 * scan through the device library or a broadcast, and waits for the result. Services live in the
 * shared resolver, so the tests rely on the FoundationCore collection running them one at a time.
 */
using System;
using System.Threading;
using Android.Content;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Scanning.Droid;
using GARVEVEX.Foundation.Scanning.Droid.Services;
using GARVEVEX.Foundation.Scanning.Droid.Utils;
using GARVEVEX.Foundation.Scanning.Interfaces;
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Services;
using MisaVio.Tests.GARVEVEXFoundation;
using Xunit;

namespace MisaVio.Tests.GARVEVEXFoundationDroid
{
    [Collection("FoundationCore")]
    public class ScanningDroidTests
    {
        /// <summary>Registers the internal scanner for the given device maker, as at app start.</summary>
        private static IScanningService RegisterFor(string manufacturer)
        {
            // A service left by an earlier test is removed first, so the final Resolve returns
            // what the registrar chose for this maker.
            var started = Resolver.Resolve<IScanningService>();
            if (started != null)
                Resolver.RemoveDependencies(started);
            Environment.SetEnvironmentVariable("MISAVIO_MANUFACTURER", manufacturer);
            try
            {
                DroidScanningRegistrar.RegisterInternalScanner();
            }
            finally
            {
                // Cleared even if registration throws, so the maker never leaks into another test.
                Environment.SetEnvironmentVariable("MISAVIO_MANUFACTURER", null);
            }
            return Resolver.Resolve<IScanningService>();
        }

        private static BarcodeResult FirstScan(IScanningService service, Action scan)
        {
            BarcodeResult received = null;
            // The handler keeps the last result it sees; the wait below ends at the first non-null
            // one.
            service.BarcodeScanEvent += (s, e) => received = e.BarcodeResult;
            scan();
            // Delivery can come from another thread, so the test polls for up to 5 s instead of
            // reading right after the trigger.
            Assert.True(SpinWait.SpinUntil(() => received != null, 5000));
            return received;
        }

        [Fact]
        public void OnAHoneywellDeviceTheTriggeredScanReachesSubscribers()
        {
            var service = RegisterFor("Honeywell");
            service.EnableScanner(true);

            var result = FirstScan(service, () => Honeywell.AIDC.CrossPlatform.BarcodeReader.Scan("4006381333931", "Ean13"));

            Assert.IsType<HoneywellScanningService>(service);
            // The library's symbology name Ean13 is expected to come back as EAN_13.
            Assert.Equal(("4006381333931", Symbology.EAN_13), (result.Barcode, result.Symbology));
        }

        [Fact]
        public void OnAHoneywellDeviceScansStillArriveAfterTheScannerIsDisabledAndEnabledAgain()
        {
            var service = RegisterFor("Honeywell");
            service.EnableScanner(true);
            // After being disabled and enabled again, the scanner must still be attached, so that
            // the scan below still arrives.
            service.EnableScanner(false);
            service.EnableScanner(true);

            var result = FirstScan(service, () => Honeywell.AIDC.CrossPlatform.BarcodeReader.Scan("4006381333931", "Ean13"));

            Assert.Equal("4006381333931", result.Barcode);
        }

        [Fact]
        public void OnAZebraDeviceTheDataWedgeBroadcastReachesSubscribers()
        {
            var service = RegisterFor("Zebra Technologies");
            service.InitializeScanner();
            // The broadcast carries the scan in the data string extra and its label type;
            // LABEL-TYPE-GS1-DATABAR-EXP is expected to come back as GS1_DATABAR_EXPANDED.
            var scan = new Intent("device.scanner.EVENT");
            scan.PutExtra("com.symbol.datawedge.data_string", "ITEM-7");
            scan.PutExtra("com.symbol.datawedge.label_type", "LABEL-TYPE-GS1-DATABAR-EXP");

            var result = FirstScan(service, () => global::Android.App.Application.Context.SendBroadcast(scan));
            // The scanner is disconnected once the result is in, before the assertions, so the
            // disconnect still runs when an assertion fails.
            service.DisconnectScanner();

            Assert.IsType<ZebraDataWedgeScanningService>(service);
            Assert.Equal(("ITEM-7", Symbology.GS1_DATABAR_EXPANDED), (result.Barcode, result.Symbology));
        }

        [Fact]
        public void OnADatalogicDeviceAStandardQrCodeIsReportedAsQrCode()
        {
            FormsHost.Init();
            var service = RegisterFor("Datalogic");
            service.OnResume();
            service.EnableScanner(true);

            // The device names the symbology Qrcode; the service is expected to turn that into
            // QR_CODE.
            var result = FirstScan(service, () => Com.Datalogic.Decode.BarcodeManager.Scan("QR-7", "Qrcode"));
            service.EnableScanner(false);

            Assert.Equal(("QR-7", Symbology.QR_CODE), (result.Barcode, result.Symbology));
        }

        [Fact]
        public void OnADatalogicDeviceTurningQrCodeOffTurnsOffTheDevicesQrCode()
        {
            var service = RegisterFor("Datalogic");
            var config = service.GetSymbologyConfig();
            config.SetEnabled(Symbology.QR_CODE, false);
            service.SetSymbologyConfig(config);

            // Read from a fresh device manager, so the check sees the device's own setting rather
            // than the service's config object.
            var qrOn = new Com.Datalogic.Decode.BarcodeManager().IsSymbologyEnabled(Com.Datalogic.Decode.Symbology.Qrcode);
            // QR code is turned back on before the assertion, so the device setting is restored
            // even if the assertion fails.
            config.SetEnabled(Symbology.QR_CODE, true);
            service.SetSymbologyConfig(config);

            Assert.False(qrOn);
        }

        [Fact]
        public void AnUnknownDeviceMakerGetsCameraScanning()
        {
            // A maker with no dedicated service falls back to ZXing camera scanning.
            Assert.IsType<ZXingScanningService>(RegisterFor("Acme Tablets"));
        }

        [Fact]
        public void DataWedgeDecoderKeysAndLabelTypesNameTheSameSymbology()
        {
            var map = new ZebraDataWedgeSymbologyMap();

            // Every symbology must come back from its own code, which also means that no two
            // symbologies share a decoder key.
            foreach (var sym in map.GetAllSymbologies())
                Assert.Equal(sym, map.GetSymbology(map.GetCode(sym)));
            // Scan-time label types are spelled differently from the decoder keys, as these two
            // pairs show; a label type with no match gives UNKNOWN.
            Assert.Equal(map.GetSymbology("decoder_gs1_databar_lim"), map.GetSymbologyForScanCode("LABEL-TYPE-GS1-DATABAR-LIM"));
            Assert.Equal(map.GetSymbology("decoder_canadian_postal"), map.GetSymbologyForScanCode("LABEL-TYPE-CANPOSTAL"));
            Assert.Equal(Symbology.UNKNOWN, map.GetSymbologyForScanCode("LABEL-TYPE-NONE"));
        }
    }
}
