/*
 * Maps a SOAP 1.1 envelope for XmlSerializer down to its fault detail, along the path Envelope,
 * Body, Fault, detail, then errorCode and errorMessage; any part the answer lacks stays null.
 */
using System.Xml.Serialization;

namespace GARVEVEX.Foundation.Comms.Models
{
    /// <summary>
    /// SOAP 1.1 envelope of a GLN service answer; read for the fault detail when the expected
    /// response does not parse.
    /// </summary>
    [XmlRoot("Envelope", Namespace = SoapNamespace)]
    public class GlnSoapEnvelope
    {
        /// <summary>
        /// Envelope, Body and Fault are read in this namespace; detail, errorCode and errorMessage
        /// are read with no namespace (Namespace = "").
        /// </summary>
        public const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        [XmlElement("Body", Namespace = SoapNamespace)]
        public GlnSoapBody Body { get; set; }
    }

    public class GlnSoapBody
    {
        [XmlElement("Fault", Namespace = GlnSoapEnvelope.SoapNamespace)]
        public GlnSoapFault Fault { get; set; }
    }

    public class GlnSoapFault
    {
        [XmlElement("detail", Namespace = "")]
        public GlnErrorDetail Detail { get; set; }
    }

    public class GlnErrorDetail
    {
        [XmlElement("errorCode", Namespace = "")]
        public string ErrorCode { get; set; }

        [XmlElement("errorMessage", Namespace = "")]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// A detail counts only when it carries an error code; a message alone does not make it
        /// valid.
        /// </summary>
        public bool IsValid => !string.IsNullOrEmpty(ErrorCode);

        public override string ToString()
        {
            return $"Code: {ErrorCode}  Message: {ErrorMessage}";
        }
    }
}
