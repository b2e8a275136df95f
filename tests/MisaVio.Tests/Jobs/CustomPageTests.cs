/*
 * Runs the custom QualityCheck page end to end in a logged-in session. A lookup fills fields from
 * the typed item, Submit stores a record that the next lookup brings back, and validation blocks
 * both Submit and Add while a required field is empty. Do takes step strings that act on named
 * controls, and Until waits for text and returns the screen.
 */
using System.Threading.Tasks;
using Xunit;

namespace MisaVio.Tests.Jobs
{
    /// <summary>
    /// The server's custom page QualityCheck (Put-Away menu) filled by a lookup and by hand.
    /// </summary>
    [Collection("AndroidHost")]
    public class CustomPageTests
    {
        [Fact]
        public async Task SubmittedValuesAreKeptByTheServer()
        {
            await using var run = await SessionRun.LogIn();
            // The typed item drives the lookup that fills entry2 with the item's description.
            run.Do("tap Put-Away", "answer Quality Check", "type entry1 WIDGET-100");
            Assert.Contains("[entry entry2] \"Blue widget\"", run.Until("Blue widget"));
            run.Do("type entry3 PASS", "tap Submit");
            Assert.Contains("1 record(s) saved to customrecord_quality_check.", run.Until("Submit Success"));

            // The server's lookup fills Result from the record it kept.
            run.Do("answer OK", "tap Put-Away", "answer Quality Check", "type entry1 WIDGET-100");
            Assert.Contains("[entry entry3] \"PASS\"", run.Until("PASS"));
        }

        [Fact]
        public async Task RequiredFieldLeftEmptyIsNotSubmitted()
        {
            await using var run = await SessionRun.LogIn();
            run.Do("tap Put-Away", "answer Quality Check", "type entry1 BOLT-400");
            run.Until("Hex bolt M8");
            // entry3 is left empty before Submit, which is what triggers the validation error.
            string screen = run.Do("tap Submit");

            Assert.Contains("Validation Error - A value must be provided.", screen);
            Assert.Contains("(CustomPage)", run.Do("answer OK"));
        }

        [Fact]
        public async Task AddRefusedByValidationKeepsWhatWasTyped()
        {
            // The seed marks the page as multi-operation, which gives it the Add button used
            // below.
            string seed = SessionRun.SeedWith("\"Name\": \"QualityCheck\"", "\"Name\": \"QualityCheck\", \"IsMultiOperation\": true");
            await using var run = await SessionRun.LogIn(seed);
            run.Do("tap Put-Away", "answer Quality Check", "type entry1 BOLT-400");
            run.Until("Hex bolt M8");
            Assert.Contains("Validation Error - A value must be provided.", run.Do("tap Add"));

            Assert.Contains("[entry entry1] \"BOLT-400\"", run.Do("answer OK"));
        }
    }
}
