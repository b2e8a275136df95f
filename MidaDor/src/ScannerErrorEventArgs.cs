/*
 * Event payload carrying one scanner error message, readable but not settable by callers.
 */
using System;

namespace MidaDor
{
    public class ScannerErrorEventArgs : EventArgs
    {
        public ScannerErrorEventArgs (string error)
        {
            ScannerError = error;
        }

        public string ScannerError { get; private set; }
    }
}
