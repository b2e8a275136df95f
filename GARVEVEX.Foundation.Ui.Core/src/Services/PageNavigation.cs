using GARVEVEX.Foundation.Ui.Core.Interfaces;
using GARVEVEX.Foundation.Ui.Core.Utils;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System;

namespace GARVEVEX.Foundation.Ui.Core.Services
{
    public partial class PageNavigation : IPageNavigation
    {
        INavigation Navigation;

        public IReadOnlyList<Page> ModalStack
        {
            // Null-conditional here only. Every other member assumes Navigation is non-null.
            get { return Navigation?.ModalStack; }
        }

        public IReadOnlyList<Page> NavigationStack
        {
            get { return Navigation.NavigationStack; }
        }

        public PageNavigation(INavigation navigation)
        {
            Navigation = navigation;
        }
        /// <summary>
        /// Inserts the page before.
        /// </summary>
        /// <param name="page">Page.</param>
        /// <param name="before">Before.</param>
        public void InsertPageBefore(Page page, Page before)
        {
            Navigation.InsertPageBefore(page, before);
        }

        /// <summary>
        /// Pops the async.
        /// </summary>
        public Task<Page> PopAsync()
        {
            // Last() throws InvalidOperationException on an empty stack, before any navigation
            // happens.
            var page = NavigationStack.Last();
            // Clear runs before the pop starts, so the page is tidied while it is still on the
            // stack.
            ClearPage(page);    // give parent views chance to dismiss child views
            return Navigation.PopAsync();
        }

        /// <summary>
        /// Pops the async.
        /// </summary>
        /// <param name="animated">If set to <c>true</c> animated.</param>
        public Task<Page> PopAsync(bool animated)
        {
            var page = NavigationStack.Last();
            ClearPage(page);    // give parent views chance to dismiss child views
            return Navigation.PopAsync(animated);
        }

        /// <summary>
        /// Pops the modal async.
        /// </summary>
        public Task<Page> PopModalAsync()
        {
            // This takes the top of the modal stack, which is the modal being popped.
            var page = ModalStack.LastOrDefault();
            ClearPage(page);    // give parent views chance to dismiss child views
            return Navigation.PopModalAsync();
        }

        /// <summary>
        /// Pops the modal async.
        /// </summary>
        /// <param name="animated">If set to <c>true</c> animated.</param>
        public Task<Page> PopModalAsync(bool animated)
        {
            var page = ModalStack.LastOrDefault();
            ClearPage(page);    // give parent views chance to dismiss child views
            return Navigation.PopModalAsync(animated);
        }

        /// <summary>
        /// Pops to root async.
        /// </summary>
        public Task PopToRootAsync()
        {
            // Skips the root and clears the other pages from top to bottom, matching the order in
            // which they are removed.
            ClearPages(NavigationStack.Skip(1).Reverse());  // give parent views chance to dismiss child views
            return Navigation.PopToRootAsync();
        }

        /// <summary>
        /// Pops the to root async.
        /// </summary>
        /// <param name="animated">If set to <c>true</c> animated.</param>
        public Task PopToRootAsync(bool animated)
        {
            ClearPages(NavigationStack.Skip(1).Reverse());  // give parent views chance to dismiss child views
            return Navigation.PopToRootAsync(animated);
        }

        /// <summary>
        /// Pushs the async.
        /// </summary>
        /// <returns>The async.</returns>
        /// <param name="page">Page.</param>
        public Task PushAsync(Page page)
        {
            return Navigation.PushAsync(page);
        }

        /// <summary>
        /// Pushs the async.
        /// </summary>
        /// <returns>The async.</returns>
        /// <param name="page">Page.</param>
        /// <param name="animated">If set to <c>true</c> animated.</param>
        public Task PushAsync(Page page, bool animated)
        {
            return Navigation.PushAsync(page, animated);
        }

        public Task PushAsyncWaitForFinish(Page page)
        {
            // The task completes the first time the page disappears, which can also happen when
            // another page is pushed over it.
            var tcs = new TaskCompletionSource<bool>(false);

            EventHandler callback = null;

            callback = (object s, EventArgs e) => {
                // Unsubscribes before completing, so a second Disappearing cannot call SetResult
                // again, which would throw.
                page.Disappearing -= callback;
                tcs.SetResult(true);
            };

            page.Disappearing += callback;

            // The push is not awaited. A failed push leaves the returned task pending.
            Navigation.PushAsync(page, true);

            return tcs.Task;
        }

        /// <summary>
        /// Pushs the modal async.
        /// </summary>
        /// <returns>The modal async.</returns>
        /// <param name="page">Page.</param>
        public Task PushModalAsync(Page page)
        {
            return Navigation.PushModalAsync(page);
        }

