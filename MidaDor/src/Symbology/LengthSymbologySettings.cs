/*
 * Holds a minimum and maximum barcode length, written as a Lengths element with Minimum and
 * Maximum children; FromXML takes the element that contains Lengths, which is how the settings
 * classes embed it.
 */
using System.Xml.Linq;

namespace MidaDor.Symbology
{
    public class LengthSymbologySettings
    {
        public int MinimumLength { get; set; }

        public int MaximumLength { get; set; }

        public XElement ToXML()
        {
            XElement element = new XElement("Lengths");
            element.Add(new XElement("Minimum", MinimumLength));
            element.Add(new XElement("Maximum", MaximumLength));
            return element;
        }

        public void FromXML(XElement xml)
        {
            if(xml.Element("Lengths") != null)
            {
                // A bound int.TryParse rejects keeps its current value; both children must exist
                // once Lengths does.
                if (int.TryParse(xml.Element("Lengths").Element("Minimum").Value, out int min))
                    MinimumLength = min;

                if (int.TryParse(xml.Element("Lengths").Element("Maximum").Value, out int max))
                    MaximumLength = max;
            }
        }
    }
}
