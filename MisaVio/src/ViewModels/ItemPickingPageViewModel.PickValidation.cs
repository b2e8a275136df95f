/*
 * Checks a proposed pick on the item picking page and, if it passes, applies it to the locally
 * held bin data and picking models. Lot, serial and plain items each take their own branch of
 * input and availability checks. Any failure shows an alert dialog, may clear the offending field
 * and publish a RequestControlFocusEvent, then returns false. After the checks the source bin and
 * inventory number are resolved, the available bin quantity is reduced and the walk route position
 * and picking models are updated. Serial items may first be checked remotely, and that check can
 * add an inventory number to a cached bin.
 */
using MisaVio.Common;
using MisaVio.Events;
using MisaVio.Models;
using BrisaRex.DataObjects;
using Prism.Navigation;
using System.Linq;
using System.Threading.Tasks;

namespace MisaVio.ViewModels
{
    public partial class ItemPickingPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Returns true only after every check passes and the pick has been applied; every false
        /// return happens before ReduceAvailableBinQuantity runs. itemsToPick must be non-empty,
        /// because its first element supplies the location ID, item and unit of measure throughout.
        /// </summary>
        private async Task<bool> PickValidation(Location location)
        {
            // Filled by the serial branch or the bin resolution step below. A value the serial
            // branch sets here is overwritten before it is used.
            Bin bin = null;
            // Set by the lookup loops and then by the bin data lookup near the end. It is passed
            // as null for plain items.
            InventoryNumber inventoryNumber = null;
            string errorMessage;

            // The lot branch needs a lot number and a positive quantity before it asks the
            // validation service whether that quantity is available.
            if (IsLotItem)
            {
                // ShowInventoryNumberPicker decides where the lot comes from: the picker's
                // SelectedInventoryNumber or the typed LotNumber.
                if (ShowInventoryNumberPicker && string.IsNullOrWhiteSpace(SelectedInventoryNumber))
                {
                    await ShowAlertDialog("Missing Information", "A lot number must be provided when picking this item.", "OK");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((9, true));
                    return false;
                }
                else if (!ShowInventoryNumberPicker && string.IsNullOrWhiteSpace(LotNumber))
                {
                    await ShowAlertDialog("Missing Information", "A lot number must be provided when picking this item.", "OK");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((6, true));
                    return false;
                }
                else if (quantityToPick <= 0)
                {
                    await ShowAlertDialog("Missing Information", "A quantity must be provided when picking this item.", "OK");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((8, true));
                    return false;
                }

                bool validationSuccess = false;

                // The two calls differ only in which field supplies the lot number.
                if (ShowInventoryNumberPicker)
                {
                    validationSuccess = validationService.ValidateQuantityAvailable(itemsToPick.First().LocationID, ItemName, EnteredBin, SelectedInventoryNumber, selectedUnitOfMeasure, SelectedStatus, quantityToPick, out errorMessage);
                }
                else
                {
                    validationSuccess = validationService.ValidateQuantityAvailable(itemsToPick.First().LocationID, ItemName, EnteredBin, LotNumber, selectedUnitOfMeasure, SelectedStatus, quantityToPick, out errorMessage);
                }

                // The service's errorMessage is shown as it is, and no field is cleared or
                // refocused.
                if (!validationSuccess)
                {
                    await ShowAlertDialog("Invalid Pick", errorMessage, "OK");
                    return false;
                }
            }
            else if (IsSerialItem)
            {
                //Enforce one item per serial pick
                quantityToPick = 1;
                // quantityToPick has already been forced to 1 at this point, and it stays 1 even
                // when a check below returns false.
                string serialNumber;

                if (ShowInventoryNumberPicker && string.IsNullOrWhiteSpace(SelectedInventoryNumber))
                {
                    await ShowAlertDialog("Missing Information", "A serial number must be provided when picking this item.", "OK");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((9, true));
                    return false;
                }
                else if (!ShowInventoryNumberPicker && string.IsNullOrWhiteSpace(SerialNumber))
                {
                    await ShowAlertDialog("Missing Information", "A serial number must be provided when picking this item.", "OK");
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((7, true));
                    return false;
                }

                if (ShowInventoryNumberPicker)
                {
                    serialNumber = SelectedInventoryNumber;
                }
                else
                {
                    serialNumber = SerialNumber;
                }

                // Rejects a serial that already appears in any picking operation of any model in
                // itemsToPick. The == comparison is exact and case-sensitive, so "S1" and "s1"
                // count as different serials.
                foreach (ItemPickingModel itemPickingModel in itemsToPick)
                {
                    foreach (PickOperationModel pickingOperation in itemPickingModel.PickingOperations)
                    {
                        if (pickingOperation.SerialNumber == serialNumber)
                        {
                            await ShowAlertDialog("Invalid Pick", $"Serial number {serialNumber} has already been picked.", "OK");

                            if (ShowInventoryNumberPicker)
                            {
                                SelectedInventoryNumber = "";
                                RaisePropertyChanged(nameof(SelectedInventoryNumber));
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((9, true));
                            }
                            else
                            {
                                SerialNumber = "";
                                RaisePropertyChanged(nameof(SerialNumber));
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((7, true));
                            }

                            return false;
                        }
                    }
                }

                bool serialNumberExistsInLocation = false;

                // With real-time validation on, the serial is checked against the cached bins
                // first and only queried remotely when no cached bin has it available. With it
                // off, everything is checked locally.
                if (configurationService.CompanyConfiguration.GeneralConfiguration.RealTimeSerialNumberValidation)
                {
                    (bool success, bool serialNumberExists, InventoryNumberValidationBinData inventoryNumberResult, InventoryNumber inventoryNumberToAdd) validationResult;

                    // Assume the serial is unavailable until a cached bin shows it with
                    // QuantityAvailable above zero. For example, a serial listed in bin A with
                    // QuantityAvailable 0 keeps this true and so triggers the remote check.
                    serialNumberExistsInLocation = true;

                    //Real-time validation, check if the serial number is not available in any bin of this Location
                    foreach (Bin binToCheck in location.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                    {
                        inventoryNumber = binToCheck.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name == serialNumber);
                        if (inventoryNumber != null && inventoryNumber.QuantityAvailable > 0)
                        {
                            serialNumberExistsInLocation = false;
                            break;
                        }
                    }

                    if (serialNumberExistsInLocation)
                    {
                        // A binned item needs the entered bin among the item's bins before the
                        // remote check, and its InternalID is sent. Non-binned items send 0 as the
                        // bin ID.
                        if (itemsToPick.First().InventoryItem.IsBinnedItem)
                        {
                            bin = location.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID)?.FirstOrDefault(x => x.BinName == EnteredBin);
                            if (bin != null)
                            {
                                validationResult = await ValidateSerialNumberExists(itemsToPick.First().InventoryItem.InternalID, itemsToPick.First().InventoryItem.ItemType, bin.InternalID, serialNumber, itemsToPick.First().InventoryItem.IsBinnedItem, PickingWorkflowCommon.QueuedInventoryNumberValidations);
                            }
                            else
                            {
                                // The message is built before enteredBin is cleared, so it shows
                                // the bin the user entered.
                                await ShowAlertDialog("Invalid Bin", $"Bin {enteredBin} does not contain item {ItemName}.", "OK");
                                enteredBin = "";
                                RaisePropertyChanged(nameof(EnteredBin));
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                                return false;
                            }
                        }
                        else
                        {
                            validationResult = await ValidateSerialNumberExists(itemsToPick.First().InventoryItem.InternalID, itemsToPick.First().InventoryItem.ItemType, 0, serialNumber, itemsToPick.First().InventoryItem.IsBinnedItem, PickingWorkflowCommon.QueuedInventoryNumberValidations);
                        }

                        // If the remote check reports no success, nothing further happens here and
                        // the pick goes on to bin resolution unchanged.
                        if (validationResult.success)
                        {
                            // The serial exists elsewhere in the location. It is attached to the
                            // bin the pick will use: the entered bin for binned items, the
                            // non-binned bin otherwise. That bin must also match the returned
                            // status when inventory statuses are enabled.
                            if (validationResult.serialNumberExists)
                            {
                                if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                {
                                    if (itemsToPick.First().InventoryItem.IsBinnedItem)
                                    {
                                        bin = location.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID)?.FirstOrDefault(x => x.BinName == EnteredBin && x.InventoryStatus.InternalID == validationResult.inventoryNumberResult.StatusId);
                                    }
                                    else
                                    {
                                        bin = location.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID)?.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == validationResult.inventoryNumberResult.StatusId);
                                    }
                                }
                                else
                                {
                                    if (itemsToPick.First().InventoryItem.IsBinnedItem)
                                    {
                                        bin = location.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID)?.FirstOrDefault(x => x.BinName == EnteredBin);
                                    }
                                    else
                                    {
                                        bin = location.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID)?.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                                    }
                                }

