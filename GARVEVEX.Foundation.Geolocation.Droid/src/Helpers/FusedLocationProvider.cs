/*
 * Wraps the fused location client as a callback. Start builds a request from the given priority,
 * interval, fastest interval and minimum displacement, then registers this object with the client.
 * Each OnLocationResult batch is re-raised through LocationChange, and Stop removes the same
 * registration.
 */
using System;
using Android.App;
using Android.Gms.Location;
using Android.OS;

namespace GARVEVEX.Foundation.Geolocation.Droid.Helpers
{
	class FusedLocationProvider : LocationCallback
	{
		private FusedLocationProviderClient fusedLocationProviderClient;
		private LocationRequest locationRequest;

		public event EventHandler<LocationResult> LocationChange;

		public FusedLocationProvider() {}

		public void Start(int priority, long interval, long fastestInterval, float minDistance)
		{
			fusedLocationProviderClient =
				LocationServices.GetFusedLocationProviderClient(Application.Context);

			locationRequest = new LocationRequest()
									.SetPriority(priority)
									.SetInterval(interval)
									.SetFastestInterval(fastestInterval)
									.SetSmallestDisplacement(minDistance);

			fusedLocationProviderClient.RequestLocationUpdatesAsync(locationRequest, this, (Looper)null);
		}

		public override void OnLocationResult(LocationResult result)
		{
			LocationChange?.Invoke(this, result);
		}

		public void Stop()
		{
			// Start must have run first, because the client is assigned there.
			fusedLocationProviderClient.RemoveLocationUpdatesAsync(this);
		}
	}
}
