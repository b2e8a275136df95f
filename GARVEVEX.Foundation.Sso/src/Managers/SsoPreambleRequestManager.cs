/*
 * Sends the first SSO request, the preamble, which returns a redirect URL for the browser step of
 * a given user's login. SendRequest goes through the base class's SendGlnRequest, which calls back
 * into GetUrl to build the query string. The reply text is then parsed as XML. The constructor
 * takes the shared HttpClientManager.
 */
using GARVEVEX.Foundation.Comms.Communicators;
using GARVEVEX.Foundation.Core;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Core.Xml;
using GARVEVEX.Foundation.Sso.Constants;
using GARVEVEX.Foundation.Sso.Helpers;
using GARVEVEX.Foundation.Sso.Interfaces;
using GARVEVEX.Foundation.Sso.Models;
using GARVEVEX.Foundation.Sso.Services;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using GARVEVEX.Foundation.Comms.Helpers;
using GARVEVEX.Foundation.Core.UnityExt;

namespace GARVEVEX.Foundation.Sso.Managers
{
    public class SsoPreambleRequestManager : SsoServiceRequestManager
    {
        public SsoPreambleRequestManager(HttpClientManager httpClientManager)
        {
            HttpClientManager = httpClientManager;
        }

        public async Task<SsoPreambleResponse> SendRequest(string username)
        {
            SsoLogger.Debug("Send Preamble request");
            var respStr = await SendGlnRequest(username);
            SsoLogger.Debug("Preamble response: " + respStr);
            return Deserialize(respStr);
        }

        private SsoPreambleResponse Deserialize(string respStr)
        {
            // A null reply means the HTTP call failed and was already logged. An XML parse failure
            // is handed to ProcessGlnSoapError to check for a SOAP fault, and in both cases the
            // caller gets null.
            if (respStr != null)
            {
                try
                {
                    return Serializer.Deserialize<SsoPreambleResponse>(respStr);
                }
                catch (Exception responseEx)
                {
                    ProcessGlnSoapError(respStr, responseEx);
                }
            }

            return null;
        }

        public override string GetUrl(string username)
        {
            var strEndpointUri = new StringBuilder(GetServiceUrl(SsoServiceConstatnts.PreambleRequestHandler));
            strEndpointUri.Append("?username=" + username);
            strEndpointUri.Append("&appSymbol=mlx");

            // The test indicator is added only outside production: P when production SSO is
            // enabled, otherwise T. A production configuration sends neither.
            if (!IsProduction())
            {
                if (Resolver.Resolve<ISsoService>().Config.EnableProductionSso)
                {
                    strEndpointUri.Append("&testIndicator=P");
                }
                else
                {
                    strEndpointUri.Append("&testIndicator=T");
                }
            }

            strEndpointUri.Append($"&deepLink={BrowserRedirect.BuildRedirectPath(SsoServiceConstatnts.RedirectTarget)}");
            return strEndpointUri.ToString();
        }

        private bool IsProduction()
        {
            return Resolver.Resolve<ISsoService>().Config.IsProduction;
        }
    }
}
