/*
 * Tests RawTCPPrintingService against a local TcpListener that plays the printer. The listener
 * binds port 0 so the system picks a free port, and that port is passed to SetPrinter as host and
 * port. The service reports its results through the PrintingComplete, PrinterError and
 * PrinterStatus events, which the tests capture in local variables.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using MelnoVan;
using RawTCPPrinting;
using Xunit;

namespace MisaVio.Tests.RawTCPPrinting
{
    public class RawTCPPrintingServiceTests
    {
        /// <summary>
        /// Accepts count connections one after another and reads each one to its end, so each copy
        /// has to arrive on its own connection, which the service must close before the read can
        /// finish.
        /// </summary>
        private static async Task<List<string>> ReceiveJobs(TcpListener printer, int count)
        {
            var jobs = new List<string>();
            for (int i = 0; i < count; i++)
            {
                using (TcpClient connection = await printer.AcceptTcpClientAsync())
                using (var reader = new StreamReader(connection.GetStream(), Encoding.UTF8))
                {
                    jobs.Add(await reader.ReadToEndAsync());
                }
            }
            return jobs;
        }

        [Fact]
        public async Task PrintSendsEachCopyToThePrinterAndReportsCompletion()
        {
            var printer = new TcpListener(IPAddress.Loopback, 0);
            printer.Start();
            try
            {
                // Receiving starts before printing, so the listener is already accepting when the
                // service connects.
                Task<List<string>> received = ReceiveJobs(printer, 2);
                IPrintingService service = new RawTCPPrintingService();
                PrintingCompleteEventArgs completed = null;
                service.PrintingComplete += (sender, e) => completed = e;
                service.SetPrinter("127.0.0.1:" + ((IPEndPoint)printer.LocalEndpoint).Port, "Dock printer");

                // Print gets 2 copies and job number 7 and runs off the test thread; the
                // completion event must carry that job number and 2 printed labels.
                await Task.Run(() => service.Print("^XA^FDSO-1001^FS^XZ", 2, true, 7));

                Assert.Equal(new[] { "^XA^FDSO-1001^FS^XZ", "^XA^FDSO-1001^FS^XZ" }, await received);
                Assert.Equal(7, completed.JobDataNumber);
                Assert.Equal(2, completed.PrintedLabels);
            }
            finally
            {
                printer.Stop();
            }
        }

        [Fact]
        public void StatusIsOnlineWhenThePrinterAcceptsAConnection()
        {
            var printer = new TcpListener(IPAddress.Loopback, 0);
            printer.Start();
            try
            {
                var service = new RawTCPPrintingService();
                string status = null;
                service.PrinterStatus += (sender, e) => status = e.PrinterStatus;
                service.SetPrinter("127.0.0.1:" + ((IPEndPoint)printer.LocalEndpoint).Port, "Dock printer");

                service.GetPrinterStatus();

                Assert.Equal("Online", status);
            }
            finally
            {
                printer.Stop();
            }
        }

        [Fact]
        public void PrintToAnAddressWithNoPrinterReportsAnError()
        {
            // Starting and then stopping a listener leaves a port with nothing listening, so the
            // service's connection attempt fails.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            var service = new RawTCPPrintingService();
            PrinterErrorEventArgs error = null;
            bool completed = false;
            service.PrinterError += (sender, e) => error = e;
            service.PrintingComplete += (sender, e) => completed = true;
            service.SetPrinter("127.0.0.1:" + port, "Dock printer");

            service.Print("^XA^XZ", 1, true, 3);

            // The assertions run right after Print, so the error event must fire before Print
            // returns, with job number 3 and no labels printed, and no completion event may be
            // raised.
            Assert.False(completed);
            Assert.Equal(3, error.JobDataNumber);
            Assert.Equal(0, error.PrintedLabels);
        }
    }
}
