/*
 * Runs a page that merges the items of a second license plate onto a plate chosen earlier.
 * Initialize stores the plate passed as "SelectedLicensePlate". OnNavigatedTo subscribes handlers
 * for scans, focus changes, entry completion and server reconnects. A number typed or scanned into
 * control 0 goes to ValidateLPNumber, which checks it, loads it from the server, applies the
 * location rules, fills CombineLicensePlateItems and locks the entry. CommitCommand is enabled
 * only while a combine number is present; it sends the combine request and returns to the root
 * page on success.
 */
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using Microsoft.AppCenter.Analytics;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
	public class LicensePlateCombinePageViewModel : ViewModelBase, IInitialize
	{
		/// <summary>
		/// Holds the ID of the focused control, or -1 after a focus loss. Control 0 is the combine
		/// plate entry, and scanned data is accepted only while this is 0. It starts at 0, so a
		/// scan that arrives before any focus event goes to the entry.
		/// </summary>
		private int controlWithFocus;
		/// <summary>
		/// Set from the loaded plate's InternalID in ValidateLPNumber and sent with the combine
		/// request. It stays 0 until a plate validates, and ResetCombineLicensePlate does not clear
		/// it.
		/// </summary>
		private int combineLicensePlateInternalID = 0;
		/// <summary>
		/// Set in Initialize. CombineLicensePlate and the location check in ValidateLPNumber read
		/// its number, ID and location.
		/// </summary>
		private LicensePlate existingLicensePlate;
		/// <summary>
		/// Records a validation that could not be sent because the connection was closed, so
		/// ServerReconnect can run it again once.
		/// </summary>
		private ServerOperation lastServerOperation = ServerOperation.None;
		public LicensePlateCombinePageViewModel(INavigationService navigationService, IEventAggregator eventAggregator, IDialogService dialogService, IPageDialogService pageDialogService,
													IDataCommunicationService dataCommunicationService, ILoggingService loggingService, IConfigurationService configurationService)
													: base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
		{
			// Entry starts enabled. ValidateLPNumber disables it after a plate loads, and
			// ResetCombineLicensePlate enables it again.
			CanEnterCombineLicensePlate = true;
			CombineLicensePlateItems = new ObservableCollection<LicensePlateItemListViewModel>();

			ResetCombineLPCommand = new DelegateCommand(ResetCombineLicensePlate);
			// CanExecuteCommitCommand is only re-read when RaiseCanExecuteChanged is called. For
			// that reason, every path that changes CombineLicensePlateNumber calls it afterwards.
			CommitCommand = new DelegateCommand(CombineLicensePlate, CanExecuteCommitCommand);
			CancelCommand = new DelegateCommand(CanceledLicensePlate);
		}
		#region View bindings
		public string LicensePlateNumber { get; private set; }
		public string LicensePlateBinName { get; private set; }
		/// <summary>
		/// Assigning this from code raises no notification by itself, so each assignment here is
		/// followed by RaisePropertyChanged.
		/// </summary>
		public string CombineLicensePlateNumber { get; set; }
		public bool CanEnterCombineLicensePlate { get; private set; }
		public DelegateCommand ResetCombineLPCommand { get; private set; }
		public ObservableCollection<LicensePlateItemListViewModel> CombineLicensePlateItems { get; private set; }
		public DelegateCommand CommitCommand { get; private set; }
		public DelegateCommand CancelCommand { get; private set; }
		#endregion
		#region Command Action Delegates
		/// <summary>
		/// Whitespace-only input such as "   " counts as empty and keeps Commit disabled.
		/// </summary>
		private bool CanExecuteCommitCommand()
		{
			if (string.IsNullOrWhiteSpace(CombineLicensePlateNumber))
				return false;

			return true;
		}
		private void ResetCombineLicensePlate()
		{
			// Clears the entry and the loaded items so that another plate can be chosen.
			// combineLicensePlateInternalID is left unchanged.
			CombineLicensePlateNumber = "";
			CanEnterCombineLicensePlate = true;
			CombineLicensePlateItems.Clear();

			RaisePropertyChanged(nameof(CombineLicensePlateNumber));
			RaisePropertyChanged(nameof(CanEnterCombineLicensePlate));

			CommitCommand.RaiseCanExecuteChanged();

			// The tuple (0, true) is published to request focus on control 0, the combine entry.
			eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
		}
		private async void CombineLicensePlate()
		{
			bool taskError = false;

			if (CanSendNetworkRequest())
			{
				ShowDialog("StatusDialog");

				eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage()
				{
					Message = "Combining the items from license plate " + CombineLicensePlateNumber + " onto license plate " + existingLicensePlate.LicensePlateNumber
				});

				// The task is kept in a variable so the catch block can log its Exception
				// alongside the caught one.
				var task = dataCommunicationService.SubmitLicensePlateCombineAsync(existingLicensePlate.LicensePlateNumber, existingLicensePlate.InternalID, CombineLicensePlateNumber, combineLicensePlateInternalID);
				ResponseMessage responseMessage;
				try
				{
					responseMessage = await task;
				}
				catch (Exception e)
				{
					loggingService.LogEvent(nameof(LicensePlateCombinePageViewModel) + ".CombineLicensePlate",
											"Exception occured during task execution of sending combine license plate request. caught exception: " + e.Message + " task exception: " + task.Exception?.Message,
											BrisaRex.LoggingEnums.LogLevel.Error);
					// Marks the failure as already logged, so the "No response" alert below is
					// shown only for a null result that came back without an exception.
					taskError = true;
					responseMessage = null;   // don't wait to display message
				}

				// The status dialog is closed before any result dialog opens.
				eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
				if (responseMessage != null)
				{
					if (!responseMessage.Error)
					{
						ApplicationCommon.LogAppCenterEvent("LicensePlateCombine", new Dictionary<string, string>());

						await ShowAlertDialog("License Plates Combined", "Items from license plate " + CombineLicensePlateNumber + " have been combined onto license plate " + existingLicensePlate.LicensePlateNumber + ".", "OK");
						// After a successful combine, the page goes back to the navigation root
						// rather than to the previous page.
						await NavigateToRoot(null);
					}
					else
					{
						await ShowErrorDialog("Request Error", "Error occurred submitting license plate combine request.", responseMessage);
					}
				}
				else if (!taskError)
				{
					await ShowAlertDialog("Request Error", "No response received from server.", "OK");
				}
			}
			else
			{
				// Unlike validation, a combine that cannot be sent is not recorded for retry on
				// reconnect.
				DisplayConnectionStatus();
			}
		}
		private async void CanceledLicensePlate()
		{
			// The page navigates back only if the user chooses "Yes".
			if (await ShowAlertDialog("Discard License Plate Combine", "Do you want to discard your current session and return to the license plate lookup page?", "Yes", "No"))
				await NavigateToPreviousPage(null);
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Barcode scanned event handler
		/// </summary>
		/// <param name="barcodeScanData">The barcode scan data from the event</param>
		private void BarcodeScanned(BarcodeScanData barcodeScanData)
		{
			// Scans are ignored while any dialog or page dialog is open.
			if (DialogShown || pageDialogShown)
				return;

			string buttonAction;
			// A scan that maps to a button action is never used as data. "Submit" runs only when
			// CommitCommand can execute, and action names other than "Submit" and "Cancel" do
			// nothing.
			if (TriggerButtonActionForBarcodeScan(barcodeScanData, out buttonAction))
			{
				switch (buttonAction)
				{
					case "Submit":
						if (CommitCommand.CanExecute())
							CombineLicensePlate();
						break;
					case "Cancel":
						CanceledLicensePlate();
						break;
				}
				return;
			}

			// When the scan names its source control, that ID replaces the tracked focus.
			if (barcodeScanData.UseSourceControlID)
				controlWithFocus = barcodeScanData.SourceControlID;

			// Runs on the main thread because it changes bound properties and shows dialogs.
			Device.BeginInvokeOnMainThread(async () =>
			{
				if (controlWithFocus == 0)
				{
					eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, false));

					CombineLicensePlateNumber = barcodeScanData.BarcodeData;
					RaisePropertyChanged(nameof(CombineLicensePlateNumber));

					// A scanned value is validated at once, just as a typed value is validated
					// through ControlEntryComplete.
					ValidateLPNumber();
				}
				else
				{
					await ShowAlertDialog("Invalid Barcode Scan", "License Plate Combine, License plate numer or license plate bin entry field must have focus to receive barcode scan data.", "OK");
				}
			});
		}
		/// <summary>
		/// Event handler for when a control receives or loses focus.
		/// </summary>
		/// <param name="eventData">Data with the control ID that received or lost focus. When true the control received focus. When false the control lost focus.</param>
		private void ControlFocused((int controlID, bool received) eventData)
		{
			// Any focus loss sets -1, whichever control lost focus.
			if (eventData.received)
				controlWithFocus = eventData.controlID;
			else
				controlWithFocus = -1;
		}
		/// <summary>
		/// Event handler for when a control has completed a data entry operation and is losing focus.
		/// </summary>
		/// <param name="controlID">The ID of the control whose data entry is complete.</param>
		private void ControlEntryComplete(int controlID)
		{
			// Only control 0, the combine entry, triggers validation.
			if (controlID == 0)
				ValidateLPNumber();
		}
		/// <summary>
		/// Validate the license plate number entered on the page.
		/// Load the licesne plate data and use it to fill in the license plate item list.
		/// </summary>
		private async void ValidateLPNumber()
		{
			// Checks run in this order: empty input, same as the original plate, network
			// availability, server response, then location. Most rejections clear the entry,
			// refocus control 0 and re-evaluate CommitCommand.
			bool taskError = false;         // set to true if an exception occurs while waiting on the task to complete

			if (string.IsNullOrWhiteSpace(CombineLicensePlateNumber))
			{
				await ShowAlertDialog("License Plate Validation",
									  "New license plate number cannot be empty.",
									  "OK");

				eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
				CommitCommand.RaiseCanExecuteChanged();
				return;
			}

			// Uses an exact, case-sensitive comparison, so "LP1" and "lp1" count as different
			// plates.
			if (LicensePlateNumber.Equals(CombineLicensePlateNumber))
			{
				await ShowAlertDialog("License Plate Validation",
									  "License plate to combine " + CombineLicensePlateNumber + " cannot be the same as original license plate number.",
									  "OK");

				CombineLicensePlateNumber = "";
				RaisePropertyChanged(nameof(CombineLicensePlateNumber));

				eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
				CommitCommand.RaiseCanExecuteChanged();
				return;
			}

			if (CanSendNetworkRequest())
			{
				LicensePlateLoadResponseMessage lookupResponseMessage;

				ShowDialog("StatusDialog");
				var task = dataCommunicationService.LicensePlateLoadAsync(CombineLicensePlateNumber, true, 0);
				try
				{
					lookupResponseMessage = await task;
				}
				catch (Exception e)
				{
					loggingService.LogEvent(nameof(LicensePlateCombinePageViewModel) + ".ValidateLPNumber",
											"Exception occured during task execution of sending load license plate request. caught exception: " + e.Message + " task exception: " + task.Exception?.Message,
											BrisaRex.LoggingEnums.LogLevel.Error);
					taskError = true;
					lookupResponseMessage = null;   // don't wait to display message
				}

				eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
				if (lookupResponseMessage != null)
				{
					if (!lookupResponseMessage.Error)
					{
						if (lookupResponseMessage.LicensePlateExists)
						{
							if (lookupResponseMessage.LicensePlateData != null)
							{
								// If WorkingLocation is set, the plate must be at that location.
								// Otherwise, if WorkingLocationGroup is set, the plate must be in
								// the group, and the user must confirm when its location differs
								// from the existing plate's. If neither is set, no location check
								// is made.
								if (ApplicationCommon.WorkingLocation != null &&
									lookupResponseMessage.LicensePlateData.CurrentLocation.InternalID != ApplicationCommon.WorkingLocation.InternalID)
								{
									await ShowAlertDialog("Invalid License Plate",
														  "The license plate to combine is not in your working location.",
														  "OK");

									CombineLicensePlateNumber = "";
									RaisePropertyChanged(nameof(CombineLicensePlateNumber));

									eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
									CommitCommand.RaiseCanExecuteChanged();
									return;
								}
								else if (ApplicationCommon.WorkingLocationGroup != null)
								{
									if (ApplicationCommon.WorkingLocationGroup.ContainsLocation(lookupResponseMessage.LicensePlateData.CurrentLocation.InternalID))
									{
										if (existingLicensePlate.CurrentLocation.InternalID != lookupResponseMessage.LicensePlateData.CurrentLocation.InternalID)
										{
											if (!await ShowAlertDialog("Different Location",
																	   "The license plate to combine is not in the same location as the license plate that was looked up. Do you want to combine these two license plates?",
																	   "Yes", "No"))
											{
												CombineLicensePlateNumber = "";
												RaisePropertyChanged(nameof(CombineLicensePlateNumber));

												eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
												CommitCommand.RaiseCanExecuteChanged();
												return;
											}
										}
									}
									else
									{
										await ShowAlertDialog("Invalid License Plate",
															  "The license plate to combine is not in your working location group.",
															  "OK");

										CombineLicensePlateNumber = "";
										RaisePropertyChanged(nameof(CombineLicensePlateNumber));

										eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
										CommitCommand.RaiseCanExecuteChanged();
										return;
									}
								}

								// Locks the entry and records the plate's ID before the item list
								// is rebuilt from scratch.
								CanEnterCombineLicensePlate = false;
								combineLicensePlateInternalID = lookupResponseMessage.LicensePlateData.InternalID;
								CombineLicensePlateItems.Clear();
								foreach (LicensePlateItemData licensePlateItem in lookupResponseMessage.LicensePlateData.LicensePlateItems)
								{
									// Rows are merged by item name. The quantity is first
									// converted with CalculateUOMQty, using the stock and selected
									// units, whenever a selected unit is present.
									LicensePlateItemListViewModel combineItem = CombineLicensePlateItems.FirstOrDefault(x => x.ItemName.Equals(licensePlateItem.Item.Name));
									double itemQuantity = licensePlateItem.Quantity;
									if (licensePlateItem.SelectedUnitOfMeasure != null)
										itemQuantity = ApplicationCommon.CalculateUOMQty(itemQuantity, licensePlateItem.Item.StockUnitOfMeasure, licensePlateItem.SelectedUnitOfMeasure);

									if (combineItem == null)
									{
										CombineLicensePlateItems.Add(new LicensePlateItemListViewModel()
										{
											ItemName = licensePlateItem.Item.Name,
											Quantity = itemQuantity,
											QuantityText = itemQuantity.ToString() + " " + licensePlateItem.Item.StockUnitOfMeasure?.UnitName,
											SelectedUnitOfMeasure = licensePlateItem.SelectedUnitOfMeasure,
											StockUnitOfMeasure = licensePlateItem.Item.StockUnitOfMeasure
										});
									}
									else
									{
										// For example, lines of the same item with quantities 2
										// and 3 give one row with Quantity 5, and its text is "5 "
										// followed by the stock unit name.
										combineItem.Quantity += itemQuantity;
										combineItem.QuantityText = combineItem.Quantity.ToString() + " " + combineItem.StockUnitOfMeasure?.UnitName;
									}
								}
							}
							else
							{
								await ShowAlertDialog("No License Plate Data",
													  "No license plate data for license plate " + CombineLicensePlateNumber + " returned from server.",
													  "OK");

								CombineLicensePlateNumber = "";
								RaisePropertyChanged(nameof(CombineLicensePlateNumber));

								eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
								CommitCommand.RaiseCanExecuteChanged();
							}
						}
						else
						{
							await ShowAlertDialog("License Plate Doesn't Exist",
												  "License plate " + CombineLicensePlateNumber + " does not exist. An existing license plate number must be provided.",
												  "OK");

							CombineLicensePlateNumber = "";
							RaisePropertyChanged(nameof(CombineLicensePlateNumber));

							eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
							CommitCommand.RaiseCanExecuteChanged();
						}
					}
					else
					{
						await ShowErrorDialog("Request Error",
											  "Error occurred when requesting license plate data.",
											  lookupResponseMessage);

						CombineLicensePlateNumber = "";
						RaisePropertyChanged(nameof(CombineLicensePlateNumber));

						eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
						CommitCommand.RaiseCanExecuteChanged();
					}
				}
				else if (!taskError)
				{
					// Unlike the other failure paths, this one leaves the entered number in place.
					await ShowAlertDialog("Request Error",
										  "Failed to load data for license plate to combine, no response received from server.",
										  "OK");
				}
			}
			else
			{
				// Only a closed connection is recorded for retry. Other reasons for not sending
				// just show the status.
				if (dataCommunicationService.ConnectionClosed)
					lastServerOperation = ServerOperation.LicensePlateValidate;

				DisplayConnectionStatus("Failed to load data for license plate to combine");
			}

			// Runs for every path that reaches the end. CanEnterCombineLicensePlate is set above
			// without a notification, so this refreshes the view.
			RaisePropertyChanged(nameof(CanEnterCombineLicensePlate));
			CommitCommand.RaiseCanExecuteChanged();
		}
		/// <summary>
		/// Event handler to resend the last server operation.
		/// </summary>
		private void ServerReconnect()
		{
			// Retries the recorded validation and then clears the record, so each reconnect
			// retries at most once.
			if (lastServerOperation == ServerOperation.LicensePlateValidate)
			{
				ValidateLPNumber();
				lastServerOperation = ServerOperation.None;
			}
		}
		/// <summary>
		/// After the Dialog closes.
		/// </summary>
		/// <param name="result">Dialog result</param>
		protected override void DialogClosed(IDialogResult result)
		{
			base.DialogClosed(result);
			// "ScanComplete" marks a camera scan dialog. Its result goes through the same
			// BarcodeScanned path as hardware scans.
			if (result.Parameters.ContainsKey("ScanComplete"))
			{
				BarcodeScanData barcodeScanData = GetCameraScanResults(result);
				if (barcodeScanData != null)
					BarcodeScanned(barcodeScanData);
			}
		}
		/// <summary>
		/// Initialization of data after the page is created. This event occurs after the constructor.
		/// </summary>
		/// <param name="parameters">The navigation data passed to the page.</param>
		public void Initialize(INavigationParameters parameters)
		{
			// If the parameter is missing, the fields stay unset, but the notifications below are
			// still raised.
			if (parameters.TryGetValue("SelectedLicensePlate", out LicensePlate selectedLicensePlate))
			{
				existingLicensePlate = selectedLicensePlate;
				LicensePlateNumber = selectedLicensePlate.LicensePlateNumber;
				if (selectedLicensePlate.CurrentBin != null)
					LicensePlateBinName = selectedLicensePlate.CurrentBin.BinName;
			}
			RaisePropertyChanged(nameof(LicensePlateBinName));
			RaisePropertyChanged(nameof(LicensePlateNumber));
		}
		/// <summary>
		/// Navigation complete event, navigated to this page, after CanNavigate determined it was allowed.
		/// </summary>
		/// <param name="parameters">The navigation data passed to the page.</param>
		public override void OnNavigatedTo(INavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);
			// Handlers are subscribed only on forward or back navigation, and their tokens are
			// queued in ApplicationCommon. With the camera scanner enabled, scans arrive through
			// DialogClosed instead of BarcodeScanEvent.
			if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
			{
				if (!CameraScannerEnabled)
					ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));

				ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
				ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
				ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ServerReconnectEvent>().Subscribe(ServerReconnect));
			}

			// Focus is moved to the combine entry on every arrival at the page.
			eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
		}
		#endregion
		//*********************************************************************
		#region Private Classes
		private enum ServerOperation
		{
			None,
			/// <summary>
			/// Set only when validation cannot reach a closed server.
			/// </summary>
			LicensePlateValidate
		}
		#endregion
	}
}
