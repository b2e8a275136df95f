/*
 * XML shape of the preamble reply as XmlSerializer reads it. Plain elements hold host, service,
 * version, creation time and SSO method. The redirectUrl element's binding attribute and text
 * become SsoRedirectUrl. SsoService treats a missing redirectUrl as a failed preamble.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace GARVEVEX.Foundation.Sso.Models
{
    public class SsoPreambleResponse
    {
        [XmlElement("host")]
        public string Host { get; set; }
        [XmlElement("service")]
        public string Service { get; set; }
        [XmlElement("version")]
        public string Version { get; set; }
        [XmlElement("created")]
        public string CreatedDateTimeStr { get; set; }
        [XmlElement("ssoMethod")]
        public string SsoMethod { get; set; }
        [XmlElement("redirectUrl", Form = XmlSchemaForm.Unqualified)]
        public SsoRedirectUrl RedirectUrl { get; set; }
    }

    public class SsoRedirectUrl
    {
        [XmlAttribute("binding")]
        public string Binding { get; set; }
        [XmlText]
        public string Url { get; set; }
    }
}
