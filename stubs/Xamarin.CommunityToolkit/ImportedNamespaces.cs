// Stands in for the Xamarin.CommunityToolkit, Xamarin.CommunityToolkit.Extensions and
// Xamarin.CommunityToolkit.ObjectModel namespaces (not served). MisaVio and MisaVio.Droid import them
// (e.g. ViewModels/PutawayLookupPageViewModel.cs, ViewModels/TransactionDetailPageViewModel.cs, MainActivity.cs)
// but call nothing in them, so each holds only an internal marker that makes the namespace exist.
namespace Xamarin.CommunityToolkit
{
    internal static class NamespaceMarker
    {
    }
}

namespace Xamarin.CommunityToolkit.Extensions
{
    internal static class NamespaceMarker
    {
    }
}

namespace Xamarin.CommunityToolkit.ObjectModel
{
    internal static class NamespaceMarker
    {
    }
}
