// Stand-in for the members of the Honeywell AIDC SDK (Honeywell.AIDC.CrossPlatform) that the
// Foundation scanning service (GARVEVEX.Foundation.Scanning.Droid) calls: the numeric symbology IDs (BarcodeSymbologies), and the
// ID carried with a scan, found from the symbology name the host gives (0 when no ID has that name).
using System;
using System.Linq;

namespace Honeywell.AIDC.CrossPlatform
{
    public static class BarcodeSymbologies
    {
        public const uint AustraliaPost = 1;
        public const uint Aztec = 2;
        public const uint BritishPost = 3;
        public const uint CanadaPost = 4;
        public const uint ChinaPost = 5;
        public const uint Codabar = 6;
        public const uint CodablockA = 7;
        public const uint CodablockF = 8;
        public const uint Code11 = 9;
        public const uint Code128 = 10;
        public const uint Code39 = 11;
        public const uint Code93 = 12;
        public const uint DataMatrix = 13;
        public const uint DutchPost = 14;
        public const uint Ean13 = 15;
        public const uint Ean8 = 16;
        public const uint Gs1128 = 17;
        public const uint Gs1DataBarExpanded = 18;
        public const uint Gs1DataBarLimited = 19;
        public const uint Gs1DataBarOmniDir = 20;
        public const uint HanXin = 21;
        public const uint Infomail = 22;
        public const uint Interleaved2Of5 = 23;
        public const uint JanpanPost = 24;
        public const uint KoreanPost = 25;
        public const uint Matrix2Of5 = 26;
        public const uint Maxicode = 27;
        public const uint MicroPdf417 = 28;
        public const uint Msi = 29;
        public const uint PDF417 = 30;
        public const uint Qr = 31;
        public const uint Standard2Of5 = 32;
        public const uint Telepen = 33;
        public const uint Tlc39 = 34;
        public const uint Upca = 35;
        public const uint Upce = 36;
        public const uint UsIntelligent = 37;
        public const uint UsPlanet = 38;
        public const uint UsPostNet = 39;
    }

    public partial class BarcodeDataArgs
    {
        /// <summary>
        /// Names compare without case, so "CODE128" and "Code128" both give Code128's ID.
        /// </summary>
        public uint SymbologyType => typeof(BarcodeSymbologies).GetFields()
            .Where(f => string.Equals(f.Name, SymbologyName, StringComparison.OrdinalIgnoreCase))
            .Select(f => (uint)f.GetRawConstantValue())
            .FirstOrDefault();
    }
}
