/*
 * Code-behind for a page with an order entry and a tote entry that reports their focus changes and
 * completed input through a Prism event aggregator, and takes focus requests back through it. Each
 * entry is tagged with an integer id from a shared enum. Every published event carries that id so
 * subscribers can tell the two entries apart. Incoming focus requests are handled only between
 * OnAppearing and OnDisappearing. The hardware back button is handed to the view model's back
 * command.
 */
using MisaVio.CustomRenderers;
using MisaVio.Events;
using MisaVio.ViewModels;
using Prism.Events;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MisaVio.Common;


namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ToteOrderSearchPage : ContentPage
    {
        private readonly IEventAggregator eventAggregator;

        public ToteOrderSearchPage(IEventAggregator eventAggregator)
        {
            InitializeComponent();
            this.eventAggregator = eventAggregator;

            // SetControlFocus and the event publishers match on these same enum values.
            this.OrderEntryControl.DataId = (int)PageCommon.ToteOrderSearchPageControls.OrderEntryControl;
            this.ToteEntryControl.DataId = (int)PageCommon.ToteOrderSearchPageControls.ToteEntryControl;
            // Focused and Unfocused share one handler, which forwards e.IsFocused to tell the two
            // apart.
            this.OrderEntryControl.EntryElement.Focused += this.OrderEntryControl_Focus;
            this.OrderEntryControl.EntryElement.Unfocused += this.OrderEntryControl_Focus;
            this.ToteEntryControl.EntryElement.Focused += this.ToteEntryControl_Focus;
            this.ToteEntryControl.EntryElement.Unfocused += this.ToteEntryControl_Focus;
            this.OrderEntryControl.EntryElement.Completed += this.OrderEntryControl_EntryComplete;
            this.ToteEntryControl.EntryElement.Completed += this.ToteEntryControl_EntryComplete;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The Contains check keeps a repeated OnAppearing from adding a second handler, which
            // would run each focus request twice.
            if (!this.eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(this.SetControlFocus))
            {
                this.eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(this.SetControlFocus);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Unsubscribing while hidden stops focus requests from acting on this page while
            // another page is in front.
            this.eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(this.SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            // Returning true marks the back press as handled, so navigation is left to the back
            // command above.
            return true;
        }

        private void SetControlFocus((int DataId, bool IsFocused) eventData)
        {
            // A request whose id matches neither entry is ignored. For example, (order id, false)
            // calls Unfocus on the order entry.
            switch (eventData.DataId)
            {
                case (int)PageCommon.ToteOrderSearchPageControls.OrderEntryControl:
                    if (eventData.IsFocused)
                    {
                        this.OrderEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        this.OrderEntryControl.EntryElement.Unfocus();
                    }
                    break;
                case (int)PageCommon.ToteOrderSearchPageControls.ToteEntryControl:
                    if (eventData.IsFocused)
                    {
                        this.ToteEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        this.ToteEntryControl.EntryElement.Unfocus();
                    }
                    break;
            }
        }

        private void OrderEntryControl_Focus(object sender, FocusEventArgs e)
        {
            this.eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.ToteOrderSearchPageControls.OrderEntryControl, e.IsFocused));
        }

        private void ToteEntryControl_Focus(object sender, FocusEventArgs e)
        {
            this.eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.ToteOrderSearchPageControls.ToteEntryControl, e.IsFocused));
        }

        private void OrderEntryControl_EntryComplete(object sender, EventArgs e)
        {
            // Only the control id is published, not the entered text.
            this.eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.ToteOrderSearchPageControls.OrderEntryControl);
        }

        private void ToteEntryControl_EntryComplete(object sender, EventArgs e)
        {
            this.eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.ToteOrderSearchPageControls.ToteEntryControl);
        }

    }
}
