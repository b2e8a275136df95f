/*
 * Holds Codabar decoding options (check digit handling, whether start and stop characters are
 * sent, and the allowed length range) and round-trips them through an XML element named Codabar.
 * ToXML returns that element itself, while FromXML expects its parent and looks the Codabar child
 * up, so a saved element must be wrapped before it is read back.
 */
using System;
using System.Xml.Linq;

namespace MidaDor.Symbology
{
    public class CodabarSymbologySettings
    {
        public enum CheckDigitMode
        {
            Check,
            CheckAndStrip,
            NoCheck,
            None,
            ModulusOf16,
            IBM
        }

        public CodabarSymbologySettings()
        {
            CheckMode = CheckDigitMode.NoCheck;
            SendStartStop = false;
            LengthSettings = new LengthSymbologySettings()
            {
                MaximumLength = 60,
                MinimumLength = 2
            };
        }

        public CheckDigitMode CheckMode { get; set; }

        public bool SendStartStop { get; set; }

        public LengthSymbologySettings LengthSettings { get; set; }

        public XElement ToXML()
        {
            XElement element = new XElement("Codabar");
            element.Add(new XElement("CheckDigitMode", CheckMode.ToString()));
            element.Add(new XElement("SendStartStop", SendStartStop));
            element.Add(LengthSettings.ToXML());
            return element;
        }

        public void FromXML(XElement xml)
        {
            if (xml.Element("Codabar") != null)
            {
                // An unrecognized mode name resets CheckMode to NoCheck, whereas an unparsable
                // SendStartStop below leaves the current value; the CheckDigitMode and
                // SendStartStop children must both be present once Codabar is.
                if (Enum.TryParse(xml.Element("Codabar")
                    .Element("CheckDigitMode").Value, out CheckDigitMode checkDigitMode))
                    CheckMode = checkDigitMode;
                else
                    CheckMode = CheckDigitMode.NoCheck;

                if (bool.TryParse(xml.Element("Codabar")
                    .Element("SendStartStop").Value, out bool sendStart))
                    SendStartStop = sendStart;

                LengthSettings.FromXML(xml.Element("Codabar"));
            }
        }
    }
}
