/*
 * Builds a user profile from the SOAP XML of the profile reply. The constructor visits every
 * element at any depth and picks values by local name, so namespaces and nesting are ignored. A
 * later element with the same name overwrites an earlier one. appEntry elements carry key and
 * value attributes, and the one keyed geotabsession becomes a GeotabSession. A parse error is
 * swallowed, keeping whatever fields were read before it.
 */
using GARVEVEX.Foundation.Sso.Services;
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.Xml.Linq;

namespace GARVEVEX.Foundation.Sso.Models
{
    public class SsoUserProfile
    {
        public string UserName { get; private set; }
        public string FirstName { get; private set; }
        public string LastName { get; private set; }
        public DateTime? Expiration { get; set; }
        public GeotabSession GeotabSession { get; private set; }

        public SsoUserProfile(string soapXml)
        {
            try
            {
                XDocument xdoc = XDocument.Parse(soapXml);
                var children = xdoc.Descendants();

                foreach (var xelem in children)
                {
                    switch (xelem.Name.LocalName)
                    {
                        case "appEntry":
                            ProcessAppEntry(xelem);
                            break;

                        case "username":
                            UserName = xelem.Value;
                            break;

                        case "firstName":
                            FirstName = xelem.Value;
                            break;

                        case "lastName":
                            LastName = xelem.Value;
                            break;

                        case "expirationDate":
                            // When parsing fails, expiration is DateTime.MinValue and is still
                            // assigned. Expiration is then non-null but long past, so the ticket
                            // service will not store the ticket.
                            DateTime.TryParse(xelem.Value,
                                CultureInfo.InvariantCulture,
                                DateTimeStyles.None,
                                out var expiration);

                            Expiration = expiration;
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void ProcessAppEntry(XElement xelem)
        {
            var entry = GetAppEntry(xelem);
            if (entry.Key == "geotabsession")
            {
                SsoLogger.Info("GeotabDrive geotabsession received");
                ParseGlnGeotabSession(entry.Value);
            }
        }

        private AppEntry GetAppEntry(XElement xelem)
        {
            // Attributes other than key and value are ignored, and a missing one stays null.
            var rtn = new AppEntry();
            foreach (var attElem in xelem.Attributes())
            {
                if (attElem.Name.LocalName == "key")
                {
                    rtn.Key = attElem.Value;
                }

                if (attElem.Name.LocalName == "value")
                {
                    rtn.Value = attElem.Value;
                }
            }

            return rtn;
        }

        public class AppEntry
        {
            public string Key { get; set; }
            public string Value { get; set; }
        }

        private void ParseGlnGeotabSession(string sessionStr)
        {
            try
            {
                // Need to convert sessionStr to a JSON object with database, userName, sessionId and server
                var data = "{" + sessionStr.Replace("(", "").Replace(")", "") + "}";
                // After the parentheses are dropped, the remaining text is wrapped in braces. For
                // example, ("database":"db","server":"s") becomes {"database":"db","server":"s"}.
                // A null value attribute or any text that is not then valid JSON throws, which is
                // logged and leaves GeotabSession null.
                GeotabSession = JsonConvert.DeserializeObject<GeotabSession>(data);
            }
            catch (Exception ex)
            {
                SsoLogger.Error(ex, "GLN Geotab session parsing failed");
                GeotabSession = null;
            }

        }

    }
}
