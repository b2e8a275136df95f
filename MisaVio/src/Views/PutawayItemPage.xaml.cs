using MisaVio.CustomRenderers;
using MisaVio.Events;
using MisaVio.ViewModels;
using Prism.Common;
using BrisaRex.DataObjects;
using Prism.Events;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using static MisaVio.Common.ApplicationCommon;

namespace MisaVio.Views
{
    public partial class PutawayItemPage : ContentPage, IInitialize
    {
        #region Private Fields
        /// <summary>
        /// These ids tag each scannable entry so focus and entry-complete events sent through the
        /// event aggregator can be routed back to the matching control; the values must stay
        /// distinct and match the cases in SetControlFocus.
        /// </summary>
        private const int ItemDataId = 0;
        private const int LicensePlateDataId = 1;
        private const int BinDataId = 2;

        /// <summary>
        /// Counts reported in the session results event when the user discards the session; they
        /// are set only in Initialize and stay zero if the matching navigation parameter is absent.
        /// </summary>
        private int itemCount;
        private int licensePlateCount;
        /// <summary>
        /// True only when the page was opened with a selected license plate, which adds a separate
        /// license plate break event on discard.
        /// </summary>
        private bool licensePlateBreak;

        private readonly IEventAggregator eventAggregator;
        #endregion

        #region Constructors
        public PutawayItemPage(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.eventAggregator = eventAggregator;

            ItemEntryControl.DataId = ItemDataId;
            LicensePlateEntryControl.DataId = LicensePlateDataId;
            LPBinEntryControl.DataId = BinDataId;

            // Focused and Unfocused share one handler per control, since FocusEventArgs.IsFocused
            // tells the two apart.
            ItemEntryControl.EntryElement.Focused += ItemEntryControlFocusEvent;
            ItemEntryControl.EntryElement.Unfocused += ItemEntryControlFocusEvent;

            LicensePlateEntryControl.EntryElement.Focused += LicensePlateEntryControlFocusEvent;
            LicensePlateEntryControl.EntryElement.Unfocused += LicensePlateEntryControlFocusEvent;

            LPBinEntryControl.EntryElement.Focused += LPBinEntryControlFocusEvent;
            LPBinEntryControl.EntryElement.Unfocused += LPBinEntryControlFocusEvent;

            ItemEntryControl.EntryElement.Completed += ItemEntryControl_EntryComplete;
            LicensePlateEntryControl.EntryElement.Completed += LicensePlateEntryControl_EntryComplete;
            LPBinEntryControl.EntryElement.Completed += LPBinEntryControl_EntryComplete;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Called when the Xamarin page appears.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // OnAppearing can run several times for the same page instance, so the check keeps
            // SetControlFocus from being subscribed twice and acting twice on each request.
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }
        }

        /// <summary>
        /// Called when the Xamarin page disappears.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Unsubscribing while hidden stops focus requests from reaching this page while
            // another page is on top.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        /// <summary>
        /// Set focus on the desired control.
        /// </summary>
        /// <param name="eventData">A ValueTuple containing the data id of the desired control and if the control should have focus on or off.</param>
        private void SetControlFocus((int ControlType, bool FocusOn) eventData)
        {
            // An id that matches no control is ignored.
            switch (eventData.ControlType)
            {
                case ItemDataId:
                    if (eventData.FocusOn)
                    {
                        ItemEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        ItemEntryControl.EntryElement.Unfocus();
                    }
                    break;
                case LicensePlateDataId:
                    if (eventData.FocusOn)
                    {
                        LicensePlateEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        LicensePlateEntryControl.EntryElement.Unfocus();
                    }
                    break;
                case BinDataId:
                    if (eventData.FocusOn)
                    {
                        LPBinEntryControl.EntryElement.Focus();
                    }
                    else
                    {
                        LPBinEntryControl.EntryElement.Unfocus();
                    }
                    break;
            }
        }


        /// <summary>
        /// Called when the back button is pressed, prompt user to possibly discard Put Away session.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            // Returning true always suppresses the default back navigation; any leaving happens
            // inside PromptForGoBack after the user confirms.
            PromptForGoBack();

