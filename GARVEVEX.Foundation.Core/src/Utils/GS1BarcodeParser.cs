namespace GARVEVEX.Foundation.Core.Utils
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>
    ///     GS1BarcodeParser
    ///         Parse and look up GS1 byte code application identifiers
    ///         Standard Specifications: http://www.gs1.org/barcodes/technical/idkeys/gs1_general_specifications
    ///         Application Identifiers: http://www.gs1.org/barcodes/technical/idkeys/gs1_application_identifiers
    /// </summary>
    public static class GS1BarcodeParser
    {
        #region GS1 FNC1 Constants

        #region FNC1 Identifiers

        /// <summary>
        /// Add FNC1 identifiers to barcode strings to separate Application Id (AI) expressions
        /// </summary>
        public const char FNC1 = '\x001d';

        /// <summary>
        /// GS1 FNC1 prefix, encoded in the [Code-128] barcode itself 
        /// The AIM ids are carried in the barcode and returned on decoding by a symbol decoder application
        /// </summary>
        public const string FNC1str = "]C1";

        /// <summary>
        /// Matched literally in fnc1OrFnc1DataMatrix. AimIdsPattern also covers it, since 'd' and
        /// '2' fit [a-zA-Z][0124].
        /// </summary>
        public const string FNC1DataMatrix = "]d2";

        #endregion

        #region Serializable Separator

        /// <summary>
        /// When a serializable version of a GS1 barcode is desired, replace
        /// the FNC1 separator (which is a non-printable character, whose representation
        /// is not fixed by the unicode standard) with this character.
        /// 
        /// Serializable is defined in GS1 General Specifications 17.0.0 section 2.4.6.2
        /// as containing no characters that are neither a-z, A-Z, 0-9, "-" or "_".
        /// </summary>
        public const char FNC1Serializable = '~';

        #endregion

        #endregion

        #region AIM ID format pattern 

        /// <summary>
        /// AIM pattern for single field mode: ISO/IEC prefix is "]" per GS1 General Specifications 18.1.2
        /// Pattern for AIM id per ISO/IEC 15424:2008(E)
        /// </summary>
        private const string AimIdsPattern = @"\][a-zA-Z][0124]";
        #endregion

        #region regex strings

        /// <summary>
        /// Kept as strings because the anchored prefix regex embeds this pattern's text.
        /// </summary>
        private static readonly string fnc1OrAimIdsPattern;
        private static readonly string fnc1OrFnc1DataMatrixPattern;

        /// <summary>
        /// This pattern has capture groups, so Split returns matched separators as elements.
        /// </summary>
        private static readonly Regex fnc1OrAimIds;
        private static readonly Regex fnc1OrFnc1DataMatrix;
        private static readonly Regex startsWithFnc1OrAimIdsFollowedByGtin;
        #endregion

        #region GS1 AI Constants

        public const string SSCC = "00";

        public const string GTIN = "01";

        public const string GTINOfContainedTradeItems = "02";

        public const string BatchOrLotNumber = "10";

        public const string ProductionDate = "11";

        public const string DueDate = "12";

        public const string PackagingDate = "13";
        
        public const string BestBeforeDate = "15";
        
        public const string ExpirationDate = "17";
        
        public const string VariantNumber = "20";
        
        public const string SerialNumber = "21";
        
        public const string SecondaryDataFields = "22";
        
        public const string AdditionalItemIdentification = "240";
        
        public const string CustomerPartNumber = "241";
        
        public const string MadeToOrderVariationNumber = "242";
        
        public const string SecondarySerialNumber = "250";
        
        public const string ReferenceToSourceEntity = "251";
        
        public const string GDTI = "253";
        
        public const string GLNExtensionComponent = "254";
        
        public const string CountOfItemsVMTI = "30";
        
        public const string NetWeightKilogramsVMTI = "310";
        
        public const string LengthOfFirstDimensionMetresVMTI = "311";
        
        public const string WidthDiametreSecondDimensionMetresVMTI = "312";
        
        public const string DepthThicknessHeightThirdDimensionMetresVMTI = "313";
        
        public const string AreaSquareMetresVMTI = "314";
        
        public const string NetVolumeLitresVMTI = "315";
        
        public const string NetVolumeCubicMetresVMTI = "316";
        
        public const string NetWeightPoundsVMTI = "320";
        
        public const string LengthOfFirstDimensionInchesVMTI = "321";
        
        public const string LengthOfFirstDimensionFeetVMTI = "322";
        
        public const string LengthOfFirstDimensionYardsVMTI = "323";
        
        public const string WidthDiametreSecondDimensionInchesVMTI = "324";
        
        public const string WidthDiametreSecondDimensionFeetVMTI = "325";
        
        public const string WidthDiametreSecondDimensionYardsVMTI = "326";

        public const string DepthThicknessHeightThirdDimensionInchesVMTI = "327";
        
        public const string DepthThicknessHeightThirdDimensionFeetVMTI = "328";
        
        public const string DepthThicknessHeightThirdDimensionYardsVMTI = "329";

        /// <summary>
        /// Logistic weight, kilograms // not on barcode hero
        /// </summary>
        public const string LogisticWeightKilograms = "330";

        /// <summary>
        /// Length or first dimension, metres // not on barcode hero
        /// </summary>
        public const string LengthOfFirstDimensionMetres = "331";
        /// <summary>
        /// Width, diametre, or second dimension, metres // not on barcode hero
        /// </summary>
        public const string WidthDiametreSecondDimensionMetres = "332";
        /// <summary>
        /// Depth, thickness, height, or third dimension, metres // not on barcode hero
        /// </summary>
        public const string DepthThicknessHeightThirdDimensionMetres = "333";
        /// <summary>
        /// Area, square metres // not on barcode hero
        /// </summary>
        public const string AreaSquareMetres = "334";
        /// <summary>
        /// Logistic volume, litres // not on barcode hero
        /// </summary>
        public const string LogisticVolumeLitres = "335";
        /// <summary>
        /// Logistic volume, cubic metres // not on barcode hero
        /// </summary>
        public const string LogisticVolumeCubicMetres = "336";
        /// <summary>
        /// Kilograms per square metre // not on barcode hero
        /// </summary>
        public const string KilogramsPerSquareMetre = "337";
        /// <summary>
        /// Logistic weight, pounds // not on barcode hero
        /// </summary>
        public const string LogisticWeightPounds = "340";
        /// <summary>
        /// Length or first dimension, inches // not on barcode hero
        /// </summary>
        public const string LengthOfFirstDimensionInches = "341";
        /// <summary>
        /// Length or first dimension, feet // not on barcode hero
        /// </summary>
        public const string LengthOfFirstDimensionFeet = "342";
        /// <summary>
        /// Length or first dimension, yards // not on barcode hero
        /// </summary>
        public const string LengthOfFirstDimensionYards = "343";
        /// <summary>
        /// Width, diametre, or second dimension, inches // not on barcode hero
        /// </summary>
        public const string WidthDiametreSecondDimensionInches = "344";
        /// <summary>
        /// Width, diametre, or second dimension, feet // not on barcode hero
        /// </summary>
        public const string WidthDiametreSecondDimensionFeet = "345";
        /// <summary>
        /// Width, diametre, or second dimension, yards // not on barcode hero
        /// </summary>
        public const string WidthDiametreSecondDimensionYards = "346";
        /// <summary>
        /// Depth, thickness, height, or third dimension, inches 
        /// </summary>
        public const string DepthThicknessHeightThirdDimensionInches = "347";
        /// <summary>
        /// Depth, thickness, height, or third dimension, feet // not on barcode hero
        /// </summary>
        public const string DepthThicknessHeightThirdDimensionFeet = "348";
        /// <summary>
        /// Depth, thickness, height, or third dimension, yards // not on barcode hero
        /// </summary>
        public const string DepthThicknessHeightThirdDimensionYards = "349";

        /// <summary>
        /// Area, square inches (Variable Measure Trade Item)
        /// </summary>
        public const string AreaSquareInchesVMTI = "350";
        /// <summary>
        /// Area, square feet (Variable Measure Trade Item)
        /// </summary>
        public const string AreaSquareFeetVMTI = "351";
        /// <summary>
        /// Area, square yards (Variable Measure Trade Item)
        /// </summary>
        public const string AreaSquareYardsVMTI = "352";
        /// <summary>
        /// Area, square inches // not on barcode hero
        /// </summary>
        public const string AreaSquareInches = "353";
        /// <summary>
        /// Area, square feet // not on barcode hero
        /// </summary>
        public const string AreaSquareFeet = "354";
        /// <summary>
        /// Area, square yards // not on barcode hero
        /// </summary>
        public const string AreaSquareYards = "355";
        /// <summary>
        /// Net weight, troy ounces (Variable Measure Trade Item)
        /// </summary>
        public const string NetWeightTroyOuncesVMTI = "356";
        /// <summary>
        /// Net weight (or volume), ounces (Variable Measure Trade Item)
        /// </summary>
        public const string NetWeightOrVolumeOuncesVMTI = "357";
        /// <summary>
        /// Net volume, quarts (Variable Measure Trade Item)
        /// </summary>
        public const string NetVolumeQuartsVMTI = "360";
        /// <summary>
        /// Net volume, gallons (Variable Measure Trade Item)
        /// </summary>
        public const string NetVolumeGallonsUSVMTI = "361";
        /// <summary>
        /// Logistic volume, quarts // not on barcode hero
        /// </summary>
        public const string LogisticVolumeQuarts = "362";
        /// <summary>
        /// Logistic volume, gallons U.S. // not on barcode hero
        /// </summary>
        public const string LogisticVolumeGallonsUS = "363";
        /// <summary>
        /// Net volume, cubic inches (Variable Measure Trade Item)
        /// </summary>
        public const string NetVolumeCubicInchesVMTI = "364";
        /// <summary>
        /// Net volume, cubic feet (Variable Measure Trade Item)
        /// </summary>
        public const string NetVolumeCubicFeetVMTI = "365";
        /// <summary>
        /// Net volume, cubic yards (Variable Measure Trade Item)
        /// </summary>
        public const string NetVolumeCubicYardsVMTI = "366";
        /// <summary>
        /// Logistic volume, cubic inches // not on barcode hero
        /// </summary>
        public const string LogisticVolumeCubicInches = "367";
        /// <summary>
        /// Logistic volume, cubic feet // not on barcode hero
        /// </summary>
        public const string LogisticVolumeCubicFeet = "368";
        /// <summary>
        /// Logistic volume, cubic yards // not on barcode hero
        /// </summary>
        public const string LogisticVolumeCubicYards = "369";
        
        public const string CountOfTradeItems = "37";
        
        public const string ApplicableAmountPayableLocalCurrency = "390";
        
        public const string ApplicableAmountPayableWithISOCurrencyCode = "391";
        
        public const string ApplicableAmountPayableSingleMonetaryAreaVMTI = "392";
        
        public const string ApplicableAmountPayableWithISOCurrencyCodeVMTI = "393";
        
        public const string CustomersPurchaseOrderNumber = "400";
        
        public const string GINC = "401";
        
        public const string GSIN = "402";
        
        public const string RoutingCode = "403";
        
        public const string ShipToDeliverToGlobalLocationNumber = "410";
        
        public const string BillToInvoiceToGlobalLocationNumber = "411";
        
        public const string PurchasedFromGlobalLocationNumber = "412";
        
        public const string ShipToDeliverForForwardToGlobalLocationNumber = "413";
        
        public const string IdentificationOfPhysicalLocationGlobalLocationNumber = "414";
        
        public const string GlobalLocationNumberOfTheInvoicingParty = "415";
        
        public const string ShipToDeliverToPostalCodeWithinSinglePostalAuthority = "420";
        
        public const string ShipToDeliverToPostalCodeWithISOCountryCode = "421";
        
        public const string CountryOfOriginOfTradeItem = "422";
        
        public const string CountryOfInitialProcessing = "423";
        
        public const string CountryOfProcessing = "424";
        
        public const string CountryOfDisassembly = "425";
        
        public const string CountryCoveringFullProcessChain = "426";
        
        public const string NSN = "7001";
        
        public const string UE_ECEMeatCarcassesAndCutsClassification = "7002";
        
        public const string ExprirationDateAndTime = "7003";
        
        public const string ActivePotency = "7004";
        
        public const string ApprovalNumberOfProcessorWithISOCountryCode = "703s";
        
        public const string RollProductsWidthLengthCoreDiametreDirectionSplices = "8001";
        
        public const string CellularMobileTelephoneIdentifier = "8002";
        
        public const string GRAI = "8003";
        
        public const string GIAI = "8004";
        
        public const string PricePerUnitOfMeasure = "8005";
        
        public const string IdentificationOfTheComponentsOfTradeItem = "8006";
        
        public const string IBAN = "8007";
        
        public const string DateAndTimeOfProduction = "8008";
        
        public const string GSRN = "8018";
        
        public const string PaymentSlipReferenceNumber = "8020";
        
        public const string GS1CouponExtendedCode1 = "8100";
        
        public const string GS1CouponExtendedCode2 = "8101";
        
        public const string GS1CouponExtendedCode3 = "8102";
        
        public const string CouponCodeIdentificationForUseInNA = "8110";
        
        public const string InformationMutuallyAgreedBetweenTradingPartners = "90";
        
        public const string CompanyInternalInformation1 = "91";
        
        public const string CompanyInternalInformation2 = "92";
        
        public const string CompanyInternalInformation3 = "93";
        
        public const string CompanyInternalInformation4 = "94";
        
        public const string CompanyInternalInformation5 = "95";
        
        public const string CompanyInternalInformation6 = "96";
        
        public const string CompanyInternalInformation7 = "97";
        
        public const string CompanyInternalInformation8 = "98";
        
        public const string CompanyInternalInformation9 = "99";

        #endregion

        #region parsedHashMap

        /// <summary>
        /// Keys are the raw barcodes, separators included. Only results containing AI 01 are added,
        /// and entries are never removed. This is a plain Dictionary shared by all callers without
        /// a lock. Every caller of the same barcode gets the same result instance.
        /// </summary>
        private static Dictionary<string, GS1BarcodeResult> ParsedHashMap = new Dictionary<string, GS1BarcodeResult>();

        #endregion

        #region regex group names

        /// <summary>
        /// Generated names are "Value" plus an index, so Id and DP must never take that form.
        /// </summary>
        private const string Group_Id = "Id";
        private const string Group_DecimalPoint = "DP";
        private const string Group_Value = "Value";
        private const int MAX_VALUE_COUNT = 3;

        #endregion

        #region AI map

        private static Dictionary<string, AppIdentifier> AIMap;

        #endregion

        #region GS1 Data and Values
        /// <summary>
        /// Thrown for an element with no matching identifier. ParseBarcode treats it like any other
        /// exception.
        /// </summary>
        private class ParseException : Exception
        {
            // We're intentionally ignoring all arguments and parameters so that
            // handling of this exception is uniform.
            public ParseException()
            {
            }
        }

        #region AI list table
        /// <summary>
        /// One table entry: the AI id, its description, and the ordered formats that together make
        /// its regex.
        /// </summary>
        private class AppIdentifier
        {
            public enum AppIdentifierValueType
            {
                NUMBER,
                ALPHANUMERIC
            };

            public class AppIdentifierFormat
            {
                public AppIdentifierFormat(int length, int? maxLength = null, AppIdentifierValueType valueType = AppIdentifierValueType.NUMBER, string groupName = null)
                {
                    Length = length;
                    // A null maximum makes the field fixed-length, giving {n,n}.
                    MaxLength = maxLength ?? length;
                    ValueType = valueType;
                    GroupName = groupName;
                }

                /// <summary>
                /// Settable because InitGS1Map names unnamed formats after construction. Names must
                /// be unique within one identifier's pattern.
                /// </summary>
                public string GroupName { get; set; }
                public int Length { get; private set; }
                public int? MaxLength { get; private set; }
                public AppIdentifierValueType ValueType { get; private set; }
            }

            #region fields
            private readonly int idLength;
            private readonly AppIdentifierFormat[] format;
            #endregion

            #region Getters

            public AppIdentifier(string id, string dataContent, int idLength, params AppIdentifierFormat[] format)
            {
                Id = id;
                DataContent = dataContent;

                this.idLength = idLength;
                this.format = format;
            }

            public string Id { get; private set; }

            public string DataContent { get; private set; }

            public AppIdentifierValueType AppIdentifierType { get; private set; }
            #endregion

            #region private methods

            private string CreateRegexGroup(AppIdentifierFormat group)
            {
                // CreateFormat(1, 20, false) named Value0 gives (?<Value0>\w{1,20}), and
                // CreateFormat(14) gives \d{14,14}. \w also matches non-ASCII letters and '_', but
                // elements are reduced to [a-zA-Z0-9] before matching.
                return $@"(?<{group.GroupName}>\{(group.ValueType == AppIdentifierValueType.ALPHANUMERIC ? "w" : "d")}{{{group.Length},{group.MaxLength}}})";
            }
            #endregion

            #region getters

            /// <summary>
            ///     Regex for parsing Application identifiers (AI) <br />
            ///     https://www.gs1.org/sites/default/files/docs/barcodes/GS1_General_Specifications.pdf page 71
            /// </summary>
            public string Format => string.Join("", format.Select(f => CreateRegexGroup(f)));
            #endregion
        }
        #endregion
        #endregion

        /// <summary>
        /// Runs once before first use. ParsedHashMap is already set by its field initializer.
        /// </summary>
        static GS1BarcodeParser()
        {
            // The backslashes make the FNC1 character and ']' literal in the pattern.
            fnc1OrAimIdsPattern = $@"(\{FNC1})|({AimIdsPattern})";
            // Only the DataMatrix AIM id is listed. "]C1" and other AIM ids are removed later in
            // RemoveInvalidCharacters.
            fnc1OrFnc1DataMatrixPattern = $@"(\{FNC1})|(\{FNC1DataMatrix})";
            fnc1OrAimIds = new Regex(fnc1OrAimIdsPattern);
            fnc1OrFnc1DataMatrix = new Regex(fnc1OrFnc1DataMatrixPattern);
            // This reads fnc1OrAimIdsPattern, so it must stay after that field is assigned. The
            // regex is anchored at the start: FNC1 or an AIM id, then "01". "]d201…" matches;
            // "0109501101530003" does not, since it has no prefix.
            startsWithFnc1OrAimIdsFollowedByGtin = new Regex($"(^({fnc1OrAimIdsPattern})01)");
            InitGS1Map();
        }

        private static void InitGS1Map()
        {
            AppIdentifier AI(string id, string dataContent, int idLength, params AppIdentifier.AppIdentifierFormat[] format)
            {
                List<AppIdentifier.AppIdentifierFormat> formats = format.ToList();
                // The id is always the first group, matched as idLength digits. Unnamed formats
                // are then named Value0, Value1 … in order. The DP format already carries its name
                // and takes no index. So 391 becomes Id, DP, Value0 (3 digits) and Value1 (1 to 15
                // digits).
                formats.Insert(0, CreateFormat(idLength, null, true, Group_Id));

                int valueIndex = 0;
                foreach (AppIdentifier.AppIdentifierFormat f in formats)
                {
                    if (string.IsNullOrEmpty(f.GroupName))
                    {
                        f.GroupName = $"{Group_Value}{valueIndex++}";
                    }
                }

                return new AppIdentifier(id, dataContent, idLength, formats.ToArray());
            }

            AppIdentifier.AppIdentifierFormat CreateFormat(int length, int? maxLength = null, bool numbersOnly = true, string groupName = null)
            {
                return new AppIdentifier.AppIdentifierFormat(length, maxLength, numbersOnly ? AppIdentifier.AppIdentifierValueType.NUMBER : AppIdentifier.AppIdentifierValueType.ALPHANUMERIC, groupName);
            }

            AppIdentifier.AppIdentifierFormat CreateDPFormat()
            {
                return new AppIdentifier.AppIdentifierFormat(1, null, AppIdentifier.AppIdentifierValueType.NUMBER, Group_DecimalPoint);
            }

            var list = new List<AppIdentifier>();

            list.Add(AI(SSCC, "SSCC (Serial Shipping Container Code)", 2, CreateFormat(18)));
            list.Add(AI(GTIN, "Global Trade Item Number (GTIN)", 2, CreateFormat(14)));
            list.Add(AI(GTINOfContainedTradeItems, "GTIN of Contained Trade Items", 2, CreateFormat(14)));
            // Variable-length fields are greedy up to their maximum. In one element,
            // "10ABC17250101" gives the batch "ABC17250101" and no expiry date. A following AI is
            // only found when an FNC1 or AIM id splits it into its own element, or when the field
            // before it has a fixed length.
            list.Add(AI(BatchOrLotNumber, "Batch or Lot Number", 2, CreateFormat(1, 20, false)));
            list.Add(AI(ProductionDate, "Production Date (YYMMDD)", 2, CreateFormat(6)));
            list.Add(AI(DueDate, "Due Date (YYMMDD)", 2, CreateFormat(6)));
            list.Add(AI(PackagingDate, "Packaging Date (YYMMDD)", 2, CreateFormat(6)));
            list.Add(AI(BestBeforeDate, "Best Before Date (YYMMDD)", 2, CreateFormat(6)));
            list.Add(AI(ExpirationDate, "Expiration Date (YYMMDD)", 2, CreateFormat(6)));
            list.Add(AI(VariantNumber, "Variant Number", 2, CreateFormat(2)));
            list.Add(AI(SerialNumber, "Serial Number", 2, CreateFormat(1, 20, false)));
            list.Add(AI(SecondaryDataFields, "Secondary Data Fields", 2, CreateFormat(1, 29, false)));
            list.Add(AI(AdditionalItemIdentification, "Additional Item Identification", 3, CreateFormat(1, 30, false)));
            list.Add(AI(CustomerPartNumber, "Customer Part Number", 3, CreateFormat(1, 30, false)));
            list.Add(AI(MadeToOrderVariationNumber, "Made-to-Order Variation Number", 3, CreateFormat(1, 6)));
            list.Add(AI(SecondarySerialNumber, "Secondary Serial Number", 3, CreateFormat(1, 30, false)));
            list.Add(AI(ReferenceToSourceEntity, "Reference to Source Entity", 3, CreateFormat(1, 30, false)));
            // Two value groups. The second one is greedy up to 17 digits.
            list.Add(AI(GDTI, "Global Document Type Identifier (GDTI)", 3, CreateFormat(13), CreateFormat(1, 17)));
            list.Add(AI(GLNExtensionComponent, "GLN Extension Component", 3, CreateFormat(1, 20, false)));
            list.Add(AI(CountOfItemsVMTI, "Count of Items (Variable Measure Trade Item)", 2, CreateFormat(8)));
            list.Add(AI(NetWeightKilogramsVMTI, "Net weight, kilograms (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(LengthOfFirstDimensionMetresVMTI, "Length of first dimension, metres (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(WidthDiametreSecondDimensionMetresVMTI, "Width, diametre, or second dimension, metres (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(DepthThicknessHeightThirdDimensionMetresVMTI, "Depth, thickness, height, or third dimension, metres (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(AreaSquareMetresVMTI, "Area, square metres (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(NetVolumeLitresVMTI, "Net volume, litres (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(NetVolumeCubicMetresVMTI, "Net volume, cubic metres (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(NetWeightPoundsVMTI, "Net weight, pounds (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(LengthOfFirstDimensionInchesVMTI, "Length or first dimension, inches (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(LengthOfFirstDimensionFeetVMTI, "Length or first dimension, feet (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(LengthOfFirstDimensionYardsVMTI, "Length or first dimension, yards (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(WidthDiametreSecondDimensionInchesVMTI, "Width, diametre, or second dimension, inches (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(WidthDiametreSecondDimensionFeetVMTI, "Width, diametre, or second dimension, feet (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(WidthDiametreSecondDimensionYardsVMTI, "Width, diametre, or second dimension, yards (Variable Measure Trade Item", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(DepthThicknessHeightThirdDimensionInchesVMTI, "Depth, thickness, height, or third dimension, inches (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(DepthThicknessHeightThirdDimensionFeetVMTI, "Depth, thickness, height, or third dimension, feet (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(DepthThicknessHeightThirdDimensionYardsVMTI, "Depth, thickness, height, or third dimension, yards (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(LogisticWeightKilograms, "Logistic weight, kilograms", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(LengthOfFirstDimensionMetres, "Length or first dimension, metres", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(WidthDiametreSecondDimensionMetres, "Width, diametre, or second dimension, metres", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(DepthThicknessHeightThirdDimensionMetres, "Depth, thickness, height, or third dimension, metres", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(AreaSquareMetres, "Area, square metres", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(LogisticVolumeLitres, "Logistic volume, litres", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(LogisticVolumeCubicMetres, "Logistic volume, cubic metres", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(KilogramsPerSquareMetre, "Kilograms per square metre", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(LogisticWeightPounds, "Logistic weight, pounds", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(LengthOfFirstDimensionInches, "Length or first dimension, inches", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(LengthOfFirstDimensionFeet, "Length or first dimension, feet", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(LengthOfFirstDimensionYards, "Length or first dimension, yards", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(WidthDiametreSecondDimensionInches, "Width, diametre, or second dimension, inches", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(WidthDiametreSecondDimensionFeet, "Width, diametre, or second dimension, feet", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(WidthDiametreSecondDimensionYards, "Width, diametre, or second dimension, yards", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(DepthThicknessHeightThirdDimensionInches, "Depth, thickness, height, or third dimension, inches", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(DepthThicknessHeightThirdDimensionFeet, "Depth, thickness, height, or third dimension, feet", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(DepthThicknessHeightThirdDimensionYards, "Depth, thickness, height, or third dimension, yards", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(AreaSquareInchesVMTI, "Area, square inches (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(AreaSquareFeetVMTI, "Area, square feet (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(AreaSquareYardsVMTI, "Area, square yards (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(AreaSquareInches, "Area, square inches", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(AreaSquareFeet, "Area, square feet", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(AreaSquareYards, "Area, square yards", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(NetWeightTroyOuncesVMTI, "Net weight, troy ounces (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(NetWeightOrVolumeOuncesVMTI, "Net weight (or volume), ounces (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(NetVolumeQuartsVMTI, "Net volume, quarts (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(NetVolumeGallonsUSVMTI, "Net volume, gallons U.S. (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(LogisticVolumeQuarts, "Logistic volume, quarts", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(LogisticVolumeGallonsUS, "Logistic volume, gallons U.S.", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(NetVolumeCubicInchesVMTI, "Net volume, cubic inches (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(NetVolumeCubicFeetVMTI, "Net volume, cubic feet (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(NetVolumeCubicYardsVMTI, "Net volume, cubic yards (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(LogisticVolumeCubicInches, "Logistic volume, cubic inches", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(LogisticVolumeCubicFeet, "Logistic volume, cubic feet", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(LogisticVolumeCubicYards, "Logistic volume, cubic yards", 3, CreateDPFormat(), CreateFormat(6)));
            list.Add(AI(CountOfTradeItems, "Count of Trade Items", 2, CreateFormat(1, 8)));
            // "39021234" gives Id 390, DP 2 and value "1234", stored as "12.34".
            list.Add(AI(ApplicableAmountPayableLocalCurrency, "Applicable Amount Payable, local currency", 3, CreateDPFormat(), CreateFormat(1, 15)));
            list.Add(AI(ApplicableAmountPayableWithISOCurrencyCode, "Applicable Amount Payable with ISO Currency Code", 3, CreateDPFormat(), CreateFormat(3), CreateFormat(1, 15)));
            list.Add(AI(ApplicableAmountPayableSingleMonetaryAreaVMTI, "Applicable Amount Payable, single monetary area (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(1, 15)));
            list.Add(AI(ApplicableAmountPayableWithISOCurrencyCodeVMTI, "Applicable Amount Payable with ISO Currency Code (Variable Measure Trade Item)", 3, CreateDPFormat(), CreateFormat(3), CreateFormat(1, 15)));
            list.Add(AI(CustomersPurchaseOrderNumber, "Customer's Purchase Order Number", 3, CreateFormat(1, 30, false)));
            list.Add(AI(GINC, "Global Identification Number for Consignment (GINC)", 3, CreateFormat(1, 30, false)));
            list.Add(AI(GSIN, "Global Shipment Identification Number (GSIN)", 3, CreateFormat(17)));
            list.Add(AI(RoutingCode, "Routing Code", 3, CreateFormat(1, 30, false)));
            list.Add(AI(ShipToDeliverToGlobalLocationNumber, "Ship to - Deliver to Global Location Number", 3, CreateFormat(13)));
            list.Add(AI(BillToInvoiceToGlobalLocationNumber, "Bill to - Invoice to Global Location Number", 3, CreateFormat(13)));
            list.Add(AI(PurchasedFromGlobalLocationNumber, "Purchased from Global Location Number", 3, CreateFormat(13)));
            list.Add(AI(ShipToDeliverForForwardToGlobalLocationNumber, "Ship for - Deliver for - Forward to Global Location Number", 3, CreateFormat(13)));
            list.Add(AI(IdentificationOfPhysicalLocationGlobalLocationNumber, "Identification of a Physical Location - Global Location Number", 3, CreateFormat(13)));
            list.Add(AI(GlobalLocationNumberOfTheInvoicingParty, "Global Location Number of the Invoicing Party", 3, CreateFormat(13)));
            list.Add(AI(ShipToDeliverToPostalCodeWithinSinglePostalAuthority, "Ship to - Deliver to Postal Code Within a Single Postal Authority", 3, CreateFormat(1, 20, false)));
            list.Add(AI(ShipToDeliverToPostalCodeWithISOCountryCode, "Ship to - Deliver to Postal Code with ISO Country Code", 3, CreateFormat(3), CreateFormat(1, 9, false)));
            list.Add(AI(CountryOfOriginOfTradeItem, "Country of Origin of a Trade Item", 3, CreateFormat(3)));
            list.Add(AI(CountryOfInitialProcessing, "Country of Initial Processing", 3, CreateFormat(3), CreateFormat(1, 12)));
            list.Add(AI(CountryOfProcessing, "Country of Processing", 3, CreateFormat(3)));
            list.Add(AI(CountryOfDisassembly, "Country of Disassembly", 3, CreateFormat(3)));
            list.Add(AI(CountryCoveringFullProcessChain, "Country Covering full Process Chain", 3, CreateFormat(3)));
            list.Add(AI(NSN, "NATO Stock Number (NSN)", 4, CreateFormat(13)));
            list.Add(AI(UE_ECEMeatCarcassesAndCutsClassification, "UN/ECE Meat Carcasses and Cuts Classification", 4, CreateFormat(1, 30, false)));
            list.Add(AI(ExprirationDateAndTime, "Expiration Date and Time", 4, CreateFormat(10)));
            list.Add(AI(ActivePotency, "Active Potency", 4, CreateFormat(1, 4)));
            // "703s" names the ids 7030 to 7039, whose last digit is the processor's sequence number.
            for (char s = '0'; s <= '9'; s++)
                list.Add(AI(ApprovalNumberOfProcessorWithISOCountryCode.Replace('s', s), "Approval Number of Processor with ISO Country Code", 4, CreateFormat(3), CreateFormat(1, 27, false)));
            list.Add(AI(RollProductsWidthLengthCoreDiametreDirectionSplices, "Roll Products (Width, Length, Core Diametre, Direction, Splices)", 4, CreateFormat(14)));
            list.Add(AI(CellularMobileTelephoneIdentifier, "Cellular Mobile Telephone Identifier", 4, CreateFormat(1, 20, false)));
            list.Add(AI(GRAI, "Global Returnable Asset Identifier (GRAI)", 4, CreateFormat(14), CreateFormat(1, 16, false)));
            list.Add(AI(GIAI, "Global Individual Asset Identifier (GIAI)", 4, CreateFormat(1, 30, false)));
            list.Add(AI(PricePerUnitOfMeasure, "Price Per Unit of Measure", 4, CreateFormat(6)));
            // Three fixed-length groups, filling Value0 to Value2.
            list.Add(AI(IdentificationOfTheComponentsOfTradeItem, "Identification of the Components of a Trade Item", 4, CreateFormat(14), CreateFormat(2), CreateFormat(2)));
            list.Add(AI(IBAN, "International Bank Account Number (IBAN)", 4, CreateFormat(1, 30, false)));
            list.Add(AI(DateAndTimeOfProduction, "Date and Time of Production", 4, CreateFormat(8), CreateFormat(1, 4)));
            list.Add(AI(GSRN, "Global Service Relation Number (GSRN)", 4, CreateFormat(18)));
            list.Add(AI(PaymentSlipReferenceNumber, "Payment Slip Reference Number", 4, CreateFormat(1, 25, false)));
            list.Add(AI(GS1CouponExtendedCode1, "GS1-128 Coupon Extended Code", 4, CreateFormat(6)));
            list.Add(AI(GS1CouponExtendedCode2, "GS1-128 Coupon Extended Code", 4, CreateFormat(1), CreateFormat(5), CreateFormat(4)));
            list.Add(AI(GS1CouponExtendedCode3, "GS1-128 Coupon Extended Code", 4, CreateFormat(1), CreateFormat(1)));
            list.Add(AI(CouponCodeIdentificationForUseInNA, "Coupon Code Identification for Use in North America", 4, CreateFormat(1, 30, false)));
            list.Add(AI(InformationMutuallyAgreedBetweenTradingPartners, "Information Mutually Agreed Between Trading Partners", 2, CreateFormat(1, 30, false)));
            list.Add(AI(CompanyInternalInformation1, "Company Internal Information", 2, CreateFormat(1, 30, false)));
            list.Add(AI(CompanyInternalInformation2, "Company Internal Information", 2, CreateFormat(1, 30, false)));
            list.Add(AI(CompanyInternalInformation3, "Company Internal Information", 2, CreateFormat(1, 30, false)));
            list.Add(AI(CompanyInternalInformation4, "Company Internal Information", 2, CreateFormat(1, 30, false)));
            list.Add(AI(CompanyInternalInformation5, "Company Internal Information", 2, CreateFormat(1, 30, false)));
            list.Add(AI(CompanyInternalInformation6, "Company Internal Information", 2, CreateFormat(1, 30, false)));
            list.Add(AI(CompanyInternalInformation7, "Company Internal Information", 2, CreateFormat(1, 30, false)));
            list.Add(AI(CompanyInternalInformation8, "Company Internal Information", 2, CreateFormat(1, 30, false)));
            list.Add(AI(CompanyInternalInformation9, "Company Internal Information", 2, CreateFormat(1, 30, false)));

            // ToDictionary throws on a repeated id. This runs inside the static constructor, so a
            // duplicate makes every use of the class throw TypeInitializationException.
            AIMap = list.ToDictionary(l => l.Id, l => l);
        }

        /// <summary>
        /// Look up the data content description of an Application Identifier
        /// </summary>
        /// <param name="AI"></param>
        /// <returns></returns>
        public static string GetDataContentForApplicationIdentifier(string AI)
        {
            // A null AI throws from ContainsKey, and an unknown id gives null. Ids 91 to 99 all
            // share the description "Company Internal Information".
            if (!AIMap.ContainsKey(AI))
                return null;

            return AIMap[AI].DataContent;
        }

        /// <summary>
        /// Convert GS1 barcode to serialzable
        /// 
        /// Per GS1 General Specifications 17.0.0 section 2.4.6.2, make FNC1 characters serializable
        /// if the barcode can be parsed as GS1 using ParseBarcode()
        /// </summary>
        /// <param name="barcode">Barcode to be serialized</param>
        /// <returns>FNC1 separators when necessary and the barcode is GS1, otherwise the same barcode</returns>
        public static string MakeGS1BarcodeSerializable(string barcode)
        {
            // Parsing first also fills the cache. Barcodes that fail to parse or lack AI 01 come
            // back unchanged. A null barcode throws inside ParseBarcode.
            if (ParseBarcode(barcode, out _) == null)
                 return barcode;

            return GetHumanReadableGS1Barcode(barcode, FNC1Serializable);
        }

        /// <summary>
        /// Sanitize GS1 barcode as per GS1 General Specifications section 7.8.7.1
        /// 
        /// This is meant for display to a human. It 
        /// - Removes all characters that can not be printed or typed on keyboard
        /// - Includes AIM Identifiers FNC1 and FNC1 DataMatrix by default, in order to display the reading method
        /// - Removes AIM Identifiers FNC1 and FNC1 DataMatrix if FNC1Replacement is specified, in order to make a serializable barcode
        ///     - FNC1Replacement = Separator character in Serializable form, so that:
        ///         "Serializable form does not contain any characters from the set consisting of [a-zA-Z0-9-_]"
        /// </summary>
        /// <param name="barcode">Barcode to sanitize</param>
        /// <param name="FNC1Replacement">When desired, useable to make a serializable barcode</param>
        /// <returns></returns>
        public static string GetHumanReadableGS1Barcode(string barcode, char? FNC1Replacement = null)
        {
            // If FNC1Replacement == null, only FNC1 separators on pos.1 of AIMId pattern will be removed
            // Otherwise pos.1 of PNC1(and PNC1 DataMatrix) will be replaced with FNC1Replacement
            barcode = fnc1OrFnc1DataMatrix.Replace(barcode, FNC1Replacement?.ToString() ?? "");
            // With '~', "]d2" + "0109501101530003" + FNC1 + "10ABC" becomes
            // "~0109501101530003~10ABC". Without a replacement it becomes "010950110153000310ABC".
            // A "]C1" prefix is not replaced but removed by RemoveInvalidCharacters, so it leaves
            // no leading '~'.
            return RemoveInvalidCharacters(barcode, FNC1Replacement);
        }

        /// <summary>
        /// Expects a result that holds AI 01, as every non-null result of ParseBarcode does.
        /// </summary>
        public static bool MatchGTIN(GS1BarcodeResult barcodeResult, string GTIN)
        {
            // The parameter GTIN hides the constant, so the AI key has to be qualified. An
            // unqualified GTIN here would look up the caller's string.
            string barcodeGTIN = barcodeResult.ParsedValues[GS1BarcodeParser.GTIN].Values.FirstOrDefault();
            // This is an exact ordinal comparison. The 13-digit "4006381333931" does not equal a
            // stored 14-digit "04006381333931". A null GTIN argument throws.
            return GTIN.Equals(barcodeGTIN);
        }

        /// <summary>
        /// Barcode starts with FNC1(or FNC1 DataMatrix) or AIM-Id followed by GTIN
        ///
        /// Used to determine if a barcode is GS1.
        /// Per GS1 General Specifications 2021.1, section 4.10
        ///     "GTIN SHALL be present in all GS1 Data Carriers except those dedicated to GRAI as primary identification key."
        ///     "For a GTIN, ... the three digit AI preceding it shall normally be '01'."
        /// </summary>
        /// <param name="barcode">Barcode to check for GS1 compliance</param>
        /// <returns>true if if barcode starts with FNC1(or FNC1 DataMatrix) or AIM-Id followed by GTIN</returns>
        public static bool HasGS1Prefix(string barcode)
        {
            try
            {
                // A null barcode makes Match throw, and the catch turns that into false.
                return startsWithFnc1OrAimIdsFollowedByGtin.Match(barcode).Success;
            }
            catch { }

            return false;
        }

        private static string RemoveInvalidCharacters(string barcode, char? ignore = null)
        {
            // Null and empty input are returned as they are.
            if (string.IsNullOrEmpty(barcode))
                return barcode;

            // The kept character goes unescaped into the character class, so ']' or '\' would
            // change the pattern rather than be kept.
            string exception = ignore?.ToString() ?? "";

            // remove fnc1 and aim ids (noise)
            barcode = fnc1OrAimIds.Replace(barcode, "");
            // strip all non alphanumeric characters
            return Regex.Replace(barcode, $@"[^a-zA-Z0-9{exception}]", "");
        }

        public static GS1BarcodeResult ParseBarcode(string barcode, out bool isGS1)
        {
            // A null barcode throws ArgumentNullException here, before the try below. A cache hit
            // reports isGS1 true because only results holding a GTIN are stored.
            if (ParsedHashMap.ContainsKey(barcode))
            {
                isGS1 = true;
                return ParsedHashMap[barcode];
            }

            GS1BarcodeResult parsedBarcode = new GS1BarcodeResult();
            // Regex.Split keeps the text of any capturing group that matched, so separators come
            // back as elements of their own. "]C1" followed by "0109501101530003" splits into "",
            // "]C1" and "0109501101530003". Dropping the empty string leaves the prefix first and
            // the data second, which is why the plain value is the first element that is not a
            // separator.
            try
            {                   
                // split on FNC1 or AIM Id(s)
                IEnumerable<string> elements = fnc1OrAimIds.Split(barcode)
                    .Where(g => !string.IsNullOrEmpty(g));

                // store plain value (the first data element)
                parsedBarcode.PlainValue = elements.First(e => !fnc1OrAimIds.IsMatch(e));

                // 2D barcodes might have more elements with the second one only containing a segmentindex like 93. Not relevant for us
                foreach (string elem in elements)
                {
                    // This also strips spaces and parentheses. The human-readable
                    // "(01)09501101530003(17)250101" becomes "010950110153000317250101", which is
                    // parsed as 01 and then 17 through recursion.
                    string sanitizedElem = RemoveInvalidCharacters(elem);
                    // Separator elements such as "]C1" or a lone FNC1 sanitize to an empty string
                    // and are skipped here. Without this check ParsePartialBarcode would get "",
                    // find no identifier, throw, and the whole barcode would become null.
                    if (!string.IsNullOrEmpty(sanitizedElem))
                    {
                        foreach (var pair in ParsePartialBarcode(sanitizedElem))
                        {
                            // add values to result
                            parsedBarcode.ParsedValues.Add(pair.Key.Id, new GS1BarcodeResult.GS1BarcodeResultValue(pair.Value));
                        }
                    }
                }
            }
            catch
            {
                // Every exception ends here. An empty barcode yields no elements, so First throws
                // and the result is null.
                parsedBarcode = null;
            }

            // A barcode that parses fully but has no AI 01, such as a code carrying only "00", is
            // neither cached nor returned.
            if (parsedBarcode?.ParsedValues.ContainsKey(GTIN) == true)
            {
                isGS1 = true;
                // The key was checked absent at the top of this method, so for a single caller Add
                // does not meet a duplicate.
                ParsedHashMap.Add(barcode, parsedBarcode);
                return parsedBarcode;
            }
            
            // Independent from returned object, which could been null, because parsing failed
            isGS1 = HasGS1Prefix(barcode);

            // isGS1 can be true while the result is null. An example is a "]C101" prefix followed
            // later by an unknown identifier.
            return null;
        }

        private static Dictionary<AppIdentifier, List<string>> ParsePartialBarcode(string value)
        {
            var result = new Dictionary<AppIdentifier, List<string>>();

            // match id first
            AppIdentifier appIdentifier = null;
            // This takes the first entry whose id is a prefix of the element. AIMap.Values has no
            // order that Dictionary promises, so correct results depend on no id being a prefix of
            // another. An added id "3" could capture every "310" field.
            foreach (AppIdentifier AI in AIMap.Values)
            {
                if (value.StartsWith(AI.Id))
                {
                    appIdentifier = AI;
                    break;
                }
            }

            // An element with no known id, or one that does not fit the id's pattern, throws. That
            // fails the whole barcode, including fields already taken from earlier elements.
            if (appIdentifier != null && Regex.IsMatch(value, appIdentifier.Format))
            {
                Match match = Regex.Match(value, appIdentifier.Format);

                _ = GetMatchValue(match, Group_Id);
                var values = new List<string>();

                // The bound is inclusive, so this reads Value0 through Value3, four groups. Table
                // entries declare at most three (8006, 8101). The loop stops at the first absent
                // or empty group.
                for (int i = 0; i <= MAX_VALUE_COUNT; i++)
                {
                    string groupValue = GetMatchValue(match, $"{Group_Value}{i}");
                    if (string.IsNullOrEmpty(groupValue))
                    {
                        break;
                    }
                    values.Add(groupValue);
                }

                string decimalPoint = GetMatchValue(match, Group_DecimalPoint);
                // A DP digit of 0 leaves the value unchanged. Only the last value receives a decimal
                // point: the amount, which for 391 and 393 follows the currency code.
                if (!string.IsNullOrEmpty(decimalPoint) && values.Any() && Convert.ToInt32(decimalPoint) != 0)
                {
                    string value1 = values.Last();
                    // Insert counts from the right. "3102000150" gives DP 2 and value "000150",
                    // stored as "0001.50". A DP larger than the value length, e.g. "39051234" with
                    // DP 5 and four value digits, gives a negative index. Insert then throws and
                    // ParseBarcode returns null for the whole barcode.
                    values[values.Count - 1] = value1.Insert(value1.Length - Convert.ToInt32(decimalPoint), ".");
                }

                result.Add(appIdentifier, values);

                // cut out processed string and start again if string is not empty
                value = value.Substring(match.Length);
                if (!string.IsNullOrEmpty(value))
                {
                    // recursive call, since some barcode types like “QR codes”offer the optional use of multiple data fields
                    foreach (var pair in ParsePartialBarcode(value))
                    {
                        // When an AI repeats inside one element, its first occurrence is kept and
                        // later ones are dropped.
                        if (!result.ContainsKey(pair.Key))
                        {
                            result.Add(pair.Key, pair.Value);
                        }
                    }
                }
            }
            else
            {
                throw new ParseException();
            }

            return result;
        }

        /// <summary>
        /// Returns null both for a name absent from the pattern (e.g. "DP" for 01, or "Value3") and
        /// for a group that took no part in the match. Groups[name] returns an unsuccessful group
        /// in both cases rather than throwing.
        /// </summary>
        private static string GetMatchValue(Match match, string namedGroup)
        {
            try
            {
                Group group = match.Groups[namedGroup];
                if (group.Success)
                {
                    return group.Captures[0].Value;
                }
            }
            catch { }
            return null;
        }
    }
}
