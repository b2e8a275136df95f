/*
 * Holds the receiving settings and converts them to and from a Receiving XML element. The XElement
 * constructor first runs the parameterless constructor so the list properties start empty, then
 * overwrites values from child elements through the ConfigurationHelpers parsers, keeping the
 * starting value wherever a section is absent. ToXML walks the same properties the other way,
 * writing the flags, a Printing section, a SkipSuggestion section and the optional search and
 * order-type sections. Sections that ToXML leaves out when empty or null are read back by the
 * constructor as empty lists or fixed defaults, so a written element can be passed back to the
 * constructor.
 */
using BrisaRex.DataObjects;
using static BrisaRex.DataObjects.OrderInformation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace BrisaRex.ConfigurationObjects
{
    public class ReceivingConfiguration
    {
        /// <summary>
        /// Creates five empty lists, but leaves SupportedOrderTypes and DefaultLabel null, every
        /// flag false, and ScanningMode and UnitOfMeasurePrecision at 0.
        /// </summary>
        public ReceivingConfiguration()
        {
            AvailableLabels = new List<string>();
            WorkflowPrintingOptions = new List<WorkflowPrintingOption>();
            SkipSuggestionReasons = new List<string>();
            CustomSearchColumns = new List<CustomSearchColumn>();
            CustomSearchFilters = new List<CustomSearchFilter>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the lists exist even when the element is
        /// null; in that case nothing else is set and SupportedOrderTypes stays null.
        /// </summary>
        public ReceivingConfiguration(XElement receivingElement) : this()
        {
            if (receivingElement != null)
            {
                AllowOverReceiving = ConfigurationHelpers.ParseBool(receivingElement.Element("AllowOverReceiving"), false);
                var mode = ConfigurationHelpers.ParseInt(receivingElement.Element("ScanningMode"), StandardScanningMode);
                // The parse default here is 6, unlike the 0 left by the parameterless constructor.
                UnitOfMeasurePrecision = ConfigurationHelpers.ParseInt(receivingElement.Element("UnitOfMeasurePrecision"), 6);
                AllowPartialReceiving = ConfigurationHelpers.ParseBool(receivingElement.Element("AllowPartialReceiving"), false);
                ReceiveToLineItemLocation = ConfigurationHelpers.ParseBool(receivingElement.Element("ReceiveToLineItemLocation"), false);
                LockOrders = ConfigurationHelpers.ParseBool(receivingElement.Element("LockOrders"), false);
                DefaultStagingBinsToPickable = ConfigurationHelpers.ParseBool(receivingElement.Element("DefaultStagingBinsToPickable"), false);
                ConfirmPartialReceiveSubmitMessage = ConfigurationHelpers.ParseBool(receivingElement.Element("ConfirmPartialReceiveSubmitMessage"), false);
                SkipPromptForLocationOnDuplicateBin = ConfigurationHelpers.ParseBool(receivingElement.Element("SkipPromptForLocationOnDuplicateBin"), false);
                DisableReceiveRemaining = ConfigurationHelpers.ParseBool(receivingElement.Element("DisableReceiveRemaining"), false);
                // Only the Standard (1), FastScan (2) and SingleScan (3) values are accepted. Any
                // other number leaves ScanningMode at 0. A missing
                // ScanningMode element parses as Standard.
                switch (mode)
                {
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
                        break;
                }

                // DefaultLabel, AvailableLabels and WorkflowPrintingOptions change only when a
                // Printing element exists; otherwise DefaultLabel stays null.
                var printingElement = receivingElement.Element("Printing");
                if (printingElement != null)
                {
                    DefaultLabel = ConfigurationHelpers.ParseString(printingElement.Element("DefaultLabel"), "");
                    // Labels replace the empty list only when AvailableLabels has children, and
                    // each child's text is taken whatever its element name, which covers the Label
                    // elements ToXML writes.
                    if (printingElement.Element("AvailableLabels") != null && printingElement.Element("AvailableLabels").HasElements)
                    {
                        var labels = new List<string>();
                        foreach (XElement label in printingElement.Element("AvailableLabels").Elements())
                        {
                            labels.Add(label.Value);
                        }
                        AvailableLabels = labels;
                    }

                    if (printingElement.Element("WorkflowPrintingOptions") != null && printingElement.Element("WorkflowPrintingOptions").HasElements)
                    {
                        // One option is appended per child element to the list created by this(),
                        // and any missing sub-element falls back to an empty string or false.
                        foreach (XElement printingOption in printingElement.Element("WorkflowPrintingOptions").Elements())
                        {
                            WorkflowPrintingOption option = new WorkflowPrintingOption();
                            option.DataToPrint = ConfigurationHelpers.ParseString(printingOption.Element("DataToPrint"), "");
                            option.Label = ConfigurationHelpers.ParseString(printingOption.Element("Label"), "");
                            option.OptionName = ConfigurationHelpers.ParseString(printingOption.Element("Name"), "");
                            option.PrintItemInventoryNumbers = ConfigurationHelpers.ParseBool(printingOption.Element("PrintInventoryNumbers"), false);
                            option.WorkflowEvent = ConfigurationHelpers.ParseString(printingOption.Element("Event"), "");

                            if (printingOption.Element("OrderTypes") != null && printingOption.Element("OrderTypes").HasElements)
                            {
                                foreach (var node in printingOption.Element("OrderTypes").Elements())
                                {
                                    var orderType = ConfigurationHelpers.ParseString(node, "");
                                    // Blank or whitespace-only entries are skipped, so an
                                    // OrderTypes element holding only empty Type entries adds
                                    // nothing.
                                    if (!String.IsNullOrWhiteSpace(orderType))
                                    {
                                        option.OrderTypes.Add(orderType);
                                    }
                                }
                            }

                            WorkflowPrintingOptions.Add(option);
                        }
                    }
                }

                // The skip flags and reasons change only when this section is present; the reasons
                // are the text of each child of SkipReasons.
                var skipSuggestionElement = receivingElement.Element("SkipSuggestion");
                if (skipSuggestionElement != null)
                {
                    MustProvideReasonForSkip = ConfigurationHelpers.ParseBool(skipSuggestionElement.Element("MustProvideReasonForSkip"), false);
                    AllowFreeFormSkipReason = ConfigurationHelpers.ParseBool(skipSuggestionElement.Element("AllowFreeFormSkipReason"), false);

                    List<string> reasons = new List<string>();
                    foreach (XElement reasonElement in skipSuggestionElement.Element("SkipReasons").Elements())
                    {
                        reasons.Add(reasonElement.Value);
                    }

                    SkipSuggestionReasons = reasons;
                }


                // Filters are always replaced: a missing CustomSearchFilters element gives an
                // empty list, and each child element, whatever its name, is handed whole to the
                // CustomSearchFilter constructor.
                List<CustomSearchFilter> filters = new List<CustomSearchFilter>();
                if (receivingElement.Element("CustomSearchFilters") != null)
                {
                    foreach (var customFilter in receivingElement.Element("CustomSearchFilters").Elements())
                    {
                        filters.Add(new CustomSearchFilter(customFilter));
                    }
                }
                CustomSearchFilters = filters;

                // Columns follow the same rule as filters: replaced on every read, empty when the
                // section is missing, one CustomSearchColumn per child element.
                List<CustomSearchColumn> columns = new List<CustomSearchColumn>();
                if (receivingElement.Element("CustomSearchColumns") != null)
                {
                    foreach (var customColumn in receivingElement.Element("CustomSearchColumns").Elements())
                    {
                        columns.Add(new CustomSearchColumn(customColumn));
                    }
                }
                CustomSearchColumns = columns;

                var supportedOrderTypes = new List<OrderInformationType>();
                if (receivingElement.Element("SupportedOrderTypes") != null)
                {
                    foreach (var supportedType in receivingElement.Element("SupportedOrderTypes").Elements())
                    {
                        OrderInformationType orderType;
                        // Enum.TryParse in this overload matches names case-sensitively and also
                        // accepts numeric strings; text that fails is dropped without error, so
                        // OrderType entries of PurchaseOrder and Bogus yield just PurchaseOrder.
                        if (Enum.TryParse(supportedType.Value, out orderType))
                        {
                            supportedOrderTypes.Add(orderType);
                        }
                    }
                }
                else
                {
                    // Only a missing SupportedOrderTypes element gives these two defaults; a
                    // present but childless element yields an empty list.
                    supportedOrderTypes.Add(OrderInformationType.PurchaseOrder);
                    supportedOrderTypes.Add(OrderInformationType.TransferOrder);
                }
                SupportedOrderTypes = supportedOrderTypes;
            }

        }
        public bool AllowOverReceiving { get; set; }
        /// <summary>
        /// One of the three scanning mode constants when read from XML, or 0 when the stored number
        /// was not recognised or the parameterless constructor was used.
        /// </summary>
        public int ScanningMode { get; set; }
        public int UnitOfMeasurePrecision { get; set; }

        /// <summary>
        /// Allows for partial documents to be received.  When this is set to false, then the full document must be entirely received before the changes are saved.
        /// </summary>
        public bool AllowPartialReceiving { get; set; }

        /// <summary>
        /// Set this to true to specify that when an item is received into a duplicate bin location, the location will be entered at the item level rather then at the document level.
        /// </summary>
        public bool ReceiveToLineItemLocation { get; set; }

        /// <summary>
        /// Skip the prompt for confirmation of locations when location is entered a second time
        /// </summary>
        public bool SkipPromptForLocationOnDuplicateBin { get; set; }

        /// <summary>
        /// Skip the prompt that the items are scanned will be posted when VALNETIA for partial receipts
        /// </summary>
        public bool ConfirmPartialReceiveSubmitMessage { get; set; }

        /// <summary>
        /// Set to true if you want to lock orders when working with them.
        /// </summary>
        public bool LockOrders { get; set; }

        /// <summary>
        /// Default a staging bins as pickable when we are receiving and need to create a staging bin.
        /// </summary>
        public bool DefaultStagingBinsToPickable { get; set; }

        /// <summary>
        /// Disables receiving on the remaining qty when this value is true.
        /// </summary>
        public bool DisableReceiveRemaining { get; set; }

        /// <summary>
        /// Null until a Printing element is read.
        /// </summary>
        public string DefaultLabel { get; set; }
        public List<string> AvailableLabels { get; set; }
        public List<WorkflowPrintingOption> WorkflowPrintingOptions { get; set; }

        public IEnumerable<CustomSearchColumn> CustomSearchColumns { get; set; }
        public IEnumerable<CustomSearchFilter> CustomSearchFilters { get; set; }

        /// <summary>
        /// Null after the parameterless constructor or a null element; after parsing a non-null
        /// element it is always a list.
        /// </summary>
        public IEnumerable<OrderInformationType> SupportedOrderTypes { get; set; }

        /// <summary>
        /// Numeric scanning modes stored in ScanningMode and written to XML; the switch in the
        /// XElement constructor keeps only these.
        /// </summary>
        public const int StandardScanningMode = 1;
        public const int FastScanScanningMode = 2;
        public const int SingleScanScanningMode = 3;

        /// <summary>
        /// Display texts for the modes, listed in matching order by GetAllScanningModeText.
        /// </summary>
        public const string StandardScanningModeText = "Standard";
        public const string FastScanScanningModeText = "Fast Scan";
        public const string SingleScanScanningModeText = "Single Scan";

        public const string DisplayNameText = "DisplayName"; 
        public const string DescriptionText = "Description";

        /// <summary>
        /// Returns a new list on each call in Standard, Fast Scan, Single Scan order, so an entry's
        /// position plus one equals its numeric mode, e.g. index 1 gives Fast Scan and
        /// FastScanScanningMode is 2.
        /// </summary>
        public static IEnumerable<string> GetAllScanningModeText()
        {
            List<string> allScanningModes = new List<string>();
            allScanningModes.Add(StandardScanningModeText);
            allScanningModes.Add(FastScanScanningModeText);
            allScanningModes.Add(SingleScanScanningModeText);

            return allScanningModes;
        }

        /// <summary>
        /// Set only when a SkipSuggestion element is read; SkipSuggestionReasons starts as an empty
        /// list and is then replaced by the parsed reasons.
        /// </summary>
        public bool MustProvideReasonForSkip { get; set; }
        public bool AllowFreeFormSkipReason { get; set; }
        public IEnumerable<string> SkipSuggestionReasons { get; set; }

        /// <summary>
        /// Builds a new Receiving element from the current properties; error is set to an empty
        /// string and nothing later in the method changes it.
        /// </summary>
        public XElement ToXML(out string error)
        {
            XElement receivingElement = new XElement("Receiving");
            XElement printingElement = new XElement("Printing");
            XElement availableLabelsElement = new XElement("AvailableLabels");
            XElement workflowPrintingOptions = new XElement("WorkflowPrintingOptions");
            XElement customFiltersElement = new XElement("CustomSearchFilters");
            XElement customColumnsElement = new XElement("CustomSearchColumns");
            XElement skipsElement = new XElement("SkipSuggestion");
            XElement skipReasonsElement = new XElement("SkipReasons");
            XElement supportedOrderTypesElement = new XElement("SupportedOrderTypes");

            error = string.Empty;
            // Every flag and number is written even at its zero value; LINQ to XML writes flags as
            // true or false, UnitOfMeasurePrecision 0 is stored explicitly instead of being left
            // to the constructor's default of 6, and a ScanningMode of 0 is written as 0.
            receivingElement.Add(new XElement("AllowOverReceiving", AllowOverReceiving));
            receivingElement.Add(new XElement("AllowPartialReceiving", AllowPartialReceiving));
            receivingElement.Add(new XElement("ScanningMode", ScanningMode));
            receivingElement.Add(new XElement("UnitOfMeasurePrecision", UnitOfMeasurePrecision));
            receivingElement.Add(new XElement("ReceiveToLineItemLocation", ReceiveToLineItemLocation));
            receivingElement.Add(new XElement("LockOrders", LockOrders));
            receivingElement.Add(new XElement("DefaultStagingBinsToPickable", DefaultStagingBinsToPickable));
            receivingElement.Add(new XElement("ConfirmPartialReceiveSubmitMessage", ConfirmPartialReceiveSubmitMessage));
            receivingElement.Add(new XElement("SkipPromptForLocationOnDuplicateBin", SkipPromptForLocationOnDuplicateBin));
            receivingElement.Add(new XElement("DisableReceiveRemaining", DisableReceiveRemaining));

            // A null DefaultLabel yields an empty DefaultLabel element, since LINQ to XML ignores
            // null content; the AvailableLabels element is added even when it has no Label
            // children.
            printingElement.Add(new XElement("DefaultLabel", DefaultLabel));
            if (AvailableLabels != null )
            {
                foreach (string availableLabel in AvailableLabels)
                {
                    availableLabelsElement.Add(new XElement("Label", availableLabel));
                }
            }
            printingElement.Add(availableLabelsElement);
            // The WorkflowPrintingOptions element is added only when the list is non-null, even if
            // it then holds no PrintingOption children.
            if (WorkflowPrintingOptions != null)
            {
                foreach (var printingOption in WorkflowPrintingOptions)
                {
                    XElement printingOptionElement = new XElement("PrintingOption");
                    printingOptionElement.Add(new XElement("Name", printingOption.OptionName));
                    printingOptionElement.Add(new XElement("Event", printingOption.WorkflowEvent));
                    printingOptionElement.Add(new XElement("DataToPrint", printingOption.DataToPrint));
                    printingOptionElement.Add(new XElement("Label", printingOption.Label));
                    printingOptionElement.Add(new XElement("PrintInventoryNumbers", printingOption.PrintItemInventoryNumbers));
                    // OrderTypes is written only when the option has at least one type; the reader
                    // skips a missing or childless OrderTypes element.
                    if (printingOption.OrderTypes.Count > 0)
                    {
                        XElement ordertypes = new XElement("OrderTypes");
                        foreach(string ordertype in printingOption.OrderTypes)
                        {
                            ordertypes.Add(new XElement("Type", ordertype));
                        }
                        printingOptionElement.Add(ordertypes);
                    }
                    workflowPrintingOptions.Add(printingOptionElement);
                }
                printingElement.Add(workflowPrintingOptions);
            }

            receivingElement.Add(printingElement);

            // SkipSuggestion and its SkipReasons child are always written, even with no reasons,
            // which gives the reader the SkipReasons element whose children it enumerates.
            skipsElement.Add(new XElement("MustProvideReasonForSkip", MustProvideReasonForSkip));
            skipsElement.Add(new XElement("AllowFreeFormSkipReason", AllowFreeFormSkipReason));
            if (SkipSuggestionReasons != null)
            {
                foreach (string reason in SkipSuggestionReasons)
                {
                    skipReasonsElement.Add(new XElement("Reason", reason));
                }
            }

            skipsElement.Add(skipReasonsElement);
            receivingElement.Add(skipsElement);

            // Filters are written only when there is at least one; the constructor turns a missing
            // CustomSearchFilters section into an empty list, so an empty list round-trips.
            if (CustomSearchFilters.Count() > 0)
            {
                foreach (var filter in CustomSearchFilters)
                {
                    XElement customFilter = new XElement("CustomSearchFilter");
                    customFilter.Add(new XElement("FilterName", filter.FilterName));
                    customFilter.Add(new XElement("ColumnName", filter.ColumnName));
                    customFilter.Add(new XElement("JoinTable", filter.JoinTable));
                    customFilter.Add(new XElement("SearchOperator", filter.SearchOperator));
                    customFilter.Add(new XElement("SearchValueRequired", filter.SearchValueRequired));
                    customFilter.Add(new XElement("AppliesTo", filter.AppliesTo));

                    customFiltersElement.Add(customFilter);
                }

                receivingElement.Add(customFiltersElement);
            }

            // Same rule as filters: the CustomSearchColumns section appears only when there is at
            // least one column, and reads back as an empty list when absent.
            if (CustomSearchColumns.Count() > 0)
            {
                foreach (var column in CustomSearchColumns)
                {
                    XElement customColumn = new XElement("CustomSearchColumn");
                    customColumn.Add(new XElement("Name", column.Name));
                    customColumn.Add(new XElement("Label", column.Label));
                    customColumn.Add(new XElement("JoinTable", column.JoinTable));
                    customColumn.Add(new XElement("Summary", column.Summary));

                    customColumnsElement.Add(customColumn);
                }
                receivingElement.Add(customColumnsElement);
            }

            // Omitted when null, which the constructor reads back as PurchaseOrder plus
            // TransferOrder; an empty non-null list writes an empty element that reads back as an
            // empty list. Each type is written by its enum name, the form Enum.TryParse accepts.
            if (SupportedOrderTypes != null)
            {
                foreach (var supportedOrderType in SupportedOrderTypes)
                {
                    supportedOrderTypesElement.Add(new XElement("OrderType", supportedOrderType.ToString()));
                }
                receivingElement.Add(supportedOrderTypesElement);
            }

            return receivingElement;
        }
    }
}
