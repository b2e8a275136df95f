/*
 * Runs license plate operations end to end through SessionRun scripts, waiting with Until for the
 * app's answer before each assertion. Load searches all plates from the main menu, selects one by
 * its SelectSwitch and waits for the status page. It returns the search list, so callers can check
 * plate rows as they stood before loading. The long test builds one plate, then chains move,
 * split, combine, edit and break, dismissing each success message with OK and reloading the plate
 * before the next step. The other tests cover a duplicate number, a build from a bin and serial
 * numbers.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace MisaVio.Tests.Jobs
{
    /// <summary>
    /// License plates built, moved, split, combined, edited and broken to a bin from the main menu
    /// (License Plate > Build, Build From Bin, Lookup), through the host and the server stand-in.
    /// </summary>
    [Collection("AndroidHost")]
    public class LicensePlateTests
    {
        /// <summary>Searches all plates from the main menu and loads one; returns the search list.</summary>
        private static string Load(SessionRun run, string plate)
        {
            // The list text is captured here, before any plate is selected, so it still shows
            // every plate's row.
            string found = run.Do("tap License Plate", "answer Lookup", "tap Search");
            run.Do("toggle SelectSwitch-" + plate, "tap Load License Plate");
            // Blocks until the status page is shown, so the next steps act on the loaded plate.
            run.Until("(LicensePlateStatusPage)");
            return found;
        }

        /// <summary>The app shows the text once it has the server's answer.</summary>
        private static void Shows(SessionRun run, string text) => Assert.Contains(text, run.Until(text));

        [Fact]
        public async Task PlateWithTwoItemsIsMovedSplitCombinedEditedAndBrokenToABin()
        {
            await using var run = await SessionRun.LogIn();
            run.Do("tap License Plate", "answer Build", "type Scan LP-4001", "type entry3 STAGE-01");
            // Five WIDGET-100 from A-01-01 and, next, thirty BOLT-400 from A-01-02 go on the
            // plate, 35 in all, the total its row shows after the move.
            run.Do("scan WIDGET-100", "type BinEntryControl A-01-01", "type QuantityToAddEntryControl 5", "tap Done", "type Enter two-items");
            run.Do("scan BOLT-400", "type BinEntryControl A-01-02", "type QuantityToAddEntryControl 30", "tap Done");
            run.Do("tap Submit");
            Shows(run, "New license plate build submitted.");

            run.Do("answer OK");
            Load(run, "LP-4001");
            run.Do("tap Perform Operation", "answer Move", "type Scan B-01-01");
            run.Do("tap Submit Move");
            Shows(run, "The license plate was successfully moved.");

            run.Do("answer OK");
            // After the move the row shows B-01-01 and the 35 items built onto the plate.
            Assert.Contains("LP-4001 | B-01-01 | No | 35", Load(run, "LP-4001"));
            run.Do("tap Perform Operation", "answer Split", "type Enter LP-4002", "type Scan B-01-02");
            // Twelve of the second item line go to the new plate LP-4002 at B-01-02, which the
            // next search lists with 12.
            run.Do("pick 2", "type entry1 12", "tap Done");
            run.Do("tap Submit");
            Shows(run, "have been split to license plate LP-4002.");

            run.Do("answer OK");
            Assert.Contains("LP-4002 | B-01-02 | No | 12", Load(run, "LP-4001"));
            run.Do("tap Perform Operation", "answer Combine", "type CombineLPNumberEntryControl LP-4002");
            run.Do("tap Combine");
            Shows(run, "have been combined onto license plate LP-4001.");

            run.Do("answer OK");
            // After combining, LP-4002 no longer appears in the search list.
            Assert.DoesNotContain("LP-4002", Load(run, "LP-4001"));
            run.Do("tap Edit License Plate", "type Enter edited-memo");
            run.Do("tap Submit");
            Shows(run, "The license plate data was updated successfully.");
            string status = run.Do("answer OK");
            Assert.Contains("edited-memo", status);
            // The edit keeps the bin set by the move.
            Assert.Contains("B-01-01", status);

            run.Do("tap Perform Operation", "answer Break to Bin", "type Scan A-01-02");
            run.Do("tap Submit Break");
            Shows(run, "The license plate was successfully broken.");

            run.Do("answer OK", "tap Lookup", "answer Bin Lookup", "scan A-01-02");
            string bin = run.Until("WIDGET-100");
            // After the break, A-01-02 holds the plate's 5 WIDGET-100, the quantity added at
            // build.
            Assert.Contains("BOLT-400 | Hex bolt M8 | 100", bin);
            Assert.Contains("WIDGET-100 | Blue widget | 5", bin);
        }

        [Fact]
        public async Task BuildingWithAnExistingNumberShowsTheAppsMessage()
        {
            await using var run = await SessionRun.LogIn();
            run.Do("tap License Plate", "answer Build");
            run.Do("type Scan LP-3001");
            // LP-3001 is already in the server data, so the build is refused as soon as the number
            // is scanned.
            Shows(run, "License Plate LP-3001 already exists.");
        }

        [Fact]
        public async Task BuildFromBinPutsTheBinsStockOnThePlatesBin()
        {
            await using var run = await SessionRun.LogIn();
            run.Do("tap License Plate", "answer Build From Bin", "type Scan LP-5001", "type entry3 B-01-02", "scan STAGE-01");
            run.Do("tap Submit");
            Shows(run, "New license plate build submitted.");
            run.Do("answer OK", "tap Lookup", "answer Bin Lookup", "scan B-01-02");
            string bin = run.Until("BOLT-400");
            // Checked through Bin Lookup on B-01-02 after the build from that bin is submitted.
            Assert.Contains("WIDGET-100 | Blue widget | 6", bin);
            Assert.Contains("BOLT-400 | Hex bolt M8 | 20", bin);
        }

        [Fact]
        public async Task SerialItemTakesEachSerialNumberOnce()
        {
            await using var run = await SessionRun.LogIn();
            run.Do("tap License Plate", "answer Build", "type Scan LP-7001", "type entry3 STAGE-01", "scan SCAN-500");
            run.Do("type BinEntryControl C-01-01", "type SerialNumberEntryControl SN-0001");
            // Entering SN-0001 a second time is refused with a message instead of adding another
            // line.
            Assert.Contains("Serial number SN-0001 has already been added.", run.Do("type BinEntryControl C-01-01", "type SerialNumberEntryControl SN-0001"));
            run.Do("answer OK", "type BinEntryControl C-01-01", "type SerialNumberEntryControl SN-0002", "tap Done", "tap Submit");
            Shows(run, "New license plate build submitted.");

            var plate = run.Store.Company.LicensePlates.Single(p => p.LicensePlateNumber == "LP-7001");
            // Read from the server's store: the plate holds each serial once, and sorting makes
            // the comparison independent of line order.
            Assert.Equal(new[] { "SN-0001", "SN-0002" }, plate.LicensePlateItems.Select(i => i.SerialNumber).OrderBy(n => n));
        }
    }
}
