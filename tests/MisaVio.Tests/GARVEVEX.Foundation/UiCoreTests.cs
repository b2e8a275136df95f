/*
 * Tests page navigation, the current page service, the button debouncer, the enum binder and the
 * timer helper. EditPage records whether Clear was called, and TrackedPage exposes the
 * IsCurrentPage flag the service sets. ListPage is only a distinct type to return to or match on.
 * The navigation tests check the NavigationStack of a real NavigationPage after each sequence. The
 * timing tests use short Thread.Sleep and Task.Delay pauses sized against the debounce window or
 * the timer period.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GARVEVEX.Foundation.Core.Enums;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Ui.Core.Interfaces;
using GARVEVEX.Foundation.Ui.Core.Services;
using GARVEVEX.Foundation.Ui.Core.Utils;
using GARVEVEX.Foundation.Ui.Dialogs.Test;
using Xamarin.Forms;
using Xunit;
using Timer = GARVEVEX.Foundation.Ui.Core.Utils.Timer;

namespace MisaVio.Tests.GARVEVEXFoundation
{
    public class ListPage : ContentPage { }

    public class EditPage : ContentPage, IClearablePage
    {
        public bool Cleared { get; private set; }
        public void Clear() => Cleared = true;
    }

    public class TrackedPage : ContentPage, ICurrentPageTracker
    {
        public bool IsCurrentPage { get; set; }
    }

    [Collection("FoundationCore")]
    public class UiCoreTests
    {
        /// <summary>
        /// Runs before every test, so the Forms host is initialised again each time.
        /// </summary>
        public UiCoreTests() => FormsHost.Init();

        [Fact]
        public async Task PageNavigationPopsWithClearAndReturnsToAnEarlierPage()
        {
            var root = new ContentPage();
            var nav = new NavigationPage(root);
            var pages = PageNavigation.Init(root);
            Resolver.RegisterSingleton<IProgressIndicator, NoProgressIndicator>();
            // Set busy up front so that cancelBusy has a busy state to clear.
            Resolver.Resolve<IProgressIndicator>().SetBusy(true);
            var edit = new EditPage();
            await pages.PushAsync(new ListPage());
            await pages.PushAsync(new ContentPage());
            await pages.PushAsync(edit);

            // The stack before the pop is root, ListPage, ContentPage and edit. Popping edit calls
            // its Clear and leaves three pages.
            await pages.PopAsync();
            await pages.PushAsync(new EditPage());
            // The new EditPage makes four pages again. Returning to ListPage removes the two above
            // it, leaving root and ListPage, which is the count of 2 asserted below.
            await pages.NavigateToPage(returnToPageType: typeof(ListPage), cancelBusy: true);

            Assert.True(edit.Cleared);
            Assert.IsType<ListPage>(pages.GetCurrentPage());
            Assert.Equal(2, nav.Navigation.NavigationStack.Count);
            Assert.False(Resolver.Resolve<IProgressIndicator>().IsBusy);
        }

        [Fact]
        public async Task RemovingPagesOfATypeStopsAtTheFirstOtherPage()
        {
            var nav = new NavigationPage(new EditPage());
            var pages = new PageNavigation(nav.Navigation);
            var list = new ListPage();
            foreach (var page in new Page[] { list, new EditPage(), new EditPage(), new ContentPage() })
                await pages.PushAsync(page);

            // The stack is EditPage root, ListPage, EditPage, EditPage and ContentPage. The three
            // pages at the end are removed and ListPage stops the removal, so the root EditPage
            // below it stays.
            await pages.RemovePagesOfTypeFromStackEnd(typeof(EditPage));

            Assert.Equal(new[] { typeof(EditPage), typeof(ListPage) }, nav.Navigation.NavigationStack.Select(p => p.GetType()));
        }

        [Fact]
        public void CurrentPageServiceMarksOnlyTheShowingPageAndLogsIt()
        {
            var service = new CurrentPageService();
            var first = new TrackedPage { Title = "First" };
            var second = new TrackedPage { Title = "Second" };

            service.IsAppearing(first);
            // The second page appearing takes the current mark away from the first.
            service.IsAppearing(second);

            Assert.False(first.IsCurrentPage);
            Assert.True(second.IsCurrentPage);
            Assert.Contains("Second", service.GetActivityLog().Last());
        }

        [Fact]
        public void DebouncerRunsOneClickAndIgnoresTheNextWithinTheWindow()
        {
            var clicks = 0;
            var debouncer = new ButtonDebouncer();
            Thread.Sleep(5);

            Assert.True(debouncer.HandleClick(() => clicks++));
            // Within the default window the second click returns false and its action does not
            // run, so clicks stays at 1.
            Assert.False(debouncer.HandleClick(() => clicks++));
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void DebouncerAllowsClicksAfterTheWindowButNotWhileBlocked()
        {
            // With a 20 ms window every 50 ms pause is well past it, so the refused click comes
            // from BlockClicks and not from the window.
            var debouncer = new ButtonDebouncer { DebounceTimeMSecs = 20 };
            Thread.Sleep(5);
            debouncer.HandleClick(null);
            Thread.Sleep(50);
            debouncer.BlockClicks();
            Thread.Sleep(50);

            Assert.False(debouncer.HandleClick(null));
            debouncer.UnblockClicks();
            Thread.Sleep(50);
            Assert.True(debouncer.HandleClick(null));
        }

        [Fact]
        public void EnumBinderSetsTheEnumFromItsLocalizedNameAndIgnoresOtherText()
        {
            var units = DistanceUnits.Meters;
            var binder = new EnumBinder<DistanceUnits>(() => units, u => units = u, Resolver.Resolve<ILocalizationService>());

            // The third option maps to Feet. Text that matches no option leaves both the enum and
            // Value as they were.
            binder.Value = binder.GetOptions()[2];
            binder.Value = "no such unit";

            Assert.Equal(DistanceUnits.Feet, units);
            Assert.Equal(binder.GetOptions()[2], binder.Value);
            // Excluding Meters through the filter leaves three options.
            Assert.Equal(3, binder.GetOptions(u => u != DistanceUnits.Meters).Count);
        }

        [Fact]
        public async Task PeriodicTimerRepeatsUntilTheCallbackSaysStop()
        {
            var ticks = 0;
            var stopped = new TaskCompletionSource<bool>();
            var fired = new TaskCompletionSource<bool>();

            // Returning true keeps the timer running. Ticks 1 and 2 return true, and tick 3
            // completes stopped and returns false.
            Timer.Periodic(10, () => { ticks++; if (ticks < 3) return true; stopped.SetResult(true); return false; });
            Timer.OneShot(0, 0, 0, () => fired.SetResult(true));
            await Task.WhenAll(stopped.Task, fired.Task).WaitAsync(System.TimeSpan.FromSeconds(5));
            // Waiting about five more 10 ms periods shows that no fourth tick arrives after the
            // callback said stop.
            await Task.Delay(50);

            Assert.Equal(3, ticks);
        }
    }
}
