/*
 * Runs the app's start in-process. Before each test, the lifetime hooks build and start the
 * warehouse server on a loopback port, and they dispose it afterwards. The test drives the Android
 * host through login by typing into named controls. It then checks that the rendered screen text
 * moves from LoginPage to MainPage with a Picking button.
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

namespace MisaVio.Tests.AndroidHost
{
    /// <summary>The host replaces Xamarin.Forms' platform for the process: it runs alone.</summary>
    [CollectionDefinition("AndroidHost", DisableParallelization = true)]
    public class AndroidHostCollection
    {
    }

    /// <summary>
    /// The program's start as the host runs it: MisaVio.Droid's MainActivity starts the app, and a seed user logs
    /// in against the server stand-in started in-process.
    /// </summary>
    [Collection("AndroidHost")]
    public class StartTests : IAsyncLifetime
    {
        private WebApplication server;
        private string address;

        public async Task InitializeAsync()
        {
            // Port 0 lets the server pick a free port; the Authority of its first URL gives the
            // host:port typed into ServerControl.
            server = ServerApp.Build(new[] { "--urls", "http://127.0.0.1:0" });
            await server.StartAsync();
            address = new Uri(server.Urls.First()).Authority;
        }

        public async Task DisposeAsync()
        {
            await server.DisposeAsync();
            global::MisaVio.Tests.Jobs.SessionRun.CollectLeftovers();
        }

        [Fact]
        public void StartShowsLoginAndSeedUserReachesMainMenu()
        {
            // Each run points MISAVIO_DATA_DIR at a fresh, uniquely named temp folder, so stored
            // data from earlier runs cannot affect login.
            Environment.SetEnvironmentVariable("MISAVIO_DATA_DIR", Path.Combine(Path.GetTempPath(), "misavio-test-" + Guid.NewGuid().ToString("N")));
            // Saved so the finally block can put it back after the host has run.
            var context = SynchronizationContext.Current;
            var screen = new StringWriter();
            var host = new global::AndroidHost.Host(screen);
            try
            {
                host.Start();
                host.Show();
                Assert.Contains("(LoginPage)", screen.ToString());

                foreach (string command in new[] { "type CompanyControl ACME", "type ServerControl " + address, "type UserNameControl ana", "type PasswordControl ana-pass" })
                {
                    host.Run(command);
                }
                // Clearing the writer before the second Show means the asserts see only the screen
                // drawn after login.
                screen.GetStringBuilder().Clear();
                host.Show();

                Assert.Contains("(MainPage)", screen.ToString());
                Assert.Contains("[button Picking]", screen.ToString());
            }
            finally
            {
                // Stopping the host, clearing Application.Current and restoring the
                // synchronization context resets process-wide state for later tests.
                host.Stop();
                Application.Current = null;
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }
}
