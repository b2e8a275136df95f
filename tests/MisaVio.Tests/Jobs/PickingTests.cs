/*
 * Exercises order picking, tote picking, label printing and the picking and receiving settings
 * pages through SessionRun, starting each test from a logged-in main page. Each step that waits on
 * the server is followed by Until on a text the next screen must show, because Do only returns the
 * screen as it is right after its commands. Results are checked through Bin Lookup and the order
 * search, and one test runs against a seed copy changed by SeedWith.
 */
using System.Threading.Tasks;
using Xunit;

namespace MisaVio.Tests.Jobs
{
    /// <summary>
    /// Order picking of SO-1001 from the main menu, through the host and the server stand-in.
    /// </summary>
    [Collection("AndroidHost")]
    public class PickingTests
    {
        /// <summary>
        /// Searches orders and waits until SO-1001's switch is listed, so the toggle has a control
        /// to hit; it then loads the order and waits for the item picking page.
        /// </summary>
        private static void LoadOrder(SessionRun run)
        {
            run.Do("tap Picking", "answer Order Picking", "tap Search");
            run.Until("SelectSwitch-SO-1001");
            run.Do("toggle SelectSwitch-SO-1001", "tap Load Order(s)");
            run.Until("(OrderItemPickingPage)");
        }

        [Fact]
        public async Task TwoLinesPickedFromTwoBinsLeaveTheOrderAndTheBins()
        {
            await using var run = await SessionRun.LogIn();
            LoadOrder(run);
            // WIDGET-100 comes from A-01-01 on license plate LP-3001 and BOLT-400 from A-01-02;
            // the single Submit sends both lines together.
            run.Do("scan WIDGET-100", "pick 1", "type BinEntryControl A-01-01", "scan LP-3001", "type QuantityToPickEntryControl 5");
            run.Do("type ItemEntryControl BOLT-400", "pick 1", "type BinEntryControl A-01-02", "type QuantityToPickEntryControl 3", "tap Submit");

            Assert.Contains("Fulfillment was successfully submitted.", run.Until("Fulfillment Submitted"));
            run.Do("answer OK");
            run.Until("(MainPage)");
            // 35 is A-01-01's 40 WIDGET-100 less the 5 picked. 97 is 3 below A-01-02's BOLT-400
            // count, and WorkOrderTests' 92 after issuing 8 also puts that count at 100.
            Assert.Contains("BOLT-400 | Hex bolt M8 | 97", run.Do("tap Lookup", "answer Bin Lookup", "type Scan A-01-02"));
            Assert.Contains("WIDGET-100 | Blue widget | 35", run.Do("type Scan A-01-01"));
            run.Do("back", "tap Picking", "answer Order Picking", "tap Search");
            // Until waits on SO-1002, which is still open, because the fully picked SO-1001 is
            // expected to be gone from the results.
            string orders = run.Until("SelectSwitch-SO-1002");
            Assert.Contains("SelectSwitch-SO-1002", orders);
            Assert.DoesNotContain("SO-1001", orders);
        }

        [Fact]
        public async Task ScanOfAnItemNotOnTheOrderIsReported()
        {
            await using var run = await SessionRun.LogIn();
            LoadOrder(run);

            Assert.Contains("Item Not Found - Item KIT-300 is not on any of the orders you are picking.", run.Do("scan KIT-300"));
        }

        [Fact]
        public async Task ToteOrderIsPickedOnceItHasATote()
        {
            await using var run = await SessionRun.LogIn();
            run.Do("tap Picking", "answer Tote Picking", "tap Search", "toggle IsSelected");
            Assert.Contains("A tote number must be assigned to order SO-1001.", run.Do("tap Pick Order(s)"));
            // The order without a tote is selected for it: the tote entered goes to that order.
            Assert.Contains("SO-1001 | Corner Shop | 2 | Tote: | T-01", run.Do("answer OK", "type ToteEntryControl T-01"));
            run.Do("tap Pick Order(s)");
            // Remaining 5 is SO-1001's whole WIDGET-100 quantity, the same 5 the first test picks.
            Assert.Contains("WIDGET-100 | A-01-01 | Picked: | 0 | Remaining: | 5", run.Until("(OrderItemPickingPage)"));
        }

