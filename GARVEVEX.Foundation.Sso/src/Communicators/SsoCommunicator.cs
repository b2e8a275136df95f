/*
 * Drives the two HTTP calls of SSO login: a preamble request for a username, then a user profile
 * request made with the auth ticket that the browser returns. Both request managers share one
 * HttpClientManager, built here with a 30 second timeout and redirects followed.
 * SendPreambleRequest must run first, because it stores the username that the profile request
 * passes on. Once a profile arrives, ProcessAuthTicket saves the ticket and, if configured, the
 * Geotab session.
 */
using GARVEVEX.Foundation.Comms.Communicators;
using GARVEVEX.Foundation.Core;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Sso.Interfaces;
using GARVEVEX.Foundation.Sso.Managers;
using GARVEVEX.Foundation.Sso.Models;
using GARVEVEX.Foundation.Sso.Services;
using System.Threading.Tasks;
using System.Web;

namespace GARVEVEX.Foundation.Sso.Communicators
{
    public class SsoCommunicator
    {
        private HttpClientManager HttpClientManager { get; set; }
        /// <summary>
        /// Set only by SendPreambleRequest, so it is null until then and is passed to the profile
        /// request as it stands.
        /// </summary>
        private string Username { get; set; }

        public SsoCommunicator()
        {
            HttpClientManager = new HttpClientManager()
            {
                TimeoutMsecs = 30000,
                AllowAutoRedirect = true,
            };
        }

        public async Task<SsoPreambleResponse> SendPreambleRequest(string username)
        {
            Username = username;
            var preambleRequestManager = new SsoPreambleRequestManager(HttpClientManager);
            return await preambleRequestManager.SendRequest(username);
        }

        public async Task<SsoUserProfile> ProcessAuthTicket(string authTicket)
        {
            // The profile manager appends the ticket straight into the query string, so it is
            // URL-encoded here. The raw ticket, not the encoded one, is what gets stored.
            var encodedAuthTicket = HttpUtility.UrlEncode(authTicket);
            SsoLogger.Debug("authTicket length: " + authTicket?.Length);
            SsoLogger.Debug("authTicketUrlEncoded length: " + encodedAuthTicket?.Length);

            var ssoUserProfile = await SendUserProfileRequest(encodedAuthTicket);

            if (ssoUserProfile != null)
            {
                SsoLogger.Debug("UserProfile -- user: " + ssoUserProfile.UserName);
                SsoLogger.Debug($"GeotabSession -- {ssoUserProfile.GeotabSession}");

                // Save Geotab session to key-value store
                if (Resolver.Resolve<ISsoService>().Config.CheckGeotabSession)
                {
                    Resolver.Resolve<IKeyValueStoreService>().SaveEntity(ssoUserProfile.GeotabSession);
                }

                // The ticket service keeps it only if the profile's expiration lies in the future.
                Resolver.Resolve<ISsoAuthTicketService>().SaveEntity(authTicket, ssoUserProfile.Expiration);

                return ssoUserProfile;
            }

            return null;
        }

        public async Task<SsoUserProfile> SendUserProfileRequest(string authTicket)
        {
            var userProfileRequestManager = new SsoUserProfileRequestManager(HttpClientManager);
            return await userProfileRequestManager.SendRequest(Username, authTicket);
        }
    }
}
