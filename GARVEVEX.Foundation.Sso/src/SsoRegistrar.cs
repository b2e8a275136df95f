/*
 * Registers the SSO service, the Android browser authenticator and the ticket store as singletons
 * in the resolver, so Resolve hands back a shared instance of each.
 */
using GARVEVEX.Foundation.Sso.Services;
using GARVEVEX.Foundation.Sso.Interfaces;
using GARVEVEX.Foundation.Sso.Authenticators;
using GARVEVEX.Foundation.Core.UnityExt;

namespace GARVEVEX.Foundation.Sso
{
    public static class SsoRegistrar
    {
        public static void RegisterServices()
        {
            Resolver.RegisterSingleton<ISsoService, SsoService>();
            Resolver.RegisterSingleton<ISsoAuthenticator, AndroidSsoAuthenticator>();
            Resolver.RegisterSingleton<ISsoAuthTicketService, SsoAuthTicketService>();
        }
    }
}
