/*
 * Sends text labels to a Link-OS printer at a stored address and reports each outcome through
 * events rather than return values or thrown exceptions. SetPrinter keeps the address, and Print
 * and GetPrinterStatus share one connection, built from whatever address is stored when it is
 * first opened and kept for later calls until closed. Print raises PrintingComplete or
 * PrinterError with the job number and the count of copies written. GetPrinterStatus raises
 * PrinterStatus "Online" or "Offline", or PrinterError for failures other than
 * ConnectionException.
 */
using LinkOS.Plugin;
using LinkOS.Plugin.Abstractions;
using MelnoVan;
using System;
using System.Text;
using static MelnoVan.PrinterCommon;

namespace ZebraLinkOSPrinting
{
    public class ZebraLinkOSPrintingService : IPrintingService
    {
        public event EventHandler<PrintingCompleteEventArgs> PrintingComplete;
        public event EventHandler<PrinterStatusEventArgs> PrinterStatus;
        public event EventHandler<PrinterErrorEventArgs> PrinterError;

        private string currentAddress;
        /// <summary>
        /// Null until first opened and after every close; OpenPrinterConnection builds a new one
        /// only while this is null, so later calls reuse the same object.
        /// </summary>
        private IConnection connection;

        public PrinterType PrinterType => PrinterType.LinkOS;

        public void Print(string label, int copies, bool closeConnection, int jobDataNumber)
        {
            // Counts only copies whose Write returned, so an error report says how many got out: a
            // failure on the third of five copies reports 2.
            int successfulCopyCount = 0;

            try
            {
                OpenPrinterConnection();

                byte[] bytes = Encoding.UTF8.GetBytes(label);
                // The connection stays open across the copies; each copy sends the whole label once.
                for (int i = 0; i < copies; i++)
                {
                    connection.Write(bytes);

                    successfulCopyCount++;
                }

                if (closeConnection)
                {
                    ClosePrinterConnection();
                }

                PrintingComplete?.Invoke(this, new PrintingCompleteEventArgs(jobDataNumber, successfulCopyCount));
            }
            catch (Exception e)
            {
                // A failed connection is not reused for the next job.
                ClosePrinterConnection();
                PrinterError?.Invoke(this, new PrinterErrorEventArgs(e.Message, jobDataNumber, successfulCopyCount));
            }
        }

        public void GetPrinterStatus()
        {
            try
            {
                // Status is whether the printer connection opens. No data is sent to the printer.
                OpenPrinterConnection();
                PrinterStatus?.Invoke(this, new PrinterStatusEventArgs("Online"));
            }
            catch (ConnectionException)
            {
                ClosePrinterConnection();
                PrinterStatus?.Invoke(this, new PrinterStatusEventArgs("Offline"));
            }
            catch (Exception e)
            {
                // Here the connection is left as it is, and job number and copy count are 0
                // because no job is involved.
                PrinterError?.Invoke(this, new PrinterErrorEventArgs(e.Message, 0, 0));
            }
        }

        public void SetPrinter(string address, string name)
        {
            // Only the address is kept. A new address drops the connection to the previous printer.
            if (address != currentAddress)
            {
                ClosePrinterConnection();
            }
            currentAddress = address;
        }

        private void OpenPrinterConnection()
        {
            if (connection == null)
            {
                connection = ConnectionBuilder.Current.Build(currentAddress);
            }
            connection.Open();
        }

        private void ClosePrinterConnection()
        {
            if (connection != null)
            {
                connection.Close();
                connection = null;
            }
        }
    }
}
