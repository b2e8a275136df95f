/*
 * Tests the position flow from a host listener to the position service and the location change
 * event, and the validity rules of PositionService. HostGpsListener never listens on its own. The
 * first test therefore sets MISAVIO_LOCATION, makes one explicit UpdatePosition call and removes
 * the variable afterwards, then expects both the service and the broadcast event to carry 52.52,
 * 13.405. LocationSink keeps the last announced position in a static field that the test reads
 * after the call.
 */
using System;
using System.Threading.Tasks;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker;
using GARVEVEX.Foundation.Geolocation;
using GARVEVEX.Foundation.Geolocation.Interfaces;
using GARVEVEX.Foundation.Geolocation.Models;
using GARVEVEX.Foundation.Geolocation.Services;
using Xunit;

namespace MisaVio.Tests.GARVEVEXFoundation
{
    /// <summary>The platform listener an app head supplies (GARVEVEX.Foundation.Geolocation.Droid on Android); it listens to nothing here.</summary>
    public class HostGpsListener : AbstractGpsListener
    {
        /// <summary>
        /// Reports not listening and leaves start and stop empty, so no background updates run
        /// during these tests; positions arrive only through the UpdatePosition call the test
        /// makes.
        /// </summary>
        public override bool IsListening => false;
        protected override void StartListening() { }
        protected override void StopListening() { }
    }

    public class LocationSink
    {
        /// <summary>
        /// Static so the test can read it without holding the resolved instance; it keeps its value
        /// from one test to the next.
        /// </summary>
        public static IPositionEntity Last;

        [SubscribesTo(GeolocationConst.LocationChangeEvent, typeof(EventHandler<LocationChangeEventArgs>))]
        public void OnLocationChange(object sender, LocationChangeEventArgs e) => Last = e.Position;
    }

    [Collection("FoundationCore")]
    public class GeolocationTests
    {
        [Fact]
        public async Task PositionServiceGetsTheHostLocationAndItIsAnnounced()
        {
            GeolocationRegistrar.RegisterServices();
            // Resolving the sink creates the subscriber instance whose attributed handler receives
            // the change event; the returned object itself is not kept.
            Resolver.Resolve<LocationSink>();
            Environment.SetEnvironmentVariable("MISAVIO_LOCATION", "52.5200,13.4050");
            try
            {
                await Resolver.Resolve<HostGpsListener>().UpdatePosition();
            }
            finally
            {
                // Cleared in finally so the variable does not stay set for later tests, even if
                // the update throws.
                Environment.SetEnvironmentVariable("MISAVIO_LOCATION", null);
            }

            var position = Resolver.Resolve<IPositionService>().GetPosition();
            // The text "52.5200,13.4050" compares equal to 52.52 and 13.405 once parsed as
            // numbers.
            Assert.Equal((52.52, 13.405), (position.Latitude.Value, position.Longitude.Value));
            Assert.Equal(52.52, LocationSink.Last.Latitude);
        }

        [Fact]
        public void APositionIsValidOnlyWithTimestampAndAccuracyAndNullClearsIt()
        {
            var service = new PositionService();
            service.SetPosition(new PositionEntity { Latitude = 1, Longitude = 2, Timestamp = DateTime.UtcNow });
            // No Accuracy is set here, so coordinates and a timestamp alone do not make a valid
            // position.
            Assert.False(service.HasValidPosition());

            service.SetPosition(new PositionEntity { Latitude = 1, Longitude = 2, Timestamp = DateTime.UtcNow, Accuracy = 5 });
            Assert.True(service.HasValidPosition());

            service.SetPosition(null);
            // GetPosition still returns an entity after null is set, with Latitude null; if it
            // returned null itself, this line would throw instead of asserting.
            Assert.Null(service.GetPosition().Latitude);
        }
    }
}
