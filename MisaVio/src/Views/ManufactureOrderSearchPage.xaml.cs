/*
 * Links the page's single order entry field to its view model through Prism events. Focus changes
 * and completion of the entry are published with id 0. While the page is showing, it acts on focus
 * requests carrying id 0. The hardware back button runs the view model's BackCommand.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MisaVio.ViewModels;
using Prism.Events;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManufactureOrderSearchPage : ContentPage
    {
        private readonly IEventAggregator eventAggregator;
        public ManufactureOrderSearchPage(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.eventAggregator = eventAggregator;
            OrderEntryControl.DataId = 0;
            // Focused and Unfocused share one handler, and e.IsFocused tells them apart.
            OrderEntryControl.EntryElement.Focused += OrderEntryControl_Focus;
            OrderEntryControl.EntryElement.Unfocused += OrderEntryControl_Focus;
            OrderEntryControl.EntryElement.Completed += OrderEntryControl_EntryComplete;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The Contains check keeps repeated appearances from subscribing the handler twice.
            if (!eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            // Returning true stops the default back navigation, leaving it to BackCommand.
            return true;
        }

        private void OrderEntryControl_Focus(object sender, FocusEventArgs e)
        {
            // Publishes (0, true) on focus and (0, false) on unfocus.
            eventAggregator.GetEvent<Events.ControlFocusEvent>().Publish((0, e.IsFocused));
        }

        private void OrderEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<Events.UserDataEntryCompleteEvent>().Publish(0);
        }

        private void SetControlFocus((int id, bool shouldFocus) eventData)
        {
            // Requests for other ids are ignored, so (1, true) does nothing here.
            if (eventData.id == 0)
            {
                if (eventData.shouldFocus)
                {
                    OrderEntryControl.EntryElement.Focus();
                }
                else
                {
                    OrderEntryControl.EntryElement.Unfocus();
                }
            }
        }
    }
}
