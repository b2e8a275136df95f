using System.Collections.Generic;
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Utils;
using Evsanix.DataCapture.Barcode.Data;

namespace GARVEVEX.Foundation.Scanning.Evsanix.Utils
{
    /// <summary>
    /// Maps the camera toolkit's barcode types onto the app's own types and records which of them
    /// support native length filtering.
    /// </summary>
    internal class EvsanixSymbologyMap: SymbologyMap<global::Evsanix.DataCapture.Barcode.Data.Symbology>
    {
        private HashSet<GARVEVEX.Foundation.Scanning.Models.Symbology> lengthFilterAllowedMap = new HashSet<GARVEVEX.Foundation.Scanning.Models.Symbology>();
        public EvsanixSymbologyMap()
        {LoadMap();LoadLengthFilterAllowedMap();
        }
        /// <summary>
        /// Returns false for any type missing from the length filter set, mapped or not; Aztec, for
        /// example, is mapped but gives false.
        /// </summary>
        public override bool HasNativeLengthFilter(GARVEVEX.Foundation.Scanning.Models.Symbology sym)
        {
            return lengthFilterAllowedMap.Contains(sym);
        }

        /// <summary>
        /// Each line pairs a toolkit type with the app type of the same name. A type left out here
        /// has no counterpart in the other model, so adding one to either enum needs a matching
        /// line.
        /// </summary>
        private void LoadMap()
        {
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Aztec, GARVEVEX.Foundation.Scanning.Models.Symbology.Aztec);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Codabar, GARVEVEX.Foundation.Scanning.Models.Symbology.Codabar);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Code11, GARVEVEX.Foundation.Scanning.Models.Symbology.Code11);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Code25, GARVEVEX.Foundation.Scanning.Models.Symbology.Code25);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Code32, GARVEVEX.Foundation.Scanning.Models.Symbology.Code32);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Code39, GARVEVEX.Foundation.Scanning.Models.Symbology.Code39);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Code93, GARVEVEX.Foundation.Scanning.Models.Symbology.Code93);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Code128, GARVEVEX.Foundation.Scanning.Models.Symbology.Code128);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.DataMatrix, GARVEVEX.Foundation.Scanning.Models.Symbology.DataMatrix);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.DotCode, GARVEVEX.Foundation.Scanning.Models.Symbology.DotCode);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Ean8, GARVEVEX.Foundation.Scanning.Models.Symbology.Ean8);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Ean13Upca, GARVEVEX.Foundation.Scanning.Models.Symbology.Ean13Upca);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.InterleavedTwoOfFive, GARVEVEX.Foundation.Scanning.Models.Symbology.InterleavedTwoOfFive);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Kix, GARVEVEX.Foundation.Scanning.Models.Symbology.Kix);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Lapa4sc, GARVEVEX.Foundation.Scanning.Models.Symbology.Lapa4sc);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.MaxiCode, GARVEVEX.Foundation.Scanning.Models.Symbology.MaxiCode);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.MicroPdf417, GARVEVEX.Foundation.Scanning.Models.Symbology.MicroPdf417);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.MicroQr, GARVEVEX.Foundation.Scanning.Models.Symbology.MicroQr);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.MsiPlessey, GARVEVEX.Foundation.Scanning.Models.Symbology.MsiPlessey);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Pdf417, GARVEVEX.Foundation.Scanning.Models.Symbology.Pdf417);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Qr, GARVEVEX.Foundation.Scanning.Models.Symbology.Qr);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Rm4scc, GARVEVEX.Foundation.Scanning.Models.Symbology.Rm4scc);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Upce, GARVEVEX.Foundation.Scanning.Models.Symbology.Upce);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Gs1Databar, GARVEVEX.Foundation.Scanning.Models.Symbology.Gs1Databar);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Gs1DatabarExpanded, GARVEVEX.Foundation.Scanning.Models.Symbology.Gs1DatabarExpanded);
            AddToMap(global::Evsanix.DataCapture.Barcode.Data.Symbology.Gs1DatabarLimited, GARVEVEX.Foundation.Scanning.Models.Symbology.Gs1DatabarLimited);
        }

        /// <summary>
        /// Lists the app types on which a length filter may be set natively. Every entry is also
        /// mapped in LoadMap, but only eleven of the twenty-six mapped types appear here. Types
        /// left out, such as Qr or Ean13Upca, report no native length filter.
        /// </summary>
        private void LoadLengthFilterAllowedMap()
        {
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.MsiPlessey);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.Code128);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.Code11);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.Code25);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.Code39);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.Code93);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.Codabar);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.Gs1DatabarExpanded);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.InterleavedTwoOfFive);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.Rm4scc);
            lengthFilterAllowedMap.Add(GARVEVEX.Foundation.Scanning.Models.Symbology.Kix);
        }
    }
}
