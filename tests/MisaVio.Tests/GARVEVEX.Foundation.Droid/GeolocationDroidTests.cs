/*
 * Starts the Android GPS listener against the host's simulated location source. It checks that a
 * reported fix reaches the position service, and that listening still starts when the environment
 * says Play Services are missing and GPS is off. Each test registers the geolocation services,
 * resolves the listener, starts it, waits up to 5 s for it to listen and stops it in finally.
 */
using System;
using System.Threading;
using Android.Gms.Location;
using Android.Locations;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Geolocation;
using GARVEVEX.Foundation.Geolocation.Droid.Services;
using GARVEVEX.Foundation.Geolocation.Interfaces;
using Xunit;

namespace MisaVio.Tests.GARVEVEXFoundationDroid
{
    [Collection("FoundationCore")]
    public class GeolocationDroidTests
    {
        [Fact]
        public void LocationServiceReportsThePositionTheHostGives()
        {
            GeolocationRegistrar.RegisterServices();
            var listener = Resolver.Resolve<AndroidGpsListener>();
            listener.StartLocationService();
            try
            {
                // GpsLocationService can still be null right after the start; the ?. together with
                // == true keeps the wait false until the service exists and listens.
                Assert.True(SpinWait.SpinUntil(() => listener.GpsLocationService?.IsListening == true, 5000));

                HostLocation.Report(new Location(LocationManager.GpsProvider) { Latitude = 48.1374, Longitude = 11.5755, Accuracy = 4, HasAccuracy = true, Time = 1700000000000 });

                var positions = Resolver.Resolve<IPositionService>();
                // The fix arrives asynchronously, so the test polls until the reported latitude
                // shows up before it reads longitude and accuracy.
                Assert.True(SpinWait.SpinUntil(() => positions.GetPosition()?.Latitude == 48.1374, 5000));
                Assert.Equal((11.5755, 4f), (positions.GetPosition().Longitude.Value, positions.GetPosition().Accuracy.Value));
            }
            finally
            {
                listener.StopLocationService();
            }
        }

        [Fact]
        public void WithoutPlayServicesAndWithGpsOffTheLocationServiceStillStartsListening()
        {
            GeolocationRegistrar.RegisterServices();
            var listener = Resolver.Resolve<AndroidGpsListener>();
            // Environment variables are process-wide, so both are set before the start and cleared
            // in finally to keep them out of later tests.
            Environment.SetEnvironmentVariable("MISAVIO_GOOGLE_PLAY", "false");
            Environment.SetEnvironmentVariable("MISAVIO_GPS_ENABLED", "false");
            listener.StartLocationService();
            try
            {
                Assert.True(SpinWait.SpinUntil(() => listener.IsListening, 5000));
                Assert.True(SpinWait.SpinUntil(() => listener.GpsLocationService.IsListening, 5000));
            }
            finally
            {
                listener.StopLocationService();
                Environment.SetEnvironmentVariable("MISAVIO_GOOGLE_PLAY", null);
                Environment.SetEnvironmentVariable("MISAVIO_GPS_ENABLED", null);
            }
        }
    }
}
