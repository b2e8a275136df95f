/*
 * Pairs a fixed set of native symbology name strings with shared Symbology values when
 * constructed, using the inherited AddToMap. Unlike HoneywellSymbologyMap, it needs no reader
 * instance and offers no numeric-id lookup or length keys.
 */
namespace GARVEVEX.Foundation.Scanning.Droid.Utils
{
  using GARVEVEX.Foundation.Scanning.Models;
  using GARVEVEX.Foundation.Scanning.Utils;

  internal class KeyenceSymbologyMap : SymbologyMap<string>
  {
    public KeyenceSymbologyMap()
    {
      this.LoadMap();
    }

    private void LoadMap()
    {
      // Some native names cover several formats but each is paired with one value. For example,
      // "UPC/EAN/JAN" is reported as EAN_8 and "Postal" as POSTAL_USPS_POSTNET.
      this.AddToMap("UPC/EAN/JAN", Symbology.EAN_8);
      this.AddToMap("Code128", Symbology.CODE_128);
      this.AddToMap("Code39", Symbology.CODE_39);
      this.AddToMap("ITF", Symbology.INTERLEAVED_2_OF_5);
      this.AddToMap("GS1 DataBar", Symbology.GS1_DATABAR);
      this.AddToMap("Datamatrix", Symbology.DATA_MATRIX);
      this.AddToMap("QRCode", Symbology.QR_CODE);
      this.AddToMap("PDF417", Symbology.PDF_417);
      this.AddToMap("Industrial 2of5", Symbology.IATA_2_OF_5);
      this.AddToMap("Codabar(NW7)", Symbology.CODABAR);
      this.AddToMap("COOP2of5", Symbology.MATRIX_2_OF_5);
      this.AddToMap("Code93", Symbology.CODE_93);
      this.AddToMap("Composite AB(EAN/UPC)", Symbology.UPC_A);
      this.AddToMap("Composite (GS1-128)", Symbology.GS1_128);
      this.AddToMap("Postal", Symbology.POSTAL_USPS_POSTNET);
    }
  }
}
