using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using BrisaRex;
using BrisaRex.RequestMessageObjects;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using WarehouseServer;
using Xamarin.Forms;
using Xunit;

namespace MisaVio.Tests.Jobs
{
    /// <summary>
    /// One job run: the server stand-in in-process on a loopback port and the app started by the host
    /// from a new data folder, on a main thread of its own (as Android's), whatever thread the test's
    /// awaits go on.
    /// </summary>
    internal sealed class SessionRun : IAsyncDisposable
    {
        private readonly StringWriter screen = new StringWriter();
        private readonly BlockingCollection<Action> mainQueue = new BlockingCollection<Action>();

        private SessionRun()
        {
            new Thread(() =>
            {
                foreach (Action action in mainQueue.GetConsumingEnumerable())
                    action();
            }) { IsBackground = true }.Start();
        }

        /// <summary>Runs the host's work on the run's main thread and waits for it.</summary>
        private void OnMain(Action action)
        {
            ExceptionDispatchInfo failure = null;
            using var done = new ManualResetEventSlim();
            mainQueue.Add(() =>
            {
                try { action(); }
                catch (Exception ex) { failure = ExceptionDispatchInfo.Capture(ex); }
                finally { done.Set(); }
            });
            done.Wait();
            failure?.Throw();
        }

        public WebApplication Server { get; private set; }
        public string Address { get; private set; }
        public global::AndroidHost.Host Host { get; private set; }
        public Store Store => Server.Services.GetRequiredService<Store>();

        public static async Task<SessionRun> Start(string user = null, string seedFile = null)
        {
            var run = new SessionRun();
            run.Server = ServerApp.Build(new[] { "--urls", "http://127.0.0.1:0" }, seedFile);
            await run.Server.StartAsync();
            run.Address = new Uri(run.Server.Urls.First()).Authority;
            Environment.SetEnvironmentVariable("MISAVIO_DATA_DIR", Path.Combine(Path.GetTempPath(), "misavio-test-" + Guid.NewGuid().ToString("N")));
            run.Host = new global::AndroidHost.Host(run.screen);
            run.OnMain(run.Host.Start);
            if (user != null)
                run.Do("type CompanyControl ACME", "type ServerControl " + run.Address, "type UserNameControl " + user, "type PasswordControl " + user + "-pass");
            return run;
        }

        /// <summary>
        /// ana logged in (against the given seed file, else the server's own) and the main page reached.
        /// </summary>
        public static async Task<SessionRun> LogIn(string seedFile = null)
        {
            var run = await Start("ana", seedFile);
            // The log-in's status dialog is up while the app loads the user's configuration.
            run.Until("(MainPage)");
            return run;
        }

        /// <summary>A copy of the server's seed file, in the temp folder, with one text replaced.</summary>
        public static string SeedWith(string text, string replacement)
        {
            string seed = Path.Combine(Path.GetTempPath(), "misavio-seed-" + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(seed, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")).Replace(text, replacement));
            return seed;
        }

        /// <summary>Lets the app work (a status dialog is up while it waits for the server or a printer) until the screen shows the text, at most 10 s.</summary>
        public string Until(string text)
        {
            string shown = Do();
            for (int i = 0; i < 20 && !shown.Contains(text); i++)
            {
                shown = Do("wait 0.5");
            }
            return shown;
        }

        /// <summary>Runs the commands and returns the screen shown after the last one.</summary>
        public string Do(params string[] commands)
        {
            string shown = null;
            OnMain(() =>
            {
                foreach (string command in commands)
                    Host.Run(command);
                screen.GetStringBuilder().Clear();
                Host.Show();
                shown = screen.ToString();
            });
            return shown;
        }

        /// <summary>Stops the server, keeping its store, and serves the store again on the same port.</summary>
        public async Task RestartServer(Func<Task> whileStopped)
        {
            var store = Store;
            await Server.DisposeAsync();
            await whileStopped();
            Server = ServerApp.Build(new[] { "--urls", "http://" + Address }, null, store);
            await Server.StartAsync();
        }

        public async ValueTask DisposeAsync()
        {
            OnMain(() =>
            {
                Host.Stop();
                Application.Current = null;
            });
            mainQueue.CompleteAdding();
            await Server.DisposeAsync();
            CollectLeftovers();
        }

        /// <summary>
        /// The app's connection work that failed as the server went is finalized now, while this
        /// run's activity still reports it, not while the next run's activity is being created.
        /// </summary>
        public static void CollectLeftovers()
        {
            Thread.Sleep(200);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }

    /// <summary>
    /// Log in, main menu, log out and force log out, through the host and the server stand-in.
    /// </summary>
    [Collection("AndroidHost")]
    public class LoginTests
    {
        [Fact]
        public async Task LogoutReturnsToLoginAndEndsTheSession()
        {
            await using var run = await SessionRun.Start("ana");
            Assert.Contains("[button Assigned Jobs (3)]", run.Do("show"));
            Assert.Single(run.Store.SessionsOf(run.Store.Company.Users.First(u => u.Username == "ana")));

            Assert.Contains("** alert: Logout - Logout current user, are you sure?", run.Do("tap Logout"));
            string screen = run.Do("answer Yes", "wait 1");

            Assert.Contains("(LoginPage)", screen);
            Assert.Empty(run.Store.SessionsOf(run.Store.Company.Users.First(u => u.Username == "ana")));
        }

        [Fact]
        public async Task SecondLoginElsewhereForcesThisDeviceOut()
        {
            await using var run = await SessionRun.Start("ana");
            var ana = run.Store.Company.Users.First(u => u.Username == "ana");
            Guid first = run.Store.SessionsOf(ana).Single().SessionID;

            // ana logs in on another device and forces the first one out.
            var message = new AuthenticateMobileUserMessage { CompanyName = "ACME", Username = "ana", Password = SecurityCommon.GenerateHash("ana-pass"), DeviceID = Guid.NewGuid() };
            using (var client = new HttpClient())
            {
                var response = await client.PostAsync("http://" + run.Address + ServerApp.Route(OMWHTTPRoutes.MobileSessionWebRoute, OMWHTTPRoutes.MobileSessionForceLogoutWebRoute),
                    new StringContent(JsonConvert.SerializeObject(message)));
                response.EnsureSuccessStatusCode();
            }
            Assert.Contains("** alert: Force Logout - You have been force logged out", run.Do("wait 2"));

            Assert.Contains("(LoginPage)", run.Do("answer OK"));
            Assert.DoesNotContain(run.Store.SessionsOf(ana), s => s.SessionID == first);
        }

        [Fact]
        public async Task LoginWhileLoggedInElsewhereAsksAndStartsANewSession()
        {
            await using var run = await SessionRun.Start();
            var ana = run.Store.Company.Users.First(u => u.Username == "ana");
            Guid other = run.Store.StartSession(ana, Guid.NewGuid()).SessionID;

            string screen = run.Do("type CompanyControl ACME", "type ServerControl " + run.Address, "type UserNameControl ana", "type PasswordControl ana-pass");
            Assert.Contains("** alert: Force Logout - This mobile user is already considered logged in on another device.", screen);

            Assert.Contains("(MainPage)", run.Do("answer Yes", "wait 1"));
            Assert.NotEqual(other, run.Store.SessionsOf(ana).Single().SessionID);
        }
    }
}
