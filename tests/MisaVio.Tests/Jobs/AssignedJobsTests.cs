/*
 * Drives the app through SessionRun scripts of tap, type, pick, answer, scan, wait and back steps.
 * Each test asserts on the screen text that Do returns and on the server data in run.Store. A test
 * that must change server settings first calls Start without a user and types the login itself.
 * Ana starts with three assigned jobs, and the count on the Assigned Jobs button falls as each job
 * is submitted.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace MisaVio.Tests.Jobs
{
    /// <summary>
    /// The assigned jobs of ana, and a picking session saved part way and resumed, through the host and
    /// the server stand-in.
    /// </summary>
    [Collection("AndroidHost")]
    public class AssignedJobsTests
    {
        /// <summary>
        /// Shared by two tests. It starts the first listed job, scans the item, enters bin, plate
        /// and a quantity of 4, then saves, leaving a saved session on the server for the resume
        /// steps.
        /// </summary>
        private static readonly string[] PickWidgetAndSave =
        {
            "tap Assigned Jobs", "wait 1", "pick 1", "tap Start Job", "wait 1", "scan WIDGET-100", "pick 1",
            "type BinEntryControl A-01-01", "scan LP-3001", "type QuantityToPickEntryControl 4", "tap Save", "wait 1",
        };

        [Fact]
        public async Task ReceiveJobFinishedAndSavedPickResumedAndFinished()
        {
            await using var run = await SessionRun.Start("ana");
            // Starts the second listed job as a Receive to Bin job.
            run.Do("wait 2", "tap Assigned Jobs (3)", "wait 1", "pick 2", "tap Start Job", "answer Receive to Bin", "wait 1");
            run.Do("pick 2", "type ReceiveBinEntryControl B-01-02", "type QuantityToReceiveEntryControl 12", "back");
            run.Do("pick 1", "type ReceiveBinEntryControl A-01-02", "type LotNumberEntryControl LOT-2025-07", "type QuantityToReceiveEntryControl 10", "back");
            // Both receipt lines are filled before Submit: 12 into B-01-02, and 10 with a lot
            // number into A-01-02.
            Assert.Contains("Receipt was successfully submitted.", run.Do("tap Submit", "wait 1"));
            // One job fewer after the receipt, so three becomes two.
            Assert.Contains("[button Assigned Jobs (2)]", run.Do("answer OK", "wait 1"));

            Assert.Contains("Pick was successfully saved", run.Do(PickWidgetAndSave));
            // After No is answered to the prompt that follows the save, the saved session for
            // SO-1002 is listed to resume.
            Assert.Contains("SO-1002 | Save Date:", run.Do("answer No", "tap Resume Session", "answer Resume", "wait 1"));
            run.Do("pick 1", "wait 1", "pick 1", "type BinEntryControl A-01-02", "type LotNumberEntryControl LOT-2024-01", "type QuantityToPickEntryControl 2");
            Assert.Contains("Fulfillment was successfully submitted.", run.Do("tap Submit", "wait 2"));

            Assert.Contains("[button Assigned Jobs (1)]", run.Do("answer OK", "wait 1"));
            // After the pick is submitted, only job 6003 is left for ana and the saved session is
            // gone from the server.
            Assert.Equal(6003, run.Store.Company.AssignedJobs["ana"].Single().InternalID);
            Assert.Empty(run.Store.Company.SavedSessions);
            Assert.Equal(36, run.Store.OnHand(1, 11, 101));
            Assert.Equal(33, run.Store.OnHand(1, 12, 102));
        }

        [Fact]
        public async Task ResumingASessionDeletedMeanwhileIsReported()
        {
            await using var run = await SessionRun.Start("ana");
            run.Do("wait 2");
            run.Do(PickWidgetAndSave);
            run.Do("answer No", "tap Resume Session", "answer Resume", "wait 1");
            // The session is removed on the server after its list was shown, so loading it
            // afterwards fails with the app's error.
            run.Store.Company.SavedSessions.Clear();

            Assert.Contains("Error occurred while processing load saved session request.", run.Do("pick 1", "wait 1"));
        }

        [Fact]
        public async Task OnlyTheNextJobCanBeStartedWhenTheUserMayNotChoose()
        {
            await using var run = await SessionRun.Start();
            // Changed before the login typed next, so the app works with a user who may not choose
            // a job.
            run.Store.Company.Settings.AssignedJobsConfiguration.UserCanSelectJob = false;
            run.Do("type CompanyControl ACME", "type ServerControl " + run.Address, "type UserNameControl ana", "type PasswordControl ana-pass", "wait 2");

            Assert.Contains("Next Job To Execute: 6001", run.Do("tap Assigned Jobs (3)", "wait 1"));
            // Selecting a job other than the named next one leaves Start Job disabled.
            Assert.Contains("[button Start Job] (disabled)", run.Do("pick 2"));
        }

        [Fact]
        public async Task CountJobStartedFirstThingIsCountedAndSubmitted()
        {
            await using var run = await SessionRun.Start("ana");
            run.Do("wait 2", "tap Assigned Jobs", "pick 3", "tap Start Job", "wait 1", "pick 2", "pick 1");
            run.Do("select InventoryStatus Good", "type CountQuantityEntryControl 95", "tap Done", "tap Done", "answer Yes");

            Assert.Contains("Inventory count successfully submitted.", run.Do("tap Submit", "wait 2"));
            Assert.Equal(95, run.Store.OnHand(1, 12, 104));
        }

        [Fact]
        public async Task ClearingTheFiltersLeavesNoJobSelectedToStart()
        {
            // The list is rebuilt with new rows and no tasks, so the count job picked before is no longer selected.
            await using var run = await SessionRun.Start("ana");
            run.Do("wait 2", "tap Assigned Jobs", "pick 3");

            Assert.Contains("[button Start Job] (disabled)", run.Do("tap Clear Filters"));
        }
    }
}
