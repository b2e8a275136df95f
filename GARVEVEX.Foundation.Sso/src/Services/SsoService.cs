/*
 * Runs SSO login from start to outcome. SendRequest starts a 45 second one-shot timer, sends the
 * preamble and opens the browser at the returned redirect URL. The browser comes back through the
 * DSGF-BrowserRedirect event, where OnBrowserRedirect takes the auth ticket from the query and
 * fetches the profile on a background task. The flow ends in LoginSuccessful or
 * SendLoginUnsuccessfulEvent, and both cancel the timer; if neither runs first, the timer reports
 * a timeout.
 */
using GARVEVEX.Foundation.Comms.Events;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Utils;
using GARVEVEX.Foundation.Sso.Communicators;
using GARVEVEX.Foundation.Sso.Events;
using GARVEVEX.Foundation.Sso.Helpers;
using GARVEVEX.Foundation.Sso.Interfaces;
using GARVEVEX.Foundation.Sso.Models;
using System;
using System.Threading.Tasks;
using GARVEVEX.Foundation.Core;
using GARVEVEX.Foundation.Core.UnityExt;
using System.Web;
using SimpleEventBroker = GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker;

namespace GARVEVEX.Foundation.Sso.Services
{
    public class SsoService : ISsoService
    {
        SsoCommunicator ssoCommunicator = new SsoCommunicator();
        /// <summary>
        /// Resolved when the service is constructed, so ISsoAuthenticator must already be
        /// registered by then.
        /// </summary>
        ISsoAuthenticator ssoAuthenticator = Resolver.Resolve<ISsoAuthenticator>();
        ReusableCancellationTokenSource cancelToken = new ReusableCancellationTokenSource();
        ActionTimer ssoTimeoutTimer = new ActionTimer(45000);

        public SsoConfiguration Config { get; set; }
        public string AuthTicket { get; set; }
        public string EncodedAuthTicket { get; set; }
        public SsoUserProfile UserProfile { get; private set; }

        [SimpleEventBroker.Publishes("DSGF-SsoSaveUserId")]
        public event EventHandler<SsoSaveUserIdEventArgs> SsoSaveUserIdEvent;

        #region public methods

        /// <summary>
        /// Sends SSO authentication request trigger
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public async Task SendRequest(string username)
        {
            // Start sso timeout timer
            ssoTimeoutTimer.OneShot(OnSsoTimeout);

            var response = await ssoCommunicator.SendPreambleRequest(username);

            // Authorize is not awaited, so SendRequest finishes once the browser is launched. The
            // outcome arrives later through OnBrowserRedirect or the timeout.
            if (response?.RedirectUrl != null)
            {
                // Launch external browser to complete auth
                ssoAuthenticator.Authorize(response.RedirectUrl.Url);
            }
            else
            {
                // Handle error case
                SsoLogger.Error("preamble request failed");
                SendLoginUnsuccessfulEvent(false, true);    // isInternalError (not due to SSO timeout)
            }
        }

        [SimpleEventBroker.SubscribesTo("DSGF-BrowserRedirect", typeof(EventHandler<BrowserRedirectEventArgs>))]
        public void OnBrowserRedirect(object sender, BrowserRedirectEventArgs e)
        {
            var uri = new Uri(e.UriString);
            // Only redirects whose host is "login", the value of
            // SsoServiceConstatnts.RedirectTarget, are handled. Others are ignored.
            if (uri.Host == "login")
            {
                SsoLogger.Debug("uri.Query length: " + uri.Query.Length);
                AuthTicket = ExtractAuthTicket(uri.Query);
                if (AuthTicket != null)
                {
                    // The profile request runs on a thread-pool task, so this handler returns at
                    // once and success or failure is reported from that task.
                    Task.Run(async () =>
                    {
                        // Get user profile and send event to driver
                        var userProfile = await ssoCommunicator.ProcessAuthTicket(AuthTicket);
                        // A profile without a user name counts as a failure, which covers a SOAP
                        // reply that could not be read or was only partly read.
                        if (userProfile?.UserName != null)
                        {
                            // Login success
                            LoginSuccessful(userProfile);
                        }
                        else
                        {
                            LoginFailed("user profile not received");
                        }
                    });
                }
                else
                {
                    LoginFailed("authTicket not found");
                }
            }
        }

        #endregion

        #region protected methods

        protected string ExtractAuthTicket(string query)
        {
            string keyFound = "authTicket";
            // Takes everything after "authTicket" and one more character, the "=", up to the end
            // of the query. For example, "?authTicket=a%2Bb" gives "a%2Bb", which decodes to
            // "a+b". Any parameter after the ticket stays in the value.
            int startIndex = query.IndexOf(keyFound);

            if (startIndex >= 0)
            {
                var encodedTicket = query.Substring(startIndex + keyFound.Length + 1);
                EncodedAuthTicket = encodedTicket;

                // remember to url decode the string
                return HttpUtility.UrlDecode(encodedTicket);
            }

            return null;
        }

        #endregion

        #region private methods

        private void OnSsoTimeout()
        {
            SsoLogger.Warning("Login timeout");
            SendLoginUnsuccessfulEvent(true, false);  // isSsoTimeout
        }

        private void SetDriverIdWithoutSsoDomain()
        {
            if (Config.SsoEnabled && !string.IsNullOrEmpty(Config.DriverId))
            {
                // Publishes the part before the last '@', so "d1@sub@dom" gives "d1@sub". Nothing
                // is published when SSO is disabled, the id is empty, or '@' is missing or comes
                // first.
                int index = Config.DriverId.LastIndexOf("@");
                if (index > 0)
                {
                    Resolver.Resolve<IEventUtil>().PublishEvent(this, SsoSaveUserIdEvent, new SsoSaveUserIdEventArgs(Config.DriverId.Substring(0, index)));
                }
            }
        }

        #endregion

        #region login success/fail

        [SimpleEventBroker.Publishes("DSGF-SsoAuthorized", typeof(EventHandler<SsoAuthorizedEventArgs>))]
        public event EventHandler<SsoAuthorizedEventArgs> SsoAuthorizedEvent;

        private void LoginSuccessful(SsoUserProfile userProfile)
        {
            // Cancel sso timeout timer
            ssoTimeoutTimer.Cancel();

            // Set before the event goes out, so subscribers can read it through
            // ISsoService.UserProfile.
            UserProfile = userProfile;
            SetDriverIdWithoutSsoDomain();
            var args = new SsoAuthorizedEventArgs();
            Resolver.Resolve<IEventUtil>().PublishEvent(this, SsoAuthorizedEvent, args);
        }

        private void LoginFailed(string logInfo)
        {
            SsoLogger.Warning("Login failed: " + logInfo);
            SendLoginUnsuccessfulEvent();
        }

        [SimpleEventBroker.Publishes("DSGF-LoginUnsuccessful")]
        public event EventHandler<LoginUnsuccessfulEventArgs> LoginUnsuccessfulEvent;

        private void SendLoginUnsuccessfulEvent(bool isSsoTimeout = false, bool isInternalError = false)
        {
            // Cancel sso timeout timer
            ssoTimeoutTimer.Cancel();

            // Raised directly, unlike the authorized event, which goes through IEventUtil. A
            // timeout sets isSsoTimeout, a failed preamble sets isInternalError, and other
            // failures set neither.
            LoginUnsuccessfulEvent?.Invoke(this, new LoginUnsuccessfulEventArgs(isInternalError)
            {
                IsSsoTimeout = isSsoTimeout
            });
        }

        #endregion

    }
}
