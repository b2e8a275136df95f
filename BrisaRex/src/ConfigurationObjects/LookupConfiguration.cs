/*
 * Holds lookup settings: whether the preferred bin may be changed, printing labels, custom
 * controls tied to a page name, and item summary display options. The XML constructor runs the
 * parameterless one so both lists start empty. It then reads each section that is present and
 * keeps the starting values for the rest. ToXML writes a Lookup element with every section
 * included, using the child names the constructor reads. GetAvailableMobilePages lists the two
 * page-name constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace BrisaRex.ConfigurationObjects
{
    public class LookupConfiguration
    {
        /// <summary>
        /// These page names are also returned by GetAvailableMobilePages, in this order.
        /// </summary>
        public const string TransactionDetailPage = "Transaction Detail";
        public const string ItemDetailPage = "Item Detail";

        public LookupConfiguration()
        {
            AvailableLabels = new List<string>();
            CustomControls = new List<CustomControl>();
        }

        public LookupConfiguration(XElement lookupElement) : this()
        {
            if (lookupElement != null)
            {
                AllowPreferredBinChange = ConfigurationHelpers.ParseBool(lookupElement.Element("AllowPreferredBinChange"), false);

                XElement printingElement = lookupElement.Element("Printing");

                if (printingElement != null)
                {
                    DefaultLabel = ConfigurationHelpers.ParseString(printingElement.Element("DefaultLabel"), "");

                    // As in the license plate settings, labels are replaced only when
                    // AvailableLabels has children, and each child's text is taken regardless of
                    // its tag.
                    if (printingElement.Element("AvailableLabels") != null && printingElement.Element("AvailableLabels").HasElements)
                    {
                        List<string> availableLabelsTemp = new List<string>();

                        foreach(XElement l in printingElement?.Element("AvailableLabels")?.Elements())
                        {
                            availableLabelsTemp.Add(l.Value);
                        }

                        AvailableLabels = availableLabelsTemp;
                    }
                }

                XElement customControlsElement = lookupElement.Element("CustomControls");

                if (customControlsElement != null && customControlsElement.HasElements)
                {
                    foreach (XElement c in customControlsElement.Elements())
                    {
                        CustomControl newControl = new CustomControl();

                        newControl.CustomFieldID = ConfigurationHelpers.ParseInt(c.Element("CustomFieldID"), 0);
                        newControl.ID = ConfigurationHelpers.ParseInt(c.Element("ID"), 0);
                        newControl.LabelText = ConfigurationHelpers.ParseString(c.Element("LabelText"), "");
                        newControl.Page = ConfigurationHelpers.ParseString(c.Element("Page"), "");
                        // UseFieldNameAsLabel is passed true, unlike the false passed for the
                        // other flags. ShowFieldOnOrderItemPage is passed the control's current
                        // value rather than a literal.
                        newControl.UseFieldNameAsLabel = ConfigurationHelpers.ParseBool(c.Element("UseFieldNameAsLabel"), true);
                        newControl.ShowFieldOnOrderItemPage = ConfigurationHelpers.ParseBool(c.Element("ShowFieldOnOrderItemPage"), newControl.ShowFieldOnOrderItemPage);

                        ControlType ct;
                        // An empty or unknown name makes TryParse fail, which leaves ControlType
                        // at the value the new CustomControl already has. By default TryParse is
                        // case-sensitive and also accepts numeric strings.
                        if (Enum.TryParse(ConfigurationHelpers.ParseString(c.Element("ControlType"), ""), out ct))
                        {
                            newControl.ControlType = ct;
                        }

                        // A control whose ID is missing, or not above zero, is dropped. An entry
                        // read with ID 0 therefore never reaches CustomControls.
                        if (newControl.ID > 0)
                        {
                            CustomControls.Add(newControl);
                        }
                    }
                }

                var itemSummaryElement = lookupElement.Element("ItemSummary");
                // Without an ItemSummary element, the three flags stay false and the attribute
                // control id stays 0.
                if (itemSummaryElement != null)
                {
                    this.ShowItemSummaryImage = ConfigurationHelpers.ParseBool(itemSummaryElement.Element("ShowImage"), false);
                    this.ShowItemSummaryUPC = ConfigurationHelpers.ParseBool(itemSummaryElement.Element("ShowUPC"), false);
                    this.ShowItemSummaryUOM = ConfigurationHelpers.ParseBool(itemSummaryElement.Element("ShowUOM"), false);

                    this.ItemSummaryAttributeCustomControlId = ConfigurationHelpers.ParseInt(itemSummaryElement.Element("AttributeCustomControlId"), 0);

                }

            }
        }

        public string DefaultLabel { get; set; }

        public List<string> AvailableLabels { get; set; }

        public bool AllowPreferredBinChange { get; set; } = false;

        public List<CustomControl> CustomControls { get; set; }

        public bool ShowItemSummaryImage { get; set; }

        public bool ShowItemSummaryUPC { get; set; }

        public bool ShowItemSummaryUOM { get; set; }

        public int ItemSummaryAttributeCustomControlId { get; set; }

        /// <summary>
        /// Returns a new list on each call, so a caller changing it affects no other caller.
        /// </summary>
        public static IEnumerable<string> GetAvailableMobilePages()
        {
            var pages = new List<string>();

            pages.Add(LookupConfiguration.TransactionDetailPage);
            pages.Add(LookupConfiguration.ItemDetailPage);

            return pages;
        }

        /// <summary>
        /// Unlike the license plate writer, this always emits CustomControls and ItemSummary, even
        /// when they are empty or hold default values. The error value is always an empty string.
        /// </summary>
        public XElement ToXML(out string error)
        {
            var lookupElement = new XElement("Lookup");
            var printingElement = new XElement("Printing");
            var availableLabelsElement = new XElement("AvailableLabels");
            var customControlsElement = new XElement("CustomControls");
            var itemSummaryElement = new XElement("ItemSummary");

            error = string.Empty;

            lookupElement.Add(new XElement("AllowPreferredBinChange", AllowPreferredBinChange));

            printingElement.Add(new XElement("DefaultLabel", DefaultLabel));

            if (AvailableLabels != null)
            {
                foreach (var l in AvailableLabels)
                {
                    availableLabelsElement.Add(new XElement("Label", l));
                }
            }

            printingElement.Add(availableLabelsElement);

            lookupElement.Add(printingElement);

            // CustomControls is iterated without a null check; both constructors set it to a list.
            foreach (var c in CustomControls)
            {
                var newControlElement = new XElement("Control");

                newControlElement.Add(new XElement("ID", c.ID));
                // The enum is written by its name, which the constructor's Enum.TryParse reads
                // back.
                newControlElement.Add(new XElement("ControlType", c.ControlType));
                newControlElement.Add(new XElement("Page", c.Page));
                newControlElement.Add(new XElement("CustomFieldID", c.CustomFieldID));
                newControlElement.Add(new XElement("LabelText", c.LabelText));
                newControlElement.Add(new XElement("UseFieldNameAsLabel", c.UseFieldNameAsLabel));
                // ShowFieldOnOrderItemPage is written here and read back by the constructor.
                newControlElement.Add(new XElement("ShowFieldOnOrderItemPage", c.ShowFieldOnOrderItemPage));

                customControlsElement.Add(newControlElement);
            }

            lookupElement.Add(customControlsElement);

            itemSummaryElement.Add(new XElement("ShowImage", this.ShowItemSummaryImage));
            itemSummaryElement.Add(new XElement("ShowUPC", this.ShowItemSummaryUPC));
            itemSummaryElement.Add(new XElement("ShowUOM", this.ShowItemSummaryUOM));

            itemSummaryElement.Add(new XElement("AttributeCustomControlId", this.ItemSummaryAttributeCustomControlId));

            lookupElement.Add(itemSummaryElement);

            return lookupElement;
        }
    }
}
