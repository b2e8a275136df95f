using Xamarin.Forms;
using System.Threading.Tasks;

namespace GARVEVEX.Foundation.Ui.Core.Interfaces
{
    public interface IPageNavigation : Xamarin.Forms.INavigation
    {
        /// <summary>
        /// Implementations must also provide FindPage, since the interface requires it.
        /// </summary>
        T FindPage<T>() where T : Page;

        /// <summary>
        /// Gets the current page.
        /// </summary>
        /// <returns>The current page.</returns>
        Page GetCurrentPage();

        /// <summary>
        /// So other views know what view they are pushed on top of
        /// </summary>
        /// <returns>The previous page.</returns>
        Page GetPreviousPage();

        /// <summary>
        /// Invokes the on main thread. (async, no throttle).
        /// </summary>
        void InvokeOnMainThread<T>() where T : Page;

        /// <summary>
        /// Determines whether this instance is current page the specified page.
        /// </summary>
        /// <returns><c>true</c> if this instance is current page the specified page; otherwise, <c>false</c>.</returns>
        bool IsCurrentPage<T>() where T : Page;

        /// <summary>
        /// Launches the on main thread.
        /// </summary>
        /// <param name="page">Page.</param>
        void LaunchPageOnMainThread(Page page);

        /// <summary>
        /// Launches the on main thread.
        /// </summary>
        void LaunchPageOnMainThread<T>() where T : Page;

        /// <summary>
        /// Pops the async on main thread.
        /// </summary>
        void PopAsyncOnMainThread();

        /// <summary>
        /// Pops to root async on main thread.
        /// </summary>
        void PopToRootAsyncOnMainThread();

        /// <summary>
        /// Pushs the async.
        /// </summary>
        /// <returns>The async.</returns>
        Task PushAsync<T>() where T : Page;

        /// <summary>
        /// Pushs the async unique.
        /// </summary>
        /// <returns>The async unique.</returns>
        Task PushAsyncUnique<T>() where T : Page;

        /// <summary>
        /// Removes the top navigation page without popping or calling Clear, and throws on an empty
        /// stack.
        /// </summary>
        void RemoveCurrentPage();

        /// <summary>
        /// Removes the current page.
        /// </summary>
        void RemoveCurrentPage<T>();

        /// <summary>
        /// Removes the page.
        /// </summary>
        /// <param name="hideBeforeRemoving">If set to <c>true</c> hide before removing.</param>
        void RemovePage<T>(bool hideBeforeRemoving = false) where T : Page;

        /// <summary>
        /// Returns to page.
        /// </summary>
        /// <returns><c>true</c>, if to page was returned, <c>false</c> otherwise.</returns>
        /// <param name="hideBeforeRemoving">If set to <c>true</c> hide before removing.</param>
        bool ReturnToPage<T>(bool hideBeforeRemoving = false) where T : Page;

        /// <summary>
        /// Pushes a page onto the nav stack, blocking until the page is removed from the stack
        /// </summary>
        Task PushAsyncWaitForFinish<T>() where T : Page;

        /// <summary>
        /// Pushes a page onto the nav stack, blocking until the page is removed from the stack
        /// </summary>
        /// <param name="page">page to push onto stack</param>
        Task PushAsyncWaitForFinish(Page page);

        /// <summary>
        /// returnToPageType takes precedence over pageTypeToRemove. With neither set, it simply
        /// pops when the stack is non-empty.
        /// </summary>
        Task NavigateToPage(System.Type pageTypeToRemove = null,
                            System.Type returnToPageType = null,
                            bool visibleTransitions = false,
                            bool back = false,
                            bool presented = true,
                            bool cancelBusy = false);

        /// <summary>
        /// Removes consecutive matching pages directly beneath the top page. The root is never
        /// removed.
        /// </summary>
        Task RemovePagesOfTypeFromStackEnd(System.Type pageTypeToRemove,
                                 bool back = false,
                                 bool presented = true,
                                 bool cancelBusy = false);

        /// <summary>
        /// Removes pages beneath the top until the first match, leaving that matching page just
        /// below the top.
        /// </summary>
        Task RemovePagesUntilTargetPageMatch(System.Type returnToPageType,
                                               bool back = false,
                                               bool presented = true,
                                               bool cancelBusy = false);
    }
}
