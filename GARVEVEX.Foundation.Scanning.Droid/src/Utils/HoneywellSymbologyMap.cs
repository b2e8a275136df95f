/*
 * Translates between the Honeywell AIDC reader's native identifiers and the shared Symbology enum,
 * in two separate tables. The constructor fills the inherited string map with the reader's setting
 * key names, plus Postal2DMode setting values for the postal formats. It also fills a private
 * table that maps numeric BarcodeSymbologies ids to Symbology values. GetFormatForCodeId reads the
 * id table. GetLengthProps builds, on demand, the pair of setting key names that hold a
 * symbology's minimum and maximum length, and HasNativeLengthFilter only reports whether such a
 * pair exists. The id table is written only during construction and only read after that.
 */
namespace GARVEVEX.Foundation.Scanning.Droid.Utils
{
  using System.Collections.Generic;
  using GARVEVEX.Foundation.Scanning.Models;
  using GARVEVEX.Foundation.Scanning.Utils;
  using Honeywell.AIDC.CrossPlatform;

  /// <summary>
  /// The string type argument matches what is passed to AddToMap: the setting key and setting value
  /// names read from the reader's SettingKeys and SettingValues.
  /// </summary>
  internal class HoneywellSymbologyMap : SymbologyMap<string>
  {
    /// <summary>
    /// Supplies every setting name used by this class. It is read in LoadMap during construction
    /// and again on each GetLengthProps call, so the same reader serves the map for its whole
    /// lifetime.
    /// </summary>
    private readonly BarcodeReader barcodeReader;
    /// <summary>
    /// Keyed by the numeric BarcodeSymbologies ids. It is filled only by LoadCodeIdMap and read
    /// only by GetFormatForCodeId.
    /// </summary>
    private readonly Dictionary<uint, Symbology> codeIdMap = new Dictionary<uint, Symbology>();

    public HoneywellSymbologyMap(BarcodeReader barcodeReader)
    {
      // The reader must be stored before LoadMap runs, because LoadMap dereferences it. A null
      // reader makes LoadMap throw NullReferenceException, so construction fails at once rather
      // than leaving a partly built map.
      this.barcodeReader = barcodeReader;

      this.LoadMap();
      // LoadCodeIdMap touches only the static BarcodeSymbologies constants and never the reader,
      // so its order relative to LoadMap does not change either table.
      this.LoadCodeIdMap();
    }

    /// <summary>
    /// Maps a native numeric id to the shared enum. Any id not listed in LoadCodeIdMap yields
    /// Symbology.UNKNOWN instead of throwing. Because no entry maps to them, STANDARD_2_OF_5 and
    /// COMPOSITE are never returned from here.
    /// </summary>
    public Symbology GetFormatForCodeId(uint symbologyType)
    {
      // The check guards the indexer below, which would throw KeyNotFoundException for an absent
      // key.
      if (this.codeIdMap.ContainsKey(symbologyType))
      {
        return this.codeIdMap[symbologyType];
      }

      // Callers receive UNKNOWN for unlisted ids, including any id value the library may report
      // that is not among the constants added here.
      return Symbology.UNKNOWN;
    }

    /// <summary>
    /// Returns true exactly for the symbologies that have a case in GetLengthProps. For example,
    /// CODE_128 gives true, while EAN_13 gives false because its lookup falls through to null.
    /// </summary>
    public override bool HasNativeLengthFilter(Symbology sym)
    {
      // Builds a HoneywellLengthProps only to test it for null and then discards it, so each call
      // allocates once for a supported symbology.
      return this.GetLengthProps(sym) != null;
    }

