using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Services;
using Microsoft.AppCenter.Analytics;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
	/// <summary>
	/// View model for editing a license plate's memo. The plate comes from Initialize, and a
	/// successful update returns the new memo to the previous page.
	/// </summary>
	public class LicensePlateEditPageViewModel : ViewModelBase, IInitialize
	{
		private int controlWithFocus;
		private LicensePlate licensePlateData;

		public LicensePlateEditPageViewModel(INavigationService navigationService, IEventAggregator eventAggregator, IDialogService dialogService, IPageDialogService pageDialogService,
											 IDataCommunicationService dataCommunicationService, ILoggingService loggingService, IConfigurationService configurationService)
												: base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
		{
			CancelCommand = new DelegateCommand(CancelEditLicensePlate);
			// Submit has no CanExecute check, so an empty memo can be sent.
			SubmitCommand = new DelegateCommand(SubmitEditLicensePlate);
		}
		#region View bindings
		public string Memo { get; set; }
		public DelegateCommand DoneCommand { get; private set; }
		public DelegateCommand CancelCommand { get; private set; }
		public DelegateCommand SubmitCommand { get; private set; }
		#endregion
		#region Command Action Delegates
		/// <summary>
		/// Barcode scanned event handler
		/// </summary>
		/// <param name="barcodeScanData">The barcode scan data from the event</param>
		private void BarcodeScanned(BarcodeScanData barcodeScanData)
		{
			if (DialogShown || pageDialogShown)
				return;

			string buttonAction;
			// Only button-action barcodes have an effect here. Other scan data is dropped because
			// the page has no scan target.
			if (TriggerButtonActionForBarcodeScan(barcodeScanData, out buttonAction))
			{
				switch (buttonAction)
				{
					case "Submit":
						SubmitEditLicensePlate();
						break;
					case "Cancel":
						CancelEditLicensePlate();
						break;
				}
				return;
			}
		}
		/// <summary>
		/// Event handler for when a control receives or loses focus.
		/// </summary>
		/// <param name="eventData">Data with the control ID that received or lost focus. When true the control received focus. When false the control lost focus.</param>
		private void ControlFocused((int controlID, bool received) eventData)
		{
			// The tracked focus is kept up to date, but no shown code reads it.
			if (eventData.received)
				controlWithFocus = eventData.controlID;
			else
				controlWithFocus = -1;
		}
		/// <summary>
		/// Discard the changes and return to the previous page.
		/// </summary>
		private async void CancelEditLicensePlate()
		{
			if (await ShowAlertDialog("Discard Changes", "Do you want to discard your current License Plate changes?", "Yes", "No"))
				await NavigateToPreviousPage(null);
		}
		/// <summary>
		/// Submit license plate data 
		/// </summary>
		private async void SubmitEditLicensePlate()
		{
			// A null response covers both an exception and an empty reply, so either one shows the
			// "no response" alert.
			ResponseMessage responseMessage = null;

			if (CanSendNetworkRequest())
			{
				ShowDialog("StatusDialog");

				eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage()
				{
					Message = "Updating License Plate."
				});
				try
				{
					// Assumes Initialize received a plate; otherwise licensePlateData is null when
					// this runs.
					responseMessage = await dataCommunicationService.UpdateLicensePlateDataAsync(licensePlateData.LicensePlateNumber, licensePlateData.InternalID, Memo);
				}
				catch(Exception e)
				{
					loggingService.LogEvent(nameof(LicensePlateEditPageViewModel) + ".SubmitEditLicensePlate",
											"Exception occured during sending of update license plate data request. Exception: " + e.Message,
											BrisaRex.LoggingEnums.LogLevel.Error);
					responseMessage = null;
				}

				// The status dialog is closed before any result alert is shown.
				eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
				if (responseMessage != null)
				{
					if (responseMessage.Error)
					{
						await ShowErrorDialog("Request Error", "Error occurred submitting update license plate data request.", responseMessage);
					}
					else
					{
						await ShowAlertDialog("Submit Successful", "The license plate data was updated successfully.", "OK");
						NavigationParameters navParam = new NavigationParameters();
						// The previous page receives the memo under this key so it can update what
						// it shows without reloading.
						navParam.Add("LicensePlateUpdatedMemo", Memo);
						await NavigateToPreviousPage(navParam);
					}
				}
				else
				{
					await ShowAlertDialog("Request Error", "No response received from server.", "OK");
				}
			}
			else
			{
				DisplayConnectionStatus();
			}
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Initialization of data after the page is created. This event occurs after the constructor.
		/// </summary>
		/// <param name="parameters">The navigation data passed to the page.</param>
		public void Initialize(INavigationParameters parameters)
		{
			// Without a selected plate, Memo and licensePlateData stay unset.
			if (parameters.TryGetValue("SelectedLicensePlate", out LicensePlate selectedLicensePlate))
			{
				licensePlateData = selectedLicensePlate;
				Memo = selectedLicensePlate.Memo;

				RaisePropertyChanged(nameof(Memo));
			}
		}
		/// <summary>
		/// Navigation complete event, navigated to this page, after CanNavigate determined it was allowed.
		/// </summary>
		/// <param name="parameters">The navigation data passed to the page.</param>
		public override void OnNavigatedTo(INavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);
			if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
			{
				// When the camera scanner is enabled, hardware scan events are not subscribed.
				if (!CameraScannerEnabled)
					ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));

				ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
			}
		}
		#endregion
	}
}
