/*
 * Defines the GPS listener contract wired through the event broker attributes. It publishes
 * location changes and GPS enabled or disabled notices, and it handles start and stop listening
 * events that others publish under the shared GeolocationConst names.
 */
using GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker;
using GARVEVEX.Foundation.Geolocation.Models;
using System;
using System.Threading.Tasks;

namespace GARVEVEX.Foundation.Geolocation.Interfaces
{
    public interface IGpsListener
    {
        [Publishes(GeolocationConst.LocationChangeEvent, typeof(EventHandler<LocationChangeEventArgs>))]
        event EventHandler<LocationChangeEventArgs> LocationChange;

        [Publishes(GeolocationConst.GpsEnabledEvent)]
        event EventHandler GpsEnabled;

        [Publishes(GeolocationConst.GpsDisabledEvent)]
        event EventHandler GpsDisabled;
        

        [SubscribesTo(GeolocationConst.StartGpsListeningEvent, typeof(EventHandler<StartGpsEventArgs>))]
        void OnStartListening(object sender, StartGpsEventArgs e);

        [SubscribesTo(GeolocationConst.StopGpsListeningEvent)]
        void OnStopListening(object sender, EventArgs e);
        

        /// <summary>
        /// Requests one position fix on demand, separate from continuous listening.
        /// </summary>
        Task UpdatePosition();

        bool IsListening { get; }
    }
}
