/*
 * Tests the scanning services through the resolver, with a fresh service for each test.
 * RegisterZXing removes any registered IScanningService and registers a new one. One test starts a
 * read, feeds a simulated camera result through MobileBarcodeScanner.HostScan and awaits the
 * parsed barcode. Others set symbology, length and regex filters and check the Status of results
 * built by CreateBarcodeResult. The last test asks for the Evsanix camera service and expects the
 * resolver to end up holding the ZXing service.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Scanning;
using GARVEVEX.Foundation.Scanning.Enums;
using GARVEVEX.Foundation.Scanning.Interfaces;
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Services;
using Xunit;
using ZXing;
using ZXing.Mobile;

namespace MisaVio.Tests.GARVEVEXFoundation
{
    [Collection("FoundationCore")]
    public class ScanningTests
    {
        /// <summary>A fresh service, as at app start.</summary>
        private static IScanningService RegisterZXing()
        {
            var started = Resolver.Resolve<IScanningService>();
            // On the first call nothing is registered yet and Resolve returns null, so the removal
            // is skipped.
            if (started != null)
                Resolver.RemoveDependencies(started);
            // Registering again after the removal means symbology, length and regex settings
            // changed by an earlier test in the collection do not reach the next one.
            ScanningRegistrar.RegisterServices();
            return Resolver.Resolve<IScanningService>();
        }

        [Fact]
        public async Task TheRegisteredCameraServiceReadsTheScannedBarcode()
        {
            var service = RegisterZXing();

            // The read starts before the scan is delivered, so it is already waiting when HostScan
            // hands over the result; awaiting it first would block before HostScan is ever called.
            var read = service.ReadAsync();
            // The raw text carries a leading ]C1 and a trailing group separator (\x1d). The
            // expected barcode 0101234567890128 shows both are stripped, and RSS_14 comes back as
            // Symbology.GS1_DATABAR.
            MobileBarcodeScanner.HostScan(new Result("]C10101234567890128\x1d", null, null, BarcodeFormat.RSS_14));
            var result = await read;

            Assert.IsType<ZXingScanningService>(service);
            Assert.True(result.Success);
            Assert.Equal(("0101234567890128", Symbology.GS1_DATABAR), (result.Barcode, result.Symbology));
        }

        [Fact]
        public async Task ReadingWithoutAScannerGivesNoBarcode()
        {
            // Without a scanner the read yields null, not a result with Success false.
            Assert.Null(await new NoScanningService().ReadAsync());
        }

        [Fact]
        public void TheSymbologyConfigMapsToZXingFormatsAndBack()
        {
            var service = RegisterZXing();
            var config = service.GetSymbologyConfig();
            config.SetAll(false);
            config.SetEnabled(new[] { Symbology.CODE_128, Symbology.INTERLEAVED_2_OF_5 }, true);

            // Writing the config converts the enabled symbologies to ZXing formats; reading it
            // back converts them again, which is what the final assert checks.
            service.SetSymbologyConfig(config);

            Assert.False(config.SetEnabled(Symbology.TELEPEN));
            // Sorted before comparing, so the test does not depend on the order
            // GetEnabledSymbologies returns.
            Assert.Equal(new[] { Symbology.CODE_128, Symbology.INTERLEAVED_2_OF_5 },
                service.GetSymbologyConfig().GetEnabledSymbologies(true).OrderBy(s => s));
        }

        [Fact]
        public void LengthFiltersRejectBarcodesOutsideTheSpanOfTheirSymbology()
        {
            var service = RegisterZXing();
            var config = service.GetSymbologyConfig();
            // The span 4 to 6 applies to CODE_128 only. "123" has length 3 and gets InvalidLength,
            // "1234" has length 4 and passes, and QR_CODE has no span, so "1" passes.
            config.SetLengthFilter(Symbology.CODE_128, new LengthSpan(4, 6));
            service.SetSymbologyConfig(config);

            Assert.Equal(BarcodeStatus.InvalidLength, service.CreateBarcodeResult("123", Symbology.CODE_128).Status);
            Assert.True(service.CreateBarcodeResult("1234", Symbology.CODE_128).Success);
            Assert.True(service.CreateBarcodeResult("1", Symbology.QR_CODE).Success);
        }

        [Fact]
        public void ASymbologyRegexReplacesTheDefaultsAndUnmatchedBarcodesFail()
        {
            var service = RegisterZXing();
            service.SetRegexFilters(new[] { new Regex("^B-") });
            // This list replaces the default ^B- list for CODE_128 only. "4711" matches and
            // exposes its item group, "B-1" as CODE_128 fails with NoFilterMatch, and the same
            // text as QR_CODE still passes under the default.
            service.SetRegexFilters(Symbology.CODE_128, new[] { new Regex(@"^(?<item>\d+)$") });

            var item = service.CreateBarcodeResult("4711", Symbology.CODE_128);

            Assert.Equal("4711", item.Groups["item"].Value);
            Assert.Equal(BarcodeStatus.NoFilterMatch, service.CreateBarcodeResult("B-1", Symbology.CODE_128).Status);
            Assert.True(service.CreateBarcodeResult("B-1", Symbology.QR_CODE).Success);
        }

        [Fact]
        public void CameraRegistrationFallsBackToZXingWhenEvsanixIsNotAvailable()
        {
            // Evsanix is either not registered or, with GARVEVEX.Foundation.Scanning.Droid loaded, its licence key is refused.
            ScanningRegistrar.RegisterCameraScanningService(CameraScanningServiceType.Evsanix, "licence-key");

            Assert.IsType<ZXingScanningService>(Resolver.Resolve<IScanningService>());
        }
    }
}
