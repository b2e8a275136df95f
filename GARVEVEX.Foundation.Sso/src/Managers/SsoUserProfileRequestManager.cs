/*
 * Sends the second SSO request, which trades an auth ticket for the user's profile. SendRequest
 * stores the ticket in AuthTicket before calling SendGlnRequest, because GetUrl reads it while the
 * base class builds the URL. The username passed to GetUrl does not appear in this URL. The
 * AddGlnHeader override sends the request with no Authorization header.
 */
using GARVEVEX.Foundation.Comms.Communicators;
using GARVEVEX.Foundation.Sso.Constants;
using GARVEVEX.Foundation.Sso.Models;
using GARVEVEX.Foundation.Sso.Services;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace GARVEVEX.Foundation.Sso.Managers
{
    public class SsoUserProfileRequestManager : SsoServiceRequestManager
    {
        public string AuthTicket { get; set; }
        public SsoUserProfileRequestManager(HttpClientManager httpClientManager) 
        {
            HttpClientManager = httpClientManager;
        }

        public async Task<SsoUserProfile> SendRequest(string username, string authTicket)
        {
            SsoLogger.Debug("Send UserProfile request");
            AuthTicket = authTicket;
            var respStr = await SendGlnRequest(username);
            SsoLogger.Debug("UserProfile response: " + respStr);
            return Deserialize(respStr);
        }

        private SsoUserProfile Deserialize(string respStr)
        {
            // A null or empty body gives null. SsoUserProfile swallows its own XML errors, so a
            // returned profile may have null fields, and SsoService checks UserName for that.
            if (!string.IsNullOrEmpty(respStr))
            {
                try
                {
                    return new SsoUserProfile(respStr);
                }
                catch (Exception parseEx)
                {
                    SsoLogger.Error(parseEx, parseEx.Message);
                }

            }

            return null;
        }

        public override string GetUrl(string username)
        {
            var strEndpointUri = new StringBuilder(GetServiceUrl(SsoServiceConstatnts.AccountRequestHandler));
            strEndpointUri.Append("?authTicket=" + AuthTicket);
            return strEndpointUri.ToString();
        }

        protected override void AddGlnHeader(HttpRequestMessage request)
        {
            SsoLogger.Debug("Do NOT add GLN header");
        }
    }
}
