/*
 * Holds the mobile app's settings and converts them to and from an XML tree. ToXML builds an
 * ApplicationSettings element with a child for each property, nesting workflow printing options,
 * per-user printers, receiving and picking flags, and staging locations. FromXML reads the same
 * element names back. Before reading, it swaps the collections and the Receiving and Picking
 * objects for new empty ones, so their earlier contents are not merged with the file. Symbology
 * settings are handled by SymbologySettings itself. Order-event names are reshaped on the way out
 * and rebuilt on the way in, so their keys look different in the file than in memory.
 */
using System;
using BrisaRex.ConfigurationObjects;
using MidaDor.Symbology;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace MisaVio.DataObjects
{
    // Client's data structure for the XML file which contains mobile app settings.
    // Any changes to the xml file MUST be reflected in this object otherwise the settings will not be retained.
    public class AppSettings
    {
        /// <summary>
        /// Gives every object-valued property an instance, so ToXML can walk the collections and
        /// read Receiving, Picking and SymbologySettings without null checks. DeviceID starts as
        /// Guid.Empty until a saved ID is loaded or one is assigned.
        /// </summary>
        public AppSettings()
        {
            DeviceID = Guid.Empty;
            SymbologySettings = new SymbologySettings();
            WorkflowDrivenPrinting = new Dictionary<string, WorkflowPrintingSettings>();
            UserSelectedPrinters = new Dictionary<string, Printer>();
            Picking = new PickingSettings();
            Receiving = new ReceivingSettings();
            Picking = new PickingSettings();
            StagingLocations = new List<StagingLocation>();
        }

        public string Company { get; set; }
        public string Server { get; set; }
        public bool UseSecureConnection { get; set; }
        public string SavedUsername { get; set; }


        /// <summary>
        /// The scanner selection is saved and loaded as three plain strings, read back with an
        /// empty string passed as the fallback.
        /// </summary>
        public string SelectedScanner { get; set; }
        public string SelectedScannerDevice { get; set; }
        public string SelectedScannerDeviceAddress { get; set; }
        public SymbologySettings SymbologySettings { get; set; }

        /// <summary>
        /// Written in the Guid's default string form. On load it is replaced only when the DeviceID
        /// element exists and parses as a Guid, so a missing or malformed value leaves the current
        /// ID in place.
        /// </summary>
        public Guid DeviceID { get; set; }
        public string LastUsername { get; set; }
        /// <summary>
        /// Keyed by workflow type. ToXML uses each key directly as an element name, and FromXML
        /// restores only the keys Picking, Receiving, LicensePlate and Manufacture.
        /// </summary>
        public Dictionary<string,WorkflowPrintingSettings> WorkflowDrivenPrinting { get; set; }
        /// <summary>
        /// Keyed by user name, which is stored in the file as the user attribute of a Printer
        /// element. Only Name, Address and Type of each printer are written.
        /// </summary>
        public Dictionary<string,Printer> UserSelectedPrinters { get; set; }
        public ReceivingSettings Receiving { get; set; }
        public PickingSettings Picking { get; set; }

        /// <summary>
        /// Each entry is saved as a Location element in list order, and FromXML reads them back in
        /// document order, so the order survives a save and reload.
        /// </summary>
        public List<StagingLocation> StagingLocations { get; set; }


        /// <summary>
        /// Always returns true; the built tree is handed back through xml.
        /// </summary>
        public bool ToXML(out XElement xml)
        {
            bool result = true;
            xml = new XElement("ApplicationSettings");

            xml.Add(new XElement("Company", Company));
            xml.Add(new XElement("Server", Server));
            xml.Add(new XElement("UseSecureConnection", UseSecureConnection));
            xml.Add(new XElement("SavedUsername", SavedUsername));
            xml.Add(new XElement("LastUsername", LastUsername));
            xml.Add( new XElement("SelectedScanner", SelectedScanner));
            xml.Add(new XElement("SelectedScannerDevice", SelectedScannerDevice));
            xml.Add(new XElement("SelectedScannerDeviceAddress", SelectedScannerDeviceAddress));
            // SymbologySettings produces its own child element here. On load it is given the whole
            // root rather than this child.
            xml.Add(SymbologySettings.ToXML());
            xml.Add(new XElement("DeviceID", DeviceID.ToString()));
            // These five containers are added empty and filled further down by looking them up by
            // name with xml.Element.
            xml.Add(new XElement("WorkflowDrivenPrinting"));
            xml.Add(new XElement("UserSelectedPrinters"));
            xml.Add(new XElement("Receiving"));
            xml.Add(new XElement("Picking"));
            xml.Add(new XElement("StagingLocations"));

            // Each workflow type becomes an element named after its key, holding Enabled and
            // WorkflowOption plus optional OrderSettings and OrderEventSettings groups. Because
            // the key is used unencoded, it must be a valid XML name or the XElement constructor
            // throws.
            foreach (var item in WorkflowDrivenPrinting)
            {
                XElement xmlWorkflowTypePrinting = new XElement(item.Key);
                xmlWorkflowTypePrinting.Add(new XElement("Enabled", item.Value.WorkflowPrintingEnabled));
                xmlWorkflowTypePrinting.Add(new XElement("WorkflowOption", item.Value.WorkflowOptionToPrint));

                //The workflow type has order printing settings
                if (item.Value.OrderPrintOptions.Count > 0)
                {
                    // The OrderSettings container is added once per workflow, then found again
                    // with Element for each option appended below.
                    xmlWorkflowTypePrinting.Add(new XElement("OrderSettings"));
                    //Add the order print option elements for this workflow xml group
                    foreach (var orderPrintOption in item.Value.OrderPrintOptions)
                    {
                        // Order option keys also become element names unencoded, and FromXML reads
                        // each child's name back as the key.
                        XElement xmlOrderPrintOption = new XElement(orderPrintOption.Key);
                        xmlOrderPrintOption.Add(new XElement("Enabled", orderPrintOption.Value.LabelPrintEnabled));
                        xmlOrderPrintOption.Add(new XElement("WorkflowOption", orderPrintOption.Value.WorkflowOptionToPrint));
                        xmlWorkflowTypePrinting.Element("OrderSettings").Add(xmlOrderPrintOption);
                    }
                }

                //The workflow type has order event printing settings
                if (item.Value.OrderEventPrintOptions.Count > 0)
                {
                    // Event group keys are encoded into valid element names, so a key with a space
                    // such as Status Change is written and decoded again by FromXML.
                    xmlWorkflowTypePrinting.Add(new XElement("OrderEventSettings"));
                    //Outer dictionary is order event gorup like "Creation" or "Status Change"
                    foreach (KeyValuePair<string, Dictionary<string, OrderPrintOption>> orderEventGroup in item.Value.OrderEventPrintOptions)
                    {
                        //Xml order event group
                        XElement xmlOrderEventPrintOption = new XElement(XmlConvert.EncodeName(orderEventGroup.Key));
                        //Inner dictionary is event name in the group like "New Open" or "RM In Process"
                        foreach (var orderEvent in orderEventGroup.Value)
                        {
                            //Xml element for this order event
                            XElement xmlOrderEventPrintOptionSetting = new XElement(Regex.Replace(orderEvent.Key, @"\s+", ""));
                            // The event key loses its whitespace to form the element name. FromXML
                            // inserts a space before capitals to rebuild it, so New Open is stored
                            // as NewOpen and comes back as New Open. A space is restored only
                            // where a capital letter starts the next word.
                            xmlOrderEventPrintOptionSetting.Add(new XElement("Enabled", orderEvent.Value.LabelPrintEnabled));
                            xmlOrderEventPrintOptionSetting.Add(new XElement("WorkflowOption", orderEvent.Value.WorkflowOptionToPrint));

                            //Add this order event to the group element
                            xmlOrderEventPrintOption.Add(xmlOrderEventPrintOptionSetting);
                        }
                        //Add this order event group to xml
                        xmlWorkflowTypePrinting.Element("OrderEventSettings").Add(xmlOrderEventPrintOption);
                    }
                }

                //Add this workflow type to the xml for all workflow types
                xml.Element("WorkflowDrivenPrinting").Add(xmlWorkflowTypePrinting);
            }

            foreach (var item in UserSelectedPrinters)
            {
                // Only save these properties - the device will rediscover printers and match them later to 
                // reselect it, and find other info like the printer's current status
                XElement xmlUserPrinter = new XElement("Printer");
                // Putting the user name in an attribute rather than the element name means user
                // names need not be valid XML names. FromXML reads the key back from this
                // attribute.
                xmlUserPrinter.SetAttributeValue("user", item.Key);
                xmlUserPrinter.Add(new XElement("Name", item.Value.Name));
                xmlUserPrinter.Add(new XElement("Address", item.Value.Address));
                xmlUserPrinter.Add(new XElement("Type", item.Value.Type));
                xml.Element("UserSelectedPrinters").Add(xmlUserPrinter);
            }

            xml.Element("Receiving").Add(new XElement("UseOzReceivingBin", Receiving.UseOzReceivingBin));
            xml.Element("Receiving").Add(new XElement("ReceiveToLicensePlate", Receiving.ReceiveToLicensePlate));
            xml.Element("Picking").Add(new XElement("HideFullyPickedItems", Picking.HideFullyPickedItems));

            // Each location keeps its name, bin text and numeric bin ID. FromXML treats every
            // child of StagingLocations as a location, whatever its element name.
            foreach (StagingLocation location in StagingLocations)
            {
                XElement locationElement = new XElement("Location");
                locationElement.Add(new XElement("LocationName", location.LocationName));
                locationElement.Add(new XElement("StagingBin", location.StagingBin));
                locationElement.Add(new XElement("StagingBinId", location.StagingBinId));
                xml.Element("StagingLocations").Add(locationElement);
            }
            // EnableWavePicking is appended to Picking after the staging locations, so it follows
            // HideFullyPickedItems in the file. FromXML finds both by name, so their order does
            // not matter.
            xml.Element("Picking").Add(new XElement("EnableWavePicking", Picking.EnableWavePicking));

            return result;
        }
        /// <summary>
        /// Loads settings from the given root. Returns an empty string on success, or the message
        /// of the first exception thrown while reading. The collections are replaced before the try
        /// block and filled inside it, so a failure partway through leaves only what was read up to
        /// that point.
        /// </summary>
        public string FromXML(XElement xml)
        {
            string result = "";
            // New instances are assigned rather than the old ones cleared, so any reference to the
            // previous dictionaries, list or settings objects held elsewhere keeps the previous
            // contents.
            WorkflowDrivenPrinting = new Dictionary<string, WorkflowPrintingSettings>();
            UserSelectedPrinters = new Dictionary<string, Printer>();
            Receiving = new ReceivingSettings();
            Picking = new PickingSettings();
            StagingLocations = new List<StagingLocation>(); 

            try
            {
                // Unlike DeviceID below, these scalar properties are reassigned on every load,
                // using the fallback passed as the second argument.
                Company = ConfigurationHelpers.ParseString(xml.Element("Company"), "");
                Server = ConfigurationHelpers.ParseString(xml.Element("Server"), "");
                UseSecureConnection = ConfigurationHelpers.ParseBool(xml.Element("UseSecureConnection"), false);
                SavedUsername = ConfigurationHelpers.ParseString(xml.Element("SavedUsername"), "");
                LastUsername = ConfigurationHelpers.ParseString(xml.Element("LastUsername"), "");

                // The null check comes first because Value cannot be read from a missing element.
                // TryParse then rejects malformed text without throwing.
                if (xml.Element("DeviceID") != null && Guid.TryParse(xml.Element("DeviceID").Value, out Guid id))
                {
                    DeviceID = id;
                }

                SelectedScanner = ConfigurationHelpers.ParseString(xml.Element("SelectedScanner"), "");
                SelectedScannerDevice = ConfigurationHelpers.ParseString(xml.Element("SelectedScannerDevice"), "");
                SelectedScannerDeviceAddress = ConfigurationHelpers.ParseString(xml.Element("SelectedScannerDeviceAddress"), "");
                // SymbologySettings is not replaced beforehand, so it is updated in place.
                SymbologySettings.FromXML(xml);

                // Only the Picking, Receiving, LicensePlate and Manufacture groups are restored,
                // each by its own block. Any other workflow key written by ToXML is not read back.
                XElement workflowDrivenPrintingXmlGroup = xml.Element("WorkflowDrivenPrinting");
                if (workflowDrivenPrintingXmlGroup != null)
                {
                    //Picking workflow printing settings
                    XElement pickingGroup = workflowDrivenPrintingXmlGroup.Element("Picking");
                    if (pickingGroup != null)
                    {
                        //Create a new WorkflowPrintingSettings object to store this workflow's print settings
                        WorkflowPrintingSettings workflowPrintingSettings = new WorkflowPrintingSettings();
                        workflowPrintingSettings.WorkflowPrintingEnabled = ConfigurationHelpers.ParseBool(pickingGroup.Element("Enabled"), false);

                        //Has order printing options
                        if (pickingGroup.Element("OrderSettings") != null && pickingGroup.Element("OrderSettings").HasElements)
                        {
                            //Order setting elements exist
                            foreach (var orderSettingElement in pickingGroup.Element("OrderSettings").Elements())
                            {
                                OrderPrintOption orderPrintOption = new OrderPrintOption();
                                orderPrintOption.LabelPrintEnabled = ConfigurationHelpers.ParseBool(orderSettingElement.Element("Enabled"), false);
                                orderPrintOption.WorkflowOptionToPrint = ConfigurationHelpers.ParseString(orderSettingElement.Element("WorkflowOption"), "");
                                // Each OrderSettings child becomes an option keyed by its element
                                // name. Dictionary.Add throws on a repeated name, which ends the
                                // load and returns that exception's message.
                                workflowPrintingSettings.OrderPrintOptions.Add(orderSettingElement.Name.LocalName, orderPrintOption);
                            }
                        }

                        //Add this workflow type to the xml for all workflow types
                        WorkflowDrivenPrinting.Add("Picking", workflowPrintingSettings);
                    }

                    //Receiving workflow printing settings
                    XElement receivingXmlGroup = workflowDrivenPrintingXmlGroup.Element("Receiving");
                    if (receivingXmlGroup != null)
                    {
                        //Create a new WorkflowPrintingSettings object to store this workflow's print settings
                        WorkflowPrintingSettings workflowPrintingSettings = new WorkflowPrintingSettings();
                        workflowPrintingSettings.WorkflowPrintingEnabled = ConfigurationHelpers.ParseBool(receivingXmlGroup.Element("Enabled"), false);
                        workflowPrintingSettings.WorkflowOptionToPrint = ConfigurationHelpers.ParseString(receivingXmlGroup.Element("WorkflowOption"), "");

                        //Has order printing options
                        if (receivingXmlGroup.Element("OrderSettings") != null && receivingXmlGroup.Element("OrderSettings").HasElements)
                        {
                            //Order setting elements exist
                            foreach (var orderSettingElement in receivingXmlGroup.Element("OrderSettings").Elements())
                            {
                                OrderPrintOption orderPrintOption = new OrderPrintOption();
                                orderPrintOption.LabelPrintEnabled = ConfigurationHelpers.ParseBool(orderSettingElement.Element("Enabled"), false);
                                orderPrintOption.WorkflowOptionToPrint = ConfigurationHelpers.ParseString(orderSettingElement.Element("WorkflowOption"), "");
                                workflowPrintingSettings.OrderPrintOptions.Add(orderSettingElement.Name.LocalName, orderPrintOption);
                            }
                        }

                        //Add this workflow type to the xml for all workflow types
                        WorkflowDrivenPrinting.Add("Receiving", workflowPrintingSettings);
                    }

                    //License plate workflow printing settings
                    XElement licensePlateXmlGroup = workflowDrivenPrintingXmlGroup.Element("LicensePlate");
                    // LicensePlate keeps only its Enabled flag and WorkflowOption; no order or
                    // order-event settings are read for it.
                    if (licensePlateXmlGroup != null)
                    {
                        //Create a new WorkflowPrintingSettings object to store this workflow's print settings
                        WorkflowPrintingSettings workflowPrintingSettings = new WorkflowPrintingSettings();
                        workflowPrintingSettings.WorkflowPrintingEnabled = ConfigurationHelpers.ParseBool(licensePlateXmlGroup.Element("Enabled"), false);
                        workflowPrintingSettings.WorkflowOptionToPrint = ConfigurationHelpers.ParseString(licensePlateXmlGroup.Element("WorkflowOption"), "");
                        WorkflowDrivenPrinting.Add("LicensePlate", workflowPrintingSettings);
                    }

                    //Manufacture workflow printing settings
                    XElement manufactureXmlGroup = workflowDrivenPrintingXmlGroup.Element("Manufacture");
                    // Manufacture's events are rebuilt as a two-level dictionary, from group name
                    // to event name to print option, reversing the name changes ToXML made.
                    if (manufactureXmlGroup != null)
                    {
                        //Create a new WorkflowPrintingSettings object to store this workflow's print settings
                        WorkflowPrintingSettings workflowPrintingSettings = new WorkflowPrintingSettings();
                        //Is this workflow selected to be printed
                        workflowPrintingSettings.WorkflowPrintingEnabled = ConfigurationHelpers.ParseBool(manufactureXmlGroup.Element("Enabled"), false);

                        //Has order event printing settings
                        if (manufactureXmlGroup.Element("OrderEventSettings") != null && manufactureXmlGroup.Element("OrderEventSettings").HasElements)
                        {
                            //Event group xml collection
                            foreach (var orderEventXmlGroup in manufactureXmlGroup.Element("OrderEventSettings").Elements())
                            {
                                // Group names are decoded with XmlConvert.DecodeName, so
                                // Status_x0020_Change becomes Status Change again. A group with no
                                // event children is skipped and not added to the dictionary.
                                if (orderEventXmlGroup.HasElements)
                                {
                                    //Order event values created with print option
                                    workflowPrintingSettings.OrderEventPrintOptions.Add(XmlConvert.DecodeName(orderEventXmlGroup.Name.LocalName), new Dictionary<string, OrderPrintOption>());
                                    foreach (var orderEventXmlOption in orderEventXmlGroup.Elements())
                                    {
                                        OrderPrintOption orderPrintOption = new OrderPrintOption();
                                        orderPrintOption.LabelPrintEnabled = ConfigurationHelpers.ParseBool(orderEventXmlOption.Element("Enabled"), false);
                                        orderPrintOption.WorkflowOptionToPrint = ConfigurationHelpers.ParseString(orderEventXmlOption.Element("WorkflowOption"), "");

                                        //Takes something like "RMInProcess" and formats into "RM In Process"
                                        string optionNameData = Regex.Replace(orderEventXmlOption.Name.LocalName, @"((?<=\p{Ll})\p{Lu})|((?!\A)\p{Lu}(?>\p{Ll}))", " $0");

                                        //Add to the print settings outer group key name like "Creation" or "Status Change"
                                        workflowPrintingSettings.OrderEventPrintOptions[XmlConvert.DecodeName(orderEventXmlGroup.Name.LocalName)].Add(optionNameData, orderPrintOption);
                                    }
                                }

                            }
                        }

                        //Add this workflow type to the xml for all workflow types
                        WorkflowDrivenPrinting.Add("Manufacture", workflowPrintingSettings);
                    }
                }

                XElement printersXml = xml.Element("UserSelectedPrinters");
                if (printersXml != null && printersXml.HasElements)
                {
                    foreach (var printerXml in printersXml.Elements())
                    {
                        // Printers missing a Name or Address element are skipped, while Type may
                        // be absent.
                        if (printerXml.Element("Name") != null && printerXml.Element("Address") != null)
                        {
                            Printer printer = new Printer();
                            printer.Name = ConfigurationHelpers.ParseString(printerXml.Element("Name"), "");
                            printer.Address = ConfigurationHelpers.ParseString(printerXml.Element("Address"), "");
                            printer.Type = ConfigurationHelpers.ParseString(printerXml.Element("Type"), "");
                            // A Printer element without a user attribute, or with a user already
                            // added, throws here and ends the load with that exception's message.
                            UserSelectedPrinters.Add(printerXml.Attribute("user").Value, printer);
                        }
                    }
                }

                // If Receiving is absent, the new ReceivingSettings from the start of the load
                // keeps its constructor values. The fallback of true for UseOzReceivingBin matches
                // that constructor.
                XElement receiving = xml.Element("Receiving");
                if (receiving != null)
                {
                    Receiving.UseOzReceivingBin = ConfigurationHelpers.ParseBool(receiving.Element("UseOzReceivingBin"), true);
                    Receiving.ReceiveToLicensePlate = ConfigurationHelpers.ParseBool(receiving.Element("ReceiveToLicensePlate"), false);
                }

                XElement stagingLocations = xml.Element("StagingLocations");
                if (stagingLocations != null && stagingLocations.HasElements)
                {
                    foreach (var locationXml in stagingLocations.Elements())
                    {
                        StagingLocation location = new StagingLocation();
                        location.LocationName = ConfigurationHelpers.ParseString(locationXml.Element("LocationName"), "");
                        location.StagingBin = ConfigurationHelpers.ParseString(locationXml.Element("StagingBin"), "");
                        location.StagingBinId = ConfigurationHelpers.ParseInt(locationXml.Element("StagingBinId"), 0);
                        StagingLocations.Add(location);
                    }
                }

                // As with Receiving, a missing Picking element leaves the constructor values, and
                // the fallbacks here repeat them: wave picking on, HideFullyPickedItems off.
                XElement picking = xml.Element("Picking");
                if (picking != null)
                {
                    Picking.EnableWavePicking = ConfigurationHelpers.ParseBool(picking.Element("EnableWavePicking"), true);
                    Picking.HideFullyPickedItems = ConfigurationHelpers.ParseBool(picking.Element("HideFullyPickedItems"), false);
                }
            }
            catch (Exception e)
            {
                // Only the message is returned; the exception type and stack trace are dropped.
                result = e.Message;
            }

            return result;
        }
    }
}
