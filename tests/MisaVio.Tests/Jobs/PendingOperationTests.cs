using System.Threading.Tasks;
using Xunit;

namespace MisaVio.Tests.Jobs
{
    /// <summary>
    /// The move page's pending operations, listed by its icon-only toolbar item (operation_history), one
    /// edited and one removed before Commit Moves, through the host and the server stand-in.
    /// </summary>
    [Collection("AndroidHost")]
    public class PendingOperationTests
    {
        [Fact]
        public async Task EditedAndRemovedMovesLeaveOnlyTheRestSubmitted()
        {
            await using var run = await SessionRun.LogIn();
            // The From Bin the page focuses as it opens takes the scan.
            run.Do("tap Move", "answer Move", "type ItemEntryControl WIDGET-100", "toggle 1", "tap Load Items", "scan A-01-01");
            run.Do("type MoveToBinEntryControl A-01-02", "select ToInventoryMoveStatus Good", "type MoveQuantityEntryControl 5");
            run.Do("type MoveFromBinEntryControl A-01-01", "type MoveToBinEntryControl C-01-01", "select ToInventoryMoveStatus Good", "type MoveQuantityEntryControl 3");
            Assert.Contains("To Bin: | C-01-01 | To Status: | Good | Quantity: | 3", run.Do("tap operation_history"));

            Assert.Contains("[entry MoveQuantityEntryControl] \"3\"", run.Do("pick 2", "hold 2 Edit"));
            run.Do("type MoveQuantityEntryControl 4", "tap operation_history", "pick 1", "hold 1 Remove", "tap Hide Operation List", "tap Commit Moves");
            Assert.Contains("Move operation successfully submitted.", run.Until("Move Operations Submitted"));

            run.Do("answer OK", "tap arrow_back_white", "tap Lookup", "answer Item Lookup", "type ItemEntryControl WIDGET-100");
            string lookup = run.Until("(ItemDetailPage)");
            Assert.Contains("A-01-01 (Preferred) | Pickable | Good | On Hand: | 26 |", lookup);
            Assert.Contains("C-01-01 | Pickable | Good | On Hand: | 4 |", lookup);
            Assert.DoesNotContain("A-01-02", lookup);
        }
    }
}
