/*
 * Holds the Code 93 high-density flag and length range and round-trips them through an XML element
 * named Code93, which FromXML looks for under the element it is given.
 */
using System.Xml.Linq;

namespace MidaDor.Symbology
{
    public class Code93SymbologySettings
    {
        public Code93SymbologySettings()
        {
            HighDensity = false;
            LengthSettings = new LengthSymbologySettings()
            {
                MaximumLength = 80,
                MinimumLength = 0
            };
        }

        public bool HighDensity { get; set; }

        public LengthSymbologySettings LengthSettings { get; set; }

        public XElement ToXML()
        {
            XElement element = new XElement("Code93");
            element.Add(new XElement("HighDensity", HighDensity));
            element.Add(LengthSettings.ToXML());
            return element;
        }

        public void FromXML(XElement xml)
        {
            if(xml.Element("Code93") != null)
            {
                // Unlike the enum-based settings, a value bool.TryParse rejects keeps the current
                // HighDensity rather than resetting it; "True" and "false" are accepted regardless
                // of letter case.
                if(bool.TryParse(xml.Element("Code93")
                    .Element("HighDensity").Value, out bool highDensity))
                    HighDensity = highDensity;

                LengthSettings.FromXML(xml.Element("Code93"));
            }
        }
    }
}