        /// <summary>
        /// Pushs the modal async.
        /// </summary>
        /// <returns>The modal async.</returns>
        /// <param name="page">Page.</param>
        /// <param name="animated">If set to <c>true</c> animated.</param>
        public Task PushModalAsync(Page page, bool animated)
        {
            return Navigation.PushModalAsync(page, animated);
        }


        /// <summary>
        /// Removes the page.
        /// </summary>
        /// <param name="page">Page.</param>
        public void RemovePage(Page page)
        {
            Navigation.RemovePage(page);
        }

        void ClearPages(IEnumerable<Page> pages)
        {
            foreach (var page in pages)
            {
                ClearPage(page);
            }
        }

        public bool ReturnToPage<T>(bool hideBeforeRemoving = false) where T : Page
        {
            var stack = Navigation.NavigationStack;

            // Returns false both when the current page is already T and when no T is found below
            // it. An empty stack throws here.
            if (stack.Last() is T)
            {
                return false;
            }

            var pageIndx = -1;

            for (var i = stack.Count - 2; i >= 0; --i)
            {
                if (stack[i] != null && stack[i] is T)
                {
                    pageIndx = i;
                    break;
                }
            }

            if (pageIndx >= 0)
            {
                // Only the removal is posted. The method returns true before the stack actually
                // changes.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // iterate from below the current page down to the page after the found page
                    for (var i = stack.Count - 2; i > pageIndx; --i)
                    {
                        var p = stack[i];
                        ClearPage(p);
                        if (hideBeforeRemoving)
                        {
                            p.IsVisible = false;
                        }
                        Navigation.RemovePage(p);
                    }

                    // pop the current page
                    var page = stack.Last();
                    ClearPage(page);
                    await Navigation.PopAsync();
                });
            }

