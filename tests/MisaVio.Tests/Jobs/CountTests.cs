using System.Linq;
using System.Threading.Tasks;
using BrisaRex.Services;
using Prism.Ioc;
using Xamarin.Forms;
using Xunit;

namespace MisaVio.Tests.Jobs
{
    /// <summary>
    /// Count CNT-5001 from the main menu (Count > Count), through the host and the server stand-in.
    /// </summary>
    [Collection("AndroidHost")]
    public class CountTests
    {
        private static readonly string[] StartCount = { "tap Count", "answer Count", "tap Search", "toggle IsSelected", "tap Start Count" };

        [Fact]
        public async Task CountedBinTakesTheCountedQuantitiesAndTheCountStaysOpen()
        {
            await using var run = await SessionRun.LogIn();
            run.Do(StartCount);
            run.Do("pick 2", "pick 1", "select InventoryStatus Good", "type CountQuantityEntryControl 95", "tap Done");
            run.Do("pick 2", "select InventoryStatus Good", "type LotNumberEntryControl LOT-2024-01", "type CountQuantityEntryControl 24", "tap Done");
            string bins = run.Do("tap Done");
            Assert.Contains("A-01-02 | 2 | Counted", bins);
            Assert.Contains("Inventory count successfully submitted.", run.Do("tap Submit"));

            run.Do("answer OK", "tap Lookup", "answer Bin Lookup", "scan A-01-02");
            string bin = run.Until("GEAR-200");
            Assert.Contains("BOLT-400 | Hex bolt M8 | 95", bin);
            Assert.Contains("GEAR-200 | Steel gear, lot tracked | 24", bin);
            // A-01-01 was not counted: the count is only started and can be loaded again.
            Assert.Contains("CNT-5001 | Started", run.Do("back", "tap Count", "answer Count", "tap Search"));
        }

        [Fact]
        public async Task SubmitWithNothingCountedShowsTheAppsMessage()
        {
            await using var run = await SessionRun.LogIn();
            run.Do(StartCount);
            Assert.Contains("Nothing has been counted - No bins have been counted, cannot submit.", run.Do("tap Submit"));
        }

        [Fact]
        public async Task InventoryNumberCheckWithoutBinFindsTheNumbersBin()
        {
            // The item count page checks a serial number with bin 0 and compares the bin the server names with the counted bin.
            await using var run = await SessionRun.LogIn();
            var service = ((Prism.Unity.PrismApplication)Application.Current).Container.Resolve<IDataCommunicationService>();
            var check = service.ValidateInventoryNumberAsync(102, "InvtPart", 0, "LOT-2024-01", true);
            // The host runs the app's main thread meanwhile.
            for (int i = 0; i < 20 && !check.IsCompleted; i++)
            {
                run.Do("wait 0.5");
            }
            var response = check.Result;
            Assert.True(response.IsValid);
            Assert.Equal(12, response.Bins.First().BinInternalId);
        }

        [Fact]
        public async Task AnAllLocationsLookupScannedOpensItsItem()
        {
            // BOLT-400's box of 50 is looked up in every location (-1).
            await using var run = await SessionRun.Start();
            run.Store.Item(104).AlternateLookups[0].LocationID = -1;
            run.Do("type CompanyControl ACME", "type ServerControl " + run.Address, "type UserNameControl ana", "type PasswordControl ana-pass");
            run.Until("(MainPage)");
            run.Do(StartCount);
            run.Do("pick 2");

            string item = run.Do("scan BOLT-BOX50");
            Assert.Contains("(ItemCountPage)", item);
            Assert.Contains("[entry CountQuantityEntryControl] \"50\"", item);
        }
    }
}