    /// <summary>
    /// Pairs each enable setting key name with its Symbology through the inherited AddToMap. A
    /// symbology left out here is simply absent from the string map. COMPOSITE, for example, has
    /// length keys in GetLengthProps but no entry in this method.
    /// </summary>
    private void LoadMap()
    {
      this.AddToMap(this.barcodeReader.SettingKeys.AztecEnabled, Symbology.AZTEC);
      this.AddToMap(this.barcodeReader.SettingKeys.ChinaPostEnabled, Symbology.POSTAL_CHINA);
      this.AddToMap(this.barcodeReader.SettingKeys.CodabarEnabled, Symbology.CODABAR);
      this.AddToMap(this.barcodeReader.SettingKeys.CodablockAEnabled, Symbology.CODABLOCK_A);
      this.AddToMap(this.barcodeReader.SettingKeys.CodablockFEnabled, Symbology.CODABLOCK_F);
      this.AddToMap(this.barcodeReader.SettingKeys.Code11Enabled, Symbology.CODE_11);
      this.AddToMap(this.barcodeReader.SettingKeys.Code128Enabled, Symbology.CODE_128);
      this.AddToMap(this.barcodeReader.SettingKeys.Code39Enabled, Symbology.CODE_39);
      this.AddToMap(this.barcodeReader.SettingKeys.Code93Enabled, Symbology.CODE_93);
      this.AddToMap(this.barcodeReader.SettingKeys.Iata25Enabled, Symbology.IATA_2_OF_5);
      this.AddToMap(this.barcodeReader.SettingKeys.DatamatrixEnabled, Symbology.DATA_MATRIX);
      this.AddToMap(this.barcodeReader.SettingKeys.Ean13Enabled, Symbology.EAN_13);
      this.AddToMap(this.barcodeReader.SettingKeys.Ean8Enabled, Symbology.EAN_8);
      this.AddToMap(this.barcodeReader.SettingKeys.Gs1128Enabled, Symbology.GS1_128);
      this.AddToMap(this.barcodeReader.SettingKeys.HanXinEnabled, Symbology.HANXIN);
      this.AddToMap(this.barcodeReader.SettingKeys.KoreanPostEnabled, Symbology.POSTAL_KOREA);
      this.AddToMap(this.barcodeReader.SettingKeys.Interleaved25Enabled, Symbology.INTERLEAVED_2_OF_5);
      this.AddToMap(this.barcodeReader.SettingKeys.Standard25Enabled, Symbology.STANDARD_2_OF_5);
      this.AddToMap(this.barcodeReader.SettingKeys.Matrix25Enabled, Symbology.MATRIX_2_OF_5);
      this.AddToMap(this.barcodeReader.SettingKeys.MaxicodeEnabled, Symbology.MAXICODE);
      this.AddToMap(this.barcodeReader.SettingKeys.MicroPdf417Enabled, Symbology.MICRO_PDF);
      this.AddToMap(this.barcodeReader.SettingKeys.MsiEnabled, Symbology.MSI_PLESSEY);
      this.AddToMap(this.barcodeReader.SettingKeys.Pdf417Enabled, Symbology.PDF_417);
      this.AddToMap(this.barcodeReader.SettingKeys.QrCodeEnabled, Symbology.QR_CODE);
      this.AddToMap(this.barcodeReader.SettingKeys.RssEnabled, Symbology.GS1_DATABAR);
      this.AddToMap(this.barcodeReader.SettingKeys.RssExpandedEnabled, Symbology.GS1_DATABAR_EXPANDED);
      this.AddToMap(this.barcodeReader.SettingKeys.RssLimitedEnabled, Symbology.GS1_DATABAR_LIMITED);
      this.AddToMap(this.barcodeReader.SettingKeys.TelepenEnabled, Symbology.TELEPEN);
      this.AddToMap(this.barcodeReader.SettingKeys.Tlc39Enabled, Symbology.TLC39);
      // The UPC-A key property is named UpcAEnable, not UpcAEnabled like its neighbours, and it is
      // used under that name.
      this.AddToMap(this.barcodeReader.SettingKeys.UpcAEnable, Symbology.UPC_A);
      this.AddToMap(this.barcodeReader.SettingKeys.UpcEEnabled, Symbology.UPC_E);
      this.AddToMap(this.barcodeReader.SettingKeys.UpcE1Enabled, Symbology.UPC_E1);

      // Postal2DMode
      this.AddToMap(this.barcodeReader.SettingValues.Postal2DMode_InfoMail, Symbology.INFO_MAIL);
      // Starting with InfoMail, the postal entries are keyed by values of the Postal2DMode setting
      // rather than by enable setting keys. As a result, the string map holds both key names and
      // value names.
      this.AddToMap(this.barcodeReader.SettingValues.Postal2DMode_Australia, Symbology.POSTAL_AUSTRALIA);
      this.AddToMap(this.barcodeReader.SettingValues.Postal2DMode_Bpo, Symbology.POSTAL_UK);
      this.AddToMap(this.barcodeReader.SettingValues.Postal2DMode_Canada, Symbology.POSTAL_CANADA);
      this.AddToMap(this.barcodeReader.SettingValues.Postal2DMode_Dutch, Symbology.POSTAL_KIX);
      this.AddToMap(this.barcodeReader.SettingValues.Postal2DMode_Japan, Symbology.POSTAL_JAPAN);
      this.AddToMap(this.barcodeReader.SettingValues.Postal2DMode_Planet, Symbology.POSTAL_USPS_PLANET);
      this.AddToMap(this.barcodeReader.SettingValues.Postal2DMode_Postnet, Symbology.POSTAL_USPS_POSTNET);
      // POSTAL_CHINA and POSTAL_KOREA are absent from this group because they have their own
      // enable keys above.
      this.AddToMap(this.barcodeReader.SettingValues.Postal2DMode_Usps, Symbology.POSTAL_USPS_IMB);
    }

