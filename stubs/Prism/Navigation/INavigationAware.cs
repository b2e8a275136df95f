// Stands in for Prism.Navigation INavigatedAware, INavigatingAware, INavigationAware, IInitialize, IInitializeAsync (Prism.Forms): not served.
using System.Threading.Tasks;

namespace Prism.Navigation
{
    /// <summary>A page or view model told when navigation leaves and reaches it.</summary>
    public interface INavigatedAware
    {
        void OnNavigatedFrom(INavigationParameters parameters);

        void OnNavigatedTo(INavigationParameters parameters);
    }

    /// <summary>A page or view model told before it is shown.</summary>
    public interface INavigatingAware
    {
        void OnNavigatingTo(INavigationParameters parameters);
    }

    public interface INavigationAware : INavigatedAware, INavigatingAware
    {
    }

    /// <summary>A page or view model initialised with the navigation parameters before it is shown.</summary>
    public interface IInitialize
    {
        void Initialize(INavigationParameters parameters);
    }

    /// <summary>A page or view model initialised asynchronously before it is shown; the navigation waits for it.</summary>
    public interface IInitializeAsync
    {
        Task InitializeAsync(INavigationParameters parameters);
    }
}
