/*
 * Event data for a successful SSO login, with an optional token. SsoService publishes it with
 * AuthToken left unset.
 */
using System;

namespace GARVEVEX.Foundation.Sso.Events
{
    public class SsoAuthorizedEventArgs : EventArgs
    {
        public SsoAuthorizedEventArgs()
        {
        }

        public SsoAuthorizedEventArgs(string authToken)
        {
            AuthToken = authToken;
        }

        public string AuthToken { get; set; }
    }
}
