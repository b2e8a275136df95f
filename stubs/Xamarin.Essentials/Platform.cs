// Stands in for Xamarin.Essentials.Platform (Init). Nothing in this stand-in reads the Android application:
// the device's state comes from settings, so there is nothing to initialise.
namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void Init(Android.App.Application application)
        {
        }
    }
}
