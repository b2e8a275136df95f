/*
 * Connects a license-plate entry control to the Prism event aggregator, always using id 0. Focus
 * changes and completion of the entry are published as events tagged 0. While the page is visible,
 * it handles focus requests, acting only on those for id 0. Back presses go to the view model's
 * BackCommand.
 */
using MisaVio.Events;
using MisaVio.ViewModels;
using Prism.Events;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MisaVio.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LicensePlateSearchPage : ContentPage
	{
		#region Members

		private readonly IEventAggregator eventAggregator;

		#endregion

		#region Constructor
		public LicensePlateSearchPage(IEventAggregator eventAggregator)
		{
			InitializeComponent();

			this.eventAggregator = eventAggregator;

			// Id 0 matches the id used in published events and checked in SetControlFocus.
			LicensePlateEntryControl.DataId = 0;

			LicensePlateEntryControl.EntryElement.Focused += LicensePlateEntryControl_Focus;
			// One handler serves both events; e.IsFocused tells gained from lost focus.
			LicensePlateEntryControl.EntryElement.Unfocused += LicensePlateEntryControl_Focus;
			LicensePlateEntryControl.EntryElement.Completed += LicensePlateEntryControl_EntryComplete;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// The Contains check stops repeated appearances from adding a duplicate subscription.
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

			// Returning true suppresses default back navigation.
			return true;
		}

		#endregion

		#region Event Handlers

		private void LicensePlateEntryControl_Focus(object sender, FocusEventArgs e)
		{
			this.eventAggregator.GetEvent<ControlFocusEvent>().Publish((0, e.IsFocused));
		}

		private void LicensePlateEntryControl_EntryComplete(object sender, EventArgs e)
		{
			this.eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(0);
		}

		#endregion

		#region Private Methods

		private void SetControlFocus((int, bool) eventData)
		{
			// Requests for other ids are ignored.
			if (eventData.Item1 == 0)
			{
				if (eventData.Item2)
				{
					LicensePlateEntryControl.EntryElement.Focus();
				}
				else
				{
					LicensePlateEntryControl.EntryElement.Unfocus();
				}
			}
		}

		#endregion
	}
}
