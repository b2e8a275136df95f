/*
 * Works out which inventory statuses can be offered when picking the current item. It uses the
 * first entry of itemsToPick as the item, and reads that item's location and its lot, serial and
 * bin rules. The method reads state shared with the rest of the partial view model: the
 * configuration service, the loaded itemLocations and licensePlates, the Show* layout flags and
 * the text the user has entered. It first decides whether enough has been entered to compute
 * anything. It then collects statuses either from license plate lookups through
 * PickingWorkflowCommon or by walking the location's bins. Finally it sets
 * CanChangeInventoryStatus and, when only one status exists, selects it.
 */
namespace MisaVio.ViewModels
{
    using MisaVio.Common;
    using System.Linq;
    using BrisaRex.DataObjects;
    using Prism.Navigation;
    using MisaVio.Models;
    using MisaVio.Services;
    using Prism.Services;
    using System.Collections.Generic;
    using System;

    public partial class ItemPickingPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Rebuilds AvailableInventoryStatuses as a list of statuses that are unique by InternalID,
        /// kept in the order they are first met. Nothing happens when inventory statuses are
        /// disabled in the sales configuration or the item is a non-inventory item. The list is
        /// only cleared and rebuilt once the readiness checks below pass; otherwise the previous
        /// list and CanChangeInventoryStatus stay as they were. Each call reads the values
        /// currently on screen, so its result reflects only the latest entries.
        /// </summary>
        private void UpdateAvailableInventoryStatuses()
        {
            // Readiness flag: once true, the list is cleared and rebuilt. Each layout branch below
            // sets it when its required entry is present and, for lot or serial items, an
            // inventory number is known.
            bool pickingFromSelectedBin = false;
            // Set for the layouts that include license plates: bin and plate, plate only, or the
            // combined bin-or-plate field. When true, statuses come from the PickingWorkflowCommon
            // lookup; when false, they come from a direct walk of the location's bins.
            bool pickingFromSelectedLicensePlate = false;
            // Stays empty for items that are neither lot nor serial. An empty or whitespace value
            // turns off every lot, serial and inventory-number filter further down, so every
            // matching plate item or bin contributes its status.
            string inventoryNumber = "";
            Location location = null;
            (List<LicensePlate> licensePlates, List<Bin> bins) binsAndLicensePlates = (null, null);

            // The && short-circuits, so itemsToPick.First() is only evaluated when the feature is
            // on. itemsToPick must then hold at least one entry, because First() throws on an
            // empty sequence.
            if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled && !itemsToPick.First().InventoryItem.IsNonInventoryItem())
            {
                // The number comes from the picker when it is shown, otherwise from the typed
                // field. Lot items read LotNumber and serial items read SerialNumber.
                if (IsLotItem)
                {
                    if (ShowInventoryNumberPicker)
                    {
                        inventoryNumber = SelectedInventoryNumber;
                    }
                    else
                    {
                        inventoryNumber = LotNumber;
                    }
                }
                else if (IsSerialItem)
                {
                    if (ShowInventoryNumberPicker)
                    {
                        inventoryNumber = SelectedInventoryNumber;
                    }
                    else
                    {
                        inventoryNumber = SerialNumber;
                    }
                }

                // The combined bin-and-plate layout is tested first because ShowBinControls alone
                // would also match it. For example, take both controls shown, EnteredBin "A-01",
                // no plate and a plain item: both flags end up true and the bin-and-plate lookup
                // runs.
                if (ShowBinControls && ShowLicensePlateControls)
                {
                    // Set before any entry is checked, so the plate path is chosen by layout
                    // alone; readiness still waits for input.
                    pickingFromSelectedLicensePlate = true;
                    // Either field is enough: a bin without a plate, or a plate without a bin,
                    // lets the lookup proceed.
                    if (!string.IsNullOrWhiteSpace(EnteredBin) || !string.IsNullOrWhiteSpace(EnteredLicensePlate))
                    {
                        // Lot and serial items also need a non-blank inventory number. A lot item
                        // with the picker shown but nothing selected therefore stays not ready
                        // even after a bin is entered, and the old list is kept.
                        if (IsLotItem || IsSerialItem)
                        {
                            if (!string.IsNullOrWhiteSpace(inventoryNumber))
                            {
                                pickingFromSelectedBin = true;
                            }
                        }
                        else
                        {
                            // Plain items need only the entered bin or plate.
                            pickingFromSelectedBin = true;
                        }
                    }
                }
                else if (ShowBinControls)
                {
                    // The bin-only layout leaves pickingFromSelectedLicensePlate false, which
                    // sends the rebuild through the direct bin walk further down.
                    if (!string.IsNullOrWhiteSpace(EnteredBin))
                    {
                        if (IsLotItem || IsSerialItem)
                        {
                            if (!string.IsNullOrWhiteSpace(inventoryNumber))
                            {
                                pickingFromSelectedBin = true;
                            }
                        }
                        else
                        {
                            pickingFromSelectedBin = true;
                        }
                    }
                }
                else if (ShowLicensePlateControls)
                {
                    // Plate-only layout: readiness depends on EnteredLicensePlate alone, and the
                    // plate lookup is used.
                    pickingFromSelectedLicensePlate = true;
                    if (!string.IsNullOrWhiteSpace(EnteredLicensePlate))
                    {
                        if (IsLotItem || IsSerialItem)
                        {
                            if (!string.IsNullOrWhiteSpace(inventoryNumber))
                            {
                                pickingFromSelectedBin = true;
                            }
                        }
                        else
                        {
                            pickingFromSelectedBin = true;
                        }
                    }
                }
                else if (ShowBinOrLPControls)
                {
                    // One text field holds either a bin or a plate, so only
                    // EnteredBinOrLicensePlate is checked here. The lookup later decides which of
                    // the two it names.
                    pickingFromSelectedLicensePlate = true;
                    if (!string.IsNullOrWhiteSpace(EnteredBinOrLicensePlate))
                    {
                        if (IsLotItem || IsSerialItem)
                        {
                            if (!string.IsNullOrWhiteSpace(inventoryNumber))
                            {
                                pickingFromSelectedBin = true;
                            }
                        }
                        else
                        {
                            pickingFromSelectedBin = true;
                        }
                    }
                }
                else
                {
                    // With no bin or plate controls, nothing needs to be entered. Plain items are
                    // ready at once, and lot or serial items are ready as soon as an inventory
                    // number exists.
                    if (IsLotItem || IsSerialItem)
                    {
                        if (!string.IsNullOrWhiteSpace(inventoryNumber))
                        {
                            pickingFromSelectedBin = true;
                        }
                    }
                    else
                    {
                        pickingFromSelectedBin = true;
                    }
                }

                // When not ready, the previous statuses remain, so the list may still reflect an
                // earlier entry until the input is complete.
                if (pickingFromSelectedBin)
                {
                    // Cleared before the rebuild so statuses from earlier entries don't mix with
                    // the new ones. The duplicate checks below rely on starting from an empty
                    // list.
                    AvailableInventoryStatuses.Clear();
                    // The location is matched by InternalID against the first item's LocationID,
                    // among the locations already loaded in itemLocations.
                    location = itemLocations.FirstOrDefault(x => x.InternalID == itemsToPick.First().LocationID);

                    // With no matching location the list stays empty. The CanChangeInventoryStatus
                    // update at the end is then skipped, leaving its old value.
                    if (location != null)
                    {
                        // The layout flag set above chooses between the license plate lookup and
                        // the direct bin walk.
                        if (pickingFromSelectedLicensePlate == true)
                        {
                            // Bin-and-plate layout: the entered bin and plate both go into the
                            // lookup, with the combined bin-or-plate text left empty.
                            if (ShowBinControls == true && ShowLicensePlateControls == true) // Picking from bin and license plate
                            {
                                binsAndLicensePlates = PickingWorkflowCommon.GetItemBinDataWhenPickingFromLicensePlate(location, itemsToPick.First().InventoryItem, licensePlates, null, ShowInventoryStatusControls, EnteredBin, EnteredLicensePlate, "");

                                // Three outcomes are handled: plates and bins both found, only
                                // plates found, or no plates. In the last case, whatever bins came
                                // back are used.
                                if (binsAndLicensePlates.licensePlates.Count > 0 && binsAndLicensePlates.bins.Count > 0)
                                {
                                    // A single plate is read item by item. With several plates,
                                    // the returned bins are used instead.
                                    if (binsAndLicensePlates.licensePlates.Count == 1)
                                    {
                                        foreach (var itemData in binsAndLicensePlates.licensePlates.First().LicensePlateItems)
                                        {
                                            // With an inventory number, only plate items carrying
                                            // that lot or serial count; without one, every item's
                                            // status is taken.
                                            if(!string.IsNullOrWhiteSpace(inventoryNumber))
                                            {
                                                // The item's own IsLotItem and IsSerialItem flags
                                                // choose which field to compare. string.Equals here
                                                // is ordinal and case-sensitive, so "lot1" does not
                                                // match "LOT1".
                                                if (itemsToPick.First().InventoryItem.IsLotItem == true)
                                                {
                                                    if (itemData.LotNumber.Equals(inventoryNumber) == false)
                                                    {
                                                        continue;
                                                    }
                                                }
                                                else
                                                {
                                                    if (itemsToPick.First().InventoryItem.IsSerialItem == true)
                                                    {
                                                        if (itemData.SerialNumber.Equals(inventoryNumber) == false)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }

                                                // Statuses are unique by InternalID and keep
                                                // first-seen order. For example, plate items with
                                                // statuses A, B, A give [A, B], which later lets the
                                                // user choose between them.
                                                if (AvailableInventoryStatuses.Any(x => x.InternalID == itemData.InventoryStatus.InternalID) == false)
                                                {
                                                    AvailableInventoryStatuses.Add(itemData.InventoryStatus);
                                                }
                                            }
                                            else
                                            {
                                                if (AvailableInventoryStatuses.Any(x => x.InternalID == itemData.InventoryStatus.InternalID) == false)
                                                {
                                                    AvailableInventoryStatuses.Add(itemData.InventoryStatus);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Several plates matched, so each returned bin is checked
                                        // instead. A bin only counts when
                                        // ApplicationCommon.GetRemainingQuantityInBin reports more
                                        // than zero left; the call is given the loaded
                                        // licensePlates and the picking unit-of-measure precision.
                                        foreach (var bin in binsAndLicensePlates.bins)
                                        {
                                            if(!string.IsNullOrWhiteSpace(inventoryNumber))
                                            {
                                                // Both conditions must hold: the bin's data for this
                                                // item must list the inventory number by Name, and
                                                // quantity must remain for it. The && skips the
                                                // quantity call when the number isn't listed.
                                                // BinData is indexed by the item's InternalID.
                                                if(bin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.Any(x => x.Name.Equals(inventoryNumber)) == true &&
                                                    ApplicationCommon.GetRemainingQuantityInBin(licensePlates, bin, itemsToPick.First().InventoryItem, inventoryNumber, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) > 0)
                                                {
                                                    if (AvailableInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID) == false)
                                                    {
                                                        AvailableInventoryStatuses.Add(bin.InventoryStatus);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Without an inventory number, the remaining
                                                // quantity is asked for with an empty number, and
                                                // any bin with quantity left adds its status.
                                                if (ApplicationCommon.GetRemainingQuantityInBin(licensePlates, bin, itemsToPick.First().InventoryItem, "", configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) > 0)
                                                {
                                                    if (AvailableInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID) == false)
                                                    {
                                                        AvailableInventoryStatuses.Add(bin.InventoryStatus);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (binsAndLicensePlates.licensePlates.Count > 0)
                                {
                                    // Plates without bins: statuses are read only when exactly one
                                    // plate came back. Two or more plates add nothing, leaving the
                                    // list empty and CanChangeInventoryStatus false.
                                    if (binsAndLicensePlates.licensePlates.Count == 1)
                                    {
                                        foreach (var itemData in binsAndLicensePlates.licensePlates.First().LicensePlateItems)
                                        {
                                            if (!string.IsNullOrWhiteSpace(inventoryNumber))
                                            {
                                                if (itemsToPick.First().InventoryItem.IsLotItem == true)
                                                {
                                                    if (itemData.LotNumber.Equals(inventoryNumber) == false)
                                                    {
                                                        continue;
                                                    }
                                                }
                                                else
                                                {
                                                    if (itemsToPick.First().InventoryItem.IsSerialItem == true)
                                                    {
                                                        if (itemData.SerialNumber.Equals(inventoryNumber) == false)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }

                                                if (AvailableInventoryStatuses.Any(x => x.InternalID == itemData.InventoryStatus.InternalID) == false)
                                                {
                                                    AvailableInventoryStatuses.Add(itemData.InventoryStatus);
                                                }
                                            }
                                            else
                                            {
                                                if (AvailableInventoryStatuses.Any(x => x.InternalID == itemData.InventoryStatus.InternalID) == false)
                                                {
                                                    AvailableInventoryStatuses.Add(itemData.InventoryStatus);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // No plates came back, so the returned bins supply the
                                    // statuses. They are filtered by inventory number but, unlike
                                    // the several-plates case above, without a remaining-quantity
                                    // check.
                                    foreach (var bin in binsAndLicensePlates.bins)
                                    {
                                        if (!string.IsNullOrWhiteSpace(inventoryNumber))
                                        {
                                            if (bin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.Any(x => x.Name.Equals(inventoryNumber)) == true)
                                            {
                                                if (AvailableInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID) == false)
                                                {
                                                    AvailableInventoryStatuses.Add(bin.InventoryStatus);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (AvailableInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID) == false)
                                            {
                                                AvailableInventoryStatuses.Add(bin.InventoryStatus);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (ShowBinOrLPControls == true)
                            {
                                // Combined layout: the single entered text goes in as the last
                                // text argument, with the bin and plate texts left empty. The
                                // returned plates and bins show whether it named a plate or a bin.
                                binsAndLicensePlates = PickingWorkflowCommon.GetItemBinDataWhenPickingFromLicensePlate(location, itemsToPick.First().InventoryItem, licensePlates, null, ShowInventoryStatusControls, "", "", EnteredBinOrLicensePlate);

                                if (binsAndLicensePlates.licensePlates.Count > 0 && binsAndLicensePlates.bins.Count > 0)
                                {
                                    // If any returned plate's number equals the entered text
                                    // (ordinal comparison), the text is treated as a plate.
                                    if (binsAndLicensePlates.licensePlates.Any(x => x.LicensePlateNumber.Equals(EnteredBinOrLicensePlate)))
                                    {
                                        // Items are read from the first plate in the returned
                                        // list.
                                        foreach (var itemData in binsAndLicensePlates.licensePlates.First().LicensePlateItems)
                                        {
                                            if (!string.IsNullOrWhiteSpace(inventoryNumber))
                                            {
                                                if (itemsToPick.First().InventoryItem.IsLotItem == true)
                                                {
                                                    if (itemData.LotNumber.Equals(inventoryNumber) == false)
                                                    {
                                                        continue;
                                                    }
                                                }
                                                else
                                                {
                                                    if (itemsToPick.First().InventoryItem.IsSerialItem == true)
                                                    {
                                                        if (itemData.SerialNumber.Equals(inventoryNumber) == false)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }

                                                if (AvailableInventoryStatuses.Any(x => x.InternalID == itemData.InventoryStatus.InternalID) == false)
                                                {
                                                    AvailableInventoryStatuses.Add(itemData.InventoryStatus);
                                                }
                                            }
                                            else
                                            {
                                                if (AvailableInventoryStatuses.Any(x => x.InternalID == itemData.InventoryStatus.InternalID) == false)
                                                {
                                                    AvailableInventoryStatuses.Add(itemData.InventoryStatus);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The text matched no plate number, so it is treated as a
                                        // bin. The returned bins are used, filtered by inventory
                                        // number only and with no remaining-quantity check.
                                        foreach (var bin in binsAndLicensePlates.bins)
                                        {
                                            if (!string.IsNullOrWhiteSpace(inventoryNumber))
                                            {
                                                if (bin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.Any(x => x.Name.Equals(inventoryNumber)) == true)
                                                {
                                                    if (AvailableInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID) == false)
                                                    {
                                                        AvailableInventoryStatuses.Add(bin.InventoryStatus);
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                if (AvailableInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID) == false)
                                                {
                                                    AvailableInventoryStatuses.Add(bin.InventoryStatus);
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (binsAndLicensePlates.licensePlates.Count > 0)
                                {
                                    // Only plates came back, so the first plate's items are read
                                    // whatever the number of plates. The bin-and-plate layout, by
                                    // contrast, requires exactly one plate.
                                    foreach (var itemData in binsAndLicensePlates.licensePlates.First().LicensePlateItems)
                                    {
                                        if (!string.IsNullOrWhiteSpace(inventoryNumber))
                                        {
                                            if (itemsToPick.First().InventoryItem.IsLotItem == true)
                                            {
                                                if (itemData.LotNumber.Equals(inventoryNumber) == false)
                                                {
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                if (itemsToPick.First().InventoryItem.IsSerialItem == true)
                                                {
                                                    if (itemData.SerialNumber.Equals(inventoryNumber) == false)
                                                    {
                                                        continue;
                                                    }
                                                }
                                            }

                                            if (AvailableInventoryStatuses.Any(x => x.InternalID == itemData.InventoryStatus.InternalID) == false)
                                            {
                                                AvailableInventoryStatuses.Add(itemData.InventoryStatus);
                                            }
                                        }
                                        else
                                        {
                                            if (AvailableInventoryStatuses.Any(x => x.InternalID == itemData.InventoryStatus.InternalID) == false)
                                            {
                                                AvailableInventoryStatuses.Add(itemData.InventoryStatus);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // No plates came back, so bins supply the statuses; an empty
                                    // bin list leaves the list empty and the picker locked.
                                    foreach (var bin in binsAndLicensePlates.bins)
                                    {
                                        if (!string.IsNullOrWhiteSpace(inventoryNumber))
                                        {
                                            if (bin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.Any(x => x.Name.Equals(inventoryNumber)) == true)
                                            {
                                                if (AvailableInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID) == false)
                                                {
                                                    AvailableInventoryStatuses.Add(bin.InventoryStatus);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (AvailableInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID) == false)
                                            {
                                                AvailableInventoryStatuses.Add(bin.InventoryStatus);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Remaining plate layout: only the entered plate goes into the
                                // lookup, with the bin and combined texts left empty.
                                binsAndLicensePlates = PickingWorkflowCommon.GetItemBinDataWhenPickingFromLicensePlate(location, itemsToPick.First().InventoryItem, licensePlates, null, ShowInventoryStatusControls, "", EnteredLicensePlate, "");

                                // Statuses are read only when exactly one plate matches. None or
                                // several leave the list empty, so CanChangeInventoryStatus ends
                                // false.
                                if (binsAndLicensePlates.licensePlates.Count == 1)
                                {
                                    foreach (var itemData in binsAndLicensePlates.licensePlates.First().LicensePlateItems)
                                    {
                                        if (!string.IsNullOrWhiteSpace(inventoryNumber))
                                        {
                                            if (itemsToPick.First().InventoryItem.IsLotItem == true)
                                            {
                                                if (itemData.LotNumber.Equals(inventoryNumber) == false)
                                                {
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                if (itemsToPick.First().InventoryItem.IsSerialItem == true)
                                                {
                                                    if (itemData.SerialNumber.Equals(inventoryNumber) == false)
                                                    {
                                                        continue;
                                                    }
                                                }
                                            }

                                            if (AvailableInventoryStatuses.Any(x => x.InternalID == itemData.InventoryStatus.InternalID) == false)
                                            {
                                                AvailableInventoryStatuses.Add(itemData.InventoryStatus);
                                            }
                                        }
                                        else
                                        {
                                            if (AvailableInventoryStatuses.Any(x => x.InternalID == itemData.InventoryStatus.InternalID) == false)
                                            {
                                                AvailableInventoryStatuses.Add(itemData.InventoryStatus);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Non-plate path, reached from the bin-only or no-control layouts.
                            // With zones enabled, bins reached through the location's zones for
                            // this item are walked first.
                            if (configurationService.CompanyConfiguration.EnabledFeatures.Zones == true)
                            {
                                // Zones and their bins come from the location's per-item lookups,
                                // keyed by the item's InternalID.
                                foreach (var z in location.GetZonesForItem(itemsToPick.First().InventoryItem.InternalID))
                                {
                                    foreach (var bin in z.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                                    {
                                        // For binned items, only the bin whose name exactly equals
                                        // EnteredBin counts; if EnteredBin is null or matches no
                                        // bin, the item adds nothing. Items that aren't binned
                                        // take every bin's status.
                                        if (itemsToPick.First().InventoryItem.IsBinnedItem == true && bin.BinName.Equals(EnteredBin) == false)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            if (!string.IsNullOrWhiteSpace(inventoryNumber))
                                            {
                                                // For lot or serial items, a bin counts only when
                                                // its data for this item lists the inventory number
                                                // by Name.
                                                if (bin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.Any(x => x.Name.Equals(inventoryNumber)) == true)
                                                {
                                                    if (AvailableInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID) == false)
                                                    {
                                                        AvailableInventoryStatuses.Add(bin.InventoryStatus);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (AvailableInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID) == false)
                                                {
                                                    AvailableInventoryStatuses.Add(bin.InventoryStatus);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The location's own bins for the item are walked as well, whether or
                            // not zones are enabled. A status already added from a zone bin is
                            // skipped by the InternalID check, so a bin seen twice adds its status
                            // once.
                            foreach (var bin in location.GetBinsForItem(itemsToPick.First().InventoryItem.InternalID))
                            {
                                if (itemsToPick.First().InventoryItem.IsBinnedItem == true && bin.BinName.Equals(EnteredBin) == false)
                                {
                                    continue;
                                }
                                else
                                {
                                    if (!string.IsNullOrWhiteSpace(inventoryNumber))
                                    {
                                        if (bin.BinData[itemsToPick.First().InventoryItem.InternalID].InventoryNumbers.Any(x => x.Name.Equals(inventoryNumber)) == true)
                                        {
                                            if (AvailableInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID) == false)
                                            {
                                                AvailableInventoryStatuses.Add(bin.InventoryStatus);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (AvailableInventoryStatuses.Any(x => x.InternalID == bin.InventoryStatus.InternalID) == false)
                                        {
                                            AvailableInventoryStatuses.Add(bin.InventoryStatus);
                                        }
                                    }
                                }
                            }
                        }

                        // The outcome sets the picker state. One status is chosen for the user and
                        // locked, several statuses let the user choose, and none locks the picker.
                        if (AvailableInventoryStatuses.Count == 1)
                        {
                            // Assigns the field and raises the notification for SelectedStatus by
                            // hand, because a plain field assignment raises none. Bindings on
                            // SelectedStatus and CanChangeInventoryStatus refresh only through
                            // these two calls.
                            selectedStatus = AvailableInventoryStatuses.First();
                            CanChangeInventoryStatus = false;
                            RaisePropertyChanged("SelectedStatus");
                            RaisePropertyChanged("CanChangeInventoryStatus");
                        }
                        else if (AvailableInventoryStatuses.Count > 1)
                        {
                            // Several statuses were found, so the user must choose; selectedStatus
                            // is left as it was.
                            CanChangeInventoryStatus = true;
                            RaisePropertyChanged("CanChangeInventoryStatus");                       
                        }
                        else
                        {
                            // No status was found, so there is nothing to choose. For example, a
                            // plate-only entry that matches two plates ends here.
                            CanChangeInventoryStatus = false;
                            RaisePropertyChanged("CanChangeInventoryStatus");
                        }
                    }
                }
            }
        }
    }
}
