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
        /// The map is filled once, in the constructor, so every lookup sees the full table; the
        /// string keys are the code-type names the Panasonic scanner reports.
        /// </summary>
        public PanasonicSymbologyMap()
        {
            LoadMap();
        }

        private void LoadMap()
        {
            // Every key here is lowercase and each symbology appears once, so the map can be read
            // both ways. A symbology left out has no code name and cannot be switched on or off
            // through this map.
            AddToMap("aztec", Symbology.Aztec);
            AddToMap("codabar", Symbology.Codabar);
            AddToMap("codablock", Symbology.Codablock);
            AddToMap("code1", Symbology.Code1);
            AddToMap("code11", Symbology.Code11);
            AddToMap("code128", Symbology.Code128);
            AddToMap("code16k", Symbology.Code16k);
            AddToMap("code32", Symbology.Code32);
            AddToMap("code39", Symbology.Code39);
            AddToMap("code49", Symbology.Code49);
            AddToMap("code93", Symbology.Code93);
            AddToMap("datamatrix", Symbology.Datamatrix);
            AddToMap("ean13", Symbology.Ean13);
            AddToMap("ean8", Symbology.Ean8);
            AddToMap("ean128", Symbology.Ean128);
            AddToMap("hanxin", Symbology.Hanxin);
            AddToMap("infomail", Symbology.Infomail);
            AddToMap("isbt128", Symbology.Isbt128);
            AddToMap("discrete2of5", Symbology.Discrete2of5);
            AddToMap("interleaved2of5", Symbology.Interleaved2of5);
            AddToMap("matrix2of5", Symbology.Matrix2of5);
            AddToMap("iata2of5", Symbology.Iata2of5);
            AddToMap("maxicode", Symbology.Maxicode);
            AddToMap("micropdf", Symbology.Micropdf);
            AddToMap("microqrcode", Symbology.Microqrcode);
            AddToMap("msi", Symbology.Msi);
            AddToMap("pdf417", Symbology.Pdf417);
            AddToMap("plesseycode", Symbology.Plesseycode);
            AddToMap("qrcode", Symbology.Qrcode);
            AddToMap("rss14", Symbology.Rss14);
            AddToMap("rssexpanded", Symbology.Rssexpanded);
            AddToMap("rsslimited", Symbology.Rsslimited);
            AddToMap("telepen", Symbology.Telepen);
            AddToMap("tlc39", Symbology.Tlc39);
            AddToMap("upca", Symbology.Upca);
            AddToMap("upce0", Symbology.Upce0);
            AddToMap("australiapost", Symbology.Australiapost);
            AddToMap("canadapost", Symbology.Canadapost);
            AddToMap("chinese2of5", Symbology.Chinese2of5);
            AddToMap("japanpost", Symbology.Japanpost);
            AddToMap("dutchpost", Symbology.Dutchpost);
            AddToMap("koreanpost", Symbology.Koreanpost);
            AddToMap("ukpost", Symbology.Ukpost);
            AddToMap("swedenpost", Symbology.Swedenpost);
            // The key is written as "intellegentmail" to match the Symbology member name. A
            // scanner that sends a different spelling will not find it here.
            AddToMap("intellegentmail", Symbology.Intellegentmail);
            AddToMap("planet", Symbology.Planet);
            AddToMap("postnet", Symbology.Postnet);
        }
    }

}
