// Stands in for the warehouse server's HTTP side: the routes of BrisaRex OMWHTTPRoutes that the app calls,
// answered from the Store; request and reply bodies are BrisaRex message classes as Newtonsoft JSON.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BrisaRex;
using BrisaRex.MessageObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace WarehouseServer
{
    public static partial class ServerApp
    {
        /// <summary>
        /// Builds the server; Kestrel listens where --urls says. The seed file defaults to seed.json beside the program;
        /// a store given (a stopped server's) is served again as it was.
        /// </summary>
        public static WebApplication Build(string[] args, string seedFile = null, Store store = null)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Services.AddSingleton(store ?? new Store(seedFile ?? Path.Combine(AppContext.BaseDirectory, "seed.json")));
            builder.Services.AddSignalR();
            var app = builder.Build();
            store = app.Services.GetRequiredService<Store>();

            MapSession(app, store);
            MapConfiguration(app, store);
            MapInventory(app, store);
            MapPicking(app, store);
            MapReceiving(app, store);
            MapManufacturing(app, store);
            MapCount(app, store);
            MapLicensePlates(app, store);
            MapSavedSessions(app, store);
            MapCustomPages(app, store);
            MapTransactions(app, store);
            MapSupport(app, store);

            app.MapHub<AssignedJobHub>("/" + VALNETIAHubRoutes.AssignedJobHub);
            app.MapHub<InventoryHub>("/" + VALNETIAHubRoutes.InventoryHub);
            app.MapHub<PickingHub>("/" + VALNETIAHubRoutes.PickingHub);
            app.MapHub<ReceivingHub>("/" + VALNETIAHubRoutes.ReceivingHub);
            app.MapHub<CountHub>("/" + VALNETIAHubRoutes.CountHub);
            app.MapHub<LicensePlateHub>("/" + VALNETIAHubRoutes.LicensePlateHub);
            app.MapHub<ManufacturingHub>("/" + VALNETIAHubRoutes.ManufacturingHub);
            app.MapHub<ServerManagementHub>("/" + VALNETIAHubRoutes.ServerManagementHub);
            app.MapHub<DiagnosticHub>("/" + VALNETIAHubRoutes.DiagnosticHub);
            app.MapHub<StatusMessageHub>("/" + VALNETIAHubRoutes.StatusMessageHub);
            return app;
        }

        #region Session routes

        private static void MapSession(WebApplication app, Store store)
        {
            app.MapPost(OMWHTTPRoutes.VersionCheckWebRoute, async (HttpRequest request) =>
            {
                var message = await Body<ClientVersionCheckRequestMessage>(request);
                if (!store.IsCompany(message.Company))
                    return UnknownCompany(message.Company);
                var valid = Version.TryParse(message.ApplicationVersion, out var version) && version >= Version.Parse(store.Company.MinimumApplicationVersion);
                return Json(new ClientVersionCheckResponseMessage
                {
                    IsValid = valid,
                    ErrorMessage = valid ? null : "Mobile application version " + message.ApplicationVersion + " is not supported, the server needs version " + store.Company.MinimumApplicationVersion + " or later.",
                });
            });

            app.MapGet(OMWHTTPRoutes.VersionCheckWebRoute, (HttpRequest request) => WithSession(store, request, session => Json(new CurrentServerVersionsResponseMessage
            {
                ServerVersion = store.Company.ServerVersion,
                SalesSystemIntegrationVersion = store.Company.SalesSystemIntegrationVersion,
                SalesSystemAccountNumber = store.Company.SalesSystemAccountNumber,
            })));

            app.MapPost(Route(OMWHTTPRoutes.MobileSessionWebRoute, OMWHTTPRoutes.MobileSessionLoginWebRoute), async (HttpRequest request) =>
            {
                var message = await Body<AuthenticateMobileUserMessage>(request);
                var user = store.CheckUser(message.CompanyName, message.Username, message.Password);
                if (user == null)
                    return Bad("Invalid company, username or password.");
                if (store.SessionsOf(user).Count > 0)
                {
                    var general = user.Company.Settings.GeneralConfiguration;
                    if (!general.AllowForceLogout)
                        return Bad("User " + user.Username + " is already logged in on another device.");
                    // No session yet: the app asks whether to force the other device out.
                    return Json(new MobileLoginResponseMessage
                    {
                        AllowForceLogout = true,
                        UserAlreadyLoggedIn = true,
                        ForceLogoutAdminPassword = general.RequireForceLogoutAdminPassword ? SecurityCommon.EncryptValue(general.ForceLogoutAdminPassword) : "",
                    });
                }
                return Json(new MobileLoginResponseMessage { SessionID = store.StartSession(user, message.DeviceID).SessionID });
            });

            app.MapPost(Route(OMWHTTPRoutes.MobileSessionWebRoute, OMWHTTPRoutes.MobileSessionForceLogoutWebRoute), async (HttpRequest request, IHubContext<ServerManagementHub> management) =>
            {
                var message = await Body<AuthenticateMobileUserMessage>(request);
                var user = store.CheckUser(message.CompanyName, message.Username, message.Password);
                if (user == null)
                    return Bad("Invalid company, username or password.");
                if (!user.Company.Settings.GeneralConfiguration.AllowForceLogout)
                    return Bad("Forced logout is not allowed for company " + user.Company.Name + ".");
                foreach (var old in store.SessionsOf(user))
                {
                    store.EndSession(old.SessionID);
                    if (old.DeviceInformation?.ServerManagementSignalRID != null)
                        await management.Clients.Client(old.DeviceInformation.ServerManagementSignalRID).SendAsync(VALNETIAHubRoutes.ForceLogoutMessage);
                }
                return Json(new MobileLoginResponseMessage { SessionID = store.StartSession(user, message.DeviceID).SessionID });
            });

            app.MapPost(Route(OMWHTTPRoutes.MobileSessionWebRoute, OMWHTTPRoutes.MobileSessionLogoutWebRoute), async (HttpRequest request) =>
            {
                var message = await Body<LogoutMobileUserMessage>(request);
                if (store.FindSession(message.SessionID, message.Username) == null)
                    return Results.Unauthorized();
                store.EndSession(message.SessionID);
                return Results.Ok();
            });

            app.MapPost(OMWHTTPRoutes.DeviceInfoWebRoute, async (HttpRequest request) =>
            {
                var message = await Body<MobileDeviceInformationMessage>(request);
                var session = store.FindSession(message.SessionID, message.RequestingUsername);
                if (session == null)
                    return Results.Unauthorized();
                session.DeviceInformation = message.DeviceInformation;
                return Results.Ok();
            });

            app.MapGet(Route(OMWHTTPRoutes.ServerManagementWebRoute, OMWHTTPRoutes.ServerManagementLicensedFeaturesWebRoute), () => Json(store.Company.LicensedFeatures));
        }

        #endregion

        #region Configuration routes

        private static void MapConfiguration(WebApplication app, Store store)
        {
            string configuration = OMWHTTPRoutes.ConfigurationWebRoute;

            app.MapPost(Route(configuration, OMWHTTPRoutes.ConfigurationMobileAppSettingsWebRoute), async (HttpRequest request) =>
            {
                var message = await Body<UserMobileAppSettingsMessage>(request);
                return WithSession(store, request, session =>
                {
                    session.WorkingLocationGroup = message.WorkingLocationGroup;
                    session.WorkingLocation = message.WorkingLocation;
                    session.StatusSignalRID = message.ClientStatusMessageSignalRID ?? session.StatusSignalRID;
                    return Results.Ok();
                });
            });
            app.MapGet(Route(configuration, OMWHTTPRoutes.ConfigurationMobileAppDebugSettingsWebRoute), (HttpRequest request, string company) =>
                WithSession(store, request, session => store.IsCompany(company) ? Json(store.Company.DebugSettings) : UnknownCompany(company)));

            // Company configuration: the session's company, or by company name with its version check.
            app.MapGet(Route(configuration, OMWHTTPRoutes.ConfigurationCompanyConfigurationWebRoute), (HttpRequest request) =>
                WithSession(store, request, session => Json(session.User.Company.Settings)));
            app.MapGet(Route(configuration, OMWHTTPRoutes.ConfigurationCompanyConfigurationWithIDWebRoute), (HttpRequest request, string company) =>
                WithSession(store, request, session => store.IsCompany(company) ? Json(store.FindCompany(company).Settings) : UnknownCompany(company)));
            app.MapGet(Route(configuration, OMWHTTPRoutes.ConfigurationCompanyConfigurationCurrentVersionWebRoute), (HttpRequest request, string company) =>
                WithSession(store, request, session => store.IsCompany(company) ? Json(store.FindCompany(company).Settings.CurrentVersion) : UnknownCompany(company)));

            // User configuration: the session's user, or by name (only the session's own) with its version check.
            app.MapGet(Route(configuration, OMWHTTPRoutes.ConfigurationMobileUserConfigurationWebRoute), (HttpRequest request) =>
                WithSession(store, request, session => Json(session.User.Settings)));
            app.MapGet(Route(configuration, OMWHTTPRoutes.ConfigurationMobileUserConfigurationWithIDWebRoute), (HttpRequest request, string username) =>
                WithSession(store, request, session => OwnUser(session, username) ? Json(session.User.Settings) : Bad("User '" + username + "' is not the session's user.")));
            app.MapGet(Route(configuration, OMWHTTPRoutes.ConfigurationMobileUserConfigurationCurrentVersionWebRoute), (HttpRequest request, string username) =>
                WithSession(store, request, session => OwnUser(session, username) ? Json(session.User.Settings.CurrentVersion) : Bad("User '" + username + "' is not the session's user.")));

            // Custom pages: versions by company and definitions by name.
            app.MapGet(Route(configuration, OMWHTTPRoutes.ConfigurationCustomPageCurrentVersionsWebRoute), (HttpRequest request, string company) =>
                WithSession(store, request, session => store.IsCompany(company) ? Json(PageVersions(store)) : UnknownCompany(company)));
            app.MapGet(Route(configuration, OMWHTTPRoutes.ConfigurationCustomPageWithIDWebRoute), (HttpRequest request, string pagename) => WithSession(store, request, session =>
            {
                var page = store.Company.CustomPages.FirstOrDefault(p => p.Name == pagename);
                return page != null ? Json(page) : Bad("Custom page '" + pagename + "' does not exist.");
            }));
        }

        private static IResult UnknownCompany(string company) => Bad("Company '" + company + "' is not known to this server.");

        private static bool OwnUser(Session session, string username) => string.Equals(session.User.Username, username, StringComparison.OrdinalIgnoreCase);

        private static System.Collections.Generic.Dictionary<string, double> PageVersions(Store store) => store.Company.CustomPages.ToDictionary(p => p.Name, p => (double)p.Version);

        #endregion

        #region Helpers

        public static string Route(string baseRoute, string subRoute) => baseRoute + "/" + subRoute;

        /// <summary>
        /// Runs the handler for the session named by the encrypted omwdata header, or answers 401.
        /// </summary>
        private static IResult WithSession(Store store, HttpRequest request, Func<Session, IResult> handler)
        {
            Session session = null;
            var data = Header(request);
            if (data != null && (data.Company == null || store.IsCompany(data.Company)) && Guid.TryParse(data.SessionID, out var sessionID))
                session = store.FindSession(sessionID, data.User);
            if (session == null)
                return Results.Unauthorized();
            session.StatusSignalRID = data.RequestorSignalRClientID ?? session.StatusSignalRID;
            return Run(store, () => handler(session));
        }

        /// <summary>
        /// Runs the handler for the header's session with the request data the header carries (the app's GET requests).
        /// </summary>
        private static IResult WithRequest<T>(Store store, HttpRequest request, Func<Session, T, IResult> handler)
        {
            var header = Header(request);
            var data = JsonConvert.DeserializeObject<T>(header?.RequestData ?? "null");
            // A request message carried in the header data names its session itself (the custom page lookup sends no other).
            if (string.IsNullOrEmpty(header?.SessionID) && data is RequestMessage message)
            {
                var session = store.FindSession(message.SessionID, message.RequestingUsername);
                return session == null ? Results.Unauthorized() : Run(store, () => handler(session, data));
            }
            return WithSession(store, request, session => handler(session, data));
        }

        /// <summary>
        /// Runs the handler for a request message in the body, for the session the message names, or answers 401.
        /// </summary>
        private static async Task<IResult> WithBody<T>(Store store, HttpRequest request, Func<Session, T, IResult> handler) where T : RequestMessage
        {
            var message = await Body<T>(request);
            var session = message == null ? null : store.FindSession(message.SessionID, message.RequestingUsername);
            if (session == null)
                return Results.Unauthorized();
            session.StatusSignalRID = message.ClientStatusMessageSignalRID ?? session.StatusSignalRID;
            return Run(store, () => handler(session, message));
        }

        /// <summary>
        /// Runs a handler under the store's lock; a submit the store refuses answers 400 with its reason.
        /// </summary>
        private static IResult Run(Store store, Func<IResult> handler)
        {
            lock (store)
            {
                try
                {
                    return handler();
                }
                catch (StoreException e)
                {
                    return Bad(e.Message);
                }
            }
        }

        private static OMWHTTPHeaderData Header(HttpRequest request)
        {
            string header = request.Headers["omwdata"];
            try
            {
                return string.IsNullOrEmpty(header) ? null : JsonConvert.DeserializeObject<OMWHTTPHeaderData>(SecurityCommon.DecryptValue(header));
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static async Task<T> Body<T>(HttpRequest request)
        {
            using var reader = new StreamReader(request.Body);
            return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync());
        }

        public static T Clone<T>(T value) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));

        public static bool InUserLocations(Session session, int locationID) =>
            session.User.Settings.AvailableLocations == null || !session.User.Settings.AvailableLocations.Any() || session.User.Settings.AvailableLocations.Any(l => l.InternalID == locationID);

        /// <summary>
        /// Whether an order is one a search asks for: its type named by the type filter ("All" or empty: every type)
        /// and its number holding the search text (empty: every number).
        /// </summary>
        public static bool Matches(string typeFilter, string typeName, string search, string number) =>
            (string.IsNullOrEmpty(typeFilter) || typeFilter == "All" || string.Equals(typeFilter.Replace(" ", ""), typeName, StringComparison.OrdinalIgnoreCase))
            && (string.IsNullOrWhiteSpace(search) || number.Contains(search.Trim(), StringComparison.OrdinalIgnoreCase));

        public static IResult Json(object value) => Results.Content(JsonConvert.SerializeObject(value), "application/json");

        /// <summary>
        /// A 400 whose "Message" the app shows as it is.
        /// </summary>
        public static IResult Bad(string message) => Results.Content(JsonConvert.SerializeObject(new { Message = message }), "application/json", null, StatusCodes.Status400BadRequest);

        #endregion
    }
}
