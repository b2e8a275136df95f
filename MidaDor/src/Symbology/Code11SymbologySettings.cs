/*
 * Holds the Code 11 check digit mode and length range and round-trips them through an XML element
 * named Code11; ToXML returns that element, and FromXML expects its parent and does nothing when
 * no Code11 child exists.
 */
using System;
using System.Xml.Linq;

namespace MidaDor.Symbology
{
    public class Code11SymbologySettings
    {
        public enum CheckDigitMode
        {
            DoubleDigitCheck,
            DoubleDigitCheckAndStrip,
            SingleDigitCheck,
            SingleDigitCheckAndStrip,
            None,
            OneModulo11,
            TwoModulo11,
            OneTwoModulo11
        }

        public Code11SymbologySettings()
        {
            // DoubleDigitCheckAndStrip is also the value FromXML falls back to, so the default and
            // the parse fallback must be changed together.
            CheckMode = CheckDigitMode.DoubleDigitCheckAndStrip;
            LengthSettings = new LengthSymbologySettings()
            {
                MaximumLength = 80,
                MinimumLength = 1
            };
        }

        public CheckDigitMode CheckMode { get; set; }

        public LengthSymbologySettings LengthSettings { get; set; }

        public XElement ToXML()
        {
            XElement element = new XElement("Code11");
            element.Add(new XElement("CheckDigitMode", CheckMode.ToString()));
            element.Add(LengthSettings.ToXML());
            return element;
        }

        public void FromXML(XElement xml)
        {
            if (xml.Element("Code11") != null)
            {
                // Modes are saved by member name, so renaming a member makes older saved text fall
                // back to the default on load.
                if (Enum.TryParse(xml.Element("Code11")
                    .Element("CheckDigitMode").Value, out CheckDigitMode checkdigit))
                    CheckMode = checkdigit;
                else
                    CheckMode = CheckDigitMode.DoubleDigitCheckAndStrip;

                LengthSettings.FromXML(xml.Element("Code11"));
            }
        }
    }
}
