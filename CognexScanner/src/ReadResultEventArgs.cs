/*
 * Carries a decoded string and its symbology name from the read-result receiver to the scanner.
 */
using System;

namespace CognexScanner
{
    public class ReadResultEventArgs : EventArgs
    {
        public ReadResultEventArgs(string data, string symbology)
        {
            Data = data;
            Symbology = symbology;
        }
        public string Data { get; private set; }
        public string Symbology { get; private set; }
    }
}
