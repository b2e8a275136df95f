/*
 * Connects a login screen's four text entries (company, server, user name, password) to the Prism
 * event aggregator in both directions. Focus changes and completed entries are published with
 * integer codes 0 to 3 in that field order, so subscribers can tell which entry changed. Requests
 * arriving on RequestControlFocusEvent go to SetControlFocus, which focuses or unfocuses the
 * matching entry. That subscription is added in OnAppearing, before the view model is asked to set
 * focus, and removed in OnDisappearing. On the first size change of the content, focus goes to the
 * first empty entry.
 */
using System;
using MisaVio.Events;
using MisaVio.ViewModels;
using Prism.Events;
using Xamarin.Forms;

namespace MisaVio.Views
{
    public partial class LoginPage : ContentPage
    {
        #region Private field declarations

        /// <summary>
        /// Channel for every event this page publishes and for the focus requests it receives; it
        /// is passed in through the constructor.
        /// </summary>
        private readonly IEventAggregator eventAggregator;

        #endregion

        #region Constructors

        public LoginPage(IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.eventAggregator = eventAggregator;

            // Focused and Unfocused share one handler per entry, which forwards e.IsFocused, so
            // gaining focus publishes (0, true) and losing it publishes (0, false).
            CompanyControl.Focused += CompanyControl_Focused;
            CompanyControl.Unfocused += CompanyControl_Focused;
            
            ServerControl.Focused += ServerControl_Focused;
            ServerControl.Unfocused += ServerControl_Focused;
            
            UserNameControl.Focused += UserNameControl_Focused;
            UserNameControl.Unfocused += UserNameControl_Focused;
            
            PasswordControl.Focused += PasswordControl_Focused;
            PasswordControl.Unfocused += PasswordControl_Focused;

            
            // Completed publishes only the entry's code, with no text, on
            // UserDataEntryCompleteEvent.
            CompanyControl.Completed += CompanyControl_Completed; ;
            ServerControl.Completed += ServerControl_Completed; ;
            UserNameControl.Completed += UserNameControl_Completed; ;
            PasswordControl.Completed += PasswordControl_Completed;
            

            // Event used to plave the keyboard focus on a given logon screen text box
            this.Content.SizeChanged += Content_SizeChanged;
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Checks the entries in order company, server, user name, password and focuses the first
        /// whose text is null, empty or whitespace; if all are filled, no entry is focused.
        /// Example: company and server are filled and user name is blank, so UserNameControl gets
        /// focus.
        /// </summary>
        private void Content_SizeChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(CompanyControl.Text))
            {
                CompanyControl.Focus();
            }
            else if (string.IsNullOrWhiteSpace(ServerControl.Text))
            {
                ServerControl.Focus();
            }
            else if (string.IsNullOrWhiteSpace(UserNameControl.Text))
            {
                UserNameControl.Focus();
            }
            else if (string.IsNullOrWhiteSpace(PasswordControl.Text))
            {
                PasswordControl.Focus();
            }
            // Detaching here makes this auto-focus run on the first size change only; otherwise
            // every later resize would pull focus back to the first empty entry.
            this.Content.SizeChanged -= Content_SizeChanged;
        }

        private void CompanyControl_Focused(object sender, FocusEventArgs e)
        {
            // Codes 0 to 3 match the cases in SetControlFocus, so each number names the same entry
            // in both directions.
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((0, e.IsFocused));
        }
        private void ServerControl_Focused(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((1, e.IsFocused));
        }
        private void UserNameControl_Focused(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((2, e.IsFocused));
        }
        private void PasswordControl_Focused(object sender, FocusEventArgs e)
        {
            eventAggregator.GetEvent<ControlFocusEvent>().Publish((3, e.IsFocused));
        }



        private void CompanyControl_Completed(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(0);
        }
        private void ServerControl_Completed(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(1);
        }
        private void UserNameControl_Completed(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(2);
        }
        private void PasswordControl_Completed(object sender, EventArgs e)
        {
            eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(3);
        }


        /// <summary>
        /// Returning true consumes the back button press, so it never navigates away from this
        /// page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Contains keeps the handler subscribed at most once, so each request changes focus
            // once. Subscribing here means the page is already listening when the view model is
            // asked to set focus below.
            if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
            {
                eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
            }

            (BindingContext as LoginPageViewModel).SetControlFocus();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // While the page is hidden, focus requests no longer reach its entries.
            eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
        }

        /// <summary>
        /// ControlType picks the entry by the same 0 to 3 codes, and SetFocus chooses between Focus
        /// and Unfocus. Any other code falls to default and does nothing, so (4, true) changes no
        /// focus.
        /// </summary>
        private void SetControlFocus((int ControlType, bool SetFocus) eventData)
        {
            switch (eventData.ControlType)
            {
                case 0:
                    if (eventData.SetFocus)
                    {
                        CompanyControl.Focus();
                    }
                    else
                    {
                        CompanyControl.Unfocus();
                    }
                    break;
                case 1:
                    if (eventData.SetFocus)
                    {
                        ServerControl.Focus();
                    }
                    else
                    {
                        ServerControl.Unfocus();
                    }
                    break;
                case 2:
                    if (eventData.SetFocus)
                    {
                        UserNameControl.Focus();
                    }
                    else
                    {
                        UserNameControl.Unfocus();
                    }
                    break;
                case 3:
                    if (eventData.SetFocus)
                    {
                        PasswordControl.Focus();
                    }
                    else
                    {
                        PasswordControl.Unfocus();
                    }
                    break;
                default:
                   break;
            }
        }

        #endregion
    }
}