    /// <summary>
    /// Fills the id table from the library's BarcodeSymbologies constants. Dictionary.Add throws
    /// ArgumentException on a repeated key, so adding a constant whose value is already present
    /// here makes the constructor fail.
    /// </summary>
    private void LoadCodeIdMap()
    {
      this.codeIdMap.Add(BarcodeSymbologies.AustraliaPost, Symbology.POSTAL_AUSTRALIA);
      this.codeIdMap.Add(BarcodeSymbologies.BritishPost, Symbology.POSTAL_UK);
      this.codeIdMap.Add(BarcodeSymbologies.CanadaPost, Symbology.POSTAL_CANADA);
      this.codeIdMap.Add(BarcodeSymbologies.Ean8, Symbology.EAN_8);
      this.codeIdMap.Add(BarcodeSymbologies.Upce, Symbology.UPC_E);
      this.codeIdMap.Add(BarcodeSymbologies.HanXin, Symbology.HANXIN);
      // JanpanPost is the constant's name exactly as the library declares it.
      this.codeIdMap.Add(BarcodeSymbologies.JanpanPost, Symbology.POSTAL_JAPAN);
      this.codeIdMap.Add(BarcodeSymbologies.DutchPost, Symbology.POSTAL_KIX);
      this.codeIdMap.Add(BarcodeSymbologies.UsPlanet, Symbology.POSTAL_USPS_PLANET);
      this.codeIdMap.Add(BarcodeSymbologies.UsIntelligent, Symbology.POSTAL_USPS_IMB);
      this.codeIdMap.Add(BarcodeSymbologies.UsPostNet, Symbology.POSTAL_USPS_POSTNET);
      this.codeIdMap.Add(BarcodeSymbologies.ChinaPost, Symbology.POSTAL_CHINA);
      this.codeIdMap.Add(BarcodeSymbologies.MicroPdf417, Symbology.MICRO_PDF);
      this.codeIdMap.Add(BarcodeSymbologies.Tlc39, Symbology.TLC39);
      this.codeIdMap.Add(BarcodeSymbologies.CodablockA, Symbology.CODABLOCK_A);
      this.codeIdMap.Add(BarcodeSymbologies.Codabar, Symbology.CODABAR);
      this.codeIdMap.Add(BarcodeSymbologies.Code39, Symbology.CODE_39);
      this.codeIdMap.Add(BarcodeSymbologies.Upca, Symbology.UPC_A);
      this.codeIdMap.Add(BarcodeSymbologies.Ean13, Symbology.EAN_13);
      this.codeIdMap.Add(BarcodeSymbologies.Interleaved2Of5, Symbology.INTERLEAVED_2_OF_5);
      // The Standard2Of5 id is paired with IATA_2_OF_5, while LoadMap pairs the Standard25Enabled
      // key with STANDARD_2_OF_5. A scan carrying this id is therefore reported as IATA_2_OF_5.
      this.codeIdMap.Add(BarcodeSymbologies.Standard2Of5, Symbology.IATA_2_OF_5);
      this.codeIdMap.Add(BarcodeSymbologies.Msi, Symbology.MSI_PLESSEY);
      this.codeIdMap.Add(BarcodeSymbologies.Code11, Symbology.CODE_11);
      this.codeIdMap.Add(BarcodeSymbologies.Code93, Symbology.CODE_93);
      this.codeIdMap.Add(BarcodeSymbologies.Code128, Symbology.CODE_128);
      this.codeIdMap.Add(BarcodeSymbologies.Matrix2Of5, Symbology.MATRIX_2_OF_5);
      this.codeIdMap.Add(BarcodeSymbologies.CodablockF, Symbology.CODABLOCK_F);
      this.codeIdMap.Add(BarcodeSymbologies.PDF417, Symbology.PDF_417);
      this.codeIdMap.Add(BarcodeSymbologies.Qr, Symbology.QR_CODE);
      this.codeIdMap.Add(BarcodeSymbologies.Telepen, Symbology.TELEPEN);
      this.codeIdMap.Add(BarcodeSymbologies.DataMatrix, Symbology.DATA_MATRIX);
      this.codeIdMap.Add(BarcodeSymbologies.Maxicode, Symbology.MAXICODE);
      // The omnidirectional DataBar id becomes plain GS1_DATABAR. This matches LoadMap, which
      // pairs RssEnabled with the same value.
      this.codeIdMap.Add(BarcodeSymbologies.Gs1DataBarOmniDir, Symbology.GS1_DATABAR);
      this.codeIdMap.Add(BarcodeSymbologies.Aztec, Symbology.AZTEC);
      this.codeIdMap.Add(BarcodeSymbologies.Gs1DataBarLimited, Symbology.GS1_DATABAR_LIMITED);
      this.codeIdMap.Add(BarcodeSymbologies.Gs1128, Symbology.GS1_128);
      this.codeIdMap.Add(BarcodeSymbologies.Gs1DataBarExpanded, Symbology.GS1_DATABAR_EXPANDED);
      this.codeIdMap.Add(BarcodeSymbologies.Infomail, Symbology.INFO_MAIL);
      this.codeIdMap.Add(BarcodeSymbologies.KoreanPost, Symbology.POSTAL_KOREA);
    }

