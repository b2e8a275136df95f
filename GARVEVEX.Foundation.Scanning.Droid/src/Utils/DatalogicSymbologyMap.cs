/*
 * Translates between the Datalogic decoder's symbology and barcode-ID types and the app's shared
 * Models.Symbology values. It also reports which symbologies have a length setting in
 * ScannerProperties. The constructor fills two tables in turn: LoadMap fills the forward map
 * through the base class's AddToMap, then LoadBarcodeIdMap fills a private dictionary from decoded
 * BarcodeID to Models.Symbology. GetSymbologyForBarcodeID reads that dictionary, and
 * HasNativeLengthFilter reuses GetLengthsProp's switch to decide whether a symbology has a length
 * property.
 */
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
    /// The generic argument makes the Datalogic Symbology enum the device-side type that LoadMap
    /// passes to AddToMap.
    /// </summary>
    internal class DatalogicSymbologyMap : SymbologyMap<Symbology>
    {
        /// <summary>
        /// Kept apart from the base map because decoded results are identified by BarcodeID rather
        /// than Symbology. Several IDs may share one app value: both Code39 and Code39Fullascii
        /// give CODE_39.
        /// </summary>
        private readonly Dictionary<BarcodeID, Models.Symbology> barcodeIDMap;

        public DatalogicSymbologyMap()
        {
            barcodeIDMap = new Dictionary<BarcodeID, Models.Symbology>();
            // Each loader runs once, here. LoadBarcodeIdMap uses Dictionary.Add, so a repeated
            // BarcodeID key would throw ArgumentException and fail construction.
            LoadMap();
            LoadBarcodeIdMap();
        }

        /// <summary>
        /// Returns UNKNOWN for any BarcodeID without an entry, so an unlisted decoder ID does not
        /// throw. For example, BarcodeID.Code39Fullascii returns CODE_39.
        /// </summary>
        public Models.Symbology GetSymbologyForBarcodeID(BarcodeID code)
        {
            if (barcodeIDMap.ContainsKey(code))
                return barcodeIDMap[code];

            return Models.Symbology.UNKNOWN;
        }
        /// <summary>
        /// Each call pairs one Datalogic Symbology with its app value. App symbologies such as
        /// CODABLOCK_F or COMPOSITE get no pairing for this device because they are not listed
        /// here.
        /// </summary>
        private void LoadMap()
        {
            AddToMap(Symbology.Aztec, Models.Symbology.AZTEC);
            AddToMap(Symbology.Codabar, Models.Symbology.CODABAR);
            AddToMap(Symbology.Code128, Models.Symbology.CODE_128);
            AddToMap(Symbology.Code39, Models.Symbology.CODE_39);
            AddToMap(Symbology.Code93, Models.Symbology.CODE_93);
            AddToMap(Symbology.Datamatrix, Models.Symbology.DATA_MATRIX);
            AddToMap(Symbology.Ean13, Models.Symbology.EAN_13);
            AddToMap(Symbology.Ean8, Models.Symbology.EAN_8);
            AddToMap(Symbology.Gs1128, Models.Symbology.GS1_128);
            AddToMap(Symbology.Gs114, Models.Symbology.GS1_DATABAR);
            AddToMap(Symbology.Gs1Exp, Models.Symbology.GS1_DATABAR_EXPANDED);
            AddToMap(Symbology.Gs1Limit, Models.Symbology.GS1_DATABAR_LIMITED);
            AddToMap(Symbology.Maxicode, Models.Symbology.MAXICODE);
            AddToMap(Symbology.Micropdf417, Models.Symbology.MICRO_PDF);
            // Micro QR and QR are separate symbologies on the device, as in the app.
            AddToMap(Symbology.MicroQr, Models.Symbology.MICRO_QR);
            AddToMap(Symbology.Msi, Models.Symbology.MSI_PLESSEY);
            AddToMap(Symbology.Pdf417, Models.Symbology.PDF_417);
            AddToMap(Symbology.PostalAustralian, Models.Symbology.POSTAL_AUSTRALIA);
            AddToMap(Symbology.PostalJapan, Models.Symbology.POSTAL_JAPAN);
            AddToMap(Symbology.PostalKix, Models.Symbology.POSTAL_KIX);
            AddToMap(Symbology.PostalRoyalmail, Models.Symbology.POSTAL_UK);
            AddToMap(Symbology.PostalPlanet, Models.Symbology.POSTAL_USPS_PLANET);
            AddToMap(Symbology.PostalPostnet, Models.Symbology.POSTAL_USPS_POSTNET);
            AddToMap(Symbology.Postal4state, Models.Symbology.POSTAL_USPS_IMB);
            AddToMap(Symbology.Qrcode, Models.Symbology.QR_CODE);
            AddToMap(Symbology.Upca, Models.Symbology.UPC_A);
            AddToMap(Symbology.Upce, Models.Symbology.UPC_E);
            AddToMap(Symbology.Discrete25, Models.Symbology.STANDARD_2_OF_5);
            AddToMap(Symbology.Interleaved25, Models.Symbology.INTERLEAVED_2_OF_5);
            AddToMap(Symbology.Matrix25, Models.Symbology.MATRIX_2_OF_5);
        }

        /// <summary>
        /// Mirrors LoadMap pair for pair, plus Code39Fullascii, which LoadMap does not list and
        /// which folds into CODE_39.
        /// </summary>
        private void LoadBarcodeIdMap()
        {
            barcodeIDMap.Add(BarcodeID.Aztec, Models.Symbology.AZTEC);
            barcodeIDMap.Add(BarcodeID.Codabar, Models.Symbology.CODABAR);
            barcodeIDMap.Add(BarcodeID.Code128, Models.Symbology.CODE_128);
            barcodeIDMap.Add(BarcodeID.Code39, Models.Symbology.CODE_39);
            barcodeIDMap.Add(BarcodeID.Code39Fullascii, Models.Symbology.CODE_39);
            barcodeIDMap.Add(BarcodeID.Code93, Models.Symbology.CODE_93);
            barcodeIDMap.Add(BarcodeID.Datamatrix, Models.Symbology.DATA_MATRIX);
            barcodeIDMap.Add(BarcodeID.Ean13, Models.Symbology.EAN_13);
            barcodeIDMap.Add(BarcodeID.Ean8, Models.Symbology.EAN_8);
            barcodeIDMap.Add(BarcodeID.Gs1128, Models.Symbology.GS1_128);
            barcodeIDMap.Add(BarcodeID.Gs114, Models.Symbology.GS1_DATABAR);
            barcodeIDMap.Add(BarcodeID.Gs1Exp, Models.Symbology.GS1_DATABAR_EXPANDED);
            barcodeIDMap.Add(BarcodeID.Gs1Limit, Models.Symbology.GS1_DATABAR_LIMITED);
            barcodeIDMap.Add(BarcodeID.Maxicode, Models.Symbology.MAXICODE);
            barcodeIDMap.Add(BarcodeID.Micropdf417, Models.Symbology.MICRO_PDF);
            barcodeIDMap.Add(BarcodeID.MicroQr, Models.Symbology.MICRO_QR);
            barcodeIDMap.Add(BarcodeID.Msi, Models.Symbology.MSI_PLESSEY);
            barcodeIDMap.Add(BarcodeID.Pdf417, Models.Symbology.PDF_417);
            barcodeIDMap.Add(BarcodeID.PostalAustralian, Models.Symbology.POSTAL_AUSTRALIA);
            barcodeIDMap.Add(BarcodeID.PostalJapan, Models.Symbology.POSTAL_JAPAN);
            barcodeIDMap.Add(BarcodeID.PostalKix, Models.Symbology.POSTAL_KIX);
            barcodeIDMap.Add(BarcodeID.PostalRoyalmail, Models.Symbology.POSTAL_UK);
            barcodeIDMap.Add(BarcodeID.PostalPlanet, Models.Symbology.POSTAL_USPS_PLANET);
            barcodeIDMap.Add(BarcodeID.PostalPostnet, Models.Symbology.POSTAL_USPS_POSTNET);
            barcodeIDMap.Add(BarcodeID.Postal4state, Models.Symbology.POSTAL_USPS_IMB);
            barcodeIDMap.Add(BarcodeID.Qrcode, Models.Symbology.QR_CODE);
            barcodeIDMap.Add(BarcodeID.Upca, Models.Symbology.UPC_A);
            barcodeIDMap.Add(BarcodeID.Upce, Models.Symbology.UPC_E);
            barcodeIDMap.Add(BarcodeID.Discrete25, Models.Symbology.STANDARD_2_OF_5);
            barcodeIDMap.Add(BarcodeID.Interleaved25, Models.Symbology.INTERLEAVED_2_OF_5);
            barcodeIDMap.Add(BarcodeID.Matrix25, Models.Symbology.MATRIX_2_OF_5);
        }

        /// <summary>
        /// Gets its answer by calling GetLengthsProp with a null ScannerProperties. A symbology
        /// that has a case in the switch dereferences the null sp and throws, and the catch turns
        /// that into true. Any other symbology reaches default, returns null without throwing, and
        /// gives false. So CODE_128 yields true and EAN_13 yields false.
        /// </summary>
        public override bool HasNativeLengthFilter(Models.Symbology sym)
        {
            try
            {
                // The returned value is discarded; only whether this call throws decides the
                // result.
                GetLengthsProp(sym, null);
                return false;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Picks the SymbologyLengths property of sp that matches sym. Symbologies without a case
        /// return null, among them EAN, UPC, GS1_128, GS1_DATABAR, GS1_DATABAR_LIMITED and every
        /// postal code. Adding or removing a case here also changes HasNativeLengthFilter's answer
        /// for that symbology.
        /// </summary>
        public SymbologyLengths GetLengthsProp(Models.Symbology sym, ScannerProperties sp)
        {
            switch (sym)
            {
                case Models.Symbology.AZTEC:
                    return sp.Aztec;

                case Models.Symbology.CODABAR:
                    return sp.Codabar;

                case Models.Symbology.CODE_128:
                    return sp.Code128;

                case Models.Symbology.CODE_39:
                    return sp.Code39;

                case Models.Symbology.CODE_93:
                    return sp.Code93;

                case Models.Symbology.DATA_MATRIX:
                    return sp.Datamatrix;

                case Models.Symbology.STANDARD_2_OF_5:
                    return sp.Discrete25;

                case Models.Symbology.GS1_DATABAR_EXPANDED:
                    return sp.Gs1DataBarExpanded;

                case Models.Symbology.INTERLEAVED_2_OF_5:
                    return sp.Interleaved25;

                case Models.Symbology.MATRIX_2_OF_5:
                    return sp.Matrix25;

                case Models.Symbology.MAXICODE:
                    return sp.Maxicode;

                case Models.Symbology.MICRO_PDF:
                    return sp.Micropdf417;

                // MicroQr and QrCode each read their own property from sp.
                case Models.Symbology.MICRO_QR:
                    return sp.MicroQr;

                case Models.Symbology.MSI_PLESSEY:
                    return sp.Msi;

                case Models.Symbology.PDF_417:
                    return sp.Pdf417;

                case Models.Symbology.QR_CODE:
                    return sp.QrCode;

                // This null return, reached without touching sp, is the path that makes
                // HasNativeLengthFilter return false.
                default:
                    return null;
            }
        }
    }
}
