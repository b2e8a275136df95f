using MisaVio.Events;
using Prism.Events;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LicensePlateEditPage : ContentPage
    {
        private readonly IEventAggregator eventAggregator;
        public LicensePlateEditPage(IEventAggregator eventAggregator)
        {
            InitializeComponent();
            this.eventAggregator = eventAggregator;
            // Focused and Unfocused share one handler, which publishes control id 0 with
            // e.IsFocused, so listeners see both gaining and losing focus.
            MemoEntryControl.Focused += MemoEntryControl_Focus;
            MemoEntryControl.Unfocused += MemoEntryControl_Focus;
            MemoEntryControl.Completed += MemoEntryControl_Completed;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Check to see if the event is already associated with this instance.  If not, we add it.  We're guarding it this way because OnAppearing can fire more than once
            // for a page instance and we don't want items subscribing twice.
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Unsubscribing here pairs with the guarded Subscribe in OnAppearing, so a hidden page
            // never moves focus for another page's requests.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        protected override bool OnBackButtonPressed()
        {
            PromptForGoBack();
            // Always return true as we don't allow the user to process
            // the back button node unless they've said "yes" to leaving the page
            return true;
        }

        /// <summary>
        /// This is async void because OnBackButtonPressed must return synchronously; the prompt
        /// finishes after true has already been returned.
        /// </summary>
        private async void PromptForGoBack()
        {
            if (await DisplayAlert("Discard Changes", "Do you want to discard your current License Plate changes?", "Yes", "No"))
            {
                // Only a "Yes" answer pops the page; "No" leaves it open with the memo intact.
                await Navigation.PopAsync();
            }
        }
        private void SetControlFocus((int ControlId, bool IsFocused) eventData)
        {
            switch (eventData.ControlId)
            {
                case 0:
                    if (eventData.IsFocused)
                        MemoEntryControl.Focus();
                    else
                        MemoEntryControl.Unfocus();
                    break;
                // Control id -2 only ever unfocuses the memo field, whatever IsFocused says; any
                // other id is ignored.
                case -2:
                    MemoEntryControl.Unfocus();
                    break;
            }
        }

        private void MemoEntryControl_Focus(object sender, FocusEventArgs e) =>
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((0, e.IsFocused));

        /// <summary>
        /// Completed publishes control id 0, the id this page uses for the memo field.
        /// </summary>
        private void MemoEntryControl_Completed(object sender, EventArgs e) =>
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(0);
    }
}
