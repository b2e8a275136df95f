// Stands in for the Prism.Logging namespace (Prism.Core): not served. 020 imports the namespace
// (Views/ItemPutawayPage.2.xaml.cs) but calls none of its members, so only the interface's name is kept.
namespace Prism.Logging
{
    /// <summary>Prism's logger abstraction.</summary>
    public interface ILoggerFacade
    {
    }
}
