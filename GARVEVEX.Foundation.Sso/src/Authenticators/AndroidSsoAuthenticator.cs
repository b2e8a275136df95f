/*
 * Runs the browser step of SSO login through the Xamarin.Essentials web authenticator. It opens
 * the given authorize URL and waits for the browser to return to the app's redirect scheme. It
 * then returns the access token from that result. Any exception is logged and becomes an empty
 * string instead of being thrown.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using GARVEVEX.Foundation.Comms.Helpers;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Sso.Interfaces;
using GARVEVEX.Foundation.Sso.Models;
using GARVEVEX.Foundation.Sso.Services;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace GARVEVEX.Foundation.Sso.Authenticators
{
    public class AndroidSsoAuthenticator : ISsoAuthenticator
    {
        public async Task<string> Authorize(string authorizeUrl)
        {
            var deviceId = Resolver.Resolve<ISsoService>().Config.DeviceId;
            var uri = new Uri(authorizeUrl);
            var redirectUrl = new Uri(BrowserRedirect.SchemeDataPath);

            SsoLogger.Debug("authenticator authorizeUrl: " + authorizeUrl);
            SsoLogger.Debug("authenticator redirectUrl:  " + BrowserRedirect.SchemeDataPath);

            try
            {
                return (await WebAuthenticator.AuthenticateAsync(uri, redirectUrl))?.AccessToken;
            }
            catch (Exception authEx)
            {
                SsoLogger.Error(authEx, $"SsoAuthenticator error: " + authEx.Message);
            }

            // Reached only when AuthenticateAsync throws. A null result instead yields null
            // through the ?. operator above.
            return string.Empty;
        }
    }
}
