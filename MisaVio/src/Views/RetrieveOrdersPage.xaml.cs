/*
 * Code-behind that ties a tote entry field's focus to Prism event aggregator messages, so focus
 * can be driven and observed through events. While the page is visible it listens for focus
 * requests, and it publishes a message when the entry gains focus.
 */
using MisaVio.Events;
using Prism.Events;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MisaVio.Common;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RetrieveOrdersPage : ContentPage
    {
        private IEventAggregator eventAggregator;

        public RetrieveOrdersPage(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.eventAggregator = eventAggregator;
            ToteEntryControl.Focused += ToteEntryControl_Focused;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The Contains check keeps repeated appearances from adding a second subscription.
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Unsubscribing while hidden stops this page from answering focus requests.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as MisaVio.ViewModels.ViewModelBase).BackCommand.Execute();
            // Returning true suppresses default back navigation, leaving it to the view model's
            // BackCommand.
            return true;
        }

        /// <summary>
        /// Item1 picks the control and Item2 chooses focus (true) or unfocus (false); other control
        /// ids are ignored.
        /// </summary>
        private void SetControlFocus(ValueTuple<int, bool> eventData)
        {
            if (eventData.Item1 == (int)PageCommon.RetrieveOrdersPageControls.ToteEntryControl)
            {
                if (eventData.Item2)
                {
                    ToteEntryControl.Focus();
                }
                else
                {
                    ToteEntryControl.Unfocus();
                }
            }
        }

        private void ToteEntryControl_Focused(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((
                (int)PageCommon.RetrieveOrdersPageControls.ToteEntryControl,
                (e.IsFocused)));
        }
    }
}
