/*
 * Declares a service that takes positions through SendPosition and publishes
 * ReportedLocationChange events carrying a position. It also subscribes to the same start and stop
 * listening broker events as the GPS listener.
 */
using GARVEVEX.Foundation.Core.UnityExt.SimpleEventBroker;
using GARVEVEX.Foundation.Geolocation.Models;
using System;

namespace GARVEVEX.Foundation.Geolocation.Interfaces
{
    public interface ILocationService
    {
        void SendPosition(IPositionEntity position);


        [Publishes(GeolocationConst.ReportedLocationChange, typeof(EventHandler<LocationChangeEventArgs>))]
        event EventHandler<LocationChangeEventArgs> ReportedLocationChange;
        

        [SubscribesTo(GeolocationConst.StopGpsListeningEvent)]
        void OnStopListening(object sender, EventArgs e);

        [SubscribesTo(GeolocationConst.StartGpsListeningEvent, typeof(EventHandler<StartGpsEventArgs>))]
        void OnStartListening(object sender, StartGpsEventArgs e);
    }
}
