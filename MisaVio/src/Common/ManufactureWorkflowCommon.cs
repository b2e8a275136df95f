/*
 * Reverses a manufacturing issue (pick). It puts the picked quantity back into the bin and lot or
 * serial stock it came from, converting to the item's stock unit of measure when the pick was
 * recorded in another unit, then lowers the line's Picked figure, recomputes Remaining and removes
 * the operation from the line. Bin lookup follows the same rules as the other workflows: by name
 * for binned items, the location's bin for non-binned items, narrowed by inventory status when the
 * operation has one. Unit-of-measure sums round each term to the company's manufacture
 * UnitOfMeasurePrecision before adding. A missing location, bin or bin entry only skips the stock
 * restore, with a logged warning; Picked, Remaining and the operation list are always updated.
 */
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MisaVio.Common
{
    /// <summary>
    /// A class containing functionality common to both phone and tablet manufacture workflow page model.
    /// </summary>
    public class ManufactureWorkflowCommon
    {
        /// <summary>
        /// A queue for serial number validation web requests.
        /// </summary>
        public static Queue<ValidateInventoryNumberRequestMessage> QueuedInventoryNumberValidations;

        /// <summary>
        /// Removes an item's issue operation.
        /// </summary>
        /// <param name="inventoryNumber">The inventory number.</param>
        /// <param name="location">The location.</param>
        /// <param name="itemModel">The item to remove the issue/pick for.</param>
        /// <param name="operation">The issue/pick to remove.</param>
        /// <param name="configurationService">A configuration service.</param>
        /// <param name="loggingService">A logging service.</param>
        public static void RemoveIssueOperation(string inventoryNumber, Location location, ManufactureItemPickingModel itemModel, ManufacturePickOperationModel operation,
            IConfigurationService configurationService, ILoggingService loggingService)
        {
            // Stays null when no bin matches, which leads to the warning instead of a stock
            // restore.
            Bin itemBin = null;
            InventoryNumber binInventoryNumber = null;
            // With no location there is nothing to restore stock into; control falls to the
            // warning below and then to the line quantity updates.
            if (location != null)
            {
                if (itemModel.InventoryItem.IsBinnedItem)
                {
                    if (operation.Status != null)
                    {
                        // With a status, only the bins the location reports for this item are
                        // searched, and a bin must match both the operation's bin name and its
                        // status.
                        List<Bin> bins = location.GetBinsForItem(itemModel.InventoryItem.InternalID).ToList();
                        foreach (Bin bin in bins)
                        {
                            if (bin.BinName.Equals(operation.Bin) && bin.InventoryStatus.InternalID == operation.Status.InternalID)
                            {
                                itemBin = bin;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Without a status the whole bin list of the location is searched by name
                        // alone, and the first match wins.
                        itemBin = location.Bins.FirstOrDefault(x => x.BinName.Equals(operation.Bin));
                    }
                }
                else
                {
                    if (operation.Status != null)
                    {
                        // Non-binned items return stock to the location's bin for non-binned
                        // items, narrowed to the operation's status when it has one.
                        itemBin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == operation.Status.InternalID);
                    }
                    else
                    {
                        itemBin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                    }
                }
                if (itemBin != null)
                {
                    if (itemBin.BinData.ContainsKey(itemModel.InventoryItem.InternalID))
                    {
                        if (!string.IsNullOrWhiteSpace(operation.LotNumber))
                        {
                            // The lot number is checked before the serial number, so when both are
                            // set only the lot entry is restored.
                            binInventoryNumber = itemBin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operation.LotNumber));
                        }
                        else if (!string.IsNullOrWhiteSpace(operation.SerialNumber))
                        {
                            binInventoryNumber = itemBin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operation.SerialNumber));
                        }
                        // item uses UOM
                        if (itemModel.InventoryItem.AvailableUnitOfMeasures != null && itemModel.InventoryItem.AvailableUnitOfMeasures.Count > 0)
                        {
                            // if the operation is recorded in its stock UOM, add it back.
                            if (operation.PickedUnitOfMeasure.InternalID == itemModel.InventoryItem.StockUnitOfMeasure.InternalID)
                            {
                                // item uses lot/serial numbers
                                if (binInventoryNumber != null)
                                {
                                    // The pick is already in the stock unit, so the quantity is
                                    // added back unchanged.
                                    binInventoryNumber.QuantityAvailable += operation.Quantity;
                                }
                                if (itemBin != null)
                                {
                                    itemBin.BinData[itemModel.InventoryItem.InternalID].QuantityAvailable += operation.Quantity;
                                }
                            }
                            else // need to convert the operation qty to its stock uom and add it back.
                            {
                                // item uses lot/serial numbers
                                if (binInventoryNumber != null)
                                {
                                    // The picked quantity is converted from the picked unit into
                                    // the stock unit, and both the current value and the converted
                                    // amount are rounded before adding, e.g. with precision 2,
                                    // 10.004 and 0.3333 give 10.00 + 0.33 = 10.33.
                                    binInventoryNumber.QuantityAvailable = Math.Round(binInventoryNumber.QuantityAvailable, configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision) +
                                        Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity, itemModel.InventoryItem.StockUnitOfMeasure, operation.PickedUnitOfMeasure), configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision);
                                }
                                if (itemBin != null)
                                {
                                    // Applies the same conversion and rounding to the item's total
                                    // in the bin, keeping it in step with the inventory number
                                    // above.
                                    itemBin.BinData[itemModel.InventoryItem.InternalID].QuantityAvailable = Math.Round(itemBin.BinData[itemModel.InventoryItem.InternalID].QuantityAvailable, configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision) +
                                        Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity, itemModel.InventoryItem.StockUnitOfMeasure, operation.PickedUnitOfMeasure), configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision);
                                }
                            }
                        }
                        // item doesn't use UOM
                        else
                        {
                            // item uses lot/serial numbers
                            if (binInventoryNumber != null)
                            {
                                // Without units of measure, the quantity is added back as
                                // recorded.
                                binInventoryNumber.QuantityAvailable += operation.Quantity;
                            }
                            if (itemBin != null)
                            {
                                itemBin.BinData[itemModel.InventoryItem.InternalID].QuantityAvailable += operation.Quantity;
                            }
                        }
                    }
                    else
                    {
                        loggingService.LogEvent(nameof(ManufactureWorkflowCommon), $"{nameof(RemoveIssueOperation)}(...) - Bin data dictionary doesn't contain key for item {itemModel.InventoryItem.Name}", (int)System.Diagnostics.TraceLevel.Warning);
                    }
                }
                else
                {
                    loggingService.LogEvent(nameof(ManufactureWorkflowCommon), $"{nameof(RemoveIssueOperation)}(...) - Bin object not found for item {itemModel.InventoryItem.Name}", (int)System.Diagnostics.TraceLevel.Warning);
                }
            }
            else
            {
                loggingService.LogEvent(nameof(ManufactureWorkflowCommon), $"{nameof(RemoveIssueOperation)}(...) - Location object not found for item {itemModel.InventoryItem.Name}", (int)System.Diagnostics.TraceLevel.Warning);
            }
            // Serial items count one unit per pick; every other item adjusts by the operation
            // quantity.
            if (!itemModel.InventoryItem.IsSerialItem)
            {
                if (itemModel.InventoryItem.AvailableUnitOfMeasures != null && itemModel.InventoryItem.AvailableUnitOfMeasures.Count > 0)
                {
                    // Picked is kept in the line item's unit, so the pick is converted to
                    // LineItemUnitOfMeasure here rather than to the stock unit used for the bin.
                    itemModel.Picked = Math.Round(itemModel.Picked, configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision) -
                        Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity, itemModel.LineItemUnitOfMeasure, operation.PickedUnitOfMeasure), configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision);
                    // Without over-picking, Remaining rises by exactly what Picked fell. With
                    // over-picking, Picked can exceed Quantity while Remaining was clamped at
                    // zero, so Remaining is recomputed instead, e.g. Quantity 10, Picked 12,
                    // removing 3 gives Picked 9 and Remaining 1, not 3.
                    if (!configurationService.CompanyConfiguration.ManufactureConfiguration.AllowOverPicking)
                    {
                        itemModel.Remaining = Math.Round(itemModel.Remaining, configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision) +
                            Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity, itemModel.LineItemUnitOfMeasure, operation.PickedUnitOfMeasure), configurationService.CompanyConfiguration.ManufactureConfiguration.UnitOfMeasurePrecision);
                    }
                    else
                    {
                        // This difference is not rounded to the configured precision.
                        itemModel.Remaining = itemModel.Quantity - itemModel.Picked;
                    }
                }
                else
                {
                    // Without units of measure, Picked and Remaining move by the raw operation
                    // quantity.
                    itemModel.Picked -= operation.Quantity;
                    if (!configurationService.CompanyConfiguration.ManufactureConfiguration.AllowOverPicking)
                    {
                        itemModel.Remaining += operation.Quantity;
                    }
                    else
                    {
                        itemModel.Remaining = itemModel.Quantity - itemModel.Picked;
                    }
                }
            }
            else
            {
                // A serial pick always stands for one unit, whatever the operation quantity holds.
                itemModel.Picked -= 1;
                if (!configurationService.CompanyConfiguration.ManufactureConfiguration.AllowOverPicking)
                {
                    itemModel.Remaining += 1;
                }
                else
                { 
                    itemModel.Remaining = itemModel.Quantity - itemModel.Picked;
                }
            }
            // Keeps Remaining from going negative, e.g. when Picked drops below zero and Quantity
            // − Picked is still computed, or when an earlier value was already out of range.
            if (itemModel.Remaining < 0)
            {
                itemModel.Remaining = 0;
            }
            // The operation is removed from the line only after its quantity has been used in all
            // the updates above.
            itemModel.PickingOperations.Remove(operation);
            // Records the resulting Picked and Remaining values at verbose level for tracing
            // edits.
            loggingService.LogDebugEvent(nameof(ManufactureWorkflowCommon), $"Quantities for item {itemModel.InventoryItem.Name} from order {itemModel.PickableOrderNumber} after editing a pick operation. " +
                $"Picked: {itemModel.Picked} Remaining: {itemModel.Remaining}", (int)System.Diagnostics.TraceLevel.Verbose);
        }
    }
}
