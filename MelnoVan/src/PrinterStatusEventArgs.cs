/*
 * Event data holding one printer status string, set at construction and read-only afterward.
 */
using System;

namespace MelnoVan
{
    public class PrinterStatusEventArgs : EventArgs
    {
        public PrinterStatusEventArgs(string status)
        {
            PrinterStatus = status;
        }

        public string PrinterStatus { get; private set; }
    }
}
