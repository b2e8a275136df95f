/*
 * Code-behind for a settings page that links its bin entry control to the event aggregator. Focus
 * changes and completion on that entry are published under data id 0, and incoming focus requests
 * for id 0 move focus into or out of the entry. The focus-request subscription is made in the
 * constructor, removed when the page disappears, and added again on appearing if it is absent. The
 * two switches make the first and second children of SettingsStack recompute their size as
 * expanders. The back button runs the view model's back command instead of the default navigation.
 */
using System;
using MisaVio.Events;
using Prism.Events;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReceivingSettingsPage : ContentPage
    {
        readonly IEventAggregator eventAggregator;

        public ReceivingSettingsPage(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.eventAggregator = eventAggregator;

            this.eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);

            // Id 0 ties this entry to the published focus and completion events and to the filter
            // in SetControlFocus.
            BinEntryControl.DataId = 0;
            BinEntryControl.EntryElement.Focused += BinEntryControl_Focus;
            BinEntryControl.EntryElement.Unfocused += BinEntryControl_Focus;
            BinEntryControl.EntryElement.Completed += BinEntryControl_EntryComplete;

            DefineStagingBinSwitch.Toggled += DefineStagingBinSwitch_Toggled;
            WorkflowPrintingEnabledSwitch.Toggled += WorkflowPrintingEnabledSwitch_Toggled;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            var focusEvent = eventAggregator.GetEvent<RequestControlFocusEvent>();
            // The constructor has already subscribed, so this check prevents a second subscription
            // on first appearance.
            if (!focusEvent.Contains(SetControlFocus))
                focusEvent.Subscribe(SetControlFocus);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // While the page is hidden, focus requests no longer reach it.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModels.ViewModelBase).BackCommand.Execute();
            // Returning true stops the platform's default back navigation and leaves navigation to
            // the command.
            return true;
        }

        void BinEntryControl_Focus(object sender, FocusEventArgs e)
        {
            // Both Focused and Unfocused arrive here; leaving the entry publishes (0, false).
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((0, e.IsFocused));
        }

        void BinEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(0);
        }

        void DefineStagingBinSwitch_Toggled(object sender, ToggledEventArgs e)
        {
            // On load, the Expander does not figure out the height of its contents,
            // so we have to tell it to update once we're loading up this flag.
            (SettingsStack.Children[0] as Xamarin.CommunityToolkit.UI.Views.Expander).ForceUpdateSize();
        }

        void WorkflowPrintingEnabledSwitch_Toggled(object sender, ToggledEventArgs e)
        {
            // On load, the Expander does not figure out the height of its contents,
            // so we have to tell it to update once we're loading up this flag.
            (SettingsStack.Children[1] as Xamarin.CommunityToolkit.UI.Views.Expander).ForceUpdateSize();
        }

        private void SetControlFocus((int dataId, bool isFocused) eventData)
        {
            // Requests for any other id are ignored.
            if (eventData.dataId == 0)
            {
                if (eventData.isFocused)
                    BinEntryControl.EntryElement.Focus();
                else
                    BinEntryControl.EntryElement.Unfocus();
            }
        }
    }
}
