/*
 * Links the page's order entry field to the rest of the app through Prism events, using 0 as the
 * field's identifier. Focus changes and completion on the entry are published as ControlFocusEvent
 * and UserDataEntryCompleteEvent. RequestControlFocusEvent lets other code move focus into or out
 * of the entry. That subscription lasts only while the page is shown: it is added on appearing and
 * removed on disappearing.
 */
using MisaVio.Events;
using MisaVio.ViewModels;

using Prism.Events;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReceivingOrderSearchPage : ContentPage
    {
        private readonly IEventAggregator eventAggregator;
        public ReceivingOrderSearchPage(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.eventAggregator = eventAggregator;

            CommonContent.OrderEntryControl.DataId = 0;
            // Focused and Unfocused share one handler, which reads e.IsFocused, so a single
            // publish reports both directions.
            CommonContent.OrderEntryControl.EntryElement.Focused += OrderEntryControl_Focused;
            CommonContent.OrderEntryControl.EntryElement.Unfocused += OrderEntryControl_Focused;
            CommonContent.OrderEntryControl.EntryElement.Completed += OrderEntryControl_EntryComplete;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The Contains check keeps a second OnAppearing without an intervening OnDisappearing
            // from registering the handler twice.
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            return true;
        }

        private void SetControlFocus((int DataId, bool Focused) eventData)
        {
            // Requests carrying any other DataId are ignored, because 0 is the identifier this
            // page gives its entry.
            if (eventData.DataId == 0)
            {
                if (eventData.Focused)
                {
                    CommonContent.OrderEntryControl.EntryElement.Focus();
                }
                else
                {
                    CommonContent.OrderEntryControl.EntryElement.Unfocus();
                }
            }
        }

        private void OrderEntryControl_Focused(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((0, e.IsFocused));
        }

        private void OrderEntryControl_EntryComplete(object sender, System.EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(0);
        }
    }
}
