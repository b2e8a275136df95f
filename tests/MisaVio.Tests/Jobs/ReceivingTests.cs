/*
 * Receives purchase order lines through SessionRun. LoadBoth opens Receive to Bin, searches, and
 * loads PO-2001 and PO-2002 together; each test then picks an entry, types a bin and a quantity,
 * and reads the dialog or line that follows. Replace removes carriage returns wherever the checked
 * text spans lines.
 */
using System.Threading.Tasks;
using Xunit;

namespace MisaVio.Tests.Jobs
{
    /// <summary>
    /// Receiving purchase order lines into bins (Receiving > Receive to Bin), through the host and
    /// the server stand-in.
    /// </summary>
    [Collection("AndroidHost")]
    public class ReceivingTests
    {
        private static readonly string[] LoadBoth = { "wait 2", "tap Receiving", "answer Receive to Bin", "tap Search", "wait 1", "toggle SelectSwitch-PO-2001", "toggle SelectSwitch-PO-2002", "tap Load Order(s)" };

        [Fact]
        public async Task TwoLinesReceivedRaiseBinStockAndOrderProgress()
        {
            await using var run = await SessionRun.LogIn();
            // Only PO-2001 is loaded. The second entry (BOLT-400) takes 5 into B-01-02 and the
            // first (GEAR-200, lot tracked) takes 4 into A-01-02 with a lot number; back returns
            // to the order after each entry.
            run.Do("wait 2", "tap Receiving", "answer Receive to Bin", "type OrderEntryControl PO-2001", "wait 1", "toggle SelectSwitch-PO-2001", "tap Load Order(s)",
                "pick 2", "type ReceiveBinEntryControl B-01-02", "type QuantityToReceiveEntryControl 5", "back",
                "pick 1", "type ReceiveBinEntryControl A-01-02", "type LotNumberEntryControl LOT-T1", "type QuantityToReceiveEntryControl 4", "back");

            Assert.Contains("Receipt was successfully submitted.", run.Do("tap Submit"));
            Assert.Contains("BOLT-400 | Hex bolt M8 | 5", run.Do("answer OK", "tap Lookup", "answer Bin Lookup", "type Scan B-01-02"));
            string order = run.Do("back", "tap Receiving", "answer Receive to Bin", "type OrderEntryControl PO-2001", "wait 1", "toggle SelectSwitch-PO-2001", "tap Load Order(s)");
            // After the reload, Received starts again at 0 and Remaining has dropped by what was
            // received: 6 for GEAR-200 after 4, and 7 for BOLT-400 after 5.
            Assert.Contains("GEAR-200 | Steel gear, lot tracked | Received: | 0 | Remaining: | 6", order);
            Assert.Contains("BOLT-400 | Hex bolt M8 | Received: | 0 | Remaining: | 7", order);
        }

        [Fact]
        public async Task BinThatDoesNotExistIsRefused()
        {
            await using var run = await SessionRun.LogIn();
            run.Do(LoadBoth);

            string screen = run.Do("pick 2", "type ReceiveBinEntryControl NOPE-99", "type QuantityToReceiveEntryControl 5");

            Assert.Contains("Bin Validation Error - Provided bin is not a valid bin.", screen);
            // Remaining stays at 20, the loaded orders' open quantity for that entry, so nothing
            // was received into the refused bin.
            Assert.Contains("Remaining:\n  20", screen.Replace("\r", ""));
        }

        [Fact]
        public async Task OverReceiptOnTwoOrdersIsAssignedInTheDialog()
        {
            await using var run = await SessionRun.LogIn();
            run.Do(LoadBoth);

            string dialog = run.Do("pick 2", "type ReceiveBinEntryControl B-01-02", "type QuantityToReceiveEntryControl 23");
            // 23 against 20 remaining over-receives 3. Assigning 5 of it to PO-2002 is refused;
            // assigning 3 is accepted and closes the dialog.
            Assert.Contains("Quantity Over Received\n  3", dialog.Replace("\r", ""));
            Assert.Contains("Enter a valid quantity to assign.", run.Do("select picker1 PO-2002", "type entry1 5", "answer Assign"));
            Assert.Contains("Received:\n  23", run.Do("type entry1 3", "answer Assign").Replace("\r", ""));
        }

        /// <summary>
        /// A fractional over-receipt split into parts whose double sum is inexact (0.5 as 0.4 and 0.1): the
        /// last part is taken and the dialog closes.
        /// </summary>
        [Fact]
        public async Task FractionalOverReceiptIsAssignedInTwoParts()
        {
            await using var run = await SessionRun.LogIn();
            run.Do(LoadBoth);

            string dialog = run.Do("pick 2", "type ReceiveBinEntryControl B-01-02", "type QuantityToReceiveEntryControl 20.5");
            Assert.Contains("Quantity Over Received\n  0.5", dialog.Replace("\r", ""));
            run.Do("select picker1 PO-2001", "type entry1 0.4", "answer Assign");
            // After 0.4 is assigned, what is left in double arithmetic is 0.5 - 0.4 =
            // 0.09999999999999998, just below the 0.1 typed; the test expects that part to be
            // taken anyway.
            string screen = run.Do("select picker1 PO-2002", "type entry1 0.1", "answer Assign");

            Assert.DoesNotContain("Enter a valid quantity to assign.", screen);
            Assert.Contains("Received:\n  20.5", screen.Replace("\r", ""));
        }
    }
}
