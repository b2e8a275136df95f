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
        readonly Dictionary<string, Symbology> scanCodeToSymMap = new Dictionary<string, Symbology>();
        readonly HashSet<Symbology> supportsScanLengths = new HashSet<Symbology>();

        /// <summary>
        /// Both tables have to be filled before any caller asks about length filters or scan codes,
        /// because nothing fills them later.
        /// </summary>
        public ZebraDataWedgeSymbologyMap()
        {
            LoadMap();
            LoadSupportsScanLengthsSet();
        }

        /// <summary>
        /// Null, empty or unlisted label types all come back as Unknown rather than throwing, so a
        /// scan is still passed on with an unknown symbology.
        /// </summary>
        public Symbology GetSymbologyForScanCode(string scanCode)
        {
            if (!string.IsNullOrEmpty(scanCode) && scanCodeToSymMap.ContainsKey(scanCode))
                return scanCodeToSymMap[scanCode];

            return Symbology.Unknown;
        }

        /// <summary>
        /// Only the symbologies put into the set below report a native length filter; every other
        /// symbology returns false.
        /// </summary>
        public override bool HasNativeLengthFilter(Symbology sym)
        {
            return supportsScanLengths.Contains(sym);
        }

        private void LoadMap()
        {
            // Each entry registers two keys: "decoder_" plus the name, used as the config key, and
            // "LABEL-TYPE-" plus the uppercased name with "_" turned to "-", used to match scans.
            // For example, "chinese_2of5" gives "decoder_chinese_2of5" and
            // "LABEL-TYPE-CHINESE-2OF5".
            AddToMaps("aztec", Symbology.Aztec);
            AddToMaps("chinese_2of5", Symbology.Chinese2of5);
            AddToMaps("codabar", Symbology.Codabar);
            AddToMaps("code128", Symbology.Code128);
            AddToMaps("code39", Symbology.Code39);
            AddToMaps("code93", Symbology.Code93);
            AddToMaps("d2of5", Symbology.Discrete2of5);
            AddToMaps("datamatrix", Symbology.Datamatrix);
            AddToMaps("dotcode", Symbology.Dotcode);
            AddToMaps("ean13", Symbology.Ean13);
            AddToMaps("ean8", Symbology.Ean8);
            AddToMaps("gs1_databar", Symbology.Rss14);
            AddToMaps("gs1_databar_exp", Symbology.Rssexpanded);
            AddToMaps("gs1_databar_lim", Symbology.Rsslimited);
            AddToMaps("gs1_datamatrix", Symbology.Gs1Datamatrix);
            AddToMaps("gs1_qrcode", Symbology.Gs1Qrcode);
            AddToMaps("hanxin", Symbology.Hanxin);
            AddToMaps("i2of5", Symbology.Interleaved2of5);
            AddToMaps("korean_3of5", Symbology.Koreanpost);
            AddToMaps("mailmark", Symbology.Mailmark29);
            AddToMaps("matrix_2of5", Symbology.Matrix2of5);
            AddToMaps("maxicode", Symbology.Maxicode);
            AddToMaps("micropdf", Symbology.Micropdf);
            AddToMaps("microqr", Symbology.Microqrcode);
            AddToMaps("msi", Symbology.Msi);
            AddToMaps("pdf417", Symbology.Pdf417);
            AddToMaps("qrcode", Symbology.Qrcode);
            AddToMaps("tlc39", Symbology.Tlc39);
            AddToMaps("trioptic39", Symbology.Trioptic39);
            AddToMaps("upca", Symbology.Upca);
            AddToMaps("upce0", Symbology.Upce0);
            AddToMaps("upce1", Symbology.Upce1);
            AddToMaps("us4state", Symbology.Intellegentmail);
            AddToMaps("usplanet", Symbology.Planet);
            AddToMaps("uspostnet", Symbology.Postnet);
            AddToMaps("composite_ab", Symbology.CompositeAb);
            AddToMaps("composite_c", Symbology.CompositeC);
            // The postal codes pass their scan name explicitly because it does not follow from the
            // config name. For example, "canadian_postal" is matched by "LABEL-TYPE-CANPOSTAL".
            AddToMaps("canadian_postal", "CANPOSTAL", Symbology.Canadapost);
            AddToMaps("dutch_postal", "DUTCHPOSTAL", Symbology.Dutchpost);
            AddToMaps("uk_postal", "UKPOSTAL", Symbology.Ukpost);
            AddToMaps("japanese_postal", "JAPPOSTAL", Symbology.Japanpost);
            AddToMaps("finnish_postal_4s", "FINNISHPOSTAL-4S", Symbology.FinnishPost4s);
            AddToMaps("australian_postal", "AUSPOSTAL", Symbology.Australiapost);
        }

        private void AddToMaps(string enableStr, Symbology sym)
        {
            // This gives the default scan name. For example, "gs1_databar_exp" becomes
            // "GS1-DATABAR-EXP".
            string scanCode = enableStr.ToUpperInvariant().Replace("_", "-");
            AddToMaps(enableStr, scanCode, sym);
        }

        private void AddToMaps(string enableStr, string scanCode, Symbology sym)
        {
            string configKey = $"decoder_{enableStr}";
            AddToMap(configKey, sym);
            // Uppercasing and replacing "_" again also normalizes scan names that are passed in
            // explicitly. Dictionary.Add throws on a duplicate key, so two entries must never
            // produce the same label type.
            string scanKey = $"LABEL-TYPE-{scanCode.ToUpperInvariant().Replace("_", "-")}";
            scanCodeToSymMap.Add(scanKey, sym);
        }

        private void LoadSupportsScanLengthsSet()
        {
            // Code11 is listed here even though LoadMap does not map it.
            supportsScanLengths.Add(Symbology.Code11);
            supportsScanLengths.Add(Symbology.Code128);
            supportsScanLengths.Add(Symbology.Code39);
            supportsScanLengths.Add(Symbology.Discrete2of5);
            supportsScanLengths.Add(Symbology.Code93);
            supportsScanLengths.Add(Symbology.Msi);
            supportsScanLengths.Add(Symbology.Codabar);
            supportsScanLengths.Add(Symbology.Matrix2of5);
            supportsScanLengths.Add(Symbology.Interleaved2of5);
        }
    }
}