            return pageIndx >= 0;
        }

        /// <summary>
        /// A type matches itself, subclasses and implementers. The last check covers the first two
        /// as well.
        /// </summary>
        bool IsMatch(Page page, Type target)
        {
            var type = page.GetType();

            return
                type == target ||
                type.IsSubclassOf(target) ||
                target.IsAssignableFrom(type);
        }

        async Task NavigateBackToPage(Func<Page, bool> condition, bool back = false, bool presented = true, bool cancelBusy = false)
        {
            var stack = Navigation.NavigationStack;
            // Walks down from just below the top page and stops at index 1, so neither the top nor
            // the root is removed. It stops at the first page failing the condition.
            for (int i = stack.Count - 2; i > 0; i--)
            {
                var p = stack[i];
                if (!condition(p)) break;
                Navigation.RemovePage(p);
            }

            // The top page is popped only when presented is set and back is not.
            if (!back && presented)
            {
                await Navigation.PopAsync();
            }

            if (cancelBusy)
            {
                Resolver.Resolve<IProgressIndicator>().SetBusy(false);
            }
        }

        public async Task RemovePagesOfTypeFromStackEnd(Type pageTypeToRemove,
                                                bool back = false,
                                                bool presented = true,
                                                bool cancelBusy = false)
        {
            await NavigateBackToPage(page => IsMatch(page, pageTypeToRemove), back, presented, cancelBusy);
        }

        public async Task RemovePagesUntilTargetPageMatch(Type returnToPageType,
                                        bool back = false,
                                        bool presented = true,
                                        bool cancelBusy = false)
        {
            await NavigateBackToPage(page => !IsMatch(page, returnToPageType), back, presented, cancelBusy);
        }

        public async Task NavigateToPage(Type pageTypeToRemove = null,
                         Type returnToPageType = null,
                         bool visibleTransitions = false,
                         bool back = false,
                         bool presented = true,
                         bool cancelBusy = false)
        {
            var stack = Navigation.NavigationStack;

            if (returnToPageType != null)
            {
                await RemovePagesUntilTargetPageMatch(returnToPageType, back, presented, cancelBusy);
            }
            else if (pageTypeToRemove != null)
            {
                await RemovePagesOfTypeFromStackEnd(pageTypeToRemove, back, presented, cancelBusy);
            }
            else if (stack.Count > 0)
            {
                // Pops without calling ClearPage, unlike PopAsync above.
                await Navigation.PopAsync();
                
                if (cancelBusy)
                {
                    Resolver.Resolve<IProgressIndicator>().SetBusy(false);
                }
            }
        }

        public void RemovePage <T>(bool hideBeforeRemoving = false) where T: Page
        {
            var stack = Navigation.NavigationStack;

            // Removes only the topmost page of type T, which may be the current page.
            for (int i = stack.Count - 1; i >= 0; --i)
            {
                var page = stack[i];

                if(page is T)
                {
                    if (hideBeforeRemoving)
                    {
                        page.IsVisible = false;
                    }
                    Navigation.RemovePage(page);
                    break;
                }
            }
        }

        public void RemoveCurrentPage()
        {
            var page = GetCurrentPage();

            Navigation.RemovePage(page);
        }

        public void RemoveCurrentPage<T>()
        {
            var page = GetCurrentPage();

            if(page is T)
            {
                Navigation.RemovePage(page);
            }
        }

        public Page GetCurrentPage()
        {
            // Throws on an empty stack instead of returning null.
            var page = Navigation.NavigationStack.Last();

            return page;
        }

        /// <summary>
        /// Finds the topmost page of type T on the navigation stack, or null when there is none.
        /// </summary>
        public T FindPage<T>() where T : Page
        {
            return Navigation.NavigationStack.OfType<T>().LastOrDefault();
        }

        public bool IsCurrentPage<T>() where T: Page
        {
            var page = GetCurrentPage();

            return page is T;
        }

        /// <summary>
        /// Launches the page on main thread.
        /// </summary>
        public void LaunchPageOnMainThread<T>() where T: Page
        {
            LaunchPageOnMainThread(Resolver.Resolve<T>());
        }

        /// <summary>
        /// Launches the page on main thread.
        /// </summary>
        /// <param name="page">Page.</param>
        public void LaunchPageOnMainThread(Page page)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                // Lets the page show a busy state before the push animation starts.
                if (page is IBusyTransitionPage canSetBusyPage)
                {
                    canSetBusyPage.SetBusy();
                }

                await Navigation.PushAsync(page);
            });
        }

        /// <summary>
        /// Pushs the async unique.
        /// </summary>
        /// <returns>The async unique.</returns>
        public async Task PushAsyncUnique<T>() where T: Page
        {
            // check if this page is already being shown
            if (!IsCurrentPage<T>())
            {
                await Navigation.PushAsync(Resolver.Resolve<T>());
            }
        }

        async public Task PushAsync<T>() where T : Page
        {
            TaskCompletionSource<object> TCS = new TaskCompletionSource<object>();

            var page = Resolver.Resolve<T>();

            // Runs inline when already on the main thread. The returned task completes only after
            // the push finishes.
            ThreadUtil.BeginInvokeOnMainThread(async () =>
            {
                if (page is IBusyTransitionPage canSetBusyPage)
                {
                    canSetBusyPage.SetBusy();
                }

                await Navigation.PushAsync(page);
                // If PushAsync throws, TCS is never set and the awaiting caller never resumes.
                TCS.TrySetResult(null);
            });

            await TCS.Task;
        }

        /// <summary>
        /// Invokes the on main thread. (async, no throttle)
        /// </summary>
        public void InvokeOnMainThread<T>() where T: Page
        {
            var page = Resolver.Resolve<T>();

            Device.BeginInvokeOnMainThread(async () =>
            {
                await Navigation.PushAsync(page);
            });
        }

        /// <summary>
        /// Pops the async on main thread.
        /// </summary>
        public void PopAsyncOnMainThread()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await PopAsync();
            });
        }

        /// <summary>
        /// Pops to root async on main thread.
        /// </summary>
        public void PopToRootAsyncOnMainThread()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await PopToRootAsync();
            });
        }

        /// <summary>
        /// Gets the previous page.
        /// </summary>
        /// <returns>The previous page.</returns>
        public Page GetPreviousPage()
        {

            // Index Count - 2. With a single page this is -1, which the catch turns into null.
            int secondToLastPageIndex = Navigation.NavigationStack.Count - 1 - 1;

            try
            {
                var page = Navigation.NavigationStack[secondToLastPageIndex];

                return page;
            }
            catch(IndexOutOfRangeException)
            {
                return null;
            }
            catch(ArgumentOutOfRangeException)
            {
                return null;
            }
        }

        public Task PushAsyncWaitForFinish<T>() where T : Page
        {
            return PushAsyncWaitForFinish(Resolver.Resolve<T>());
        }

        /// <summary>
        /// Clears the page if it supports it
        /// </summary>
        /// <param name="page">Page.</param>
        protected void ClearPage(Page page)
        {
            if(page is IClearablePage clearablePage)
            {
                clearablePage.Clear();
            }
        }

        /// <summary>
        /// Init the specified element.
        /// </summary>
        /// <returns>The init.</returns>
        /// <param name="element">Element.</param>
        public static IPageNavigation Init(VisualElement element)
        {
            // Reuses any navigation already registered, so later calls ignore element and keep the
            // first one's INavigation.
            var navigation = Resolver.Resolve<IPageNavigation>();

            if (navigation == null)
            {
                navigation = new PageNavigation(element.Navigation);

                // Also registered as INavigation, so both lookups return this same wrapper
                // instance.
                Resolver.RegisterInstance<Xamarin.Forms.INavigation>(navigation);
                Resolver.RegisterInstance<IPageNavigation>(navigation);
            }

            return navigation;
        }
    }
}
