/*
 * Holds whether UPC output includes the check digit and the number system digit, saved under a
 * node name the caller supplies; FromXML takes that node itself and expects both children in it.
 */
using System.Xml.Linq;

namespace MidaDor.Symbology
{
    public class UPCSymbologySettings
    {
        public bool SendCheckDigit { get; set; }
        public bool SendNumberSystem { get; set; }

        public XElement ToXML(string nodeName)
        {
            XElement element = new XElement(nodeName);
            element.Add(new XElement("SendCheckDigit", SendCheckDigit));
            element.Add(new XElement("SendNumberSystem", SendNumberSystem));
            return element;
        }

        public void FromXML(XElement xml)
        {
            // Each flag keeps its current value when bool.TryParse rejects the text.
            if (bool.TryParse(xml.Element("SendCheckDigit").Value, out bool sendCheck))
                SendCheckDigit = sendCheck;

            if (bool.TryParse(xml.Element("SendNumberSystem").Value, out bool sendNumber))
                SendNumberSystem = sendNumber;
        }
    }
}
