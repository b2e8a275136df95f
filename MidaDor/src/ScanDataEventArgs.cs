/*
 * Event payload carrying the text of one scan and the name of its barcode format, both read-only
 * to callers.
 */
using System;

namespace MidaDor
{
    public class ScanDataEventArgs: EventArgs
    {

        public ScanDataEventArgs (string data, string format)
        {
            this.BarcodeData = data;
            this.BarcodeFormat = format;
        }

        public string BarcodeData { get; private set; }

        public string BarcodeFormat { get; private set; }
    }
}
