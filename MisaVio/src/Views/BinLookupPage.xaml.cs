/*
 * Connects a bin lookup page's single entry control, identified as 0, to its view model through
 * Prism events rather than direct calls. Focus changes and entry completion on the control are
 * published outward, and incoming focus requests move the control's focus. The page listens for
 * those requests only while it is on screen. Back navigation and the optional Print toolbar item
 * hand off to view model commands.
 */
using System;
using Xamarin.Forms;
using MisaVio.ViewModels;
using MisaVio.Services;
using MisaVio.CustomRenderers;
using MisaVio.Events;
using Prism.Events;

namespace MisaVio.Views
{
    public partial class BinLookupPage : ContentPage
    {
        readonly IEventAggregator eventAggregator;

        public BinLookupPage(IConfigurationService configurationService, IEventAggregator eventAggregator)
        {
            InitializeComponent();

            this.eventAggregator = eventAggregator;

            // Id 0 links this control to the focus and completion events, since the handlers below
            // publish 0 and act only on requests with Id 0.
            this.BinEntryControl.DataId = 0;
            this.BinEntryControl.EntryElement.Focused += BinEntryControl_Focused;
            // Gaining and losing focus share one handler, which publishes e.IsFocused, so one
            // event reports both true and false.
            this.BinEntryControl.EntryElement.Unfocused += BinEntryControl_Focused;
            this.BinEntryControl.EntryElement.Completed += BinEntryControl_EntryComplete;

            //add toolbaritem for printing only if client configured any label printing (you do not need a printer enabled for this to appear)
            if (configurationService.CompanyConfiguration.LookupConfiguration.AvailableLabels != null && configurationService.CompanyConfiguration.LookupConfiguration.AvailableLabels.Count > 0)
            {
                ToolbarItems.Add(new ToolbarItem("Print", null, InvokePrintCommand)
                {
                    Order = ToolbarItemOrder.Secondary,
                    Priority = 0
                });
            }
        }

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// The Contains check stops a second subscription when the page reappears, and
			// OnDisappearing unsubscribes, so focus requests are handled only while the page is
			// visible.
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
			((ViewModelBase)this.BindingContext).BackCommand.Execute();
			// Returning true blocks the default back navigation and leaves it to the view model's
			// BackCommand.
			return true;
		}

		private void BinEntryControl_Focused(object sender, FocusEventArgs e)
		{
			eventAggregator.GetEvent<ControlFocusEvent>().Publish((0, e.IsFocused));
		}

		private void BinEntryControl_EntryComplete(object sender, EventArgs e)
		{
			eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Publish(0);
		}

		private void SetControlFocus((int Id, bool Focused) eventData)
		{
			if (eventData.Id == 0)
			{
				if (eventData.Focused)
				{
					this.BinEntryControl.EntryElement.Focus();
				}
				else
				{
					this.BinEntryControl.EntryElement.Unfocus();
				}
			}
        }

        private void InvokePrintCommand()
        {
            // The CanExecute check makes the toolbar item do nothing while the print command is
            // unavailable.
            if (((BinLookupPageViewModel)BindingContext).PrintCommand.CanExecute())
            {
                ((BinLookupPageViewModel)BindingContext).PrintCommand.Execute();
            }
        }
    }
}
