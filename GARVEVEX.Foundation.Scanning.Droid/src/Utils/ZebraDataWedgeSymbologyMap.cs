/*
 * Builds two lookups for Zebra DataWedge symbologies from one name per entry in LoadMap.
 * Configuration keys such as "decoder_code128" go into the base SymbologyMap. Label-type codes
 * such as "LABEL-TYPE-CODE128" go into a private dictionary that GetSymbologyForScanCode reads. A
 * separate set records which symbologies report a native length filter.
 */
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Utils;
using System.Collections.Generic;

namespace GARVEVEX.Foundation.Scanning.Droid.Utils
{
    /// <summary>
    /// Zebra Scanner SDK Symbology Map
    /// </summary>
    public class ZebraDataWedgeSymbologyMap : SymbologyMap<string>
    {
        /// <summary>
        /// Keyed by the exact "LABEL-TYPE-..." string. The default comparer makes lookups
        /// case-sensitive.
        /// </summary>
        readonly Dictionary<string, Symbology> scanCodeToSymMap = new Dictionary<string, Symbology>();
        /// <summary>
        /// Filled separately from the maps, so adding a decoder entry does not add the symbology
        /// here.
        /// </summary>
        readonly HashSet<Symbology> supportsScanLengths = new HashSet<Symbology>();

        public ZebraDataWedgeSymbologyMap()
        {
            // Both lookups and the length set are complete once construction returns.
            LoadMap();
            LoadSupportsScanLengthsSet();
        }

        public Symbology GetSymbologyForScanCode(string scanCode)
        {
            // Null, empty or unknown codes give UNKNOWN. ContainsKey is checked first because the
            // indexer throws on a missing key.
            if (!string.IsNullOrEmpty(scanCode) && scanCodeToSymMap.ContainsKey(scanCode))
                return scanCodeToSymMap[scanCode];

            return Symbology.UNKNOWN;
        }

        public override bool HasNativeLengthFilter(Symbology sym)
        {
            // True only for the nine symbologies that LoadSupportsScanLengthsSet adds.
            return supportsScanLengths.Contains(sym);
        }

        private void LoadMap()
        {
            AddToMaps("aztec", Symbology.AZTEC);
            AddToMaps("chinese_2of5", Symbology.POSTAL_CHINA);
            AddToMaps("codabar", Symbology.CODABAR);
            AddToMaps("code128", Symbology.CODE_128);
            AddToMaps("code39", Symbology.CODE_39);
            AddToMaps("code93", Symbology.CODE_93);
            AddToMaps("d2of5", Symbology.STANDARD_2_OF_5);
            AddToMaps("datamatrix", Symbology.DATA_MATRIX);
            AddToMaps("dotcode", Symbology.DOTCODE);
            AddToMaps("ean13", Symbology.EAN_13);
            AddToMaps("ean8", Symbology.EAN_8);
            AddToMaps("gs1_databar", Symbology.GS1_DATABAR);
            AddToMaps("gs1_databar_exp", Symbology.GS1_DATABAR_EXPANDED);
            AddToMaps("gs1_databar_lim", Symbology.GS1_DATABAR_LIMITED);
            AddToMaps("gs1_datamatrix", Symbology.GS1_DATAMATRIX);
            AddToMaps("gs1_qrcode", Symbology.GS1_QR_CODE);
            AddToMaps("hanxin", Symbology.HANXIN);
            AddToMaps("i2of5", Symbology.INTERLEAVED_2_OF_5);
            AddToMaps("korean_3of5", Symbology.POSTAL_KOREA);
            AddToMaps("mailmark", Symbology.POSTAL_UK_MAILMARK);
            AddToMaps("matrix_2of5", Symbology.MATRIX_2_OF_5);
            AddToMaps("maxicode", Symbology.MAXICODE);
            AddToMaps("micropdf", Symbology.MICRO_PDF);
            AddToMaps("microqr", Symbology.MICRO_QR);
            AddToMaps("msi", Symbology.MSI_PLESSEY);
            AddToMaps("pdf417", Symbology.PDF_417);
            AddToMaps("qrcode", Symbology.QR_CODE);
            AddToMaps("tlc39", Symbology.TLC39);
            AddToMaps("trioptic39", Symbology.TRIOPTIC39);
            AddToMaps("upca", Symbology.UPC_A);
            AddToMaps("upce0", Symbology.UPC_E);
            AddToMaps("upce1", Symbology.UPC_E1);
            AddToMaps("us4state", Symbology.POSTAL_USPS_IMB);
            AddToMaps("usplanet", Symbology.POSTAL_USPS_PLANET);
            AddToMaps("uspostnet", Symbology.POSTAL_USPS_POSTNET);
            AddToMaps("composite_ab", Symbology.COMPOSITE_AB);
            AddToMaps("composite_c", Symbology.COMPOSITE_C);
            // Where the label name is not the upper-cased decoder name, the scan code is given
            // explicitly. For example, "canadian_postal" yields "decoder_canadian_postal" and
            // "LABEL-TYPE-CANPOSTAL".
            AddToMaps("canadian_postal", "CANPOSTAL", Symbology.POSTAL_CANADA);
            AddToMaps("dutch_postal", "DUTCHPOSTAL", Symbology.POSTAL_KIX);
            AddToMaps("uk_postal", "UKPOSTAL", Symbology.POSTAL_UK);
            AddToMaps("japanese_postal", "JAPPOSTAL", Symbology.POSTAL_JAPAN);
            AddToMaps("finnish_postal_4s", "FINNISHPOSTAL-4S", Symbology.POSTAL_FINLAND);
            AddToMaps("australian_postal", "AUSPOSTAL", Symbology.POSTAL_AUSTRALIA);
        }

        private void AddToMaps(string enableStr, Symbology sym)
        {
            // Derives the scan code from the decoder name, so "gs1_databar_exp" becomes
            // "GS1-DATABAR-EXP".
            string scanCode = enableStr.ToUpperInvariant().Replace("_", "-");
            AddToMaps(enableStr, scanCode, sym);
        }

        private void AddToMaps(string enableStr, string scanCode, Symbology sym)
        {
            // The config key keeps the original lower-case underscores, e.g.
            // "decoder_gs1_databar_exp".
            string configKey = $"decoder_{enableStr}";
            AddToMap(configKey, sym);
            // Upper-casing and hyphenating again leaves an already derived code unchanged, and it
            // also normalises codes that are given explicitly.
            string scanKey = $"LABEL-TYPE-{scanCode.ToUpperInvariant().Replace("_", "-")}";
            // Dictionary.Add throws on a repeated key, so two entries with the same scan code
            // would make the constructor throw.
            scanCodeToSymMap.Add(scanKey, sym);
        }

        private void LoadSupportsScanLengthsSet()
        {
            supportsScanLengths.Add(Symbology.CODE_11);
            supportsScanLengths.Add(Symbology.CODE_128);
            supportsScanLengths.Add(Symbology.CODE_39);
            supportsScanLengths.Add(Symbology.STANDARD_2_OF_5);
            supportsScanLengths.Add(Symbology.CODE_93);
            supportsScanLengths.Add(Symbology.MSI_PLESSEY);
            supportsScanLengths.Add(Symbology.CODABAR);
            supportsScanLengths.Add(Symbology.MATRIX_2_OF_5);
            supportsScanLengths.Add(Symbology.INTERLEAVED_2_OF_5);
        }
    }
}
