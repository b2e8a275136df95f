using MisaVio.Models;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using System.Collections.Generic;
using System.Linq;

namespace MisaVio.Common
{
    /// <summary>
    /// A class containing functionality common to both phone and tablet count workflow page model.
    /// </summary>
    public class CountWorkflowCommon
    {
        /// <summary>
        /// A queue for serial number validation web requests.
        /// </summary>
        public static Queue<ValidateInventoryNumberRequestMessage> QueuedInventoryNumberValidations;

        /// <summary>
        /// Removes a count operation.
        /// </summary>
        /// <param name="activeBinCount">The active bin count.</param>
        /// <param name="item">The item whose operation should be removed.</param>
        /// <param name="operationToRemove">The operation to remove.</param>
        /// <remarks>The <paramref name="item"/> is taken as a parameter here as we don't always know what 
        /// the type of the item is and what properties it might have i.e. UOM.</remarks>
        public static void RemoveCountOperation(ActiveBinCountModel activeBinCount, InventoryCountItem item, CountOperationModel operationToRemove)
        {
            // The total is rebuilt from zero rather than adjusted, so an empty operation list
            // after the removal leaves the item count at 0.
            double newItemQuantity = 0;
            // The operation is removed before the loop below, so the recomputed total only sums
            // the operations that remain.
            activeBinCount.CountOperations[item.InternalID].Remove(operationToRemove);
            if (item.AvailableUnitOfMeasures != null && item.AvailableUnitOfMeasures.Count > 0)
            {
                // Each remaining operation may be recorded in a different unit, so each one is
                // converted into the item's count unit before it is added.
                foreach (CountOperationModel operation in activeBinCount.CountOperations[item.InternalID])
                {
                    // Each term is rounded to six decimals so that repeated conversions do not
                    // pile up floating point noise. For example, 2 boxes of 12 plus 3 each gives
                    // 27 in the each unit.
                    newItemQuantity = System.Math.Round(newItemQuantity, 6) +
                        System.Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity, item.CountUnitOfMeasure, operation.CountUnitOfMeasure), 6);
                }
                activeBinCount.ItemCounts[item.InternalID] = newItemQuantity;
            }
            else
            {
                // Without units, every operation already shares one unit, so the removed quantity
                // is subtracted directly and nothing stops the result going below zero.
                activeBinCount.ItemCounts[item.InternalID] -= operationToRemove.Quantity;
            }
        }

        /// <summary>
        /// Performs a validation for all the enqueued serial number requests and removes any entries with invalid
        /// serial numbers from the active bin count model.
        /// </summary>
        /// <param name="activeBinCount">The active bin count.</param>
        /// <param name="responseMessages">The queued response messages.</param>
        /// <returns>Whether or not all serial number validations were completed and a list of serial number validation discrepancy messages.</returns>
        public static (bool, List<string>) QueuedSerialNumberValidation(ActiveBinCountModel activeBinCount, IEnumerable<(string, ValidateInventoryNumberResponseMessage)> responseMessages)
        {
            (bool, List<string>) responses = (false, new List<string>());
            // Every response is matched against every serial item in the bin. Because matching is
            // by serial number, a duplicate serial entry across items is discarded in every place
            // it appears.
            foreach ((string serialNumber, ValidateInventoryNumberResponseMessage responseMessage) in responseMessages)
            {
                foreach (InventoryCountItem item in activeBinCount.CountBin.Items)
                {
                    if (item.IsSerialItem && activeBinCount.CountOperations.TryGetValue(item.InternalID, out List<CountOperationModel> operations))
                    {
                        // The loop walks backwards because RemoveCountOperation deletes from this
                        // same list, and a forward walk would skip the entry after each removal.
                        for (int i = operations.Count - 1; i >= 0; i--)
                        {
                            if (operations[i].SerialNumber == serialNumber)
                            {
                                // A request error is handled the same as a rejected serial: the
                                // entry is dropped and reported.
                                if (responseMessage.Error || !responseMessage.IsValid)
                                {
                                    responses.Item2.Add(serialNumber);
                                    RemoveCountOperation(activeBinCount, item, operations[i]);
                                }
                                else if (responseMessage.IsValid)
                                {
                                    // Only the first bin the server returns is compared. A serial
                                    // that is valid but sits in a different bin is also dropped
                                    // and reported.
                                    if (activeBinCount.CountBin.Bin.InternalID != responseMessage.Bins.First().BinInternalId)
                                    {
                                        responses.Item2.Add(serialNumber);
                                        RemoveCountOperation(activeBinCount, item, operations[i]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // This is set to true whenever the loop finishes, so the flag does not depend on how
            // many entries were removed.
            responses.Item1 = true;
            return responses;
        }
    }
}
