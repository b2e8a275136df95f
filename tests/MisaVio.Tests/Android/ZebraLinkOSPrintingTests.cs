/*
 * Exercises the Zebra Link-OS printing service over real loopback TCP. The first test runs a
 * listener that reads until the service closes its connection, then checks that Print wrote the
 * label once per copy and raised PrintingComplete with the job number and the label count. The
 * second test points the service at a port with no listener and checks the status it reports and
 * the PrinterError event.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using MelnoVan;
using Xunit;
using ZebraLinkOSPrinting;

namespace MisaVio.Tests.Android
{
    public class ZebraLinkOSPrintingTests
    {
        [Fact]
        public void PrintSendsEveryCopyToThePrinterAddress()
        {
            // Port 0 lets the OS choose a free port, which is read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // A single AcceptTcpClient reads until Read returns 0, that is until the service
            // closes, so both copies must arrive on one connection for the assert to pass.
            Task<string> received = Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var buffer = new byte[4096];
                    var text = new StringBuilder();
                    int n;
                    while ((n = client.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                        text.Append(Encoding.UTF8.GetString(buffer, 0, n));
                    return text.ToString();
                }
            });

            var service = new ZebraLinkOSPrintingService();
            PrintingCompleteEventArgs complete = null;
            service.PrintingComplete += (s, e) => complete = e;
            service.SetPrinter("127.0.0.1:" + port, "");
            // Two copies with job number 3, as the asserts on PrintingComplete expect.
            service.Print("^XA^FDLP-1^FS^XZ", 2, true, 3);

            // The five-second wait bounds the test if the service never connects or never closes
            // the connection.
            Assert.True(received.Wait(5000));
            listener.Stop();
            // The copies are expected back to back, with no separator between them.
            Assert.Equal("^XA^FDLP-1^FS^XZ^XA^FDLP-1^FS^XZ", received.Result);
            Assert.Equal(3, complete.JobDataNumber);
            Assert.Equal(2, complete.PrintedLabels);
        }

        [Fact]
        public void PrinterThatDoesNotAnswerIsReportedOfflineAndPrintFails()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The listener is stopped at once, leaving a port where connections are refused.
            listener.Stop();

            var service = new ZebraLinkOSPrintingService();
            string status = null;
            PrinterErrorEventArgs error = null;
            service.PrinterStatus += (s, e) => status = e.PrinterStatus;
            service.PrinterError += (s, e) => error = e;
            service.SetPrinter("127.0.0.1:" + port, "");
            service.GetPrinterStatus();
            // Job number 4 must come back on PrinterError with zero printed labels.
            service.Print("^XA^XZ", 1, true, 4);

            Assert.Equal("Offline", status);
            Assert.Equal(4, error.JobDataNumber);
            Assert.Equal(0, error.PrintedLabels);
        }
    }
}
