/*
 * Reads license plate settings from an XML element into typed properties and writes them back out
 * as XML. The XML constructor first runs the parameterless one, so every list starts empty. It
 * then fills the pickable flag, the printing section (default label, available labels and workflow
 * printing options) and the custom search filters and columns, and leaves the starting values
 * wherever a section is absent. ToXML builds a new LicensePlate element whose printing section
 * uses the same child names the constructor reads, so a configuration can be loaded, changed and
 * saved back.
 */
using BrisaRex.DataObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace BrisaRex.ConfigurationObjects
{
    public class LicensePlateConfiguration
    {
        /// <summary>
        /// Starting with empty lists means callers can iterate the collections even when no XML was
        /// supplied or a section was missing.
        /// </summary>
        public LicensePlateConfiguration()
        {
            AvailableLabels = new List<string>();
            WorkflowPrintingOptions = new List<WorkflowPrintingOption>();
            CustomSearchColumns = new List<CustomSearchColumn>();
            CustomSearchFilters = new List<CustomSearchFilter>();
        }

        /// <summary>
        /// A null element leaves every property as this() set it: empty lists, a false
        /// DefaultIsPickableFlag and a null DefaultLabel.
        /// </summary>
        public LicensePlateConfiguration(XElement licensePlateElement) : this()
        {
            if (licensePlateElement != null)
            {
                // This flag is read outside the Printing block, so it is set even when the
                // Printing element is absent.
                DefaultIsPickableFlag = ConfigurationHelpers.ParseBool(licensePlateElement.Element("DefaultIsPickableFlag"), false);

                XElement printingElement = licensePlateElement.Element("Printing");

                if (printingElement != null)
                {
                    DefaultLabel = ConfigurationHelpers.ParseString(printingElement.Element("DefaultLabel"), "");

                    // Labels are replaced only when AvailableLabels has child elements; otherwise
                    // the empty list from this() stays. Each child's text is taken whatever its
                    // tag, so <Label>A</Label><Label>B</Label> yields ["A", "B"].
                    if (printingElement.Element("AvailableLabels") != null && printingElement.Element("AvailableLabels").HasElements)
                    {
                        List<string> availableLabelsTemp = new List<string>();

                        foreach (XElement l in printingElement?.Element("AvailableLabels")?.Elements())
                        {
                            availableLabelsTemp.Add(l.Value);
                        }

                        AvailableLabels = availableLabelsTemp;
                    }

                    if (printingElement.Element("WorkflowPrintingOptions") != null && printingElement.Element("WorkflowPrintingOptions").HasElements)
                    {
                        // Each option is appended to the list created by this(), and every child
                        // counts as an option regardless of its tag. The XML tags Name, Event and
                        // PrintInventoryNumbers map to OptionName, WorkflowEvent and
                        // PrintItemInventoryNumbers.
                        foreach (XElement l in printingElement?.Element("WorkflowPrintingOptions")?.Elements())
                        {
                            var option = new DataObjects.WorkflowPrintingOption();

                            // Each missing child is handed to the helpers with an empty string or
                            // false as the second argument.
                            option.DataToPrint = ConfigurationHelpers.ParseString(l.Element("DataToPrint"), "");
                            option.Label = ConfigurationHelpers.ParseString(l.Element("Label"), "");
                            option.OptionName = ConfigurationHelpers.ParseString(l.Element("Name"), "");
                            option.PrintItemInventoryNumbers = ConfigurationHelpers.ParseBool(l.Element("PrintInventoryNumbers"), false);
                            option.WorkflowEvent = ConfigurationHelpers.ParseString(l.Element("Event"), "");

                            WorkflowPrintingOptions.Add(option);
                        }
                    }
                }

                // set up the search filters

                var filters = new List<CustomSearchFilter>();

                // Each filter child is parsed by the CustomSearchFilter constructor. The list is
                // assigned even when the section is missing, so the property ends as an empty
                // sequence rather than null.
                if (licensePlateElement.Element("CustomSearchFilters") != null)
                {
                    foreach (XElement f in licensePlateElement.Element("CustomSearchFilters").Elements())
                    {
                        filters.Add(new CustomSearchFilter(f));
                    }
                }

                CustomSearchFilters = filters;

                // set up the search columns

                var searchColumns = new List<CustomSearchColumn>();

                // Columns are built the same way as the filters: one CustomSearchColumn per child
                // element, and an empty sequence when the section is absent.
                if (licensePlateElement.Element("CustomSearchColumns") != null)
                {
                    foreach (XElement col in licensePlateElement.Element("CustomSearchColumns").Elements())
                    {
                        searchColumns.Add(new CustomSearchColumn(col));
                    }
                }

                CustomSearchColumns = searchColumns;
            }
        }

        public string DefaultLabel { get; set; }

        public List<string> AvailableLabels { get; set; }

        public List<WorkflowPrintingOption> WorkflowPrintingOptions { get; set; }

        public bool DefaultIsPickableFlag { get; set; } = false;

        public IEnumerable<CustomSearchColumn> CustomSearchColumns { get; set; }

        public IEnumerable<CustomSearchFilter> CustomSearchFilters { get; set; }

        /// <summary>
        /// Builds a fresh element on each call and does not change the object. The error value is
        /// set to an empty string, and nothing in this method sets it to anything else. Booleans
        /// are written as lowercase true or false, and a null DefaultLabel produces an empty
        /// DefaultLabel element.
        /// </summary>
        public XElement ToXML(out string error)
        {
            var lpElement = new XElement("LicensePlate");
            var printingElement = new XElement("Printing");
            var availableLabelsElement = new XElement("AvailableLabels");
            var wfOptionsElement = new XElement("WorkflowPrintingOptions");
            var customSearchFiltersElement = new XElement("CustomSearchFilters");
            var customSearchColumnsElement = new XElement("CustomSearchColumns");

            error = string.Empty;

            lpElement.Add(new XElement("DefaultIsPickableFlag", DefaultIsPickableFlag));

            printingElement.Add(new XElement("DefaultLabel", DefaultLabel));

            // A null or empty label list still writes an empty AvailableLabels element, which the
            // constructor treats as no labels.
            if (AvailableLabels != null)
            {
                foreach (var l in AvailableLabels)
                {
                    availableLabelsElement.Add(new XElement("Label", l));
                }
            }

            printingElement.Add(availableLabelsElement);

            // Unlike AvailableLabels, the WorkflowPrintingOptions element is added only when the
            // list is non-null. An empty list still writes an empty element, and each option is
            // tagged PrintingOption.
            if (WorkflowPrintingOptions != null)
            {
                foreach (var o in WorkflowPrintingOptions)
                {
                    var option = new XElement("PrintingOption");

                    option.Add(new XElement("Name", o.OptionName));
                    option.Add(new XElement("Event", o.WorkflowEvent));
                    option.Add(new XElement("DataToPrint", o.DataToPrint));
                    option.Add(new XElement("Label", o.Label));
                    option.Add(new XElement("PrintInventoryNumbers", o.PrintItemInventoryNumbers));

                    wfOptionsElement.Add(option);
                }

                printingElement.Add(wfOptionsElement);
            }

            lpElement.Add(printingElement);

            // Search fitlers
            if (CustomSearchFilters.Count() > 0)
            {
                // Filters and columns are written only when there is at least one. An empty
                // sequence therefore omits the whole section, and reloading that output gives an
                // empty sequence again.
                foreach (var filter in CustomSearchFilters)
                {
                    var filterElement = new XElement("CustomSearchFilter");

                    filterElement.Add(new XElement("FilterName", filter.FilterName));
                    filterElement.Add(new XElement("ColumnName", filter.ColumnName));
                    filterElement.Add(new XElement("JoinTable", filter.JoinTable));
                    filterElement.Add(new XElement("SearchOperator", filter.SearchOperator));
                    filterElement.Add(new XElement("SearchValueRequired", filter.SearchValueRequired));
                    filterElement.Add(new XElement("AppliesTo", filter.AppliesTo));

                    customSearchFiltersElement.Add(filterElement);
                }

                lpElement.Add(customSearchFiltersElement);
            }

            // Search Columns
            if (CustomSearchColumns.Count() > 0)
            {
                foreach (var col in CustomSearchColumns)
                {
                    var colElement = new XElement("CustomSearchColumn");

                    colElement.Add(new XElement("Name", col.Name));
                    colElement.Add(new XElement("Label", col.Label));
                    colElement.Add(new XElement("JoinTable", col.JoinTable));
                    colElement.Add(new XElement("Summary", col.Summary));

                    customSearchColumnsElement.Add(colElement);
                }

                lpElement.Add(customSearchColumnsElement);
            }

            return lpElement;
        }
    }
}
