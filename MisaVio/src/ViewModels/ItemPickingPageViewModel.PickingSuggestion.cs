/*
 * Builds the picking instruction shown for the first entry in itemsToPick and raises a property
 * change for PickingSuggestion so bound views refresh. Items without inventory data only get their
 * remaining count. For other items it chooses an inventory number and checks that some bin in the
 * item's location still holds stock, searching zones first when that feature is on. It then loops
 * on suggestedAmount, taking it from a license plate or from bins and capping it by
 * quantityRemaining and any kit limit. It reads and updates fields shared with the rest of the
 * class, such as suggestedAmount, suggestedZoneName and suggestedLocationName, as its starting
 * state.
 */
using BrisaRex.DataObjects;
using MisaVio.Common;
using MisaVio.Models;
using MisaVio.Services;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Essentials;
using Xamarin.Forms;
using Location = BrisaRex.DataObjects.Location;

namespace MisaVio.ViewModels
{
	public partial class ItemPickingPageViewModel : ViewModelBase, IInitialize
	{
		/// <summary>
		/// Because the method is async void, callers cannot await it or catch its exceptions. The
		/// only await is the back navigation, so every other path runs to completion before control
		/// returns to the caller.
		/// </summary>
		private async void UpdatePickingSuggestion()
		{
			// Set when any pre-assigned inventory number's recorded value differs from its
			// Quantity. While such a mismatch exists, an item with quantityRemaining at or below
			// zero is not reported as finished.
			bool hasPickedOtherInventory = false;
			string suggestedInventoryNumber = "";
			double quantityFilledByInventoryNumber = 0;
			bool hasSuggestion = false;
			// First() throws InvalidOperationException when itemsToPick is empty, so the method
			// needs at least one entry. The first entry's location and inventory item drive every
			// lookup below, and location is null when itemLocations has no match.
			Location location = itemLocations.FirstOrDefault((Location x) => x.InternalID == itemsToPick.First().LocationID);
			PreAssignedInventoryNumber preAssignedInventoryNumber = null;
			LicensePlate licensePlate = null;
			// Stops at the first mismatched entry across all models: the inner break leaves the
			// dictionary scan and the check below leaves the outer loop.
			for (int i = 0; i < itemsToPick.Count(); i++)
			{
				ItemPickingModel itemPickingModel = itemsToPick.ElementAt(i);
				foreach (KeyValuePair<PreAssignedInventoryNumber, double> pickedEntry in itemPickingModel.PreAssignedInventoryNumbers)
				{
					if (pickedEntry.Key.Quantity != pickedEntry.Value)
					{
						hasPickedOtherInventory = true;
						break;
					}
				}
				if (hasPickedOtherInventory)
				{
					break;
				}
			}
			// Inventory-tracked items go through the bin, plate and kit logic; all other items use
			// the short branch at the end.
			if (itemsToPick.First().InventoryItem.HasInventoryData)
			{
				if (quantityRemaining <= 0 && !hasPickedOtherInventory)
				{
					PickingSuggestion = "Finished Picking Item";
					RaisePropertyChanged("PickingSuggestion");
					return;
				}
				// A plate whose number equals suggestedLocationName is chosen first. Failing that,
				// the first plate currently in a bin of that name is used. licensePlate stays null
				// when there are no plates or no match.
				if (licensePlates != null)
				{
					licensePlate = licensePlates.FirstOrDefault((LicensePlate x) => x.LicensePlateNumber.Equals(suggestedLocationName));
					if (licensePlate == null)
					{
						foreach (LicensePlate plate in licensePlates)
						{
							if (plate.CurrentBin != null && plate.CurrentBin.BinName.Equals(suggestedLocationName))
							{
								licensePlate = plate;
								break;
							}
						}
					}
				}
				if (location != null)
				{
					// Binned items take their inventory number from the walk route. Other items
					// take the first pre-assigned number whose recorded value is still below its
					// Quantity, scanning models in order, so fully recorded numbers are skipped.
					if (itemsToPick.First().InventoryItem.IsBinnedItem)
					{
						suggestedInventoryNumber = walkRouteGenerator.GetInventoryNumberForItem(itemsToPick.First().InventoryItem.Name, itemsToPick.First().LocationID);
					}
					else
					{
						for (int i = 0; i < itemsToPick.Count(); i++)
						{
							ItemPickingModel itemPickingModel = itemsToPick.ElementAt(i);
							if (itemPickingModel.PreAssignedInventoryNumbers.Count > 0)
							{
								foreach (PreAssignedInventoryNumber candidate in itemPickingModel.PreAssignedInventoryNumbers.Keys)
								{
									if (itemPickingModel.PreAssignedInventoryNumbers[candidate] < candidate.Quantity)
									{
										suggestedInventoryNumber = candidate.Name;
										break;
									}
								}
							}
							if (!String.IsNullOrWhiteSpace(suggestedInventoryNumber))
							{
								break;
							}
						}
					}
					// Totals, over every model holding a pre-assigned number with the suggested
					// name, the part not yet recorded: with Quantity 10 and 4 recorded it adds 6.
					// A model whose recorded value equals Quantity replaces the running total with
					// quantityRemaining instead of adding to it.
					if (!String.IsNullOrWhiteSpace(suggestedInventoryNumber))
					{
						for (int i = 0; i < itemsToPick.Count(); i++)
						{
							ItemPickingModel itemPickingModel = itemsToPick.ElementAt(i);
							if (itemPickingModel.PreAssignedInventoryNumbers != null && itemPickingModel.PreAssignedInventoryNumbers.Count > 0)
							{
								preAssignedInventoryNumber = itemPickingModel.PreAssignedInventoryNumbers.Keys.FirstOrDefault((PreAssignedInventoryNumber x) => x.Name.Equals(suggestedInventoryNumber));
								if (preAssignedInventoryNumber != null)
								{
									if (itemPickingModel.PreAssignedInventoryNumbers[preAssignedInventoryNumber] < preAssignedInventoryNumber.Quantity)
									{
										quantityFilledByInventoryNumber += preAssignedInventoryNumber.Quantity - itemPickingModel.PreAssignedInventoryNumbers[preAssignedInventoryNumber];
									}
									else if (itemPickingModel.PreAssignedInventoryNumbers[preAssignedInventoryNumber] == preAssignedInventoryNumber.Quantity)
									{
										quantityFilledByInventoryNumber = quantityRemaining;
									}
								}
							}
						}
					}
					// Only checks whether stock exists, not how much. With no inventory number,
					// any bin with QuantityAvailable above zero counts; otherwise the bin must
					// list the suggested number with quantity available. The location's own bins
					// are the fallback when the zone search finds nothing or zones are disabled.
					if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
					{
						foreach (Zone itemZone in location.GetZonesForItem(itemsToPick.First().InventoryItem.InternalID))
						{
							foreach (Bin bin in itemZone.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
							{
								if (String.IsNullOrWhiteSpace(suggestedInventoryNumber))
								{
									if (bin.BinData[itemsToPick.First().InventoryItem.InternalID].QuantityAvailable > 0.0)
									{
										hasSuggestion = true;
										break;
									}
									continue;
								}
								InventoryNumber inventoryNumber = bin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.FirstOrDefault((InventoryNumber x) => x.Name.Equals(suggestedInventoryNumber));
								if (inventoryNumber != null && inventoryNumber.QuantityAvailable > 0.0)
								{
									hasSuggestion = true;
									break;
								}
							}
							if (hasSuggestion)
							{
								break;
							}
						}
					}
					if (!hasSuggestion)
					{
						foreach (Bin bin in location.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
						{
							if (String.IsNullOrWhiteSpace(suggestedInventoryNumber))
							{
								if (bin.BinData[itemsToPick.First().InventoryItem.InternalID].QuantityAvailable > 0.0)
								{
									hasSuggestion = true;
									break;
								}
								continue;
							}
							InventoryNumber inventoryNumber = bin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.FirstOrDefault((InventoryNumber x) => x.Name.Equals(suggestedInventoryNumber));
							if (inventoryNumber != null && inventoryNumber.QuantityAvailable > 0.0)
							{
								hasSuggestion = true;
								break;
							}
						}
					}
					if (hasSuggestion)
					{
						// Repeats while suggestedAmount is zero. Each pass ends in one of four
						// ways: it builds a message for a non-zero amount, stops on a zero kit
						// limit, stops on goBack, or regenerates the walk route and retries with
						// new zone and bin names. suggestedAmount is a field, so on entry it holds
						// whatever value was stored before this call.
						do
						{
							if (licensePlate != null)
							{
								// The plate quantity is measured in the item's stock unit with the
								// configured precision, then capped: 12 on the plate with 5
								// remaining gives 5.
								suggestedAmount = PickingWorkflowCommon.GetRemainingQuantityOnLicensePlate(licensePlate, PickingOperations, itemsToPick.First().InventoryItem, "", null, itemsToPick.First().InventoryItem.StockUnitOfMeasure, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
								if (suggestedAmount >= quantityRemaining)
								{
									suggestedAmount = quantityRemaining;
								}
							}
							// When no plate quantity is found, the plate is dropped so the message
							// omits it, and bin take quantities are summed instead. These come
							// from the suggested zone's bins when a zone name is set, otherwise
							// from all of the location's bins for the item.
							if (suggestedAmount == 0.0)
							{
								licensePlate = null;
								if (!String.IsNullOrWhiteSpace(suggestedZoneName))
								{
									Zone zone = location.Zones.FirstOrDefault((Zone x) => x.ZoneName.Equals(suggestedZoneName));
									if (zone != null)
									{
										foreach (Bin zoneBin in zone.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
										{
											// A binned item only counts the bin named
											// suggestedLocationName; a non-binned item only counts
											// virtual bins whose InternalID is 0. After each
											// addition the total is capped at quantityRemaining,
											// and reaching the cap ends the scan.
											if (itemsToPick.First().InventoryItem.IsBinnedItem)
											{
												if (!zoneBin.BinName.Equals(suggestedLocationName))
												{
													continue;
												}
												suggestedAmount += ApplicationCommon.GetBinSuggestionTakeQuantity(quantityRemaining, zoneBin, itemsToPick.First().InventoryItem, suggestedInventoryNumber, quantityFilledByInventoryNumber, selectedUnitOfMeasure, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
												if (suggestedAmount >= quantityRemaining)
												{
													suggestedAmount = quantityRemaining;
													break;
												}
												continue;
											}
											else if (zoneBin.Virtual && zoneBin.InternalID == 0)
											{
												suggestedAmount += ApplicationCommon.GetBinSuggestionTakeQuantity(quantityRemaining, zoneBin, itemsToPick.First().InventoryItem, suggestedInventoryNumber, quantityFilledByInventoryNumber, selectedUnitOfMeasure, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
												if (suggestedAmount >= quantityRemaining)
												{
													suggestedAmount = quantityRemaining;
													break;
												}
											}
										}
									}
								}
								else
								{
									foreach (Bin locationBin in location.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
									{
										if (itemsToPick.First().InventoryItem.IsBinnedItem)
										{
											if (!locationBin.BinName.Equals(suggestedLocationName))
											{
												continue;
											}
											suggestedAmount += ApplicationCommon.GetBinSuggestionTakeQuantity(quantityRemaining, locationBin, itemsToPick.First().InventoryItem, suggestedInventoryNumber, quantityFilledByInventoryNumber, selectedUnitOfMeasure, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
											if (suggestedAmount >= quantityRemaining)
											{
												suggestedAmount = quantityRemaining;
												break;
											}
											continue;
										}
										else if (locationBin.Virtual && locationBin.InternalID == 0)
										{
											suggestedAmount += ApplicationCommon.GetBinSuggestionTakeQuantity(quantityRemaining, locationBin, itemsToPick.First().InventoryItem, suggestedInventoryNumber, quantityFilledByInventoryNumber, selectedUnitOfMeasure, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
											if (suggestedAmount >= quantityRemaining)
											{
												suggestedAmount = quantityRemaining;
												break;
											}
										}
									}
								}
								// Every plate sitting in the suggested bin is measured, and each
								// match overwrites suggestedAmount, so the last matching plate
								// decides the amount. The local licensePlate is not set here.
								if (suggestedAmount == 0.0 && licensePlates != null && !String.IsNullOrWhiteSpace(suggestedLocationName))
								{
									foreach (LicensePlate binPlate in licensePlates)
									{
										if (binPlate.CurrentBin != null && binPlate.CurrentBin.BinName.Equals(suggestedLocationName))
										{
											suggestedAmount = PickingWorkflowCommon.GetRemainingQuantityOnLicensePlate(binPlate, PickingOperations, itemsToPick.First().InventoryItem, "", null, itemsToPick.First().InventoryItem.StockUnitOfMeasure, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
											if (suggestedAmount >= quantityRemaining)
											{
												suggestedAmount = quantityRemaining;
											}
										}
									}
								}
							}
							// For each kit that contains this item and has a known maximum, the
							// limit adds that maximum times the per-kit component quantity,
							// rounded half to even. It then subtracts what kit-item models have
							// picked and adds what non-kit models still need. For example, a
							// maximum of 3 with 2 per kit and 2 already picked gives 6 - 2 = 4, so
							// a suggestion of 5 becomes 4.
							if (kitsToPick != null && kitsToPick.Any<KitPickingModel>())
							{
								double kitQuantityLimit = 0;
								foreach (KitPickingModel kit in kitsToPick)
								{
									ItemPickingModel itemPickingModel = kit.ItemPickingModels.FirstOrDefault((ItemPickingModel x) => x.InventoryItem.InternalID == itemsToPick.First().InventoryItem.InternalID);
									if (itemPickingModel != null && maximumKitPickQuantities.TryGetValue(kit.KitInternalID, out double maximumKitQuantity))
									{
										kitQuantityLimit += Math.Round(maximumKitQuantity * kit.RequiredComponentQuantities[itemPickingModel], 0);
									}
								}
								foreach (ItemPickingModel pickModel in itemsToPick)
								{
									if (pickModel.KitItem)
									{
										kitQuantityLimit -= pickModel.Picked;
									}
									else
									{
										kitQuantityLimit += pickModel.Remaining;
									}
								}
								// A zero limit leaves the loop through break, so this message is
								// the one raised below and the walk route is not regenerated.
								if (kitQuantityLimit == 0.0)
								{
									PickingSuggestion = "Unable to Pick Remaining Quantity";
									break;
								}
								if (suggestedAmount > kitQuantityLimit)
								{
									suggestedAmount = kitQuantityLimit;
								}
							}
							// The message depends on whether a zone is suggested, whether a
							// working location group exists (which adds the location name),
							// whether a plate was matched, whether an inventory number is set and,
							// in some branches, whether the item is binned. Each continue jumps to
							// the loop test, which ends the loop because the amount is non-zero.
							if (suggestedAmount != 0.0)
							{
								if (String.IsNullOrWhiteSpace(suggestedZoneName))
								{
									if (ApplicationCommon.WorkingLocationGroup != null)
									{
										if (licensePlate == null)
										{
											if (String.IsNullOrWhiteSpace(suggestedInventoryNumber))
											{
												PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + ItemName + " at bin: " + suggestedLocationName + " from location " + location.LocationName;
												continue;
											}
											PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + suggestedInventoryNumber + " for item " + ItemName + " at bin: " + suggestedLocationName + " from location " + location.LocationName;
											continue;
										}
										else if (String.IsNullOrWhiteSpace(suggestedInventoryNumber))
										{
											// When the plate itself is the suggested location, its
											// number is shown once. When it was matched through
											// its bin, both the plate number and the bin name are
											// shown.
											if (suggestedLocationName.Equals(licensePlate.LicensePlateNumber))
											{
												PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + ItemName + " from license plate: " + suggestedLocationName + " from location " + location.LocationName;
												continue;
											}
											PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + ItemName + " from license plate: " + licensePlate.LicensePlateNumber + " from location " + location.LocationName + " at bin: " + suggestedLocationName;
											continue;
										}
										else
										{
											if (suggestedLocationName.Equals(licensePlate.LicensePlateNumber))
											{
												PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + suggestedInventoryNumber + " for item " + ItemName + " from license plate: " + suggestedLocationName + " from location " + location.LocationName;
												continue;
											}
											PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + suggestedInventoryNumber + " for item " + ItemName + " from license plate: " + licensePlate.LicensePlateNumber + " from location " + location.LocationName + " at bin: " + suggestedLocationName;
											continue;
										}
									}
									else
									{
										if (String.IsNullOrWhiteSpace(suggestedInventoryNumber))
										{
											if (licensePlate == null)
											{
												if (itemsToPick.First().InventoryItem.IsBinnedItem)
												{
													PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + ItemName + " at bin: " + suggestedLocationName;
													continue;
												}
												PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + ItemName;
												continue;
											}
											else
											{
												if (suggestedLocationName.Equals(licensePlate.LicensePlateNumber))
												{
													PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + ItemName + " from license plate: " + suggestedLocationName;
													continue;
												}
												PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + ItemName + " from license plate: " + licensePlate.LicensePlateNumber + " at bin: " + suggestedLocationName;
												continue;
											}
										}
										else if (licensePlate == null)
										{
											if (itemsToPick.First().InventoryItem.IsBinnedItem)
											{
												PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + suggestedInventoryNumber + " for item " + ItemName + " at bin: " + suggestedLocationName;
												continue;
											}
											PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + suggestedInventoryNumber + " for item " + ItemName;
											continue;
										}
										else
										{
											if (suggestedLocationName.Equals(licensePlate.LicensePlateNumber))
											{
												PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + suggestedInventoryNumber + " for item " + ItemName + " from license plate: " + suggestedLocationName;
												continue;
											}
											PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + suggestedInventoryNumber + " for item " + ItemName + " from license plate: " + licensePlate.LicensePlateNumber + " at bin: " + suggestedLocationName;
											continue;
										}
									}
								}
								else
								{
									// When a zone is suggested, the message names no license plate
									// even if one was matched.
									if (ApplicationCommon.WorkingLocationGroup != null)
									{
										if (String.IsNullOrWhiteSpace(suggestedInventoryNumber))
										{
											PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + ItemName + " at bin: " + suggestedLocationName + " in zone " + suggestedZoneName + " from location " + location.LocationName;
											continue;
										}
										PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + suggestedInventoryNumber + " for item " + ItemName + " at bin: " + suggestedLocationName + " in zone " + suggestedZoneName + " from location " + location.LocationName;
										continue;
									}
									else
									{
										if (String.IsNullOrWhiteSpace(suggestedInventoryNumber))
										{
											if (itemsToPick.First().InventoryItem.IsBinnedItem)
											{
												PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + ItemName + " at bin: " + suggestedLocationName + " in zone " + suggestedZoneName;
												continue;
											}
											PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + ItemName + " in zone " + suggestedZoneName;
											continue;
										}
										else
										{
											if (itemsToPick.First().InventoryItem.IsBinnedItem)
											{
												PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + suggestedInventoryNumber + " for item " + ItemName + " at bin: " + suggestedLocationName + " in zone " + suggestedZoneName;
												continue;
											}
											PickingSuggestion = "Pick " + suggestedAmount.ToString() + " of " + suggestedInventoryNumber + " for item " + ItemName + " in zone " + suggestedZoneName;
											continue;
										}
									}
								}
							}
							else
							{
								// A zero amount either returns to the previous page when goBack is
								// set, or rebuilds the item gather walk route and reads a fresh
								// zone and bin for the item at its location. The continue then
								// re-runs the loop because the amount is still zero.
								if (goBack)
								{
									await NavigateToPreviousPage();
									break;
								}
								walkRouteGenerator.GenerateItemGatherWalkRoute();
								suggestedZoneName = walkRouteGenerator.GetZoneForItem(itemsToPick.First().InventoryItem.Name, itemsToPick.First().LocationID);
								suggestedLocationName = walkRouteGenerator.GetLocationForItem(itemsToPick.First().InventoryItem.Name, itemsToPick.First().LocationID);
								continue;
							}
						}
						while (suggestedAmount == 0.0);
						// Raised once after the loop, whether it ended with a built message, the
						// kit-limit message, or no text change after navigating back.
						RaisePropertyChanged("PickingSuggestion");
						return;
					}
					// Reached when no bin holds available stock for the item, or for the suggested
					// inventory number.
					PickingSuggestion = "No available quantity remaining for item";
					RaisePropertyChanged("PickingSuggestion");
					return;
				}
				else
				{
					// A missing location is only logged: PickingSuggestion keeps its previous
					// text, but the change notification is still raised.
					loggingService.LogEvent("ItemPickingPageViewModel", "UpdatePickingSuggestion(...) - Location object not found for item " + itemsToPick.First().InventoryItem.Name);
					RaisePropertyChanged("PickingSuggestion");
				}
			}
			else
			{
				// Only the remaining count is shown here; zero or less means done, regardless of
				// hasPickedOtherInventory.
				if (quantityRemaining > 0.0)
				{
					PickingSuggestion = "Pick " + quantityRemaining.ToString() + " of " + ItemName;
					RaisePropertyChanged("PickingSuggestion");
					return;
				}
				PickingSuggestion = "Finished Picking Item";
				RaisePropertyChanged("PickingSuggestion");
			}
		}
	}
}
