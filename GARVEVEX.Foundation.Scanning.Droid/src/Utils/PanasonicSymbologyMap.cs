/*
 * Fills a SymbologyMap with string keys for Panasonic scanner symbologies, pairing each lower-case
 * key with one Symbology value. The class adds no lookup of its own and relies on the base
 * SymbologyMap for that.
 */
using GARVEVEX.Foundation.Scanning.Models;
using GARVEVEX.Foundation.Scanning.Utils;

namespace GARVEVEX.Foundation.Scanning.Droid.Utils
{
    /// <summary>
    /// Panasonic Scanner SDK Symbology Map
    /// </summary>
    class PanasonicSymbologyMap : SymbologyMap<string>
    {
        /// <summary>
        /// LoadMap runs in the constructor, so no instance exists with an unfilled map.
        /// </summary>
        public PanasonicSymbologyMap()
        {
            LoadMap();
        }

        private void LoadMap()
        {
            // Keys are lower-case names without separators, e.g. "interleaved2of5". Some differ
            // from the Symbology name, such as "ean128" for GS1_128, "rss14" for GS1_DATABAR and
            // "upce0" for UPC_E.
            AddToMap("aztec", Symbology.AZTEC);
            AddToMap("codabar", Symbology.CODABAR);
            AddToMap("codablock", Symbology.CODABLOCK);
            AddToMap("code1", Symbology.CODE_1);
            AddToMap("code11", Symbology.CODE_11);
            AddToMap("code128", Symbology.CODE_128);
            AddToMap("code16k", Symbology.CODE_16K);
            AddToMap("code32", Symbology.CODE_32);
            AddToMap("code39", Symbology.CODE_39);
            AddToMap("code49", Symbology.CODE_49);
            AddToMap("code93", Symbology.CODE_93);
            AddToMap("datamatrix", Symbology.DATA_MATRIX);
            AddToMap("ean13", Symbology.EAN_13);
            AddToMap("ean8", Symbology.EAN_8);
            AddToMap("ean128", Symbology.GS1_128);
            AddToMap("hanxin", Symbology.HANXIN);
            AddToMap("infomail", Symbology.INFO_MAIL);
            AddToMap("isbt128", Symbology.ISBT_128);
            AddToMap("discrete2of5", Symbology.STANDARD_2_OF_5);
            AddToMap("interleaved2of5", Symbology.INTERLEAVED_2_OF_5);
            AddToMap("matrix2of5", Symbology.MATRIX_2_OF_5);
            AddToMap("iata2of5", Symbology.IATA_2_OF_5);
            AddToMap("maxicode", Symbology.MAXICODE);
            AddToMap("micropdf", Symbology.MICRO_PDF);
            AddToMap("microqrcode", Symbology.MICRO_QR);
            AddToMap("msi", Symbology.MSI_PLESSEY);
            AddToMap("pdf417", Symbology.PDF_417);
            AddToMap("plesseycode", Symbology.PLESSEY);
            AddToMap("qrcode", Symbology.QR_CODE);
            AddToMap("rss14", Symbology.GS1_DATABAR);
            AddToMap("rssexpanded", Symbology.GS1_DATABAR_EXPANDED);
            AddToMap("rsslimited", Symbology.GS1_DATABAR_LIMITED);
            AddToMap("telepen", Symbology.TELEPEN);
            AddToMap("tlc39", Symbology.TLC39);
            AddToMap("upca", Symbology.UPC_A);
            AddToMap("upce0", Symbology.UPC_E);
            // The postal keys differ most from their Symbology names. For example, "dutchpost"
            // maps to POSTAL_KIX, "chinese2of5" to POSTAL_CHINA and "intellegentmail" to
            // POSTAL_USPS_IMB.
            AddToMap("australiapost", Symbology.POSTAL_AUSTRALIA);
            AddToMap("canadapost", Symbology.POSTAL_CANADA);
            AddToMap("chinese2of5", Symbology.POSTAL_CHINA);
            AddToMap("japanpost", Symbology.POSTAL_JAPAN);
            AddToMap("dutchpost", Symbology.POSTAL_KIX);
            AddToMap("koreanpost", Symbology.POSTAL_KOREA);
            AddToMap("ukpost", Symbology.POSTAL_UK);
            AddToMap("swedenpost", Symbology.POSTAL_SWEDEN);
            AddToMap("intellegentmail", Symbology.POSTAL_USPS_IMB);
            AddToMap("planet", Symbology.POSTAL_USPS_PLANET);
            AddToMap("postnet", Symbology.POSTAL_USPS_POSTNET);
        }
    }

}
