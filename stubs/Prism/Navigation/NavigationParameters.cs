// Stands in for Prism.Navigation.INavigationParameters / NavigationParameters (Prism.Forms): not served.
using Prism.Common;

namespace Prism.Navigation
{
    /// <summary>Parameters handed to the pages left and reached by a navigation.</summary>
    public interface INavigationParameters : IParameters
    {
    }

    public class NavigationParameters : ParametersBase, INavigationParameters
    {
    }
}
