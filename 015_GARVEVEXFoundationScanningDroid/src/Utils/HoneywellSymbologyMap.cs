namespace GARVEVEX.Foundation.Scanning.Droid.Utils
{
  using System.Collections.Generic;
  using GARVEVEX.Foundation.Scanning.Models;
  using GARVEVEX.Foundation.Scanning.Utils;
  using Honeywell.AIDC.CrossPlatform;

  /// <summary>
  /// Maps one scanner maker's setting strings to the app's Symbology values, and maps that maker's
  /// numeric code IDs back to Symbology for scan results. It is built once per BarcodeReader,
  /// because every key is read from that reader instance.
  /// </summary>
  internal class HoneywellSymbologyMap : SymbologyMap<string>
  {
    private readonly BarcodeReader barcodeReader;
    private readonly Dictionary<uint, Symbology> codeIdMap = new Dictionary<uint, Symbology>();

    /// <summary>
    /// Both tables are filled in the constructor, so a missing or duplicate entry shows up as soon
    /// as the map is created rather than at scan time.
    /// </summary>
    public HoneywellSymbologyMap(BarcodeReader barcodeReader)
    {
      // This must be assigned before LoadMap and LoadCodeIdMap run, since both read SettingKeys,
      // SettingValues and length keys through this field.
      this.barcodeReader = barcodeReader;

      this.LoadMap();
      this.LoadCodeIdMap();
    }

    /// <summary>
    /// Turns the code ID reported with a scan into a Symbology. An ID that is not in the table
    /// gives Unknown rather than an exception.
    /// </summary>
    public Symbology GetFormatForCodeId(uint symbologyType)
    {
      // ContainsKey followed by the indexer does two lookups; TryGetValue would do one with the
      // same result.
      if (this.codeIdMap.ContainsKey(symbologyType))
      {
        return this.codeIdMap[symbologyType];
      }

      return Symbology.Unknown;
    }

    /// <summary>
    /// This is true only for the symbologies that have a case in GetLengthProps. Upca, Upce, Upce1,
    /// Ean8, Ean13, the GS1 DataBar omni and limited types and all postal modes return false.
    /// </summary>
    public override bool HasNativeLengthFilter(Symbology sym)
    {
      return this.GetLengthProps(sym) != null;
    }

    /// <summary>
    /// Enable keys come from SettingKeys, so switching a type on or off means writing a boolean
    /// under that key.
    /// </summary>
    private void LoadMap()
    {
      this.AddToMap(this.barcodeReader.SettingKeys.AztecEnabled, Symbology.Aztec);
      this.AddToMap(this.barcodeReader.SettingKeys.ChinaPostEnabled, Symbology.ChinaPost);
      this.AddToMap(this.barcodeReader.SettingKeys.CodabarEnabled, Symbology.Codabar);
      this.AddToMap(this.barcodeReader.SettingKeys.CodablockAEnabled, Symbology.CodablockA);
      this.AddToMap(this.barcodeReader.SettingKeys.CodablockFEnabled, Symbology.CodablockF);
      this.AddToMap(this.barcodeReader.SettingKeys.Code11Enabled, Symbology.Code11);
      this.AddToMap(this.barcodeReader.SettingKeys.Code128Enabled, Symbology.Code128);
      this.AddToMap(this.barcodeReader.SettingKeys.Code39Enabled, Symbology.Code39);
      this.AddToMap(this.barcodeReader.SettingKeys.Code93Enabled, Symbology.Code93);
      this.AddToMap(this.barcodeReader.SettingKeys.Iata25Enabled, Symbology.Iata25);
      this.AddToMap(this.barcodeReader.SettingKeys.DatamatrixEnabled, Symbology.DataMatrix);
      this.AddToMap(this.barcodeReader.SettingKeys.Ean13Enabled, Symbology.Ean13);
      this.AddToMap(this.barcodeReader.SettingKeys.Ean8Enabled, Symbology.Ean8);
      this.AddToMap(this.barcodeReader.SettingKeys.Gs1128Enabled, Symbology.Gs1128);
      this.AddToMap(this.barcodeReader.SettingKeys.HanXinEnabled, Symbology.HanXin);
      this.AddToMap(this.barcodeReader.SettingKeys.KoreanPostEnabled, Symbology.KoreanPost);
      this.AddToMap(this.barcodeReader.SettingKeys.Interleaved25Enabled, Symbology.Interleaved2Of5);
      this.AddToMap(this.barcodeReader.SettingKeys.Standard25Enabled, Symbology.Standard2of5);
      this.AddToMap(this.barcodeReader.SettingKeys.Matrix25Enabled, Symbology.Matrix2of5);
      this.AddToMap(this.barcodeReader.SettingKeys.MaxicodeEnabled, Symbology.Maxicode);
      this.AddToMap(this.barcodeReader.SettingKeys.MicroPdf417Enabled, Symbology.MicroPdf417);
      this.AddToMap(this.barcodeReader.SettingKeys.MsiEnabled, Symbology.Msi);
      this.AddToMap(this.barcodeReader.SettingKeys.Pdf417Enabled, Symbology.Pdf417);
      this.AddToMap(this.barcodeReader.SettingKeys.QrCodeEnabled, Symbology.QRCode);
      this.AddToMap(this.barcodeReader.SettingKeys.RssEnabled, Symbology.Gs1DataBar);
      this.AddToMap(this.barcodeReader.SettingKeys.RssExpandedEnabled, Symbology.Gs1DataBarExpanded);
      this.AddToMap(this.barcodeReader.SettingKeys.RssLimitedEnabled, Symbology.Gs1DataBarLimited);
      this.AddToMap(this.barcodeReader.SettingKeys.TelepenEnabled, Symbology.Telepen);
      this.AddToMap(this.barcodeReader.SettingKeys.Tlc39Enabled, Symbology.Tlc39);
      this.AddToMap(this.barcodeReader.SettingKeys.UpcAEnable, Symbology.Upca);
      this.AddToMap(this.barcodeReader.SettingKeys.UpcEEnabled, Symbology.Upce);
      this.AddToMap(this.barcodeReader.SettingKeys.UpcE1Enabled, Symbology.Upce1);

      // Postal2DMode
      this.AddToMap(this.barcodeReader.SettingValues.Postal2DMode_InfoMail, Symbology.Postal2DMode_InfoMail);
      this.AddToMap(this.barcodeReader.SettingValues.Postal2DMode_Australia, Symbology.Postal2DMode_Australia);
      this.AddToMap(this.barcodeReader.SettingValues.Postal2DMode_Bpo, Symbology.Postal2DMode_Bpo);
      this.AddToMap(this.barcodeReader.SettingValues.Postal2DMode_Canada, Symbology.Postal2DMode_Canada);
      this.AddToMap(this.barcodeReader.SettingValues.Postal2DMode_Dutch, Symbology.Postal2DMode_Dutch);
      this.AddToMap(this.barcodeReader.SettingValues.Postal2DMode_Japan, Symbology.Postal2DMode_Japan);
      this.AddToMap(this.barcodeReader.SettingValues.Postal2DMode_Planet, Symbology.Postal2DMode_Planet);
      this.AddToMap(this.barcodeReader.SettingValues.Postal2DMode_Postnet, Symbology.Postal2DMode_Postnet);
      this.AddToMap(this.barcodeReader.SettingValues.Postal2DMode_Usps, Symbology.Postal2DMode_Usps);
    }

    /// <summary>
    /// Dictionary.Add throws ArgumentException if two BarcodeSymbologies constants share a value,
    /// and the constructor would then fail. Use Add rather than the indexer, so a clash cannot
    /// silently overwrite an entry.
    /// </summary>
    private void LoadCodeIdMap()
    {
      this.codeIdMap.Add(BarcodeSymbologies.AustraliaPost, Symbology.Postal2DMode_Australia);
      this.codeIdMap.Add(BarcodeSymbologies.BritishPost, Symbology.Postal2DMode_Bpo);
      this.codeIdMap.Add(BarcodeSymbologies.CanadaPost, Symbology.Postal2DMode_Canada);
      this.codeIdMap.Add(BarcodeSymbologies.Ean8, Symbology.Ean8);
      this.codeIdMap.Add(BarcodeSymbologies.Upce, Symbology.Upce);
      this.codeIdMap.Add(BarcodeSymbologies.HanXin, Symbology.HanXin);
      this.codeIdMap.Add(BarcodeSymbologies.JanpanPost, Symbology.Postal2DMode_Japan);
      this.codeIdMap.Add(BarcodeSymbologies.DutchPost, Symbology.Postal2DMode_Dutch);
      this.codeIdMap.Add(BarcodeSymbologies.UsPlanet, Symbology.Postal2DMode_Planet);
      this.codeIdMap.Add(BarcodeSymbologies.UsIntelligent, Symbology.Postal2DMode_Usps);
      this.codeIdMap.Add(BarcodeSymbologies.UsPostNet, Symbology.Postal2DMode_Postnet);
      this.codeIdMap.Add(BarcodeSymbologies.ChinaPost, Symbology.ChinaPost);
      this.codeIdMap.Add(BarcodeSymbologies.MicroPdf417, Symbology.MicroPdf417);
      this.codeIdMap.Add(BarcodeSymbologies.Tlc39, Symbology.Tlc39);
      this.codeIdMap.Add(BarcodeSymbologies.CodablockA, Symbology.CodablockA);
      this.codeIdMap.Add(BarcodeSymbologies.Codabar, Symbology.Codabar);
      this.codeIdMap.Add(BarcodeSymbologies.Code39, Symbology.Code39);
      this.codeIdMap.Add(BarcodeSymbologies.Upca, Symbology.Upca);
      this.codeIdMap.Add(BarcodeSymbologies.Ean13, Symbology.Ean13);
      this.codeIdMap.Add(BarcodeSymbologies.Interleaved2Of5, Symbology.Interleaved2Of5);
      // The Standard2Of5 code ID is reported as Iata25. As a result, GetFormatForCodeId never
      // returns Standard2of5, even though LoadMap has an enable key for it.
      this.codeIdMap.Add(BarcodeSymbologies.Standard2Of5, Symbology.Iata25);
      this.codeIdMap.Add(BarcodeSymbologies.Msi, Symbology.Msi);
      this.codeIdMap.Add(BarcodeSymbologies.Code11, Symbology.Code11);
      this.codeIdMap.Add(BarcodeSymbologies.Code93, Symbology.Code93);
      this.codeIdMap.Add(BarcodeSymbologies.Code128, Symbology.Code128);
      this.codeIdMap.Add(BarcodeSymbologies.Matrix2Of5, Symbology.Matrix2of5);
      this.codeIdMap.Add(BarcodeSymbologies.CodablockF, Symbology.CodablockF);
      this.codeIdMap.Add(BarcodeSymbologies.PDF417, Symbology.Pdf417);
      this.codeIdMap.Add(BarcodeSymbologies.Qr, Symbology.QRCode);
      this.codeIdMap.Add(BarcodeSymbologies.Telepen, Symbology.Telepen);
      this.codeIdMap.Add(BarcodeSymbologies.DataMatrix, Symbology.DataMatrix);
      this.codeIdMap.Add(BarcodeSymbologies.Maxicode, Symbology.Maxicode);
      // The omni-directional DataBar ID maps to the plain Gs1DataBar value, which pairs with the
      // RssEnabled key in LoadMap.
      this.codeIdMap.Add(BarcodeSymbologies.Gs1DataBarOmniDir, Symbology.Gs1DataBar);
      this.codeIdMap.Add(BarcodeSymbologies.Aztec, Symbology.Aztec);
      this.codeIdMap.Add(BarcodeSymbologies.Gs1DataBarLimited, Symbology.Gs1DataBarLimited);
      this.codeIdMap.Add(BarcodeSymbologies.Gs1128, Symbology.Gs1128);
      this.codeIdMap.Add(BarcodeSymbologies.Gs1DataBarExpanded, Symbology.Gs1DataBarExpanded);
      this.codeIdMap.Add(BarcodeSymbologies.Infomail, Symbology.Postal2DMode_InfoMail);
      this.codeIdMap.Add(BarcodeSymbologies.KoreanPost, Symbology.KoreanPost);
    }

    /// <summary>
    /// Returns the device's minimum and maximum length setting keys for a symbology, or null when
    /// it has none. Callers must check for null, which is exactly what HasNativeLengthFilter tests.
    /// </summary>
    internal HoneywellLengthProps GetLengthProps(Symbology sym)
    {
      switch (sym)
      {
        case GARVEVEX.Foundation.Scanning.Models.Symbology.Aztec:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.AztecMininumLength, this.barcodeReader.SettingKeys.AztecMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.ChinaPost:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.ChinaPostMinimumLength, this.barcodeReader.SettingKeys.ChinaPostMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.Codabar:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.CodabarMinimumLength, this.barcodeReader.SettingKeys.CodabarMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.CodablockA:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.CodablockAMinimumLength, this.barcodeReader.SettingKeys.CodablockAMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.CodablockF:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.CodablockFMinimumLength, this.barcodeReader.SettingKeys.CodablockFMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.Code11:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Code11MinimumLength, this.barcodeReader.SettingKeys.Code11MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.Code128:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Code128MinimumLength, this.barcodeReader.SettingKeys.Code128MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.Code39:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Code39MinimumLength, this.barcodeReader.SettingKeys.Code39MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.Code93:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Code93MinimumLength, this.barcodeReader.SettingKeys.Code93MaximumLength);
        // Composite has length keys here but no enable entry in LoadMap, so it can be
        // length-limited without being switchable on its own.
        case GARVEVEX.Foundation.Scanning.Models.Symbology.Composite:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.CompositeMinimumLength, this.barcodeReader.SettingKeys.CompositeMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.DataMatrix:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.DatamatrixMinimumLength, this.barcodeReader.SettingKeys.DatamatrixMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.Gs1128:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Gs1128MinimumLength, this.barcodeReader.SettingKeys.Gs1128MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.HanXin:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.HanXinMinimumLength, this.barcodeReader.SettingKeys.HanXinMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.Iata25:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Iata25MinimumLength, this.barcodeReader.SettingKeys.Iata25MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.Interleaved2Of5:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Interleaved25MinimumLength, this.barcodeReader.SettingKeys.Interleaved25MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.KoreanPost:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.KoreanPostMinimumLength, this.barcodeReader.SettingKeys.KoreanPostMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.Matrix2of5:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Matrix25MinimumLength, this.barcodeReader.SettingKeys.Matrix25MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.Maxicode:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.MaxicodeMinimumLength, this.barcodeReader.SettingKeys.MaxicodeMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.MicroPdf417:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.MicroPdf417MinimumLength, this.barcodeReader.SettingKeys.MicroPdf417MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.Msi:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.MsiMinimumLength, this.barcodeReader.SettingKeys.MsiMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.Pdf417:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Pdf417MinimumLength, this.barcodeReader.SettingKeys.Pdf417MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.QRCode:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.QrCodeMinimumLength, this.barcodeReader.SettingKeys.QrCodeMaximumLength);
        // Only the Expanded DataBar variant has length keys. Omni and Limited fall through to
        // null.
        case GARVEVEX.Foundation.Scanning.Models.Symbology.Gs1DataBarExpanded:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.RssExpandedMinimumLength, this.barcodeReader.SettingKeys.RssExpandedMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.Standard2of5:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Standard25MinimumLength, this.barcodeReader.SettingKeys.Standard25MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.Telepen:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.TelepenMinimumLength, this.barcodeReader.SettingKeys.TelepenMaximumLength);
      }

      // A null here means the device has no native length limit for this type.
      return null;
    }
  }
}
