// Stands in for Prism.IPlatformInitializer (Prism.Forms): not served.
using Prism.Ioc;

namespace Prism
{
    /// <summary>Registers the platform's own types before the application registers its types.</summary>
    public interface IPlatformInitializer
    {
        void RegisterTypes(IContainerRegistry containerRegistry);
    }
}
