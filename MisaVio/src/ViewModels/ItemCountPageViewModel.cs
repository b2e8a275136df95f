/*
 * Drives the screen for counting one inventory item inside the active bin of a count job.
 * Initialize reads the item, the bin being counted, the job's other bins, location data, an
 * optional alternate lookup and parsed barcode values from the navigation parameters, and it must
 * run before any command, because every count path dereferences the item and the bin. Counts are
 * written directly onto the received bin model: ItemCounts holds the running total per item ID,
 * and CountOperations holds the individual entries. This view model's CountOperations collection
 * mirrors those entries by holding the same objects. Input comes from typed fields, barcode events
 * or camera scan dialogs, and SetControlFocus guides the user through status, then lot or serial,
 * then quantity before AddCount commits.
 */
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using Prism.Commands;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
	public class ItemCountPageViewModel : ViewModelBase, IInitialize
	{
		/// <summary>
		/// ID of the entry control that receives scanned data: 0 is inventory status, 1 is lot
		/// number, 2 is serial number, 3 is count quantity, and -1 means none is tracked, in which
		/// case BarcodeScanned interprets a scan by its content.
		/// </summary>
		private int controlWithFocus;
		/// <summary>
		/// Backing flag for OperationListVisible; while it is true the data entry controls are
		/// hidden.
		/// </summary>
		private bool showOperationList;
		private readonly IMessageService messageService;

		/// <summary>
		/// Upper bound for a single entered quantity, and also for the running total plus that
		/// quantity, in AddCount.
		/// </summary>
		private const double maxcount = 9999999999;
		/// <summary>
		/// Smallest quantity AddCount accepts, so a typed 0 is rejected.
		/// </summary>
		private const double mincount = 0.00000001;
		private const int precision = 8;
		/// <summary>
		/// Bin model received as BinToCount; its ItemCounts and CountOperations dictionaries, keyed
		/// by item InternalID, are the record that every command updates.
		/// </summary>
		private ActiveBinCountModel activeBinCount;
		private InventoryCountItem inventoryItem;
		private InventoryStatus selectedInventoryStatus;
		private UnitOfMeasure selectedUnitOfMeasure;
		/// <summary>
		/// Location data from the ItemLocations parameter; when it is present, serial validation
		/// uses it or the real-time check instead of the direct server request.
		/// </summary>
		private IEnumerable<Location> inventoryData;
		/// <summary>
		/// Every bin in the count job; used to reject a serial that was already counted in a
		/// different bin.
		/// </summary>
		private List<ActiveBinCountModel> activeBinCounts;
		/// <summary>
		/// Alternate lookup from navigation; when it is set, it decides the preselected unit of
		/// measure and prefills the quantity.
		/// </summary>
		private AlternateLookup alternateLookup;

		#region Constructor

		public ItemCountPageViewModel(INavigationService navigationService
			, IDialogService dialogService
			, IPageDialogService pageDialogService
			, IDataCommunicationService dataCommunicationService
			, IEventAggregator eventAggregator
			, IMessageService messageService
			, ILoggingService loggingService
			, IConfigurationService configurationService) :
			base(eventAggregator, navigationService, configurationService, dialogService, pageDialogService, dataCommunicationService, loggingService)
		{
			this.messageService = messageService;
			// Focus starts unset, so scans go to the default branch of BarcodeScanned until a
			// control reports focus.
			this.controlWithFocus = -1;
			// The collections are created once here and filled later by Initialize, so bindings
			// keep the same instances.
			this.CountOperations = new ObservableCollection<CountOperationModel>();
			this.AvaliableInventoryStatuses = new ObservableCollection<InventoryStatus>();
			this.activeBinCounts = new List<ActiveBinCountModel>();

			this.ShowCountOperationListCommand = new DelegateCommand(this.ToggleOperationListVisibility);
			this.HideShowImageCommand = new DelegateCommand(this.ToggleImageVisibilty);
			this.AddCommand = new DelegateCommand(AddCount);
			this.ResetCommand = new DelegateCommand(ResetCount);
			// Reduce is gated by CanExecuteReduceCommand, so any change to CurrentCount must be
			// followed by RaiseCanExecuteChanged for the button state to follow.
			this.ReduceCommand = new DelegateCommand(ReduceCount, CanExecuteReduceCommand);
			this.DoneCommand = new DelegateCommand(Done);
			this.EditCountOperationCommand = new DelegateCommand(EditCountOperation);
			this.RemoveCountOperationCommand = new DelegateCommand(RemoveCountOperation);
		}

		#endregion Constructor

		#region Command Properties

		public DelegateCommand ShowCountOperationListCommand { get; private set; }
		public DelegateCommand HideShowImageCommand { get; private set; }

		#endregion Command Properties

		#region Display Properties

		public string CurrentItem { get { return inventoryItem?.Name; } }
		public ImageSource ItemImageSource { get; private set; }
		/// <summary>
		/// Entry controls and the operation list are shown alternately;
		/// ToggleOperationListVisibility and EditCountOperation keep this flag opposite to
		/// showOperationList.
		/// </summary>
		public bool ShowDataCollectionControls { get; private set; } = true;
		public bool ImageVisible { get; private set; }
		/// <summary>
		/// Display text of the running total; UpdateUICountForUnitOfMeasure sets it to an empty
		/// string instead of 0 when the total is not positive.
		/// </summary>
		public string CurrentCount { get; private set; }
		public bool ShowExpectedCount { get; private set; }
		public string ExpectedCount { get; private set; }
		public string LotNumber { get; set; }
		public bool IsLotItem { get { return inventoryItem != null && inventoryItem.IsLotItem; } }
		public string SerialNumber { get; set; }
		public bool IsSerialItem { get { return inventoryItem != null && inventoryItem.IsSerialItem; } }
		public string HideShowImageMenuText { get; private set; } = "Hide Image";
		public bool HasUnitOfMeasure { get; private set; }
		public bool CanSelectUnitOfMeasure { get; private set; }
		public List<UnitOfMeasure> AvailableUnitsOfMeasure { get; private set; }

		/// <summary>
		/// Changing the unit recomputes CurrentCount in the new unit, while assigning null only
		/// clears the field. Initialize writes the backing field directly, so no recalculation
		/// happens there.
		/// </summary>
		public UnitOfMeasure SelectedUnitOfMeasure
		{
			get { return selectedUnitOfMeasure; }
			set
			{
				selectedUnitOfMeasure = value;
				if (selectedUnitOfMeasure != null)
				{
					UpdateUICountForUnitOfMeasure();
				}
			}
		}

		/// <summary>
		/// Raw text of the entered quantity; it is parsed only when AddCount or ReduceCount runs,
		/// and blank means 1.
		/// </summary>
		public string CountQuantity { get; set; }
		/// <summary>
		/// True only for a loaded item that is not serialized; false before Initialize sets the
		/// item.
		/// </summary>
		public bool IsNonSerial
		{
			get
			{
				if (inventoryItem != null)
				{
					if (!inventoryItem.IsSerialItem)
						return true;
				}
				return false;
			}
		}
		public ObservableCollection<CountOperationModel> CountOperations { get; private set; }
		public CountOperationModel SelectedCountOperation { get; set; }
		/// <summary>
		/// True for a loaded item that has no lot, no serial, no units of measure and at most one
		/// status, so every count just adds to one total and no operation list applies.
		/// </summary>
		public bool NotShowingCountOperations
		{
			get
			{
				if (inventoryItem != null)
				{
					if (inventoryItem.IsLotItem || inventoryItem.IsSerialItem || inventoryItem.AvailableUnitOfMeasures.Count > 0 || AvaliableInventoryStatuses.Count > 1)
					{
						return false;
					}
					else
					{
						return true;
					}
				}
				return false;
			}
		}
		/// <summary>
		/// Requires both an item that keeps separate count operations (lot, serial, units of
		/// measure or several statuses) and the list toggled on; for any other item the toggle has
		/// no visible effect.
		/// </summary>
		public bool OperationListVisible
		{
			get
			{
				if (inventoryItem != null)
				{
					if ((inventoryItem.IsLotItem || inventoryItem.IsSerialItem || inventoryItem.AvailableUnitOfMeasures.Count > 0 || AvaliableInventoryStatuses.Count > 1) && showOperationList)
						return true;
					else
						return false;
				}
				return false;
			}
		}

		#endregion Display Properties

		#region Command Properties

		public DelegateCommand AddCommand { get; private set; }
		public DelegateCommand ResetCommand { get; private set; }
		public DelegateCommand ReduceCommand { get; private set; }
		public DelegateCommand DoneCommand { get; private set; }
		public DelegateCommand EditCountOperationCommand { get; private set; }
		public DelegateCommand RemoveCountOperationCommand { get; private set; }

		#endregion Command Properties

		#region Inventory Status Properties

		public bool HasInventoryStatus { get; private set; }
		public ObservableCollection<InventoryStatus> AvaliableInventoryStatuses { get; private set; }
		/// <summary>
		/// Selecting a status moves focus to the next unfinished step. BarcodeScanned,
		/// EditCountOperation and Initialize assign the backing field directly and raise the change
		/// themselves, which skips that focus move.
		/// </summary>
		public InventoryStatus SelectedInventoryStatus
		{
			get
			{
				return selectedInventoryStatus;
			}
			set
			{
				selectedInventoryStatus = value;
				if (selectedInventoryStatus != null)
				{
					SetControlFocus();
				}
			}
		}
		public bool CanSetInventoryStatus { get; private set; }

		#endregion Inventory Status Properties

		/// <summary>
		/// Does nothing when the item has no image; otherwise it flips the visibility and the menu
		/// caption together.
		/// </summary>
		private void ToggleImageVisibilty()
		{
			if (ItemImageSource != null)
			{
				if (ImageVisible)
				{
					HideShowImageMenuText = "Show Image";
					ImageVisible = false;
				}
				else
				{
					HideShowImageMenuText = "Hide Image";
					ImageVisible = true;
				}

				RaisePropertyChanged(nameof(this.ImageVisible));
				RaisePropertyChanged(nameof(this.HideShowImageMenuText));
			}
		}

		/// <summary>
		/// Opens or closes the operation list; the entry controls are visible only while the list
		/// is closed.
		/// </summary>
		private void ToggleOperationListVisibility()
		{
			if (showOperationList)
			{
				showOperationList = false;
				ShowDataCollectionControls = true;
			}
			else
			{
				showOperationList = true;
				ShowDataCollectionControls = false;
			}

			RaisePropertyChanged(nameof(this.OperationListVisible));
			RaisePropertyChanged(nameof(this.ShowDataCollectionControls));
		}

		/// <summary>
		/// Reduce is enabled only when CurrentCount parses to a positive number, so an empty
		/// CurrentCount disables it.
		/// </summary>
		private bool CanExecuteReduceCommand()
		{
			double count;
			return double.TryParse(CurrentCount, out count) && count > 0;
		}

		#region View Action Methods

		/// <summary>
		/// Shows the total of all listed operations in the selected unit. Serial items add raw
		/// quantities. Other items add quantities already in the selected unit and convert the rest
		/// with CalculateUOMQty, rounding both the running sum and each converted value to 6
		/// decimals. For example, operations of 2 and 3 in the selected unit give 5. Non-serial
		/// items need selectedUnitOfMeasure set. A thrown exception is only logged, which leaves
		/// CurrentCount unchanged.
		/// </summary>
		private void UpdateUICountForUnitOfMeasure()
		{
			double ret = 0;
			try
			{
				if (CountOperations.Count > 0)
				{
					foreach (CountOperationModel c in CountOperations)
					{
						if (IsSerialItem == true)
						{
							ret += c.Quantity;
						}
						else
						{
							if (selectedUnitOfMeasure.InternalID == c.CountUnitOfMeasure.InternalID)
							{
								ret += c.Quantity;
							}
							else
							{
								ret = (Math.Round(ret, 6) + (Math.Round(MisaVio.Common.ApplicationCommon.CalculateUOMQty(c.Quantity, selectedUnitOfMeasure, c.CountUnitOfMeasure), 6)));
							}
						}
					}
				}
				if (ret > 0)
					CurrentCount = ret.ToString();
				else CurrentCount = "";
				RaisePropertyChanged(nameof(this.CurrentCount));
			}
			catch (Exception ex)
			{
				loggingService.LogDebugEvent(nameof(ItemCountPageViewModel) + "." + nameof(ItemCountPageViewModel.UpdateUICountForUnitOfMeasure), ex.Message);
				loggingService.LogDebugEvent(nameof(ItemCountPageViewModel) + "." + nameof(ItemCountPageViewModel.UpdateUICountForUnitOfMeasure), ex.StackTrace);
			}
		}

		/// <summary>
		/// Validates the entry, adds the quantity to the bin's running total, merges it into a
		/// matching count operation or creates a new one, then clears the entry fields and
		/// refocuses. Each failed check shows an alert, clears the offending field where it applies
		/// and publishes a focus request for that control before returning, so nothing is recorded.
		/// As async void, callers such as AddSerial and the scan handlers do not wait for it, and
		/// its errors are caught and logged here.
		/// </summary>
		private async void AddCount()
		{
			CountOperationModel countOperation = null;

			try
			{
				// Lot items need a lot number before anything else is checked; focus goes to
				// control 1.
				if (inventoryItem.IsLotItem && string.IsNullOrWhiteSpace(LotNumber))
				{
					await ShowAlertDialog("Invalid Count", "A lot number must be provided.");
					eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
					return;
				}

				if (inventoryItem.IsSerialItem)
				{
					if (string.IsNullOrWhiteSpace(SerialNumber))
					{
						await ShowAlertDialog("Invalid Count", "A serial number must be provided.");
						eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
						return;
					}

					// First duplicate check: the serial is already among this bin's operations for
					// the item. The comparison is exact, so a serial that differs only in case or
					// surrounding spaces is not treated as a duplicate.
					if (activeBinCount.CountOperations.Count > 0)
					{
						/**
						Within running total
						**/
						if (activeBinCount.CountOperations.ContainsKey(inventoryItem.InternalID) == true && (activeBinCount.CountOperations[inventoryItem.InternalID].FirstOrDefault(x => x.SerialNumber.Equals(SerialNumber)) != null))
						{
							await ShowAlertDialog("Invalid Count", $"Serial number {SerialNumber} has already been counted.");
							SerialNumber = "";
							RaisePropertyChanged(nameof(this.SerialNumber));
							eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
							return;
						}
					}

					/**
					In another bin
					**/
					foreach (var b in activeBinCounts)
					{
						// Check all other bins
						if (b != activeBinCount)
						{
							// Second duplicate check, across the job's other bins. The active bin
							// is skipped by reference comparison, and the alert names the bin that
							// holds the serial.
							if (b.CountOperations.ContainsKey(inventoryItem.InternalID) && b.CountOperations[inventoryItem.InternalID].Any(x => x.SerialNumber == SerialNumber))
							{
								// Serial has already been counted - alert the user
								await ShowAlertDialog("Invalid Count", $"Serial number {SerialNumber} has already been counted in bin {b.CountBin.Bin.BinName}.");
								SerialNumber = "";
								RaisePropertyChanged(nameof(this.SerialNumber));
								eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
								return;
							}
						}
					}

					// Third check: the serial must belong to the active bin. With location data,
					// the check runs through ValidateSerialNumberExists when the company
					// configuration enables real-time validation, and otherwise through the loaded
					// bin data. Without location data a direct server request is made, and with no
					// network the count is abandoned.
					if (inventoryData != null)
					{
						#region Validate serial number is registered to active bin
						if (configurationService.CompanyConfiguration.GeneralConfiguration.RealTimeSerialNumberValidation)
						{
							(bool success, bool found, InventoryNumberValidationBinData bin, InventoryNumber inv) = await ValidateSerialNumberExists(inventoryItem.InternalID, inventoryItem.ItemType, activeBinCount.CountBin.Bin.InternalID, SerialNumber, inventoryItem.IsBinnedItem,
								CountWorkflowCommon.QueuedInventoryNumberValidations);
							// If the validation call does not succeed, nothing is rejected here
							// and counting continues. If it succeeds but the serial is not found,
							// the serial field is cleared and counting stops without an alert from
							// this method.
							if (success)
							{
								if (found)
								{
									if (activeBinCount.CountBin.Bin.InternalID != bin.BinInternalId)
									{
										await ShowAlertDialog("Invalid Count", $"Serial number {SerialNumber} cannot be counted because it does not exist in the active bin. The serial number exists in bin {bin.BinName}.");
										SerialNumber = "";
										RaisePropertyChanged(nameof(this.SerialNumber));
										eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
										return;
									}
								}
								else
								{
									SerialNumber = "";
									RaisePropertyChanged(nameof(this.SerialNumber));
									eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
									return;
								}
							}
						}
						else
						{
							// Local scan: a serial with quantity on hand in the active bin stops
							// the search of this location's bins. The same serial with stock in
							// any other bin rejects the count, and a serial found nowhere is
							// allowed.
							foreach (Location data in inventoryData)
							{
								var bins = data.GetBinsForItem(inventoryItem.InternalID);
								foreach (Bin itemData in bins)
								{
									var item = itemData.BinData[inventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name == SerialNumber);
									if (item != null && item.QuantityOnHand > 0)
									{
										// Found serial number in current bin
										if (itemData.InternalID == activeBinCount.CountBin.Bin.InternalID)
											break;

										await ShowAlertDialog("Invalid Count", $"Serial number {SerialNumber} cannot be counted because it doesn't exist in the active bin. The serial number exists in bin {itemData.BinName}.");
										SerialNumber = "";
										RaisePropertyChanged(nameof(this.SerialNumber));
										eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
										return;
									}
								}
							}
						}
						#endregion
					}
					else if (CanSendNetworkRequest())
					{
						// The status dialog closes when CloseStatusDialogEvent is published after
						// the request returns. The request passes 0 as the bin and marks the item
						// as binned.
						ShowDialog("StatusDialog");
						ValidateInventoryNumberResponseMessage response =
							 await dataCommunicationService.ValidateInventoryNumberAsync(inventoryItem.InternalID, inventoryItem.ItemType, 0, SerialNumber.Trim(), isBinnedItem: true);

						// Publish a message to let the Status Dialog know it can close
						eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

						if (response != null)
						{
							if (response.Error)
							{
								await ShowErrorDialog("Serial Number Validation Error", "", response);
								SerialNumber = "";
								RaisePropertyChanged(nameof(this.SerialNumber));
								eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
								return;
							}

							// Only the first bin in the response is compared with the active bin.
							// A response that is not valid, or that has no bins, falls through and
							// the count proceeds.
							if (response.IsValid && response.Bins != null)
							{
								var data = response.Bins.First();
								// Check if this is the correct bin
								if (data.BinInternalId != activeBinCount.CountBin.Bin.InternalID)
								{
									await ShowAlertDialog("Invalid Count", $"Serial number {SerialNumber} cannot be counted because it doesn't exist in the active bin. The serial number exists in bin {data.BinName}.");
									SerialNumber = "";
									RaisePropertyChanged(nameof(this.SerialNumber));
									eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
									return;
								}
								// If the serial number is in this bin with the same item then we can continue
							}
						}
						else
						{
							await ShowAlertDialog("Request Error", "No response received from server when validating serial number.");
							SerialNumber = "";
							RaisePropertyChanged(nameof(this.SerialNumber));
							eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
							return;
						}
					}
					else
					{
						// Offline: the serial cannot be checked, so the count is abandoned after
						// the connection status is shown.
						DisplayConnectionStatus("Failed to validate serial number");
						return;
					}
				}

				// Check quantity on count value
				double quantity;
				// Serial items always count 1, and a blank quantity for any other item also means
				// 1.
				if (inventoryItem.IsSerialItem)
				{
					quantity = 1;
				}
				else if (!string.IsNullOrWhiteSpace(CountQuantity))
				{
					if (!double.TryParse(CountQuantity, out quantity))
					{
						await ShowAlertDialog("Invalid Count", "The count quantity must be a valid value.");
						CountQuantity = "";
						RaisePropertyChanged(nameof(this.CountQuantity));
						eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
						return;
					}

					// Bounds are checked in this order: the entry above maxcount, then the stored
					// total plus the entry above maxcount, then the entry below mincount.
					if (quantity > maxcount)
					{
						await ShowAlertDialog("Invalid Count", "The count exceeds the maximum value of " + maxcount.ToString("N0"));
						CountQuantity = "";
						RaisePropertyChanged(nameof(this.CountQuantity));
						eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
						return;
					}
					// The stored ItemCounts value is compared with the entry as typed. For
					// example, with a total of 9,999,999,990 and an entry of 20 the sum exceeds
					// 9,999,999,999, and the alert asks for 9 or less.
					double currentCount = activeBinCount.ItemCounts[inventoryItem.InternalID];
					if ((quantity + currentCount) > maxcount)
					{
						await ShowAlertDialog("Invalid Count", "The quantity " + quantity.ToString("N0") + " added to the current count of " + currentCount.ToString("N0") + " exceeds the maximum value of " + maxcount.ToString("N0") + ". Enter a value of " + (maxcount - currentCount).ToString("N0") + " or less.");
						CountQuantity = "";
						RaisePropertyChanged(nameof(this.CountQuantity));
						eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
						return;
					}
					if (quantity < mincount)
					{
						await ShowAlertDialog("Invalid Count", "The count is less than the minimum value of " + mincount.ToString("F8"));
						CountQuantity = "";
						RaisePropertyChanged(nameof(this.CountQuantity));
						eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
						return;
					}
					if (quantity < 0)
					{
						await ShowAlertDialog("Invalid Count", "The count quantity must be greater than or equal to zero.");
						CountQuantity = "";
						RaisePropertyChanged(nameof(this.CountQuantity));
						eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
						return;
					}
				}
				else
				{
					quantity = 1;
				}

				// Check if we need to make sure the inventory status is selected
				if (HasInventoryStatus && SelectedInventoryStatus == null)
				{
					// This check runs after the quantity checks, so an invalid quantity is
					// reported first. Items with statuses must have one chosen, and focus returns
					// to the status picker, control 0.
					await ShowAlertDialog("Invalid Count", "Inventory Status must be selected!");
					eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
					return;
				}

				// Increase running total
				if (HasUnitOfMeasure == false)
				{
					// Without units of measure the total is a plain sum of entries, each rounded
					// to 8 decimals; for example, 2.5 followed by 1 gives 3.5.
					activeBinCount.ItemCounts[inventoryItem.InternalID] = activeBinCount.ItemCounts[inventoryItem.InternalID] + (Math.Round(quantity, 8));
				}
				else
				{
					// With units of measure the total is rebuilt from all stored operations
					// converted into the item's count unit, and the new entry is then converted
					// and added. This runs before the entry is merged into an operation below, so
					// the entry is counted exactly once. If the item has no operations yet, the
					// total becomes just the converted entry and replaces whatever ItemCounts
					// held.
					double total = 0;
					// We have unit of measures but
					// may or may need to convert to base units
					if (activeBinCount.CountOperations.ContainsKey(inventoryItem.InternalID))
					{
						// Recalculate the total in base measures
						foreach (CountOperationModel co in activeBinCount.CountOperations[inventoryItem.InternalID])
						{
							total = (Math.Round(total, 6) + (Math.Round(MisaVio.Common.ApplicationCommon.CalculateUOMQty(co.Quantity, inventoryItem.CountUnitOfMeasure, co.CountUnitOfMeasure), 8)));
						}
						// Add the new count to the total
						total = (Math.Round(total, 6) + (Math.Round(MisaVio.Common.ApplicationCommon.CalculateUOMQty(quantity, inventoryItem.CountUnitOfMeasure, selectedUnitOfMeasure), 8)));

						// Store the new total
						activeBinCount.ItemCounts[inventoryItem.InternalID] = total;
					}
					else
					{ // only one unit of measure, but possibly two inventory statues
						activeBinCount.ItemCounts[inventoryItem.InternalID] = (Math.Round(MisaVio.Common.ApplicationCommon.CalculateUOMQty(quantity, inventoryItem.CountUnitOfMeasure, selectedUnitOfMeasure), 8));
					}
				}

				// Check if the activeBinCount has a list for this item
				if (activeBinCount.CountOperations.ContainsKey(inventoryItem.InternalID) && activeBinCount.CountOperations[inventoryItem.InternalID].Count > 0)
				{
					// Looks for an existing operation to merge into. The match uses the unit of
					// measure when the item has units, the lot number for lot items and the status
					// when one is selected. Serial items have no branch, so each serial always
					// gets its own operation. A plain item without units matches only when a
					// status is selected.
					if (HasUnitOfMeasure == true)
					{
						// Lot Item
						if (inventoryItem.IsLotItem == true)
						{
							if (inventoryItem.IsBinnedItem == true)
							{
								if (SelectedInventoryStatus != null)
								{
									countOperation = activeBinCount.CountOperations[inventoryItem.InternalID].FirstOrDefault(x => x.CountUnitOfMeasure.Equals(selectedUnitOfMeasure) && x.LotNumber.Equals(LotNumber)
										&& x.CountInventoryStatus.InternalID == SelectedInventoryStatus.InternalID);
								}
								else
								{
									countOperation = activeBinCount.CountOperations[inventoryItem.InternalID].FirstOrDefault(x => x.CountUnitOfMeasure.Equals(selectedUnitOfMeasure) && x.LotNumber.Equals(LotNumber));
								}
							}
							else if (SelectedInventoryStatus != null)
							{
								countOperation = activeBinCount.CountOperations[inventoryItem.InternalID].FirstOrDefault(x => x.CountUnitOfMeasure.Equals(selectedUnitOfMeasure) && x.LotNumber.Equals(LotNumber) &&
									x.CountInventoryStatus.InternalID == SelectedInventoryStatus.InternalID);
							}
							else
							{
								countOperation = activeBinCount.CountOperations[inventoryItem.InternalID].FirstOrDefault(x => x.CountUnitOfMeasure.Equals(selectedUnitOfMeasure) && x.LotNumber.Equals(LotNumber));
							}
						}
						else if (!inventoryItem.IsSerialItem)
						{
							if (inventoryItem.IsBinnedItem == true)
							{
								if (SelectedInventoryStatus != null)
								{
									countOperation = activeBinCount.CountOperations[inventoryItem.InternalID].FirstOrDefault(x => x.CountUnitOfMeasure.Equals(selectedUnitOfMeasure)
										&& x.CountInventoryStatus.InternalID == SelectedInventoryStatus.InternalID);
								}
								else
								{
									countOperation = activeBinCount.CountOperations[inventoryItem.InternalID].FirstOrDefault(x => x.CountUnitOfMeasure.Equals(selectedUnitOfMeasure));
								}
							}
							else if (SelectedInventoryStatus != null)
							{
								countOperation = activeBinCount.CountOperations[inventoryItem.InternalID].FirstOrDefault(x => x.CountUnitOfMeasure.Equals(selectedUnitOfMeasure) &&
									x.CountInventoryStatus.InternalID == SelectedInventoryStatus.InternalID);
							}
							else
							{
								countOperation = activeBinCount.CountOperations[inventoryItem.InternalID].FirstOrDefault(x => x.CountUnitOfMeasure.Equals(selectedUnitOfMeasure));
							}
						}
					}
					else
					{
						// Lot Item
						if (inventoryItem.IsLotItem == true)
						{
							if (inventoryItem.IsBinnedItem == true)
							{
								if (SelectedInventoryStatus != null)
								{
									countOperation = activeBinCount.CountOperations[inventoryItem.InternalID].FirstOrDefault(x => x.LotNumber.Equals(LotNumber) &&
										x.CountInventoryStatus.InternalID == SelectedInventoryStatus.InternalID);
								}
								else
								{
									countOperation = activeBinCount.CountOperations[inventoryItem.InternalID].FirstOrDefault(x => x.LotNumber.Equals(LotNumber));
								}
							}
							else if (SelectedInventoryStatus != null)
							{
								countOperation = activeBinCount.CountOperations[inventoryItem.InternalID].FirstOrDefault(x => x.LotNumber.Equals(LotNumber) &&
									x.CountInventoryStatus.InternalID == SelectedInventoryStatus.InternalID);
							}
							else
							{
								countOperation = activeBinCount.CountOperations[inventoryItem.InternalID].FirstOrDefault(x => x.LotNumber.Equals(LotNumber));
							}
						}
						else if (!inventoryItem.IsSerialItem)
						{
							if (inventoryItem.IsBinnedItem == true)
							{
								if (SelectedInventoryStatus != null)
								{
									countOperation = activeBinCount.CountOperations[inventoryItem.InternalID].FirstOrDefault(x => x.CountInventoryStatus.InternalID == SelectedInventoryStatus.InternalID);
								}
							}
							else if (SelectedInventoryStatus != null)
							{
								countOperation = activeBinCount.CountOperations[inventoryItem.InternalID].FirstOrDefault(x => x.CountInventoryStatus.InternalID == SelectedInventoryStatus.InternalID);
							}
						}
					}
				}

				// Did we find an existing countuing operation?
				if (countOperation != null)
				{
					// Merging only raises the operation's quantity. The same object is referenced
					// by the bin's list and the on-screen collection, so both see the new value.
					countOperation.Quantity += quantity;
				}
				else // Create it and determine if hold for after unit of measure selection is complete
				{
					// New operations go into the bin's list, which is created on first use, and
					// into the on-screen collection. A plain item with neither a unit of measure
					// nor a status gets no operation; only ItemCounts records its count.
					if ((inventoryItem.IsLotItem == true || inventoryItem.IsSerialItem == true))
					{
						if (inventoryItem.IsLotItem == true)
						{
							countOperation = new CountOperationModel()
							{
								CountUnitOfMeasure = selectedUnitOfMeasure,
								LotNumber = LotNumber,
								Quantity = quantity,
								CountInventoryStatus = SelectedInventoryStatus
							};

							if (!activeBinCount.CountOperations.ContainsKey(inventoryItem.InternalID))
								activeBinCount.CountOperations.Add(inventoryItem.InternalID, new List<CountOperationModel>());
							activeBinCount.CountOperations[inventoryItem.InternalID].Add(countOperation);
							CountOperations.Add(countOperation);
						}
						else if (inventoryItem.IsSerialItem == true)
						{
							countOperation = new CountOperationModel()
							{
								CountUnitOfMeasure = selectedUnitOfMeasure,
								SerialNumber = SerialNumber,
								Quantity = quantity,
								CountInventoryStatus = SelectedInventoryStatus
							};

							if (!activeBinCount.CountOperations.ContainsKey(inventoryItem.InternalID))
								activeBinCount.CountOperations.Add(inventoryItem.InternalID, new List<CountOperationModel>());
							activeBinCount.CountOperations[inventoryItem.InternalID].Add(countOperation);
							CountOperations.Add(countOperation);
						}
					}
					else if (selectedUnitOfMeasure != null)
					{
						countOperation = new CountOperationModel()
						{
							CountUnitOfMeasure = selectedUnitOfMeasure,
							Quantity = quantity,
							CountInventoryStatus = SelectedInventoryStatus
						};

						if (!activeBinCount.CountOperations.ContainsKey(inventoryItem.InternalID))
							activeBinCount.CountOperations.Add(inventoryItem.InternalID, new List<CountOperationModel>());
						CountOperations.Add(countOperation);
						activeBinCount.CountOperations[inventoryItem.InternalID].Add(countOperation);
					}
					else if (SelectedInventoryStatus != null)
					{
						countOperation = new CountOperationModel()
						{
							CountInventoryStatus = SelectedInventoryStatus,
							Quantity = quantity
						};

						if (!activeBinCount.CountOperations.ContainsKey(inventoryItem.InternalID))
							activeBinCount.CountOperations.Add(inventoryItem.InternalID, new List<CountOperationModel>());
						CountOperations.Add(countOperation);
						activeBinCount.CountOperations[inventoryItem.InternalID].Add(countOperation);
					}
				}

				// Update current count
				if (HasUnitOfMeasure == false)
				{
					// Without units of measure the stored total is shown as it is. The Reduce
					// button state is refreshed only for items that are neither lot nor serial.
					CurrentCount = activeBinCount.ItemCounts[inventoryItem.InternalID].ToString();
					RaisePropertyChanged(nameof(this.CurrentCount));

					if (!IsSerialItem && !IsLotItem)
					{
						ReduceCommand.RaiseCanExecuteChanged();
					}
				}
				else
				{
					// With units the display is recomputed in the selected unit from the operation
					// list, not read from ItemCounts.
					UpdateUICountForUnitOfMeasure();
				}

				// Every entry field is cleared before SetControlFocus, so focus returns to the
				// first unfinished step for the next count.
				CountQuantity = string.Empty;
				LotNumber = string.Empty;
				SerialNumber = string.Empty;
				RaisePropertyChanged(nameof(this.CountQuantity));
				RaisePropertyChanged(nameof(this.LotNumber));
				RaisePropertyChanged(nameof(this.SerialNumber));

				SetControlFocus();

				messageService.Show("Item Counted");
			}
			catch (Exception ex)
			{
				loggingService.LogDebugEvent(nameof(ItemCountPageViewModel) + "." + nameof(ItemCountPageViewModel.AddCount), ex.Message);
				loggingService.LogDebugEvent(nameof(ItemCountPageViewModel) + "." + nameof(ItemCountPageViewModel.AddCount), ex.StackTrace);
				await ShowAlertDialog("Invalid Count", "An error occurred adding the count!");
			}
		}

		/// <summary>
		/// Only the running total is set to zero and redisplayed; the count operations and their
		/// quantities stay as they are.
		/// </summary>
		private void ResetCount()
		{
			// Setting this to 0 will reset all count operation sums
			activeBinCount.ItemCounts[inventoryItem.InternalID] = 0;
			CurrentCount = activeBinCount.ItemCounts[inventoryItem.InternalID].ToString();
			RaisePropertyChanged(nameof(this.CurrentCount));

			ReduceCommand.RaiseCanExecuteChanged();
		}

		/// <summary>
		/// Subtracts a quantity, where blank means 1, from the running total and from one matching
		/// count operation. The operation is found by the selected unit and status, the unit alone,
		/// or the status alone. If a selector applies but no operation matches, or the operation
		/// would go below zero, an alert stops the reduction without clearing fields. With neither
		/// selected, only the total changes.
		/// </summary>
		private async void ReduceCount()
		{
			try
			{
				// Check quantity on count value
				double quantity;
				if (!string.IsNullOrWhiteSpace(CountQuantity))
				{
					if (!double.TryParse(CountQuantity, out quantity))
					{
						await ShowAlertDialog("Invalid Count", "The count quantity must be a valid value.");
						return;
					}
					if (quantity < 0)
					{
						await ShowAlertDialog("Invalid Count", "The count quantity must be greater than or equal to zero.");
						return;
					}
				}
				else
				{
					quantity = 1;
				}

				// Find the count operation
				CountOperationModel foundCountOperation = null;
				if (selectedUnitOfMeasure != null)
				{
					if (selectedInventoryStatus != null)
					{
						foundCountOperation = activeBinCount.CountOperations[inventoryItem.InternalID]
							.FirstOrDefault(x => x.CountUnitOfMeasure.InternalID == selectedUnitOfMeasure.InternalID && x.CountInventoryStatus.InternalID == selectedInventoryStatus.InternalID);
						if (foundCountOperation == null)
						{
							await ShowAlertDialog("Invalid Count", "The count quantity must be a valid value.");
							return;
						}
						if ((foundCountOperation.Quantity - quantity) < 0)
						{
							await ShowAlertDialog("Invalid Count", "The count quantity must be greater than or equal to zero.");
							return;
						}
					}
					else
					{
						foundCountOperation = activeBinCount.CountOperations[inventoryItem.InternalID]
							.FirstOrDefault(x => x.CountUnitOfMeasure.InternalID == selectedUnitOfMeasure.InternalID);
						if (foundCountOperation == null)
						{
							await ShowAlertDialog("Invalid Count", "The count quantity must be a valid value.");
							return;
						}
						if ((foundCountOperation.Quantity - quantity) < 0)
						{
							await ShowAlertDialog("Invalid Count", "The count quantity must be greater than or equal to zero.");
							return;
						}
					}
				}
				else if (selectedInventoryStatus != null)
				{
					foundCountOperation = activeBinCount.CountOperations[inventoryItem.InternalID]
						.FirstOrDefault(x => x.CountInventoryStatus.InternalID == selectedInventoryStatus.InternalID);
					if (foundCountOperation == null)
					{
						await ShowAlertDialog("Invalid Count", "The count quantity must be a valid value.");
						return;
					}
					if ((foundCountOperation.Quantity - quantity) < 0)
					{
						await ShowAlertDialog("Invalid Count", "The count quantity must be greater than or equal to zero.");
						return;
					}
				}

				// Update current count
				double totalQuantity = (HasUnitOfMeasure == false) ? quantity : Math.Round(MisaVio.Common.ApplicationCommon.CalculateUOMQty(quantity, inventoryItem.CountUnitOfMeasure, selectedUnitOfMeasure), 8);
				if ((activeBinCount.ItemCounts[inventoryItem.InternalID] - totalQuantity) < 0)
				{
					activeBinCount.ItemCounts[inventoryItem.InternalID] = 0;
				}
				else
				{
					activeBinCount.ItemCounts[inventoryItem.InternalID] -= totalQuantity;
				}

				// Update count operation
				if (foundCountOperation != null)
				{
					// The operation keeps its quantity in the unit it was counted in, so the
					// unconverted entry is subtracted here.
					if ((foundCountOperation.Quantity - quantity) < 0)
						foundCountOperation.Quantity = 0;
					else
						foundCountOperation.Quantity -= quantity;
				}

				if (HasUnitOfMeasure == false)
					CurrentCount = activeBinCount.ItemCounts[inventoryItem.InternalID].ToString();
				else
					UpdateUICountForUnitOfMeasure();
				RaisePropertyChanged(nameof(this.CurrentCount));

				CountQuantity = string.Empty;
				LotNumber = string.Empty;
				SerialNumber = string.Empty;
				RaisePropertyChanged(nameof(this.CountQuantity));
				RaisePropertyChanged(nameof(this.LotNumber));
				RaisePropertyChanged(nameof(this.SerialNumber));

				// Reduce may now need to be disabled if the total reached zero.
				ReduceCommand.RaiseCanExecuteChanged();

				messageService.Show("Item Reduced");
			}
			catch (Exception ex)
			{
				loggingService.LogDebugEvent(nameof(ItemCountPageViewModel) + "." + nameof(ItemCountPageViewModel.ReduceCount), ex.Message);
				loggingService.LogDebugEvent(nameof(ItemCountPageViewModel) + "." + nameof(ItemCountPageViewModel.ReduceCount), ex.StackTrace);
				await ShowAlertDialog("Invalid Count", "An error occurred reducing the count!");
			}
		}

		/// <summary>
		/// Leaves the page; counts were written into the bin model as they were entered, so nothing
		/// is saved here.
		/// </summary>
		private async void Done()
		{
			await NavigateToPreviousPage();
		}
		/// <summary>
		/// Moves the selected operation back into the entry fields for correction. Its values are
		/// loaded, it is removed from both collections and the total is reduced by it, so the next
		/// AddCount records the edited values as a new entry. The operation list closes to show the
		/// entry controls.
		/// </summary>
		private void EditCountOperation()
		{
			// Save for calc of total
			double total = 0;

			try
			{
				if (SelectedCountOperation != null)
				{
					showOperationList = false;
					ShowDataCollectionControls = true;

					// Lot items get both the lot and the quantity back, serial items only the
					// serial, since their quantity is always 1, and other items only the quantity.
					if (inventoryItem.IsLotItem)
					{
						LotNumber = SelectedCountOperation.LotNumber;
						CountQuantity = SelectedCountOperation.Quantity.ToString();
						RaisePropertyChanged(nameof(this.LotNumber));
						RaisePropertyChanged(nameof(this.CountQuantity));
					}
					else if (inventoryItem.IsSerialItem)
					{
						SerialNumber = SelectedCountOperation.SerialNumber;
						RaisePropertyChanged(nameof(this.SerialNumber));
					}
					else
					{
						CountQuantity = SelectedCountOperation.Quantity.ToString();
						RaisePropertyChanged(nameof(this.CountQuantity));
					}

					if (SelectedCountOperation.HasInventoryStatus)
					{
						// Assigned through the field, which skips the setter's focus move.
						selectedInventoryStatus = SelectedCountOperation.CountInventoryStatus;
						RaisePropertyChanged(nameof(this.SelectedInventoryStatus));
					}

					// Remove the Count Operation at this point so we can recalc
					CountOperations.Remove(SelectedCountOperation);
					activeBinCount.CountOperations[inventoryItem.InternalID].Remove(SelectedCountOperation);

					if (HasUnitOfMeasure == false)
					{
						// Without units the operation's quantity is simply subtracted; for
						// example, a total of 10 with a selected entry of 4 leaves 6, and 4
						// returns to the quantity field.
						activeBinCount.ItemCounts[inventoryItem.InternalID] -= SelectedCountOperation.Quantity;
					}
					else
					{
						// Setting the property rather than the field runs
						// UpdateUICountForUnitOfMeasure, which already sees the list without the
						// removed operation. The total is then rebuilt from the remaining
						// operations in the item's count unit, rounded to 6 decimals.
						SelectedUnitOfMeasure = SelectedCountOperation.CountUnitOfMeasure;
						CountQuantity = SelectedCountOperation.Quantity.ToString();
						RaisePropertyChanged(nameof(this.SelectedUnitOfMeasure));
						RaisePropertyChanged(nameof(this.CountQuantity));

						// Recalculate the running total
						foreach (CountOperationModel co in activeBinCount.CountOperations[inventoryItem.InternalID])
						{
							total = (Math.Round(total, 6) + (Math.Round(MisaVio.Common.ApplicationCommon.CalculateUOMQty(co.Quantity, inventoryItem.CountUnitOfMeasure, co.CountUnitOfMeasure), 6)));
						}

						activeBinCount.ItemCounts[inventoryItem.InternalID] = total;
					}

					if (HasUnitOfMeasure == false)
					{
						CurrentCount = activeBinCount.ItemCounts[inventoryItem.InternalID].ToString();
					}
					else
					{
						UpdateUICountForUnitOfMeasure();
					}
					RaisePropertyChanged(nameof(this.CurrentCount));

					if (!HasUnitOfMeasure && !IsLotItem && !IsSerialItem)
					{
						ReduceCommand.RaiseCanExecuteChanged();
					}

					RaisePropertyChanged(nameof(OperationListVisible));
					RaisePropertyChanged(nameof(ShowDataCollectionControls));
				}
			}
			catch (Exception ex)
			{
				loggingService.LogDebugEvent(nameof(ItemCountPageViewModel) + "." + nameof(ItemCountPageViewModel.EditCountOperation), ex.Message);
				loggingService.LogDebugEvent(nameof(ItemCountPageViewModel) + "." + nameof(ItemCountPageViewModel.EditCountOperation), ex.StackTrace);
			}
		}

		/// <summary>
		/// Removes the selected operation from the screen, leaves the bin's list and total to
		/// CountWorkflowCommon.RemoveCountOperation, and then redisplays the total.
		/// </summary>
		private void RemoveCountOperation()
		{
			try
			{
				if (SelectedCountOperation != null)
				{
					CountOperations.Remove(SelectedCountOperation);

					CountWorkflowCommon.RemoveCountOperation(activeBinCount, inventoryItem, SelectedCountOperation);

					if (HasUnitOfMeasure == false)
					{
						CurrentCount = activeBinCount.ItemCounts[inventoryItem.InternalID].ToString();
					}
					else
					{
						UpdateUICountForUnitOfMeasure();
					}
					RaisePropertyChanged(nameof(this.CurrentCount));

					if (!HasUnitOfMeasure && !IsLotItem && !IsSerialItem)
					{
						ReduceCommand.RaiseCanExecuteChanged();
					}
				}
			}
			catch (Exception ex)
			{
				loggingService.LogDebugEvent(nameof(ItemCountPageViewModel) + "." + nameof(ItemCountPageViewModel.RemoveCountOperation), ex.Message);
				loggingService.LogDebugEvent(nameof(ItemCountPageViewModel) + "." + nameof(ItemCountPageViewModel.RemoveCountOperation), ex.StackTrace);
			}
		}

		/// <summary>
		/// Used for scanned serials: it fills the field and commits at once, and an empty value is
		/// ignored.
		/// </summary>
		private void AddSerial(string serialNumber)
		{
			if (!string.IsNullOrEmpty(serialNumber))
			{
				SerialNumber = serialNumber;
				RaisePropertyChanged(nameof(this.SerialNumber));
				AddCount();
			}
		}

		/// <summary>
		/// Sends a scan to the field named by controlWithFocus, or interprets it by content when no
		/// field is set. Scans are dropped while any dialog is open. Special trigger barcodes are
		/// consumed without touching fields, and Cancel or Complete also leave the page. Field
		/// updates run on the main thread, where the bound view receives the property changes.
		/// </summary>
		private void BarcodeScanned(BarcodeScanData barcodeScanData)
		{
			if (DialogShown || pageDialogShown)
				return;

			// See if the scan means something special
			if (TriggerButtonActionForBarcodeScan(barcodeScanData, out string action))
			{
				if (action == "Cancel" || action == "Complete")
				{
					this.Done();
				}
				return;
			}

			// A scan that names its source control overrides the tracked focus.
			if (barcodeScanData.UseSourceControlID)
			{
				controlWithFocus = barcodeScanData.SourceControlID;
			}

			Device.BeginInvokeOnMainThread(() =>
			{
				try
				{
					// Determine which control had focus and fill in the appropriate field
					switch (controlWithFocus)
					{
						// Status: the scanned text must equal a status name exactly. With no
						// match, the selection and the tracked focus stay as they were.
						case 0:
							// Check if this value is an inventory status
							if (inventoryItem.InventoryStatusList != null && inventoryItem.InventoryStatusList.Count() > 0)
							{
								foreach (var status in inventoryItem.InventoryStatusList)
								{
									if (status.Name.Equals(barcodeScanData.BarcodeData))
									{
										controlWithFocus = -1;
										// Set the control and update the UI
										selectedInventoryStatus = status;
										RaisePropertyChanged(nameof(this.SelectedInventoryStatus));
										SetControlFocus();
										break;
									}
								}
							}
							break;
						// Lot: a multi-part barcode supplies its lot part; otherwise the whole
						// scan is the lot number.
						case 1:
							if (barcodeScanData.MultiPartData == null)
							{
								LotNumber = barcodeScanData.BarcodeData;
							}
							else
							{
								LotNumber = barcodeScanData.MultiPartData.LotNumber;
							}
							RaisePropertyChanged(nameof(this.LotNumber));
							controlWithFocus = -1;
							SetControlFocus();
							break;
						// Serial: the scan is committed at once through AddSerial, which starts
						// AddCount without waiting for it.
						case 2:
							if (barcodeScanData.MultiPartData == null)
							{
								AddSerial(barcodeScanData.BarcodeData);
							}
							else
							{
								AddSerial(barcodeScanData.MultiPartData.SerialNumber);
							}
							controlWithFocus = -1;
							SetControlFocus();
							break;
						// The quantity is only filled in here; it is parsed when the count is
						// added.
						case 3:
							CountQuantity = barcodeScanData.BarcodeData;
							RaisePropertyChanged(nameof(this.CountQuantity));
							controlWithFocus = -1;
							SetControlFocus();
							break;
						// With no focused control, a multi-part barcode is used for its lot first,
						// then its serial, then as an item identifier that adds a count of 1 for a
						// plain item. A simple barcode that identifies this item adds 1 for a
						// plain item. For a serial item, a barcode that does not identify the item
						// is taken as a serial number. Anything else is ignored.
						default:
							// Value has already been entered, check if we can add the count
							if (barcodeScanData.MultiPartData != null)
							{
								if (!string.IsNullOrWhiteSpace(barcodeScanData.MultiPartData.LotNumber))
								{
									LotNumber = barcodeScanData.MultiPartData.LotNumber;
									RaisePropertyChanged(nameof(this.LotNumber));
									controlWithFocus = -1;
									SetControlFocus();
								}
								else if (!string.IsNullOrWhiteSpace(barcodeScanData.MultiPartData.SerialNumber))
								{
									AddSerial(barcodeScanData.MultiPartData.SerialNumber);
									controlWithFocus = -1;
									SetControlFocus();
								}
								else if (MisaVio.Common.ApplicationCommon.ValidateInventoryItemBarcodeScan(barcodeScanData.MultiPartData.ItemIdentifier, 0, inventoryItem, alternateLookup) && !IsLotItem && !IsSerialItem)
								{
									CountQuantity = "1";
									RaisePropertyChanged(nameof(this.CountQuantity));
									AddCount();
								}
							}
							else if (MisaVio.Common.ApplicationCommon.ValidateInventoryItemBarcodeScan(barcodeScanData.BarcodeData, 0, inventoryItem, alternateLookup) && !IsLotItem && !IsSerialItem)
							{
								CountQuantity = "1";
								RaisePropertyChanged(nameof(this.CountQuantity));
								AddCount();
							}
							else if (!MisaVio.Common.ApplicationCommon.ValidateInventoryItemBarcodeScan(barcodeScanData.BarcodeData, 0, inventoryItem, alternateLookup) && !IsLotItem && IsSerialItem)
							{
								AddSerial(barcodeScanData.BarcodeData);
							}
							break;
					}
				}
				catch (Exception ex)
				{
					loggingService.LogDebugEvent(nameof(ItemCountPageViewModel) + "." + nameof(ItemCountPageViewModel.BarcodeScanned), ex.Message);
					loggingService.LogDebugEvent(nameof(ItemCountPageViewModel) + "." + nameof(ItemCountPageViewModel.BarcodeScanned), ex.StackTrace);
				}
			});
		}

		protected override void DialogClosed(IDialogResult result)
		{
			base.DialogClosed(result);
			// Camera scans arrive as a dialog result marked ScanComplete and take the same path as
			// hardware scans.
			if (result.Parameters.ContainsKey("ScanComplete"))
			{
				BarcodeScanData barcodeScanData = this.GetCameraScanResults(result);
				if (barcodeScanData != null)
				{
					BarcodeScanned(barcodeScanData);
				}
			}
		}

		#endregion View Action Methods

		#region Event Methods

		/// <summary>
		/// Tracks which entry control has focus; losing focus resets it to -1, so later scans are
		/// interpreted by their content.
		/// </summary>
		private void ControlFocused((int ControlID, bool Focused) eventData)
		{
			if (eventData.Focused)
			{
				controlWithFocus = eventData.ControlID;
			}
			else
			{
				controlWithFocus = -1;
			}
		}

		/// <summary>
		/// When the user finishes a field, focus moves to the next unfinished step; if none
		/// remains, the entry is committed with AddCount.
		/// </summary>
		private void ControlEntryComplete(int controlID)
		{
			controlWithFocus = controlID;
			bool set = SetControlFocus();
			if (!set)
			{
				AddCount();
			}
		}

		#endregion Event Methods

		/// <summary>
		/// Publishes a focus request for the first unfinished step and returns true, or returns
		/// false when every step is done. The order is the status picker (only when more than one
		/// status exists and none is chosen), then the lot or serial field, then the quantity for
		/// non-serial items. For example, a lot item with its status and lot set but a blank
		/// quantity gets focus on control 3.
		/// </summary>
		public bool SetControlFocus()
		{
			// If a step is not complete, place control at that step
			bool setFocus = false;

			if (HasInventoryStatus && AvaliableInventoryStatuses.Count > 1 && SelectedInventoryStatus == null)
			{
				// Set focus to inventory status picker
				eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((0, true));
				setFocus = true;
			}

			if (!setFocus)
			{
				if (IsLotItem)
				{
					if (string.IsNullOrWhiteSpace(LotNumber))
					{
						// Set focus to lot number entry
						eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
						setFocus = true;
					}
				}
				else if (IsSerialItem)
				{
					if (string.IsNullOrWhiteSpace(SerialNumber))
					{
						// Set focus to serial number entry
						eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
						setFocus = true;
					}
				}
			}

			if (!setFocus)
			{
				if (IsNonSerial)
				{
					if (string.IsNullOrWhiteSpace(CountQuantity))
					{
						// Set focus to count entry
						eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
						setFocus = true;
					}
				}
			}
			return setFocus;
		}

		/// <summary>
		/// Loads the page from navigation parameters. Everything depends on SelectedItem, and
		/// BinToCount is also required, because existing operations are read from it
		/// unconditionally. The setup runs in this order: units of measure, image, stored total,
		/// expected count, prefilled lot and serial, existing operations, statuses and the
		/// alternate quantity. All bound properties are raised at the end.
		/// </summary>
		public void Initialize(INavigationParameters parameters)
		{
			parameters.TryGetValue("AlternateLookup", out alternateLookup);

			if (parameters.TryGetValue("ItemLocations", out IEnumerable<Location> locations))
			{
				inventoryData = locations;
			}

			if (parameters.TryGetValue("SelectedItem", out inventoryItem))
			{
				RaisePropertyChanged(nameof(this.CurrentItem));
				RaisePropertyChanged(nameof(this.ItemImageSource));
				RaisePropertyChanged(nameof(this.CurrentCount));
				RaisePropertyChanged(nameof(this.IsLotItem));
				RaisePropertyChanged(nameof(this.IsSerialItem));
				RaisePropertyChanged(nameof(this.IsNonSerial));
				RaisePropertyChanged(nameof(this.NotShowingCountOperations));

				// For an item with units and no alternate lookup, non-serial items may change the
				// unit and start on the one matching the item's count unit, while serial items are
				// locked to the base unit. With an alternate lookup the unit comes from it and is
				// locked only for serial items.
				if (inventoryItem.AvailableUnitOfMeasures.Count > 0)
				{
					HasUnitOfMeasure = true;
					AvailableUnitsOfMeasure = inventoryItem.AvailableUnitOfMeasures;
					// check if alternate lookup set value already then preselect
					if (alternateLookup == null)
					{
						if (!inventoryItem.IsSerialItem)
						{
							CanSelectUnitOfMeasure = true;
							foreach (UnitOfMeasure uom in AvailableUnitsOfMeasure)
							{
								// A match needs both the ID and the parent unit type, and every
								// match is assigned, so the last matching unit wins.
								if (uom.InternalID == inventoryItem.CountUnitOfMeasure.InternalID && uom.ParentUnitType == inventoryItem.CountUnitOfMeasure.ParentUnitType)
								{
									selectedUnitOfMeasure = uom;
								}
							}
						}
						else
						{
							// do not allow changing of uom on serial items
							CanSelectUnitOfMeasure = false;
							foreach (UnitOfMeasure uom in AvailableUnitsOfMeasure)
							{
								// If several units are flagged as base units, the last one wins.
								if (uom.IsBaseUnit)
								{
									selectedUnitOfMeasure = uom;
								}
							}
						}
					}
					else
					{
						if (inventoryItem.IsSerialItem)
						{
							CanSelectUnitOfMeasure = false;
						}
						else
						{
							// changed to allow unit change that contain lots
							CanSelectUnitOfMeasure = true;
						}
						foreach (UnitOfMeasure uom in AvailableUnitsOfMeasure)
						{
							// The first unit with the lookup's ID wins; if none matches, the unit
							// stays unselected.
							if (uom.InternalID == alternateLookup.UnitOfMeasure.InternalID)
							{
								selectedUnitOfMeasure = uom;
								break;
							}
						}
					}
				}
				else
				{
					HasUnitOfMeasure = false;
				}

				if (inventoryItem.HasImage)
				{
					// The base64 image is decoded each time the stream factory is called, not
					// here.
					this.ItemImageSource = ImageSource.FromStream(() => new MemoryStream(System.Convert.FromBase64String(inventoryItem.EncodedStoreDisplayImage)));
					ImageVisible = true;
				}

				if (parameters.TryGetValue("BinToCount", out activeBinCount))
				{
					// The display starts from the stored total, so a count made earlier in this
					// bin for the item is shown.
					CurrentCount = activeBinCount.ItemCounts[inventoryItem.InternalID].ToString();
					RaisePropertyChanged(nameof(this.CurrentCount));
				}

				parameters.TryGetValue("CountJobBins", out activeBinCounts);

				// The expected count appears only when the caller passes it.
				if (parameters.TryGetValue("ExpectedItemCount", out string expectedCount))
				{
					ShowExpectedCount = true;
					ExpectedCount = expectedCount;
					RaisePropertyChanged(nameof(this.ShowExpectedCount));
					RaisePropertyChanged(nameof(this.ExpectedCount));
				}

				// Check for parsed barcode values to prefil
				if (parameters.TryGetValue("ParsedBarcodeData", out ParsedBarcodeData parsedBarcodeData))
				{
					// Lot and serial values prefill the fields from a barcode parsed before
					// navigation.
					LotNumber = parsedBarcodeData.LotNumber;
					SerialNumber = parsedBarcodeData.SerialNumber;
				}

				// Load any existing count operations
				if (activeBinCount.CountOperations.ContainsKey(inventoryItem.InternalID))
				{
					// The on-screen list receives the same objects the bin holds, so quantity
					// changes made through either one are shared.
					foreach (CountOperationModel com in activeBinCount.CountOperations[inventoryItem.InternalID])
					{
						CountOperations.Add(com);
					}
				}

				// Setup inventory status values
				if (inventoryItem.InventoryStatusList != null && inventoryItem.InventoryStatusList.Count > 0)
				{
					// A status is added only once per InternalID, so duplicates in the item's list
					// are skipped. A single remaining status is auto-selected and the picker is
					// locked.
					foreach (var status in inventoryItem.InventoryStatusList)
					{
						if (!AvaliableInventoryStatuses.Any(x => x.InternalID == status.InternalID))
							AvaliableInventoryStatuses.Add(status);
					}
					HasInventoryStatus = true;
					CanSetInventoryStatus = true;

					if (AvaliableInventoryStatuses.Count == 1)
					{
						selectedInventoryStatus = AvaliableInventoryStatuses.First();
						CanSetInventoryStatus = false;
					}

					RaisePropertyChanged(nameof(this.AvaliableInventoryStatuses));
					RaisePropertyChanged(nameof(this.SelectedInventoryStatus));
					RaisePropertyChanged(nameof(this.HasInventoryStatus));
					RaisePropertyChanged(nameof(this.CanSetInventoryStatus));

					RaisePropertyChanged(nameof(this.OperationListVisible));
					RaisePropertyChanged(nameof(this.NotShowingCountOperations));
				}

				if (alternateLookup != null)
				{
					// A quantity from the alternate lookup prefills the quantity field.
					CountQuantity = alternateLookup.Quantity.ToString();
				}

				RaisePropertyChanged(nameof(this.ImageVisible));
				RaisePropertyChanged(nameof(this.ItemImageSource));
				RaisePropertyChanged(nameof(this.LotNumber));
				RaisePropertyChanged(nameof(this.SerialNumber));
				RaisePropertyChanged(nameof(this.HasUnitOfMeasure));
				RaisePropertyChanged(nameof(this.AvailableUnitsOfMeasure));
				RaisePropertyChanged(nameof(this.CanSelectUnitOfMeasure));
				RaisePropertyChanged(nameof(this.SelectedUnitOfMeasure));
				RaisePropertyChanged(nameof(this.CountQuantity));
				// Reduce is refreshed now that CurrentCount may hold a stored total.
				ReduceCommand.RaiseCanExecuteChanged();
			}
		}

		/// <summary>
		/// Event subscriptions are made only when arriving with ForwardNav or BackNav, and their
		/// tokens go on the shared queue in ApplicationCommon. Hardware scan events are not
		/// subscribed when the camera scanner is on, because camera results come back through
		/// DialogClosed. Focus is set on every navigation.
		/// </summary>
		public override void OnNavigatedTo(INavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);
			if (parameters.ContainsKey("ForwardNav") || parameters.ContainsKey("BackNav"))
			{
				if (!CameraScannerEnabled)
				{
					ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<BarcodeScanEvent>().Subscribe(BarcodeScanned));
				}
				ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<ControlFocusEvent>().Subscribe(ControlFocused));
				ApplicationCommon.ViewModelEventSubscriptionTokens.Enqueue(eventAggregator.GetEvent<UserDataEntryCompleteEvent>().Subscribe(ControlEntryComplete));
			}
			SetControlFocus();
		}
	}
}
