/*
 * Carries one status text from the status receiver to the scanner.
 */
using System;

namespace CognexScanner
{
    public class MXStatusEventArgs : EventArgs
    {
        public MXStatusEventArgs(string status)
        {
            Status = status;
        }

        public string Status { get; private set; }
    }
}
