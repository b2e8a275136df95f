/*
 * Applies the quantities a user spread across orders after over-picking an item, and handles the
 * page's toolbar and menu actions. DialogClosed receives the over-commit dialog's assignments and
 * passes them to OverPickAssignment. That method updates each matching line's picked total and its
 * pre-assigned lot or serial tallies, records a picking operation, and asks the shared
 * walkRouteGenerator to rebuild the gather route when a number is used up. It then refreshes the
 * UI quantities. The other handlers toggle views and the item image, open the item detail page, or
 * build label data from the recorded picking operations and open the print page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MisaVio.Models;
using Prism.Navigation;
using BrisaRex.DataObjects;
using MisaVio.Common;
using MisaVio.DataObjects;
using Prism.Services.Dialogs;
using MelnoVan.DataObjects;

namespace MisaVio.ViewModels
{
	public partial class ItemPickingPageViewModel : ViewModelBase, IInitialize
	{
		#region Private Methods
		/// <summary>
		/// The keys of assignments are PickableOrderNumber values and the values are quantities.
		/// Entries of zero or less are skipped, as are keys that match no line in itemsToPick.
		/// </summary>
		private void OverPickAssignment(Dictionary<string, double> assignments)
		{
			// Declared once for the whole loop and never set back to true. After a zone search
			// clears it, later assignments also skip the entered-bin search.
			var getNewWorkRoute = true;
			var pickedInventoryNumber = "";

			// If both a lot and a serial number were over-picked, the serial number wins because
			// it is checked second.
			if (!string.IsNullOrWhiteSpace(overPickedLotNumber))
			{
				pickedInventoryNumber = overPickedLotNumber;
			}
			if (!string.IsNullOrWhiteSpace(overPickedSerialNumber))
			{
				pickedInventoryNumber = overPickedSerialNumber;
			}

			PreAssignedInventoryNumber selectedPreAssignedInventoryNumber;
			BrisaRex.DataObjects.Location selectedLocation = null;
			foreach (var pair in assignments)
			{
				if (pair.Value > 0)
				{
					// Only the first line with this order number receives the quantity.
					var itemModel = itemsToPick.FirstOrDefault(x => x.PickableOrderNumber.Equals(pair.Key));
					if (itemModel != null)
					{
						// An empty result skips the pre-assigned and bin handling below, but
						// Picked is still increased.
						var inventoryNumber = walkRouteGenerator.GetInventoryNumberForItem(itemModel.InventoryItem.Name, itemModel.LocationID);
						// Non-serial lines add the assigned quantity. Serial lines further down
						// always count exactly one unit.
						if (IsNonSerial)
						{
							// When a unit of measure was selected, CalculateUOMQty converts the
							// quantity between the selected unit and the line item unit. Both
							// operands are rounded to UnitOfMeasurePrecision before they are
							// added. For example, with a precision of 2, a stored 1.004 plus a
							// converted 0.333 becomes 1.00 + 0.33 = 1.33.
							if (selectedUnitOfMeasure != null)
							{
								if (!string.IsNullOrWhiteSpace(inventoryNumber))
								{
									// The pre-assigned entry is matched on the over-picked lot or
									// serial number, not on the number the route generator
									// returned.
									selectedPreAssignedInventoryNumber = itemModel.PreAssignedInventoryNumbers.Keys
																				  .FirstOrDefault(x => x.Name.Equals(pickedInventoryNumber));

									if (selectedPreAssignedInventoryNumber != null)
									{
										itemModel.PreAssignedInventoryNumbers[selectedPreAssignedInventoryNumber] =
											Math.Round(itemModel.PreAssignedInventoryNumbers[selectedPreAssignedInventoryNumber], configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) +
											Math.Round(ApplicationCommon.CalculateUOMQty(pair.Value, itemModel.LineItemUnitOfMeasure, selectedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
										// Once the tally reaches the assigned quantity, the number
										// is marked complete, the route is regenerated, and the
										// tally is clamped. For example, with a Quantity of 5 and
										// a tally of 4 + 3 = 7, the stored value becomes 5.
										if (itemModel.PreAssignedInventoryNumbers[selectedPreAssignedInventoryNumber] >= selectedPreAssignedInventoryNumber.Quantity)
										{
											walkRouteGenerator.SetInventoryNumberComplete(itemModel.InventoryItem.Name, pickedInventoryNumber, true);
											walkRouteGenerator.GenerateItemGatherWalkRoute();
											itemModel.PreAssignedInventoryNumbers[selectedPreAssignedInventoryNumber] = selectedPreAssignedInventoryNumber.Quantity;
										}
									}
									else if (itemsToPick.First().InventoryItem.IsBinnedItem)
									{
										// This path runs when the number is not pre-assigned and
										// the first line's item is binned. It looks up the
										// location of this line, and if that location is not
										// found, no route update is made.
										selectedLocation = itemLocations.FirstOrDefault(x => x.InternalID == itemModel.LocationID);
										if (selectedLocation != null)
										{
											// With zones enabled, every bin in every zone holding
											// the item is searched for the route's number. The
											// first one found with zero available quantity
											// regenerates the route and exits both loops through
											// getNewWorkRoute.
											if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
											{
												foreach (var zone in selectedLocation.GetZonesForItem(itemModel.InventoryItem.InternalID))
												{
													foreach (var bin in zone.GetBinsForItem(itemModel.InventoryItem.InternalID))
													{
														var currentInventoryNumber = bin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(inventoryNumber));
														if (currentInventoryNumber != null && currentInventoryNumber.QuantityAvailable == 0)
														{
															walkRouteGenerator.GenerateItemGatherWalkRoute();
															getNewWorkRoute = false;
															break;
														}
													}
													if (!getNewWorkRoute)
													{
														break;
													}
												}
											}
											// Without a zone hit, only the bin the user entered is
											// checked for an exhausted inventory number.
											if (getNewWorkRoute)
											{
												foreach (var bin in selectedLocation.GetBinsForItem(itemModel.InventoryItem.InternalID))
												{
													if (bin.BinName.Equals(EnteredBin))
													{
														var currentInventoryNumber = bin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(inventoryNumber));
														if (currentInventoryNumber != null && currentInventoryNumber.QuantityAvailable == 0)
														{
															walkRouteGenerator.GenerateItemGatherWalkRoute();
															break;
														}
													}
												}
											}
										}
									}
								}

								// The picked total uses the same convert-and-round rule as the
								// pre-assigned tally above.
								itemModel.Picked = Math.Round(itemModel.Picked, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) +
									Math.Round(ApplicationCommon.CalculateUOMQty(pair.Value, itemModel.LineItemUnitOfMeasure, selectedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
							}
							else
							{
								// This is the same flow without a selected unit, so the raw
								// quantity is added with no conversion or rounding.
								if (!string.IsNullOrWhiteSpace(inventoryNumber))
								{
									selectedPreAssignedInventoryNumber = itemModel.PreAssignedInventoryNumbers.Keys
																				  .FirstOrDefault(x => x.Name.Equals(pickedInventoryNumber));

									if (selectedPreAssignedInventoryNumber != null)
									{
										itemModel.PreAssignedInventoryNumbers[selectedPreAssignedInventoryNumber] += pair.Value;
										// Here the tally is compared against the pre-assigned
										// Quantity, and any excess is clamped in the same way as
										// in the unit-of-measure branch.
										if (itemModel.PreAssignedInventoryNumbers[selectedPreAssignedInventoryNumber] >= selectedPreAssignedInventoryNumber.Quantity)
										{
											walkRouteGenerator.SetInventoryNumberComplete(itemModel.InventoryItem.Name, pickedInventoryNumber, true);
											walkRouteGenerator.GenerateItemGatherWalkRoute();
											itemModel.PreAssignedInventoryNumbers[selectedPreAssignedInventoryNumber] = selectedPreAssignedInventoryNumber.Quantity;
										}
									}
									else if (itemsToPick.First().InventoryItem.IsBinnedItem)
									{
										// The bin search below mirrors the unit-of-measure branch:
										// zones are checked first, then the entered bin.
										selectedLocation = itemLocations.FirstOrDefault(x => x.InternalID == itemModel.LocationID);
										if (selectedLocation != null)
										{
											if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
											{
												foreach (var zone in selectedLocation.GetZonesForItem(itemModel.InventoryItem.InternalID))
												{
													foreach (var bin in zone.GetBinsForItem(itemModel.InventoryItem.InternalID))
													{
														var currentInventoryNumber = bin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(inventoryNumber));
														if (currentInventoryNumber != null && currentInventoryNumber.QuantityAvailable == 0)
														{
															walkRouteGenerator.GenerateItemGatherWalkRoute();
															getNewWorkRoute = false;
															break;
														}
													}
													if (!getNewWorkRoute)
													{
														break;
													}
												}
											}
											if (getNewWorkRoute)
											{
												foreach (var bin in selectedLocation.GetBinsForItem(itemModel.InventoryItem.InternalID))
												{
													if (bin.BinName.Equals(EnteredBin))
													{
														var currentInventoryNumber = bin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(inventoryNumber));
														if (currentInventoryNumber != null && currentInventoryNumber.QuantityAvailable == 0)
														{
															walkRouteGenerator.GenerateItemGatherWalkRoute();
															break;
														}
													}
												}
											}
										}
									}
								}

								// Picked grows by the unconverted assigned quantity.
								itemModel.Picked += pair.Value;
							}
						}
						else
						{
							// A serial number counts once, so its tally is set to 1 rather than
							// added to. It is complete whenever the pre-assigned Quantity is 1 or
							// less.
							selectedPreAssignedInventoryNumber = itemModel.PreAssignedInventoryNumbers.Keys
																		  .FirstOrDefault(x => x.Name.Equals(pickedInventoryNumber));
							if (selectedPreAssignedInventoryNumber != null)
							{
								itemModel.PreAssignedInventoryNumbers[selectedPreAssignedInventoryNumber] = 1;
								if (itemModel.PreAssignedInventoryNumbers[selectedPreAssignedInventoryNumber] >= selectedPreAssignedInventoryNumber.Quantity)
								{
									walkRouteGenerator.SetInventoryNumberComplete(itemModel.InventoryItem.Name, pickedInventoryNumber, true);
									walkRouteGenerator.GenerateItemGatherWalkRoute();
								}
							}
							// Each assignment on a serial line adds exactly one unit, whatever
							// quantity the dialog passed.
							itemModel.Picked += 1;
						}

						// The operation records the raw assigned quantity for non-serial lines and
						// 1 for serial lines, tagged with the over-picked license plate.
						if (IsNonSerial)
							UpdatePickingOperations(itemModel, pair.Value, overPickedLicensePlate);
						else
							UpdatePickingOperations(itemModel, 1, overPickedLicensePlate);
					}
				}
			}
			// Which UI refresh runs depends only on whether the first line has a line item unit of
			// measure.
			if (itemsToPick.First().LineItemUnitOfMeasure == null)
			{
				UpdateUIQuantities();
			}
			else
			{
				UpdateUIQuantitiesForUnitOfMeasure();
			}

			// Both flags are set so that focus returns to the bin and license plate inputs after
			// the assignment.
			setBinFocus = true;
			setLicensePlateFocus = true;

			// Logging runs on a background task, so it reads itemsToPick after this method has
			// already returned.
			if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
			{
				Task.Run(() =>
				{
					foreach (var model in itemsToPick)
					{
						loggingService.LogDebugEvent(nameof(ItemPickingPageViewModel), $"Quantities for item {model.InventoryItem.Name} from order {model.PickableOrderNumber} after over picking the item. " +
							$"Picked: {model.Picked} Remaining: {model.Remaining}", ApplicationCommon.MajorDebugLogEvent);
					}
				});
			}
		}

		#region Event Handlers
		/// <summary>
		/// The two result checks are independent, so a single dialog result can apply assignments
		/// and also process a scan.
		/// </summary>
		protected override void DialogClosed(IDialogResult result)
		{
			base.DialogClosed(result);

			// The assignments are applied only when the parameter exists and holds a
			// Dictionary<string, double>.
			if (result.Parameters.TryGetValue("OverCommitQuantityDialogClosed", out Dictionary<string, double> assignments))
			{
				OverPickAssignment(assignments);
			}

			if (result.Parameters.ContainsKey(Constants.DialogParameterKeys.ScanComplete))
			{
				// A null camera result is ignored and no barcode handling runs.
				var cameraScanResult = GetCameraScanResults(result);
				if (cameraScanResult != null)
				{
					BarcodeScanned(cameraScanResult);
				}
			}
		}
		#endregion

		#region Button Event Handlers
		/// <summary>
		/// The operation list and the data collection controls are kept mutually exclusive, and
		/// change notifications are raised for both.
		/// </summary>
		private void ToggleOperationListVisibility()
		{
			if (ShowOperationList)
			{
				ShowOperationList = false;
				ShowDataCollectionControls = true;
			}
			else
			{
				ShowOperationList = true;
				ShowDataCollectionControls = false;
			}

			RaisePropertyChanged(Constants.BindablePropertyNames.ShowOperationList);
			RaisePropertyChanged(Constants.BindablePropertyNames.ShowDataCollectionControls);
		}

		/// <summary>
		/// The image is loaded lazily. The first call fetches and decodes the first line's item
		/// image, and later calls only flip its visibility.
		/// </summary>
		private async void ToggleImageVisibilty()
		{
			// A fetch happens only while the image is hidden, no source has been loaded yet, and
			// the item has a positive StoreDisplayImageID.
			if (!ImageVisible && ItemImageSource == null && itemsToPick.First().InventoryItem.StoreDisplayImageID > 0)
			{
				await GetImageContent(itemsToPick.First().InventoryItem, false, true);

				var imageSource = ApplicationCommon.GetImageSourceFromInventoryItem(itemsToPick.First().InventoryItem, loggingService);
				// If decoding yields no source, nothing is assigned here, and the toggle below is
				// skipped because ItemImageSource stays null.
				if (imageSource.imageSource != null)
				{
					ItemImageSource = imageSource.imageSource;
					ItemImageWidth = imageSource.imageWidth;
					ItemImageHeight = imageSource.imageHeight;

					ImageVisible = true;
					RaisePropertyChanged(Constants.BindablePropertyNames.ItemImageSource);
					RaisePropertyChanged(Constants.BindablePropertyNames.ItemImageWidth);
					RaisePropertyChanged(Constants.BindablePropertyNames.ItemImageHeight);
				}
			}

			// With no loaded image, neither the visibility nor the menu text changes.
			if (ItemImageSource != null)
			{
				if (ImageVisible)
				{
					// The menu text always names the action the next tap will perform.
					HideShowImageMenuText = "Show Image";
					ImageVisible = false;
				}
				else
				{
					HideShowImageMenuText = "Hide Image";
					ImageVisible = true;
				}

				RaisePropertyChanged(Constants.BindablePropertyNames.ImageVisible);
				RaisePropertyChanged(Constants.BindablePropertyNames.HideShowImageMenuText);
			}
		}
		#endregion

		#region Menu Item Event Handlers
		/// <summary>
		/// Opens the first line's item in read-only mode, with no new item lookup and no inventory
		/// editing allowed.
		/// </summary>
		private async void ShowItemDetail()
		{
			var navParams = new NavigationParameters();
			navParams.Add(Constants.NavigationParameterKeys.SelectedItem, itemsToPick.First().InventoryItem);
			navParams.Add(Constants.NavigationParameterKeys.CanEditItemInventory, false);
			navParams.Add(Constants.NavigationParameterKeys.ItemLocations, itemLocations);
			// License plates and alternate lookups are passed only when they are not null.
			if (licensePlates != null)
			{
				navParams.Add(Constants.NavigationParameterKeys.LicensePlates, licensePlates);
			}
			navParams.Add(Constants.NavigationParameterKeys.CanLookupNewItem, false);
			if (allAlternateLookups != null)
			{
				navParams.Add(Constants.NavigationParameterKeys.AlternateLookupsList, allAlternateLookups);
			}

			await NavigateToNewPage(Constants.PageNames.ItemDetailPage, navParams);
		}

		/// <summary>
		/// Builds three lists from every picking operation: one item entry per operation, distinct
		/// bins by name, and lot or serial entries. It stops with an alert, without navigating, if
		/// a binned item's operation has no resolvable bin.
		/// </summary>
		private async void Print()
		{
			BrisaRex.DataObjects.Location location;
			Bin pickedFromLocation = null;
			InventoryItemPrintData inventoryItemPrintData;
			var alreadyPickedItems = new List<InventoryItemPrintData>();
			var alreadyPickedIntenventoryNumbers = new List<InventoryNumberPrintData>();
			var alreadyPickedBins = new List<BinPrintData>();

			foreach (var itemModel in itemsToPick)
			{
				location = itemLocations.FirstOrDefault(x => x.InternalID == itemModel.LocationID);

				foreach (var operationModel in itemModel.PickingOperations)
				{
					inventoryItemPrintData = new InventoryItemPrintData
					{
						OrderNumber = itemModel.PickableOrderNumber,
						Name = itemModel.InventoryItem.Name,
						Description = itemModel.InventoryItem.Description,
						UPC = itemModel.InventoryItem.UPC,
						InventoryStatus = operationModel.StatusName,
						Quantity = operationModel.Quantity,
						CustomFields = itemModel.InventoryItem.CustomFields
					};

					// Unit-of-measure details are copied only when both the operation and the line
					// have a unit.
					if (operationModel.PickedUnitOfMeasure != null && itemModel.LineItemUnitOfMeasure != null)
					{
						inventoryItemPrintData.UnitOfMeasure = operationModel.PickedUnitOfMeasure;
						inventoryItemPrintData.LineItemUnitOfMeasure = itemModel.LineItemUnitOfMeasure;
						inventoryItemPrintData.UnitOfMeasurePrecision = configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision;
					}

					alreadyPickedItems.Add(inventoryItemPrintData);
					if (itemModel.InventoryItem.IsBinnedItem)
					{
						var pickedFromBin = operationModel.Bin;
						// When the operation has no bin but has a license plate, the plate's
						// current bin is used, falling back to its virtual bin.
						if (string.IsNullOrWhiteSpace(pickedFromBin) && !string.IsNullOrWhiteSpace(operationModel.LicensePlate))
						{
							var licensePlate = licensePlates.FirstOrDefault(x => x.LicensePlateNumber == operationModel.LicensePlate);
							if (licensePlate != null)
							{
								pickedFromBin = licensePlate.CurrentBin?.BinName ?? licensePlate.VirtualBin?.BinName;
							}
						}
						if (string.IsNullOrWhiteSpace(pickedFromBin))
						{
							await ShowAlertDialog("Cannot Print", $"Cannot print because no bin data could be found for {itemModel.InventoryItem.Name}.", "OK");
							return;
						}

						// The bin is looked up for every operation, because the lot and serial
						// lookups below read it.
						pickedFromLocation = location.GetBinsForItem(itemModel.InventoryItem.InternalID).FirstOrDefault(x => x.BinName.Equals(pickedFromBin));
						// Bins are deduplicated by name across all items, so the first item seen
						// supplies ItemName and CustomFields.
						if (!alreadyPickedBins.Any(x => x.Name.Equals(pickedFromBin)))
						{
							alreadyPickedBins.Add(new BinPrintData
							{
								Name = pickedFromBin,
								Location = location.LocationName,
								ItemName = itemModel.InventoryItem.Name,
								CustomFields = pickedFromLocation?.CustomFields
							});
						}
					}
					else
					{
						// Non-binned items read their lot and serial details from the location's
						// bin flagged for non-binned items.
						pickedFromLocation = location.GetBinsForItem(itemModel.InventoryItem.InternalID).FirstOrDefault(x => x.IsBinForNonBinnedItems);
					}

					if (itemModel.InventoryItem.IsLotItem || itemModel.InventoryItem.IsSerialItem)
					{
						InventoryNumberPrintData selectedNumber = null;

						if (itemModel.InventoryItem.IsLotItem)
						{
							// Lot entries are merged by number across all lines. For example, two
							// operations on lot A with quantities 2 and 3 produce a single entry
							// with a quantity of 5.
							selectedNumber = alreadyPickedIntenventoryNumbers.FirstOrDefault(x => x.Number.Equals(operationModel.LotNumber));
							var selectedItem = pickedFromLocation?.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operationModel.LotNumber));
							if (selectedNumber == null)
							{
								selectedNumber = new InventoryNumberPrintData();
								selectedNumber.ItemName = itemModel.InventoryItem.Name;
								selectedNumber.Number = operationModel.LotNumber;
								selectedNumber.UnitOfMeasure = operationModel.UnitOfMeasureName;
								selectedNumber.InventoryStatus = operationModel.StatusName;
								selectedNumber.Quantity = operationModel.Quantity;
								if (selectedItem != null)
								{
									// Expiration and receipt dates are filled in only when the lot
									// is found in the bin data.
									selectedNumber.ExpirationDate = selectedItem.ExpirationDate.ToShortDateString();
									selectedNumber.ReceiptDate = selectedItem.ReceiptDate.ToShortDateString();
									selectedNumber.CustomFields = selectedItem.CustomFields;
								}
								if (itemModel.InventoryItem.IsBinnedItem)
								{
									selectedNumber.BinName = operationModel.Bin;
								}
								alreadyPickedIntenventoryNumbers.Add(selectedNumber);
							}
							else
							{
								selectedNumber.Quantity += operationModel.Quantity;
							}
						}
						// Serial entries are not summed, so a repeated serial number keeps its
						// first entry unchanged.
						if (itemModel.InventoryItem.IsSerialItem)
						{
							selectedNumber = alreadyPickedIntenventoryNumbers.FirstOrDefault(x => x.Number.Equals(operationModel.SerialNumber));
							var selectedItem = pickedFromLocation?.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operationModel.SerialNumber));
							if (selectedNumber == null)
							{
								selectedNumber = new InventoryNumberPrintData();
								selectedNumber.ItemName = itemModel.InventoryItem.Name;
								selectedNumber.Number = operationModel.SerialNumber;
								selectedNumber.UnitOfMeasure = operationModel.UnitOfMeasureName;
								selectedNumber.InventoryStatus = operationModel.StatusName;
								selectedNumber.Quantity = operationModel.Quantity;
								if (selectedItem != null)
								{
									// Serial entries carry a receipt date but no expiration date.
									selectedNumber.ReceiptDate = selectedItem.ReceiptDate.ToShortDateString();
									selectedNumber.CustomFields = selectedItem.CustomFields;
								}
								if (itemModel.InventoryItem.IsBinnedItem)
								{
									selectedNumber.BinName = operationModel.Bin;
								}
								alreadyPickedIntenventoryNumbers.Add(selectedNumber);
							}
						}
					}
				}
			}

			var navParams = new NavigationParameters();
			navParams.Add(Constants.NavigationParameterKeys.AvailableLabels, configurationService.CompanyConfiguration.PickingConfiguration.AvailableLabels);
			navParams.Add(Constants.NavigationParameterKeys.DefaultLabel, configurationService.CompanyConfiguration.PickingConfiguration.DefaultLabel);
			// Inventory number labels are offered only when the page is showing a lot or serial
			// item. Item and bin labels are always offered.
			if (IsLotItem || IsSerialItem)
			{
				navParams.Add(Constants.NavigationParameterKeys.SupportedPrintingData, new List<ApplicationCommon.PrintingDataSupport> { ApplicationCommon.PrintingDataSupport.InventoryItem, ApplicationCommon.PrintingDataSupport.InventoryNumber, ApplicationCommon.PrintingDataSupport.Bin });
			}
			else
			{
				navParams.Add(Constants.NavigationParameterKeys.SupportedPrintingData, new List<ApplicationCommon.PrintingDataSupport> { ApplicationCommon.PrintingDataSupport.InventoryItem, ApplicationCommon.PrintingDataSupport.Bin });
			}
			navParams.Add(Constants.NavigationParameterKeys.AvailableInventoryItemPrintData, alreadyPickedItems);
			navParams.Add(Constants.NavigationParameterKeys.AvailableInventoryNumberPrintData, alreadyPickedIntenventoryNumbers);
			navParams.Add(Constants.NavigationParameterKeys.AvailableBinPrintData, alreadyPickedBins);

			// All three lists are passed even when empty, together with the company's configured
			// labels and default label.
			await NavigateToNewPage(Constants.PageNames.PrintLabelPage, navParams);
		}

		#endregion

		#endregion
	}
}
