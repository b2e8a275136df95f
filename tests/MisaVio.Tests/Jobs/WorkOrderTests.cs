/*
 * Runs WO-4001 through Manufacture with SessionRun. LoadWorkOrder finds and loads the order, sets
 * its two pickers and a build quantity of 2, and each test then goes on to Issue or Completion
 * from there. Stock results are read back through Bin Lookup.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using WarehouseServer;
using Xamarin.Forms;
using Xunit;

namespace MisaVio.Tests.Jobs
{
    /// <summary>
    /// A work order's components are issued and the assembly completed, from the main menu.
    /// </summary>
    [Collection("AndroidHost")]
    public class WorkOrderTests
    {
        /// <summary>
        /// Until waits first for the search row and then for the status page, because the toggle
        /// and the pickers need them on screen.
        /// </summary>
        private static void LoadWorkOrder(SessionRun run)
        {
            run.Do("tap Manufacture", "type OrderEntryControl WO-4001");
            run.Until("WO-4001 | KIT-300");
            run.Do("toggle SelectSwitch-WO-4001", "tap Load Work Order");
            run.Until("(WorkOrderStatusPage)");
            run.Do("select picker1 Assemble", "select picker2 Inspect", "type Enter 2");
        }

        [Fact]
        public async Task IssuedComponentsAndCompletedAssemblyChangeTheBins()
        {
            await using var run = await SessionRun.LogIn();
            LoadWorkOrder(run);
            // Issues 2 from A-01-01 and 8 from A-01-02 for the 2 builds; the 92 checked below is
            // A-01-02's BOLT-400 after those 8.
            run.Do("tap Issue", "pick 1", "type BinEntryControl A-01-01", "type QuantityToPickEntryControl 2", "pick 1", "type BinEntryControl A-01-02", "type QuantityToPickEntryControl 8", "tap Submit");
            Assert.Contains("Issue was successfully submitted.", run.Until("Issue Submitted"));
            run.Do("answer OK");
            // After the issue, the work order is loaded again with the same pickers and quantity
            // before Completion.
            LoadWorkOrder(run);
            run.Do("tap Completion", "type BinEntryControl B-01-02", "select picker1 Good", "type Enter 2", "tap Complete", "tap Submit");
            Assert.Contains("Completion operation successfully submitted.", run.Until("Submitted"));

            run.Do("answer OK", "tap Lookup", "answer Bin Lookup", "type Scan B-01-02");
            Assert.Contains("KIT-300 | Widget and bolt assembly | 2", run.Until("KIT-300"));
            run.Do("back", "tap Lookup", "answer Bin Lookup", "type Scan A-01-02");
            Assert.Contains("BOLT-400 | Hex bolt M8 | 92", run.Until("BOLT-400"));
        }

        [Fact]
        public async Task IssuingMoreThanTheOrderNeedsIsRefused()
        {
            await using var run = await SessionRun.LogIn();
            LoadWorkOrder(run);
            // 3 from A-01-01 is one more than the 2 the order needs there, so the pick is refused
            // and the issue page stays open.
            string screen = run.Do("tap Issue", "pick 1", "type BinEntryControl A-01-01", "type QuantityToPickEntryControl 3");

            Assert.Contains("Invalid Pick - Over picking is not enabled", screen);
            Assert.Contains("(WorkOrderIssueItemPage)", screen);
        }

        [Fact]
        public async Task NegativeBuildQuantityIsRefused()
        {
            await using var run = await SessionRun.LogIn();
            LoadWorkOrder(run);
            // -2 as the build quantity makes Issue fail validation, and the issue page does not
            // open after OK.
            string screen = run.Do("type Enter -2", "tap Issue");

            Assert.Contains("Validation Error - Quantity must be complete before performing Issue operation.", screen);
            Assert.DoesNotContain("(WorkOrderIssuePage)", run.Do("answer OK"));
        }
    }
}
