/*
 * Names for the SSO save-user-id and authorized events. SsoService's Publishes attributes carry
 * the same strings as literals.
 */
namespace GARVEVEX.Foundation.Sso.Constants
{
    public class SsoEventNames
    {
        public const string SsoSaveUserIdEvent
            = "DSGF-SsoSaveUserId";
        public const string SsoAuthorizedEvent
            = "DSGF-SsoAuthorized";
    }
}
