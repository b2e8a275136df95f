/*
 * Tracks the binding to GpsLocationService. On connection it stores the binder, marks it bound,
 * raises ServiceConnected and then starts location updates. On disconnection it clears the flag
 * and raises ServiceDisconnected.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Util;
using GARVEVEX.Foundation.Core.Droid.Events;

namespace GARVEVEX.Foundation.Geolocation.Droid.Helpers
{
    public class LocationServiceConnection : Java.Lang.Object, IServiceConnection
    {
        public LocationServiceBinder Binder { get; protected set; }

        public event EventHandler<ServiceConnectionEventArgs> ServiceConnected;

        public event EventHandler<ServiceConnectionEventArgs> ServiceDisconnected;

        public LocationServiceConnection(LocationServiceBinder binder)
        {
            // A null binder leaves Binder unset until the service connects.
            if (binder != null) {
                Binder = binder;
            }
        }

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // A binding that returns another binder type is ignored entirely.
            if (service is LocationServiceBinder binder) {
                Binder = binder;
                Binder.IsBound = true;
                Log.Debug("ServiceConnection", "OnServiceConnected Called");
                ServiceConnected?.Invoke(this, new ServiceConnectionEventArgs {
                    Binder = service
                });

                // Runs after ServiceConnected so subscribers can attach to the service's events
                // before updates begin.
                binder.Service.StartLocationUpdates();
            }
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            Binder.IsBound = false;
            ServiceDisconnected?.Invoke(this, new ServiceConnectionEventArgs {Binder = Binder});
            Log.Debug("ServiceConnection", "Service unbound");
        }
    }
}
