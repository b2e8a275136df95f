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
    /// A user's run of the app: the server stand-in started in-process (from the given seed file, else
    /// its own), the host started on a new data folder, and ana logged in; Do runs commands as the
    /// host's command files do and returns the screen after the last one.
    /// </summary>
    internal sealed class HostRun : IAsyncDisposable
    {
        private readonly StringWriter screen = new StringWriter();
        private readonly SynchronizationContext context = SynchronizationContext.Current;
        private WebApplication server;
        private global::AndroidHost.Host host;

        public static async Task<HostRun> LogIn(string seedFile = null)
        {
            var run = new HostRun();
            run.server = ServerApp.Build(new[] { "--urls", "http://127.0.0.1:0" }, seedFile);
            await run.server.StartAsync();
            Environment.SetEnvironmentVariable("MISAVIO_DATA_DIR", Path.Combine(Path.GetTempPath(), "misavio-test-" + Guid.NewGuid().ToString("N")));
            run.host = new global::AndroidHost.Host(run.screen);
            run.host.Start();
            run.Do("type CompanyControl ACME", "type ServerControl " + new Uri(run.server.Urls.First()).Authority, "type UserNameControl ana", "type PasswordControl ana-pass");
            // The log-in's status dialog is up while the app loads the user's configuration.
            run.Until("(MainPage)");
            return run;
        }

        public string Do(params string[] commands)
        {
            foreach (string command in commands)
            {
                host.Run(command);
            }
            screen.GetStringBuilder().Clear();
            host.Show();
            return screen.ToString();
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

        public async ValueTask DisposeAsync()
        {
            host.Stop();
            Device.PlatformServices = null;
            Application.Current = null;
            SynchronizationContext.SetSynchronizationContext(context);
            await server.DisposeAsync();
            SessionRun.CollectLeftovers();
        }
    }

    /// <summary>
    /// Issue 21: a work order's components are issued and the assembly completed, from the main menu.
    /// </summary>
    [Collection("AndroidHost")]
    public class WorkOrderTests
    {
        private static void LoadWorkOrder(HostRun run)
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
            await using var run = await HostRun.LogIn();
            LoadWorkOrder(run);
            run.Do("tap Issue", "pick 1", "type BinEntryControl A-01-01", "type QuantityToPickEntryControl 2", "pick 1", "type BinEntryControl A-01-02", "type QuantityToPickEntryControl 8", "tap Submit");
            Assert.Contains("Issue was successfully submitted.", run.Until("Issue Submitted"));
            run.Do("answer OK");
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
            await using var run = await HostRun.LogIn();
            LoadWorkOrder(run);
            string screen = run.Do("tap Issue", "pick 1", "type BinEntryControl A-01-01", "type QuantityToPickEntryControl 3");

            Assert.Contains("Invalid Pick - Over picking is not enabled", screen);
            Assert.Contains("(WorkOrderIssueItemPage)", screen);
        }
    }
}
