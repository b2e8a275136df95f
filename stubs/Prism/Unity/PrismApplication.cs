// Stands in for Prism.Unity.PrismApplication (Prism.Unity.Forms, with PrismApplicationBase of Prism.Forms): not served.
using Prism.Events;
using Prism.Ioc;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Unity;
using Xamarin.Forms;

namespace Prism.Unity
{
    /// <summary>
    /// A Xamarin.Forms application on the Unity container: registers Prism's services, the platform's
    /// and the application's types, wires view models to views, then calls <see cref="OnInitialized"/>.
    /// </summary>
    public abstract class PrismApplication : Application
    {
        private readonly IPlatformInitializer platformInitializer;
        private UnityContainerExtension containerExtension;

        protected PrismApplication(IPlatformInitializer platformInitializer = null)
        {
            this.platformInitializer = platformInitializer;
            Initialize();
            OnInitialized();
        }

        public IContainerProvider Container => containerExtension;

        /// <summary>The application's navigation service; it navigates from the main page.</summary>
        protected INavigationService NavigationService { get; set; }

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected abstract void OnInitialized();

        private void Initialize()
        {
            containerExtension = new UnityContainerExtension(new UnityContainer());

            // A page's view model gets a navigation service that navigates from that page.
            ViewModelLocator.ViewModelFactory = (view, type) => view is Page page
                ? containerExtension.Resolve(type, (typeof(INavigationService), CreateNavigationService(page)))
                : containerExtension.Resolve(type);

            containerExtension.RegisterInstance(typeof(IContainerProvider), containerExtension);
            containerExtension.RegisterSingleton(typeof(IEventAggregator), typeof(EventAggregator));
            containerExtension.Register(typeof(INavigationService), typeof(PageNavigationService));
            containerExtension.RegisterSingleton(typeof(IPageDialogService), typeof(PageDialogService));
            containerExtension.RegisterSingleton(typeof(IDialogService), typeof(DialogService));

            platformInitializer?.RegisterTypes(containerExtension);
            RegisterTypes(containerExtension);

            NavigationService = CreateNavigationService(null);
        }

        private INavigationService CreateNavigationService(Page page)
        {
            var navigationService = (PageNavigationService)containerExtension.Resolve(typeof(INavigationService));
            navigationService.Page = page;
            return navigationService;
        }
    }
}
