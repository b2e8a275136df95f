/*
 * Drives a signed-in session through scripted steps such as tap, scan, select, pick and type, then
 * checks the screen text returned by each batch. The tests cover the default Zebra driver,
 * switching to Honeywell in the scanner picker, GS1-128 data split into fields, an unparsable
 * GS1-prefixed scan kept as plain text, a disabled symbology, and the MISAVIO_MANUFACTURER
 * variable choosing the driver. That variable is process-wide, so each test that sets it clears it
 * in a finally block, letting later tests in the collection start with the default driver.
 */
using System;
using System.Threading.Tasks;
using Xunit;

namespace MisaVio.Tests.Jobs
{
    /// <summary>
    /// Scanning and the scanner settings: scans reach the scanner settings page through the
    /// driver MainActivity picked.
    /// </summary>
    [Collection("AndroidHost")]
    public class ScanningTests
    {
        [Fact]
        public async Task ZebraScansReachThePageThenChangeScannerToHoneywell()
        {
            await using var run = await SessionRun.Start("ana");
            Assert.Contains("Zebra", run.Do("tap Barcode Scanner"));

            // The second scan carries GS1 application identifiers (01) item, (17) date and (10)
            // lot, so it appears as parsed fields rather than one raw barcode.
            string screen = run.Do("scan WIDGET-100", "scan (01)09501101530003(17)271231(10)LOT42 GS1-128");
            Assert.Contains("1. Barcode: | WIDGET-100 | Is Multi-Part: | No", screen);
            Assert.Contains("Item Identifier: | 09501101530003 | Lot Number: | LOT42", screen);

            // The scan after Save passes through the newly chosen Honeywell driver.
            screen = run.Do("tap Scanner", "select ScannerPickerControl Honeywell", "tap Save", "scan GEAR-200");
            Assert.Contains("Honeywell", screen);
            Assert.Contains("1. Barcode: | GEAR-200", screen);
        }

        [Fact]
        public async Task Gs1PrefixedScanThatDoesNotParseReachesThePageAsPlain()
        {
            await using var run = await SessionRun.Start("ana");
            // The ]C1 prefix marks GS1-128, but the content fails to parse, so the whole string,
            // prefix included, appears unchanged as a plain barcode.
            string screen = run.Do("tap Barcode Scanner", "scan ]C1010950110153000304XYZ GS1-128");
            Assert.Contains("1. Barcode: | ]C1010950110153000304XYZ | Is Multi-Part: | No", screen);
        }

        [Fact]
        public async Task SymbologyTurnedOffIsNotRead()
        {
            // Set before Start because the driver is chosen when the session starts.
            Environment.SetEnvironmentVariable("MISAVIO_MANUFACTURER", "Honeywell");
            try
            {
                await using var run = await SessionRun.Start("ana");
                run.Do("tap Barcode Scanner", "tap Symbology", "pick 7", "type entry1 5", "tap Save", "back");

                string screen = run.Do("scan WIDGET-100", "scan BIN1");
                // WIDGET-100 is dropped once the symbology set in the steps above is turned off,
                // while BIN1 still reads.
                Assert.DoesNotContain("WIDGET-100", screen);
                Assert.Contains("1. Barcode: | BIN1", screen);
            }
            finally
            {
                Environment.SetEnvironmentVariable("MISAVIO_MANUFACTURER", null);
            }
        }

        [Fact]
        public async Task ManufacturerChoosesTheDriver()
        {
            Environment.SetEnvironmentVariable("MISAVIO_MANUFACTURER", "Datalogic");
            try
            {
                await using var run = await SessionRun.Start("ana");
                string screen = run.Do("tap Barcode Scanner", "scan BOLT-400");
                // The spelling differs from the variable's value, so this checks the driver's own
                // name rather than an echo of the setting.
                Assert.Contains("DataLogic", screen);
                Assert.Contains("1. Barcode: | BOLT-400", screen);
            }
            finally
            {
                Environment.SetEnvironmentVariable("MISAVIO_MANUFACTURER", null);
            }
        }
    }
}
