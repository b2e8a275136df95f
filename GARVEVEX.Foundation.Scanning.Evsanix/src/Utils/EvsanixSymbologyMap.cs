/*
 * Translates between the Evsanix SDK's symbology enum and the app's own Symbology model, and
 * answers which app symbologies the SDK can length-filter natively. The constructor fills both
 * tables once: the symbology pairs go to the base class's AddToMap, and a separate set holds the
 * length-filter-capable symbologies. After construction, lookups only read this state, so the
 * instance needs no further setup calls.
 */
using System.Collections.Generic;
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Utils;
using Evsanix.DataCapture.Barcode.Data;

namespace GARVEVEX.Foundation.Scanning.Evsanix.Utils
{
    internal class EvsanixSymbologyMap: SymbologyMap<global::Evsanix.DataCapture.Barcode.Data.Symbology>
    {
        /// <summary>
        /// Holds app-side symbologies, not SDK ones, whose length filtering the SDK handles. It is
        /// filled once in the constructor and only read afterwards. The field initializer runs
        /// before the constructor body, so the set already exists when LoadLengthFilterAllowedMap
        /// adds to it.
        /// </summary>
        private HashSet<GARVEVEX.Foundation.Scanning.Models.Symbology> lengthFilterAllowedMap = new HashSet<GARVEVEX.Foundation.Scanning.Models.Symbology>();
        /// <summary>
        /// Both loaders run here, so a new instance is fully populated. The two loads fill separate
        /// tables, so their order does not matter in the shown code.
        /// </summary>
        public EvsanixSymbologyMap()
        {LoadMap();LoadLengthFilterAllowedMap();
        }
        /// <summary>
        /// Returns true only for the eleven symbologies added in LoadLengthFilterAllowedMap. Any
        /// other value yields false, including mapped ones such as QR_CODE or GS1_DATABAR: CODE_128
        /// gives true, while EAN_8 gives false.
        /// </summary>
        public override bool HasNativeLengthFilter(GARVEVEX.Foundation.Scanning.Models.Symbology sym)
        {
            return lengthFilterAllowedMap.Contains(sym);
        }

        /// <summary>
        /// Registers one SDK-to-app pair per call, twenty-six in all, and a symbology left out here
        /// has no pair in this map. Adding a new SDK symbology needs a line here and, if the SDK
        /// can filter its length, another line in LoadLengthFilterAllowedMap.
        /// </summary>
        private void LoadMap()
        {
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Aztec, GARVEVEX.Foundation.Scanning.Models.Symbology.AZTEC);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Codabar, GARVEVEX.Foundation.Scanning.Models.Symbology.CODABAR);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Code11, GARVEVEX.Foundation.Scanning.Models.Symbology.CODE_11);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Code25, GARVEVEX.Foundation.Scanning.Models.Symbology.CODE_25);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Code32, GARVEVEX.Foundation.Scanning.Models.Symbology.CODE_32);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Code39, GARVEVEX.Foundation.Scanning.Models.Symbology.CODE_39);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Code93, GARVEVEX.Foundation.Scanning.Models.Symbology.CODE_93);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Code128, GARVEVEX.Foundation.Scanning.Models.Symbology.CODE_128);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.DataMatrix, GARVEVEX.Foundation.Scanning.Models.Symbology.DATA_MATRIX);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.DotCode, GARVEVEX.Foundation.Scanning.Models.Symbology.DOTCODE);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Ean8, GARVEVEX.Foundation.Scanning.Models.Symbology.EAN_8);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Ean13Upca, GARVEVEX.Foundation.Scanning.Models.Symbology.EAN_13);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.InterleavedTwoOfFive, GARVEVEX.Foundation.Scanning.Models.Symbology.INTERLEAVED_2_OF_5);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Kix, GARVEVEX.Foundation.Scanning.Models.Symbology.POSTAL_KIX);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Lapa4sc, GARVEVEX.Foundation.Scanning.Models.Symbology.LAPA4SC);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.MaxiCode, GARVEVEX.Foundation.Scanning.Models.Symbology.MAXICODE);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.MicroPdf417, GARVEVEX.Foundation.Scanning.Models.Symbology.MICRO_PDF);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.MicroQr, GARVEVEX.Foundation.Scanning.Models.Symbology.MICRO_QR);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.MsiPlessey, GARVEVEX.Foundation.Scanning.Models.Symbology.MSI_PLESSEY);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Pdf417, GARVEVEX.Foundation.Scanning.Models.Symbology.PDF_417);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Qr, GARVEVEX.Foundation.Scanning.Models.Symbology.QR_CODE);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Rm4scc, GARVEVEX.Foundation.Scanning.Models.Symbology.POSTAL_UK);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Upce, GARVEVEX.Foundation.Scanning.Models.Symbology.UPC_E);
            // Of the three GS1 DataBar entries, only the Expanded variant is also in the
            // length-filter set.
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Gs1Databar, GARVEVEX.Foundation.Scanning.Models.Symbology.GS1_DATABAR);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Gs1DatabarExpanded, GARVEVEX.Foundation.Scanning.Models.Symbology.GS1_DATABAR_EXPANDED);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Gs1DatabarLimited, GARVEVEX.Foundation.Scanning.Models.Symbology.GS1_DATABAR_LIMITED);
        }

        /// <summary>
        /// Every value added here also appears in LoadMap, so each length-filter-capable symbology
        /// has an SDK counterpart. HashSet.Add ignores duplicates, so adding a value twice would
        /// not change the result.
        /// </summary>
        private void LoadLengthFilterAllowedMap()
        {
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.MSI_PLESSEY);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.CODE_128);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.CODE_11);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.CODE_25);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.CODE_39);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.CODE_93);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.CODABAR);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.GS1_DATABAR_EXPANDED);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.INTERLEAVED_2_OF_5);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.POSTAL_UK);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.POSTAL_KIX);
        }
    }
}
