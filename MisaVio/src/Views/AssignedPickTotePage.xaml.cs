/*
 * Connects the page's tote entry control to its view model through Prism's event aggregator, so
 * the view model and the control only exchange ids and flags. Focus changes and entry completion
 * on the control are published tagged with the control's id. While the page is showing, it listens
 * for focus requests and moves focus on the control when the id matches. The back button is handed
 * to the view model's back command.
 */
using System;
using System.Reflection;

using Prism.Events;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using MisaVio.Events;
using MisaVio.ViewModels;
using MisaVio.Common;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AssignedPickTotePage : ContentPage
    {
        private readonly IEventAggregator eventAggregator;

        public AssignedPickTotePage(IEventAggregator eventAggregator)
        {
            InitializeComponent();
            this.eventAggregator = eventAggregator;
            // This id tags every event the page publishes and filters incoming focus requests.
            ToteEntryControl.DataId = (int)PageCommon.AssignedPickTotePageControls.ToteEntryControl;
            ToteEntryControl.EntryElement.Focused += ToteEntryControl_Focus;
            // Both handlers share one method, which tells gaining and losing focus apart by
            // e.IsFocused.
            ToteEntryControl.EntryElement.Unfocused += ToteEntryControl_Focus;
            ToteEntryControl.EntryElement.Completed += ToteEntryControl_EntryComplete;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The Contains check keeps repeated appearances from adding a second subscription.
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            // Returning true stops the default back navigation, leaving navigation to the command.
            return true;
        }

        private void SetControlFocus((int DataId, bool IsFocused) eventData)
        {
            // Requests carrying any other id are ignored.
            if (eventData.DataId == (int)PageCommon.AssignedPickTotePageControls.ToteEntryControl)
            {
                if (eventData.IsFocused)
                    ToteEntryControl.EntryElement.Focus();
                else
                    ToteEntryControl.EntryElement.Unfocus();
            }
        }

        private void ToteEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.AssignedPickTotePageControls.ToteEntryControl, e.IsFocused));
        }

        private void ToteEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.AssignedPickTotePageControls.ToteEntryControl);
        }
    }
}
