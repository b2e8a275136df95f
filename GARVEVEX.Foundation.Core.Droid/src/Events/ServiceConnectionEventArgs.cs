/*
 * Carries the binder passed along when a service connection event is raised.
 */
using System;
using Android.OS;

namespace GARVEVEX.Foundation.Core.Droid.Events
{
    public class ServiceConnectionEventArgs : EventArgs
    {
        public IBinder Binder { get; set; }
    }
}
