/*
 * Drives the app's Move screens through SessionRun: each test logs in as ana, sends commands
 * through Do, and waits out the server round trips with Until before reading the screen. Stock
 * changes are checked afterwards through the app's own Item Lookup and Bin Lookup, not through the
 * store, so a bad submit and a bad lookup both fail the same assertions.
 */
using System.Threading.Tasks;
using Xunit;

namespace MisaVio.Tests.Jobs
{
    /// <summary>
    /// Stock moved between bins (Move > Move, one item and two at once) and an item's preferred bin set,
    /// through the host and the server stand-in.
    /// </summary>
    [Collection("AndroidHost")]
    public class MoveTests
    {
        /// <summary>
        /// Opens Move &gt; Move for WIDGET-100, selects it and loads it; callers then type straight
        /// into the move controls.
        /// </summary>
        private static readonly string[] LoadWidget = { "tap Move", "answer Move", "type ItemEntryControl WIDGET-100", "toggle IsSelected", "tap Load Items" };

        [Fact]
        public async Task MovedStockAndPreferredBinShowOnTheNextLookup()
        {
            await using var run = await SessionRun.LogIn();
            run.Do(LoadWidget);
            // The preferred bin is set before the move, so the later lookup can show both the
            // moved stock and the Preferred tag on A-01-02.
            run.Do("tap Set Preferred Bin", "type Scan A-01-02", "tap Make Preferred");
            Assert.Contains("Preferred bin for WIDGET-100 successfully set to A-01-02.", run.Until("Preferred Bin Set"));
            // answer OK closes the preferred-bin confirmation before the move is entered.
            run.Do("answer OK", "type MoveFromBinEntryControl A-01-01", "type MoveToBinEntryControl A-01-02", "select ToInventoryMoveStatus Good", "type MoveQuantityEntryControl 5", "tap Commit Moves");
            Assert.Contains("Move operation successfully submitted.", run.Until("Move Operations Submitted"));

            run.Do("answer OK", "back", "tap Lookup", "answer Item Lookup", "type ItemEntryControl WIDGET-100");
            string lookup = run.Until("(ItemDetailPage)");
            // 25 is the 30 that MovingMoreThanTheBinHoldsIsRefused counts as movable from A-01-01,
            // less the 5 moved; A-01-02 shows only the 5 that arrived.
            Assert.Contains("A-01-01 | Pickable | Good | On Hand: | 25 |", lookup);
            Assert.Contains("A-01-02 (Preferred) | Pickable | Good | On Hand: | 5 |", lookup);
        }

        [Fact]
        public async Task TwoItemsAreMovedOneAfterTheOther()
        {
            await using var run = await SessionRun.LogIn();
            run.Do("tap Move", "answer Move", "type ItemEntryControl WIDGET-100", "type ItemEntryControl BOLT-400", "toggle 1 IsSelected", "toggle 2 IsSelected", "tap Load Items");
            Assert.Contains("(MultiItemMovePage)", run.Until("(MultiItemMovePage)"));
            foreach (string from in new[] { "B-01-01", "A-01-02" })
            {
                // pick 1 takes the first item still listed, and a moved item leaves the list (see
                // the next test), so the first pass moves WIDGET-100 from B-01-01 and the second
                // moves BOLT-400 from A-01-02.
                run.Do("pick 1", "type MoveFromBinEntryControl " + from, "type MoveToBinEntryControl B-01-02", "select ToInventoryMoveStatus Good", "type MoveQuantityEntryControl 4", "tap Commit Moves");
                run.Until("Move Operations Submitted");
                run.Do("answer OK");
            }
            Assert.Contains("All selected item to move have been moved.", run.Until("Move Complete"));

            run.Do("answer OK", "tap Lookup", "answer Bin Lookup", "type Scan B-01-02");
            // Waiting for BOLT-400 makes sure the lookup's rows have arrived before both are
            // checked.
            string bin = run.Until("BOLT-400");
            Assert.Contains("WIDGET-100 | Blue widget | 4", bin);
            Assert.Contains("BOLT-400 | Hex bolt M8 | 4", bin);
        }

        [Fact]
        public async Task AMovedItemScannedAgainIsNotFoundOnTheMultiItemPage()
        {
            await using var run = await SessionRun.LogIn();
            run.Do("tap Move", "answer Move", "type ItemEntryControl WIDGET-100", "type ItemEntryControl BOLT-400", "toggle 1 IsSelected", "toggle 2 IsSelected", "tap Load Items");
            run.Until("(MultiItemMovePage)");
            run.Do("pick 1", "type MoveFromBinEntryControl B-01-01", "type MoveToBinEntryControl B-01-02", "select ToInventoryMoveStatus Good", "type MoveQuantityEntryControl 4", "tap Commit Moves");
            run.Until("Move Operations Submitted");
            run.Do("answer OK", "scan WIDGET-100");

            Assert.Contains("Item scanned not found in list of items to move.", run.Until("Item Not Found"));
        }

        [Fact]
        public async Task MovingMoreThanTheBinHoldsIsRefused()
        {
            await using var run = await SessionRun.LogIn();
            run.Do(LoadWidget);
            // A-01-01 holds 40, 10 of them on license plate LP-3001: 30 can be moved.
            string screen = run.Do("type MoveFromBinEntryControl A-01-01", "type MoveToBinEntryControl A-01-02", "select ToInventoryMoveStatus Good", "type MoveQuantityEntryControl 31");

            Assert.Contains("Invalid Move - Cannot move more quantity than is available.", screen);
            // Replace strips carriage returns, so the multi-line Moved/Available text matches
            // whatever line endings the host writes.
            Assert.Contains("Moved:\n  0\n  Available:\n  30", screen.Replace("\r", ""));
        }
    }
}
