// Stand-in for the GLN single sign-on service (GlnSsoService) that GARVEVEX.Foundation.Sso calls.
// SsoPreamble.ashx answers a known user with the sign-in page address; the sign-in page (what the
// browser opens) issues a ticket and redirects to the app's deep link with it; AccountService.ashx
// answers a live ticket with the user's profile. Unknown users and unknown or expired tickets get a
// SOAP fault. Users and the ticket lifetime come from sso-settings.json ("Sso" section) and the arguments.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Security.Cryptography;
using System.Security;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

namespace SsoStandIn
{
    public static class SsoServer
    {
        const string Service = "/GlnSsoService/";

        /// <summary>
        /// Builds the service; settings come from sso-settings.json beside it, then the arguments
        /// (e.g. --urls http://127.0.0.1:5090 or --Sso:TicketMinutes=5).
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            builder.Configuration.AddJsonFile("sso-settings.json", true).AddCommandLine(args);
            var app = builder.Build();
            var sso = app.Configuration.GetSection("Sso");
            var tickets = new ConcurrentDictionary<string, (string User, DateTime Expires)>();

            app.MapGet(Service + "SsoPreamble.ashx", (HttpRequest req, string username, string deepLink) =>
            {
                var header = req.Headers.Authorization.ToString();
                if (!header.StartsWith("Device ") || !sso.GetSection("Users:" + username).Exists())
                {
                    return Xml(Fault("UnknownUser", "No such user or no device authorization"));
                }
                var signIn = $"{req.Scheme}://{req.Host}{Service}SignIn?username={Uri.EscapeDataString(username)}&deepLink={Uri.EscapeDataString(deepLink ?? "")}";
                return Xml("<SsoPreambleResponse>" +
                           $"<host>{req.Host}</host><service>GlnSsoService</service><version>1.0</version>" +
                           $"<created>{DateTime.UtcNow.ToString("s", CultureInfo.InvariantCulture)}</created><ssoMethod>redirect</ssoMethod>" +
                           $"<redirectUrl binding=\"HTTP-Redirect\">{SecurityElement.Escape(signIn)}</redirectUrl>" +
                           "</SsoPreambleResponse>");
            });

            // The page the browser opens: the named user is signed in and sent back to the app.
            app.MapGet(Service + "SignIn", (string username, string deepLink) =>
            {
                if (!sso.GetSection("Users:" + username).Exists() || string.IsNullOrEmpty(deepLink))
                {
                    return Results.BadRequest("unknown user or no deep link");
                }
                var ticket = Convert.ToBase64String(RandomNumberGenerator.GetBytes(24));
                tickets[ticket] = (username, DateTime.UtcNow.AddMinutes(sso.GetValue("TicketMinutes", 60.0)));
                return Results.Redirect($"{deepLink}?authTicket={Uri.EscapeDataString(ticket)}");
            });

            app.MapGet(Service + "AccountService.ashx", (HttpRequest req, string authTicket) =>
            {
                if (authTicket == null || !tickets.TryGetValue(authTicket, out var t) || t.Expires <= DateTime.UtcNow)
                {
                    return Xml(Fault("InvalidTicket", "Unknown or expired ticket"));
                }
                var user = sso.GetSection("Users:" + t.User);
                var session = $"(\"database\":\"{sso["GeotabDatabase"]}\",\"userName\":\"{t.User}\",\"sessionId\":\"{Convert.ToHexString(SHA256.HashData(Convert.FromBase64String(authTicket)))[..20]}\",\"server\":\"{req.Host}\")";
                return Xml(Envelope("<accountResponse>" +
                                    $"<username>{SecurityElement.Escape(t.User)}</username>" +
                                    $"<firstName>{SecurityElement.Escape(user["FirstName"])}</firstName>" +
                                    $"<lastName>{SecurityElement.Escape(user["LastName"])}</lastName>" +
                                    $"<expirationDate>{t.Expires.ToString("s", CultureInfo.InvariantCulture)}</expirationDate>" +
                                    $"<appEntry key=\"geotabsession\" value=\"{SecurityElement.Escape(session)}\" />" +
                                    "</accountResponse>"));
            });

            return app;
        }

        static IResult Xml(string body) => Results.Content(body, "text/xml");

        static string Envelope(string body) =>
            $"<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>{body}</soap:Body></soap:Envelope>";

        static string Fault(string code, string message) =>
            Envelope($"<soap:Fault><faultcode>soap:Client</faultcode><faultstring>{message}</faultstring>" +
                     $"<detail><errorCode>{code}</errorCode><errorMessage>{message}</errorMessage></detail></soap:Fault>");

        public static void Main(string[] args) => Build(args).Run();
    }
}
