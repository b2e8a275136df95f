using System.Collections.Generic;
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Utils;
using Com.Datalogic.Decode;
using Com.Datalogic.Decode.Configuration;
using Java.Lang;
using Symbology = Com.Datalogic.Decode.Symbology;

namespace GARVEVEX.Foundation.Scanning.Droid.Utils
{
    /// <summary>
    /// Maps Datalogic symbologies to the app's list. It also maps the BarcodeID values carried on
    /// decoded results, and tells which symbologies have a length setting on the device.
    /// </summary>
    internal class DatalogicSymbologyMap : SymbologyMap<Symbology>
    {
        private readonly Dictionary<BarcodeID, Models.Symbology> barcodeIDMap;

        public DatalogicSymbologyMap()
        {
            // The dictionary must exist before LoadBarcodeIdMap adds entries to it.
            barcodeIDMap = new Dictionary<BarcodeID, Models.Symbology>();
            LoadMap();
            LoadBarcodeIdMap();
        }

        /// <summary>
        /// Any BarcodeID that is not listed returns Undefined instead of throwing.
        /// </summary>
        public Models.Symbology GetSymbologyForBarcodeID(BarcodeID code)
        {
            if (barcodeIDMap.ContainsKey(code))
                return barcodeIDMap[code];

            return Models.Symbology.Undefined;
        }
        private void LoadMap()
        {
            AddToMap(Symbology.Aztec, Models.Symbology.Aztec);
            AddToMap(Symbology.Codabar, Models.Symbology.Codabar);
            AddToMap(Symbology.Code128, Models.Symbology.Code128);
            AddToMap(Symbology.Code39, Models.Symbology.Code39);
            AddToMap(Symbology.Code93, Models.Symbology.Code93);
            AddToMap(Symbology.Datamatrix, Models.Symbology.Datamatrix);
            AddToMap(Symbology.Ean13, Models.Symbology.Ean13);
            AddToMap(Symbology.Ean8, Models.Symbology.Ean8);
            AddToMap(Symbology.Gs1128, Models.Symbology.Gs1128);
            AddToMap(Symbology.Gs114, Models.Symbology.Gs114);
            AddToMap(Symbology.Gs1Exp, Models.Symbology.Gs1DataBarExpanded);
            AddToMap(Symbology.Gs1Limit, Models.Symbology.Gs1DataBarLim);
            AddToMap(Symbology.Maxicode, Models.Symbology.Maxicode);
            AddToMap(Symbology.Micropdf417, Models.Symbology.Micropdf417);
            // MicroQr is reported as the app's QrCode, so both Micro QR and QR codes appear as
            // QrCode.
            AddToMap(Symbology.MicroQr, Models.Symbology.QrCode);
            AddToMap(Symbology.Msi, Models.Symbology.Msi);
            AddToMap(Symbology.Pdf417, Models.Symbology.Pdf417);
            AddToMap(Symbology.PostalAustralian, Models.Symbology.PostalAustralian);
            AddToMap(Symbology.PostalJapan, Models.Symbology.PostalJapan);
            AddToMap(Symbology.PostalKix, Models.Symbology.PostalKix);
            AddToMap(Symbology.PostalRoyalmail, Models.Symbology.PostalRoyalmail);
            AddToMap(Symbology.PostalPlanet, Models.Symbology.PostalPlanet);
            AddToMap(Symbology.PostalPostnet, Models.Symbology.PostalPostnet);
            AddToMap(Symbology.Postal4state, Models.Symbology.Postal4State);
            AddToMap(Symbology.Upca, Models.Symbology.Upca);
            AddToMap(Symbology.Upce, Models.Symbology.Upce);
            AddToMap(Symbology.Discrete25, Models.Symbology.Discrete25);
            AddToMap(Symbology.Interleaved25, Models.Symbology.Interleaved25);
            AddToMap(Symbology.Matrix25, Models.Symbology.Matrix25);
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each BarcodeID may be added only once.
        /// Several IDs may share the same app symbology.
        /// </summary>
        private void LoadBarcodeIdMap()
        {
            barcodeIDMap.Add(BarcodeID.Aztec, Models.Symbology.Aztec);
            barcodeIDMap.Add(BarcodeID.Codabar, Models.Symbology.Codabar);
            barcodeIDMap.Add(BarcodeID.Code128, Models.Symbology.Code128);
            barcodeIDMap.Add(BarcodeID.Code39, Models.Symbology.Code39);
            // Full-ASCII Code 39 results are reported as plain Code39.
            barcodeIDMap.Add(BarcodeID.Code39Fullascii, Models.Symbology.Code39);
            barcodeIDMap.Add(BarcodeID.Code93, Models.Symbology.Code93);
            barcodeIDMap.Add(BarcodeID.Datamatrix, Models.Symbology.Datamatrix);
            barcodeIDMap.Add(BarcodeID.Ean13, Models.Symbology.Ean13);
            barcodeIDMap.Add(BarcodeID.Ean8, Models.Symbology.Ean8);
            barcodeIDMap.Add(BarcodeID.Gs1128, Models.Symbology.Gs1128);
            barcodeIDMap.Add(BarcodeID.Gs114, Models.Symbology.Gs114);
            barcodeIDMap.Add(BarcodeID.Gs1Exp, Models.Symbology.Gs1DataBarExpanded);
            barcodeIDMap.Add(BarcodeID.Gs1Limit, Models.Symbology.Gs1DataBarLim);
            barcodeIDMap.Add(BarcodeID.Maxicode, Models.Symbology.Maxicode);
            barcodeIDMap.Add(BarcodeID.Micropdf417, Models.Symbology.Micropdf417);
            barcodeIDMap.Add(BarcodeID.MicroQr, Models.Symbology.QrCode);
            barcodeIDMap.Add(BarcodeID.Msi, Models.Symbology.Msi);
            barcodeIDMap.Add(BarcodeID.Pdf417, Models.Symbology.Pdf417);
            barcodeIDMap.Add(BarcodeID.PostalAustralian, Models.Symbology.PostalAustralian);
            barcodeIDMap.Add(BarcodeID.PostalJapan, Models.Symbology.PostalJapan);
            barcodeIDMap.Add(BarcodeID.PostalKix, Models.Symbology.PostalKix);
            barcodeIDMap.Add(BarcodeID.PostalRoyalmail, Models.Symbology.PostalRoyalmail);
            barcodeIDMap.Add(BarcodeID.PostalPlanet, Models.Symbology.PostalPlanet);
            barcodeIDMap.Add(BarcodeID.PostalPostnet, Models.Symbology.PostalPostnet);
            barcodeIDMap.Add(BarcodeID.Postal4state, Models.Symbology.Postal4State);
            barcodeIDMap.Add(BarcodeID.Upca, Models.Symbology.Upca);
            barcodeIDMap.Add(BarcodeID.Upce, Models.Symbology.Upce);
            barcodeIDMap.Add(BarcodeID.Discrete25, Models.Symbology.Discrete25);
            barcodeIDMap.Add(BarcodeID.Interleaved25, Models.Symbology.Interleaved25);
            barcodeIDMap.Add(BarcodeID.Matrix25, Models.Symbology.Matrix25);
        }

        /// <summary>
        /// Calls GetLengthsProp with no properties object. A symbology that has a switch case
        /// dereferences the null sp and throws, and the catch turns that into true. Every other
        /// symbology reaches default and returns null without touching sp, which gives false. So
        /// the answer is true only for symbologies that have a case in GetLengthsProp. Adding a
        /// case there changes this result too.
        /// </summary>
        public override bool HasNativeLengthFilter(Models.Symbology sym)
        {
            try
            {
                GetLengthsProp(sym, null);
                return false;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the device's length settings for a symbology, or null when the device has no
        /// length setting for it. Every case reads from sp, so sp must not be null for those
        /// symbologies. HasNativeLengthFilter depends on that dereference.
        /// </summary>
        public SymbologyLengths GetLengthsProp(Models.Symbology sym, ScannerProperties sp)
        {
            switch (sym)
            {
                case Models.Symbology.Aztec:
                    return sp.Aztec;

                case Models.Symbology.Codabar:
                    return sp.Codabar;

                case Models.Symbology.Code128:
                    return sp.Code128;

                case Models.Symbology.Code39:
                    return sp.Code39;

                case Models.Symbology.Code93:
                    return sp.Code93;

                case Models.Symbology.Datamatrix:
                    return sp.Datamatrix;

                case Models.Symbology.Discrete25:
                    return sp.Discrete25;

                case Models.Symbology.Gs1DataBarExpanded:
                    return sp.Gs1DataBarExpanded;

                case Models.Symbology.Interleaved25:
                    return sp.Interleaved25;

                case Models.Symbology.Matrix25:
                    return sp.Matrix25;

                case Models.Symbology.Maxicode:
                    return sp.Maxicode;

                case Models.Symbology.Micropdf417:
                    return sp.Micropdf417;

                // MicroQr and QrCode each read their own property from sp, even though LoadMap
                // maps the device's MicroQr to the app's QrCode.
                case Models.Symbology.MicroQr:
                    return sp.MicroQr;

                case Models.Symbology.Msi:
                    return sp.Msi;

                case Models.Symbology.Pdf417:
                    return sp.Pdf417;

                case Models.Symbology.QrCode:
                    return sp.QrCode;

                // Symbologies without a case here, such as Ean13, Upca and the postal codes,
                // report no native length filter.
                default:
                    return null;
            }
        }
    }
}
