/*
 * Holds whether the EAN check digit is sent; the caller names the XML node, and FromXML must
 * receive that node itself, not its parent.
 */
using System.Xml.Linq;

namespace MidaDor.Symbology
{
    public class EANSymbologySettings
    {
        public bool SendCheckDigit { get; set; }

        public XElement ToXML(string nodeName)
        {
            XElement element = new XElement(nodeName);
            element.Add(new XElement("SendCheckDigit", SendCheckDigit));
            return element;
        }

        public void FromXML(XElement xml)
        {
            if (bool.TryParse(xml.Element("SendCheckDigit").Value, out bool sendCheck))
                SendCheckDigit = sendCheck;
        }
    }
}
