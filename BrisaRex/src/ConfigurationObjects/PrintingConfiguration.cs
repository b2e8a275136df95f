/*
 * Reads and writes the printing section of the XML configuration, which has two parts: label
 * templates keyed by name and a list of available printers. The XElement constructor walks the
 * LabelTemplates and AvailablePrinters children and builds LabelTemplate objects, each with its
 * per-object metadata, and Printer objects. ToXML emits a Printing element with the same element
 * names, so its output can be read back by the constructor. The XML constructor chains to the
 * parameterless one, so both collections exist even when the input element is null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using BrisaRex.DataObjects;

namespace BrisaRex.ConfigurationObjects
{
    public class PrintingConfiguration
    {
        /// <summary>
        /// These two strings are what GetAllPrinterTypes offers; Printer.Type is a free string and
        /// is not checked against them here.
        /// </summary>
        public const string LinkOSPrinter = "LinkOS";
        public const string RawTCPPrinter = "Raw TCP";

        public PrintingConfiguration()
        {
            // Created here so that the XML constructor, which chains through this(), can add to
            // the collections, and so that ToXML can enumerate them without null checks.
            LabelTemplates = new Dictionary<string, LabelTemplate>();
            AvailablePrinters = new List<Printer>();
        }

        public PrintingConfiguration(XElement printingElement) : this()
        {
            // A null element leaves both collections empty.
            if (printingElement != null)
            {
                XElement labelTemplatesElement = printingElement.Element("LabelTemplates");
                XElement availablePrintersElement = printingElement.Element("AvailablePrinters");

                if (labelTemplatesElement != null && labelTemplatesElement.HasElements)
                {
                    // Every child is taken as a template whatever its element name, and the same
                    // goes for metadata and printer children below.
                    foreach (XElement templateElement in labelTemplatesElement.Elements())
                    {
                        XElement dataObjectMetaDataElement = templateElement.Element("DataObjectMetaData");

                        LabelTemplate labelTemplate = new LabelTemplate();

                        // A missing name attribute gives a null TemplateName.
                        labelTemplate.TemplateName = templateElement.Attribute("name")?.Value;
                        labelTemplate.PrinterLanguage = ConfigurationHelpers.ParseString(templateElement.Element("Language"), "");
                        labelTemplate.Label = ConfigurationHelpers.ParseString(templateElement.Element("Label"), "");

                        if (dataObjectMetaDataElement != null && dataObjectMetaDataElement.HasElements)
                        {
                            List<PrintTemplateObjectMetaData> dataObjectMetaData = new List<PrintTemplateObjectMetaData>();

                            foreach (XElement metaDataElement in dataObjectMetaDataElement.Elements())
                            {
                                PrintTemplateObjectMetaData metaData = new PrintTemplateObjectMetaData();

                                // The metadata element's own text is the object name.
                                metaData.ObjectName = ConfigurationHelpers.ParseString(metaDataElement, "");

                                // PrintAll is only set when the attribute exists and bool.TryParse
                                // accepts it ("true"/"false", any case); otherwise it keeps
                                // whatever the new object holds.
                                if (metaDataElement.Attribute("printall") != null && bool.TryParse(metaDataElement.Attribute("printall").Value, out bool printAll))
                                {
                                    metaData.PrintAll = printAll;
                                }

                                dataObjectMetaData.Add(metaData);
                            }

                            // This is assigned only when DataObjectMetaData has children, so an
                            // empty or missing element leaves the template's list as constructed,
                            // which ToXML handles by checking for null.
                            labelTemplate.DataObjectMetaData = dataObjectMetaData;
                        }

                        // Dictionary.Add throws on a duplicate template name, and also on a null
                        // key from a missing name attribute, which aborts the whole load.
                        LabelTemplates.Add(labelTemplate.TemplateName, labelTemplate);
                    }
                }

                if (availablePrintersElement != null && availablePrintersElement.HasElements)
                {
                    foreach (XElement printerElement in availablePrintersElement.Elements())
                    {
                        Printer printer = new Printer();
                        printer.Name = ConfigurationHelpers.ParseString(printerElement.Element("PrinterName"), "");
                        printer.Address = ConfigurationHelpers.ParseString(printerElement.Element("PrinterAddress"), "");
                        printer.Type = ConfigurationHelpers.ParseString(printerElement.Element("Type"), "");

                        AvailablePrinters.Add(printer);
                    }
                }
            }
        }

        public Dictionary<string, LabelTemplate> LabelTemplates { get; set; }
        public List<Printer> AvailablePrinters { get; set; }

        /// <summary>
        /// Builds a new list on each call, with LinkOS first and Raw TCP second.
        /// </summary>
        public static IEnumerable<string> GetAllPrinterTypes()
        {
            List<string> values = new List<string>();
            values.Add(PrintingConfiguration.LinkOSPrinter);
            values.Add(PrintingConfiguration.RawTCPPrinter);
            return values;
        }

        /// <summary>
        /// Error is always set to empty; nothing here reports a failure. Within a template,
        /// children are written as Language, DataObjectMetaData and then Label, and the reader
        /// looks each one up by name, so their order does not affect reading.
        /// </summary>
        public XElement ToXML(out string error)
        {
            error = string.Empty;
            XElement printingElement = new XElement("Printing");
            XElement labelTemplatesElement = new XElement("LabelTemplates");
            XElement availablePrintersElement = new XElement("AvailablePrinters");

            foreach (LabelTemplate labelTemplate in LabelTemplates.Values)
            {
                // An empty DataObjectMetaData element is written even when a template has no
                // metadata; when it is read back, HasElements is false and the template's list
                // stays unassigned.
                XElement dataObjectMetaDataElement = new XElement("DataObjectMetaData");

                if (labelTemplate.DataObjectMetaData != null)
                {
                    foreach (PrintTemplateObjectMetaData metaData in labelTemplate.DataObjectMetaData)
                    {
                        XElement metaDataElement = new XElement("ObjectMetaData", metaData.ObjectName);

                        // The bool is written as "true" or "false", which bool.TryParse in the
                        // constructor reads back.
                        metaDataElement.SetAttributeValue("printall", metaData.PrintAll);

                        dataObjectMetaDataElement.Add(metaDataElement);
                    }
                }

                XElement templateElement = new XElement("Template");
                templateElement.SetAttributeValue("name", labelTemplate.TemplateName);
                templateElement.Add(new XElement("Language", labelTemplate.PrinterLanguage));
                templateElement.Add(dataObjectMetaDataElement);
                templateElement.Add(new XElement("Label", labelTemplate.Label));

                labelTemplatesElement.Add(templateElement);
            }

            // Printers are written in list order; template order follows the dictionary's
            // enumeration.
            foreach (Printer printer in AvailablePrinters)
            {
                XElement printerElement = new XElement("Printer");
                printerElement.Add(new XElement("PrinterName", printer.Name));
                printerElement.Add(new XElement("PrinterAddress", printer.Address));
                printerElement.Add(new XElement("Type", printer.Type));

                availablePrintersElement.Add(printerElement);
            }

            printingElement.Add(labelTemplatesElement);
            printingElement.Add(availablePrintersElement);
            return printingElement;
        }
    }
}
