/*
 * Loads pickable orders from the server, works out where an item can be picked from, and records
 * or undoes pick operations against in-memory stock and progress totals. LoadOrdersToPick returns
 * accepted orders, merged Location stock and pickable license plates.
 * GetItemBinDataWhenPickingFromLicensePlate and GetRemainingQuantityOnLicensePlate query the same
 * kinds of Location and LicensePlate data. CreateOrUpdatePickOperation adds to an
 * ItemPickingModel's PickingOperations, and RemovePickingOperation reverses one by putting its
 * quantity back into bin data and the model's Picked and Remaining totals. UpdateKitQuantityPicked
 * then derives kit progress from the progress of the kit's components. Server failures are
 * reported through dialogs and the logging service, and the methods return empty or partial
 * results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using Prism;
using Prism.Ioc;
using Prism.Services;
using Xamarin.CommunityToolkit.Extensions;
using Math = System.Math;

namespace MisaVio.Common
{
    /// <summary>
    /// Has no instance state. Beyond reading ApplicationCommon's working location, the methods
    /// change only the objects passed to them, or objects taken from the server responses they
    /// request.
    /// </summary>
    public static class PickingWorkflowCommon
    {
        public static Queue<ValidateInventoryNumberRequestMessage> QueuedInventoryNumberValidations;

        /// <summary>
        /// Asks the server for full data on the requested orders and returns three results: orders
        /// that can be picked, the inventory Locations from the response merged by ID, and pickable
        /// license plates that hold their items. The location and zone scope for stock checks comes
        /// from ApplicationCommon's working location group, or from the single working location
        /// when there is no group. An order is kept when its stock validates under the
        /// partial-picking rule, or when it still has a kit line after unbuildable kits are
        /// dropped. Each refused order raises its own dialog.
        /// </summary>
        public static async Task<(List<PickableOrder>, List<Location>, IEnumerable<LicensePlate>)> LoadOrdersToPick(IEnumerable<OrderLoadRequestData> requestData, IConfigurationService configurationService, IDataCommunicationService dataCommunicationService, IPageDialogService pageDialogService, ILoggingService loggingService)
        {
            // Set only when an awaited request throws. The later "no response" alert then shows
            // only for a request that finished with a null message; the thrown case has already
            // been logged in its own catch.
            bool TaskError = false;

            List<PickableOrder> pickableOrders = new List<PickableOrder>();
            List<Location> itemLocationData = new List<Location>();
            IEnumerable<LicensePlate> pickableLicensePlates = new List<LicensePlate>();

            // locationIDs and zoneIDs limit which stock counts during validation. zoneIDs stays
            // null when zones are disabled or the working location has no zone list, and that null
            // is passed as is to ValidateItemInventoryData.
            List<int> locationIDs = new List<int>();
            List<int> zoneIDs = null;

            // The named tuple holds references to the same lists. Add calls through
            // returnData.orders and returnData.locations therefore fill pickableOrders and
            // itemLocationData, while licensePlates is replaced as a whole later on.
            var returnData = (orders: pickableOrders, locations: itemLocationData, licensePlates: pickableLicensePlates);
            // Each input check alerts, logs and returns the three empty lists created above,
            // without calling the server.
            if (requestData == null)
            {
                await pageDialogService.DisplayAlertAsync("Load Error", "Error occured loading orders due to missing order information.", "OK");

                loggingService.LogEvent("PickingWorkflowCommon", "Error occured trying to load orders because requestData was null.");
                return returnData;
            }
            else if (configurationService == null || dataCommunicationService == null || pageDialogService == null || loggingService == null)
            {
                await pageDialogService.DisplayAlertAsync("Load Error", "Internal application error prevented the orders from being loaded.", "OK");

                loggingService.LogEvent("PickingWorkflowCommon", "Error occured trying to load orders because a required service was null.");
                return returnData;
            }

            try
            {
                // With a location group, every location in the group is in scope. Zones are
                // gathered from all of the user's available location groups, not only the working
                // one, and a zone ID found in several groups is added once per group.
                if (ApplicationCommon.WorkingLocationGroup != null)
                {
                    locationIDs = new List<int>(ApplicationCommon.WorkingLocationGroup.GetLocationInternalIDs());

                    if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
                    {
                        zoneIDs = new List<int>();
                        foreach (LocationGroup locationGroup in configurationService.UserConfiguration.AvailableLocationGroups)
                        {
                            var internalIDs = locationGroup.GetZoneInternalIDs();
                            foreach (var zone in internalIDs)
                            {
                                zoneIDs.Add(zone);
                            }
                        }
                    }
                }
                else
                {
                    // Without a group, only the single working location is in scope, together with
                    // its own zones when zone support is on.
                    locationIDs = new List<int>() { ApplicationCommon.WorkingLocation.InternalID };

                    if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
                    {
                        if (ApplicationCommon.WorkingLocation.Zones != null)
                        {
                            zoneIDs = new List<int>();
                            foreach (Zone zone in ApplicationCommon.WorkingLocation.Zones)
                            {
                                zoneIDs.Add(zone.InternalID);
                            }
                        }
                    }
                }

                loggingService.LogDebugEvent("PickingWorkflowCommon", "Requesting complete order data!");

                // The task is kept in a variable so that its Exception can be added to the log if
                // the await throws.
                var orderLoadTask = dataCommunicationService.GetPickableOrderDataAsync(requestData);

                PickableOrderResponseMessage orderResponseMessage;
                try
                {
                    orderResponseMessage = await orderLoadTask;
                }
                catch (Exception error)
                {
                    loggingService.LogEvent("PickingWorkflowCommon.LoadOrdersToPick", "Exception occured during task execution of sending load pickable order request. caught exception: " + error.Message + " task exception: " + orderLoadTask.Exception?.Message);
                    TaskError = true;
                    orderResponseMessage = null;
                }

                // An error response raises an alert, but the message is still passed on to the
                // order loop below.
                if (orderResponseMessage != null)
                {
                    if (orderResponseMessage.Error)
                    {
                        await pageDialogService.DisplayAlertAsync("Request Error", "Error occured while processing request for orders." + System.Environment.NewLine + System.Environment.NewLine + "Error Message: " + orderResponseMessage.ErrorMessage + ".", "OK");
                    }
                }
                else if(!TaskError)
                {
                    await pageDialogService.DisplayAlertAsync("Request Error", "No response received from server when getting order data for orders.", "OK");
                }

                try
                {
                    // Every order in the response is checked against the same InventoryData. The
                    // steps below only decide whether the order is added. An exception anywhere in
                    // this loop ends the loop, raises one alert and keeps the orders already
                    // accepted.
                    foreach (PickableOrder order in orderResponseMessage.Orders)
                    {
                        bool itemInventoryDataIsAvailable = false;
                        bool LPItemIsPickable = false;

                        List<InventoryItem> itemsToValidate = new List<InventoryItem>();

                        // remove kit kitItems that can't be picked
                        if (order.Items.Any(x => x.KitItem != null))
                        {
                            foreach (PickableOrderItem orderItem in order.Items)
                            {
                                if (orderItem.KitItem != null)
                                {
                                    if (ApplicationCommon.CalculateMaximumAvailableKits(orderResponseMessage.InventoryData, orderItem.KitItem) == 0.0)
                                    {
                                        orderItem.KitItem = null;
                                    }
                                }
                            }

                            order.Items.RemoveAll((x) => x.KitItem == null && x.InventoryItem == null);

                            if (order.Items.Any(x => x.KitItem != null))
                            {
                                LPItemIsPickable = true;
                            }
                        }

                        string validationError = "";
                        IEnumerable<InventoryItem> validatedItems;
                        // Without partial picking, every distinct inventory item on the order must
                        // validate together. The overload with out parameters also fills
                        // validationError, which is shown and logged when the order is refused.
                        if (!configurationService.CompanyConfiguration.PickingConfiguration.AllowPartialPicking)
                        {
                            // get items to validate
                            foreach (PickableOrderItem orderItem in order.Items)
                            {
                                // Items are deduplicated by InternalID, so a product that appears
                                // on several lines is validated once.
                                if (orderItem.InventoryItem != null && itemsToValidate.FirstOrDefault(x => x.InternalID == orderItem.InventoryItem.InternalID) == null)
                                {
                                    itemsToValidate.Add(orderItem.InventoryItem);
                                }
                            }

                            // Example: an order with items 7 and 9 and no surviving kit line is
                            // accepted only if both items validate within locationIDs and zoneIDs.
                            // If item 9 has no usable stock, the order is refused with the error
                            // text.
                            if (ApplicationCommon.ValidateItemInventoryData(orderResponseMessage.InventoryData, locationIDs, zoneIDs, itemsToValidate, out validatedItems, out validationError) || LPItemIsPickable)
                            {
                                loggingService.LogDebugEvent("PickingWorkflowCommon", "Able to pick order " + order.OrderNumber + ", adding to the list of orders to be picked.");

                                returnData.orders.Add(order);

                                // Merges the response's locations into returnData.locations. A
                                // location ID not seen before is added whole. For a known
                                // location, bins are merged by bin ID, and also by inventory
                                // status when that is enabled. Within a known bin, only item IDs
                                // not yet present are copied, so the first data seen for an item
                                // wins. Every accepted order merges the same InventoryData, so
                                // later orders add nothing new unless the response repeats a
                                // location ID.
                                foreach (Location location in orderResponseMessage.InventoryData)
                                {
                                    Location newLocation = returnData.locations.FirstOrDefault(x => x.InternalID == location.InternalID);
                                    if (newLocation != null)
                                    {
                                        foreach (Bin bin in location.Bins)
                                        {
                                            Bin newBin;
                                            if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled)
                                            {
                                                // With inventory status on, one bin ID holding stock
                                                // of different statuses stays as separate Bin
                                                // entries, one per status.
                                                newBin = newLocation.Bins.FirstOrDefault(x => x.InternalID == bin.InternalID && x.InventoryStatus.InternalID == bin.InventoryStatus.InternalID);
                                            }
                                            else
                                            {
                                                newBin = newLocation.Bins.FirstOrDefault(x => x.InternalID == bin.InternalID);
                                            }
                                            if (newBin != null)
                                            {
                                                // Existing item entries are never overwritten; only
                                                // missing item IDs are added from the incoming bin.
                                                foreach (int itemID in bin.BinData.Keys)
                                                {
                                                    if (!newBin.BinData.ContainsKey(itemID))
                                                    {
                                                        newBin.BinData.Add(itemID, bin.BinData[itemID]);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                newLocation.Bins.Add(bin);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        returnData.locations.Add(location);
                                    }
                                }
                            }
                            else
                            {
                                // The refused order is left out of the results, and the loop
                                // continues with the next order.
                                loggingService.LogEvent("PickingWorkflowCommon", "Partial pick submission isn't allowed. Unable to pick order " + order.OrderNumber + ". " + validationError);
                                await pageDialogService.DisplayAlertAsync("Cannot Pick Order", "Partial pick submission isn't allowed and inventory data is not available for all items on the order. Unable to pick order " + order.OrderNumber + ". " + validationError, "OK");
                            }
                        }
                        else
                        {
                            // With partial picking, one distinct item with valid stock is enough
                            // to accept the order. The check stops at the first such item.
                            foreach (PickableOrderItem orderItem in order.Items)
                            {
                                if (orderItem.InventoryItem != null && itemsToValidate.FirstOrDefault(x => x.InternalID == orderItem.InventoryItem.InternalID) == null)
                                {
                                    itemsToValidate.Add(orderItem.InventoryItem);
                                }
                            }
                            foreach (InventoryItem item in itemsToValidate)
                            {
                                if (ApplicationCommon.ValidateItemInventoryData(orderResponseMessage.InventoryData, locationIDs, zoneIDs, item))
                                {
                                    itemInventoryDataIsAvailable = true;
                                    break;
                                }
                            }

                            // Example: an order for items 7 and 9 where only item 9 has stock in
                            // scope is accepted here, although the branch above would refuse it.
                            if (itemInventoryDataIsAvailable || LPItemIsPickable)
                            {
                                loggingService.LogDebugEvent("PickingWorkflowCommon", "Able to pick order " + order.OrderNumber + ", adding to the list of orders to be picked.");

                                returnData.orders.Add(order);

                                foreach (Location location in orderResponseMessage.InventoryData)
                                {
                                    Location newLocation = returnData.locations.FirstOrDefault(x => x.InternalID == location.InternalID);
                                    if (newLocation != null)
                                    {
                                        foreach (Bin bin in location.Bins)
                                        {
                                            // This merge matches bins by ID only, even when
                                            // inventory status is enabled. Item data from bins
                                            // that differ only in status is therefore folded into
                                            // the first bin found with that ID.
                                            Bin newBin = newLocation.Bins.FirstOrDefault(x => x.InternalID == bin.InternalID);
                                            if (newBin != null)
                                            {
                                                foreach (int itemID in bin.BinData.Keys)
                                                {
                                                    if (!newBin.BinData.ContainsKey(itemID))
                                                    {
                                                        newBin.BinData.Add(itemID, bin.BinData[itemID]);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                newLocation.Bins.Add(bin);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        returnData.locations.Add(location);
                                    }
                                }
                            }
                            else
                            {
                                // Alerting once per refused order means a response with several
                                // unpickable orders shows several dialogs in sequence.
                                loggingService.LogEvent("PickingWorkflowCommon", "No inventory data is available for items in your working location. Unable to pick order " + order.OrderNumber);
                                await pageDialogService.DisplayAlertAsync("Cannot Pick Order", "No inventory data is available for items in your working location. Unable to pick order " + order.OrderNumber + ".", "OK");
                            }
                        }

                    }
                }
                catch (Exception e)
                {
                    await pageDialogService.DisplayAlertAsync("Load Error", "Error occured loading orders, it will not be available as an order that can be picked.", "OK");
                    loggingService.LogEvent("PickingWorkflowCommon", "Error occured loading order, " + e.Message);
                }

                // License plates are requested only when the user has that workflow enabled and at
                // least one order was accepted.
                if (configurationService.UserConfiguration.AvailableWorkflows.LicensePlateEnabled && returnData.orders.Count > 0)
                {
                    // Cleared so that the flag describes only the license plate request below.
                    TaskError = false;

                    // The item IDs cover plain order items and every component item of each
                    // surviving kit, without duplicates, so plates holding kit parts are found as
                    // well.
                    List<int> itemIDs = new List<int>();
                    List<LicensePlate> tempLicensePlates = new List<LicensePlate>();
                    foreach (PickableOrder order in returnData.orders)
                    {
                        foreach (PickableOrderItem orderItem in order.Items)
                        {
                            if (orderItem.InventoryItem != null && !itemIDs.Contains(orderItem.InventoryItem.InternalID))
                            {
                                itemIDs.Add(orderItem.InventoryItem.InternalID);
                            }

                            if (orderItem.KitItem != null)
                            {
                                foreach (KitComponent kitComponent in orderItem.KitItem.Components)
                                {
                                    if (!itemIDs.Contains(kitComponent.Item.InternalID))
                                    {
                                        itemIDs.Add(kitComponent.Item.InternalID);
                                    }
                                }
                            }
                        }
                    }

                    var lpLoadTask = dataCommunicationService.GetLicensePlatesContainingItemsAsync(true, itemIDs);

                    ItemLicensePlateDataResponseMessage lpResponseMessage;
                    try
                    {
                        lpResponseMessage = await lpLoadTask;
                    }
                    catch (Exception error)
                    {
                        loggingService.LogEvent("PickingWorkflowCommon.LoadOrdersToPick", "Exception occured during task execution of sending get license plates contain item request. caught exception: " + error.Message + " task exception: " + lpLoadTask.Exception?.Message);

                        TaskError = true;
                        lpResponseMessage = null;
                    }

                    if (lpResponseMessage != null)
                    {
                        if (!lpResponseMessage.Error)
                        {
                            // A plate is kept when it is pickable and either is in no bin or sits
                            // in a bin whose type is neither Virtual nor Order. Example: a
                            // pickable plate in an Order bin is dropped, while a pickable plate
                            // with no CurrentBin is kept.
                            foreach (LicensePlate licensePlate in lpResponseMessage.LicensePlateData)
                            {
                                if (licensePlate.IsPickable)
                                {
                                    if (licensePlate.CurrentBin != null)
                                    {
                                        if (licensePlate.CurrentBin.BinType != Bin.BinTypes.Virtual &&
                                            licensePlate.CurrentBin.BinType != Bin.BinTypes.Order)
                                        {
                                            tempLicensePlates.Add(licensePlate);
                                        }
                                    }
                                    else
                                    {
                                        tempLicensePlates.Add(licensePlate);
                                    }
                                }
                            }
                            // On an error response or a failed request, licensePlates stays the
                            // empty list created at the start.
                            returnData.licensePlates = tempLicensePlates;
                        }
                        else
                        {
                            await pageDialogService.DisplayAlertAsync("Load Error", "Error occured loading license plate data for items to be picked." + Environment.NewLine + Environment.NewLine + lpResponseMessage.ErrorMessage + ".", "OK");
                            loggingService.LogEvent("PickingWorkflowCommon", "Error occured loading license plate data for items to be picked, " + lpResponseMessage.ErrorMessage);
                        }
                    }
                    else if(!TaskError)
                    {
                        await pageDialogService.DisplayAlertAsync("Load Error", "No response received from server loading license plate data for items to be picked.", "OK");
                        loggingService.LogEvent("PickingWorkflowCommon", "No response received from server loading license plate data for items to be picked");
                    }
                }

                // Virtual bins are removed from every returned location and its zones only after
                // validation and merging. The returned locations therefore carry no Virtual bins,
                // although those bins were in InventoryData while ValidateItemInventoryData ran.
                // This changes the Location objects taken from the response.
                foreach(Location location in returnData.locations)
                {
                    location.Bins.RemoveAll((b) => b.BinType == Bin.BinTypes.Virtual);
                    foreach(Zone zone in location.Zones)
                    {
                        zone.Bins.RemoveAll((b) => b.BinType == Bin.BinTypes.Virtual);
                    }
                }
            }
            catch (Exception e)
            {
                await pageDialogService.DisplayAlertAsync("Load Error", "Error occurred loading orders: " + e.Message, "OK");
                loggingService.LogEvent("PickingWorkflowCommon", "Error occured trying to load orders: " + e.Message);
            }

            return returnData;
        }

        /// <summary>
        /// Finds the license plates and bins in a Location that match what the user entered for an
        /// item. Inputs are checked in a fixed order: a combined bin-or-plate entry, then bin and
        /// plate together, then bin alone, then plate alone. Only the first non-blank case runs,
        /// and with none of them both lists come back empty. Name comparisons use string.Equals, so
        /// they are exact and case-sensitive.
        /// </summary>
        public static (List<LicensePlate>, List<Bin>) GetItemBinDataWhenPickingFromLicensePlate(Location location, InventoryItem inventoryItem, IEnumerable<LicensePlate> availableLicensePlates, InventoryStatus inventoryStatus, bool inventoryStatusEnabled, string providedBin, string providedLicensePlate, string providedBinOrLicensePlate)
        {
            LicensePlate matchingLicensePlate = null;
            Bin matchingBin = null;
            var resultData = (licensePlates: new List<LicensePlate>(), bins: new List<Bin>());

            // provided LP/bin
            if (!string.IsNullOrWhiteSpace(providedBinOrLicensePlate))
            {
                matchingLicensePlate = availableLicensePlates.FirstOrDefault(x => x.LicensePlateNumber.Equals(providedBinOrLicensePlate));

                if (matchingLicensePlate != null)
                {
                    resultData.licensePlates.Add(matchingLicensePlate);
                }
                else
                {
                    // Otherwise the entry is treated as a bin name. Every available plate
                    // currently in a bin with that name is returned, together with the item's bins
                    // of that name.
                    foreach (LicensePlate licensePlate in availableLicensePlates)
                    {
                        if (licensePlate.CurrentBin != null && licensePlate.CurrentBin.BinName.Equals(providedBinOrLicensePlate))
                        {
                            resultData.licensePlates.Add(licensePlate);
                        }
                    }

                    foreach (Bin bin in location.GetBinsForItem(inventoryItem.InternalID))
                    {
                        // With status tracking on and a status given, only the first item bin
                        // matching both name and status is taken. Otherwise every item bin with
                        // that name is added, which can be several when one bin holds stock of
                        // different statuses.
                        if (inventoryStatusEnabled && inventoryStatus != null)
                        {
                            if (bin.BinName.Equals(providedBinOrLicensePlate) && bin.InventoryStatus.InternalID == inventoryStatus.InternalID)
                            {
                                resultData.bins.Add(bin);
                                break;
                            }
                        }
                        else
                        {
                            if(bin.BinName.Equals(providedBinOrLicensePlate))
                                resultData.bins.Add(bin);
                        }
                    }
                }
            }
            else if (!string.IsNullOrWhiteSpace(providedBin) && !string.IsNullOrWhiteSpace(providedLicensePlate))
            {
                // With both given, the plate is returned only if it currently sits in the named
                // bin, and no bins are returned. Example: plate P1 in bin A, entered with bin B,
                // gives two empty lists.
                matchingLicensePlate = availableLicensePlates.FirstOrDefault(x => x.LicensePlateNumber.Equals(providedLicensePlate));

                if (matchingLicensePlate != null && matchingLicensePlate.CurrentBin != null && matchingLicensePlate.CurrentBin.BinName.Equals(providedBin))
                {
                    resultData.licensePlates.Add(matchingLicensePlate);
                }
            }
            else if (!string.IsNullOrWhiteSpace(providedBin))
            {
                // With only a bin given, all available plates in that bin are returned, plus bins
                // chosen as below.
                foreach (LicensePlate licensePlate in availableLicensePlates)
                {
                    if (licensePlate.CurrentBin != null && licensePlate.CurrentBin.BinName.Equals(providedBin))
                    {
                        resultData.licensePlates.Add(licensePlate);
                    }
                }

                // With status tracking on, the candidates are the item's bins of that name,
                // narrowed by status when one is given, and every match is added. With it off, the
                // first bin of that name among all of the location's bins is used, whether or not
                // it holds the item.
                if (inventoryStatusEnabled)
                {
                    foreach (Bin bin in location.GetBinsForItem(inventoryItem.InternalID))
                    {
                        if (bin.BinName.Equals(providedBin))
                        {
                            if (inventoryStatus != null)
                            {
                                if (bin.InventoryStatus.InternalID == inventoryStatus.InternalID)
                                {
                                    resultData.bins.Add(bin);
                                }
                            }
                            else
                            {
                                resultData.bins.Add(bin);
                            }
                        }
                    }
                }
                else
                {
                    matchingBin = location.Bins.FirstOrDefault(x => x.BinName.Equals(providedBin));
                    if (matchingBin != null)
                    {
                        resultData.bins.Add(matchingBin);
                    }
                }
            }
            else if (!string.IsNullOrWhiteSpace(providedLicensePlate))
            {
                // With only a plate given, an exact plate number match is returned, with no bins.
                matchingLicensePlate = availableLicensePlates.FirstOrDefault(x => x.LicensePlateNumber.Equals(providedLicensePlate));
                if (matchingLicensePlate != null)
                {
                    resultData.licensePlates.Add(matchingLicensePlate);
                }
            }

            return resultData;
        }

        /// <summary>
        /// Returns how much of an item is still on a license plate after the pick operations
        /// already recorded against it. The plate's lines for the item are summed, then each
        /// matching operation from that plate is subtracted. The result is not clamped at zero.
        /// Example: lines of lot A 10 and lot B 4 with inventoryNumber A give 10, and recorded
        /// picks of 2 and 1 from lot A on this plate leave 7.
        /// </summary>
        public static double GetRemainingQuantityOnLicensePlate(LicensePlate licensePlate, IEnumerable<PickOperationModel> pickOperations, InventoryItem inventoryItem, string inventoryNumber,
                                                                InventoryStatus inventoryStatus, UnitOfMeasure unitOfMeasure, int precision)
        {
            double remainingQuantity = 0;

            foreach (LicensePlateItemData lpItem in licensePlate.LicensePlateItems)
            {
                if (lpItem.Item.InternalID == inventoryItem.InternalID)
                {
                    // A null status on either the request or the plate line counts as a match.
                    if (inventoryStatus == null || lpItem.InventoryStatus == null ||  lpItem.InventoryStatus.InternalID == inventoryStatus.InternalID)
                    {
                        // A blank inventory number sums every line of the item. Otherwise only
                        // lines whose lot number (for lot items) or serial number (for other
                        // items) equals it are counted.
                        if (string.IsNullOrWhiteSpace(inventoryNumber))
                        {
                            remainingQuantity += lpItem.Quantity;
                        }
                        else if (inventoryItem.IsLotItem)
                        {
                            if (lpItem.LotNumber.Equals(inventoryNumber))
                            {
                                remainingQuantity += lpItem.Quantity;
                            }
                        }
                        else
                        {
                            if (lpItem.SerialNumber.Equals(inventoryNumber))
                            {
                                remainingQuantity += lpItem.Quantity;
                            }
                        }
                    }
                }
            }

            foreach (PickOperationModel pickOperation in pickOperations)
            {
                // Only operations taken from this plate count, matched on the plate number string.
                if (pickOperation.IsFromLicensePlate && pickOperation.LicensePlate.Equals(licensePlate.LicensePlateNumber))
                {
                    // An operation is skipped for a different status only when a status was
                    // requested and the operation has one.
                    if (inventoryStatus != null && pickOperation.HasInventoryStatus && pickOperation.Status.InternalID != inventoryStatus.InternalID)
                    {
                        continue;
                    }

                    // With an inventory number, operations for another lot or serial are skipped.
                    // Without one, every operation on the plate is subtracted.
                    if (!string.IsNullOrWhiteSpace(inventoryNumber))
                    {
                        if (inventoryItem.IsLotItem)
                        {
                            if (!pickOperation.LotNumber.Equals(inventoryNumber))
                            {
                                continue;
                            }
                        }
                        else if (!pickOperation.SerialNumber.Equals(inventoryNumber))
                        {
                            continue;
                        }
                    }

                    // Without a unit of measure, operation quantities are subtracted as they are,
                    // with no conversion or rounding.
                    if (unitOfMeasure == null)
                    {
                        remainingQuantity -= pickOperation.Quantity;
                    }
                    else
                    {
                        // Each side is rounded before subtracting, and the operation's quantity
                        // goes through CalculateUOMQty with the stock unit and the operation's picked unit.
                        // Example at precision 2: 5.004 and 1.333 give 5.00 - 1.33 = 3.67.
                        remainingQuantity = Math.Round(remainingQuantity, precision) - Math.Round(ApplicationCommon.CalculateUOMQty(pickOperation.Quantity, inventoryItem.StockUnitOfMeasure, pickOperation.PickedUnitOfMeasure ?? unitOfMeasure), precision);
                    }
                }
            }

            return remainingQuantity;
        }

        /// <summary>
        /// Records a pick on an ItemPickingModel by merging it into an existing operation with the
        /// same key, or by appending a new one, and returns the operation that holds the quantity.
        /// The key always covers location name, tote and plate. Lot items add the lot number.
        /// Binned items add the bin name, while non-binned items match only operations flagged as
        /// non-binned. A given status adds the status ID, and a given unit adds the picked unit.
        /// Example: picking 2 then 3 of lot L from bin B1 into tote T with the same unit and status
        /// leaves one operation of 5.
        /// </summary>
        public static PickOperationModel CreateOrUpdatePickOperation(ItemPickingModel itemPickingModel, InventoryStatus inventoryStatus, UnitOfMeasure unitOfMeasure, string location, string tote, string licensePlate, string bin, 
                                                                        string lotNumber, string serialNumber, double quantity)
        {
            PickOperationModel pickOperationObject = null;
            // A telemetry event only; it does not affect the operation that is built or returned.
            if (!string.IsNullOrWhiteSpace(licensePlate))
            {
                ApplicationCommon.LogAppCenterEvent("PickFromLicensePlate", new Dictionary<string, string>());
            }

            if (itemPickingModel.PickingOperations.Count > 0)
            {
                // Operations recorded in a different unit are kept apart only when a unit is
                // supplied. With a null unit, the picked unit is ignored in the match.
                if (unitOfMeasure != null)
                {
                    if (itemPickingModel.InventoryItem.IsLotItem)
                    {
                        if (itemPickingModel.InventoryItem.IsBinnedItem)
                        {
                            if (inventoryStatus != null)
                            {
                                pickOperationObject = itemPickingModel.PickingOperations.FirstOrDefault(x => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.LicensePlate.Equals(licensePlate) && x.Bin.Equals(bin) && x.LotNumber.Equals(lotNumber) && x.Status.InternalID == inventoryStatus.InternalID);
                            }
                            else
                            {
                                pickOperationObject = itemPickingModel.PickingOperations.FirstOrDefault(x => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.LicensePlate.Equals(licensePlate) && x.Bin.Equals(bin) && x.LotNumber.Equals(lotNumber));
                            }
                        }
                        else
                        {
                            if (inventoryStatus != null)
                            {
                                // For non-binned items the bin argument is not compared. Only
                                // operations whose IsBinnedItem is false are candidates.
                                pickOperationObject = itemPickingModel.PickingOperations.FirstOrDefault(x => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.LicensePlate.Equals(licensePlate) && !x.IsBinnedItem && x.LotNumber.Equals(lotNumber) && x.Status.InternalID == inventoryStatus.InternalID);
                            }
                            else
                            {
                                pickOperationObject = itemPickingModel.PickingOperations.FirstOrDefault(x => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.LicensePlate.Equals(licensePlate) && !x.IsBinnedItem && x.LotNumber.Equals(lotNumber));
                            }
                        }
                    }
                    else if (!itemPickingModel.InventoryItem.IsSerialItem)
                    {
                        if (itemPickingModel.InventoryItem.IsBinnedItem)
                        {
                            if (inventoryStatus != null)
                            {
                                pickOperationObject = itemPickingModel.PickingOperations.FirstOrDefault(x => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.LicensePlate.Equals(licensePlate) && x.Bin.Equals(bin) && x.Status.InternalID == inventoryStatus.InternalID);
                            }
                            else
                            {
                                pickOperationObject = itemPickingModel.PickingOperations.FirstOrDefault(x => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.LicensePlate.Equals(licensePlate) && x.Bin.Equals(bin));
                            }
                        }
                        else
                        {
                            if (inventoryStatus != null)
                            {
                                pickOperationObject = itemPickingModel.PickingOperations.FirstOrDefault(x => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.LicensePlate.Equals(licensePlate) && !x.IsBinnedItem && x.Status.InternalID == inventoryStatus.InternalID);
                            }
                            else
                            {
                                pickOperationObject = itemPickingModel.PickingOperations.FirstOrDefault(x => x.PickedUnitOfMeasure.Equals(unitOfMeasure) && x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.LicensePlate.Equals(licensePlate) && !x.IsBinnedItem);
                            }
                        }
                    }
                }
                else
                {
                    if (itemPickingModel.InventoryItem.IsLotItem)
                    {
                        if (itemPickingModel.InventoryItem.IsBinnedItem)
                        {
                            if (inventoryStatus != null)
                            {
                                pickOperationObject = itemPickingModel.PickingOperations.FirstOrDefault(x => x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.LicensePlate.Equals(licensePlate) && x.Bin.Equals(bin) && x.LotNumber.Equals(lotNumber) && x.Status.InternalID == inventoryStatus.InternalID);
                            }
                            else
                            {
                                pickOperationObject = itemPickingModel.PickingOperations.FirstOrDefault(x => x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.LicensePlate.Equals(licensePlate) && x.Bin.Equals(bin) && x.LotNumber.Equals(lotNumber));
                            }
                        }
                        else
                        {
                            if (inventoryStatus != null)
                            {
                                pickOperationObject = itemPickingModel.PickingOperations.FirstOrDefault(x => x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.LicensePlate.Equals(licensePlate) && !x.IsBinnedItem && x.LotNumber.Equals(lotNumber) && x.Status.InternalID == inventoryStatus.InternalID);
                            }
                            else
                            {
                                pickOperationObject = itemPickingModel.PickingOperations.FirstOrDefault(x => x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.LicensePlate.Equals(licensePlate) && !x.IsBinnedItem && x.LotNumber.Equals(lotNumber));
                            }
                        }
                    }
                    else if (!itemPickingModel.InventoryItem.IsSerialItem)
                    {
                        if (itemPickingModel.InventoryItem.IsBinnedItem)
                        {
                            if (inventoryStatus != null)
                            {
                                pickOperationObject = itemPickingModel.PickingOperations.FirstOrDefault(x => x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.LicensePlate.Equals(licensePlate) && x.Bin.Equals(bin) && x.Status.InternalID == inventoryStatus.InternalID);
                            }
                            else
                            {
                                pickOperationObject = itemPickingModel.PickingOperations.FirstOrDefault(x => x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.LicensePlate.Equals(licensePlate) && x.Bin.Equals(bin));
                            }
                        }
                        else
                        {
                            if (inventoryStatus != null)
                            {
                                pickOperationObject = itemPickingModel.PickingOperations.FirstOrDefault(x => x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.LicensePlate.Equals(licensePlate) && !x.IsBinnedItem && x.Status.InternalID == inventoryStatus.InternalID);
                            }
                            else
                            {
                                pickOperationObject = itemPickingModel.PickingOperations.FirstOrDefault(x => x.LocationName.Equals(location) && x.Tote.Equals(tote) && x.LicensePlate.Equals(licensePlate) && !x.IsBinnedItem);
                            }
                        }
                    }
                }
            }

            if (pickOperationObject != null)
            {
                // The quantity is added without conversion. With a null unit, an operation
                // recorded in any picked unit can match, and its quantity is increased by this raw
                // amount.
                pickOperationObject.Quantity += quantity;
            }
            else
            {
                // A new operation copies every key field plus the serial number and the model's
                // order number. SerialNumber is stored but is not used in any of the matches
                // above.
                pickOperationObject = new PickOperationModel();

                pickOperationObject.LocationName = location;
                pickOperationObject.Tote = tote;
                pickOperationObject.Bin = bin;
                pickOperationObject.LicensePlate = licensePlate;
                pickOperationObject.OrderNumber = itemPickingModel.PickableOrderNumber;
                pickOperationObject.Status = inventoryStatus;
                pickOperationObject.PickedUnitOfMeasure = unitOfMeasure;
                pickOperationObject.LotNumber = lotNumber;
                pickOperationObject.SerialNumber = serialNumber;
                pickOperationObject.Quantity = quantity;

                // Appending to PickingOperations is what lets later calls with the same key merge
                // into this operation.
                itemPickingModel.PickingOperations.Add(pickOperationObject);
            }

            return pickOperationObject;
        }

        /// <summary>
        /// Undoes one pick operation. It removes the operation from the item model, finds the bin
        /// the stock came from, adds the quantity back to that bin's and inventory number's
        /// available amounts, and lowers the model's Picked total while raising Remaining. When a
        /// pre-assigned lot or serial is involved, the walk route generator marks it incomplete and
        /// rebuilds the gather route. A missing bin or bin entry is only logged; the model's totals
        /// are still adjusted.
        /// </summary>
        public static void RemovePickingOperation(string inventoryNumber, Location location, IEnumerable<LicensePlate> licensePlates, ItemPickingModel itemModel, PickOperationModel operation, WalkRouteGenerator walkRouteGenerator,
                                                  IConfigurationService configurationService, ILoggingService loggingService)
        {
            LicensePlate licensePlate;
            Bin bin = null;
            InventoryNumber oInventoryNumber = null;

            // The operation leaves the list first, so it is gone even when the bin lookup below
            // finds nothing.
            itemModel.PickingOperations.Remove(operation);

            // With a plate, the source bin is the plate's CurrentBin, or its VirtualBin when it is
            // in no bin. The plate-and-bin branch and the plate-only branch do the same lookup and
            // ignore the operation's bin name. If the plate is not in licensePlates, bin stays
            // null.
            if (!string.IsNullOrWhiteSpace(operation.LicensePlate) && !string.IsNullOrWhiteSpace(operation.Bin))
            {
                licensePlate = licensePlates.FirstOrDefault(x => x.LicensePlateNumber.Equals(operation.LicensePlate));
                if (licensePlate != null)
                {
                    // With a status, the bin must also carry that status among the item's bins.
                    // Without one, the first location bin with the ID is used.
                    if (operation.Status != null)
                    {
                        foreach (Bin oBin in location.GetBinsForItem(itemModel.InventoryItem.InternalID))
                        {
                            if (licensePlate.CurrentBin == null)
                            {
                                if (oBin.InternalID == licensePlate.VirtualBin.InternalID && oBin.InventoryStatus.InternalID == operation.Status.InternalID)
                                {
                                    bin = oBin;
                                    break;
                                }
                            }
                            else
                            {
                                if (oBin.InternalID == licensePlate.CurrentBin.InternalID && oBin.InventoryStatus.InternalID == operation.Status.InternalID)
                                {
                                    bin = oBin;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (licensePlate.CurrentBin == null)
                        {
                            bin = location.Bins.FirstOrDefault(x => x.InternalID == licensePlate.VirtualBin.InternalID);
                        }
                        else
                        {
                            bin = location.Bins.FirstOrDefault(x => x.InternalID == licensePlate.CurrentBin.InternalID);
                        }
                    }
                }
            }
            else if (!string.IsNullOrWhiteSpace(operation.LicensePlate))
            {
                licensePlate = licensePlates.FirstOrDefault(x => x.LicensePlateNumber.Equals(operation.LicensePlate));
                if (licensePlate != null)
                {
                    if (operation.Status != null)
                    {
                        foreach (Bin oBin in location.GetBinsForItem(itemModel.InventoryItem.InternalID))
                        {
                            if (licensePlate.CurrentBin == null)
                            {
                                if (oBin.InternalID == licensePlate.VirtualBin.InternalID && oBin.InventoryStatus.InternalID == operation.Status.InternalID)
                                {
                                    bin = oBin;
                                    break;
                                }
                            }
                            else
                            {
                                if (oBin.InternalID == licensePlate.CurrentBin.InternalID && oBin.InventoryStatus.InternalID == operation.Status.InternalID)
                                {
                                    bin = oBin;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (licensePlate.CurrentBin == null)
                        {
                            bin = location.Bins.FirstOrDefault(x => x.InternalID == licensePlate.VirtualBin.InternalID);
                        }
                        else
                        {
                            bin = location.Bins.FirstOrDefault(x => x.InternalID == licensePlate.CurrentBin.InternalID);
                        }
                    }
                }
            }
            else if (!string.IsNullOrWhiteSpace(operation.Bin))
            {
                // With only a bin name, the bin is matched by name, and also by status when the
                // operation has one.
                if (operation.Status != null)
                {
                    foreach (Bin oBin in location.GetBinsForItem(itemModel.InventoryItem.InternalID))
                    {
                        if (oBin.BinName.Equals(operation.Bin) && oBin.InventoryStatus.InternalID == operation.Status.InternalID)
                        {
                            bin = oBin;
                            break;
                        }
                    }
                }
                else
                {
                    bin = location.Bins.FirstOrDefault(x => x.BinName.Equals(operation.Bin));
                }
            }
            else if (operation.Status != null)
            {
                bin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == operation.Status.InternalID);
            }
            else
            {
                bin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
            }

            if (bin != null)
            {
                // Stock is restored only when the bin has a data entry for the item. The
                // operation's lot or serial name selects the InventoryNumber inside that entry,
                // and a plain item leaves it null.
                if (bin.BinData.ContainsKey(itemModel.InventoryItem.InternalID))
                {
                    // Lot item
                    if (!string.IsNullOrWhiteSpace(operation.LotNumber))
                    {
                        // Lot numbers are checked before serial numbers, so an operation with both
                        // set restores the lot's amount.
                        oInventoryNumber = bin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operation.LotNumber));
                    }
                    // Serial item
                    else if (!string.IsNullOrWhiteSpace(operation.SerialNumber))
                    {
                        oInventoryNumber = bin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operation.SerialNumber));
                    }

                    // Items with units of measure restore the quantity after it goes through
                    // CalculateUOMQty with the stock unit, or with the sale unit when there is no
                    // stock unit. Both sides are rounded to UnitOfMeasurePrecision before adding.
                    // If both units are null, nothing is restored. Example at precision 2: 4.126
                    // available plus 1.004 gives 4.13 + 1.00 = 5.13.
                    if (itemModel.InventoryItem.AvailableUnitOfMeasures.Count > 0)
                    {
                        if (itemModel.InventoryItem.StockUnitOfMeasure != null)
                        {
                            if (oInventoryNumber != null)
                            {
                                oInventoryNumber.QuantityAvailable = Math.Round(oInventoryNumber.QuantityAvailable, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) + Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity, itemModel.InventoryItem.StockUnitOfMeasure, operation.PickedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                            }
                            if (bin != null)
                            {
                                bin.BinData[itemModel.InventoryItem.InternalID].QuantityAvailable = Math.Round(bin.BinData[itemModel.InventoryItem.InternalID].QuantityAvailable, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) + Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity, itemModel.InventoryItem.StockUnitOfMeasure, operation.PickedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                            }
                        }
                        else if (itemModel.InventoryItem.SaleUnitOfMeasure != null)
                        {
                            if (oInventoryNumber != null)
                            {
                                oInventoryNumber.QuantityAvailable = Math.Round(oInventoryNumber.QuantityAvailable, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) + Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity, itemModel.InventoryItem.SaleUnitOfMeasure, operation.PickedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                            }
                            if (bin != null)
                            {
                                bin.BinData[itemModel.InventoryItem.InternalID].QuantityAvailable = Math.Round(bin.BinData[itemModel.InventoryItem.InternalID].QuantityAvailable, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) + Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity, itemModel.InventoryItem.SaleUnitOfMeasure, operation.PickedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                            }
                        }
                    }
                    else
                    {
                        // Items without units add the raw operation quantity back to both the
                        // inventory number and the bin total.
                        if (oInventoryNumber != null)
                        {
                            oInventoryNumber.QuantityAvailable += operation.Quantity;
                        }
                        if (bin != null)
                        {
                            bin.BinData[itemModel.InventoryItem.InternalID].QuantityAvailable += operation.Quantity;
                        }
                    }
                }
                else
                {
                    loggingService.LogEvent("PickingWorkflowCommon", "RemovePickingOperation(...) - Bin data dictionary doesn't contain key for item " + itemModel.InventoryItem.Name);
                }
            }
            else
            {
                loggingService.LogEvent("PickingWorkflowCommon", "RemovePickingOperation(...) - Bin object not found for item " + itemModel.InventoryItem.Name);
            }

            // Non-serial items reverse the operation's quantity. Serial items, below, reverse
            // exactly one unit per operation, whatever its Quantity.
            if (!itemModel.InventoryItem.IsSerialItem)
            {
                if (oInventoryNumber != null)
                {
                    // The pre-assigned entry is found by the InventoryNumber's InternalID. If none
                    // matches, the pre-assigned amounts and the walk route are left unchanged.
                    PreAssignedInventoryNumber groupedInventoryNumber = itemModel.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.InternalID == oInventoryNumber.InternalID);

                    if (groupedInventoryNumber != null)
                    {
                        if (itemModel.InventoryItem.AvailableUnitOfMeasures.Count > 0)
                        {
                            // Pre-assigned amounts and Picked are kept in the line item unit, so
                            // the quantity goes through CalculateUOMQty with LineItemUnitOfMeasure
                            // here, not with the stock unit used for the bin.
                            itemModel.PreAssignedInventoryNumbers[groupedInventoryNumber] = Math.Round(itemModel.PreAssignedInventoryNumbers[groupedInventoryNumber], configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) - Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity, itemModel.LineItemUnitOfMeasure, operation.PickedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                        }
                        else
                        {
                            itemModel.PreAssignedInventoryNumbers[groupedInventoryNumber] -= operation.Quantity;
                        }

                        // The number is marked incomplete and the gather route is rebuilt before
                        // the clamp to zero below runs.
                        walkRouteGenerator.SetInventoryNumberComplete(itemModel.InventoryItem.Name, oInventoryNumber.Name, false);

                        walkRouteGenerator.GenerateItemGatherWalkRoute();

                        if (itemModel.PreAssignedInventoryNumbers[groupedInventoryNumber] <= 0.0)
                        {
                            itemModel.PreAssignedInventoryNumbers[groupedInventoryNumber] = 0.0;
                        }
                    }
                }

                if (itemModel.InventoryItem.AvailableUnitOfMeasures.Count > 0)
                {
                    // Picked drops by the converted, rounded amount. Without over-picking,
                    // Remaining rises by the same amount. With over-picking, Remaining is
                    // recomputed from QuantityToPick. Example: QuantityToPick 10 and Picked 12,
                    // removing 3, give Picked 9 and Remaining 1.
                    itemModel.Picked = Math.Round(itemModel.Picked, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) - Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity, itemModel.LineItemUnitOfMeasure, operation.PickedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                    if (!configurationService.CompanyConfiguration.PickingConfiguration.AllowOverPicking)
                    {
                        itemModel.Remaining = Math.Round(itemModel.Remaining, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) + Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity, itemModel.LineItemUnitOfMeasure, operation.PickedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                    }
                    else
                    {
                        itemModel.Remaining = itemModel.QuantityToPick - itemModel.Picked;
                    }
                }
                else
                {
                    itemModel.Picked -= operation.Quantity;
                    if (!configurationService.CompanyConfiguration.PickingConfiguration.AllowOverPicking)
                    {
                        itemModel.Remaining += operation.Quantity;
                    }
                    else
                    {
                        itemModel.Remaining = itemModel.QuantityToPick - itemModel.Picked;
                    }
                }
            }
            else
            {
                if (oInventoryNumber != null)
                {
                    PreAssignedInventoryNumber groupedInventoryNumber = itemModel.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.InternalID == oInventoryNumber.InternalID);
                    if (groupedInventoryNumber != null)
                    {
                        // A serial inventory number stands for one unit, so its pre-assigned
                        // amount drops by exactly one.
                        itemModel.PreAssignedInventoryNumbers[groupedInventoryNumber] -= 1.0;

                        walkRouteGenerator.SetInventoryNumberComplete(itemModel.InventoryItem.Name, oInventoryNumber.Name, false);

                        walkRouteGenerator.GenerateItemGatherWalkRoute();

                        if (itemModel.PreAssignedInventoryNumbers[groupedInventoryNumber] <= 0.0)
                        {
                            itemModel.PreAssignedInventoryNumbers[groupedInventoryNumber] = 0.0;
                        }
                    }
                }

                // Example: with over-picking off, Picked 5 and Remaining 3 become 4 and 4.
                itemModel.Picked -= 1.0;
                if (!configurationService.CompanyConfiguration.PickingConfiguration.AllowOverPicking)
                {
                    itemModel.Remaining += 1.0;
                }
                else
                {
                    itemModel.Remaining = itemModel.QuantityToPick - itemModel.Picked;
                }
            }

            // Final floor for Remaining. With over-picking allowed, QuantityToPick 10 and Picked
            // 12, removing 1, give Picked 11 and Remaining −1, which is set to 0.
            if (itemModel.Remaining < 0)
            {
                itemModel.Remaining = 0;
            }

            loggingService.LogDebugEvent("PickingWorkflowCommon", "Quantities for item " + itemModel.InventoryItem.Name + " from order " + itemModel.PickableOrderNumber + " after editing a pick operation. Picked: " + itemModel.Picked + " Remaining: " + itemModel.Remaining, ApplicationCommon.MajorDebugLogEvent);
        }

        /// <summary>
        /// Requests wave definition filters and returns them in a new list. The list is empty when
        /// the request throws, returns an error or returns no filters. A thrown request is only
        /// logged, an error response or a null response raises an alert, and the outer catch alerts
        /// and logs anything else.
        /// </summary>
        public static async Task<List<WaveDefinitionFilterData>> GetWaveDefinitionFilters(IDataCommunicationService dataCommunicationService, IPageDialogService pageDialogService, ILoggingService loggingService)
        {
            bool TaskError = false;
            var resultList = new List<WaveDefinitionFilterData>();

            try
            {
                loggingService.LogDebugEvent("PickingWorkflowCommon", "Requesting wave definition filters.");

                // The task is kept so that its Exception can be added to the log if the await
                // throws.
                var waveFilterTask = dataCommunicationService.GetWaveDefinitionFilters();

                WaveDefinitionFilterResponseMessage waveFilterResponseMessage;
                try
                {
                    waveFilterResponseMessage = await waveFilterTask;
                }
                catch (Exception error)
                {
                    loggingService.LogEvent("PickingWorkflowCommon.GetWaveDefinitionFilters", "Exception occurred during task execution of getting wave definition filters. Caught exception: " + error.Message + " task exception: " + waveFilterTask.Exception?.Message);
                    TaskError = true;
                    waveFilterResponseMessage = null;
                }

                if (waveFilterResponseMessage != null)
                {
                    if (!waveFilterResponseMessage.Error)
                    {
                        // A null or empty WaveDefinitions collection is treated as no filters,
                        // with no alert.
                        if (waveFilterResponseMessage.WaveDefinitions != null && waveFilterResponseMessage.WaveDefinitions.Any())
                        {
                            resultList.AddRange(waveFilterResponseMessage.WaveDefinitions);
                        }
                    }
                    else
                    {
                        await pageDialogService.DisplayAlertAsync("Request Error", "Error occurred while processing request for wave definition filters." + Environment.NewLine + Environment.NewLine + "Error Message: " + waveFilterResponseMessage.ErrorMessage + ".", "OK");
                    }
                }
                else if (!TaskError)
                {
                    await pageDialogService.DisplayAlertAsync("Request Error", "No response received from server when getting wave definition filters.", "OK");
                }
            }
            catch (Exception e)
            {
                await pageDialogService.DisplayAlertAsync("Load Error", "Error occurred getting wave definition filters.", "OK");
                loggingService.LogEvent("PickingWorkflowCommon", "Error occurred getting wave definition filters, " + e.Message);
            }

            return resultList;
        }

        /// <summary>
        /// Sets each kit's Picked and Remaining from its components. For every component model,
        /// Picked divided by the quantity one kit needs gives how many kits that component covers.
        /// The kit is credited with the smallest ratio, but only once every component covers at
        /// least one kit. Example: components needing 2 and 3 per kit with 5 and 6 picked give 2.5
        /// and 2, so Picked is 2 and Remaining is QuantityOrdered minus 2. With 5 and 2 picked, the
        /// second ratio is under 1 and Picked resets to 0. The credit can be fractional: ratios 1.5
        /// and 2 give 1.5.
        /// </summary>
        public static void UpdateKitQuantityPicked(IEnumerable<OrderPickingModel> orderPickingModels)
        {
            foreach (OrderPickingModel orderPickingModel in orderPickingModels)
            {
                foreach (KitPickingModel kitPickingModel in orderPickingModel.KitPickingModels)
                {
                    List<double> QuantitiesCompleted = new List<double>();
                    foreach (var item in kitPickingModel.ItemPickingModels)
                    {
                        // RequiredComponentQuantities is keyed by the component's
                        // ItemPickingModel, so each model must have an entry for its kit.
                        QuantitiesCompleted.Add(item.Picked / kitPickingModel.RequiredComponentQuantities[item]);
                    }

                    // A kit with no component models keeps its current Picked and Remaining.
                    if (QuantitiesCompleted.Count > 0)
                    {
                        // At least enough inventory has been picked for 1 of the kitItem to be created
                        if (QuantitiesCompleted.All(x => x >= 1))
                        {
                            // Sorting ascending makes First the smallest ratio, which is the
                            // component that limits how many kits can be built.
                            QuantitiesCompleted.Sort();
                            kitPickingModel.Picked = QuantitiesCompleted.First();
                            kitPickingModel.Remaining = kitPickingModel.QuantityOrdered - QuantitiesCompleted.First();
                        }
                        else
                        {
                            kitPickingModel.Picked = 0;
                            kitPickingModel.Remaining = kitPickingModel.QuantityOrdered;
                        }
                    }
                }
            }
        }
    }
}
