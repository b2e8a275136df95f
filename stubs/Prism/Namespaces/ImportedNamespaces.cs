// Stands in for the Prism.AppModel and Prism.Logging namespaces (Prism.Forms, Prism.Core): not served. MisaVio imports
// them (ViewModels/ItemLookupPageViewModel.cs, ViewModels/StatusDialogViewModel.cs, Views/ItemPutawayPage.RepeatedMembers.cs, ...)
// but calls nothing in them, so each holds only an internal marker that makes the namespace exist.
namespace Prism.AppModel
{
    internal static class NamespaceMarker
    {
    }
}

namespace Prism.Logging
{
    internal static class NamespaceMarker
    {
    }
}
