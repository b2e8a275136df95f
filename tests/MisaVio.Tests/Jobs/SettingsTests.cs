/*
 * Exercises the settings, connection status, about and support screens, and server pushes. The
 * tests check both the app's screen text and the server's store, such as the session's working
 * location and uploaded support files. Push posts to the server's push route with the message
 * filled into the path and the user in the query string. A non-success status fails the test.
 * RestartServer runs its callback while the server is down, and reconnect is checked after it
 * returns.
 */
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using WarehouseServer;
using Xunit;

namespace MisaVio.Tests.Jobs
{
    /// <summary>
    /// Settings, connection status, about, support and the server's pushes, through the host
    /// and the server stand-in.
    /// </summary>
    [Collection("AndroidHost")]
    public class SettingsTests
    {
        private static async Task Push(SessionRun run, string message, string user)
        {
            using var client = new HttpClient();
            (await client.PostAsync("http://" + run.Address + ServerApp.PushRoute.Replace("{message}", message) + "?user=" + user, new StringContent(""))).EnsureSuccessStatusCode();
        }

        [Fact]
        public async Task WorkingLocationChangedTwiceAboutAndSupportFilesGathered()
        {
            await using var run = await SessionRun.Start("ben");
            // answer OK dismisses the prompt shown after login, before a working location can be
            // picked.
            run.Do("answer OK", "select AvailableLocations Main Warehouse", "tap Save");
            Assert.Contains("Main Warehouse", run.Do("tap Working Location"));
            run.Do("select AvailableLocations Overflow", "tap Save");
            // Single requires ben to have exactly one session, so the location change must update
            // that session and not add another.
            Assert.Equal("Overflow", run.Store.SessionsOf(run.Store.Company.Users.First(u => u.Username == "ben")).Single().WorkingLocation.LocationName);

            Assert.Contains("4.2.0", run.Do("tap About"));

            await Push(run, "GatherSupportFiles", "ben");
            // back and a two-second wait give the app time to gather and upload files before the
            // store is read.
            run.Do("back", "wait 2");
            Assert.Contains("Settings.xml", run.Store.Company.SupportFiles["ben"].Keys);
        }

        [Fact]
        public async Task SupportZipCreatedAfterReturningFromAdvancedLogging()
        {
            await using var run = await SessionRun.LogIn();
            run.Do("tap Support", "tap Advanced Logging", "back");
            Assert.Contains("** alert: Zip Creation Successful", run.Do("tap Create Local Support Zip"));
        }

        [Fact]
        public async Task ReconnectWhileServerStoppedShowsErrorThenReconnects()
        {
            await using var run = await SessionRun.Start("ana");
            run.Do("tap Connection Status");

            // The failure alert must be dismissed inside the callback, or it would still be open
            // when the later Reconnect is tapped.
            await run.RestartServer(() =>
            {
                Assert.Contains("** alert: Reconnect Failed - Failed to reconnect with the server", run.Do("tap Reconnect"));
                run.Do("answer OK");
                return Task.CompletedTask;
            });

            Assert.Contains("** alert: Reconnect Successful", run.Do("tap Reconnect"));
        }

        [Fact]
        public async Task ForceLogoutWhileAsleepAlertsOnResume()
        {
            await using var run = await SessionRun.Start("ana");
            run.Do("sleep");

            await Push(run, "ForceLogout", "ana");
            // While asleep, the pushed logout must not show an alert yet.
            Assert.DoesNotContain("** alert", run.Do("wait 1"));

            Assert.Contains("** alert: Force Logout - You have been force logged out", run.Do("resume", "wait 1"));
            // Dismissing the alert leads to the login page.
            Assert.Contains("(LoginPage)", run.Do("answer OK"));
        }
    }
}
