/*
 * Registers PositionService as the single shared IPositionService in the Resolver container, so
 * each resolve of that interface gives one instance.
 */
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Geolocation.Interfaces;
using GARVEVEX.Foundation.Geolocation.Services;

namespace GARVEVEX.Foundation.Geolocation
{
    public class GeolocationRegistrar
    {
        public static void RegisterServices()
        {
            Resolver.RegisterSingleton<IPositionService, PositionService>();
        }
    }
}
