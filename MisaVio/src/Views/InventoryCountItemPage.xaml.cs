/*
 * Keeps the item entry control's keyboard focus in sync with Prism events both ways: while the
 * page is showing it obeys focus requests, and it reports every focus gain or loss of the entry.
 */
using MisaVio.Events;
using MisaVio.ViewModels;
using Prism.Events;
using System;
using System.Linq;
using Xamarin.Forms;
using MisaVio.Common;

namespace MisaVio.Views
{
    public partial class InventoryCountItemPage : ContentPage
    {
        private readonly IEventAggregator eventAggregator;

        public InventoryCountItemPage(IEventAggregator eventAggregator)
        {
            InitializeComponent();
            this.eventAggregator = eventAggregator;
            // Tags the control with the same id that SetControlFocus filters on and that focus
            // changes are published with.
            ItemEntryControl.DataId = (int)PageCommon.InventoryCountItemPageControls.ItemEntryControl;
            ItemEntryControl.EntryElement.Focused += ItemEntryControl_Focused;
            // One handler serves both events, since e.IsFocused tells gain from loss.
            ItemEntryControl.EntryElement.Unfocused += ItemEntryControl_Focused;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The check keeps repeated appearances from adding a second subscription.
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Once hidden, the page no longer reacts to focus requests.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            // Returning true marks the press as handled, so only BackCommand decides navigation.
            return true;
        }

        private void SetControlFocus((int DataId, bool IsFocused) eventData)
        {
            // Requests carrying any other id are ignored.
            if (eventData.DataId == (int)PageCommon.InventoryCountItemPageControls.ItemEntryControl)
            {
                if (eventData.IsFocused)
                    ItemEntryControl.EntryElement.Focus();
                else
                    ItemEntryControl.EntryElement.Unfocus();

            }
        }
        private void ItemEntryControl_Focused(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.InventoryCountItemPageControls.ItemEntryControl, e.IsFocused));
        }
    }
}
