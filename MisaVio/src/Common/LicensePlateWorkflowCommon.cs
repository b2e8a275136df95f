/*
 * Reverses a recorded license plate operation. It finds the bin the operation drew stock from,
 * adds the operation's quantity back to that bin's data for the item and to the matching lot or
 * serial number, then lowers the item's running quantity and drops the operation from the item's
 * list. The bin is matched by name for binned items, or taken from the location's bin for
 * non-binned items, and narrowed by inventory status when one was selected. If no bin or no bin
 * data for the item is found, a warning is logged and the stock restore is skipped, but the item's
 * quantity and operation list are still updated.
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
    /// A class containing functionality common to both phone and tablet license plate workflow page model.
    /// </summary>
    public class LicensePlateWorkflowCommon
    {
        /// <summary>
        /// A queue for serial number validation web requests.
        /// </summary>
        public static Queue<ValidateInventoryNumberRequestMessage> QueuedInventoryNumberValidations;

        /// <summary>
        /// Removes a License Plate operation.
        /// </summary>
        /// <param name="inventoryNumber">The lot/serial number.</param>
        /// <param name="location">The location.</param>
        /// <param name="itemModel">The item whose operation is being removed.</param>
        /// <param name="operation">The operation being removed.</param>
        /// <param name="loggingService">A logging service.</param>
        public static void RemoveLicensePlateOperation(string inventoryNumber, Location location, LicensePlateItemModel itemModel, LicensePlateOperationModel operation, ILoggingService loggingService)
        {
            // Stays null when no bin matches; that null routes control to the warning below
            // instead of the stock restore.
            Bin itemBin = null;
            InventoryNumber binInventoryNumber = null;
            if (itemModel.Item.IsBinnedItem)
            {
                if (operation.SelectedStatus != null)
                {
                    // With a status selected, only the bins the location reports for this item are
                    // searched, and a bin must match both name and status, so a bin name held
                    // under several statuses resolves to the one with the operation's status.
                    List<Bin> bins = location.GetBinsForItem(itemModel.Item.InternalID).ToList();
                    foreach (Bin bin in bins)
                    {
                        if (bin.BinName.Equals(operation.ItemBin) && bin.InventoryStatus.InternalID == operation.SelectedStatus.InternalID)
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
                    itemBin = location.Bins.FirstOrDefault(x => x.BinName.Equals(operation.ItemBin));
                }
            }
            else
            {
                if (operation.SelectedStatus != null)
                {
                    // Non-binned items return stock to the location's bin for non-binned items,
                    // narrowed to the operation's status when one was chosen.
                    itemBin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == operation.SelectedStatus.InternalID);
                }
                else
                {
                    itemBin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                }
            }
            if (itemBin != null)
            {
                if (itemBin.BinData.ContainsKey(itemModel.Item.InternalID))
                {
                    // The lot number is checked before the serial number, so when both are set
                    // only the lot entry is found and restored.
                    if (!string.IsNullOrWhiteSpace(operation.LotNumber))
                    {
                        binInventoryNumber = itemBin.BinData[itemModel.Item.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operation.LotNumber));
                    }
                    else if (!string.IsNullOrWhiteSpace(operation.SerialNumber))
                    {
                        binInventoryNumber = itemBin.BinData[itemModel.Item.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operation.SerialNumber));
                    }
                    if (binInventoryNumber != null)
                    {
                        // The quantity goes back both to the inventory number (when one matched)
                        // and to the item's total in the bin, so the two stay in step.
                        binInventoryNumber.QuantityAvailable += operation.Quantity;
                    }
                    if (itemBin != null)
                    {
                        itemBin.BinData[itemModel.Item.InternalID].QuantityAvailable += operation.Quantity;
                    }
                }
                else
                {
                    loggingService.LogEvent(nameof(LicensePlateWorkflowCommon), $"{nameof(RemoveLicensePlateOperation)}(...) - Bin data dictionary doesn't contain key for item {itemModel.Item.Name}", (int)System.Diagnostics.TraceLevel.Warning);
                }
            }
            else
            {
                loggingService.LogEvent(nameof(LicensePlateWorkflowCommon), $"{nameof(RemoveLicensePlateOperation)}(...) - Bin object not found for item {itemModel.Item.Name}", (int)System.Diagnostics.TraceLevel.Warning);
            }
            // A serial item counts as one unit per operation, so its quantity falls by 1 whatever
            // operation.Quantity holds; other items fall by the operation quantity, e.g. 5 − 2 =
            // 3.
            if (!itemModel.Item.IsSerialItem)
            {
                itemModel.Quantity -= operation.Quantity;
            }
            else
            {
                itemModel.Quantity -= 1;
            }
            // Clamps at zero so that removing more than was recorded never leaves a negative
            // quantity.
            if (itemModel.Quantity < 0)
            {
                itemModel.Quantity = 0;
            }
            // The operation is removed only after its quantity has been used above.
            itemModel.LicensePlateOperations.Remove(operation);
            loggingService.LogDebugEvent(nameof(LicensePlateWorkflowCommon), $"Quantities for item {itemModel.Item.Name} after editing operation. " +
                $"Quantity: {itemModel.Quantity}", (int)System.Diagnostics.TraceLevel.Verbose);
        }
    }
}
