/*
 * Fixed keys, per-environment service base URLs and handler names. Request managers join a base
 * URL, the /GlnSsoService/ path and one handler name.
 */
namespace GARVEVEX.Foundation.Sso.Constants
{
    public class SsoServiceConstatnts
    {
        public const string SsoUserNameKey = "SsoUsername";
        /// <summary>
        /// Matches the host value "login" that SsoService.OnBrowserRedirect checks literally.
        /// </summary>
        public const string RedirectTarget = "login";

        public const string AuthTicketKey = "authTicket";

        public const string DevServiceUrl = "https://dev.sso-service.example";
        public const string PreProdServiceUrl = "https://test.sso-service.example";
        public const string ProdServiceUrl = "https://www.sso-service.example";

        public const string PreambleRequestHandler = "SsoPreamble.ashx";
        public const string AccountRequestHandler = "AccountService.ashx";
    }
}
