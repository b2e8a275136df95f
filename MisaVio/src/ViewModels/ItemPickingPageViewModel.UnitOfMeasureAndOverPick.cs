/*
 * Applies a scanned pick quantity to the order rows of the current item.
 * UpdatePickingModelsForUnitOfMeasure walks itemsToPick, limited to DestinationTote when one is
 * set, and takes quantity from each row in turn. For each row it updates Picked, Remaining and the
 * pre-assigned inventory number counts, and reports that row's share through
 * UpdatePickingOperations. Any quantity no row can absorb goes to OverPickItem. OverPickItem
 * either opens an over-commit dialog when several orders share the pick or adds the surplus to a
 * single row. Both methods regenerate the walk route through walkRouteGenerator when an inventory
 * number is used up or a bin shows none available, and both round with the configured
 * unit-of-measure precision.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;

using MisaVio.Common;
using MisaVio.Services;
using MisaVio.Models;

using Prism.AppModel;
using Prism.Commands;
using Prism.Common;
using Prism.Navigation;

using Xamarin.Forms;
using Xamarin.CommunityToolkit.Extensions;

using BrisaRex;
using BrisaRex.DataObjects;
using Prism.Services.Dialogs;

namespace MisaVio.ViewModels
{
    public partial class ItemPickingPageViewModel : ViewModelBase, IInitialize
    {
        #region Methods
        /// <summary>
        /// Starts from the field quantityToPick and hands it out row by row until nothing is left.
        /// binToPickFrom only selects the bin whose stock is checked, and pickedFromLP is passed
        /// through to UpdatePickingOperations and OverPickItem. Non-serial quantities can spread
        /// over several rows. The serial branch takes one unit from a single row and then stops.
        /// </summary>
        private void UpdatePickingModelsForUnitOfMeasure(string binToPickFrom, LicensePlate pickedFromLP)
        {
            // inventoryNumber: value used to check if we need to set an Inventory Number Complete. This is the inventory number saved in the Walk Route
            // pickedInventoryNumber: value used when saving in VALNETIA dB this inventory number
            string inventoryNumber = "";
            string pickedInventoryNumber = "";

            // localQuantityToPick is the part of the scan not yet assigned to a row. The two
            // "EntireRows" values hold a row's QuantityToPick and Remaining, converted so they can
            // be compared with it.
            double localQuantityToPick, currentOrderQuantityToPickFromEntireRows, currentOrderRemainingQuantityFromEntireRows;
            // updateLocations marks a row whose matching pre-assigned number still has room. When
            // it is set together with pickingModelInventoryNumber, the row is filled through that
            // number instead of as a whole row.
            bool updateLocations = false;
            bool quantityAvailableAtLocation = true;
            PreAssignedInventoryNumber pickingModelInventoryNumber = null;

            localQuantityToPick = quantityToPick;

            // Lot and serial items take the number from the picker when it is shown, and otherwise
            // from the scanned LotNumber or SerialNumber. An item flagged as both lot and serial
            // ends with the serial value, because that check runs second.
            if (IsLotItem)
            {
                if (ShowInventoryNumberPicker)
                {
                    pickedInventoryNumber = SelectedInventoryNumber;
                }
                else
                {
                    pickedInventoryNumber = LotNumber;
                }
            }

            if (IsSerialItem)
            {
                if (ShowInventoryNumberPicker)
                {
                    pickedInventoryNumber = SelectedInventoryNumber;
                }
                else
                {
                    pickedInventoryNumber = SerialNumber;
                }
            }

            // With a destination tote, only rows for that tote take quantity. Without one, every
            // row is eligible, in itemsToPick order.
            IEnumerable<ItemPickingModel> filteredRows;
            if (string.IsNullOrWhiteSpace(DestinationTote))
            {
                filteredRows = itemsToPick;
            }
            else
            {
                filteredRows = itemsToPick.Where(x => x.Tote == DestinationTote);
            }

            foreach (ItemPickingModel itemPickingModel in filteredRows)
            {
                // Both per-row markers are cleared so a number matched on one row cannot drive the
                // update of the next.
                updateLocations = false;
                pickingModelInventoryNumber = null;

                // handle updates for non serial items
                if (IsNonSerial)
                {
                    // Stops as soon as the scan is fully assigned. A zero scan goes straight to
                    // the UI update and the "Item Picked" message after the loop.
                    if (localQuantityToPick == 0)
                    {
                        break;
                    }

                    // if there are pre assigned inventory numbers we need to check if any quantity has been picked before
                    // if there are quantities picked we continue through the list, if not we reset back to pick those quantities first
                    if (itemPickingModel.PreAssignedInventoryNumbers.Count > 0)
                    {
                        // pickedSome becomes true when any pre-assigned number's recorded amount
                        // differs from its Quantity. Example: numbers {Quantity 5 → 5, Quantity 3
                        // → 3} give false, so a row with Remaining 0 is skipped. {Quantity 5 → 2}
                        // gives true, and the row is processed even with Remaining 0.
                        bool pickedSome = false;
                        foreach (KeyValuePair<PreAssignedInventoryNumber, double> pair in itemPickingModel.PreAssignedInventoryNumbers)
                        {
                            if (pair.Key.Quantity != pair.Value)
                            {
                                pickedSome = true;
                                break;
                            }
                        }
                        if (pickedSome == false && itemPickingModel.Remaining == 0)
                        {
                            continue;
                        }
                    }
                    else if (itemPickingModel.Remaining == 0)
                    {
                        continue;
                    }

                    // Binned items get their number from the walk route generator, keyed by item
                    // name and the row's location. Non-binned items match the scanned number
                    // directly against the row's pre-assigned numbers.
                    if (itemPickingModel.InventoryItem.IsBinnedItem)
                    {
                        // get user entered or walk route generated inventory number
                        inventoryNumber = walkRouteGenerator.GetInventoryNumberForItem(itemPickingModel.InventoryItem.Name, itemPickingModel.LocationID);

                        // Both numbers must be present. Otherwise updateLocations stays false and
                        // the row is filled through the whole-row branch below.
                        if (!string.IsNullOrWhiteSpace(inventoryNumber) && !string.IsNullOrWhiteSpace(pickedInventoryNumber))
                        {
                            // Matches by name against the scanned number, not the walk route
                            // number. The walk route value stays in inventoryNumber for the
                            // completion call later.
                            pickingModelInventoryNumber
                                = itemPickingModel.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.Name.Equals(pickedInventoryNumber));


                            if (pickingModelInventoryNumber != null)
                            {
                                // Room remains while the amount recorded against the number is
                                // below its Quantity. A fully used number leaves updateLocations
                                // false, and the row falls to the whole-row branch.
                                if (itemPickingModel.PreAssignedInventoryNumbers[pickingModelInventoryNumber] < pickingModelInventoryNumber.Quantity)
                                {
                                    updateLocations = true;
                                }
                            }
                            else
                            {
                                // With no matching pre-assigned number, the code only inspects the
                                // item's stock at the row's location. It never sets
                                // updateLocations, so the quantity itself is still applied by the
                                // whole-row branch.
                                Location itemLocation = itemLocations.FirstOrDefault(x => x.InternalID == itemPickingModel.LocationID);

                                if (itemLocation != null)
                                {
                                    #region Zone logic
                                    // Scans every zone bin holding the item for the walk route
                                    // number. The first bin that lists it with no quantity
                                    // available triggers a walk route regeneration and ends both
                                    // loops through quantityAvailableAtLocation.
                                    if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
                                    {
                                        foreach (Zone zone in itemLocation.GetZonesForItem(itemPickingModel.InventoryItem.InternalID))
                                        {
                                            foreach (Bin bin in zone.GetBinsForItem(itemPickingModel.InventoryItem.InternalID))
                                            {
                                                InventoryNumber zoneBinInventoryNumber
                                                    = bin.BinData[itemPickingModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(inventoryNumber));

                                                if (zoneBinInventoryNumber != null)
                                                {
                                                    if (zoneBinInventoryNumber.QuantityAvailable == 0)
                                                    {
                                                        walkRouteGenerator.GenerateItemGatherWalkRoute();
                                                        quantityAvailableAtLocation = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            if (quantityAvailableAtLocation == false)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    #endregion

                                    // Runs only if the zone scan found nothing exhausted. It
                                    // repeats the same availability check on the bin named
                                    // binToPickFrom and regenerates the route at the first empty
                                    // match.
                                    if (quantityAvailableAtLocation)
                                    {
                                        foreach (Bin bin in itemLocation.GetBinsForItem(itemPickingModel.InventoryItem.InternalID))
                                        {
                                            if (bin.BinName.Equals(binToPickFrom))
                                            {
                                                InventoryNumber zoneBinInventoryNumber
                                                    = bin.BinData[itemPickingModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(inventoryNumber));

                                                if (zoneBinInventoryNumber != null)
                                                {
                                                    if (zoneBinInventoryNumber.QuantityAvailable == 0)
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
                        }
                    }
                    else
                    {
                        // For non-binned items the scanned number becomes the walk route number
                        // only when it is pre-assigned to this row and still has room.
                        pickingModelInventoryNumber
                                = itemPickingModel.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.Name.Equals(pickedInventoryNumber));

                        if (pickingModelInventoryNumber != null && itemPickingModel.PreAssignedInventoryNumbers[pickingModelInventoryNumber] < pickingModelInventoryNumber.Quantity)
                        {
                            updateLocations = true;
                            inventoryNumber = pickedInventoryNumber;
                        }
                    }

                    // if lot number meets requirements
                    if (updateLocations && pickingModelInventoryNumber != null)
                    {
                        // Amount still open on this number, in the row's terms. Example: Quantity
                        // 10 with 6 recorded gives 4. With a one-to-one conversion, a scan of 5
                        // meets it and completes the number. A scan of 3 goes to the partial
                        // branch below.
                        double lotNumberRemaining = pickingModelInventoryNumber.Quantity - itemPickingModel.PreAssignedInventoryNumbers[pickingModelInventoryNumber];
                        // Values converted with SelectedUnitOfMeasure before LineItemUnitOfMeasure
                        // are the ones compared with localQuantityToPick and passed to
                        // UpdatePickingOperations. The reverse order is used for amounts added to
                        // the row's own fields.
                        if (localQuantityToPick >= Math.Round(ApplicationCommon.CalculateUOMQty(lotNumberRemaining, SelectedUnitOfMeasure, itemPickingModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision)
                            )
                        {
                            // The number is flagged complete before the route is regenerated, so
                            // the regeneration runs with the updated completion state.
                            walkRouteGenerator.SetInventoryNumberComplete(itemPickingModel.InventoryItem.Name, inventoryNumber, true);

                            walkRouteGenerator.GenerateItemGatherWalkRoute();

                            // The number is pinned to its full Quantity, and Picked and Remaining
                            // move by the unconverted open amount.
                            itemPickingModel.PreAssignedInventoryNumbers[pickingModelInventoryNumber] = pickingModelInventoryNumber.Quantity;
                            itemPickingModel.Picked += lotNumberRemaining;
                            itemPickingModel.Remaining -= lotNumberRemaining;

                            // Remaining is clamped so a number larger than the row's open quantity
                            // cannot drive it negative.
                            if (itemPickingModel.Remaining < 0)
                            {
                                itemPickingModel.Remaining = 0;
                            }

                            UpdatePickingOperations(itemPickingModel,
                                Math.Round(ApplicationCommon.CalculateUOMQty(lotNumberRemaining, SelectedUnitOfMeasure, itemPickingModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision),
                                pickedFromLP);

                            // Each operand is rounded to the configured precision before
                            // subtracting, so the leftover stays at that precision before the
                            // final greater-than-zero test. Continuing lets the rest of the scan
                            // (1 in the example above) reach the next row.
                            localQuantityToPick = Math.Round(localQuantityToPick, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) -
                                Math.Round(ApplicationCommon.CalculateUOMQty(lotNumberRemaining, SelectedUnitOfMeasure, itemPickingModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);    
                            continue;

                        }
                        else
                        {
                            // The whole leftover fits inside this number, so it is added to the
                            // number, to Picked and to Remaining. UpdatePickingOperations receives
                            // the unconverted scan amount, and the loop ends.
                            itemPickingModel.PreAssignedInventoryNumbers[pickingModelInventoryNumber]
                                = Math.Round(itemPickingModel.PreAssignedInventoryNumbers[pickingModelInventoryNumber], configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) +
                                Math.Round(ApplicationCommon.CalculateUOMQty(localQuantityToPick, itemPickingModel.LineItemUnitOfMeasure, SelectedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);

                            itemPickingModel.Picked
                                = Math.Round(itemPickingModel.Picked, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) +
                                Math.Round(ApplicationCommon.CalculateUOMQty(localQuantityToPick, itemPickingModel.LineItemUnitOfMeasure, SelectedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);

                            itemPickingModel.Remaining
                                = Math.Round(itemPickingModel.Remaining, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) -
                                Math.Round(ApplicationCommon.CalculateUOMQty(localQuantityToPick, itemPickingModel.LineItemUnitOfMeasure, SelectedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);

                            if (itemPickingModel.Remaining < 0)
                            {
                                itemPickingModel.Remaining = 0;
                            }

                            UpdatePickingOperations(itemPickingModel, localQuantityToPick, pickedFromLP);

                            localQuantityToPick = 0;
                            break;
                        }
                    }
                    else
                    {
                        // Whole-row branch: the row's requested and remaining quantities are
                        // converted and rounded so they can be compared with the leftover scan.
                        currentOrderQuantityToPickFromEntireRows = Math.Round(ApplicationCommon.CalculateUOMQty(itemPickingModel.QuantityToPick, selectedUnitOfMeasure, itemPickingModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                        currentOrderRemainingQuantityFromEntireRows = Math.Round(ApplicationCommon.CalculateUOMQty(itemPickingModel.Remaining, selectedUnitOfMeasure, itemPickingModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);

                        // Fills the row completely when the scan covers its full request or
                        // exceeds what is still open. Example: QuantityToPick 10, Remaining 4,
                        // scan 5. 5 ≥ 10 is false, but 5 > 4 is true, so 4 is applied and 1
                        // carries to the next row.
                        if (localQuantityToPick >= currentOrderQuantityToPickFromEntireRows || localQuantityToPick > currentOrderRemainingQuantityFromEntireRows)
                        {
                            localQuantityToPick = Math.Round(localQuantityToPick, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) -
                                        Math.Round(currentOrderRemainingQuantityFromEntireRows, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                            UpdatePickingOperations(itemPickingModel,
                                Math.Round(ApplicationCommon.CalculateUOMQty(itemPickingModel.Remaining, selectedUnitOfMeasure, itemPickingModel.LineItemUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision),
                                pickedFromLP);

                            // A completed row is set outright to its requested quantity instead of
                            // being incremented, which discards any rounding drift in Picked.
                            itemPickingModel.Picked = itemPickingModel.QuantityToPick;
                            itemPickingModel.Remaining = 0;
                        }
                        else
                        {
                            // The scan fits inside this row. It is reported unconverted, added in
                            // converted form to Picked and Remaining, and the loop ends with
                            // nothing left over.
                            UpdatePickingOperations(itemPickingModel, localQuantityToPick, pickedFromLP);

                            itemPickingModel.Picked
                                = Math.Round(itemPickingModel.Picked, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) +
                                Math.Round(ApplicationCommon.CalculateUOMQty(localQuantityToPick, itemPickingModel.LineItemUnitOfMeasure, selectedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);

                            itemPickingModel.Remaining
                                = Math.Round(itemPickingModel.Remaining, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) -
                                Math.Round(ApplicationCommon.CalculateUOMQty(localQuantityToPick, itemPickingModel.LineItemUnitOfMeasure, selectedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);

                            localQuantityToPick = 0;
                            break;
                        }
                    }
                }
                else // if item is serial we will pick one by one
                {
                    // Serial rows with nothing left are passed over. If every row is done, the
                    // scan survives the loop and goes to OverPickItem.
                    if (itemPickingModel.Remaining != 0)
                    {
                        if (itemPickingModel.InventoryItem.IsBinnedItem)
                        {
                            // get user entered or walk route generated inventory number
                            inventoryNumber = walkRouteGenerator.GetInventoryNumberForItem(itemPickingModel.InventoryItem.Name, itemPickingModel.LocationID);
                        }
                        else
                        {
                            // When the scanned serial is pre-assigned but already recorded at its
                            // full Quantity, it is only marked complete. inventoryNumber then
                            // keeps whatever value it held before this row.
                            pickingModelInventoryNumber
                                = itemPickingModel.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.Name.Equals(pickedInventoryNumber));

                            if (pickingModelInventoryNumber != null)
                            {
                                if (itemPickingModel.PreAssignedInventoryNumbers[pickingModelInventoryNumber] < pickingModelInventoryNumber.Quantity)
                                {
                                    inventoryNumber = pickedInventoryNumber;
                                }
                                else
                                {
                                    walkRouteGenerator.SetInventoryNumberComplete(itemPickingModel.InventoryItem.Name, pickedInventoryNumber, true);
                                }
                            }

                        }

                        // The pre-assigned path needs both a walk route number and a scanned
                        // number. Otherwise the unit is recorded without touching any pre-assigned
                        // number.
                        if (!string.IsNullOrWhiteSpace(inventoryNumber) && !string.IsNullOrWhiteSpace(pickedInventoryNumber))
                        {
                            pickingModelInventoryNumber
                                = itemPickingModel.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.Name.Equals(pickedInventoryNumber));

                            // A scanned serial not pre-assigned to this row moves on to the next
                            // row instead of being recorded here.
                            if (pickingModelInventoryNumber == null)
                            {
                                continue;
                            }
                            // Set to 1 rather than incremented, because a serial number is counted
                            // once however often it is scanned.
                            itemPickingModel.PreAssignedInventoryNumbers[pickingModelInventoryNumber] = 1;

                            if (itemPickingModel.PreAssignedInventoryNumbers[pickingModelInventoryNumber] >= pickingModelInventoryNumber.Quantity)
                            {

                                walkRouteGenerator.SetInventoryNumberComplete(itemPickingModel.InventoryItem.Name, inventoryNumber, true);

                                walkRouteGenerator.GenerateItemGatherWalkRoute();
                            }

                            UpdatePickingOperations(itemPickingModel, 1, pickedFromLP);

                            itemPickingModel.Picked += 1;
                            itemPickingModel.Remaining -= 1;

                            localQuantityToPick = 0;
                            break;
                        }
                        else
                        {
                            // Records one unit against the row with no inventory number
                            // bookkeeping.
                            UpdatePickingOperations(itemPickingModel, 1, pickedFromLP);

                            itemPickingModel.Picked += 1;
                            itemPickingModel.Remaining -= 1;

                            localQuantityToPick = 0;
                            break;
                        }
                    }
                }
            }

            // A positive leftover means the rows could not absorb the whole scan. In that case the
            // UI refresh and message are left to OverPickItem.
            if (localQuantityToPick > 0)
            {
                OverPickItem(localQuantityToPick, pickedFromLP);
            }
            else
            {
                UpdateUIQuantitiesForUnitOfMeasure();

                messageService.Show("Item Picked");

                if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
                {
                    // The per-row debug log runs on a background task and is not awaited, so
                    // picking continues while it writes.
                    Task.Run(() =>
                    {
                        foreach (ItemPickingModel itemPickingModel in itemsToPick)
                        {
                            loggingService.LogDebugEvent("ItemPickingPageViewModel", "Quantities for item " + itemPickingModel.InventoryItem.Name + " from order " + itemPickingModel.PickableOrderNumber +
                                                                                   " after picking the item. Picked: " + itemPickingModel.Picked.ToString() +
                                                                                   " Remaining: " + itemPickingModel.Remaining.ToString(),
                                                                                   ApplicationCommon.MajorDebugLogEvent);
                        }
                    });
                }

            }
        }

        /// <summary>
        /// Handles surplus quantity after the rows are exhausted. When over-picking is not allowed
        /// in the company picking configuration, it returns without changing any row, showing a
        /// message or refreshing the UI.
        /// </summary>
        private void OverPickItem(double quantityLeft, LicensePlate pickedFromLicensePlate)
        {
            bool inventoryFoundAtPickedFromLocation = true;
            string pickedInventoryNumber = "";

            // Uses the first row's item and location for the walk route number. itemsToPick must
            // hold at least one row, since First throws on an empty sequence.
            string inventoryNumber = walkRouteGenerator.GetInventoryNumberForItem(itemsToPick.First().InventoryItem.Name, itemsToPick.First().LocationID);

            // The picker value is used only for lot items, and otherwise a non-blank LotNumber. A
            // non-blank SerialNumber overrides either.
            if (ShowInventoryNumberPicker && IsLotItem)
            {
                pickedInventoryNumber = SelectedInventoryNumber;
            }
            else if (!string.IsNullOrWhiteSpace(LotNumber))
            {
                pickedInventoryNumber = LotNumber;
            }

            if (!string.IsNullOrWhiteSpace(SerialNumber))
            {
                pickedInventoryNumber = SerialNumber;
            }

            // overCommitEnabled requires more than one row and more than one distinct order
            // number. Example: rows for orders A, A, B give orders {A, B} and enable it. Rows for
            // A, A leave it false.
            bool overCommitEnabled = false;
            List<string> orders = null;

            // check to see if there are more than 1 order numbers involved
            // distinct orders per tote when tote picking and distinct orders only in single mode
            if (itemsToPick.Count() > 1)
            {
                orders = new List<string>();
                foreach (ItemPickingModel itemToPick in itemsToPick)
                {
                    if (!orders.Contains(itemToPick.PickableOrderNumber))
                    {
                        orders.Add(itemToPick.PickableOrderNumber);
                    }
                }
                if (orders.Count > 1)
                {
                    overCommitEnabled = true;
                }
            }

            if (configurationService.CompanyConfiguration.PickingConfiguration.AllowOverPicking)
            {
                #region Over Commit
                // With several orders and no tote picking, the surplus is not assigned here.
                // Instead the current tote, license plate, lot or serial number and bin are stored
                // in the overPicked fields, and the over-commit dialog is opened.
                if (overCommitEnabled && !TotePicking)
                {
                    overPickedTote = DestinationTote;
                    overPickedLicensePlate = pickedFromLicensePlate;

                    if (ShowInventoryNumberPicker)
                    {
                        if (IsLotItem)
                        {
                            overPickedLotNumber = SelectedInventoryNumber;
                        }
                        if (IsSerialItem)
                        {
                            overPickedSerialNumber = SelectedInventoryNumber;
                        }
                    }
                    else
                    {
                        overPickedLotNumber = LotNumber;
                        overPickedSerialNumber = SerialNumber;
                    }

                    // Falls back to the entered bin-or-license-plate value when no bin was
                    // entered.
                    if (string.IsNullOrWhiteSpace(EnteredBin))
                    {
                        overPickedBin = enteredBinOrLicensePlate;
                    }
                    else
                    {
                        overPickedBin = EnteredBin;
                    }

                    // The dialog receives the commit type, the distinct order list and the surplus
                    // quantity. The method returns straight after, so no row, operation or UI
                    // quantity changes on this path.
                    var overChargeParameters = new DialogParameters();
                    overChargeParameters.Add("OverCommitType", ApplicationCommon.OverCommitType.Picking);
                    overChargeParameters.Add("OverCommitOrders", orders);
                    overChargeParameters.Add("OverCommitQuantity", quantityLeft);

                    ShowDialog("OverCommitQuantityDialog", overChargeParameters);
                    return;
                }
                #endregion
                else
                {
                    // The single-row path confirms the pick first and then loads the whole surplus
                    // onto one row.
                    messageService.Show("Item Picked");

                    ItemPickingModel pickingModel;
                    // With tote picking, the surplus goes to the first row for the destination
                    // tote. Otherwise it goes to the first row overall.
                    if (TotePicking)
                    {
                        pickingModel = itemsToPick.FirstOrDefault(x => x.Tote == DestinationTote);
                    }
                    else
                    {
                        pickingModel = itemsToPick.FirstOrDefault();
                    }

                    if (IsNonSerial)
                    {
                        // With a selected unit of measure, the surplus is converted and rounded
                        // before it is added. The branch below adds it unconverted.
                        if (selectedUnitOfMeasure != null)
                        {
                            if (!string.IsNullOrWhiteSpace(inventoryNumber))
                            {
                                // The scanned number, when pre-assigned to the row, absorbs the
                                // surplus. Reaching its Quantity marks it complete, regenerates
                                // the route and caps the recorded amount at Quantity.
                                PreAssignedInventoryNumber pickingModelInventoryNumber
                                    = pickingModel.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.Name.Equals(pickedInventoryNumber));

                                if (pickingModelInventoryNumber != null)
                                {
                                    pickingModel.PreAssignedInventoryNumbers[pickingModelInventoryNumber] =
                                              Math.Round(pickingModel.PreAssignedInventoryNumbers[pickingModelInventoryNumber], configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) +
                                              Math.Round(ApplicationCommon.CalculateUOMQty(quantityLeft, pickingModel.LineItemUnitOfMeasure, selectedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);


                                    if (pickingModel.PreAssignedInventoryNumbers[pickingModelInventoryNumber] >= pickingModelInventoryNumber.Quantity)
                                    {
                                        walkRouteGenerator.SetInventoryNumberComplete(pickingModel.InventoryItem.Name, pickedInventoryNumber, true);

                                        walkRouteGenerator.GenerateItemGatherWalkRoute();
                                        pickingModel.PreAssignedInventoryNumbers[pickingModelInventoryNumber] = pickingModelInventoryNumber.Quantity;
                                    }
                                }
                                else if (pickingModel.InventoryItem.IsBinnedItem)
                                {
                                    Location itemLocation = itemLocations.FirstOrDefault(x => x.InternalID == pickingModel.LocationID);

                                    if (itemLocation != null)
                                    {

                                        #region Zone logic
                                        if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
                                        {
                                            foreach (Zone zone in itemLocation.GetZonesForItem(pickingModel.InventoryItem.InternalID))
                                            {
                                                foreach (Bin bin in zone.GetBinsForItem(pickingModel.InventoryItem.InternalID))
                                                {
                                                    InventoryNumber zoneBinInventoryNumber
                                                        = bin.BinData[pickingModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(inventoryNumber));

                                                    if (zoneBinInventoryNumber != null)
                                                    {
                                                        if (zoneBinInventoryNumber.QuantityAvailable == 0)
                                                        {
                                                            walkRouteGenerator.GenerateItemGatherWalkRoute();
                                                            inventoryFoundAtPickedFromLocation = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (inventoryFoundAtPickedFromLocation == false)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        #endregion

                                        // Checks only the bin matching EnteredBin, and only when
                                        // the zone scan found nothing exhausted.
                                        if (inventoryFoundAtPickedFromLocation)
                                        {
                                            foreach (Bin bin in itemLocation.GetBinsForItem(pickingModel.InventoryItem.InternalID))
                                            {
                                                if (bin.BinName.Equals(EnteredBin))
                                                {
                                                    InventoryNumber zoneBinInventoryNumber
                                                        = bin.BinData[pickingModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(inventoryNumber));

                                                    if (zoneBinInventoryNumber != null)
                                                    {
                                                        if (zoneBinInventoryNumber.QuantityAvailable == 0)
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
                            }

                            // Picked grows by the converted surplus while Remaining is left as it
                            // is.
                            pickingModel.Picked
                                = Math.Round(pickingModel.Picked, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) +
                                Math.Round(ApplicationCommon.CalculateUOMQty(quantityLeft, pickingModel.LineItemUnitOfMeasure, selectedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                        }
                        else
                        {

                            if (!string.IsNullOrWhiteSpace(inventoryNumber))
                            {
                                PreAssignedInventoryNumber pickingModelInventoryNumber
                                    = pickingModel.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.Name.Equals(pickedInventoryNumber));

                                if (pickingModelInventoryNumber != null)
                                {
                                    // Same bookkeeping as the converted branch, but the raw
                                    // surplus is added to the number and to Picked.
                                    pickingModel.PreAssignedInventoryNumbers[pickingModelInventoryNumber] += quantityLeft;

                                    if (pickingModel.PreAssignedInventoryNumbers[pickingModelInventoryNumber] >= pickingModelInventoryNumber.Quantity)
                                    {
                                        walkRouteGenerator.SetInventoryNumberComplete(pickingModel.InventoryItem.Name, pickedInventoryNumber, true);

                                        walkRouteGenerator.GenerateItemGatherWalkRoute();
                                        pickingModel.PreAssignedInventoryNumbers[pickingModelInventoryNumber] = pickingModelInventoryNumber.Quantity;
                                    }
                                }
                                else if (pickingModel.InventoryItem.IsBinnedItem)
                                {
                                    Location itemLocation = itemLocations.FirstOrDefault(x => x.InternalID == pickingModel.LocationID);

                                    if (itemLocation != null)
                                    {

                                        #region Zone logic
                                        if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
                                        {
                                            foreach (Zone zone in itemLocation.GetZonesForItem(pickingModel.InventoryItem.InternalID))
                                            {
                                                foreach (Bin bin in zone.GetBinsForItem(pickingModel.InventoryItem.InternalID))
                                                {
                                                    InventoryNumber zoneBinInventoryNumber
                                                        = bin.BinData[pickingModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(inventoryNumber));

                                                    if (zoneBinInventoryNumber != null)
                                                    {
                                                        if (zoneBinInventoryNumber.QuantityAvailable == 0)
                                                        {
                                                            walkRouteGenerator.GenerateItemGatherWalkRoute();
                                                            inventoryFoundAtPickedFromLocation = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (inventoryFoundAtPickedFromLocation == false)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        #endregion

                                        if (inventoryFoundAtPickedFromLocation)
                                        {
                                            foreach (Bin bin in itemLocation.GetBinsForItem(pickingModel.InventoryItem.InternalID))
                                            {
                                                if (bin.BinName.Equals(EnteredBin))
                                                {
                                                    InventoryNumber zoneBinInventoryNumber
                                                        = bin.BinData[pickingModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(inventoryNumber));

                                                    if (zoneBinInventoryNumber != null)
                                                    {
                                                        if (zoneBinInventoryNumber.QuantityAvailable == 0)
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
                            }

                            pickingModel.Picked += quantityLeft;
                        }
                    }
                    else
                    {
                        // Serial surplus counts one unit: the matching pre-assigned serial is set
                        // to 1, and Picked rises by 1 whether or not a match exists.
                        PreAssignedInventoryNumber pickingModelInventoryNumber
                                    = pickingModel.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.Name.Equals(pickedInventoryNumber));

                        if (pickingModelInventoryNumber != null)
                        {
                            pickingModel.PreAssignedInventoryNumbers[pickingModelInventoryNumber] = 1;

                            if (pickingModel.PreAssignedInventoryNumbers[pickingModelInventoryNumber] >= pickingModelInventoryNumber.Quantity)
                            {
                                walkRouteGenerator.SetInventoryNumberComplete(pickingModel.InventoryItem.Name, pickedInventoryNumber, true);

                                walkRouteGenerator.GenerateItemGatherWalkRoute();
                            }
                        }
                        pickingModel.Picked += 1;
                    }

                    // UpdatePickingOperations gets the unconverted surplus for non-serial items
                    // and a single unit for serial items.
                    if (IsNonSerial)
                    {
                        UpdatePickingOperations(pickingModel, quantityLeft, pickedFromLicensePlate);
                    }
                    else
                    {
                        UpdatePickingOperations(pickingModel, 1, pickedFromLicensePlate);
                    }

                    // Rows without a line item unit of measure use the plain UI refresh, and the
                    // others use the unit-of-measure variant.
                    if (pickingModel.LineItemUnitOfMeasure == null)
                    {
                        UpdateUIQuantities();
                    }
                    else
                    {
                        UpdateUIQuantitiesForUnitOfMeasure();
                    }

                    if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
                    {
                        // The debug log again runs on an unawaited background task and lists every
                        // row's Picked and Remaining after the over-pick.
                        Task.Run(() =>
                        {
                            foreach (ItemPickingModel item in itemsToPick)
                            {
                                loggingService.LogDebugEvent("ItemPickingPageViewModel", "Quantities for item " + item.InventoryItem.Name + " from order " + item.PickableOrderNumber +
                                                                                       " after over picking the item. Picked: " + item.Picked.ToString() +
                                                                                       " Remaining: " + item.Remaining.ToString(),
                                                                                       ApplicationCommon.MajorDebugLogEvent);
                            }
                        });
                    }
                }
            }
        }
        #endregion
    }
}
