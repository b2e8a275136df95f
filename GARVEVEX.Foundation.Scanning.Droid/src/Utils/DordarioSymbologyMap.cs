/*
 * Fills the base SymbologyMap with the Dordario scanner's integer symbology codes when the map is
 * constructed, pairing each code with one app Symbology.
 */
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Utils;

namespace GARVEVEX.Foundation.Scanning.Droid.Utils
{
    /// <summary>
    /// Maps the integer symbology codes reported by the Dordario scanner to the app's common symbology
    /// list.
    /// </summary>
    internal class DordarioSymbologyMap : SymbologyMap<int>
    {
        public DordarioSymbologyMap()
        {
            LoadMap();
        }

        /// <summary>
        /// The codes cover 1 to 23 with no gaps but are not added in numeric order: 4 (CODE_128)
        /// follows 7, and 16 (STANDARD_2_OF_5) precedes 15. When editing, match each code to its
        /// symbology rather than relying on line order.
        /// </summary>
        private void LoadMap()
        {
            AddToMap(1, Symbology.AZTEC);
            AddToMap(2, Symbology.CODABAR);
            AddToMap(3, Symbology.CODABLOCK_F);
            AddToMap(5, Symbology.CODE_32);
            AddToMap(6, Symbology.CODE_39);
            AddToMap(7, Symbology.CODE_93);
            AddToMap(4, Symbology.CODE_128);
            AddToMap(8, Symbology.COMPOSITE);
            AddToMap(9, Symbology.DATA_MATRIX);
            AddToMap(10, Symbology.EAN_13);
            AddToMap(11, Symbology.EAN_8);
            AddToMap(12, Symbology.GS1_128);
            AddToMap(13, Symbology.GS1_DATABAR);
            AddToMap(14, Symbology.IATA_2_OF_5);
            AddToMap(16, Symbology.STANDARD_2_OF_5);
            AddToMap(15, Symbology.INTERLEAVED_2_OF_5);
            AddToMap(17, Symbology.MAXICODE);
            AddToMap(18, Symbology.MICRO_PDF);
            AddToMap(19, Symbology.MSI_PLESSEY);
            AddToMap(20, Symbology.PDF_417);
            AddToMap(21, Symbology.QR_CODE);
            AddToMap(22, Symbology.UPC_A);
            AddToMap(23, Symbology.UPC_E);
        }
    }
}
