/*
 * Prints item labels from the lookup to a fake network printer and checks what it receives, then
 * checks the error and the print queue when nothing listens. The nested Printer opens a loopback
 * listener on a free port, collects everything from every connection, and is stopped by Dispose.
 * The tests point network discovery at its address through an environment variable, and in finally
 * they clear that variable along with the selected printer.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace MisaVio.Tests.Jobs
{
    /// <summary>
    /// Item labels printed from the item lookup through MainActivity's Link-OS and Raw TCP
    /// printing services to a printer listening on 127.0.0.1.
    /// </summary>
    [Collection("AndroidHost")]
    public class PrintingTests
    {
        /// <summary>
        /// Opens the item, taps Print twice, fills editor1 with a user name and confirms; both
        /// tests use the same steps.
        /// </summary>
        private static readonly string[] PrintWidgetLabel = { "tap Lookup", "answer Item Lookup", "type ItemEntryControl WIDGET-100", "tap Print", "tap Print", "type editor1 ana", "answer OK" };

        /// <summary>The printer: takes every connection and keeps what it receives.</summary>
        private sealed class Printer : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free port, and Address reads the chosen port back
            /// after Start.
            /// </summary>
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly StringBuilder received = new StringBuilder();

            public Printer()
            {
                listener.Start();
                Task.Run(async () =>
                {
                    try
                    {
                        while (true)
                        {
                            // Each connection gets its own reader task, so one open connection
                            // does not block accepting the next.
                            TcpClient client = await listener.AcceptTcpClientAsync();
                            _ = Task.Run(() =>
                            {
                                try
                                {
                                    using (var reader = new StreamReader(client.GetStream()))
                                    {
                                        var buffer = new char[1024];
                                        int count;
                                        while ((count = reader.Read(buffer, 0, buffer.Length)) > 0)
                                            lock (received) received.Append(buffer, 0, count);
                                    }
                                }
                                catch (IOException)
                                {
                                    // The app dropped the connection.
                                }
                            });
                        }
                    }
                    catch (Exception)
                    {
                        // The printer is switched off (Dispose).
                    }
                });
            }

            public string Address => "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;

            /// <summary>What has arrived once it holds the text, or after 5 s.</summary>
            public string WaitFor(string text)
            {
                // Polls 50 times at 100 ms, about 5 s, and returns whatever has arrived even if
                // the text never did.
                for (int i = 0; i < 50 && !Received.Contains(text); i++)
                    Thread.Sleep(100);
                return Received;
            }

            private string Received { get { lock (received) return received.ToString(); } }

            /// <summary>
            /// Stopping the listener makes the pending accept throw, and the catch then ends the
            /// accept loop.
            /// </summary>
            public void Dispose() => listener.Stop();
        }

        [Fact]
        public async Task LabelsReachThePrinterThroughBothPrintingServices()
        {
            using var printer = new Printer();
            // The seed's printer address is replaced with the fake printer's, and the same address
            // is offered to network discovery.
            string seed = SessionRun.SeedWith("127.0.0.1:9100", printer.Address);
            Environment.SetEnvironmentVariable("MISAVIO_NETWORK_PRINTERS", printer.Address);
            try
            {
                await using var run = await SessionRun.LogIn(seed);
                run.Do("tap Printer Setup", "tap Discover Printers", "answer Network");
                run.Until("Discovery Complete");
                run.Do("answer OK", "pick 1", "tap Save Printer");
                // Online is expected because the fake printer is listening.
                Assert.Contains("current status of printer Online", run.Until("Printer Saved"));
                run.Do("answer OK");
                run.Until("Printer Status");
                run.Do("answer OK");
                run.Do(PrintWidgetLabel);
                Assert.Contains("Printing Success", run.Until("Printing"));

                run.Do("answer OK", "back", "back", "tap Printer Setup");
                run.Until("Printer Status");
                // Switches the saved printer to the Raw TCP setting for the second label.
                run.Do("answer OK", "select picker1 Dock Raw TCP", "tap Save Printer");
                run.Until("Printer Saved");
                run.Do("answer OK");
                run.Until("Printer Status");
                run.Do("answer OK", "tap Lookup", "answer Item Lookup", "type ItemEntryControl BOLT-400", "tap Print", "tap Print", "type editor1 ben", "answer OK");
                Assert.Contains("Printing Success", run.Until("Printing"));

                // BOLT-400 is in the last label sent, so waiting for it covers both labels.
                string labels = printer.WaitFor("BOLT-400");
                Assert.Contains("^XA^FO20,20^FDWIDGET-100^FS^FO20,60^FDBlue widget^FS^FO20,100^FDana^FS^XZ", labels);
                Assert.Contains("^XA^FO20,20^FDBOLT-400^FS^FO20,60^FDHex bolt M8^FS^FO20,100^FDben^FS^XZ", labels);
            }
            finally
            {
                // A new process on the device: no printer chosen yet.
                Environment.SetEnvironmentVariable("MISAVIO_NETWORK_PRINTERS", null);
                global::MisaVio.Common.ApplicationCommon.SelectedPrinter = null;
            }
        }

        [Fact]
        public async Task PrintWhereNothingListensShowsTheErrorAndStaysQueued()
        {
            string address;
            // The printer is created and disposed at once, leaving an address on which nothing
            // listens.
            using (var closed = new Printer())
                address = closed.Address;
            Environment.SetEnvironmentVariable("MISAVIO_NETWORK_PRINTERS", address);
            try
            {
                await using var run = await SessionRun.LogIn();
                run.Do("tap Printer Setup", "tap Discover Printers", "answer Network");
                run.Until("Discovery Complete");
                run.Do("answer OK", "pick 1", "tap Save Printer");
                Assert.Contains("current status of printer Offline", run.Until("Printer Saved"));
                run.Do("answer OK");
                run.Until("Printer Status");
                run.Do("answer OK");
                run.Do(PrintWidgetLabel);
                // The printer setup page, still subscribed to printing errors, may answer first.
                string shown = run.Until("Printing Error");
                // If the setup page's own dialog came first, it is answered to reach the printing
                // error.
                if (!shown.Contains("Printing Error"))
                    shown = run.Do("answer OK");
                Assert.Contains("Printing Error - Requested print wasn't successful.", shown);
                // The failed label stays in the queue with none printed.
                Assert.Contains("Overall Status: | 0 out of 1 labels printed", run.Do("answer OK", "back", "back", "tap Print Queue"));

                // A failed re-print undoes nothing that was printed.
                run.Do("pick 1", "tap 1 Re-Print");
                // After the failed re-print, the count is still 0 out of 1.
                Assert.Contains("  0 out of 1 labels printed", run.Until("Re-Print Error"));
            }
            finally
            {
                // A new process on the device: no printer chosen yet.
                Environment.SetEnvironmentVariable("MISAVIO_NETWORK_PRINTERS", null);
                global::MisaVio.Common.ApplicationCommon.SelectedPrinter = null;
            }
        }
    }
}
