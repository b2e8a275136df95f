namespace GARVEVEX.Foundation.Scanning.Droid.Utils
{
  using GARVEVEX.Foundation.Scanning.Models;
  using GARVEVEX.Foundation.Scanning.Utils;

  /// <summary>
  /// Maps the display names this scanner uses for code types to Symbology. The strings have to
  /// match the device's names exactly, character for character.
  /// </summary>
  internal class KeyenceSymbologyMap : SymbologyMap<string>
  {
    public KeyenceSymbologyMap()
    {
      this.LoadMap();
    }

    private void LoadMap()
    {
      // This name covers the whole UPC/EAN/JAN family but is stored against Ean8 alone.
      this.AddToMap("UPC/EAN/JAN", Symbology.Ean8);
      this.AddToMap("Code128", Symbology.Code128);
      this.AddToMap("Code39", Symbology.Code39);
      this.AddToMap("ITF", Symbology.Interleaved2Of5);
      this.AddToMap("GS1 DataBar", Symbology.Gs1DataBar);
      this.AddToMap("Datamatrix", Symbology.DataMatrix);
      this.AddToMap("QRCode", Symbology.QRCode);
      this.AddToMap("PDF417", Symbology.Pdf417);
      this.AddToMap("Industrial 2of5", Symbology.Iata25);
      this.AddToMap("Codabar(NW7)", Symbology.Codabar);
      this.AddToMap("COOP2of5", Symbology.Matrix2of5);
      this.AddToMap("Code93", Symbology.Code93);
      // The composite names map to the linear part's type: Upca here and Gs1128 below.
      this.AddToMap("Composite AB(EAN/UPC)", Symbology.Upca);
      this.AddToMap("Composite (GS1-128)", Symbology.Gs1128);
      // A single "Postal" name stands for all postal codes and maps only to Postnet.
      this.AddToMap("Postal", Symbology.Postal2DMode_Postnet);
    }
  }
}
