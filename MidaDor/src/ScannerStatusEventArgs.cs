/*
 * Event payload carrying one scanner status text, readable but not settable by callers.
 */
using System;

namespace MidaDor
{
    public class ScannerStatusEventArgs : EventArgs
    {
        public ScannerStatusEventArgs(string status)
        {
            ScannerStatus = status;
        }

        public string ScannerStatus { get; private set; }
    }
}
