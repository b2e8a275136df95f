/*
 * Holds a postal barcode type selection and two flags for sending Postnet and Planet check digits,
 * written as an XML element named Postal with Type, SendPostnetCheckDigit and SendPlanetCheckDigit
 * children. FromXML looks that element up under the element it is given and, like the other
 * settings classes, expects all three children once Postal is present. Unlike the other symbology
 * classes here, it carries no length range.
 */
using System;
using System.Xml.Linq;

namespace MidaDor.Symbology
{
    public class PostalSymbologySettings
    {
        /// <summary>
        /// Saved by member name, so renaming a member makes its saved text fall back to None on
        /// load; reordering only matters if a numeric string was stored, since Enum.TryParse maps
        /// numbers by position.
        /// </summary>
        public enum PostalType
        {
            Dutch,
            Planet,
            Postnet,
            Bpo,
            InfoMailAndBpo,
            Upu,
            Usps,
            PostnetPlusBnb,
            PlanetAndPostnet,
            PlanetAndUpu,
            PostnetAndUpu,
            PlanetAndUsps,
            PostnetAndUsps,
            UpuAndUsps,
            PlanetAndPostnetPlusBnb,
            PostnetAndUpuPlusBnb,
            PostnetAndUspsPlusBnb,
            PlanetAndPostnetAndUpuAndUspsPlusBnb,
            Canada,
            PlanetAndPostnetAndUpuAndUsps,
            PlanetAndPostnetAndUspsPlusBnB,
            PlanetAndPostnetAndUpuPlusBnB,
            PostnetAndUpuAndUsps,
            PlanetAndUpuAndUsps,
            PlanetAndPostnetAndUsps,
            PlanetAndPostnetAndUpu,
            PostnetAndUpuAndUspsPlusBnb,
            Japan,
            Australia,
            None,
            InfoMail,
            AustraliaPostalCustomerBarcode,
            AustralianPost,
            AustralianPostRedirect,
            AustralianPostReplyPaid,
            AustralianPostRouting,
            AustralianPostReturnToSender,
            Aztec,
            BPO4State,
            DutchPostalCode,
            DutchPostalCodeInverse,
            IntelligentMail,
            JapanPost,
            JapanPostInverse,
            MailMark2D,
            MaxicodeStructuredCarrier,
            MaxicodeStructuredCarrierInverse,
            PrimaIDData,
            PrimaIDDataInverse,
            RoyalMailCMDM,
            RoyalMailCMDMInverse,
            RoyalMailRM4SCC,
            SingaporePostalCode,
            SingaporePostalCodeInverse,
            SwedenPostÍTäkt,
            SwedenPostÍTäkt25,
            SwissPostalCode,
            SwissPostalCodeInverse,
            USPSJapan,
            USPSJapanInverse
        }

        /// <summary>
        /// Starts with no postal type and neither check digit sent.
        /// </summary>
        public PostalSymbologySettings()
        {
            Type = PostalType.None;
            SendPostnetCheckDigit = false;
            SendPlanetCheckDigit = false;
        }

        public PostalType Type { get; set; }

        public bool SendPostnetCheckDigit { get; set; }

        public bool SendPlanetCheckDigit { get; set; }

        /// <summary>
        /// Booleans are written through XElement's value conversion as lowercase "true" or "false",
        /// which bool.TryParse reads back.
        /// </summary>
        public XElement ToXML()
        {
            XElement element = new XElement("Postal");
            element.Add(new XElement("Type", Type.ToString()));
            element.Add(new XElement("SendPostnetCheckDigit", SendPostnetCheckDigit));
            element.Add(new XElement("SendPlanetCheckDigit", SendPlanetCheckDigit));
            return element;
        }

        public void FromXML(XElement xml)
        {
            if(xml.Element("Postal") != null)
            {
                // Type resets to None on an unrecognized name, the same as the constructor
                // default, while the two flags below keep their current values when bool.TryParse
                // rejects them.
                if (Enum.TryParse(xml.Element("Postal")
                    .Element("Type").Value, out PostalType type))
                    Type = type;
                else
                    Type = PostalType.None;

                if (bool.TryParse(xml.Element("Postal")
                    .Element("SendPostnetCheckDigit").Value, out bool sendPostnet))
                    SendPostnetCheckDigit = sendPostnet;

                if (bool.TryParse(xml.Element("Postal")
                    .Element("SendPlanetCheckDigit").Value, out bool sendPlanet))
                    SendPlanetCheckDigit = sendPlanet;
            }
        }
    }
}
