/*
 * Sends label text to a network printer as raw UTF-8 bytes over TCP and reports results only
 * through events. SetPrinter stores a "host:port" address, which Print and GetPrinterStatus parse
 * again on each call, so it must be set before either runs. Print opens a new connection for each
 * copy, and GetPrinterStatus only checks whether a connection opens within five seconds.
 */
using MelnoVan;
using System;
using System.Net.Sockets;
using System.Text;
using static MelnoVan.PrinterCommon;

namespace RawTCPPrinting
{
    public class RawTCPPrintingService : IPrintingService
    {
        public event EventHandler<PrintingCompleteEventArgs> PrintingComplete;
        public event EventHandler<PrinterStatusEventArgs> PrinterStatus;
        public event EventHandler<PrinterErrorEventArgs> PrinterError;

        private string currentAddress;

        private Tuple<string, int> GetPrintServerAndPortFromAddress(string address)
        {
            int printPort = 0;
            string printServer = address.Substring(0, address.IndexOf(":"));
            int.TryParse(address.Substring(address.IndexOf(":") + 1), out printPort);
            return new Tuple<string, int>(printServer, printPort);
        }

        public PrinterType PrinterType => PrinterType.RawTCP;

        public void Print(string label, int copies, bool closeConnection, int jobDataNumber)
        {
            // Error events carry this count, so handlers learn how many copies went out before a
            // failure.
            int successfulCopyCount = 0;

            try
            {
                var printAndPort = GetPrintServerAndPortFromAddress(currentAddress);
                var printServer = printAndPort.Item1;
                var port = printAndPort.Item2;

                byte[] bytes = Encoding.UTF8.GetBytes(label);
                // Zero or negative copies skip the loop, and PrintingComplete fires with a count
                // of 0.
                for (int i = 0; i < copies; i++)
                {
                    var client = new TcpClient();
                    // A connect that does not finish within five seconds aborts the remaining
                    // copies, and PrintingComplete is not raised.
                    bool connectSuccess = client.ConnectAsync(printServer, port).Wait(5000);
                    if (!connectSuccess)
                    {
                        PrinterError?.Invoke(this, new PrinterErrorEventArgs("Timeout connecting!", jobDataNumber, successfulCopyCount));
                        return;
                    }
                    NetworkStream stream = client.GetStream();
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Close();
                    client.Close();

                    successfulCopyCount++;
                }

                PrintingComplete?.Invoke(this, new PrintingCompleteEventArgs(jobDataNumber, successfulCopyCount));
            }
            catch (Exception e)
            {
                PrinterError?.Invoke(this, new PrinterErrorEventArgs(e.ToString(), jobDataNumber, successfulCopyCount));
            }
        }

        /// <summary>
        /// "Online" means only that a TCP connection succeeded. Exceptions go to PrinterError with
        /// job and copy numbers of 0.
        /// </summary>
        public void GetPrinterStatus()
        {
            try
            {
                var printAndPort = GetPrintServerAndPortFromAddress(currentAddress);
                var printServer = printAndPort.Item1;
                var port = printAndPort.Item2;

                var client = new TcpClient();
                bool connectSuccess = client.ConnectAsync(printServer, port).Wait(5000);
                if (!connectSuccess)
                {
                    PrinterStatus?.Invoke(this, new PrinterStatusEventArgs("Offline"));
                    return;
                }
                client.Close();
                PrinterStatus?.Invoke(this, new PrinterStatusEventArgs("Online"));
            }
            catch (Exception e)
            {
                PrinterError?.Invoke(this, new PrinterErrorEventArgs(e.ToString(), 0, 0));
            }
        }

        /// <summary>
        /// Only the address is kept, and name is ignored.
        /// </summary>
        public void SetPrinter(string address, string name)
        {
            currentAddress = address;
        }

        private void ClosePrinterConnection()
        {
            
        }
    }
}
