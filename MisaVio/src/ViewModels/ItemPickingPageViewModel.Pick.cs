/*
 * Pick validates a pick entered on the item picking page and, when it is accepted, prepares the
 * page for the next scan. It first logs a description of the attempt. It then runs a fixed chain
 * of checks: the pre-assigned inventory number suggestion, over-picking limits for the tote or
 * overall remainder, the item location, the tote, the inventory status and kit quantities. It then
 * hands the pick to PickValidation or PickValidationForLicensePlates. Any failed check shows an
 * alert and returns early, usually after clearing the offending field and publishing a
 * RequestControlFocusEvent. The first entry of itemsToPick stands for the whole pick when reading
 * the location, the item and its line unit of measure.
 */
using MisaVio.Common;
using MisaVio.Models;
using BrisaRex;
using BrisaRex.DataObjects;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Linq;
using BrisaRex.ConfigurationObjects;
namespace MisaVio.ViewModels
{
    public partial class ItemPickingPageViewModel : ViewModelBase, IInitialize
    {
        #region methods
        /// <summary>
        /// Declared async void, so callers cannot await it and it returns to them at its first
        /// await. Every early return leaves the fields as they were apart from the one it clears,
        /// so the user can correct that field and pick again.
        /// </summary>
        private async void Pick()
        {
            string pickMessage;
            var validationFailed = false;
            string suggestedInventoryNumber = "";
            double possibleQuantity = 0;
            double pickedQuantity = 0;
            Location itemLocation = null;
            string fastScannedLotNumber = "";

            if(IsSerialItem)
            {
                // Serial items always pick exactly one unit. The quantity is forced before the log
                // message and all quantity checks, so a typed 0 or 5 is replaced by 1.
                quantityToPick = 1;
            }

            // In fast scan mode, a lot item's scanned inventory number is kept here so it can be
            // reselected once UpdateAvailableInventoryNumbers rebuilds the list near the end.
            if(configurationService.CompanyConfiguration.PickingConfiguration.ScanningMode == PickingConfiguration.FastScanScanningMode && IsLotItem && ShowInventoryNumberPicker)
            {
                fastScannedLotNumber = SelectedInventoryNumber;
            }

            // The log text depends on three choices: whether a unit of measure is selected,
            // whether the entry is by lot, serial or neither, and whether a status is selected. A
            // lot number wins when both lot and serial are filled. For example, quantity 3, lot
            // L1, no status and unit EA for item Widget gives "Attempting to pick 3 of lot L1 in
            // units of EA for item Widget".
            if (SelectedUnitOfMeasure != null)
            {
                if (!string.IsNullOrWhiteSpace(LotNumber))
                {
                    if (SelectedStatus != null)
                    {
                        pickMessage = "Attempting to pick " + quantityToPick + " of lot " + LotNumber + " with a status of " + SelectedStatus.Name + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName;
                    }
                    else
                    {
                        pickMessage = "Attempting to pick " + quantityToPick + " of lot " + LotNumber + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(SerialNumber))
                {
                    if (SelectedStatus != null)
                    {
                        pickMessage = "Attempting to pick serial number " + SerialNumber + " with a status of " + SelectedStatus.Name + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName;
                    }
                    else
                    {
                        pickMessage = "Attempting to pick serial number " + SerialNumber + " in units of " + SelectedUnitOfMeasure.UnitName + " for item " + ItemName + " from bin " + EnteredBin;
                    }
                }
                else
                {
                    if (SelectedStatus != null)
                    {
                        pickMessage = "Attempting to pick " + quantityToPick + " of item " + ItemName + " with a status of " + SelectedStatus.Name + " in units of " + SelectedUnitOfMeasure.UnitName;
                    }
                    else
                    {
                        pickMessage = "Attempting to pick " + quantityToPick + " of item " + ItemName + " in units of " + SelectedUnitOfMeasure.UnitName;
                    }
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(LotNumber))
                {
                    if (SelectedStatus != null)
                    {
                        pickMessage = "Attempting to pick " + quantityToPick + " of lot " + LotNumber + " with a status of " + SelectedStatus.Name + " for item " + ItemName;
                    }
                    else
                    {
                        pickMessage = "Attempting to pick " + quantityToPick + " of lot " + LotNumber + " for item " + ItemName;
                    }


                }
                else if (!string.IsNullOrWhiteSpace(SerialNumber))
                {
                    if (SelectedStatus != null)
                    {
                        pickMessage = "Attempting to pick serial number " + SerialNumber + " with a status of " + SelectedStatus.Name + " for item " + ItemName;
                    }
                    else
                    {
                        pickMessage = "Attempting to pick serial number " + SerialNumber + " for item " + ItemName;
                    }

                }
                else
                {

                    if (SelectedStatus != null)
                    {

                        pickMessage = "Attempting to pick " + quantityToPick + " of item " + ItemName + " with a status of " + SelectedStatus.Name;

                    }
                    else
                    {

                        pickMessage = "Attempting to pick " + quantityToPick + " of item " + ItemName;
                    }
                }
            }

            // The bin and tote suffixes are added after the branches so they apply to every
            // message variant.
            if (ShowBinControls)
            {
                pickMessage = pickMessage + " from bin " + EnteredBin;
            }

            if (TotePicking)
            {
                pickMessage = pickMessage + " using tote " + DestinationTote;
            }

            // The attempt is logged before any validation, so picks that are later rejected still
            // leave a log entry.
            loggingService.LogEvent("ItemPickingPageViewModel", pickMessage);

            // Suggestion enforcement runs only when the configuration requires following
            // suggestions and the first line carries pre-assigned inventory numbers. Otherwise the
            // method goes straight to the general over-picking check.
            if (configurationService.CompanyConfiguration.PickingConfiguration.MustFollowSuggestion && itemsToPick.First().PreAssignedInventoryNumbers.Count() > 0)
            {
                if (itemsToPick.First().InventoryItem.IsBinnedItem)
                {
                    // For binned items, the suggested inventory number comes from the walk route
                    // generator for the first line's item name and location.
                    suggestedInventoryNumber = walkRouteGenerator.GetInventoryNumberForItem(itemsToPick.First().InventoryItem.Name, itemsToPick.First().LocationID);
                }
                else
                {
                    // For non-binned items, all lines are searched for the first pre-assigned
                    // number whose picked amount (the dictionary value) is still below its
                    // Quantity. For example, with A picked 5 of 5 and B picked 2 of 4, B is
                    // suggested. The second break leaves the outer loop once a match is found.
                    foreach (var item in itemsToPick)
                    {
                        if (item.PreAssignedInventoryNumbers.Count > 0)
                        {
                            foreach (var inventoryNumber in item.PreAssignedInventoryNumbers.Keys)
                            {
                                if (item.PreAssignedInventoryNumbers[inventoryNumber] < inventoryNumber.Quantity)
                                {
                                    suggestedInventoryNumber = inventoryNumber.Name;
                                    break;
                                }
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(suggestedInventoryNumber))
                        {
                            break;
                        }
                    }
                }

                // If every pre-assigned number is already fully picked, the suggestion is empty
                // and none of the suggestion checks apply.
                if (!string.IsNullOrWhiteSpace(suggestedInventoryNumber))
                {

                    // Location is only enforced for binned items. When both bin and license plate
                    // controls show, a filled license plate is compared, otherwise the bin.
                    // String.Equals here is ordinal and case-sensitive, so "a1" does not match
                    // "A1".
                    if (itemsToPick.First().InventoryItem.IsBinnedItem)
                    {
                        if (ShowBinControls && ShowLicensePlateControls)
                        {
                            if (!string.IsNullOrWhiteSpace(EnteredLicensePlate))
                            {
                                if (!EnteredLicensePlate.Equals(suggestedLocationName))
                                {
                                    validationFailed = true;
                                    await ShowAlertDialog("Invalid Pick", "You must pick item " + ItemName + " following the provided suggestion as the suggestion is for a pre-assigned inventory number.", "OK");
                                    EnteredBin = "";
                                    RaisePropertyChanged("EnteredBin");
                                    eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Publish((1, true));
                                    return;
                                }
                            }
                            else
                            {
                                if (!EnteredBin.Equals(suggestedLocationName))
                                {
                                    validationFailed = true;
                                    await ShowAlertDialog("Invalid Pick", "You must pick item " + ItemName + " following the provided suggestion as the suggestion is for a pre-assigned inventory number.", "OK");
                                    EnteredBin = "";
                                    RaisePropertyChanged("EnteredBin");
                                    eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Publish((1, true));
                                    return;
                                }
                            }

                        }
                        else if (ShowBinOrLPControls)
                        {
                            // This branch handles the single combined bin-or-plate field, compared
                            // against the same suggested location name.
                            if (!EnteredBinOrLicensePlate.Equals(suggestedLocationName))
                            {
                                validationFailed = true;
                                await ShowAlertDialog("Invalid Pick", "You must pick item " + ItemName + " following the provided suggestion as the suggestion is for a pre-assigned inventory number.", "OK");
                                EnteredBinOrLicensePlate = "";
                                RaisePropertyChanged("EnteredBinOrLicensePlate");
                                eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Publish((1, true));
                                return;
                            }
                        }
                        else if (ShowBinControls)
                        {
                            if (!EnteredBin.Equals(suggestedLocationName))
                            {
                                validationFailed = true;
                                await ShowAlertDialog("Invalid Pick", "You must pick item " + ItemName + " following the provided suggestion as the suggestion is for a pre-assigned inventory number.", "OK");
                                EnteredBin = "";
                                RaisePropertyChanged("EnteredBin");
                                eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Publish((1, true));
                                return;
                            }
                        }
                    }

                    // When the inventory number picker is shown, the typed lot or serial is not
                    // compared here. Without it, the typed value must equal the suggestion
                    // exactly.
                    if (!ShowInventoryNumberPicker)
                    {
                        if (IsLotItem)
                        {
                            if (!LotNumber.Equals(suggestedInventoryNumber))
                            {
                                validationFailed = true;
                                await ShowAlertDialog("Invalid Pick", "You must pick item " + ItemName + " following the provided suggestion as the suggestion is for a pre-assigned inventory number.", "OK");
                                LotNumber = "";
                                RaisePropertyChanged("LotNumber");
                                eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Publish((6, true));
                                return;
                            }
                        }
                        else if (IsSerialItem)
                        {
                            if (!SerialNumber.Equals(suggestedInventoryNumber))
                            {
                                validationFailed = true;
                                await ShowAlertDialog("Invalid Pick", "You must pick item " + ItemName + " following the provided suggestion as the suggestion is for a pre-assigned inventory number.", "OK");
                                SerialNumber = "";
                                RaisePropertyChanged("SerialNumber");
                                eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Publish((7, true));
                                return;
                            }
                        }
                    }


                    // Without over-picking, the quantity may not exceed what is still open on the
                    // suggested number, summed over every line that pre-assigns a number with that
                    // name. For example, two lines each pre-assigning lot B with Quantity 4,
                    // picked 2 and 1, give possible 8 and picked 3, so at most 5 may be picked.
                    if (!configurationService.CompanyConfiguration.PickingConfiguration.AllowOverPicking)
                    {
                        foreach (var item in itemsToPick)
                        {
                            var preAssignedInventoryNumber = item.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.Name.Equals(suggestedInventoryNumber));

                            if (preAssignedInventoryNumber != null)
                            {
                                possibleQuantity += preAssignedInventoryNumber.Quantity;
                                pickedQuantity += item.PreAssignedInventoryNumbers[preAssignedInventoryNumber];
                            }
                        }

                        //so that we don't perform unnessecary calculations
                        if(SelectedUnitOfMeasure == null)
                        {
                            if(quantityToPick > (possibleQuantity - pickedQuantity))
                            {
                                validationFailed = true;
                            }
                        }
                        else
                        {
                            // With a unit selected, quantityToPick is converted through
                            // CalculateUOMQty between the first line's unit and the selected unit,
                            // then rounded to the configured precision before the comparison.
                            if(Math.Round(ApplicationCommon.CalculateUOMQty(quantityToPick, itemsToPick.First().LineItemUnitOfMeasure, SelectedUnitOfMeasure),
                                configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) > (possibleQuantity - pickedQuantity))
                            {
                                validationFailed = true;
                            }
                        }

                        // Only the quantity comparisons above can set validationFailed at this
                        // point, because every earlier failure has already returned.
                        if (validationFailed)
                        {
                            await ShowAlertDialog("Invalid Pick", "You must pick the suggested quantity or less than that for item " + ItemName + " as the suggestion is for a pre-assigned inventory number and over picking is not allowed.", "OK");
                            quantityToPick = 0;
                            RaisePropertyChanged("QuantityToPick");
                            eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Publish((8, true));
                            return;
                        }
                    }
                }
            }

            // This general over-picking guard also runs after a passed suggestion check. It limits
            // the quantity to the tote's remainder when tote picking, otherwise to
            // quantityRemaining.
            if (!configurationService.CompanyConfiguration.PickingConfiguration.AllowOverPicking)
            {
                if (TotePicking)
                {
                    // The tote's remainder is the sum of Remaining over lines whose Tote equals
                    // DestinationTote. For example, two lines in tote T1 with 3 and 2 remaining
                    // allow 5, so picking 6 is rejected. With a unit selected, the running total
                    // and each converted remainder are rounded to the configured precision at
                    // every step.
                    double totalTotePickable = 0;
                    foreach (var item in itemsToPick)
                    {
                        if (item.Tote == DestinationTote)
                        {
                            if (selectedUnitOfMeasure == null)
                            {
                                totalTotePickable += item.Remaining;
                            }
                            else
                            {
                                totalTotePickable = Math.Round(totalTotePickable, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) +
                                    Math.Round(ApplicationCommon.CalculateUOMQty(item.Remaining, selectedUnitOfMeasure, item.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                            }
                        }
                    }

                    // When over-picking is off and the quantity is positive, a tote matching no
                    // line totals 0 and is rejected here, before the tote validity check further
                    // down.
                    if (quantityToPick > totalTotePickable)
                    {
                        await ShowAlertDialog("Invalid Pick", "Over picking is not enabled, you cannot pick more than the remaining quantity for the entered tote.", "OK");
                        quantityToPick = 0;
                        RaisePropertyChanged("QuantityToPick");
                        eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Publish((8, true));
                        return;
                    }
                }
                else if (quantityToPick > quantityRemaining)
                {
                    await ShowAlertDialog("Invalid Pick", "Over picking is not enabled, you cannot pick more than the remaining quantity.", "OK");

                    if (!IsSerialItem)
                    {
                        quantityToPick = 0;
                        RaisePropertyChanged("QuantityToPick");
                        eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Publish((8, true));
                    }

                    return;
                }
            }

            // The first line's location must appear in itemLocations. The location found is what
            // PickValidation or PickValidationForLicensePlates receives.
            itemLocation = itemLocations.FirstOrDefault(x => x.InternalID == itemsToPick.First().LocationID);

            if (itemLocation is null)
            {
                await ShowAlertDialog("Invalid Pick", "No location data received for item " + ItemName + ".", "OK");
                loggingService.LogEvent("ItemPickingPageViewModel", "Pick(...) - Item " + ItemName + " doesn't exist in provided location data.", BrisaRex.LoggingEnums.LogLevel.Error);
                return;
            }

            // When the tote can be typed, it must match some line's tote. The list of valid totes
            // is built with trailing separators and the last two characters are cut. For example,
            // T1 and T2 give "T1, T2, ", which becomes "T1, T2".
            if (TotePicking && CanEnterTote)
            {
                if (!itemsToPick.Any(x => x.Tote.Equals(DestinationTote)))
                {
                    var totes = "";

                    foreach (var item in itemsToPick)
                    {
                        totes = totes + item.Tote + ", ";
                    }

                    totes = totes.Substring(0, totes.Length - 2);
                    await ShowAlertDialog("Invalid Pick", "Tote number provided is invalid. Valid totes are " + totes + ".", "OK");
                    DestinationTote = "";
                    RaisePropertyChanged("DestinationTote");
                    eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Publish((4, true));
                    return;
                }
            }

            // With status controls shown and a bin entry field present, an empty status list is
            // treated as an invalid bin. The field that was visible is the one cleared.
            if (ShowInventoryStatusControls)
            {
                if (ShowBinControls || ShowBinOrLPControls)
                {
                    if (!AvailableInventoryStatuses.Any())
                    {
                        await ShowAlertDialog("Invalid Pick", "The bin to pick from is invalid", "OK");

                        if (ShowBinControls)
                        {
                            EnteredBin = "";
                            RaisePropertyChanged("EnteredBin");
                            eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Publish((1, true));
                        }
                        else if (ShowBinOrLPControls)
                        {
                            EnteredBinOrLicensePlate = "";
                            RaisePropertyChanged("EnteredBinOrLicensePlate");
                            eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Publish((2, true));
                        }

                        return;
                    }
                }

                // A status is required whenever status controls are shown.
                if (SelectedStatus is null)
                {
                    await ShowAlertDialog("Invalid Pick", "An inventory status must be selected when picking this item.", "OK");
                    return;
                }
            }


            // The kit limit starts with, for each kit containing the first line's item and having
            // a recorded maximum, the maximum kit count times the component's required quantity,
            // rounded to a whole number. Lines that are kit items then subtract Picked, and other
            // lines add Remaining. For example, a kit maximum of 3 needing 2 each gives 6; a kit
            // line with 1 picked leaves 5; a standalone line with 4 remaining gives 9.
            if(kitsToPick != null && kitsToPick.Any())
            {
                double totalPickableQty = 0;

                foreach(var kit in kitsToPick)
                {
                    var componentToFindMax = kit.ItemPickingModels.FirstOrDefault(x => x.InventoryItem.InternalID == itemsToPick.First().InventoryItem.InternalID);
                    if (componentToFindMax != null && maximumKitPickQuantities.TryGetValue(kit.KitInternalID, out double maxKitQty))
                    {
                        totalPickableQty += Math.Round(maxKitQty * kit.RequiredComponentQuantities[componentToFindMax], 0);
                    }
                }

                foreach(var component in itemsToPick)
                {
                    if (component.KitItem)
                    {
                        totalPickableQty -= component.Picked;
                    }
                    else
                    {
                        totalPickableQty += component.Remaining;
                    }
                }

                if(quantityToPick > totalPickableQty)
                {
                    // A positive limit is shown as the amount to pick. Zero or less means nothing
                    // more can be picked for this item.
                    if(totalPickableQty > 0)
                    {
                        await ShowAlertDialog("Invalid Pick", "Due to remaining quantity available for this item and the line items that must be fulfilled" +
                        " you must pick the suggested amount of " + totalPickableQty + " for this item.", "OK");
                    }
                    else
                    {
                        await ShowAlertDialog("Invalid Pick", "Due to remaining quantity available for this item and the line items that must be fulfilled" +
                        " no more quantity can be picked for this item.", "OK");
                    }

                    quantityToPick = 0;
                    RaisePropertyChanged("QuantityToPick");
                    eventAggregator.GetEvent<Events.RequestControlFocusEvent>().Publish((8, true));
                    return;
                }
            }

            bool picked;

            // The two validators return whether the pick went through. On false, nothing below
            // runs, so the entered values stay for correction.
            if (licensePlates == null)
            {
                picked = await PickValidation(itemLocation);
            }
            else
            {
                picked = await PickValidationForLicensePlates(itemLocation);
            }

            if (!picked)
            {
                return;
            }


            // Only standard scanning mode clears the entry fields after a pick; fast scan keeps
            // them apart from serial numbers. Several resets write backing fields directly, so the
            // interface learns of them only through the RaisePropertyChanged calls further down.
            if (configurationService.CompanyConfiguration.PickingConfiguration.ScanningMode == PickingConfiguration.StandardScanningMode)
            {

                // In standard item picking mode, the bin is always cleared. The status is reset
                // for binned items and serial items, and for non-binned lot items only when more
                // than one status was available.
                if(configurationService.CompanyConfiguration.PickingConfiguration.ItemPickingMode == PickingConfiguration.StandardItemPickingMode)
                {
                    EnteredBin = "";
                    if(itemsToPick.First().InventoryItem.IsBinnedItem)
                    {
                        selectedStatus = null;
                        CanChangeInventoryStatus = true;
                        AvailableInventoryStatuses.Clear();
                    }
                    else
                    {
                        if(IsLotItem && AvailableInventoryStatuses.Count() > 1)
                        {
                            selectedStatus = null;
                            CanChangeInventoryStatus = true;
                            AvailableInventoryStatuses.Clear();
                        }

                        if(IsSerialItem)
                        {
                            selectedStatus = null;
                            CanChangeInventoryStatus = true;
                            AvailableInventoryStatuses.Clear();
                        }
                    }
                }
                else
                {
                    // In the other item picking mode, the bin is kept. The status is reset only
                    // for binned lot items or serial items that had more than one status to choose
                    // from.
                    if(itemsToPick.First().InventoryItem.IsBinnedItem && IsLotItem && AvailableInventoryStatuses.Count() > 1)
                    {
                        selectedStatus = null;
                        CanChangeInventoryStatus = true;
                        AvailableInventoryStatuses.Clear();
                    }

                    if(IsSerialItem && AvailableInventoryStatuses.Count() > 1)
                    {
                        selectedStatus = null;
                        CanChangeInventoryStatus = true;
                        AvailableInventoryStatuses.Clear();
                    }
                }

                if (CanEnterTote)
                {
                    DestinationTote = "";
                }

                enteredBinOrLicensePlate = "";
                enteredLicensePlate = "";
                LotNumber = "";
                selectedInventoryNumber = "";
                quantityToPick = 0;
            }

            // Serial entries are cleared in every scanning mode, since each serial number is
            // picked at most once.
            if (IsSerialItem)
            {
                SerialNumber = "";
                selectedInventoryNumber = "";
            }


            // The default bin only refills a bin field that is empty after the reset, so a bin
            // kept by the other picking mode is not overwritten.
            if (!string.IsNullOrWhiteSpace(defaultBinFieldValue))
            {
                if (ShowBinControls && string.IsNullOrWhiteSpace(EnteredBin))
                {
                    EnteredBin = defaultBinFieldValue;
                }
                else if (ShowBinOrLPControls && string.IsNullOrWhiteSpace(EnteredBinOrLicensePlate))
                {
                    EnteredBinOrLicensePlate = defaultBinFieldValue;
                }
            }


            // The default quantity is only applied in standard scanning mode, matching the
            // quantity reset at 511.
            if(defaultQuantityFieldValue > 0)
            {
                if(configurationService.CompanyConfiguration.PickingConfiguration.ScanningMode == PickingConfiguration.StandardScanningMode)
                {
                    quantityToPick = defaultQuantityFieldValue;
                }
            }

            // These notifications cover both fields assigned directly and the totals changed by
            // the pick, so the page shows the post-pick state.
            RaisePropertyChanged("EnteredBin");
            RaisePropertyChanged("EnteredLicensePlate");
            RaisePropertyChanged("EnteredBinOrLicensePlate");
            RaisePropertyChanged("DestinationTote");
            RaisePropertyChanged("LotNumber");
            RaisePropertyChanged("SerialNumber");
            RaisePropertyChanged("SelectedStatus");
            RaisePropertyChanged("CanChangeInventoryStatus");
            RaisePropertyChanged("QuantityToPick");
            RaisePropertyChanged("QuantityPicked");
            RaisePropertyChanged("QuantityRemaining");

            // The inventory number list is rebuilt after the pick. The fast-scanned lot saved at
            // the start is reselected only if the rebuilt list still offers it.
            if (ShowInventoryNumberPicker)
            {
                UpdateAvailableInventoryNumbers();
                
                if(!string.IsNullOrWhiteSpace(fastScannedLotNumber))
                {
                    if(AvailableInventoryNumbers.Contains(fastScannedLotNumber))
                    {
                        selectedInventoryNumber = fastScannedLotNumber;
                    }
                }

                RaisePropertyChanged("SelectedInventoryNumber");
            }

            // The bin and license plate focus flags are set only when no dialog is showing.
            if (!DialogShown)
            {
                setBinFocus = true;
                setLicensePlateFocus = true;

            }

            // With nothing left to pick and over-picking off, the page goes back. With
            // over-picking on, the user stays and may keep picking. A zero suggested amount with
            // quantity still remaining also leads to SetControlFocus, as in the outer else branch.
            if (quantityRemaining == 0 || suggestedAmount == 0)
            {
                if (quantityRemaining == 0 && !configurationService.CompanyConfiguration.PickingConfiguration.AllowOverPicking)
                {
                    await NavigateToPreviousPage();
                }
                else
                {
                    SetControlFocus();
                }
            }
            else
            {
                SetControlFocus();
            }
        }
        #endregion
    }
}