            return true;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Pop to the root page after discard criteria is met otherwise display a prompt.
        /// </summary>
        private async void PromptForGoBack()
        {
            // Assumes the binding context is a PutawayItemPageViewModel; any other context leaves
            // viewModel null and the next line throws.
            var viewModel = (BindingContext as PutawayItemPageViewModel);

            // CancelCommand's CanExecute decides whether the session may be discarded; when it is
            // false the user is told to finish instead of being offered the discard prompt.
            if (viewModel.CancelCommand.CanExecute())
            {

                bool goBack = await DisplayAlert("Discard Put Away",
                                                 "Do you want to discard your current put away session and return to the main menu?",
                                                 "Yes",
                                                 "No");

                if (goBack)
                {
                    // Navigation happens before logging, so the events are recorded only after the
                    // pop has completed.
                    await Navigation.PopToRootAsync();

                    if (licensePlateBreak)
                    {
                        // Duration is measured from the shared SessionStartTime and formatted as
                        // hours, minutes and seconds, for example 01:05:30 after an hour and five
                        // and a half minutes. Spans of a day or more lose the day part with this
                        // format.
                        LogAppCenterEvent("LicensePlateBreak", new Dictionary<string, string>
                        {
                            { "Completed", "false" },
                            { "Duration", DateTime.Now.Subtract(SessionStartTime).ToString(@"hh\:mm\:ss") },
                            { "Operation", "Break and Put-Away" },
                        });
                    }

                    // Completed is always "false" here because this path records a session the
                    // user discarded.
                    LogAppCenterEvent("PutAwaySessionResults", new Dictionary<string, string>
                    {
                        { "Completed", "false" },
                        { "Duration", DateTime.Now.Subtract(SessionStartTime).ToString(@"hh\:mm\:ss") },
                        { "ItemCount", itemCount.ToString() },
                        { "LicensePlateCount", licensePlateCount.ToString() }
                    });
                }
            }
            else
            {
                await DisplayAlert("Put Away Required", "All items must be put away to completion.", "OK");
            }
        }

        /// <summary>
        /// Publish a request to have the ItemEntryControl have focus and be shown or hidden on the keyboard.
        /// </summary>
        /// <param name="sender">The event invoker.</param>
        /// <param name="e">Arguments relevant to the focus event.</param>
        private void ItemEntryControlFocusEvent(object sender, FocusEventArgs e)
        {
            // Publishes the control id and the new focus state so subscribers can react to the
            // keyboard being shown or hidden for that field.
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((ItemDataId, e.IsFocused));
        }

        /// <summary>
        /// Publish a request to have the License Plate Entry Control have focus and be shown or hidden on the keyboard.
        /// </summary>
        /// <param name="sender">The event invoker.</param>
        /// <param name="e">Arguments relevant to the focus event.</param>
        private void LicensePlateEntryControlFocusEvent(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((LicensePlateDataId, e.IsFocused));
        }

        /// <summary>
        /// Publish a request to have the Bin Entry Control have focus and be shown or hidden on the keyboard.
        /// </summary>
        /// <param name="sender">The event invoker.</param>
        /// <param name="e">Arguments relevant to the focus event.</param>
        private void LPBinEntryControlFocusEvent(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((BinDataId, e.IsFocused));
        }

        /// <summary>
        /// Process when the Item Entry Control invokes the completed event.
        /// </summary>
        /// <param name="sender">The event invoker.</param>
        /// <param name="e">Arguments relevant to a click event.</param>
        private void ItemEntryControl_EntryComplete(object sender, EventArgs e)
        {
            // Only the control id is published; the scanned text reaches the view model through
            // the Text binding.
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(ItemDataId);
        }

        /// <summary>
        /// Process when the License Plate Entry Control invokes the completed event.
        /// </summary>
        /// <param name="sender">The event invoker.</param>
        /// <param name="e">Arguments relevant to a click event.</param>
        private void LicensePlateEntryControl_EntryComplete(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(LicensePlateDataId);
        }

        /// <summary>
        /// Process when the Bin Entry Control invokes the completed event.
        /// </summary>
        /// <param name="sender">The event invoker.</param>
        /// <param name="e">Arguments relevant to a click event.</param>
        private void LPBinEntryControl_EntryComplete(object sender, EventArgs e)
        {           
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(BinDataId);
        }

        /// <summary>
        /// Reads the navigation parameters once when the page is created, before it appears.
        /// itemCount becomes the number of distinct selected items, not the sum of their
        /// quantities. Any SelectedLicensePlate key, whatever its value, marks a single license
        /// plate break.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            if (parameters.TryGetValue("SelectedItems", out Dictionary<InventoryItem, double> selectedItems))
            {
                itemCount = selectedItems.Count;
            }

            if (parameters.ContainsKey("SelectedLicensePlate"))
            {
                licensePlateBreak = true;
                licensePlateCount = 1;
            }
        }
        #endregion
    }
}
