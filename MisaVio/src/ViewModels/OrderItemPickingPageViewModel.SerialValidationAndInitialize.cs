/*
 * Reconciles serial-number validations that finished after the items were scanned, and sets up the
 * picking page from its navigation parameters. CheckQueuedSerialNumberValidation passes the whole
 * shared queue to ProcessQueuedSerialNumberValidationRequest. It then searches every picking
 * operation in orderPickingModels for each returned serial. Failed serials have their operations
 * removed, and passed serials are added to the matching bin's inventory numbers. Initialize has to
 * run first, because it fills orderPickingModels, itemLocations, availableLicensePlates and the
 * walk route and validation services, and the check depends on all of them. OnNavigatedFrom clears
 * the current selection when the page is left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using MisaVio.Common;
using MisaVio.Models;
using MisaVio.Services;
using MisaVio.Views;
using BrisaRex;
using BrisaRex.ConfigurationObjects;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using Prism.Commands;
using Prism.Common;
using Prism.Navigation;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    public partial class OrderItemPickingPageViewModel : ViewModelBase, IInitialize
    {
        //we need this because our item can be scanned out of order
        private async Task<(bool,bool)>CheckQueuedSerialNumberValidation(bool promptForContinue)
        {
            // Item1 reports whether any queued results were processed, and Item2 whether the
            // caller should go on. The default (false, true) means nothing was processed and the
            // caller may continue, which is what an empty queue returns.
            var result = (false, true);
            //for the SN items, we sent in OperationComplete and Partial Complete to get the inventory numbers available which we then use for validation directly
            //but at the same time, the user can scan the next item to pick, before the async task completes
            //so, if the task takes long, we will have items scanned before we get to auto-validate, so manual validation is needed
            //for the manually inputted or barcode scanned CodeDatas, we will have a task in the queue, which is holding those OperationComplete and Partial Complete requests
            //we attempt to remove the request from the queue immediately, except there's a race condition between the time of write vs read
            //so this is slow, but it only need to be processd once, so db insert find that the request is already processed
            if (PickingWorkflowCommon.QueuedInventoryNumberValidations.Count > 0)
            {
                // The whole shared queue is processed in one await. Each returned entry pairs the
                // scanned serial number (parameter) with its validation response.
                var resultList = await ProcessQueuedSerialNumberValidationRequest(PickingWorkflowCommon.QueuedInventoryNumberValidations
                    );
                if (resultList != null && resultList.Any())
                {
                    // Failed serials are gathered so they can be reported in a single dialog. A
                    // serial that matches several operations is added once per match.
                    List<string> badSerialNumbers = new List<string>();

                    foreach (var result1 in resultList)
                    {

                        var serialNumber = result1.parameter;
                        var validationResponse = result1.validationResult;
                        // Every order and every item is searched, because an out-of-order scan can
                        // belong to any item. The same serial may match operations on more than
                        // one item.
                        foreach (var orderPickingModel in orderPickingModels)
                        {
                            foreach (var itemPickingModel in orderPickingModel.GetAllItemsToPick())
                            {
                                // The loop runs backwards, so if RemovePickingOperation takes an
                                // operation out of PickingOperations, the indexes still to be
                                // visited stay valid.
                                for (int i = itemPickingModel.PickingOperations.Count - 1; i >= 0; i--)
                                {
                                    // Only serial items are matched. An operation on a non-serial
                                    // item whose SerialNumber text happens to be equal is left
                                    // alone.
                                    if (itemPickingModel.InventoryItem.IsSerialItem &&
                                        itemPickingModel.PickingOperations[i].SerialNumber == serialNumber)
                                    {
                                        // The item's location is looked up by LocationID. It is
                                        // used both to remove the operation and to find the bin
                                        // that receives the validated inventory number.
                                        var location = itemLocations.FirstOrDefault(x =>
                                            x.InternalID == itemPickingModel.LocationID);
                                        // A response with Error set counts as a failure even if
                                        // IsValid is true, so the else branch only runs for
                                        // error-free valid responses.
                                        if (validationResponse.Error || !validationResponse.IsValid)
                                        {
                                            badSerialNumbers.Add(serialNumber);
                                            // The operation is removed through the shared helper
                                            // together with the plate list, walk route generator
                                            // and services, so any state the helper updates stays
                                            // consistent with this removal.
                                            PickingWorkflowCommon.RemovePickingOperation(serialNumber, location,
                                                availableLicensePlates,
                                                itemPickingModel, itemPickingModel.PickingOperations[i],
                                                walkRouteGenerator,
                                                configurationService, loggingService);
                                        }
                                        else if (validationResponse.IsValid)
                                        {
                                            Bin? bin = null;
                                            // Only the first bin in the response is used, and a
                                            // response without bins leaves bin null.
                                            var bin2Validated =
                                                validationResponse.Bins?.FirstOrDefault();
                                            if (bin2Validated != null)
                                            {
                                                // With inventory status disabled, the bin is matched
                                                // on its bin ID alone. With it enabled, the bin's
                                                // InventoryStatus must also match StatusId, which
                                                // means the bin must carry a non-null
                                                // InventoryStatus.
                                                if (!configurationService.CompanyConfiguration
                                                    .SalesSystemConfiguration.InventoryStatusEnabled)
                                                {
                                                    bin = location.GetBinsForItem(itemPickingModel.InventoryItem.InternalID).FirstOrDefault(x =>
                                                        x.InternalID == bin2Validated.BinInternalId);
                                                }
                                                else
                                                {
                                                    bin = location.GetBinsForItem(itemPickingModel.InventoryItem.InternalID).FirstOrDefault(x =>
                                                        x.InternalID == bin2Validated.BinInternalId &&
                                                        x.InventoryStatus.InternalID ==
                                                        bin2Validated.StatusId);
                                                }
                                            }

                                            // If no bin matches, for example because the bin is
                                            // not listed at this location or its status differs,
                                            // the operation is kept but no inventory number is
                                            // recorded for it.
                                            if (bin != null)
                                            {
                                                // The indexer expects BinData to already hold an
                                                // entry for this item's InternalID. The new number
                                                // copies the response's name, ID and total available
                                                // and on-hand quantities.
                                                bin.BinData[itemPickingModel.InventoryItem.InternalID]
                                                    .InventoryNumbers.Add(
                                                        new InventoryNumber()
                                                        {
                                                            InternalID =
                                                                validationResponse.InventoryNumberInternalId,
                                                            Name = validationResponse.InventoryNumber,
                                                            QuantityAvailable =
                                                                validationResponse.TotalQuantityAvailable,
                                                            QuantityOnHand =
                                                                validationResponse.TotalQuantityOnHand
                                                        });
                                            }


                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The report is built only when something failed. Otherwise the method returns
                    // (true, true) without showing a dialog.
                    if (badSerialNumbers.Count > 0)
                    {
                        string badSerialNumbersMessage =
                            "Validation of the following inventory numbers failed, picking operations in relation to these inventory numbers have been removed." +
                            Environment.NewLine;

                        foreach (string subMessage in badSerialNumbers)
                        {
                            // Each failed serial goes on its own line after the header and a blank
                            // line. Failures "S1" and "S2" give the header, an empty line, then S1
                            // and S2.
                            badSerialNumbersMessage += Environment.NewLine + subMessage;
                        }

                        // Without a continue prompt the dialog only informs the user, and Item2
                        // keeps its default of true.
                        if (!promptForContinue)
                        {
                            await ShowAlertDialog("Operations Removed", badSerialNumbersMessage, "OK");
                        }
                        else
                        {
                            var alertResult = await ShowAlertDialog("Operations Removed",
                                badSerialNumbersMessage + Environment.NewLine + Environment.NewLine +
                                "Do you wish to continue with the submit?", "Yes", "No");
                            // Yes gives true and No gives false. Item2 carries that answer back to
                            // the caller.
                            result.Item2 = alertResult;
                        }

                    }

                    // Item1 is set whenever results came back, even if none failed, which tells
                    // the caller the queue was handled.
                    result.Item1 = true;
                }
            }

            return result;
        }

        public void Initialize(INavigationParameters parameters)
        {
            // The lookups list is optional. If the key is missing, allAlternateLookups gets the
            // default value from TryGetValue.
            parameters.TryGetValue("AlternateLookupsList", out allAlternateLookups);

            // The parameter is a tuple of the assigned job's ID and its task list. Both fields are
            // left unchanged when it is absent.
            if (parameters.TryGetValue("SelectedJobAndTasks", out (int , List<AssignedTask>) selectedJobAndTasks))
            {
                assignedJobInternalID = selectedJobAndTasks.Item1;
                assignedTasks = selectedJobAndTasks.Item2;
            }

            // Plates go to the walk route generator only when provided. availableLicensePlates is
            // also used later when operations are removed.
            if (parameters.TryGetValue("LicensePlatesToPickFrom", out availableLicensePlates))
            {
                walkRouteGenerator.SetAvailableLicensePlates(availableLicensePlates);
            }

            // Orders and locations are read with GetValue, not TryGetValue. The loops below
            // iterate both lists and assume they are present.
            var ordersToPickList = parameters.GetValue<List<PickableOrder>>("OrdersToPick");
            itemLocations = parameters.GetValue<List<Location>>("ItemLocations");

            // Arrival scan item picking turns on arrival scan mode, where the user is sent to a bin first.
            // Standard and any other value both leave it off, and standard is checked again further
            // down to decide whether skipping is allowed.
            if (configurationService.CompanyConfiguration.PickingConfiguration.ItemPickingMode == PickingConfiguration.ArrivalScanItemPickingMode)
            {
                ArrivalScanMode = true;
            }
            else if (configurationService.CompanyConfiguration.PickingConfiguration.ItemPickingMode == PickingConfiguration.StandardItemPickingMode)
            {
                ArrivalScanMode = false;
            }
            else
            {
                ArrivalScanMode = false;
            }

            // A TotesToOrders parameter turns on tote-based picking. Its key is an order number
            // plus an extra-data dictionary, and its value is the tote label. totesForOrders is
            // reused below to assign totes.
            if (parameters.TryGetValue("TotesToOrders",
                out Dictionary<(string, Dictionary<string, string>), string> totesForOrders))
            {
                toteBasedPicking = true;
            }
            else
            {
                toteBasedPicking = false;
            }

            // The default inventory status is looked up only when statuses are enabled and none is
            // set yet, so an existing value is kept across calls.
            if (configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled &&
                defaultInventoryStatus == null)
            {
                defaultInventoryStatus = ApplicationCommon.InventoryStatuses.FirstOrDefault(x => x.IsDefault);
            }

            // A saved session rebuilds the models from stored state. Otherwise they are created
            // fresh from the orders list.
            if (parameters.TryGetValue<SaveSessionInfo>("SavedSession", out var sessionInfo))
            {
                savedSessionID = sessionInfo.ID;
                savedSessionBinId = sessionInfo.TempBinInternalID;
                // Restored skip reasons are kept as (item, bin, reason) tuples in skipReasonList.
                if (sessionInfo.SaveSessionReasonListInfos.Count() > 0)
                {
                    foreach (var s in sessionInfo.SaveSessionReasonListInfos)
                    {
                        skipReasonList.Add((s.ItemName, s.BinName, s.Reason));
                    }
                }

                foreach (var objectInfo in sessionInfo.SaveSessionObjectInfos)
                {
                    // The saved order is matched to the incoming list by internal ID.
                    // pickableOrder then supplies the order and its OrderNumber for the restored
                    // operations.
                    var pickableOrder = ordersToPickList.FirstOrDefault(x => x.InternalId == objectInfo.SavedOrder.OrderInternalID);

                    // The tote comes from the saved order itself, not from the TotesToOrders
                    // dictionary.
                    var orderPickingModel =
                        new OrderPickingModel(pickableOrder, objectInfo.SavedOrder.AssignedTote);

                    foreach (var inventoryItemInfo in objectInfo.SaveSessionInventoryItemInfos)
                    {
                        // Items are matched on both line number and item ID, because the same item
                        // can appear on several order lines.
                        var itemModel = orderPickingModel.GetAllItemsToPick().FirstOrDefault(x =>
                            x.LineNumber == inventoryItemInfo.SavedInventoryItem.LineNumber &&
                            x.InventoryItem.InternalID ==
                            inventoryItemInfo.SavedInventoryItem.ItemInternalID);

                        if (itemModel != null)
                        {
                            // Picked and Remaining are restored directly from the saved totals,
                            // not recomputed from the restored operations.
                            itemModel.Picked = inventoryItemInfo.SavedInventoryItem.TotalQuantity;
                            itemModel.Remaining = inventoryItemInfo.SavedInventoryItem.RemainingQuantity;

                            foreach (var operationInfo in inventoryItemInfo.SaveSessionOperationInfos)
                            {
                                // Each saved operation is rebuilt field by field, and the order
                                // number comes from the matched pickable order.
                                var operationModel = new PickOperationModel(false);
                                operationModel.LocationName = operationInfo.SavedPickOperation.Location;
                                operationModel.Bin = operationInfo.SavedPickOperation.Bin;
                                operationModel.LotNumber = operationInfo.SavedPickOperation.LotNumber;
                                operationModel.OrderNumber = pickableOrder.OrderNumber;
                                operationModel.PickedUnitOfMeasure = operationInfo.SavedPickOperation.PickedUnitOfMeasure;
                                operationModel.Status = operationInfo.SavedPickOperation.PickedInventoryStatus;
                                operationModel.Quantity = operationInfo.SavedPickOperation.Quantity; 
                                operationModel.SerialNumber = operationInfo.SavedPickOperation.SerialNumber;
                                operationModel.Tote = operationInfo.SavedPickOperation.Tote;
                                itemModel.PickingOperations.Add(operationModel);
                            }
                        }
                    }
                    // Every saved order is added, whether or not any of its items were matched.
                    orderPickingModels.Add(orderPickingModel);
                }
            }
            else
            {
                foreach (var order in ordersToPickList)
                {
                    if (totesForOrders != null)
                    {
                        // The label stays empty until a tote assignment matches this order.
                        var toteLabel = "";
                        foreach (var toteAssignment in totesForOrders)
                        {
                            // An assignment matches when its order number is equal and its extra
                            // data agrees with the order's, with MobileExtraDataDisplayText
                            // ignored in the comparison. If several entries match, the last one
                            // wins.
                            if (toteAssignment.Key.Item1.Equals(order.OrderNumber))
                            {
                                if (ApplicationCommon.DoDictionariesMatch(order.SalesSystemExtraData,
                                    toteAssignment.Key.Item2, new List<string>
                                    {
                                        "MobileExtraDataDisplayText"
                                    }))
                                {
                                    toteLabel = toteAssignment.Value;
                                }
                            }
                        }

                        if (toteLabel.Length > 0) //there is a tote for this order
                        {
                            //if we don't send back the tote, then the assigned tote will be changed to '' which means the criteria will no longer tally
                            //during order submit serice. so we infer the tote from items for which we know the tote assignment was valid on?
                            orderPickingModels.Add(new OrderPickingModel(order,
                                toteLabel));
                        }
                        else
                        {
                            // In tote-based picking an order without a matching tote is left out
                            // of orderPickingModels completely, so it cannot be picked or
                            // submitted from this page.
                            loggingService.LogEvent(nameof(OrderItemPickingPageViewModel),
                                $"Tote not assigned to order {order.OrderNumber}, order will not be available for picking");
                        }
                    }
                    else
                    {
                        // Without tote-based picking every order gets an empty tote label.
                        orderPickingModels.Add(new OrderPickingModel(order, ""));
                    }
                }
            }

            #region ValidationService init

            // Every loaded location is registered with the validation service before any items are
            // added.
            foreach (var itemLocation in itemLocations)
            {
                validationService.AddLocation(itemLocation);
            }

            #endregion


            #region Partial Picking Logic

            // With partial picking, each item is first checked against inventory data for the
            // working location or location group and, when zones are enabled, the zones. Items
            // that fail the check are marked unpickable.
            if (configurationService.CompanyConfiguration.PickingConfiguration.AllowPartialPicking)
            {
                foreach (var orderpm in orderPickingModels)
                {
                    // The full model is serialized to the debug log only at the major debug level
                    // or above.
                    if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
                    {
                        loggingService.LogDebugEvent(nameof(OrderItemPickingPageViewModel),
                            $"Contents of OrderPickingModel after creation: {JsonConvert.SerializeObject(orderpm)}");
                    }

                    List<int>? locationInternalIDList;
                    List<int>? zoneInternalIDList = null;
                    // A working location group supplies all of its location IDs. Otherwise the
                    // single working location is used.
                    if (ApplicationCommon.WorkingLocationGroup != null)
                    {
                        locationInternalIDList = new List<int>(ApplicationCommon.WorkingLocationGroup
                            .GetLocationInternalIDs());

                        if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
                        {
                            zoneInternalIDList = new List<int>();
                            // Zones are gathered from every location group available to the user,
                            // not only the working group, so the list can contain duplicates.
                            foreach (var availableLocationGroup in configurationService.UserConfiguration
                                .AvailableLocationGroups)
                            {
                                foreach (var zoneInternalID in availableLocationGroup.GetZoneInternalIDs())
                                {
                                    zoneInternalIDList.Add(zoneInternalID);
                                }
                            }
                        }
                    }
                    else
                    {
                        locationInternalIDList = new List<int>
                            { ApplicationCommon.WorkingLocation.InternalID };

                        if (configurationService.CompanyConfiguration.EnabledFeatures.Zones)
                        {
                            zoneInternalIDList = new List<int>();
                            // A location with no Zones gives an empty list. That differs from
                            // null, which is used when the zones feature is off.
                            if (ApplicationCommon.WorkingLocation.Zones != null)
                            {
                                foreach (var availableLocationZone in ApplicationCommon.WorkingLocation.Zones)
                                {
                                    zoneInternalIDList.Add(availableLocationZone.InternalID);
                                }
                            }
                        }
                    }

                    foreach (var itemModel in orderpm.GetAllItemsToPick())
                    {
                        if (ApplicationCommon.ValidateItemInventoryData(itemLocations, locationInternalIDList, zoneInternalIDList, itemModel.InventoryItem))
                        {
                            var itemLocation = itemLocations.FirstOrDefault(x => x.InternalID == itemModel.LocationID);
                            if (itemLocation != null)
                            {
                                // Only binned items go into the walk route, but every item with a
                                // known location is registered with the validation service.
                                if (itemModel.InventoryItem.IsBinnedItem)
                                {
                                    walkRouteGenerator.AddItem(itemModel.InventoryItem, itemLocation.InternalID,
                                        itemLocation.GetZonesForItem(itemModel.InventoryItem.InternalID),
                                        itemLocation.GetBinsForItem(itemModel.InventoryItem.InternalID),
                                        itemModel.PreAssignedInventoryNumbers.Keys);
                                }

                                validationService.AddInventoryItem(itemModel.InventoryItem);
                            }
                        }
                        else
                        {
                            // Unpickable items stay in the order model with CanPick false and are
                            // kept out of the walk route and validation.
                            itemModel.CanPick = false;
                            loggingService.LogEvent(nameof(OrderItemPickingPageViewModel),
                                $"Partial picking is enabled but no inventory data was returned for inventory item {itemModel.InventoryItem.Name}, item will not be available for picking");
                        }
                    }
                }
            }

            #endregion
            else
            {
                // Without partial picking there is no inventory-data check. Items whose location
                // is not among itemLocations are simply left out of the route and validation, and
                // CanPick is not changed.
                foreach (var orderpm in orderPickingModels)
                {
                    if (loggingService.DebugLevel >= ApplicationCommon.MajorDebugLogEvent)
                    {
                        loggingService.LogDebugEvent(nameof(OrderItemPickingPageViewModel),
                            $"Contents of OrderPickingModel after creation: {JsonConvert.SerializeObject(orderpm)}");
                    }

                    foreach (var itemModel in orderpm.GetAllItemsToPick())
                    {
                        var itemLocation = itemLocations.FirstOrDefault(x => x.InternalID == itemModel.LocationID);

                        if (itemLocation != null)
                        {
                            if (itemModel.InventoryItem.IsBinnedItem)
                            {
                                walkRouteGenerator.AddItem(itemModel.InventoryItem, itemLocation.InternalID,
                                    itemLocation.GetZonesForItem(itemModel.InventoryItem.InternalID),
                                    itemLocation.GetBinsForItem(itemModel.InventoryItem.InternalID),
                                    itemModel.PreAssignedInventoryNumbers.Keys);
                            }

                            validationService.AddInventoryItem(itemModel.InventoryItem);
                        }
                    }
                }
            }

            // Every session starts with the forward walk route.
            walkRouteDirection = ApplicationCommon.WalkRouteDirection.ForwardWalkRoute;

            // Sorting has to follow all AddItem calls and come before GetCurrentBinToPick, which
            // reads the sorted route.
            walkRouteGenerator.SortWalkRoute(walkRouteDirection);

            if (ArrivalScanMode)
            {
                // Set bin and suggested zone
                var (binName, curSuggestedZone) = walkRouteGenerator.GetCurrentBinToPick();

                binToPickFrom = binName;
                suggestedZone = curSuggestedZone;

                // The zone is appended only when it is not blank. Bin "A1" in zone "Z2" gives "Go
                // To Bin: A1 in zone Z2", and with no zone the text is just "Go To Bin: A1".
                if (string.IsNullOrWhiteSpace(curSuggestedZone))
                {
                    NextItemToPick = "Go To Bin: " + binToPickFrom;
                }
                else
                {
                    NextItemToPick = "Go To Bin: " + binToPickFrom + " in zone " + curSuggestedZone;
                }

                // EnableCurrentBin is set only here in arrival scan mode, which makes the skip
                // check below turn skipping off for non-standard modes.
                EnableCurrentBin = true;
                RaisePropertyChanged(nameof(EnableCurrentBin));
                RaisePropertyChanged(nameof(NextItemToPick));
            }
            else
            {
                // Outside arrival scan mode the grouping commands are refreshed so their
                // availability reflects the newly built models.
                GroupByKitCommand.RaiseCanExecuteChanged();
                GroupByOrderCommand.RaiseCanExecuteChanged();
            }


            // Standard item picking always allows skipping. In other modes skipping is allowed unless
            // arrival scan has enabled the current bin. EnableCurrentBin is only set to true here
            // in arrival scan mode.
            if (configurationService.CompanyConfiguration.PickingConfiguration.ItemPickingMode == PickingConfiguration.StandardItemPickingMode)
            {
                SkipEnabled = true;
            }
            else if (EnableCurrentBin)
            {
                SkipEnabled = false;
            }
            else
            {
                SkipEnabled = true;
            }

            // Kit availability is calculated only after all models and operations exist.
            CalculateMaximumAvailableKits();

            RaisePropertyChanged(nameof(ArrivalScanMode));
            RaisePropertyChanged(nameof(SkipEnabled));
            
            SaveCommand.RaiseCanExecuteChanged();
            // The session start time is recorded after setup is complete, so initialization time
            // is not counted.
            ApplicationCommon.SessionStartTime = DateTime.Now;
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // The backing fields are cleared directly, bypassing the SelectedItem and ScannedItem
            // setters. ignoreSetter stays true while the change notifications go out and is reset
            // last, so setters that check it can tell this change apart from a user selection.
            ignoreSetter = true;
            selectedItemToPick = null;
            scannedItem = "";
            RaisePropertyChanged(nameof(SelectedItem));
            RaisePropertyChanged(nameof(ScannedItem));
            ignoreSetter = false;
        }
    }
}
