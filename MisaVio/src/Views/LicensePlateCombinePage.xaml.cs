/*
 * Connects the license plate entry control to view models through Prism events, tagging it with id
 * 0. Its focus changes and completion are published, and focus requests are applied to it only
 * while the page is shown.
 */
using System;
using Xamarin.Forms;
using MisaVio.CustomRenderers;
using MisaVio.Events;
using MisaVio.ViewModels;
using Prism.Events;

namespace MisaVio.Views
{
	public partial class LicensePlateCombinePage : ContentPage
	{
		readonly IEventAggregator eventAggregator;
		public LicensePlateCombinePage(IEventAggregator eventAggregator)
		{
			InitializeComponent();

			this.eventAggregator = eventAggregator;

            // Id 0 matches the id published and checked in the handlers below.
            CombineLPNumberEntryControl.DataId = 0;
            CombineLPNumberEntryControl.EntryElement.Focused += CombineLPNumberEntryControl_Focus;
            // One handler serves both events; e.IsFocused tells gaining from losing focus.
            CombineLPNumberEntryControl.EntryElement.Unfocused += CombineLPNumberEntryControl_Focus;
			CombineLPNumberEntryControl.EntryElement.Completed += CombineLPNumberEntryControl_EntryComplete;
        }

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// Prevents duplicate subscriptions when the page appears repeatedly.
			if (!eventAggregator.GetEvent<RequestControlFocusEvent>().Contains(SetControlFocus))
			{
				eventAggregator.GetEvent<RequestControlFocusEvent>().Subscribe(SetControlFocus);
			}
		}

        protected override void OnDisappearing()
		{
			base.OnDisappearing();

			eventAggregator.GetEvent<RequestControlFocusEvent>().Unsubscribe(SetControlFocus);
		}

        protected override bool OnBackButtonPressed()
        {
			(BindingContext as ViewModelBase).BackCommand.Execute();
			// Returning true suppresses the default back navigation, leaving it to BackCommand.
			return true;
        }

		void SetControlFocus((int, bool) eventData)
		{
			// Other ids are ignored; (0, true) focuses the entry and (0, false) unfocuses it.
			if (eventData.Item1.Equals(0))
			{
				if (eventData.Item2.Equals(true))
				{
                    CombineLPNumberEntryControl.EntryElement.Focus();
				}
				else
				{
                    CombineLPNumberEntryControl.EntryElement.Unfocus();
				}
			}
		}

		void CombineLPNumberEntryControl_Focus(object sender, FocusEventArgs e)
		{
			eventAggregator.GetEvent<ControlFocusEvent>().Publish((0, e.IsFocused));
		}

		void CombineLPNumberEntryControl_EntryComplete(object sender, EventArgs e)
		{
			eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(0);
		}
    }
}