    /// <summary>
    /// Returns the names of the minimum and maximum length setting keys, not the lengths
    /// themselves, and builds a new object on every call. Any symbology without a case returns
    /// null. That includes EAN_13, EAN_8, UPC_A, UPC_E, UPC_E1, GS1_DATABAR, GS1_DATABAR_LIMITED,
    /// TLC39 and every postal format except POSTAL_CHINA and POSTAL_KOREA.
    /// </summary>
    internal HoneywellLengthProps GetLengthProps(Symbology sym)
    {
      // Each case pairs one symbology's minimum key with its maximum key from the same reader, so
      // both names in a result always come from one family.
      switch (sym)
      {
        case GARVEVEX.Foundation.Scanning.Models.Symbology.AZTEC:
          // AztecMininumLength is the key property's name exactly as the library declares it.
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.AztecMininumLength, this.barcodeReader.SettingKeys.AztecMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.POSTAL_CHINA:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.ChinaPostMinimumLength, this.barcodeReader.SettingKeys.ChinaPostMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.CODABAR:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.CodabarMinimumLength, this.barcodeReader.SettingKeys.CodabarMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.CODABLOCK_A:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.CodablockAMinimumLength, this.barcodeReader.SettingKeys.CodablockAMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.CODABLOCK_F:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.CodablockFMinimumLength, this.barcodeReader.SettingKeys.CodablockFMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.CODE_11:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Code11MinimumLength, this.barcodeReader.SettingKeys.Code11MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.CODE_128:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Code128MinimumLength, this.barcodeReader.SettingKeys.Code128MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.CODE_39:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Code39MinimumLength, this.barcodeReader.SettingKeys.Code39MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.CODE_93:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Code93MinimumLength, this.barcodeReader.SettingKeys.Code93MaximumLength);
        // COMPOSITE has length keys here even though neither LoadMap nor LoadCodeIdMap mentions
        // it, so HasNativeLengthFilter(COMPOSITE) returns true.
        case GARVEVEX.Foundation.Scanning.Models.Symbology.COMPOSITE:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.CompositeMinimumLength, this.barcodeReader.SettingKeys.CompositeMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.DATA_MATRIX:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.DatamatrixMinimumLength, this.barcodeReader.SettingKeys.DatamatrixMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.GS1_128:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Gs1128MinimumLength, this.barcodeReader.SettingKeys.Gs1128MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.HANXIN:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.HanXinMinimumLength, this.barcodeReader.SettingKeys.HanXinMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.IATA_2_OF_5:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Iata25MinimumLength, this.barcodeReader.SettingKeys.Iata25MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.INTERLEAVED_2_OF_5:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Interleaved25MinimumLength, this.barcodeReader.SettingKeys.Interleaved25MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.POSTAL_KOREA:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.KoreanPostMinimumLength, this.barcodeReader.SettingKeys.KoreanPostMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.MATRIX_2_OF_5:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Matrix25MinimumLength, this.barcodeReader.SettingKeys.Matrix25MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.MAXICODE:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.MaxicodeMinimumLength, this.barcodeReader.SettingKeys.MaxicodeMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.MICRO_PDF:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.MicroPdf417MinimumLength, this.barcodeReader.SettingKeys.MicroPdf417MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.MSI_PLESSEY:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.MsiMinimumLength, this.barcodeReader.SettingKeys.MsiMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.PDF_417:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Pdf417MinimumLength, this.barcodeReader.SettingKeys.Pdf417MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.QR_CODE:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.QrCodeMinimumLength, this.barcodeReader.SettingKeys.QrCodeMaximumLength);
        // Of the DataBar variants, only the expanded one has length keys. GS1_DATABAR and
        // GS1_DATABAR_LIMITED fall through to null.
        case GARVEVEX.Foundation.Scanning.Models.Symbology.GS1_DATABAR_EXPANDED:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.RssExpandedMinimumLength, this.barcodeReader.SettingKeys.RssExpandedMaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.STANDARD_2_OF_5:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.Standard25MinimumLength, this.barcodeReader.SettingKeys.Standard25MaximumLength);
        case GARVEVEX.Foundation.Scanning.Models.Symbology.TELEPEN:
          return new HoneywellLengthProps(this.barcodeReader.SettingKeys.TelepenMinimumLength, this.barcodeReader.SettingKeys.TelepenMaximumLength);
      }

      // Reached for every symbology without a case, including UNKNOWN. HasNativeLengthFilter reads
      // this null as meaning there is no native length filter.
      return null;
    }
  }
}
