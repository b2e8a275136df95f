// Stands in for Prism.Navigation.PageNavigationService with PageUtilities (Prism.Forms): not served.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prism.Ioc;
using Prism.Mvvm;
using Xamarin.Forms;

namespace Prism.Navigation
{
    /// <summary>
    /// Builds the registered pages named by a navigation URI, wires their view models and pushes them
    /// from <see cref="Page"/> (the main page when null), calling the navigation interfaces of the pages
    /// and view models left and reached.
    /// </summary>
    public class PageNavigationService : INavigationService
    {
        private readonly IContainerProvider container;

        public PageNavigationService(IContainerProvider container)
        {
            this.container = container;
        }

        /// <summary>The page this service navigates from; null for the application's service.</summary>
        public Page Page { get; set; }

        public Task<INavigationResult> NavigateAsync(string name)
        {
            return NavigateAsync(name, null);
        }

        public async Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters)
        {
            try
            {
                parameters = parameters ?? new NavigationParameters();
                var segments = new Queue<string>(name.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
                // No IConfirmNavigation or IConfirmNavigationAsync check is made before navigating
                // or going back in this stub, unlike Prism, which asks the page and view model
                // first and fails the navigation when they decline.
                await ProcessNavigation(name.StartsWith("/") ? null : GetCurrentPage(), segments, parameters);
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return Failed("NavigateAsync(\"" + name + "\")", ex);
            }
        }

        public async Task<INavigationResult> GoBackAsync(INavigationParameters parameters)
        {
            try
            {
                parameters = parameters ?? new NavigationParameters();
                Page page = VisiblePage(GetCurrentPage());
                Page previousPage;
                if (page.Parent is NavigationPage navigationPage && navigationPage.Navigation.NavigationStack.Count > 1)
                {
                    var stack = navigationPage.Navigation.NavigationStack;
                    previousPage = stack[stack.Count - 2];
                    // Pages popped or removed by this stub are never destroyed:
                    // IDestructible.Destroy is not called on them or their view models, unlike
                    // Prism.
                    await navigationPage.PopAsync(false);
                }
                else
                {
                    INavigation appNavigation = Application.Current.MainPage.Navigation;
                    var modalStack = appNavigation.ModalStack;
                    if (modalStack.Count == 0)
                    {
                        return new NavigationResult { Success = false };
                    }
                    previousPage = VisiblePage(modalStack.Count > 1 ? modalStack[modalStack.Count - 2] : Application.Current.MainPage);
                    await appNavigation.PopModalAsync(false);
                }
                OnNavigatedFrom(page, parameters);
                OnNavigatedTo(previousPage, parameters);
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return Failed("GoBackAsync", ex);
            }
        }

        public async Task<INavigationResult> GoBackToRootAsync(INavigationParameters parameters)
        {
            try
            {
                parameters = parameters ?? new NavigationParameters();
                var navigationPage = (NavigationPage)VisiblePage(GetCurrentPage()).Parent;
                var pages = navigationPage.Navigation.NavigationStack.ToList();
                await navigationPage.PopToRootAsync(false);
                for (int i = pages.Count - 1; i > 0; i--)
                {
                    OnNavigatedFrom(pages[i], parameters);
                }
                OnNavigatedTo(pages[0], parameters);
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return Failed("GoBackToRootAsync", ex);
            }
        }

        /// <summary>The page shown inside <paramref name="page"/>: the current page of a NavigationPage.</summary>
        internal static Page VisiblePage(Page page)
        {
            return page is NavigationPage navigationPage ? navigationPage.CurrentPage : page;
        }

        private static INavigationResult Failed(string operation, Exception ex)
        {
            // Like Prism, a failed navigation is reported in the result, not thrown; it is also written out
            // so the host's operator sees it.
            Console.Error.WriteLine("Navigation failed: " + operation + ": " + ex);
            return new NavigationResult { Success = false, Exception = ex };
        }

        private Page GetCurrentPage()
        {
            return Page ?? Application.Current.MainPage;
        }

        private async Task ProcessNavigation(Page currentPage, Queue<string> segments, INavigationParameters parameters)
        {
            if (segments.Count == 0)
            {
                return;
            }
            string nextSegment = segments.Dequeue();
            if (currentPage == null)
            {
                await ProcessNavigationForRootPage(nextSegment, segments, parameters);
            }
            else if (nextSegment == "..")
            {
                await ProcessNavigationForRemovePageSegments(currentPage, segments, parameters);
            }
            else if (currentPage is NavigationPage navigationPage)
            {
                await ProcessNavigationForNavigationPage(navigationPage, nextSegment, segments, parameters);
            }
            else
            {
                Page nextPage = CreatePage(nextSegment);
                await ProcessNavigation(nextPage, segments, parameters);
                await DoNavigateAction(currentPage, nextPage, parameters, () => DoPush(currentPage, nextPage));
            }
        }

        /// <summary>The page becomes the application's main page.</summary>
        private async Task ProcessNavigationForRootPage(string nextSegment, Queue<string> segments, INavigationParameters parameters)
        {
            Page nextPage = CreatePage(nextSegment);
            await ProcessNavigation(nextPage, segments, parameters);
            Page previousPage = VisiblePage(Application.Current.MainPage);
            await DoNavigateAction(previousPage, nextPage, parameters, () =>
            {
                Application.Current.MainPage = nextPage;
                return Task.CompletedTask;
            });
        }

        /// <summary>"../A": A is pushed and the current page (one per "..") is taken out of the stack.</summary>
        private async Task ProcessNavigationForRemovePageSegments(Page currentPage, Queue<string> segments, INavigationParameters parameters)
        {
            int removeCount = 1;
            while (segments.Count > 0 && segments.Peek() == "..")
            {
                segments.Dequeue();
                removeCount++;
            }
            var navigationPage = (NavigationPage)currentPage.Parent;
            var stack = navigationPage.Navigation.NavigationStack.ToList();
            int index = stack.IndexOf(currentPage);
            var pagesToRemove = stack.GetRange(index - removeCount + 1, removeCount);

            Page nextPage = CreatePage(segments.Dequeue());
            await ProcessNavigation(nextPage, segments, parameters);
            await DoNavigateAction(currentPage, nextPage, parameters, async () =>
            {
                await navigationPage.PushAsync(nextPage, false);
                foreach (Page page in pagesToRemove)
                {
                    navigationPage.Navigation.RemovePage(page);
                }
            });
        }

        /// <summary>
        /// Navigating a NavigationPage to a page: when its root is of that page's type it goes back to the
        /// root, else the new page replaces its whole stack.
        /// </summary>
        private async Task ProcessNavigationForNavigationPage(NavigationPage navigationPage, string nextSegment, Queue<string> segments, INavigationParameters parameters)
        {
            var stack = navigationPage.Navigation.NavigationStack.ToList();
            Page root = stack.FirstOrDefault();
            Page shownPage = navigationPage.CurrentPage;
            if (root != null && root.GetType() == ViewRegistry.GetViewType(nextSegment))
            {
                if (stack.Count > 1)
                {
                    await navigationPage.PopToRootAsync(false);
                }
                await ProcessNavigation(root, segments, parameters);
                await DoNavigateAction(shownPage == root ? null : shownPage, root, parameters);
                return;
            }

            Page newRoot = CreatePage(nextSegment);
            await ProcessNavigation(newRoot, segments, parameters);
            await DoNavigateAction(shownPage, newRoot, parameters, async () =>
            {
                await navigationPage.PushAsync(newRoot, false);
                foreach (Page page in stack)
                {
                    navigationPage.Navigation.RemovePage(page);
                }
            });
        }

        private static Task DoPush(Page currentPage, Page page)
        {
            // Pushes without animation, as every push and pop in this stub does, whereas Prism
            // animates by default.
            return currentPage.Parent is NavigationPage
                ? currentPage.Navigation.PushAsync(page, false)
                : currentPage.Navigation.PushModalAsync(page, false);
        }

        private Page CreatePage(string segment)
        {
            ViewRegistry.GetViewType(segment);
            var page = (Page)container.Resolve(typeof(object), segment);
            if (ViewModelLocator.GetAutowireViewModel(page) == null)
            {
                ViewModelLocator.SetAutowireViewModel(page, true);
            }
            return page;
        }

        private static async Task DoNavigateAction(Page fromPage, Page toPage, INavigationParameters parameters, Func<Task> navigationAction = null)
        {
            InvokeViewAndViewModelAction<IInitialize>(toPage, v => v.Initialize(parameters));
            InvokeViewAndViewModelAction<INavigatingAware>(toPage, v => v.OnNavigatingTo(parameters));
            foreach (IInitializeAsync target in ViewAndViewModel<IInitializeAsync>(toPage))
            {
                await target.InitializeAsync(parameters);
            }
            if (navigationAction != null)
            {
                await navigationAction();
            }
            OnNavigatedFrom(fromPage, parameters);
            OnNavigatedTo(toPage, parameters);
        }

        private static void OnNavigatedFrom(Page page, INavigationParameters parameters)
        {
            InvokeViewAndViewModelAction<INavigatedAware>(page, v => v.OnNavigatedFrom(parameters));
        }

        private static void OnNavigatedTo(Page page, INavigationParameters parameters)
        {
            InvokeViewAndViewModelAction<INavigatedAware>(page, v => v.OnNavigatedTo(parameters));
        }

        private static void InvokeViewAndViewModelAction<T>(Page page, Action<T> action)
        {
            foreach (T target in ViewAndViewModel<T>(page))
            {
                action(target);
            }
        }

        /// <summary>The page, then its view model, where they implement <typeparamref name="T"/>.</summary>
        private static IEnumerable<T> ViewAndViewModel<T>(Page page)
        {
            if (page is T view)
            {
                yield return view;
            }
            if (page?.BindingContext is T viewModel && !ReferenceEquals(viewModel, page))
            {
                yield return viewModel;
            }
        }
    }
}
