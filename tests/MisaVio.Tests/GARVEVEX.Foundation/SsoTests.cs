/*
 * Runs the browser sign-in against an SSO test server. SsoServiceHost starts the server once per
 * test class and registers the SSO services with a SQLite database holding only the ticket table.
 * It also resolves SsoSink and points ISsoService at the server's bound address. DeepLinkReceiver
 * raises the browser redirect event as an app head would. SsoSink turns the save-user-id and
 * login-unsuccessful events into static TaskCompletionSources that the tests await with a
 * ten-second limit. Each source completes once per process, so the first event of each kind
 * decides what every later await sees.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using GARVEVEX.Foundation.Comms.Communicators;
using GARVEVEX.Foundation.Comms.Events;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Services;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker;
using GARVEVEX.Foundation.Sso;
using GARVEVEX.Foundation.Sso.Entities;
using GARVEVEX.Foundation.Sso.Events;
using GARVEVEX.Foundation.Sso.Helpers;
using GARVEVEX.Foundation.Sso.Interfaces;
using GARVEVEX.Foundation.Sso.Managers;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace MisaVio.Tests.GARVEVEXFoundation
{
    public class SsoDatabase : SQLiteDatabaseService
    {
        public override List<Type> GetTables() => new List<Type> { typeof(SsoAuthTicketEntity) };
    }

    /// <summary>What the app head does when Android hands it the browser's deep link.</summary>
    public class DeepLinkReceiver
    {
        [Publishes("DSGF-BrowserRedirect", typeof(EventHandler<BrowserRedirectEventArgs>))]
        public event EventHandler<BrowserRedirectEventArgs> Redirected;

        /// <summary>
        /// The Uri is passed on as a string, and with no subscribers the null-conditional call
        /// raises nothing.
        /// </summary>
        public void Receive(Uri deepLink) => Redirected?.Invoke(this, new BrowserRedirectEventArgs(deepLink.ToString()));
    }

    public class SsoSink
    {
        /// <summary>
        /// TrySetResult keeps the first result and ignores later ones instead of throwing, so
        /// repeated events do not fail the handler.
        /// </summary>
        public static TaskCompletionSource<string> SavedUserId = new TaskCompletionSource<string>();
        public static TaskCompletionSource<LoginUnsuccessfulEventArgs> Unsuccessful = new TaskCompletionSource<LoginUnsuccessfulEventArgs>();

        [SubscribesTo("DSGF-SsoSaveUserId", typeof(EventHandler<SsoSaveUserIdEventArgs>))]
        public void OnSaveUserId(object sender, SsoSaveUserIdEventArgs e) => SavedUserId.TrySetResult(e.UserId);

        [SubscribesTo("DSGF-LoginUnsuccessful", typeof(EventHandler<LoginUnsuccessfulEventArgs>))]
        public void OnUnsuccessful(object sender, LoginUnsuccessfulEventArgs e) => Unsuccessful.TrySetResult(e);
    }

    /// <summary>The SSO stand-in on a free loopback port, and the library registered against it.</summary>
    public class SsoServiceHost : IAsyncLifetime
    {
        private WebApplication app;

        public async Task InitializeAsync()
        {
            // Port 0 lets the operating system pick a free port; after StartAsync the real address
            // is read back from app.Urls.
            app = global::SsoStandIn.SsoServer.Build(new[] { "--urls", "http://127.0.0.1:0" });
            await app.StartAsync();
            SsoRegistrar.RegisterServices();
            // Registered after the SSO services and before the service is used, so ticket saves
            // and reads go to the database that has the ticket table.
            Resolver.RegisterSingleton<IDatabaseService, SsoDatabase>();
            Resolver.Resolve<SsoSink>();
            // Set only after StartAsync, because with port 0 the service URL is not known until
            // the server is bound.
            Resolver.Resolve<ISsoService>().Config = new SsoConfiguration { SsoEnabled = true, SsoServiceUrl = app.Urls.First(), DriverId = "alice@example", IsProduction = false };
        }

        public Task DisposeAsync() => app.StopAsync();
    }

    [Collection("FoundationCore")]
    public class SsoTests : IClassFixture<SsoServiceHost>
    {
        /// <summary>
        /// xUnit builds the class fixture before constructing this class, so the service is already
        /// registered and configured when this initializer runs.
        /// </summary>
        private readonly ISsoService sso = Resolver.Resolve<ISsoService>();

        [Fact]
        public async Task SigningInThroughTheBrowserLogsTheUserInAndStoresTheTicket()
        {
            var preamble = await new SsoPreambleRequestManager(new HttpClientManager()).SendRequest("alice");
            // Auto-redirect is off so the redirect's Location header, which carries the app deep
            // link, can be read instead of followed.
            var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            var deepLink = (await browser.GetAsync(preamble.RedirectUrl.Url)).Headers.Location;

            Resolver.Resolve<DeepLinkReceiver>().Receive(deepLink);
            var userId = await SsoSink.SavedUserId.Task.WaitAsync(TimeSpan.FromSeconds(10));
            var ticket = sso.AuthTicket;
            // Clearing the ticket in memory and retrieving it again shows that it was written to
            // the database and reads back equal.
            sso.AuthTicket = null;
            Resolver.Resolve<ISsoAuthTicketService>().RetrieveSsoAuthTicket();

            Assert.Equal("alice", userId);
            Assert.Equal(("alice", "Alice"), (sso.UserProfile.UserName, sso.UserProfile.FirstName));
            Assert.Equal(ticket, sso.AuthTicket);
        }

        [Fact]
        public async Task AnUnknownUserMakesTheLoginUnsuccessful()
        {
            // An unknown user is reported through the login-unsuccessful event; SendRequest itself
            // completes without throwing.
            await sso.SendRequest("mallory");

            var failure = await SsoSink.Unsuccessful.Task.WaitAsync(TimeSpan.FromSeconds(10));

            Assert.True(failure.IsInternalError);
            Assert.False(failure.IsSsoTimeout);
        }

        [Fact]
        public void AnExpiredTicketIsNotStored()
        {
            var tickets = Resolver.Resolve<ISsoAuthTicketService>();
            tickets.SaveEntity("live", DateTime.UtcNow.AddMinutes(5));
            // The expired ticket is saved last. After retrieval AuthTicket stays null, so the
            // earlier live ticket does not come back either.
            tickets.SaveEntity("expired", DateTime.UtcNow.AddMinutes(-1));
            sso.AuthTicket = null;

            tickets.RetrieveSsoAuthTicket();

            Assert.Null(sso.AuthTicket);
        }
    }
}
