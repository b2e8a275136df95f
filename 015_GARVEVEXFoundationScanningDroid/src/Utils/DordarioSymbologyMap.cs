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

        private void LoadMap()
        {
            // Each number is the code the device reports for that symbology. The order of the
            // calls is not the numeric order: 4 is Code128, and 16 comes before 15. Each code
            // appears only once.
            AddToMap(1, Symbology.Aztec);
            AddToMap(2, Symbology.Codabar);
            AddToMap(3, Symbology.CodablockF);
            AddToMap(5, Symbology.Code32);
            AddToMap(6, Symbology.Code39);
            AddToMap(7, Symbology.Code93);
            AddToMap(4, Symbology.Code128);
            AddToMap(8, Symbology.Composite);
            AddToMap(9, Symbology.Datamatrix);
            AddToMap(10, Symbology.Ean13);
            AddToMap(11, Symbology.Ean8);
            AddToMap(12, Symbology.Gs1128);
            AddToMap(13, Symbology.Gs114);
            AddToMap(14, Symbology.Iata25);
            AddToMap(16, Symbology.Industrial25);
            AddToMap(15, Symbology.Interleaved25);
            AddToMap(17, Symbology.Maxicode);
            AddToMap(18, Symbology.Micropdf417);
            AddToMap(19, Symbology.Msi);
            AddToMap(20, Symbology.Pdf417);
            AddToMap(21, Symbology.QrCode);
            AddToMap(22, Symbology.Upca);
            AddToMap(23, Symbology.Upce);
        }
    }
}
