/*
 * Turns a tap on an XImageListItem row into a run of that item's OnItemSelected task, then clears
 * the selection. A run starts only if the item is enabled, no run is pending and more than 250 ms
 * have passed since the last one finished. lastDashboardItem marks the pending run, and
 * InvokeItemAction clears it and records the finish time.
 */
using System;
using System.Threading.Tasks;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Ui.Controls.Models;
using GARVEVEX.Foundation.Ui.Controls.Utilities;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GARVEVEX.Foundation.Ui.Controls.XamlControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class XImageListView : ListView
    {
        public XImageListView () : base(ListViewCachingStrategy.RecycleElement)
        {
            InitializeComponent();

            this.SeparatorVisibility = SeparatorVisibility.None;

            this.ItemSelected += OnItemSelected;

            // The highlight matches the list's grey background, so a tapped row seems to merge
            // with the list until its action ends.
            var background = Color.FromHex("#dddddd");
            this.BackgroundColor = background;
            this.ItemHighlightColor = background;
            this.ItemBackgroundColor = Color.White;
        }

        public Color ItemBackgroundColor { get; set; } 
        public Color ItemHighlightColor { get; set; }

        private static readonly TimeSpan CompletionTimeDelay = TimeSpan.FromMilliseconds(250);

        /// <summary>
        /// This starts at construction time, so taps in the first 250 ms after the view is created
        /// are ignored.
        /// </summary>
        private DateTime lastItemCompletionTime = DateTime.Now;
        private XImageListItem lastDashboardItem;
        
        public  void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var dashboardItem = this.SelectedItem as XImageListItem;

            if (dashboardItem != null)
            {
                // For example, a tap 200 ms after the last finish gives 200 > 250, which is false,
                // so the tap is dropped.
                bool debounceOk = DateTime.Now - this.lastItemCompletionTime > CompletionTimeDelay;
                if (dashboardItem.ItemEnabled && debounceOk && this.lastDashboardItem == null)
                {
                    lastDashboardItem = dashboardItem;

                    ExtDevice.OnPlatform(

                       // ios - giving highlight colouring far too many headaches,
                       // and also looks to be a performance issue on the device too.
                       // this isn't 100% a highlight, but is a visual cue as they have
                       // tapped on something
                       async () => { await InvokeItemAction(); },

                       // android
                       async () => { await AndroidHighlightItem(); }
                    );
                }

                // Clearing the selection lets the same row fire again, since ItemSelected is
                // raised only on a change. This raises the event once more with a null item, which
                // the null check skips.
                this.SelectedItem = null;
            }
        }

        private async Task AndroidHighlightItem()
        {
            {
                this.lastDashboardItem.BackgroundColor = this.ItemHighlightColor;

                await Task.Delay(25);

                // A local copy is kept because InvokeItemAction sets lastDashboardItem to null
                // before the colour is restored.
                var coloredItem = lastDashboardItem;

                // must wait here for execution, as otherwise we 
                // end up executing on a nulled dashboard item
                await InvokeItemAction();

                coloredItem.BackgroundColor = this.ItemBackgroundColor;
            }
        }

        private async Task InvokeItemAction()
        {
            try
            {
                var itemTask = this.lastDashboardItem?.OnItemSelected?.Invoke();
                if (itemTask != null)
                {
                    await itemTask;
                }
            }
            catch (Exception ex)
            {
                ILoggerService logger = Resolver.Resolve<ILoggerService>();
                logger?.Error(ex, "OnItemSelected error");
            }

            // This runs after success or after a logged failure, so later taps are not blocked.
            this.lastDashboardItem = null;
            this.lastItemCompletionTime = DateTime.Now;
        }
	}
}
