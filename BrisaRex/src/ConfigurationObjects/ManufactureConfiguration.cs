/*
 * Holds the manufacturing settings and converts them to and from a "Manufacture" XML element. The
 * XElement constructor first runs the parameterless one, so every list starts empty, and then
 * overwrites values from whichever child elements are present. Scanning mode is limited to three
 * numeric constants, the inventory number selection method is parsed by enum name, and the skip
 * reasons, printing options and custom search lists are gathered from child elements. ToXML writes
 * the same element names back, so a saved element can be read again. The static text lists supply
 * display strings for the scanning modes and selection methods.
 */
using BrisaRex.DataObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace BrisaRex.ConfigurationObjects
{
    public class ManufactureConfiguration
    {

        /// <summary>
        /// Starts every collection as an empty list, so code that reads an instance built from a
        /// null or partial element can enumerate them without null checks.
        /// </summary>
        public ManufactureConfiguration()
        {
            SkipSuggestionReasons = new List<string>();
            AvailableLabels = new List<string>();
            WorkflowPrintingOptions = new List<WorkflowPrintingOption>();
            CustomSearchColumns = new List<CustomSearchColumn>();
            CustomSearchFilters = new List<CustomSearchFilter>();
        }

        /// <summary>
        /// Chaining to this() matters: a null element leaves the lists empty rather than null. In
        /// that case ScanningMode stays 0, which matches none of the mode constants, and
        /// DefaultLabel stays null.
        /// </summary>
        public ManufactureConfiguration(XElement manufactureElement) : this()
        {
            if (manufactureElement != null)
            {
                int scanningMode;
                XElement skipSuggestionElement;
                List<string> skipSuggestionReasonList = new List<string>();
                XElement printingElement;
                List<string> availableLabelsList = new List<string>();
                // Each helper call takes the child element and, as its second argument, the
                // default for this setting: Standard mode, a precision of 5, unit selection
                // allowed, and over and partial picking off.
                scanningMode = ConfigurationHelpers.ParseInt(manufactureElement.Element("ScanningMode"), StandardScanningMode);
                UnitOfMeasurePrecision = ConfigurationHelpers.ParseInt(manufactureElement.Element("UnitOfMeasurePrecision"), 5);
                CanSelectUnitOfMeasure = ConfigurationHelpers.ParseBool(manufactureElement.Element("CanSelectUnitOfMeasure"), true);
                AllowOverPicking = ConfigurationHelpers.ParseBool(manufactureElement.Element("AllowOverPicking"), false);
                AllowPartialPicking = ConfigurationHelpers.ParseBool(manufactureElement.Element("AllowPartialPicking"), false);


                // A missing element and text that Enum.TryParse rejects both end at None. ToXML
                // writes the enum name, so a saved value parses back to the same member.
                if (manufactureElement.Element("InventoryNumberSelectionMethod") != null)
                {
                    InventoryItem.InventoryNumberSelectionMethods methods;
                    if (Enum.TryParse(manufactureElement.Element("InventoryNumberSelectionMethod").Value, out methods))
                    {
                        InventoryNumberSelectionMethod = methods;
                    }
                    else
                    {
                        InventoryNumberSelectionMethod = InventoryItem.InventoryNumberSelectionMethods.None;
                    }
                }
                else
                {
                    InventoryNumberSelectionMethod = InventoryItem.InventoryNumberSelectionMethods.None;
                }

                LockOrders = ConfigurationHelpers.ParseBool(manufactureElement.Element("LockOrders"), false);
                // The two skip flags are set only when a SkipSuggestion element exists. Otherwise
                // they keep the bool default of false.
                skipSuggestionElement = manufactureElement.Element("SkipSuggestion");
                if (skipSuggestionElement != null)
                {
                    MustProvideReasonForSkip = ConfigurationHelpers.ParseBool(skipSuggestionElement.Element("MustProvideReasonForSkip"), false);
                    AllowFreeFormSkipReason = ConfigurationHelpers.ParseBool(skipSuggestionElement.Element("AllowFreeFormSkipReason"), false);
                    if (skipSuggestionElement.Element("SkipReasons") != null)
                    {
                        // Each child's text is taken whatever the element's name, so the "Reason"
                        // children that ToXML writes are read back as plain strings.
                        foreach (XElement childNode in skipSuggestionElement.Element("SkipReasons").Elements())
                        {
                            skipSuggestionReasonList.Add(childNode.Value);
                        }
                    }

                }
                // Assigned even when the element is absent, so this is always a fresh list, empty
                // when no reasons are given.
                SkipSuggestionReasons = skipSuggestionReasonList;
                // Only Standard (1), FastScan (2) and SingleScan (3) are kept. Any other value
                // falls back to Standard.
                switch (scanningMode)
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
                        ScanningMode = StandardScanningMode;

                        break;
                    }
                // DefaultLabel is set only inside the Printing element. Without that element it
                // stays null, and ToXML then writes an empty DefaultLabel.
                printingElement = manufactureElement.Element("Printing");
                if (printingElement != null)
                {
                    DefaultLabel = ConfigurationHelpers.ParseString(printingElement.Element("DefaultLabel"), "");
                    // HasElements guards the swap: an AvailableLabels element with no children
                    // leaves the empty list made by this() in place.
                    if (printingElement.Element("AvailableLabels") != null && printingElement.Element("AvailableLabels").HasElements)
                    {
                        foreach (XElement availableLabel in printingElement.Element("AvailableLabels").Elements())
                        {
                            availableLabelsList.Add(availableLabel.Value);
                        }
                        AvailableLabels = availableLabelsList;
                    }
                    if (printingElement.Element("WorkflowPrintingOptions") != null  && printingElement.Element("WorkflowPrintingOptions").HasElements)
                    {
                        // Options are appended to the list that this() created. Each child element
                        // becomes one option, and any missing field falls back to an empty string
                        // or false.
                        foreach (XElement printingOption in printingElement.Element("WorkflowPrintingOptions").Elements())
                        {
                            WorkflowPrintingOption printingOptionItem = new WorkflowPrintingOption();
                            printingOptionItem.DataToPrint = ConfigurationHelpers.ParseString(printingOption.Element("DataToPrint"),"");
                            printingOptionItem.Label = ConfigurationHelpers.ParseString(printingOption.Element("Label"), "");
                            printingOptionItem.OptionName = ConfigurationHelpers.ParseString(printingOption.Element("Name"), "");
                            printingOptionItem.PrintItemInventoryNumbers = ConfigurationHelpers.ParseBool(printingOption.Element("PrintInventoryNumbers"),false);
                            printingOptionItem.WorkflowEvent = ConfigurationHelpers.ParseString(printingOption.Element("Event"), "");
                            WorkflowPrintingOptions.Add(printingOptionItem);
                        }
                    }
                }
                // Each child element is handed whole to the CustomSearchFilter constructor. The
                // property is replaced even when there are no filters, so it ends up as an empty
                // list.
                List<CustomSearchFilter> searchFiltersList = new List<CustomSearchFilter>();
                if (manufactureElement.Element("CustomSearchFilters") != null)
                {
                    foreach(XElement searchFilter in manufactureElement.Element("CustomSearchFilters").Elements())
                    {
                        searchFiltersList.Add(new CustomSearchFilter(searchFilter));
                    }
                }
                CustomSearchFilters = searchFiltersList;
                // Built the same way as the filters, one CustomSearchColumn per child element.
                List<CustomSearchColumn> searchColumnsList = new List<CustomSearchColumn>();
                if (manufactureElement.Element("CustomSearchColumns") != null)
                {
                    foreach (XElement searchColumn in manufactureElement.Element("CustomSearchColumns").Elements())
                    {
                        searchColumnsList.Add(new CustomSearchColumn(searchColumn));
                    }
                }
                CustomSearchColumns = searchColumnsList;
            }
        }

        public List<WorkflowPrintingOption> WorkflowPrintingOptions { get; set; }
        /// <summary>
        /// Returns the texts in the order Standard, Fast Scan, Single Scan, which is the same order
        /// as the numeric constants 1, 2 and 3.
        /// </summary>
        public static IEnumerable<string> GetAllScanningModeText()
        {
            List<string> scanningModeTextList = new List<string>();
            scanningModeTextList.Add(StandardScanningModeText);
            scanningModeTextList.Add(FastScanScanningModeText);
            scanningModeTextList.Add(SingleScanScanningModeText);
            return scanningModeTextList;

        }

        /// <summary>
        /// Returns only None, Expiration Date and Receipt Date. The "Use Global Setting" text is
        /// defined below but is not part of this list.
        /// </summary>
        public static IEnumerable<string> GetAllInventoryNumberSelectionMethodText()
        {
            List<string> methodTextList = new List<string>();
            methodTextList.Add(InventoryNumberSelectionMethodNoneText);
            methodTextList.Add(InventoryNumberSelectionMethodExpirationDateText);
            methodTextList.Add(InventoryNumberSelectionMethodReceiptDateText);
            return methodTextList;
        }

        /// <summary>
        /// These are the only values the XML constructor keeps. Any other number read from XML is
        /// stored as StandardScanningMode.
        /// </summary>
        public const int StandardScanningMode = 1;
        public const int FastScanScanningMode = 2;
        public const int SingleScanScanningMode = 3;

        public int ScanningMode { get; set; }
        public int UnitOfMeasurePrecision { get; set; }
        public bool CanSelectUnitOfMeasure { get; set; }
        public bool MustProvideReasonForSkip { get; set; }
        public bool AllowFreeFormSkipReason { get; set; }
        public IEnumerable<string> SkipSuggestionReasons { get; set; }
        public bool AllowOverPicking { get; set; }
        public bool AllowPartialPicking { get; set; }
        public InventoryItem.InventoryNumberSelectionMethods InventoryNumberSelectionMethod { get; set; }
        public bool LockOrders { get; set; }
        public string DefaultLabel { get; set; }
        public List<string> AvailableLabels { get; set; }
        public IEnumerable<CustomSearchColumn> CustomSearchColumns { get; set; }
        public IEnumerable<CustomSearchFilter> CustomSearchFilters { get; set; }
        
        public const string StandardScanningModeText = "Standard";
        public const string FastScanScanningModeText = "Fast Scan";
        public const string SingleScanScanningModeText = "Single Scan";
        public const string InventoryNumberSelectionMethodUseGlobalSettingText = "Use Global Setting";
        public const string InventoryNumberSelectionMethodNoneText = "None";
        public const string InventoryNumberSelectionMethodExpirationDateText = "Expiration Date";
        public const string InventoryNumberSelectionMethodReceiptDateText = "Receipt Date";






        /// <summary>
        /// Always sets error to an empty string. SkipSuggestionReasons, CustomSearchFilters and
        /// CustomSearchColumns are enumerated without null checks, so they must be non-null before
        /// this is called. The parameterless constructor and the XML constructor both make sure of
        /// that.
        /// </summary>
        public XElement ToXML(out string error)
        {
            XElement root = new XElement("Manufacture");
            XElement printingElement = new XElement("Printing");
            XElement availableLabelsElement = new XElement("AvailableLabels");
            XElement customSearchFiltersElement = new XElement("CustomSearchFilters");
            XElement customSearchColumnsElement = new XElement("CustomSearchColumns");
            XElement skipSuggestionElement = new XElement("SkipSuggestion");
            XElement skipReasonsElement = new XElement("SkipReasons");
            XElement printingOptions = new XElement("WorkflowPrintingOptions");

            error = string.Empty;

            // XElement writes bools as "true"/"false", enums as their member name and ints as
            // plain digits, so the settings are stored in a text form that can be parsed back.
            root.Add(new XElement("AllowOverPicking", AllowOverPicking));
            root.Add(new XElement("AllowPartialPicking", AllowPartialPicking));
            root.Add(new XElement("CanSelectUnitOfMeasure", CanSelectUnitOfMeasure));
            root.Add(new XElement("InventoryNumberSelectionMethod", InventoryNumberSelectionMethod));

            
            root.Add(new XElement("LockOrders", LockOrders));
            root.Add(new XElement("ScanningMode", ScanningMode));
            root.Add(new XElement("UnitOfMeasurePrecision", UnitOfMeasurePrecision));


            


            skipSuggestionElement.Add(new XElement("MustProvideReasonForSkip", MustProvideReasonForSkip));
            skipSuggestionElement.Add(new XElement("AllowFreeFormSkipReason", AllowFreeFormSkipReason));
            // SkipSuggestion and its SkipReasons child are always written. With no reasons,
            // SkipReasons is written as an empty element.
            foreach (string r in SkipSuggestionReasons)
            {
                skipReasonsElement.Add(new XElement("Reason", r));
            }
            skipSuggestionElement.Add(skipReasonsElement);
            root.Add(skipSuggestionElement);


            printingElement.Add(new XElement("DefaultLabel", DefaultLabel));
            // The AvailableLabels element is written even when the list is null or empty. The
            // reader then keeps its empty default list because the element has no children.
            if (AvailableLabels != null)
            {
                foreach(string s in AvailableLabels)
                {
                    availableLabelsElement.Add(new XElement("Label", s));
                }
            }
            printingElement.Add(availableLabelsElement);
            // The WorkflowPrintingOptions element is left out entirely when the list is null. The
            // child element names written here are the names the constructor looks for.
            if (WorkflowPrintingOptions != null)
            {
                foreach(WorkflowPrintingOption po in WorkflowPrintingOptions)
                {
                    XElement poE = new XElement("PrintingOption");
                    poE.Add(new XElement("Name", po.OptionName));
                    poE.Add(new XElement("Event", po.WorkflowEvent));
                    poE.Add(new XElement("DataToPrint", po.DataToPrint));
                    poE.Add(new XElement("Label", po.Label));
                    poE.Add(new XElement("PrintInventoryNumbers", po.PrintItemInventoryNumbers));
                    printingOptions.Add(poE);
                }
                printingElement.Add(printingOptions);
            }
            root.Add(printingElement);
            // When there are no filters, the CustomSearchFilters element is left out. The reader
            // treats a missing element as an empty list, so the saved XML reads back the same way.
            if (CustomSearchFilters.Count() > 0)
            {
                foreach (CustomSearchFilter searchFilter in CustomSearchFilters)
                {
                    XElement searchFilterELement = new XElement("CustomSearchFilter");
                    searchFilterELement.Add(new XElement("FilterName", searchFilter.FilterName));
                    searchFilterELement.Add(new XElement("ColumnName", searchFilter.ColumnName));
                    searchFilterELement.Add(new XElement("JoinTable", searchFilter.JoinTable));
                    searchFilterELement.Add(new XElement("SearchOperator", searchFilter.SearchOperator));
                    searchFilterELement.Add(new XElement("SearchValueRequired", searchFilter.SearchValueRequired));
                    searchFilterELement.Add(new XElement("AppliesTo", searchFilter.AppliesTo));
                    customSearchFiltersElement.Add(searchFilterELement);
                }

                root.Add(customSearchFiltersElement);
            }
            // This follows the same rule as the filters: an empty column list writes no
            // CustomSearchColumns element. Each entry is written with its Name, Label, JoinTable
            // and Summary.
            if (CustomSearchColumns.Count() > 0)
            {
                foreach (CustomSearchColumn searchColumn in CustomSearchColumns)
                {
                    XElement searchFilterELement = new XElement("CustomSearchColumn");
                    searchFilterELement.Add(new XElement("Name", searchColumn.Name));
                    searchFilterELement.Add(new XElement("Label", searchColumn.Label));
                    searchFilterELement.Add(new XElement("JoinTable", searchColumn.JoinTable));
                    searchFilterELement.Add(new XElement("Summary", searchColumn.Summary));
                    customSearchColumnsElement.Add(searchFilterELement);
                }

                root.Add(customSearchColumnsElement);
            }
            return root;
        }
    }


}