        /// <summary>
        /// Print from the order list after GEAR-200's lot was picked from A-01-02, a bin BOLT-400 already
        /// used, with WIDGET-100 picked from STAGE-01 in between: the lot's data is read from its own bin
        /// and the label page opens.
        /// </summary>
        [Fact]
        public async Task PrintAfterALotIsPickedFromABinAlreadyUsedOpensTheLabelPage()
        {
            // The replacement ends with a comma, so the seed's PickingConfiguration object must
            // have at least one property after it for the JSON to stay valid.
            string seed = SessionRun.SeedWith("\"PickingConfiguration\": {", "\"PickingConfiguration\": {\"AvailableLabels\": [\"Item Label\"], \"DefaultLabel\": \"Item Label\",");
            await using var run = await SessionRun.LogIn(seed);
            run.Do("tap Picking", "answer Order Picking", "tap Search");
            run.Until("SelectSwitch-SO-1002");
            run.Do("toggle SelectSwitch-SO-1001", "toggle SelectSwitch-SO-1002", "tap Load Order(s)");
            run.Until("(OrderItemPickingPage)");
            run.Do("type ItemEntryControl BOLT-400", "pick 1", "type BinEntryControl A-01-02", "type QuantityToPickEntryControl 3");
            // tap Pick commits each bin's part: 5 from B-01-01 and 4 from STAGE-01. These match
            // WIDGET-100's 5 on SO-1001 and the 4 that the settings test picks on SO-1002.
            run.Do("type ItemEntryControl WIDGET-100", "pick 1", "type BinEntryControl B-01-01", "type QuantityToPickEntryControl 5", "tap Pick",
                "type BinEntryControl STAGE-01", "type QuantityToPickEntryControl 4", "tap Pick");
            // GEAR-200's lot is picked from A-01-02, the bin already used for BOLT-400, through
            // plate LP-3002 and its lot number. It is the last open line, so the page reports
            // Picking Complete.
            run.Do("type ItemEntryControl GEAR-200", "pick 1", "type BinEntryControl A-01-02", "scan LP-3002", "type LotNumberEntryControl LOT-2024-01", "type QuantityToPickEntryControl 2");
            Assert.Contains("Picking Complete", run.Do("show"));

            run.Do("tap Print");
            Assert.Contains("(PrintLabelPage)", run.Until("(PrintLabelPage)"));
        }

        /// <summary>The settings pages (toolkit Expander) open, save with the first Save, and the setting takes effect.</summary>
        [Fact]
        public async Task SettingsPagesSaveAndAFullyPickedItemIsHidden()
        {
            await using var run = await SessionRun.LogIn();
            run.Do("tap Picking", "answer Order Picking", "tap Settings");
            run.Until("(PickingSettingsPage)");
            Assert.Contains("[switch switch1] off", run.Do("tap General"));
            // switch1 starts off; it is turned on, and the first Save must both store it and
            // return to the order search page.
            run.Do("toggle switch1", "tap Save");
            Assert.Contains("(PickingOrderSearchPage)", run.Until("(PickingOrderSearchPage)"));
            run.Do("tap Settings");
            run.Until("(PickingSettingsPage)");
            Assert.Contains("[switch switch1] on", run.Do("tap General"));
            run.Do("tap Cancel");
            run.Until("(PickingOrderSearchPage)");
            run.Do("tap Search");
            run.Until("SelectSwitch-SO-1002");
            run.Do("toggle SelectSwitch-SO-1002", "tap Load Order(s)");
            run.Until("(OrderItemPickingPage)");
            // 4 is all that SO-1002 needs of WIDGET-100, so with switch1 on its line drops out of
            // the list while GEAR-200's stays.
            run.Do("type ItemEntryControl WIDGET-100", "pick 1", "type BinEntryControl A-01-01", "scan LP-3001", "type QuantityToPickEntryControl 4");
            string list = run.Until("(OrderItemPickingPage)");
            Assert.Contains("GEAR-200 | A-01-02 | Picked: | 0 | Remaining: | 2", list);
            Assert.DoesNotContain("WIDGET-100 | A-01-01 | Picked:", list);
            run.Do("tap Cancel", "answer Yes");
            run.Until("(MainPage)");
            run.Do("tap Receiving", "answer Receive to Bin", "tap Settings");
            run.Until("(ReceivingSettingsPage)");
            // The same save round trip is checked on the receiving settings page, with a picker
            // instead of a switch.
            run.Do("tap General", "select picker1 Fast Scan", "tap Save");
            Assert.Contains("(ReceivingOrderSearchPage)", run.Until("(ReceivingOrderSearchPage)"));
            run.Do("tap Settings");
            run.Until("(ReceivingSettingsPage)");
            Assert.Contains("[picker picker1] \"Fast Scan\"", run.Do("tap General"));
        }
    }
}
