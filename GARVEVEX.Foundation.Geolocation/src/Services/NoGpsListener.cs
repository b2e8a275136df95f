/*
 * IGpsListener with no behavior. It declares the broker events but never raises them, and its
 * start and stop handlers are empty. It reports that it is not listening, and its UpdatePosition
 * neither stores nor publishes a position.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker;
using GARVEVEX.Foundation.Geolocation.Interfaces;
using GARVEVEX.Foundation.Geolocation.Models;

namespace GARVEVEX.Foundation.Geolocation.Services
{
    public class NoGpsListener : IGpsListener
    {
        [Publishes(GeolocationConst.LocationChangeEvent, typeof(EventHandler<LocationChangeEventArgs>))]
        public event EventHandler<LocationChangeEventArgs> LocationChange;

        [Publishes(GeolocationConst.GpsEnabledEvent)]
        public event EventHandler GpsEnabled;

        [Publishes(GeolocationConst.GpsDisabledEvent)]
        public event EventHandler GpsDisabled;

        [SubscribesTo(GeolocationConst.StartGpsListeningEvent, typeof(EventHandler<StartGpsEventArgs>))]
        public void OnStartListening(object sender, StartGpsEventArgs e)
        {
        }

        [SubscribesTo(GeolocationConst.StopGpsListeningEvent)]
        public void OnStopListening(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns an already completed task, so callers that await an update continue at once.
        /// </summary>
        public Task UpdatePosition()
        {
            return Task.Delay(0);
        }

        public bool IsListening => false;
        
        
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
