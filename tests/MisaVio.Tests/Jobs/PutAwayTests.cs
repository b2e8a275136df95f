using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace MisaVio.Tests.Jobs
{
    /// <summary>
    /// Put-away from the receiving bin (STAGE-01 on the stand-in) into storage bins, through the
    /// host and the server stand-in.
    /// </summary>
    [Collection("AndroidHost")]
    public class PutAwayTests
    {
        private static readonly string[] OpenWidget = { "wait 2", "tap Put-Away", "answer Put-Away", "tap Load", "tap Put-Away All", "pick 1", "type Scan A-01-01" };

        [Fact]
        public async Task TwoItemsMoveFromTheReceivingBin()
        {
            await using var run = await SessionRun.LogIn();
            run.Do(OpenWidget);
            run.Do("type Enter 4", "tap Done", "pick 2", "type Scan B-01-01", "type Enter 20");

            Assert.Contains("Put-Away successfully submitted.", run.Do("tap Submit"));
            string staging = run.Do("answer OK", "tap Lookup", "answer Bin Lookup", "type Scan STAGE-01");
            Assert.Contains("WIDGET-100 | Blue widget | 2", staging);
            Assert.DoesNotContain("BOLT-400", staging);
            Assert.Contains("BOLT-400 | Hex bolt M8 | 20", run.Do("type Scan B-01-01"));
        }

        /// <summary>Where the put-away configuration allows changing the preferred bin, the item's page opens and offers it.</summary>
        [Fact]
        public async Task ItemPageOpensWherePreferredBinChangeIsAllowed()
        {
            string seed = SessionRun.SeedWith("\"PutAwayConfiguration\": {", "\"PutAwayConfiguration\": {\"AllowPreferredBinChange\": true,");
            try
            {
                await using var run = await SessionRun.LogIn(seed);

                Assert.Contains("Set Preferred Bin", run.Do(OpenWidget[..^1]));
            }
            finally
            {
                File.Delete(seed);
            }
        }

        [Fact]
        public async Task MoreThanTheReceivingBinHoldsIsRefused()
        {
            await using var run = await SessionRun.LogIn();
            run.Do(OpenWidget);

            Assert.Contains("Remaining quantity of the item to put away in the selected status is 6.", run.Do("type Enter 10", "tap Put Away"));
        }

        /// <summary>
        /// The Existing Inventory rows show each bin and its quantity; once WIDGET-100 is in B-01-01,
        /// BOLT-400 is suggested in a bin that holds it, not in WIDGET-100's A-01-01.
        /// </summary>
        [Fact]
        public async Task ExistingInventoryAndTheSuggestedBinAreTheItemsOwn()
        {
            await using var run = await SessionRun.LogIn();

            Assert.Contains("Bin: | A-01-01 | Status: | Good | Quantity: | 40", run.Do(OpenWidget[..^1]));
            Assert.Contains("Put away item: BOLT-400 in bin: A-01-02", run.Do("type Scan B-01-01", "type Enter 6"));
        }
    }
}
