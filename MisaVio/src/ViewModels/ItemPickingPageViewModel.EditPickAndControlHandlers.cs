/*
 * Edits and removes recorded pick operations on the item picking screen, and decides which entry
 * control gets focus next. Editing removes the selected operation from PickingOperations and from
 * the pending item that holds it, recomputes quantities, then copies its values back into the
 * entry fields. Removing follows the same path without refilling the fields. When a control
 * finishes entry, SetControlFocus looks for the first empty required control, and Pick runs only
 * when there is none. Most methods read itemsToPick.First(), so itemsToPick must not be empty.
 */
using Newtonsoft.Json;
using MisaVio.Events;
using MisaVio.Models;
using BrisaRex.DataObjects;
using Prism.Events;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MisaVio.ViewModels
{
	public partial class ItemPickingPageViewModel : ViewModelBase, IInitialize
	{
		#region Command Functions

		/// <summary>
		/// Does nothing when no operation is selected, and shows an alert when CanEdit is false.
		/// The operation is removed before its values are copied into the entry fields, so the
		/// quantities shown count it as not yet picked.
		/// </summary>
		private async void EditPickOperation()
		{
			string lot = "";
			if (SelectedPickingOperation != null)
			{
				if (SelectedPickingOperation.CanEdit)
				{
					MisaVio.Common.ApplicationCommon.LogAppCenterEvent("OperationEdit",
						new Dictionary<string, string>
						{
							{ "Workflow", "Picking" }
						});

					goBack = false;
					ShowOperationList = false;
					ShowDataCollectionControls = true;
					// The location comes from the first pending item's LocationID; FirstOrDefault
					// can yield null, which is passed on unchanged.
					Location location = itemLocations.FirstOrDefault(x => x.InternalID == itemsToPick.First().LocationID);
					// lot carries the lot number for lot items or the serial number for serial
					// items, and stays an empty string otherwise; it is the inventory number
					// handed to RemovePickingOperation.
					if (IsLotItem)
					{
						lot = SelectedPickingOperation.LotNumber;
					}
					else if (IsSerialItem)
					{
						lot = SelectedPickingOperation.SerialNumber;
					}

					// After removing it from the screen list, the loop finds the first pending
					// item whose own list contains the operation and stops there, so only one
					// item's record is updated.
					PickingOperations.Remove(SelectedPickingOperation);
					foreach (ItemPickingModel itemPending in itemsToPick)
					{
						if (itemPending.PickingOperations.Contains(SelectedPickingOperation))
						{
							MisaVio.Common.PickingWorkflowCommon.RemovePickingOperation(lot, location,
								licensePlates, itemPending, SelectedPickingOperation, walkRouteGenerator,
								configurationService, loggingService);
							break;
						}
					}

					//Update the quantity related controls.
					if (itemsToPick.First().LineItemUnitOfMeasure == null)
					{
						// Chosen when the first item's line has no unit of measure; otherwise the
						// unit-aware version recomputes the quantities.
						UpdateUIQuantities();
					}
					else
					{
						UpdateUIQuantitiesForUnitOfMeasure();
					}

					//Fill in the location number.

					LicensePlate licensePlateModel = null;
					// The plate is matched by exact Equals on its number. A blank LicensePlate
					// skips the lookup, so the bin-only branches below run.
					if (!string.IsNullOrWhiteSpace(SelectedPickingOperation.LicensePlate))
					{
						licensePlateModel = licensePlates.FirstOrDefault(x =>
							x.LicensePlateNumber.Equals(SelectedPickingOperation.LicensePlate));
					}

					if (licensePlateModel != null)
					{
						// With separate bin and plate fields, the bin is taken from the plate's
						// current bin, not from the operation's stored Bin, and only when the
						// operation recorded a bin at all.
						if (ShowBinControls && ShowLicensePlateControls)
						{
							if (licensePlateModel.CurrentBin != null)
							{
								enteredLicensePlate = licensePlateModel.LicensePlateNumber;
								if (!string.IsNullOrWhiteSpace(SelectedPickingOperation.Bin))
								{
									enteredBin = licensePlateModel.CurrentBin.BinName;
								};

							}
							else
							{
								//License plate has no bin
								enteredLicensePlate = licensePlateModel.LicensePlateNumber;
							}
						}
						else if (ShowBinOrLPControls)
						{
							enteredBinOrLicensePlate = licensePlateModel.LicensePlateNumber;
						}
						else
						{
							enteredLicensePlate = licensePlateModel.LicensePlateNumber;
						}
					}
					else if (ShowBinOrLPControls)
					{
						// No plate was found, either because none was recorded or because the
						// number is not in licensePlates, so the operation's stored bin fills the
						// combined field or the bin field.
						enteredBinOrLicensePlate = SelectedPickingOperation.Bin;
					}
					else
					{
						enteredBin = SelectedPickingOperation.Bin;
					}

					// quantityToPick, lotNumber and selectedUnitOfMeasure are written to backing
					// fields, which is why the explicit RaisePropertyChanged calls below are
					// needed to refresh the view.
					quantityToPick = SelectedPickingOperation.Quantity;
					lotNumber = SelectedPickingOperation.LotNumber;
					SerialNumber = SelectedPickingOperation.SerialNumber;
					selectedUnitOfMeasure = SelectedPickingOperation.PickedUnitOfMeasure;

					// The destination tote is restored only in tote picking mode.
					if (TotePicking)
					{
						DestinationTote = SelectedPickingOperation.Tote;
						RaisePropertyChanged("DestinationTote");
					}

					//Update the control UI.
					RaisePropertyChanged("ShowOperationList");
					RaisePropertyChanged("ShowDataCollectionControls");
					RaisePropertyChanged("QuantityPicked");
					RaisePropertyChanged("QuantityRemaining");
					RaisePropertyChanged("EnteredLicensePlate");
					RaisePropertyChanged("EnteredBin");
					RaisePropertyChanged("EnteredBinOrLicensePlate");
					RaisePropertyChanged("QuantityToPick");
					RaisePropertyChanged("LotNumber");
					RaisePropertyChanged("SelectedUnitOfMeasure");
					RaisePropertyChanged("SerialNumber");

					//Update inventory number if the inventory number picker control is visible.
					if (ShowInventoryNumberPicker)
					{
						// The picker selection is the operation's lot or serial number. If that
						// number is missing from AvailableInventoryNumbers, the list is rebuilt
						// before the selection is announced.
						if (IsLotItem)
						{
							selectedInventoryNumber = SelectedPickingOperation.LotNumber;
						}
						if (IsSerialItem)
						{
							selectedInventoryNumber = SelectedPickingOperation.SerialNumber;
						}

						if (!AvailableInventoryNumbers.Contains(selectedInventoryNumber))
						{
							UpdateAvailableInventoryNumbers();
						}
						RaisePropertyChanged("SelectedInventoryNumber");
					}

					//Fill in the status if the control is visible.
					if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled
						&& !itemsToPick.First().InventoryItem.IsNonInventoryItem())
					{
						// Status is matched by InternalID against the available statuses, so it
						// becomes null when the operation's status is not in that list.
						selectedStatus = AvailableInventoryStatuses.FirstOrDefault(x =>
							x.InternalID == SelectedPickingOperation.Status.InternalID);
						RaisePropertyChanged("SelectedStatus");
					}

				}
				else
				{
					// Operations with CanEdit false are left untouched; only the alert is shown.
					await ShowAlertDialog("Cannot Edit", "This pick operation cannot be edited due to being restored from a saved picking session.", "OK");

				}

			}
		}

		/// <summary>
		/// Uses the same removal path as EditPickOperation but leaves the entry fields and
		/// visibility flags unchanged, so only the quantity properties are refreshed.
		/// </summary>
		private async void RemovePickOperation()
		{
			string lot = "";
			if (SelectedPickingOperation != null)
			{
				if (SelectedPickingOperation.CanEdit)
				{
					MisaVio.Common.ApplicationCommon.LogAppCenterEvent("OperationDelete",
						new Dictionary<string, string>
						{
							{ "Workflow", "Picking" }
						});

					Location location = itemLocations.FirstOrDefault(x => x.InternalID == itemsToPick.First().LocationID);
					if (IsLotItem)
					{
						lot = SelectedPickingOperation.LotNumber;
					}
					else if (IsSerialItem)
					{
						lot = SelectedPickingOperation.SerialNumber;
					}

					goBack = false;
					PickingOperations.Remove(SelectedPickingOperation);
					foreach (ItemPickingModel itemPending in itemsToPick)
					{
						if (itemPending.PickingOperations.Contains(SelectedPickingOperation))
						{
							MisaVio.Common.PickingWorkflowCommon.RemovePickingOperation(lot, location, licensePlates, itemPending, 
								SelectedPickingOperation, walkRouteGenerator, configurationService, loggingService);
							break;
						}
					}

					//Update the quantity controls
					if (itemsToPick.First().LineItemUnitOfMeasure == null)
					{
						UpdateUIQuantities();
					}
					else
					{
						UpdateUIQuantitiesForUnitOfMeasure();
					}

					RaisePropertyChanged("QuantityPicked");
					RaisePropertyChanged("QuantityRemaining");
				}
				else
				{
					await ShowAlertDialog("Cannot Edit", "This pick operation cannot be removed due to being restored from a saved picking session.", "OK");
				}
			}
		}

		#endregion

		#region Control Handlers

		/// <summary>
		/// Handles focus for on-screen controls.
		/// </summary>
		/// <param name="eventData">The control whose focus changed and whether it now has focus.</param>
		private void ControlFocused((int ControlID, bool HaveFocus) eventData)
		{
			// controlWithFocus holds the ID of the focused control, or -1 once any control reports
			// losing focus.
			if (eventData.HaveFocus)
			{
				controlWithFocus = eventData.ControlID;
			}
			else
			{
				controlWithFocus = -1;
			}
		}

		/// <summary>
		/// Handles entry completion of the on-screen controls.
		/// </summary>
		/// <param name="controlID">The control that completed entry.</param>
		private void ControlEntryComplete(int controlID)
		{
			//Check dual control entry complete
			if (ShowBinControls && ShowLicensePlateControls)
			{
				// With separate bin and plate fields, finishing the bin (1) or the plate (3)
				// clears that field's focus flag, so SetControlFocus will not pull focus back to
				// it even if it is empty.
				switch (controlID)
				{
					case 1:
						setBinFocus = false;
						break;

					case 3:
						setLicensePlateFocus = false;
						break;
				}
			}

			//See if all needed controls have data
			//If not the set focus on that control and return
			if (!SetControlFocus())
			{
				// Pick runs only when no required control is empty. Otherwise focus has already
				// moved, and the inventory number and status lists are refreshed from the data
				// just entered.
				Pick();
			}
			else
			{
				if (ShowInventoryNumberPicker)
				{
					UpdateAvailableInventoryNumbers();
				}
				UpdateAvailableInventoryStatuses();
			}
		}

		/// <summary>
		/// Checks the controls in a fixed order: location fields, tote, inventory number or lot or
		/// serial, status, then quantity. It publishes a focus request for the first empty one and
		/// returns true, or returns false when all are filled. The IDs used are 1 bin, 2
		/// bin-or-plate, 3 plate, 4 tote, 9 inventory number picker, 6 lot, 7 serial, 5 status and
		/// 8 quantity.
		/// </summary>
		public bool SetControlFocus()
		{
			bool setFocus = false;

			if (ShowBinControls && ShowLicensePlateControls)
			{
				if (setBinFocus && string.IsNullOrWhiteSpace(EnteredBin))
				{
					eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
					setFocus = true;
				}
				// At most one of bin and plate is requested. For example, with both empty and
				// setBinFocus true, only 1 is published, and the plate is checked only after the
				// bin is filled or its flag is cleared.
				if (!setFocus && setLicensePlateFocus && string.IsNullOrWhiteSpace(EnteredLicensePlate))
				{
					eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
					setFocus = true;
				}
			}
			else if (ShowBinOrLPControls)
			{
				if (string.IsNullOrWhiteSpace(EnteredBinOrLicensePlate))
				{
					eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
					setFocus = true;
				}
			}
			else if (ShowBinControls)
			{
				if (string.IsNullOrWhiteSpace(EnteredBin))
				{
					eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
					setFocus = true;
				}
			}
			else if (ShowLicensePlateControls)
			{
				if (string.IsNullOrWhiteSpace(EnteredLicensePlate))
				{
					eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((3, true));
					setFocus = true;
				}
			}

			if (!setFocus)
			{
				if (TotePicking && string.IsNullOrWhiteSpace(DestinationTote))
				{
					eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((4, true));
					setFocus = true;
				}
			}

			if (!setFocus)
			{
				if (ShowInventoryNumberPicker)
				{
					if (string.IsNullOrWhiteSpace(SelectedInventoryNumber))
					{
						eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((9, true));
						setFocus = true;
					}
				}
				else
				{
					// Free-text lot or serial fields are checked only when the inventory number
					// picker is hidden; items that are neither lot nor serial skip this step.
					if (IsLotItem)
					{
						if (string.IsNullOrWhiteSpace(LotNumber))
						{
							eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((6, true));
							setFocus = true;
						}
					}
					else if (IsSerialItem)
					{
						if (string.IsNullOrWhiteSpace(SerialNumber))
						{
							eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((7, true));
							setFocus = true;
						}
					}
				}
			}

			if (!setFocus)
			{
				if (ShowInventoryStatusControls)
				{
					// Status is required only when none is selected and more than one status is
					// available; with zero or one status the step is skipped.
					if (SelectedStatus == null && AvailableInventoryStatuses.Count > 1)
					{
						eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((5, true));
						setFocus = true;
					}
				}
			}

			if (!setFocus)
			{
				//Controls that are not always visible go here
				if (string.IsNullOrWhiteSpace(QuantityToPick) && IsNonSerial)
				{
					// Quantity is required only for non-serial items.
					eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((8, true));
					setFocus = true;
				}
			}

			return setFocus;
		}

		/// <summary>
		/// Acts only when the location is found and a plate field is shown (bin and plate,
		/// bin-or-plate, or plate only); with bin fields alone the list is left unchanged. Fields
		/// that do not apply to the current mode are passed as empty strings.
		/// </summary>
		private void UpdateAvailableUnitsOfMeasure()
		{
			bool setData = false;

			Location location = itemLocations.FirstOrDefault(x => x.InternalID == itemsToPick.First().LocationID);
			(List<LicensePlate> licensePlates, List<Bin> bins) dataPicked = (null, null);

			if (location != null)
			{
				if (ShowBinControls && ShowLicensePlateControls)
				{
					setData = true;
					dataPicked = MisaVio.Common.PickingWorkflowCommon.GetItemBinDataWhenPickingFromLicensePlate(
						location, itemsToPick.First().InventoryItem, licensePlates, null,
						ShowInventoryStatusControls, EnteredBin, EnteredLicensePlate, "");
				}
				else if (ShowBinOrLPControls)
				{
					setData = true;
					dataPicked = MisaVio.Common.PickingWorkflowCommon.GetItemBinDataWhenPickingFromLicensePlate(
						location, itemsToPick.First().InventoryItem, licensePlates, null,
						ShowInventoryStatusControls, "", "", EnteredBinOrLicensePlate);
				}
				else if (ShowLicensePlateControls)
				{
					setData = true;
					dataPicked = MisaVio.Common.PickingWorkflowCommon.GetItemBinDataWhenPickingFromLicensePlate(
							location, itemsToPick.First().InventoryItem, licensePlates, null,
							ShowInventoryStatusControls, "", EnteredLicensePlate, "");
				}

				if (setData)
				{
					// When exactly one plate matches, the units come from that plate's entries for
					// this item, deduplicated by InternalID. Otherwise, if any bin matched, all of
					// the item's units are offered. If neither matched, the list keeps its
					// previous contents.
					if (dataPicked.licensePlates.Count == 1)
					{
						AvailableUnitsOfMeasure.Clear();
						foreach (LicensePlateItemData itemData in dataPicked.licensePlates.First().LicensePlateItems)
						{
							if (itemData.Item.InternalID == itemsToPick.First().InventoryItem.InternalID
								&& itemData.SelectedUnitOfMeasure != null
								&& !AvailableUnitsOfMeasure.Any(x => x.InternalID == itemData.SelectedUnitOfMeasure.InternalID))
							{
								AvailableUnitsOfMeasure.Add(itemData.SelectedUnitOfMeasure);
							}
						}
					}
					else if (dataPicked.bins.Count > 0)
					{
						AvailableUnitsOfMeasure.Clear();
						foreach (UnitOfMeasure unitOfMeasure in itemsToPick.First().InventoryItem.AvailableUnitOfMeasures)
						{
							if (!AvailableUnitsOfMeasure.Any(x => x.InternalID == unitOfMeasure.InternalID))
							{
								AvailableUnitsOfMeasure.Add(unitOfMeasure);
							}
						}
					}

					// A default is chosen only when nothing is selected. Non-serial items take the
					// unit matching the line item's InternalID and ParentUnitType, and others take
					// the base unit. With no match the selection stays null, but the change is
					// still raised.
					if (SelectedUnitOfMeasure == null)
					{
						if (IsNonSerial)
						{
							//Select the line item UoM for picking
							foreach (UnitOfMeasure unitOfMeasure in AvailableUnitsOfMeasure)
							{
								if (unitOfMeasure.InternalID == itemsToPick.First().LineItemUnitOfMeasure.InternalID
									&& unitOfMeasure.ParentUnitType == itemsToPick.First().LineItemUnitOfMeasure.ParentUnitType)
								{
									selectedUnitOfMeasure = unitOfMeasure;
									break;
								}
							}
						}
						else
						{
							//Select the base UoM for picking
							foreach (UnitOfMeasure unitOfMeasure in AvailableUnitsOfMeasure)
							{
								if (unitOfMeasure.IsBaseUnit)
								{
									selectedUnitOfMeasure = unitOfMeasure;
									break;
								}
							}
						}
						RaisePropertyChanged("SelectedUnitOfMeasure");
					}
				}
			}
		}
		#endregion
	}
}
