/*
 * Holds the Code 39 check digit mode, start/stop sending flag and length range, and round-trips
 * them through an XML element named Code39. ToXML emits that element; FromXML is handed its
 * parent, finds the Code39 child and leaves every setting untouched when that child is absent.
 */
using System;
using System.Xml.Linq;

namespace MidaDor.Symbology
{
    public class Code39SymbologySettings
    {
        public enum CheckDigitMode
        {
            Check,
            CheckAndStrip,
            NoCheck,
            None,
            ModulusOf43,
            HIBC
        }

        public Code39SymbologySettings()
        {
            CheckMode = CheckDigitMode.NoCheck;
            SendStartStop = false;
            // Minimum 0 with maximum 48; LengthSymbologySettings stores these as given and does
            // not check that the minimum stays below the maximum.
            LengthSettings = new LengthSymbologySettings()
            {
                MaximumLength = 48,
                MinimumLength = 0
            };
        }

        public CheckDigitMode CheckMode { get; set; }

        public bool SendStartStop { get; set; }

        public LengthSymbologySettings LengthSettings { get; set; }

        public XElement ToXML()
        {
            XElement element = new XElement("Code39");
            element.Add(new XElement("CheckDigitMode", CheckMode.ToString()));
            element.Add(new XElement("SendStartStop", SendStartStop));
            element.Add(LengthSettings.ToXML());
            return element;
        }

        public void FromXML(XElement xml)
        {
            if (xml.Element("Code39") != null)
            {
                // Enum.TryParse is case-sensitive here, so "nocheck" fails and resets to NoCheck;
                // it also accepts a numeric string, mapping "2" to NoCheck by position.
                if (Enum.TryParse(xml.Element("Code39")
                    .Element("CheckDigitMode").Value, out CheckDigitMode checkdigit))
                    CheckMode = checkdigit;
                else
                    CheckMode = CheckDigitMode.NoCheck;

                if (bool.TryParse(xml.Element("Code39")
                    .Element("SendStartStop").Value, out bool sendStart))
                    SendStartStop = sendStart;

                LengthSettings.FromXML(xml.Element("Code39"));
            }
        }
    }
}
