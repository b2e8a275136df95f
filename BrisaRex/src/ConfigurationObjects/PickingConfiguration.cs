/*
 * Holds the order-picking settings and converts them to and from a Picking XML element. The
 * parameterless constructor creates every list empty, and the XML constructor chains to it before
 * reading each child element through ConfigurationHelpers, passing a fallback value for each
 * setting. It turns numeric mode codes into the known constants, filling some lists in place and
 * replacing others with newly built ones. ToXML writes the same element names back, so a
 * configuration it produces can be loaded again by the XML constructor. Static methods supply
 * display texts for the numeric modes and the page names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BrisaRex.DataObjects;
using static BrisaRex.DataObjects.InventoryItem;
using static BrisaRex.DataObjects.OrderInformation;

namespace BrisaRex.ConfigurationObjects
{
    /// <summary>
    /// One instance carries every picking setting; the XML constructor and ToXML must agree on
    /// element names for a saved configuration to reload unchanged.
    /// </summary>
    public class PickingConfiguration
    {

        #region Constants
        /// <summary>
        /// Numeric paper-mode codes stored in PaperMode, each paired with a display text below; the
        /// XML constructor maps any other number to PaperPickingMode.
        /// </summary>
        public const int PaperPickingMode = 1;
        public const int PaperlessPickingMode = 2;
        public const string PaperPickingModeText = "Paper Based";
        public const string PaperlessPickingModeText = "Paperless Based";

        /// <summary>
        /// Item-picking codes stored in ItemPickingMode; values other than 1 and 2 read from XML
        /// become StandardItemPickingMode.
        /// </summary>
        public const int StandardItemPickingMode = 1;
        public const int ArrivalScanItemPickingMode = 2;
        public const string StandardItemPickingModeText = "Standard Item Picking";
        public const string ArrivalScanItemPickingModeText = "Arrival Scan Item Picking";

        /// <summary>
        /// Scanning codes 1 to 3 stored in ScanningMode; any other XML value becomes
        /// StandardScanningMode.
        /// </summary>
        public const int StandardScanningMode = 1;
        public const int FastScanScanningMode = 2;
        public const int SingleScanScanningMode = 3;
        public const string StandardScanningModeText = "Standard";
        public const string FastScanScanningModeText = "Fast Scan";
        public const string SingleScanScanningModeText = "Single Scan";

        /// <summary>
        /// Codes for NonBinnedLicensePlatePickingMethod; when the XML element is absent the
        /// constructor passes PickNonBinnedLicensePlateAfterBins (2) as the fallback.
        /// </summary>
        public const int PickNonBinnedLicensePlatesWithBins = 1;
        public const int PickNonBinnedLicensePlateAfterBins = 2;
        /// <summary>
        /// Display texts for inventory number selection; GetAllInventoryNumberSelectionMethodText
        /// returns the None, Expiration Date and Receipt Date texts, but not the Use Global Setting
        /// text.
        /// </summary>
        public const string InventoryNumberSelectionMethodUseGlobalSettingText = "Use Global Setting";
        public const string InventoryNumberSelectionMethodNoneText = "None";
        public const string InventoryNumberSelectionMethodExpirationDateText = "Expiration Date";
        public const string InventoryNumberSelectionMethodReceiptDateText = "Receipt Date";

        /// <summary>
        /// Page names returned by GetAvailableMobilePages.
        /// </summary>
        public const string PickOrderPage = "Order Picking";
        public const string PickItemPage = "Item Picking";
        /// <summary>
        /// Names of the four standard search filters; the same strings are the keys matched against
        /// the text of StandardSearchFilters entries in the XML.
        /// </summary>
        public const string StandardSearchFilterAllItemsCommitted = "All Items Committed";
        public const string StandardSearchFilterSomeItemsCommitted = "Some Items Committed";
        public const string StandardSearchFilterRespectShipComplete = "Respect Ship Complete";
        public const string StandardSearchFilterExcludeFutureShipDates = "Exclude Future Ship Dates";
        #endregion

        #region Properties

        /// <summary>
        /// After XML loading this holds PaperPickingMode or PaperlessPickingMode; with the
        /// parameterless constructor, or a null element, it stays 0.
        /// </summary>
        public int PaperMode { get; set; }
        public int ItemPickingMode { get; set; }
        public bool UserCanProvideNumberOfOrders { get; set; }
        public bool PickOrdersBasedUponTotesProvided { get; set; }
        /// <summary>
        /// One of the three scanning constants after XML loading; otherwise 0 until set.
        /// </summary>
        public int ScanningMode { get; set; }
        public bool ContainerSupport { get; set; }
        /// <summary>
        /// Read with a fallback of 5 when loading XML; the value is stored as given, with no range
        /// check.
        /// </summary>
        public int UnitOfMeasurePrecision { get; set; }
        public bool CanSelectUnitOfMeasure { get; set; }
        public bool MustFollowSuggestion { get; set; }
        public bool MustProvideReasonForSkip { get; set; }
        public bool AllowFreeFormSkipReason { get; set; }
        /// <summary>
        /// Holds only the text of each reason; the XML constructor replaces this list with a new
        /// one, empty when SkipSuggestion is absent.
        /// </summary>
        public IEnumerable<string> SkipSuggestionReasons { get; set; }
        public bool AllowOverPicking { get; set; }
        public bool AllowPartialPicking { get; set; }
        public bool AllowPreAssignedPartialPicking { get; set; }
        /// <summary>
        /// Parsed by name or number from XML; an absent or unparseable value gives
        /// InventoryNumberSelectionMethods.None.
        /// </summary>
        public InventoryNumberSelectionMethods InventoryNumberSelectionMethod { get; set; }
        /// <summary>
        /// Stored as read, without mapping to the two PickNonBinned constants, so any integer in
        /// the XML is kept.
        /// </summary>
        public int NonBinnedLicensePlatePickingMethod { get; set; }
        public bool LockOrders { get; set; }
        public bool SubmitCompletedOrdersDuringSave { get; set; }
        public string DefaultLabel { get; set; }
        /// <summary>
        /// Created empty by the parameterless constructor; the XML constructor appends labels to
        /// that same list.
        /// </summary>
        public List<string> AvailableLabels { get; set; }
        public List<WorkflowPrintingOption> WorkflowPrintingOptions { get; set; }
        public bool UseShipDateRule { get; set; }
        public IEnumerable<CustomSearchColumn> CustomSearchColumns { get; set; }
        public IEnumerable<CustomSearchFilter> CustomSearchFilters { get; set; }
        /// <summary>
        /// When the XML has no SupportedOrderTypes element this becomes sales and transfer orders;
        /// an empty element gives an empty list.
        /// </summary>
        public IEnumerable<OrderInformationType> SupportedOrderTypes { get; set; }        
        #endregion

        /// <summary>
        /// These five flags are read and written as top-level Picking children, each with a
        /// fallback of false.
        /// </summary>
        public bool DisableAutomaticImageLoading { get; set; }
        public bool AutoLoadSingleOrder { get; set; }
        public bool IncludeServiceItems { get; set; }
        public bool DisplayPartialPickingPrompt { get; set; }
        public bool AutoSubmitFullyPicked { get; set; }

        /// <summary>
        /// Packing slip settings, read from and written to the PackingSlipPrinting child; when that
        /// child is absent they stay false and PackingSlipLabel stays null.
        /// </summary>
        public bool EnablePackingSlipPrinting { get; set; }
        public bool PackingSlipPerOrder { get; set; }
        public bool PackingSlipPerFulfillment { get; set; }
        public string PackingSlipLabel { get; set; }
        public bool PackingSlipCombineFufillments { get; set; }
        /// <summary>
        /// Filled in place by the XML constructor, one entry per child of
        /// DefaultWorkflowFieldValues.
        /// </summary>
        public List<DefaultWorkflowFieldValue> DefaultWorkflowFieldValues { get; set; }
        public List<CustomControl> CustomControls { get; set; }
        /// <summary>
        /// The parameterless constructor leaves this empty; the XML constructor always replaces it
        /// with the four named filters, and XML can only toggle those.
        /// </summary>
        public List<StandardSearchFilter> StandardSearchFilters { get; set; }

        /// <summary>
        /// Sets defaults and creates each list so later code can add to or enumerate them without
        /// null checks.
        /// </summary>
        public PickingConfiguration()
        {
            // MustFollowSuggestion is not read from XML, so it keeps this true value unless code
            // changes it.
            MustFollowSuggestion = true;
            AllowPreAssignedPartialPicking = false;
            SkipSuggestionReasons = new List<string>();
            AvailableLabels = new List<string>();
            WorkflowPrintingOptions = new List<WorkflowPrintingOption>();
            CustomSearchColumns = new List<CustomSearchColumn>();
            CustomSearchFilters = new List<CustomSearchFilter>();
            DefaultWorkflowFieldValues = new List<DefaultWorkflowFieldValue>();
            CustomControls = new List<CustomControl>();
            StandardSearchFilters = new List<StandardSearchFilter>();
        }

        /// <summary>
        /// Builds the settings from a Picking element, first running the parameterless constructor
        /// so every list exists; with a null element only the defaults and the four standard
        /// filters are set.
        /// </summary>
        public PickingConfiguration(XElement pickingElement)
            : this()
        {
            // Creating the four filters before reading XML lets the StandardSearchFilters section
            // below switch them by name; names not in this list are ignored.
            StandardSearchFilters = new List<StandardSearchFilter>
            {
                new StandardSearchFilter { FilterName = StandardSearchFilterAllItemsCommitted },
                new StandardSearchFilter { FilterName = StandardSearchFilterSomeItemsCommitted },
                new StandardSearchFilter { FilterName = StandardSearchFilterRespectShipComplete },
                new StandardSearchFilter { FilterName = StandardSearchFilterExcludeFutureShipDates }
            };

            // Mode codes are read into locals here and only assigned to properties after the
            // switches below have checked them.
            if (pickingElement != null)
            {
                // Each ParseInt or ParseBool call gets the child element (possibly null) and the
                // value to use as its fallback.
                int paperMode = ConfigurationHelpers.ParseInt(pickingElement.Element("PaperMode"), PaperPickingMode);
                UserCanProvideNumberOfOrders = ConfigurationHelpers.ParseBool(pickingElement.Element("UserCanProvideNumberOfOrders"), false);
                PickOrdersBasedUponTotesProvided = ConfigurationHelpers.ParseBool(pickingElement.Element("PickOrdersBasedUponTotesProvided"), false);
                int itemPickingMode = ConfigurationHelpers.ParseInt(pickingElement.Element("ItemPickingMode"), StandardItemPickingMode);
                int scanningFlag = ConfigurationHelpers.ParseInt(pickingElement.Element("ScanningMode"), StandardScanningMode);
                ContainerSupport = ConfigurationHelpers.ParseBool(pickingElement.Element("ContainerSupport"), false);
                UnitOfMeasurePrecision = ConfigurationHelpers.ParseInt(pickingElement.Element("UnitOfMeasurePrecision"), 5);
                // CanSelectUnitOfMeasure is the one top-level flag here whose fallback is true.
                CanSelectUnitOfMeasure = ConfigurationHelpers.ParseBool(pickingElement.Element("CanSelectUnitOfMeasure"), true);
                AllowOverPicking = ConfigurationHelpers.ParseBool(pickingElement.Element("AllowOverPicking"), false);
                AllowPartialPicking = ConfigurationHelpers.ParseBool(pickingElement.Element("AllowPartialPicking"), false);
                DisableAutomaticImageLoading = ConfigurationHelpers.ParseBool(pickingElement.Element("DisableAutomaticImageLoading"), false);
                AutoLoadSingleOrder = ConfigurationHelpers.ParseBool(pickingElement.Element("AutoLoadSingleOrder"), false);
                IncludeServiceItems = ConfigurationHelpers.ParseBool(pickingElement.Element("IncludeServiceItems"), false);
                DisplayPartialPickingPrompt = ConfigurationHelpers.ParseBool(pickingElement.Element("DisplayPartialPickingPrompt"), false);
                AutoSubmitFullyPicked = ConfigurationHelpers.ParseBool(pickingElement.Element("AutoSubmitFullyPicked"), false);

                // The element value goes to Enum.TryParse, which is case-sensitive and also
                // accepts numeric strings; a missing element and a failed parse both end as None.
                if (pickingElement.Element("InventoryNumberSelectionMethod") != null)
                {
                    if (Enum.TryParse(pickingElement.Element("InventoryNumberSelectionMethod").Value, out InventoryNumberSelectionMethods method))
                    {
                        InventoryNumberSelectionMethod = method;
                    }
                    else
                    {
                        InventoryNumberSelectionMethod = InventoryNumberSelectionMethods.None;
                    }
                }
                else
                {
                    InventoryNumberSelectionMethod = InventoryNumberSelectionMethods.None;
                }

                // Read with PickNonBinnedLicensePlateAfterBins as the fallback, so an absent
                // element gives 2.
                NonBinnedLicensePlatePickingMethod =
                    ConfigurationHelpers.ParseInt(pickingElement.Element("NonBinnedLicensePlatePickingMethod"),
                        PickNonBinnedLicensePlateAfterBins);
                UseShipDateRule = ConfigurationHelpers.ParseBool(pickingElement.Element("UseShipDateRule"), false);
                LockOrders = ConfigurationHelpers.ParseBool(pickingElement.Element("LockOrders"), false);
                SubmitCompletedOrdersDuringSave =
                    ConfigurationHelpers.ParseBool(pickingElement.Element("SubmitCompletedOrdersDuringSave"), false);


                // Reasons are gathered in a local list and assigned afterward, replacing the empty
                // list made by the parameterless constructor.
                List<string> skipSuggestionReasons = new List<string>();
                XElement skipSuggestionElement = pickingElement.Element("SkipSuggestion");
                // Without a SkipSuggestion element, both skip flags keep their default false and
                // no reasons are added.
                if (skipSuggestionElement != null)
                {
                    MustProvideReasonForSkip = ConfigurationHelpers.ParseBool(skipSuggestionElement.Element("MustProvideReasonForSkip"), false);
                    AllowFreeFormSkipReason = ConfigurationHelpers.ParseBool(skipSuggestionElement.Element("AllowFreeFormSkipReason"), false);
                    // Every child of SkipReasons counts as a reason whatever its element name; its
                    // text is taken as is, so blank reasons are kept.
                    foreach (XElement reasonNode in skipSuggestionElement.Element("SkipReasons").Elements())
                    {
                        skipSuggestionReasons.Add(reasonNode.Value);
                    }
                }
                SkipSuggestionReasons = skipSuggestionReasons;

                //Paper mode
                switch (paperMode)
                {
                    // Copies a known paper code and sends anything else to PaperPickingMode; for
                    // example, a PaperMode of 7 becomes 1.
                    case PaperPickingMode:
                        PaperMode = PaperPickingMode;
                        break;
                    case PaperlessPickingMode:
                        PaperMode = PaperlessPickingMode;
                        break;
                    default:
                        PaperMode = PaperPickingMode;
                        break;
                }

                //Item picking mode
                switch (itemPickingMode)
                {
                    // Same mapping for item picking: 2 stays arrival scan, while 0 or 5 become
                    // StandardItemPickingMode.
                    case StandardItemPickingMode:
                        ItemPickingMode = StandardItemPickingMode;
                        break;
                    case ArrivalScanItemPickingMode:
                        ItemPickingMode = ArrivalScanItemPickingMode;
                        break;
                    default:
                        ItemPickingMode = StandardItemPickingMode;
                        break;
                }

                //Scanning Mode
                switch (scanningFlag)
                {
                    // Scanning mode: 3 keeps SingleScanScanningMode, and a value such as 9 becomes
                    // StandardScanningMode (1).
                    case StandardScanningMode:
                        ScanningMode = StandardScanningMode;
                        break;
                    case FastScanScanningMode:
                        ScanningMode = FastScanScanningMode;
                        break;
                    case SingleScanScanningMode:
                        ScanningMode = SingleScanScanningMode;
                        break;
                    default:
                        ScanningMode = StandardScanningMode;
                        break;
                }

                // Printing settings are read only when a Printing child exists; otherwise
                // DefaultLabel stays null and both printing lists stay empty.
                XElement printingElement = pickingElement.Element("Printing");
                if (printingElement != null)
                {
                    DefaultLabel = ConfigurationHelpers.ParseString(printingElement.Element("DefaultLabel"), "");
                    if (printingElement.Element("AvailableLabels") != null)
                    {
                        if (printingElement.Element("AvailableLabels").HasElements)
                        {
                            // Labels are appended in document order; each child's text is taken
                            // whatever its element name.
                            foreach (XElement labelNode in printingElement.Element("AvailableLabels").Elements())
                            {
                                AvailableLabels.Add(labelNode.Value);
                            }
                        }
                    }
                    if (printingElement.Element("WorkflowPrintingOptions") != null)
                    {
                        if (printingElement.Element("WorkflowPrintingOptions").HasElements)
                        {
                            foreach (XElement printingOptionNode in printingElement.Element("WorkflowPrintingOptions")
                                .Elements())
                            {

                                // Each child of WorkflowPrintingOptions becomes one option, with
                                // every missing field falling back to an empty string or false.
                                WorkflowPrintingOption workflowPrinting = new WorkflowPrintingOption
                                {
                                    DataToPrint = ConfigurationHelpers.ParseString(printingOptionNode.Element("DataToPrint"), ""),
                                    Label = ConfigurationHelpers.ParseString(printingOptionNode.Element("Label"), ""),
                                    OptionName = ConfigurationHelpers.ParseString(printingOptionNode.Element("Name"), ""),
                                    PrintItemInventoryNumbers = ConfigurationHelpers.ParseBool(printingOptionNode.Element("PrintInventoryNumbers"), false),
                                    WorkflowEvent = ConfigurationHelpers.ParseString(printingOptionNode.Element("Event"), "")
                                };

                                // Order types limit the option; entries whose text is empty or
                                // whitespace are skipped, and the element name of each entry is
                                // not checked.
                                if (printingOptionNode.Element("OrderTypes") != null)
                                {
                                    if (printingOptionNode.Element("OrderTypes").HasElements)
                                    {
                                        foreach (XElement orderTypeNode in printingOptionNode.Element("OrderTypes").Elements())
                                        {
                                            string value = ConfigurationHelpers.ParseString(orderTypeNode, "");
                                            if (!string.IsNullOrWhiteSpace(value))
                                            {
                                                workflowPrinting.OrderTypes.Add(value);
                                            }
                                        }
                                    }
                                }

                                // Options are appended to the list the parameterless constructor
                                // created, in document order.
                                WorkflowPrintingOptions.Add(workflowPrinting);
                            }
                        }
                    }
                }

                // Each child is handed whole to the CustomSearchFilter constructor, and the
                // finished list replaces the empty default.
                List<CustomSearchFilter> customSearchFilters = new List<CustomSearchFilter>();
                if (pickingElement.Element("CustomSearchFilters") != null)
                {
                    foreach (XElement filterNode in pickingElement.Element("CustomSearchFilters").Elements())
                    {
                        customSearchFilters.Add(new CustomSearchFilter(filterNode));
                    }
                }
                CustomSearchFilters = customSearchFilters;

                // Only Enabled is taken from XML; the filter set itself stays the four built
                // above.
                if (pickingElement.Element("StandardSearchFilters") != null)
                {
                    foreach (XElement codeElement in pickingElement.Element("StandardSearchFilters").Elements())
                    {
                        // Matches by the element's text, not its name; for example, a Filter
                        // element whose text is "Respect Ship Complete" updates that filter, and
                        // unknown text is ignored.
                        StandardSearchFilter matchingFilter = StandardSearchFilters.FirstOrDefault(f => f.FilterName == ConfigurationHelpers.ParseString(codeElement, ""));
                        if (matchingFilter != null)
                        {
                            // Enabled comes from an attribute with a fallback of false, so a
                            // listed filter without the attribute is switched off.
                            matchingFilter.Enabled = ConfigurationHelpers.ParseBool(codeElement.Attribute("Enabled"), false);
                        }
                    }
                }

                // Each column element goes to the CustomSearchColumn constructor; the new list
                // replaces the empty default even when no element exists.
                List<CustomSearchColumn> customSearchColumns = new List<CustomSearchColumn>();
                if (pickingElement.Element("CustomSearchColumns") != null)
                {
                    foreach (XElement columnNode in pickingElement.Element("CustomSearchColumns").Elements())
                    {
                        customSearchColumns.Add(new CustomSearchColumn(columnNode));
                    }
                }
                CustomSearchColumns = customSearchColumns;


                // Absent element gives sales and transfer orders; a present element with entries
                // "SalesOrder" and "Bogus" yields only SalesOrder, since failed parses are
                // dropped.
                List<OrderInformationType> supportedOrderTypes = new List<OrderInformationType>();
                if (pickingElement.Element("SupportedOrderTypes") != null)
                {
                    foreach (XElement codeNode in pickingElement.Element("SupportedOrderTypes").Elements())
                    {
                        // Enum.TryParse also accepts numeric text, so "1" parses to whatever value
                        // 1 has in OrderInformationType.
                        if (Enum.TryParse(codeNode.Value, out OrderInformationType parsed))
                        {
                            supportedOrderTypes.Add(parsed);
                        }
                    }
                }
                else
                {
                    supportedOrderTypes.Add(OrderInformationType.SalesOrder);
                    supportedOrderTypes.Add(OrderInformationType.TransferOrder);
                }
                SupportedOrderTypes = supportedOrderTypes;

                // Packing slip flags are only read when the PackingSlipPrinting child is present.
                XElement packingSlipNode = pickingElement.Element("PackingSlipPrinting");
                if (packingSlipNode != null)
                {
                    EnablePackingSlipPrinting = ConfigurationHelpers.ParseBool(packingSlipNode.Element("Enabled"), false);
                    PackingSlipPerOrder = ConfigurationHelpers.ParseBool(packingSlipNode.Element("PackingSlipPerOrder"), false);
                    PackingSlipPerFulfillment = ConfigurationHelpers.ParseBool(packingSlipNode.Element("PackingSlipPerFulfillment"), false);
                    PackingSlipLabel = ConfigurationHelpers.ParseString(packingSlipNode.Element("Label"), "");
                    PackingSlipCombineFufillments =
                        ConfigurationHelpers.ParseBool(packingSlipNode.Element("PackingSlipCombineFufillments"), false);
                }
                // Each child becomes one default value entry; a missing LocationId gives 0 and
                // missing strings give empty text.
                XElement defaultFieldValueNode = pickingElement.Element("DefaultWorkflowFieldValues");
                if (defaultFieldValueNode != null)
                {
                    foreach (XElement fieldValueNode in defaultFieldValueNode.Elements())
                    {
                        DefaultWorkflowFieldValue fieldValue = new DefaultWorkflowFieldValue();
                        fieldValue.LocationId = ConfigurationHelpers.ParseInt(fieldValueNode.Element("LocationId"), 0);
                        fieldValue.LocationName = ConfigurationHelpers.ParseString(fieldValueNode.Element("LocationName"), "");
                        fieldValue.WorkflowField = ConfigurationHelpers.ParseString(fieldValueNode.Element("WorkflowField"), "");
                        fieldValue.DefaultValue = ConfigurationHelpers.ParseString(fieldValueNode.Element("DefaultValue"), "");
                        DefaultWorkflowFieldValues.Add(fieldValue);
                    }
                }
                // Both a missing CustomControls element and an empty one leave CustomControls
                // empty.
                XElement customControlsNode = pickingElement.Element("CustomControls");
                if (customControlsNode != null && customControlsNode.HasElements)
                {
                    foreach (XElement customControlNode in customControlsNode.Elements())
                    {
                        CustomControl control = new CustomControl();
                        control.CustomFieldID = ConfigurationHelpers.ParseInt(customControlNode.Element("CustomFieldID"), 0);
                        control.ID = ConfigurationHelpers.ParseInt(customControlNode.Element("ID"), 0);
                        control.LabelText = ConfigurationHelpers.ParseString(customControlNode.Element("LabelText"), "");
                        control.Page = ConfigurationHelpers.ParseString(customControlNode.Element("Page"), "");
                        // UseFieldNameAsLabel falls back to true, unlike the other flags on a
                        // control.
                        control.UseFieldNameAsLabel = ConfigurationHelpers.ParseBool(customControlNode.Element("UseFieldNameAsLabel"), true);
                        control.ShowFieldOnOrderItemPage = ConfigurationHelpers.ParseBool(customControlNode.Element("ShowFieldOnOrderItemPage"), false);
                        // When the ControlType text does not parse, the control keeps whatever
                        // ControlType its own constructor set.
                        if (Enum.TryParse(ConfigurationHelpers.ParseString(customControlNode.Element("ControlType"), ""), out ControlType type))
                        {
                            control.ControlType = type;
                        }
                        // Only controls with a positive ID are kept; an entry with a missing or
                        // zero ID is parsed and then discarded.
                        if (control.ID > 0)
                        {
                            CustomControls.Add(control);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new list each call, in code order, so the text at index i is for paper mode i
        /// + 1; for example, index 1 is "Paperless Based", code 2.
        /// </summary>
        public static IEnumerable<string> GetAllPaperModeText()
        {
            List<string> configs = new List<string>();
            configs.Add(PaperPickingModeText);
            configs.Add(PaperlessPickingModeText);
            return configs;
        }

        /// <summary>
        /// Same order rule as the paper texts: "Arrival Scan Item Picking" is at index 1 and
        /// matches ArrivalScanItemPickingMode, code 2.
        /// </summary>
        public static IEnumerable<string> GetAllPickingModeText()
        {
            List<string> configs = new List<string>();
            configs.Add(StandardItemPickingModeText);
            configs.Add(ArrivalScanItemPickingModeText);
            return configs;
        }

        /// <summary>
        /// Three scanning texts; index 2, "Single Scan", matches SingleScanScanningMode (3).
        /// </summary>
        public static IEnumerable<string> GetAllScanningModeText()
        {
            List<string> configs = new List<string>();
            configs.Add(StandardScanningModeText);
            configs.Add(FastScanScanningModeText);
            configs.Add(SingleScanScanningModeText);
            return configs;
        }

        /// <summary>
        /// Returns three texts in the order None, Expiration Date, Receipt Date; this order is not
        /// tied to any numeric constant here.
        /// </summary>
        public static IEnumerable<string> GetAllInventoryNumberSelectionMethodText()
        {
            List<string> configs = new List<string>();
            configs.Add(InventoryNumberSelectionMethodNoneText);
            configs.Add(InventoryNumberSelectionMethodExpirationDateText);
            configs.Add(InventoryNumberSelectionMethodReceiptDateText);
            return configs;
        }

        /// <summary>
        /// Returns the two page names in a new list each call.
        /// </summary>
        public static IEnumerable<string> GetAvailableMobilePages()
        {
            List<string> configs = new List<string>();
            configs.Add(PickOrderPage);
            configs.Add(PickItemPage);
            return configs;
        }

        /// <summary>
        /// Builds a Picking element using the element names the XML constructor reads, so its
        /// output can be passed back to that constructor.
        /// </summary>
        public XElement ToXML(out string error)
        {
            XElement pickingElement = new XElement("Picking");
            XElement printingElement = new XElement("Printing");
            XElement labelsElement = new XElement("AvailableLabels");
            XElement printingOptionsElement = new XElement("WorkflowPrintingOptions");
            XElement customSearchFiltersElement = new XElement("CustomSearchFilters");
            XElement customSearchColumns = new XElement("CustomSearchColumns");
            XElement skipSuggestionElement = new XElement("SkipSuggestion");
            XElement reasonsElement = new XElement("SkipReasons");
            XElement supportedOrderTypesElement = new XElement("SupportedOrderTypes");
            XElement packingSlipElement = new XElement("PackingSlipPrinting");
            XElement defaultWorkflowFieldValueElement = new XElement("DefaultWorkflowFieldValues");
            XElement customControlNode = new XElement("CustomControls");
            XElement standardSearchFilters = new XElement("StandardSearchFilters");

            // Set to empty at the start and not changed later in this method.
            error = string.Empty;

            // LINQ to XML writes bools as lowercase true/false and ints in invariant form; mode
            // values are written as stored, without being checked again.
            pickingElement.Add(new XElement("AllowOverPicking", AllowOverPicking));
            pickingElement.Add(new XElement("AllowPartialPicking", AllowPartialPicking));
            pickingElement.Add(new XElement("CanSelectUnitOfMeasure", CanSelectUnitOfMeasure));
            pickingElement.Add(new XElement("ContainerSupport", ContainerSupport));
            pickingElement.Add(new XElement("ItemPickingMode", ItemPickingMode));
            pickingElement.Add(new XElement("PaperMode", PaperMode));
            pickingElement.Add(new XElement("PickOrdersBasedUponTotesProvided", PickOrdersBasedUponTotesProvided));
            // The enum is written by its name, which Enum.TryParse in the XML constructor accepts.
            pickingElement.Add(new XElement("InventoryNumberSelectionMethod", InventoryNumberSelectionMethod));
            pickingElement.Add(new XElement("NonBinnedLicensePlatePickingMethod", NonBinnedLicensePlatePickingMethod));
            pickingElement.Add(new XElement("LockOrders", LockOrders));
            pickingElement.Add(new XElement("SubmitCompletedOrdersDuringSave", SubmitCompletedOrdersDuringSave));
            pickingElement.Add(new XElement("ScanningMode", ScanningMode));
            pickingElement.Add(new XElement("UnitOfMeasurePrecision", UnitOfMeasurePrecision));
            pickingElement.Add(new XElement("UserCanProvideNumberOfOrders", UserCanProvideNumberOfOrders));
            pickingElement.Add(new XElement("DisableAutomaticImageLoading", DisableAutomaticImageLoading));
            pickingElement.Add(new XElement("AutoLoadSingleOrder", AutoLoadSingleOrder));
            pickingElement.Add(new XElement("IncludeServiceItems", IncludeServiceItems));
            pickingElement.Add(new XElement("DisplayPartialPickingPrompt", DisplayPartialPickingPrompt));
            pickingElement.Add(new XElement("AutoSubmitFullyPicked", AutoSubmitFullyPicked));

            skipSuggestionElement.Add(new XElement("MustProvideReasonForSkip", MustProvideReasonForSkip));
            skipSuggestionElement.Add(new XElement("AllowFreeFormSkipReason", AllowFreeFormSkipReason));
            // The SkipSuggestion element and its SkipReasons child are always written, even with
            // no reasons, and each reason becomes a Reason element.
            foreach (string reasonCode in SkipSuggestionReasons)
            {
                reasonsElement.Add(new XElement("Reason", reasonCode));
            }
            skipSuggestionElement.Add(reasonsElement);
            pickingElement.Add(skipSuggestionElement);

            printingElement.Add(new XElement("DefaultLabel", DefaultLabel));
            // The Printing element and its AvailableLabels child are written even when
            // AvailableLabels is null, leaving AvailableLabels empty.
            if (AvailableLabels != null)
            {
                foreach (string labelValue in AvailableLabels)
                {
                    labelsElement.Add(new XElement("Label", labelValue));
                }
            }
            printingElement.Add(labelsElement);

            // WorkflowPrintingOptions is written only when the list is not null; the reader
            // ignores child element names, so PrintingOption works as the name.
            if (WorkflowPrintingOptions != null)
            {
                foreach (WorkflowPrintingOption option in WorkflowPrintingOptions)
                {
                    XElement optionElement = new XElement("PrintingOption");
                    optionElement.Add(new XElement("Name", option.OptionName));
                    optionElement.Add(new XElement("Event", option.WorkflowEvent));
                    optionElement.Add(new XElement("DataToPrint", option.DataToPrint));
                    optionElement.Add(new XElement("Label", option.Label));
                    optionElement.Add(new XElement("PrintInventoryNumbers", option.PrintItemInventoryNumbers));
                    // OrderTypes is left out when an option has none; on reload that gives the
                    // same empty list as an absent element.
                    if (option.OrderTypes.Count > 0)
                    {
                        XElement orderTypesElement = new XElement("OrderTypes");
                        foreach (string orderType in option.OrderTypes)
                        {
                            orderTypesElement.Add(new XElement("Type", orderType));
                        }
                        optionElement.Add(orderTypesElement);
                    }
                    printingOptionsElement.Add(optionElement);
                }
                printingElement.Add(printingOptionsElement);
            }

            pickingElement.Add(printingElement);
            // Custom search filters are written only when there is at least one; when none exist,
            // loading the output gives the same empty list.
            if (this.CustomSearchFilters.Count() > 0)
            {
                foreach (CustomSearchFilter filter in this.CustomSearchFilters)
                {
                    XElement filterElement = new XElement("CustomSearchFilter");
                    filterElement.Add(new XElement("FilterName", filter.FilterName));
                    filterElement.Add(new XElement("ColumnName", filter.ColumnName));
                    filterElement.Add(new XElement("JoinTable", filter.JoinTable));
                    filterElement.Add(new XElement("SearchOperator", filter.SearchOperator));
                    filterElement.Add(new XElement("SearchValueRequired", filter.SearchValueRequired));
                    filterElement.Add(new XElement("AppliesTo", filter.AppliesTo));
                    customSearchFiltersElement.Add(filterElement);
                }
                pickingElement.Add(customSearchFiltersElement);
            }

            // Every standard filter is written, disabled ones included, as a Filter element whose
            // text is the name the reader matches on.
            foreach (StandardSearchFilter filter in StandardSearchFilters)
            {
                XElement filterElement = new XElement("Filter", filter.FilterName);
                filterElement.SetAttributeValue("Enabled", filter.Enabled);
                standardSearchFilters.Add(filterElement);
            }
            pickingElement.Add(standardSearchFilters);

            // Columns use the same rule as custom filters: the element appears only when at least
            // one column exists.
            if (this.CustomSearchColumns.Count() > 0)
            {
                foreach (CustomSearchColumn column in this.CustomSearchColumns)
                {
                    XElement columnNode = new XElement("CustomSearchColumn");
                    columnNode.Add(new XElement("Name", column.Name));
                    columnNode.Add(new XElement("Label", column.Label));
                    columnNode.Add(new XElement("JoinTable", column.JoinTable));
                    columnNode.Add(new XElement("Summary", column.Summary));
                    customSearchColumns.Add(columnNode);
                }
                pickingElement.Add(customSearchColumns);
            }
            // The SupportedOrderTypes element is written whenever the list is set, even when it is
            // empty. After a round trip an empty list reads back as empty rather than falling back
            // to sales and transfer orders.
            if (this.SupportedOrderTypes != null)
            {
                // Order types are written by enum name so Enum.TryParse reads them back.
                foreach (OrderInformationType orderType in this.SupportedOrderTypes)
                {
                    supportedOrderTypesElement.Add(new XElement("OrderType", orderType.ToString()));
                }
                pickingElement.Add(supportedOrderTypesElement);
            }
            // The packing slip element is always written, so after a reload its flags come from
            // here instead of staying at their unset defaults.
            packingSlipElement.Add(new XElement("Enabled", EnablePackingSlipPrinting));
            packingSlipElement.Add(new XElement("PackingSlipPerOrder", PackingSlipPerOrder));
            packingSlipElement.Add(new XElement("PackingSlipPerFulfillment", PackingSlipPerFulfillment));
            packingSlipElement.Add(new XElement("Label", PackingSlipLabel));
            packingSlipElement.Add(new XElement("PackingSlipCombineFufillments", PackingSlipCombineFufillments));
            pickingElement.Add(packingSlipElement);
            // Every control is written; any with an ID of 0 or less will be dropped when the
            // element is read back.
            foreach (CustomControl control in CustomControls)
            {
                XElement controlNode = new XElement("Control");
                controlNode.Add(new XElement("ID", control.ID));
                controlNode.Add(new XElement("ControlType", control.ControlType));
                controlNode.Add(new XElement("Page", control.Page));
                controlNode.Add(new XElement("CustomFieldID", control.CustomFieldID));
                controlNode.Add(new XElement("LabelText", control.LabelText));
                controlNode.Add(new XElement("UseFieldNameAsLabel", control.UseFieldNameAsLabel));
                controlNode.Add(new XElement("ShowFieldOnOrderItemPage", control.ShowFieldOnOrderItemPage));
                customControlNode.Add(controlNode);
            }
            pickingElement.Add(customControlNode);
            // Default workflow field values are written in list order under
            // DefaultWorkflowFieldValues, which is always present even when empty.
            foreach (DefaultWorkflowFieldValue defaultValue in DefaultWorkflowFieldValues)
            {
                XElement defaultValueElement = new XElement("DefaultWorkflowFieldValue");
                defaultValueElement.Add(new XElement("LocationId", defaultValue.LocationId));
                defaultValueElement.Add(new XElement("LocationName", defaultValue.LocationName));
                defaultValueElement.Add(new XElement("WorkflowField", defaultValue.WorkflowField));
                defaultValueElement.Add(new XElement("DefaultValue", defaultValue.DefaultValue));
                defaultWorkflowFieldValueElement.Add(defaultValueElement);
            }
            pickingElement.Add(defaultWorkflowFieldValueElement);
            // The caller receives a detached element that can be added to a larger configuration
            // document.
            return pickingElement;
        }
    }
}
