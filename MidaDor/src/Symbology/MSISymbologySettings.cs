/*
 * Holds the MSI check digit mode and length range and round-trips them through an XML element
 * named MSI; ToXML returns that element and FromXML reads it from beneath the element it is
 * passed, skipping everything when it is missing.
 */
using System;
using System.Xml.Linq;

namespace MidaDor.Symbology
{
    public class MSISymbologySettings
    {
        /// <summary>
        /// Fourteen modes, stored in XML by name; the default NoCheck sits third, so a numeric
        /// string "2" also parses to it.
        /// </summary>
        public enum CheckDigitMode
        {
            DoubleMod10Check,
            DoubleMod10CheckAndStrip,
            NoCheck,
            SingleMod10Check,
            SingleMod10CheckAndStrip,
            SingleMod11PlusMod10Check,
            SingleMod11PlusMod10CheckAndStrip,
            None,
            TypeMod10,
            TwoMod10,
            Type1MiiMod10,
            Type2MiiMod10,
            Type1Amod11,
            Type2Amod11
        }

        public MSISymbologySettings()
        {
            CheckMode = CheckDigitMode.NoCheck;
            // Each default bound of 4 to 48 is overwritten by FromXML only if its saved text
            // parses as an int.
            LengthSettings = new LengthSymbologySettings()
            {
                MaximumLength = 48,
                MinimumLength = 4
            };
        }

        public CheckDigitMode CheckMode { get; set; }

        public LengthSymbologySettings LengthSettings { get; set; }

        public XElement ToXML()
        {
            XElement element = new XElement("MSI");
            element.Add(new XElement("CheckDigitMode", CheckMode.ToString()));
            element.Add(LengthSettings.ToXML());
            return element;
        }

        public void FromXML(XElement xml)
        {
            if (xml.Element("MSI") != null)
            {
                if (Enum.TryParse(xml.Element("MSI")
                    .Element("CheckDigitMode").Value, out CheckDigitMode checkDigitMode))
                    CheckMode = checkDigitMode;
                else
                    CheckMode = CheckDigitMode.NoCheck;

                LengthSettings.FromXML(xml.Element("MSI"));
            }
        }
    }
}