                                //Add the new InventoryNumber to the bin dictionary because it exists in another bin in the Location but not in the bin specified by user.
                                if (bin != null)
                                {
                                    // Adding inventoryNumberToAdd here lets the bin data lookup
                                    // further down find the serial in the chosen bin. If no bin
                                    // matches, nothing is added.
                                    bin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.Add(validationResult.inventoryNumberToAdd);
                                }
                            }
                            else
                            {
                                // The serial does not exist: this method shows no alert of its
                                // own, clears the serial field that was used and returns false.
                                if (ShowInventoryNumberPicker)
                                {
                                    SelectedInventoryNumber = "";
                                    RaisePropertyChanged(nameof(SelectedInventoryNumber));
                                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((9, true));
                                }
                                else
                                {
                                    SerialNumber = "";
                                    RaisePropertyChanged(nameof(SerialNumber));
                                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((7, true));
                                }
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    //If user doesn't enter a status, then try to find which status this serial number component belongs to
                    if (SelectedStatus == null && configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled && !itemsToPick.First().InventoryItem.IsNonInventoryItem())
                    {
                        //search through the locations bins for this serial number component
                        foreach (Bin binToCheck in itemLocations.First().GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                        {
                            inventoryNumber = binToCheck.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(serialNumber));
                            if (inventoryNumber != null)
                            {
                                //If found, set status as this bins status
                                SelectedStatus = binToCheck.InventoryStatus;
                                break;
                            }
                        }

                        //If the serial number we're searching for doesn't exist in the location, then it is an invalid serial numebr
                        if (SelectedStatus == null)
                        {
                            if (itemsToPick.First().InventoryItem.IsBinnedItem)
                            {
                                await ShowAlertDialog("Invalid Pick", $"Serial number {serialNumber} does not exist in bin {EnteredBin}.", "OK");
                            }
                            else
                            {
                                await ShowAlertDialog("Invalid Pick", $"Serial number {serialNumber} does not exist.", "OK");
                            }

                            if (ShowInventoryNumberPicker)
                            {
                                SelectedInventoryNumber = "";
                                RaisePropertyChanged(nameof(SelectedInventoryNumber));
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((9, true));
                            }
                            else
                            {
                                SerialNumber = "";
                                RaisePropertyChanged(nameof(SerialNumber));
                                eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((7, true));
                            }
                            return false;
                        }
                    }

                    //Regular validation
                    if (!validationService.ValidateQuantityAvailable(itemsToPick.First().LocationID, ItemName, EnteredBin, serialNumber, selectedUnitOfMeasure, SelectedStatus, quantityToPick, out errorMessage))
                    {
                        await ShowAlertDialog("Invalid Pick", errorMessage, "OK");
                        return false;
                    }
                }
            }
            else
            {
                // Plain items only need a positive quantity. Empty QuantityToPick text gives the
                // missing-information alert. Non-empty text that still left quantityToPick at zero
                // or below gives the invalid-quantity alert.
                if (quantityToPick <= 0)
                {
                    if (string.IsNullOrWhiteSpace(QuantityToPick))
                    {
                        await ShowAlertDialog("Missing Information", "A quantity must be provided when picking this item.", "OK");
                    }
                    else
                    {
                        await ShowAlertDialog("Invalid Pick", "A positive numeric quantity must be provided when picking this item.", "OK");
                    }

                    // Resets the numeric quantity and raises change for the QuantityToPick text
                    // property, so the view re-reads the displayed value.
                    quantityToPick = 0;
                    RaisePropertyChanged(nameof(QuantityToPick));
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((8, true));
                    return false;
                }
                else if (!validationService.ValidateQuantityAvailable(itemsToPick.First().LocationID, ItemName, EnteredBin, "", selectedUnitOfMeasure, SelectedStatus, quantityToPick, out errorMessage))
                {
                    await ShowAlertDialog("Invalid Pick", errorMessage, "OK");
                    return false;
                }
            }

            // goBack is set before the bin is resolved, so it stays true even if the invalid-bin
            // check below returns false.
            goBack = true;

            //Get reference data
            if (itemsToPick.First().InventoryItem.IsBinnedItem)
            {
                //If user specified an inventory status, then use the bin with the matching inventory status
                if (SelectedStatus != null)
                {
                    //Search through the zones first
                    if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
                    {
                        // Zones are searched only when the Zones feature is enabled. A bin must
                        // match both the entered name and the selected status's InternalID.
                        foreach (Zone zone in location.GetZonesForItem(itemsToPick.First().InventoryItem.InternalID))
                        {
                            foreach (Bin _bin in zone.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                            {
                                if (_bin.BinName.Equals(EnteredBin) && _bin.InventoryStatus.InternalID == SelectedStatus.InternalID)
                                {
                                    bin = _bin;
                                    break;
                                }
                            }

                            // The inner break only leaves the bin loop, so this check stops the
                            // zone loop at the first zone that produced a match.
                            if (bin != null)
                                break;
                        }
                    }

                    //Then search through the locations bins
                    if (bin == null)
                    {
                        // Fallback used when zones are off or gave no match, still requiring the
                        // name and the status to match.
                        foreach (Bin _bin in location.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                        {
                            if (_bin.BinName.Equals(EnteredBin) && _bin.InventoryStatus.InternalID == SelectedStatus.InternalID)
                            {
                                bin = _bin;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    //If user didn't specify an inventory status, then use the first bin in the zone/location with matching bin name
                    if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
                    {
                        // With no selected status, the first bin matching the entered name is
                        // taken, whatever its status.
                        foreach (Zone zone in location.GetZonesForItem(itemsToPick.First().InventoryItem.InternalID))
                        {
                            foreach (Bin _bin in zone.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                            {
                                if (_bin.BinName.Equals(EnteredBin))
                                {
                                    bin = _bin;
                                    break;
                                }
                            }

                            if (bin != null)
                                break;
                        }
                    }

                    // This fallback searches every bin in location.Bins, not only the bins
                    // returned for the item.
                    if (bin == null)
                    {
                        bin = location.Bins.FirstOrDefault(x => x.BinName.Equals(EnteredBin));
                    }
                }
            }
            else
            {
                // Non-binned items use the location's bin flagged for non-binned items, matching
                // the selected status when one is set.
                if (SelectedStatus != null)
                {
                    bin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == SelectedStatus.InternalID);
                }
                else
                {
                    bin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                }
            }

            // Which field is cleared and refocused depends on which bin control is visible. If
            // neither is visible, only the alert is shown.
            if (bin == null)
            {
                await ShowAlertDialog("Invalid Pick", "The bin to pick from is invalid", "OK");

                if (ShowBinControls)
                {
                    EnteredBin = "";
                    RaisePropertyChanged(nameof(EnteredBin));
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((1, true));
                }
                else if (ShowBinOrLPControls)
                {
                    EnteredBinOrLicensePlate = "";
                    RaisePropertyChanged(nameof(EnteredBinOrLicensePlate));
                    eventAggregator.GetEvent<RequestControlFocusEvent>().Publish((2, true));
                }

                return false;
            }

            // The inventory number is looked up by name in the resolved bin's data for the item:
            // the lot for lot items, the serial for serial items, null for plain items.
            if (bin.BinData.ContainsKey(itemsToPick.First().InventoryItem.InternalID))
            {
                if (IsLotItem)
                {
                    if (ShowInventoryNumberPicker)
                    {
                        inventoryNumber = bin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(SelectedInventoryNumber));
                    }
                    else
                    {
                        inventoryNumber = bin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(LotNumber));
                    }
                }
                else if (IsSerialItem)
                {
                    if (ShowInventoryNumberPicker)
                    {
                        inventoryNumber = bin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(SelectedInventoryNumber));
                    }
                    else
                    {
                        inventoryNumber = bin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(SerialNumber));
                    }
                }
                else
                {
                    inventoryNumber = null;
                }
            }
            else
            {
                // A bin with no data for the item is only logged, and the pick still goes ahead.
                loggingService.LogEvent("ItemPickingPageViewModel", $"Pick(...) - Bin data dictionary doesn't contain key for item {itemsToPick.First().InventoryItem.Name}");
            }

            // Passes the item, the resolved bin, the unit of measure, the inventory number (null
            // for plain items), the configured unit-of-measure precision and the quantity to the
            // shared helper that reduces available bin quantity.
            ApplicationCommon.ReduceAvailableBinQuantity(itemsToPick.First().InventoryItem, bin, selectedUnitOfMeasure, inventoryNumber, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision, quantityToPick);

            // The walk route position is moved only for binned items, to this location and the
            // entered bin, with the license plate cleared.
            if (itemsToPick.First().InventoryItem.IsBinnedItem)
            {
                walkRouteGenerator.CurrentLocation = location.InternalID;
                walkRouteGenerator.CurrentBin = EnteredBin;
                walkRouteGenerator.CurrentLicensePlate = "";
            }

            // The first line's unit of measure chooses how the picking models are updated. Both
            // paths get the entered bin and a null second argument.
            if (itemsToPick.First().LineItemUnitOfMeasure == null)
            {
                UpdatePickingModels(EnteredBin, null);
            }
            else
            {
                UpdatePickingModelsForUnitOfMeasure(EnteredBin, null);
            }

            return true;
        }
    }
}
