/*
 * Shared string constants naming scanner device kinds and barcode formats, plus a list of the
 * device names. The constants are compile-time literals, so comparing a stored or received name
 * against them is an ordinary string comparison, and a changed literal no longer matches text
 * saved earlier.
 */
using System.Collections.Generic;

namespace MidaDor
{
    public static class ScannerCommon
    {
        /// <summary>
        /// Device name constants; every one of these nine appears in the list SupportedScanners
        /// builds.
        /// </summary>
        public const string NoScanner = "No Scanner";
        public const string CognexScanner = "Cognex";
        public const string DataLogicScanner = "DataLogic";
        public const string HoneywellScanner = "Honeywell";
        public const string PanasonicScanner = "Panasonic";
        public const string ZebraScanner = "Zebra";
        public const string UnitechScanner = "Unitech";
        public const string CameraScanner = "Camera";
        public const string BluetoothScanner = "Bluetooth";

        /// <summary>
        /// Format names are display text with spaces and hyphens, such as "Code 128", so they
        /// differ from the XML element names used by the symbology settings, such as "Code128", and
        /// the two cannot stand in for each other.
        /// </summary>
        public const string Code_128 = "Code 128";
        public const string GS1_128 = "GS1-128";
        public const string Code_39 = "Code 39";
        public const string Datamatrix = "Datamatrix";
        public const string GridMatrix = "Grid Matrix";
        public const string UPC_A = "UPC-A";
        public const string UPC_E = "UPC-E";
        public const string EAN_8 = "EAN-8";
        public const string EAN_13 = "EAN-13";
        public const string Aztec = "Aztec";
        public const string ChinaPost = "China Post";
        public const string Codabar = "Codabar";
        public const string Codablock_A = "Codablock A";
        public const string Codablock_F = "Codablock F";
        public const string Code_11 = "Code 11";
        public const string Code_93 = "Code 93";
        public const string Composite = "Composite";
        public const string DotCode = "DotCode";
        public const string GS1_DataBar = "GS1 DataBar";
        public const string HanXin = "Han Xin";
        public const string IATA2Of5 = "IATA 2 of 5";
        public const string Interleaved2Of5 = "Interleaved 2 of 5";
        public const string KoreanPost = "Korean Post";
        public const string Matrix2Of5 = "Matrix 2 of 5";
        public const string Maxicode = "Maxicode";
        public const string MicroPDF417 = "Micro PDF 417";
        public const string MSI = "MSI";
        public const string PDF417 = "PDF 417";
        public const string QRCode = "QR Code";
        public const string Standard2Of5 = "Standard 2 of 5";
        public const string Telepen = "Telepen";
        public const string Postal = "2D Postal";

        /// <summary>
        /// Builds a new list on every call, so a caller can sort or edit its copy without affecting
        /// others; the order is alphabetical by value with NoScanner placed last.
        /// </summary>
        public static List<string> SupportedScanners()
        {
            return new List<string>
            {
                BluetoothScanner,
                CameraScanner,
                CognexScanner,
                DataLogicScanner,
                HoneywellScanner,
                PanasonicScanner,
                UnitechScanner,
                ZebraScanner,
                NoScanner
            };
        }
    }
}
