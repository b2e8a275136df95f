/*
 * Fills the two-way lookup of the base SymbologyMap with fixed pairs between ZXing BarcodeFormat
 * values and this library's Symbology values. The constructor loads the table once. Symbologies
 * absent from it report unsupported and map to the default BarcodeFormat through GetCode.
 * HasNativeLengthFilter stays false because it is not overridden.
 */
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Scanning.Models;
using ZXing;


namespace GARVEVEX.Foundation.Scanning.Utils
{
    public class ZXingSymbologyMap : SymbologyMap<BarcodeFormat>
    {
        public ZXingSymbologyMap() {
            // AddToMap uses Dictionary.Add in both directions, so each format and each symbology
            // may appear only once, and loading twice would throw.
            LoadMap();
        }

        private void LoadMap() {
            AddToMap(BarcodeFormat.AZTEC,                     Symbology.AZTEC                     );
            AddToMap(BarcodeFormat.CODABAR,                   Symbology.CODABAR                   );
            AddToMap(BarcodeFormat.CODE_39,                   Symbology.CODE_39                   );
            AddToMap(BarcodeFormat.CODE_93,                   Symbology.CODE_93                   );
            AddToMap(BarcodeFormat.CODE_128,                  Symbology.CODE_128                  );
            AddToMap(BarcodeFormat.DATA_MATRIX,               Symbology.DATA_MATRIX               );
            AddToMap(BarcodeFormat.EAN_8,                     Symbology.EAN_8                     );
            AddToMap(BarcodeFormat.EAN_13,                    Symbology.EAN_13                    );
            // Several pairs differ in name: ZXing's ITF, RSS_14, RSS_EXPANDED, MSI and IMB map to
            // INTERLEAVED_2_OF_5, GS1_DATABAR, GS1_DATABAR_EXPANDED, MSI_PLESSEY and
            // POSTAL_USPS_IMB.
            AddToMap(BarcodeFormat.ITF,                       Symbology.INTERLEAVED_2_OF_5        );
            AddToMap(BarcodeFormat.MAXICODE,                  Symbology.MAXICODE                  );
            AddToMap(BarcodeFormat.PDF_417,                   Symbology.PDF_417                   );
            AddToMap(BarcodeFormat.QR_CODE,                   Symbology.QR_CODE                   );
            AddToMap(BarcodeFormat.RSS_14,                    Symbology.GS1_DATABAR               );
            AddToMap(BarcodeFormat.RSS_EXPANDED,              Symbology.GS1_DATABAR_EXPANDED      );
            AddToMap(BarcodeFormat.UPC_A,                     Symbology.UPC_A                     );
            AddToMap(BarcodeFormat.UPC_E,                     Symbology.UPC_E                     );
            AddToMap(BarcodeFormat.MSI,                       Symbology.MSI_PLESSEY               );
            AddToMap(BarcodeFormat.PLESSEY,                   Symbology.PLESSEY                   );
            AddToMap(BarcodeFormat.IMB,                       Symbology.POSTAL_USPS_IMB           );
        }
    }
}
