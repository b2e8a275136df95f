using System;

namespace MelnoVan
{
    /// <summary>
    /// Contract for a printer service. SetPrinter establishes the PrinterType and the address and
    /// name used for printing, so it comes before Print and GetPrinterStatus. Results come back
    /// through events rather than return values: PrintingComplete on success, PrinterStatus when
    /// the printer answers a status request, and PrinterError when printing fails. Callers should
    /// subscribe before calling Print or GetPrinterStatus, or a result raised early can be missed.
    /// </summary>
    public interface IPrintingService
    {
        /// <summary>
        /// Event Handler that is fired when the printing operation has completed successfully.
        /// </summary>
        event EventHandler<PrintingCompleteEventArgs> PrintingComplete;

        /// <summary>
        /// Event Handler that is fired when the printer has responded to the printer status request.
        /// </summary>
        event EventHandler<PrinterStatusEventArgs> PrinterStatus;

        /// <summary>
        /// Event Handler that is fired when errors occur during the printing operation.
        /// </summary>
        event EventHandler<PrinterErrorEventArgs> PrinterError;

        /// <summary>
        /// Gets the PrinterType that was established during the SetPrinter function.
        /// </summary>
        PrinterCommon.PrinterType PrinterType { get; }

        /// <summary>
        /// Prints the label with the specified number of copies.
        /// </summary>
        /// <param name="label">The label that is sent to print.</param>
        /// <param name="copies">The number copies of the label to be printed.</param>
        /// <param name="closeConnection">Determines if the connection with the printer shoud be closed after printing is complete.</param>
        /// <param name="jobDataNumber">Provides a numbered segment of data for a print job that was sent to OM Device.</param>
        void Print(string label, int copies, bool closeConnection, int jobDataNumber);

        /// <summary>
        /// Sends a status request to the printer.
        /// </summary>
        void GetPrinterStatus();

        /// <summary>
        /// Establishes the printer settings that will be used for printing and communicating with the printer.
        /// </summary>
        /// <param name="address">The IP address of the printer that OM Device should print to.</param>
        /// <param name="name">The name of the printer that OM Device should print to.</param>
        void SetPrinter(string address, string name);
    }
}
