/*
 * Connects one text entry, known as control 0, to the app through Prism events. Its focus changes
 * and completion are published outward, and focus requests for control 0 focus or unfocus it, but
 * only while the page is showing.
 */
using MisaVio.Events;
using MisaVio.ViewModels;
using Prism.Events;
using System;
using Xamarin.Forms;

namespace MisaVio.Views
{
    public partial class ItemMoveLookupPage : ContentPage
    {
        private readonly IEventAggregator eventAggregator;

        public ItemMoveLookupPage(IEventAggregator eventAggregator)
        {
            InitializeComponent();
            
            this.eventAggregator = eventAggregator;

            // Control 0 is the ID used in every event this page publishes or matches.
            this.ItemEntryControl.DataId = 0;
            this.ItemEntryControl.EntryElement.Focused += ItemEntryControl_Focused;
            // Unfocused reuses the Focused handler; e.IsFocused is then false, so listeners get
            // (0, false).
            this.ItemEntryControl.EntryElement.Unfocused += ItemEntryControl_Focused;
            this.ItemEntryControl.EntryElement.Completed += ItemEntryControl_EntryComplete;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The check stops repeated appearances from subscribing twice and running
            // SetControlFocus twice per request.
            if (!this.eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                this.eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            this.eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            // True stops default back navigation; the view model's BackCommand handles it instead.
            return true;
        }

        private void SetControlFocus((int ControlID, bool SetFocus) eventData)
        {
            // Requests for other control IDs are ignored.
            if (eventData.ControlID == 0)
            {
                if (eventData.SetFocus)
                {
                    this.ItemEntryControl.EntryElement.Focus();
                }
                else
                {
                    this.ItemEntryControl.EntryElement.Unfocus();
                }
            }
        }

        private void ItemEntryControl_Focused(object sender, FocusEventArgs e)
        {
            this.eventAggregator.GetEvent<ControlFocusEvent>().Publish((0, e.IsFocused));
        }

        private void ItemEntryControl_EntryComplete(object sender, EventArgs e)
        {
            this.eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(0);
        }
    }
}
