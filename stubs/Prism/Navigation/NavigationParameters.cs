// Stands in for Prism.Navigation.INavigationParameters / NavigationParameters (Prism.Forms): not served.
using Prism.Common;

namespace Prism.Navigation
{
    /// <summary>Parameters handed to the pages left and reached by a navigation.</summary>
    public interface INavigationParameters
    {
        void Add(string key, object value);

        bool ContainsKey(string key);

        T GetValue<T>(string key);

        bool TryGetValue<T>(string key, out T value);
    }

    public class NavigationParameters : ParametersBase, INavigationParameters
    {
    }
}
