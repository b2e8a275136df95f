/*
 * Holds the Interleaved 2 of 5 check digit mode and length range, round-tripped through an XML
 * element spelled Interleaved2of5 with a lowercase "of"; FromXML searches its argument's children
 * for that exact name.
 */
using System;
using System.Xml.Linq;

namespace MidaDor.Symbology
{
    public class Interleaved2Of5SymbologySettings
    {
        public enum CheckDigitMode
        {
            Check,
            CheckAndStrip,
            NoCheck,
            None,
            ModulusOf10,
            ModulusOf103
        }

        public Interleaved2Of5SymbologySettings()
        {
            CheckMode = CheckDigitMode.NoCheck;
            LengthSettings = new LengthSymbologySettings()
            {
                MaximumLength = 80,
                MinimumLength = 2
            };
        }

        public CheckDigitMode CheckMode { get; set; }

        public LengthSymbologySettings LengthSettings { get; set; }

        public XElement ToXML()
        {
            // XML names are case-sensitive, so this spelling must stay identical to the three
            // lookups in FromXML or saved settings will not load.
            XElement element = new XElement("Interleaved2of5");
            element.Add(new XElement("CheckDigitMode", CheckMode.ToString()));
            element.Add(LengthSettings.ToXML());
            return element;
        }

        public void FromXML(XElement xml)
        {
            if (xml.Element("Interleaved2of5") != null)
            {
                // An unknown mode name falls back to NoCheck, the constructor default.
                if (Enum.TryParse(xml.Element("Interleaved2of5")
                    .Element("CheckDigitMode").Value, out CheckDigitMode checkDigitMode))
                    CheckMode = checkDigitMode;
                else
                    CheckMode = CheckDigitMode.NoCheck;

                LengthSettings.FromXML(xml.Element("Interleaved2of5"));
            }
        }
    }
}
