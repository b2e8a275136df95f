/*
 * Keeps a put-away screen's per-item models consistent as the user adds or removes put-away lines.
 * CreateOrUpdatePutAwayOperation looks for an existing operation on the item that matches the bin
 * and source license plate. Depending on the item kind and on which of unit and status were given,
 * the match may also need the same unit, status and inventory number. A match absorbs the new
 * quantity; otherwise a new operation is appended. RemovePutAwayOperation reverses one operation:
 * it drops it from the item, restores the item's put-away, remaining and license-plate totals and
 * the pre-assigned inventory number totals, then returns stock to the matching bin and inventory
 * number. When units are involved, quantities go through ApplicationCommon.CalculateUOMQty and are
 * rounded to six decimals; both methods change the passed models in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using BrisaRex.DataObjects;
using MisaVio.Models;
using BrisaRex.RequestMessageObjects;
using MisaVio.Services;

namespace MisaVio.Common
{
    /// <summary>
    /// Both methods work only on the models and location passed to them, so callers see every
    /// change through their own references.
    /// </summary>
    public static class PutAwayWorkflowCommon
    {
        public static Queue<ValidateInventoryNumberRequestMessage> QueuedInventoryNumberValidations;
        /// <summary>
        /// Creates or updates a put away operation for an Item.
        /// </summary>
        /// <returns>The put away operation.</returns>
        /// <param name="itemPutAwayModel">Item put away model.</param>
        /// <param name="selectedInventoryStatus">Selected inventory status.</param>
        /// <param name="fromInventoryStatus">Inventory status that was sourced from.</param>
        /// <param name="unitOfMeasure">Unit of measure.</param>
        /// <param name="bin">Bin.</param>
        /// <param name="binId">Bin internal ID.</param>
        /// <param name="lotNumber">Lot number.</param>
        /// <param name="serialNumber">Serial number.</param>
        /// <param name="inventoryNumberInternalId">Inventory number's internal ID.</param>
        /// <param name="licensePlateNumber">License plate number</param>
        /// <param name="quantity">Quantity.</param>
        public static PutAwayOperationModel CreateOrUpdatePutAwayOperation(ItemPutAwayModel itemPutAwayModel,
                                                                           InventoryStatus selectedInventoryStatus,
                                                                           InventoryStatus fromInventoryStatus,
                                                                           UnitOfMeasure unitOfMeasure, string bin,
                                                                           int binId, string lotNumber,
                                                                           string serialNumber,
                                                                           int inventoryNumberInternalId, string licensePlateNumber,
                                                                           double quantity)
        {
            // Stays null when the item has no operations yet, and also for serial items, because
            // no branch below handles them; each serial put-away therefore becomes its own new
            // operation.
            PutAwayOperationModel putAwayOperation = null;
            //had to do so much checking due to having several requests to separate and to compare perfectly to decide 
            //what Put Away Operation to reuse
            if (itemPutAwayModel.PutAwayOperations.Count > 0)
            {
                // With a unit given, the stored operation's unit must be equal too, so quantities
                // entered in different units are never summed on one line.
                if (unitOfMeasure != null)
                {
                    // Lot items also match on the inventory number's internal ID, so different
                    // lots in the same bin stay on separate lines.
                    if (itemPutAwayModel.InventoryItem.IsLotItem)
                    {
                        if (selectedInventoryStatus != null)
                        { 
                          // Compares the selected status with the stored operation's FromStatus
                          // ID, alongside unit, bin, lot and plate.
                          putAwayOperation = itemPutAwayModel.PutAwayOperations.FirstOrDefault(x =>
                           x.PutAwayUnitOfMeasure.Equals(unitOfMeasure) && x.BinInternalID == binId && 
                           x.FromStatus.InternalID == selectedInventoryStatus.InternalID && 
                           x.InventoryNumberInternalId == inventoryNumberInternalId && x.SourceLicensePlate == licensePlateNumber);   
                        }
                        else
                        {
                            // No status selected, so status is left out of the key and operations
                            // that differ only in status can merge.
                            putAwayOperation = itemPutAwayModel.PutAwayOperations.FirstOrDefault(x =>
                                x.PutAwayUnitOfMeasure.Equals(unitOfMeasure) && x.BinInternalID == binId && 
                                x.InventoryNumberInternalId == inventoryNumberInternalId && x.SourceLicensePlate == licensePlateNumber);      
                        }
                    }
                    else if (!itemPutAwayModel.InventoryItem.IsSerialItem)
                    {
                        //Non-serial item
                        if (selectedInventoryStatus != null)
                        {
                            // Plain items (neither lot nor serial) have no inventory number, so
                            // the key is just unit, bin, status and plate.
                            putAwayOperation = itemPutAwayModel.PutAwayOperations.FirstOrDefault(x =>
                                x.PutAwayUnitOfMeasure.Equals(unitOfMeasure) && x.BinInternalID == binId && 
                                x.FromStatus.InternalID == selectedInventoryStatus.InternalID && x.SourceLicensePlate == licensePlateNumber);                             
                        }
                        else
                        {
                            // Unit, bin and plate only; for example, two entries of 5 in the same
                            // unit, bin and plate end up as one operation of 10.
                            putAwayOperation = itemPutAwayModel.PutAwayOperations.FirstOrDefault(x =>
                                x.PutAwayUnitOfMeasure.Equals(unitOfMeasure) && x.BinInternalID == binId && x.SourceLicensePlate == licensePlateNumber);    
                        }
                    }
                }
                else if (selectedInventoryStatus != null)
                {
                    // No unit was given here, so the unit is not part of the key; lot items still
                    // separate by inventory number.
                    if (itemPutAwayModel.InventoryItem.IsLotItem)
                    {
                        putAwayOperation = itemPutAwayModel.PutAwayOperations.FirstOrDefault(x =>
                            x.BinInternalID == binId && x.InventoryNumberInternalId == inventoryNumberInternalId &&
                            x.FromStatus.InternalID == selectedInventoryStatus.InternalID && x.SourceLicensePlate == licensePlateNumber);
                    }
                    //Non-serial item
                    else if (!itemPutAwayModel.InventoryItem.IsSerialItem)
                    {
                        // Plain item with a status but no unit: matched by bin, status and plate.
                        putAwayOperation = itemPutAwayModel.PutAwayOperations.FirstOrDefault(x =>
                            x.BinInternalID == binId && x.FromStatus.InternalID == selectedInventoryStatus.InternalID && x.SourceLicensePlate == licensePlateNumber);
                    }
                }
                else
                {
                    // Neither unit nor status given: only bin, plate and, for lots, inventory
                    // number decide the match.
                    if (itemPutAwayModel.InventoryItem.IsLotItem)
                    {
                        putAwayOperation = itemPutAwayModel.PutAwayOperations.FirstOrDefault(x =>
                            x.BinInternalID == binId && x.InventoryNumberInternalId == inventoryNumberInternalId && x.SourceLicensePlate == licensePlateNumber);
                    }
                    //Non-serial item
                    else if (!itemPutAwayModel.InventoryItem.IsSerialItem)
                    {
                        // Plain item with nothing else to compare: the first operation on the same
                        // bin and plate is reused.
                        putAwayOperation = itemPutAwayModel.PutAwayOperations.FirstOrDefault(x =>
                            x.BinInternalID == binId && x.SourceLicensePlate == licensePlateNumber);
                    }
                }
            }
            //we found a bin with the same data we are looking, so we are adding the quantity to the same line
            if (putAwayOperation != null)
            {
                //add quantity to same register
                putAwayOperation.Quantity += quantity;
            }
            else
            {
                //create new operation
                putAwayOperation = new PutAwayOperationModel();
                // A new line takes the caller's values as given; a reused line above keeps its own
                // unit and other fields, and only its quantity grows by the amount passed in, with
                // no conversion.
                putAwayOperation.BinInternalID = binId;
                putAwayOperation.BinName = bin;
                putAwayOperation.LotNumber = lotNumber;
                putAwayOperation.PutAwayUnitOfMeasure = unitOfMeasure;
                putAwayOperation.Quantity = quantity;
                putAwayOperation.SerialNumber = serialNumber;
                putAwayOperation.InventoryNumberInternalId = inventoryNumberInternalId;
                // A null plate is stored as an empty string; RemovePutAwayOperation treats empty
                // or whitespace plates as "no plate".
                putAwayOperation.SourceLicensePlate = licensePlateNumber ?? "";
                // The source status goes to FromStatus and the selected status to ToStatus.
                putAwayOperation.FromStatus = fromInventoryStatus;
                putAwayOperation.ToStatus = selectedInventoryStatus;

                // Appended to the item's own list, so the returned instance is the one the item
                // holds.
                itemPutAwayModel.PutAwayOperations.Add(putAwayOperation);
            }
            // Returns either the existing operation with its increased quantity or the newly added
            // one.
            return putAwayOperation;
        }

        /// <summary>
        /// Removes a PutAwayOperation from an item
        /// </summary>
        /// <param name="inventoryNumber">inventory number to be removed quantity</param>
        /// <param name="location">Location that the user is in</param>
        /// <param name="putAwayBinInternalID">bin internal Id</param>
        /// <param name="itemModel">Item being selected</param>
        /// <param name="operation">Put Away Operation to be Removed</param>
        /// <param name="loggingService">Print debug statement</param>
        public static void RemovePutAwayOperation(string inventoryNumber, Location location, int putAwayBinInternalID, ItemPutAwayModel itemModel,
                                                  PutAwayOperationModel operation, ILoggingService loggingService)
        {
            // Filled in near the end once the bin for the operation's bin ID and status has been
            // found.
            Bin bin = null;
            InventoryNumber lot = null;

            // The totals below are adjusted without checking whether the removal actually found
            // the operation.
            itemModel.PutAwayOperations.Remove(operation);

            //put the math back on display
            if (itemModel.InventoryItem.AvailableUnitOfMeasures == null || itemModel.InventoryItem.AvailableUnitOfMeasures.Count == 0)
            {
                // Without units the raw quantity moves back, e.g. PutAway 10, Remaining 5 and an
                // operation of 3 give PutAway 7 and Remaining 8.
                itemModel.PutAway -= operation.Quantity;
                itemModel.Remaining += operation.Quantity;
                if (!string.IsNullOrWhiteSpace(operation.SourceLicensePlate))
                {
                    // Expects an entry for this plate to exist; its remaining amount grows by the
                    // same raw quantity.
                    itemModel.RemainingOnLicensePlates[operation.SourceLicensePlate] += operation.Quantity;
                }

            }
            else
            {
                // If the item has no chosen put-away unit, the operation's quantity is converted
                // using the stock unit; otherwise the item's put-away unit is used.
                if (itemModel.PutAwayUnitOfMeasure == null)
                {
                    // Each operand is rounded to six decimals before combining, which keeps binary
                    // floating-point drift from building up over repeated edits.
                    itemModel.PutAway = Math.Round(itemModel.PutAway, 6) - Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity,
                                                                       itemModel.StockUnitOfMeasure, operation.PutAwayUnitOfMeasure), 6);
                    itemModel.Remaining = Math.Round(itemModel.Remaining, 6) + Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity,
                                                                           itemModel.StockUnitOfMeasure, operation.PutAwayUnitOfMeasure), 6);
                }
                else
                {
                    // Same arithmetic as above, but with the item's chosen put-away unit as the
                    // reference.
                    itemModel.PutAway = Math.Round(itemModel.PutAway, 6) - Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity,
                                                                       itemModel.PutAwayUnitOfMeasure, operation.PutAwayUnitOfMeasure), 6);
                    itemModel.Remaining = Math.Round(itemModel.Remaining, 6) + Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity,
                                                                           itemModel.PutAwayUnitOfMeasure, operation.PutAwayUnitOfMeasure), 6);
                }
                // Plate totals are always converted with the stock unit, even when the item has
                // its own put-away unit.
                if (!string.IsNullOrWhiteSpace(operation.SourceLicensePlate))
                {
                    itemModel.RemainingOnLicensePlates[operation.SourceLicensePlate] += Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity,
                                                                       itemModel.StockUnitOfMeasure, operation.PutAwayUnitOfMeasure), 6);
                }
            }


            // Logs the item's new put-away and remaining totals after the reversal.
            loggingService.LogDebugEvent(
                nameof(PutAwayWorkflowCommon),
                "Quantities for item " + itemModel.InventoryItem.Name + " after editing a put away operation. Put Away: " + itemModel.PutAway.ToString() + " Remaining: " + itemModel.Remaining.ToString(),
                ApplicationCommon.MajorDebugLogEvent);

            //also take off what was put away from the pre-assigned inventory number drop down
            PreAssignedInventoryNumber preAssignedInventoryNumber;
            // Lot items lower the pre-assigned amount still recorded for the inventory number,
            // both overall and per plate.
            if (itemModel.InventoryItem.IsLotItem)
            {
                // Matched by name against the inventoryNumber argument, not against the
                // operation's stored LotNumber.
                preAssignedInventoryNumber = itemModel.InventoryNumbersToPutAway.Keys.FirstOrDefault(x => x.Name.Equals(inventoryNumber));
                if (preAssignedInventoryNumber != null)
                {
                    // Zero units means the raw quantity is subtracted; otherwise the quantity is
                    // converted with the stock unit and rounded.
                    if (itemModel.InventoryItem.AvailableUnitOfMeasures.Count == 0)
                    {
                        //no UOMs
                        itemModel.InventoryNumbersToPutAway[preAssignedInventoryNumber] -= operation.Quantity;
                    }
                    else
                    {
                        itemModel.InventoryNumbersToPutAway[preAssignedInventoryNumber] =
                            Math.Round(itemModel.InventoryNumbersToPutAway[preAssignedInventoryNumber], 6) - Math.Round(
                                ApplicationCommon.CalculateUOMQty(operation.Quantity, itemModel.StockUnitOfMeasure, operation.PutAwayUnitOfMeasure), 6);
                    }
                }
                //Same but for License Plates
                if (!string.IsNullOrWhiteSpace(operation.SourceLicensePlate))
                {
                    // Indexes the per-plate map by the operation's plate, so an entry for that
                    // plate is expected to exist.
                    PreAssignedInventoryNumber licensePlatepreAssignedInventoryNumber =
                    itemModel.InventoryNumbersOnLicensePlatesToPutAway[operation.SourceLicensePlate].Keys.FirstOrDefault(x => x.Name.Equals(inventoryNumber));
                    if (licensePlatepreAssignedInventoryNumber != null)
                    {
                        if (itemModel.InventoryItem.AvailableUnitOfMeasures.Count == 0)
                        {
                            //no UOMs
                            itemModel.InventoryNumbersOnLicensePlatesToPutAway[operation.SourceLicensePlate][
                                licensePlatepreAssignedInventoryNumber] -= operation.Quantity;
                        }
                        else
                        {
                            // Converted and rounded the same way as the overall pre-assigned total
                            // above.
                            itemModel.InventoryNumbersOnLicensePlatesToPutAway[operation.SourceLicensePlate][
                                    licensePlatepreAssignedInventoryNumber] =
                                Math.Round(itemModel.InventoryNumbersOnLicensePlatesToPutAway[operation.SourceLicensePlate][licensePlatepreAssignedInventoryNumber], 6) - Math.Round(
                                    ApplicationCommon.CalculateUOMQty(operation.Quantity, itemModel.StockUnitOfMeasure, operation.PutAwayUnitOfMeasure), 6);
                        }
                    }
                }

            }
            else if (itemModel.InventoryItem.IsSerialItem)
            {
                // For serial items, the matching pre-assigned entry is set to zero rather than
                // reduced by the quantity.
                preAssignedInventoryNumber = itemModel.InventoryNumbersToPutAway.Keys.FirstOrDefault(x => x.Name.Equals(inventoryNumber));
                if (preAssignedInventoryNumber != null)
                {
                    itemModel.InventoryNumbersToPutAway[preAssignedInventoryNumber] = 0;
                }
                //For licensePlates
                if (!string.IsNullOrWhiteSpace(operation.SourceLicensePlate))
                {
                    // Same reset for the serial's entry under the operation's source plate.
                    PreAssignedInventoryNumber licensePlatepreAssignedInventoryNumber =
                        itemModel.InventoryNumbersOnLicensePlatesToPutAway[operation.SourceLicensePlate].Keys.FirstOrDefault(x => x.Name.Equals(inventoryNumber));
                    if (licensePlatepreAssignedInventoryNumber != null)
                    {
                        itemModel.InventoryNumbersOnLicensePlatesToPutAway[operation.SourceLicensePlate][
                            licensePlatepreAssignedInventoryNumber] = 0;
                    }
                }
            }

            // Without a source status any bin with the ID matches; otherwise the bin must also
            // carry that status, so stock returns to the bin record for the status it came from.
            if (operation.FromStatus == null)
            {
                bin =
                    location.Bins.FirstOrDefault(
                        x => x.InternalID == putAwayBinInternalID);
            }
            else
            {
                bin =
                    location.Bins.FirstOrDefault(
                        x => x.InternalID == putAwayBinInternalID && x.InventoryStatus.InternalID == operation.FromStatus.InternalID);
            }

            // If no bin matches, nothing is returned to bin or inventory-number stock.
            if (bin != null)
            {
                if (operation.PutAwayUnitOfMeasure == null)
                {
                    // Bin data is keyed by the item's internal ID; without a unit the raw quantity
                    // is added back.
                    bin.BinData[itemModel.InventoryItem.InternalID].QuantityAvailable += operation.Quantity;
                }
                else
                {
                    // With a unit, the quantity is converted with the stock unit and both sides
                    // are rounded to six decimals before adding.
                    bin.BinData[itemModel.InventoryItem.InternalID].QuantityAvailable = Math.Round(bin.BinData[itemModel.InventoryItem.InternalID].QuantityAvailable, 6) +
                                                                                        Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity, itemModel.StockUnitOfMeasure, operation.PutAwayUnitOfMeasure), 6);
                }
                //adding the amount back to the inventory number
                if (itemModel.InventoryItem.IsLotItem)
                {
                    // Lot stock is found by the operation's LotNumber within the bin's data for
                    // this item.
                    lot = bin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operation.LotNumber));
                }
                else if (itemModel.InventoryItem.IsSerialItem)
                {
                    // Serial stock is found by the operation's SerialNumber instead.
                    lot = bin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operation.SerialNumber));
                }
                else
                {
                    // Plain items have no inventory numbers, so only the bin-level quantity was
                    // restored.
                    lot = null;
                }

                // Skipped when no inventory number was found; the bin total above has still been
                // restored.
                if (lot != null)
                {
                    if (operation.PutAwayUnitOfMeasure == null)
                    {
                        lot.QuantityAvailable += operation.Quantity;
                    }
                    else
                    {
                        // Converted and rounded the same way as the bin quantity, so the bin and
                        // inventory number totals stay in step.
                        lot.QuantityAvailable = Math.Round(lot.QuantityAvailable, 6) + Math.Round(
                                                ApplicationCommon.CalculateUOMQty(operation.Quantity, itemModel.StockUnitOfMeasure, operation.PutAwayUnitOfMeasure), 6);
                    }
                }
            }
        }
    }
}
