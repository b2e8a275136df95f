// Stands in for Prism.Navigation.INavigationService / INavigationResult (Prism.Forms): not served.
using System;
using System.Threading.Tasks;

namespace Prism.Navigation
{
    /// <summary>Navigates by URI: "A/B" from the current page, "/A/B" replacing the main page, "../A" replacing the current page.</summary>
    public interface INavigationService
    {
        Task<INavigationResult> NavigateAsync(string name);

        Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters);

        Task<INavigationResult> GoBackAsync(INavigationParameters parameters);

        Task<INavigationResult> GoBackToRootAsync(INavigationParameters parameters);
    }

    /// <summary>Outcome of a navigation: navigation does not throw, a failure is reported here.</summary>
    public interface INavigationResult
    {
        bool Success { get; }

        Exception Exception { get; }
    }

    internal class NavigationResult : INavigationResult
    {
        public bool Success { get; set; }

        public Exception Exception { get; set; }
    }
}
