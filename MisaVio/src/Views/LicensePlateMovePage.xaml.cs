/*
 * Relays focus and input events between this page's two controls and the rest of the app through
 * the Prism event aggregator. When either control gains or loses focus, the page publishes the
 * control's id with its focus state, and finishing input in the bin entry publishes that entry's
 * id. While the page is on screen, it listens for focus requests carrying a control id and moves
 * focus to match. The back button is routed to the view model's BackCommand.
 */
using System;
using Prism.Events;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MisaVio.CustomRenderers;
using MisaVio.Events;
using MisaVio.ViewModels;
using MisaVio.Common;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LicensePlateMovePage : ContentPage
    {
        readonly IEventAggregator eventAggregator;

        public LicensePlateMovePage(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.eventAggregator = eventAggregator;

            // Tags the entry control with the same id the page uses when it publishes events for
            // it.
            MoveToBinEntryControl.DataId = (int)PageCommon.LicensePlateMovePageControls.MoveToBinEntryControl;
            // One handler serves both Focused and Unfocused; e.IsFocused tells them apart.
            MoveToLocationPickerControl.Focused += MoveToLocationPickerControl_Focus;
            MoveToLocationPickerControl.Unfocused += MoveToLocationPickerControl_Focus;
            MoveToBinEntryControl.EntryElement.Focused += MoveToBinEntryControl_Focus;
            MoveToBinEntryControl.EntryElement.Unfocused += MoveToBinEntryControl_Focus;
            MoveToBinEntryControl.EntryElement.Completed += MoveToBinEntryControl_EntryComplete;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Focus requests are received only while the page is showing.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Subscribed in OnAppearing and released here, so a page instance shown again
            // subscribes anew; without this the aggregator
            // would keep calling into a discarded page.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        /// <summary>
        /// Returning true consumes the back press, so navigation is left to BackCommand; the
        /// BindingContext must derive from ViewModelBase.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ViewModelBase).BackCommand.Execute();
            return true;
        }

        /// <summary>
        /// Ids that match neither control are ignored, e.g. (MoveToBinEntryControl id, false)
        /// unfocuses the inner entry.
        /// </summary>
        void SetControlFocus((int DataId, bool UpdateFocus) eventData)
        {
            switch (eventData.DataId)
            {
                case ((int)PageCommon.LicensePlateMovePageControls.MoveToLocationPickerControl):
                    if (eventData.UpdateFocus)
                    {
                        MoveToLocationPickerControl.Focus();
                    }
                    else
                    {
                        MoveToLocationPickerControl.Unfocus();
                    }
                    break;
                case ((int)PageCommon.LicensePlateMovePageControls.MoveToBinEntryControl):
                    if (eventData.UpdateFocus)
                    {
                        // Targets the inner EntryElement, the element whose focus handlers report
                        // this control's state.
                        MoveToBinEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        MoveToBinEntryControl.EntryElement.Unfocus();
                    }
                    break;
            }
        }

        void MoveToLocationPickerControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.LicensePlateMovePageControls.MoveToLocationPickerControl, e.IsFocused));
        }

        void MoveToBinEntryControl_Focus(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish(((int)PageCommon.LicensePlateMovePageControls.MoveToBinEntryControl, e.IsFocused));
        }

        void MoveToBinEntryControl_EntryComplete(object sender, EventArgs e)
        {
            // Sends only the control id, not the entered text.
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish((int)PageCommon.LicensePlateMovePageControls.MoveToBinEntryControl);
        }
    }
}
