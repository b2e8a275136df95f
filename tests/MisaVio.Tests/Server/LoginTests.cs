/*
 * Starts the warehouse server in-process on a free loopback port, points a
 * DataCommunicationService client at it, and checks that a seeded user gets a session while a
 * wrong password returns the server's error. xUnit creates a fresh instance per test, so each test
 * gets its own server, disposed afterwards.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using BrisaRex.Services;
using Microsoft.AspNetCore.Builder;
using Prism.Events;
using WarehouseServer;
using Xunit;

namespace MisaVio.Tests.Server
{
    /// <summary>
    /// The app's login calls (BrisaRex DataCommunicationService) against the server stand-in started in-process.
    /// </summary>
    public class LoginTests : IAsyncLifetime
    {
        private WebApplication server;
        private string address;

        public async Task InitializeAsync()
        {
            // Port 0 lets the OS choose a free port, so the real port is only known after
            // StartAsync.
            server = ServerApp.Build(new[] { "--urls", "http://127.0.0.1:0" });
            await server.StartAsync();
            address = new Uri(server.Urls.First()).Authority;
        }

        public async Task DisposeAsync() => await server.DisposeAsync();

        private async Task<DataCommunicationService> Client(string username)
        {
            var client = new DataCommunicationService(new EventAggregator()) { Company = "ACME", Username = username };
            await client.SetServer(address, false, false);
            return client;
        }

        [Fact]
        public async Task LoginWithSeedUserGetsSession()
        {
            var client = await Client("ana");

            var response = await client.AuthenticateUserAsync("ana", "ana-pass", Guid.NewGuid());

            Assert.False(response.Error);
            Assert.NotEqual(Guid.Empty, response.SessionID);
            Assert.True(client.Authenticated);
        }

        [Fact]
        public async Task WrongPasswordGetsServersMessage()
        {
            var client = await Client("ana");

            var response = await client.AuthenticateUserAsync("ana", "wrong", Guid.NewGuid());

            Assert.True(response.Error);
            // The server's exact wording is compared, so any change to that text fails this test.
            Assert.Equal("Invalid company, username or password.", response.ErrorMessage);
            Assert.False(client.Authenticated);
        }
    }
}
