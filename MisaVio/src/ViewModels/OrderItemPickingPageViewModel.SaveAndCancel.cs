/*
 * Handles leaving a pick session and the bookkeeping around it. SavePick walks the loaded orders,
 * their items and their pick operations, and builds one SaveSessionInfo request that carries tote,
 * bin, lot and serial details plus any skip reasons. It sends that request through the data
 * communication service while a status dialog is shown. CancelPick runs only after the user
 * confirms; it asks the server to unlock orders and/or reset assigned task statuses, then
 * navigates to root and logs session metrics. UpdateLicensePlateItemData deducts picked quantities
 * from license plate items, and CalculateMaximumAvailableKits fills maximumKitPickQuantities from
 * bin availability, both working from the shared orderPickingModels and itemLocations fields.
 */
using MisaVio.Common;
using MisaVio.Events;
using MisaVio.Models;
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MisaVio.ViewModels
{
    public partial class OrderItemPickingPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Subtracts each quantity picked from a license plate from the matching LicensePlateItem,
        /// changing the plate objects in place, and adds each plate it touches to the caller's
        /// pickedLicensePlates list. Items with Picked of zero or less are skipped. A plate is
        /// looked for first in pickedLicensePlates, so a second operation on the same plate keeps
        /// deducting from the object already collected.
        /// </summary>
        private void UpdateLicensePlateItemData(OrderPickingModel orderModel, List<LicensePlate> pickedLicensePlates)
        {
            LicensePlate licensePlate;

            foreach (var item in orderModel.GetAllItemsToPick())
            {
                if (item.Picked > 0)
                {
                    foreach (var pickOperation in item.PickingOperations)
                    {
                        if (pickOperation.IsFromLicensePlate)
                        {
                            //get License Plate object
                            licensePlate = pickedLicensePlates.FirstOrDefault(x => x.LicensePlateNumber.Equals(pickOperation.LicensePlate));
                            if (licensePlate is null)
                            {
                                //License Plate object not yet in Picked License Plates, attempt to retrieve from stored list
                                licensePlate = availableLicensePlates.FirstOrDefault(x => x.LicensePlateNumber.Equals(pickOperation.LicensePlate));
                            }

                            // When the plate is in neither list, the operation changes nothing and
                            // no plate is added.
                            if (licensePlate is not null)
                            {
                                //update LP Items that were permitted to be picked
                                foreach (var lpItem in licensePlate.LicensePlateItems)
                                {
                                    // Candidates are only LP items of the same inventory item that
                                    // still have quantity left. A null Status on the operation
                                    // matches any inventory status; otherwise the status IDs must
                                    // be equal.
                                    if (lpItem.Item.InternalID == item.InventoryItem.InternalID && lpItem.Quantity > 0)
                                    {
                                        if (pickOperation.Status is null || pickOperation.Status.InternalID == lpItem.InventoryStatus.InternalID)
                                        {
                                            // Lot, serial and plain items are matched in different
                                            // ways. As soon as one matching LP item is adjusted,
                                            // break ends the scan, so one operation reduces
                                            // exactly one LP item.
                                            if (pickOperation.IsLotItem)
                                            {
                                                // A different lot makes continue move on to the next
                                                // LP item. If no LP item has this lot, nothing is
                                                // deducted for the operation.
                                                if (!lpItem.LotNumber.Equals(pickOperation.LotNumber))
                                                {
                                                    continue;
                                                }

                                                //checks to see if pickOperation (removal) includes unit of measure
                                                if (pickOperation.PickedUnitOfMeasure is null)
                                                {
                                                    // With no picked unit, the operation's quantity is
                                                    // taken as already in stock units. Otherwise the
                                                    // else branch converts it with CalculateUOMQty and
                                                    // rounds both sides to UnitOfMeasurePrecision before
                                                    // subtracting. For example, with precision 2, an LP
                                                    // quantity of 5 and a converted 1.3333 give 5 - 1.33
                                                    // = 3.67.
                                                    lpItem.Quantity -= pickOperation.Quantity;
                                                }
                                                else
                                                {
                                                    //convert and subtract
                                                    lpItem.Quantity = Math.Round(lpItem.Quantity, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) - Math.Round(ApplicationCommon.CalculateUOMQty(pickOperation.Quantity, item.InventoryItem.StockUnitOfMeasure, pickOperation.PickedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                                                }
                                                break;
                                            }
                                            else if (pickOperation.IsSerialItem)
                                            {
                                                // Serial items must match the LP item's serial
                                                // number exactly; on a mismatch the loop goes on to
                                                // the next LP item.
                                                if (!lpItem.SerialNumber.Equals(pickOperation.SerialNumber))
                                                {
                                                    continue;
                                                }

                                                //no units of measure for serial items
                                                lpItem.Quantity -= pickOperation.Quantity;
                                                break;
                                            }
                                            else
                                            {
                                                //normal item
                                                //checks to see if pickOperation (removal) includes unit of measure
                                                if (pickOperation.PickedUnitOfMeasure is null)
                                                {
                                                    // Plain items match on item and status alone, so the
                                                    // first LP item with stock left takes the whole
                                                    // deduction. Unit conversion and rounding work as in
                                                    // the lot branch.
                                                    lpItem.Quantity -= pickOperation.Quantity;
                                                }
                                                else
                                                {
                                                    //convert and subtract
                                                    lpItem.Quantity = Math.Round(lpItem.Quantity, configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision) - Math.Round(ApplicationCommon.CalculateUOMQty(pickOperation.Quantity, item.InventoryItem.StockUnitOfMeasure, pickOperation.PickedUnitOfMeasure), configurationService.CompanyConfiguration.PickingConfiguration.UnitOfMeasurePrecision);
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }

                                // Keeps each plate in the list only once, even when several
                                // operations or items draw from the same plate.
                                if (!pickedLicensePlates.Contains(licensePlate))
                                {
                                    pickedLicensePlates.Add(licensePlate);
                                }
                            }
                        }
                    }
                }
            }
        }

        //Submits Save of picked products to server
        private async void SavePick()
        {
            // Tells a thrown exception apart from a null response, so the "no response" alert only
            // appears when no exception was already logged.
            bool taskError = false;

            // Collects every order number followed by "|". For example, orders A1 and B2 give
            // "A1|B2|", which is trimmed to "A1|B2" before it is sent.
            string saveName = "";
            SaveSessionInfo request = new SaveSessionInfo();

            request.SaveDate = DateTime.Now;
            request.SavedByUser = ApplicationCommon.CurrentUser;
            // A positive assigned job ID turns the session into an "Assigned Pick" that carries
            // the job ID and the current user; otherwise it is a plain "Pick".
            if (assignedJobInternalID > 0) //picking for an assigned job
            {
                request.SessionType = "Assigned Pick";
                request.AssignedJobInternalID = assignedJobInternalID;
                request.AssignedJobUser = ApplicationCommon.CurrentUser;  //since a job is being accepted as part of this action I assume it is for the current user
            }
            else
            {
                request.SessionType = "Pick";
            }

            List<SaveSessionObjectInfo> requestOrders = new List<SaveSessionObjectInfo>();
            // Each order becomes one "PickableOrder" object. That object holds one entry per item
            // to pick, and each item entry holds that item's pick operations.
            foreach (var order in orderPickingModels)
            {
                saveName = saveName + order.OrderNumber + "|";

                List<SaveSessionInventoryItemInfo> items = new List<SaveSessionInventoryItemInfo>();

                SavedOrder savedOrder = new SavedOrder
                {
                    AssignedTote = order.ToteNumber,
                    OrderInternalID = order.InternalID,
                    OrderNumber = order.OrderNumber,
                    OrderType = order.OrderType,
                };

                SaveSessionObjectInfo pickableObject = new SaveSessionObjectInfo()
                {
                    ObjectType = "PickableOrder",
                    SavedOrder = savedOrder
                };
                requestOrders.Add(pickableObject);

                foreach (var itemModel in order.GetAllItemsToPick())
                {
                    // The item's location is found by LocationID. If none matches, the item is
                    // still saved with an empty operation list and an error is logged.
                    Location location = itemLocations.FirstOrDefault(x => x.InternalID == itemModel.LocationID);

                    List<SaveSessionOperationInfo> operations = new List<SaveSessionOperationInfo>();

                    SavedInventoryItem savedItem = new SavedInventoryItem()
                    {
                        ItemInternalID = itemModel.InventoryItem.InternalID,
                        ItemName = itemModel.InventoryItem.Name,
                        ItemType = itemModel.InventoryItem.ItemType,
                        IsBinnedItem = itemModel.InventoryItem.IsBinnedItem,
                        IsLotItem = itemModel.InventoryItem.IsLotItem,
                        IsSerialItem = itemModel.InventoryItem.IsSerialItem,
                        StockUnitOfMeasure = itemModel.InventoryItem.StockUnitOfMeasure,
                        LineNumber = itemModel.LineNumber,
                        QuantityOrdered = itemModel.QuantityToPick,
                        RemainingQuantity = itemModel.Remaining,
                        TotalQuantity = itemModel.Picked,
                    };

                    // OrderUnitOfMeasureID is set only when the order line has its own unit of
                    // measure.
                    if (itemModel.LineItemUnitOfMeasure != null)
                    {
                        savedItem.OrderUnitOfMeasureID = itemModel.LineItemUnitOfMeasure.InternalID;
                    }

                    SaveSessionInventoryItemInfo item = new SaveSessionInventoryItemInfo() { SavedInventoryItem = savedItem };

                    if (location != null)
                    {
                        foreach (var operation in itemModel.PickingOperations)
                        {
                            Bin bin;

                            // Binned items resolve their bin by the operation's bin name.
                            // Non-binned items use the location's bin flagged
                            // IsBinForNonBinnedItems, and its InternalID is then read directly.
                            if (itemModel.InventoryItem.IsBinnedItem)
                            {
                                bin = location.Bins.FirstOrDefault(x => x.BinName.Equals(operation.Bin));
                            }
                            else
                            {
                                bin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                            }

                            SavedPickOperation saveOp = new SavedPickOperation()
                            {
                                Tote = operation.Tote,
                                Bin = operation.Bin,
                                BinInternalId = bin.InternalID,
                                Location = location.LocationName,
                                LocationInternalId = location.InternalID,
                                Quantity = operation.Quantity,
                            };

                            // Inventory status and picked unit of measure are copied only when the
                            // operation's flags say it has them.
                            if (operation.HasInventoryStatus)
                            {
                                saveOp.PickedInventoryStatus = operation.Status;
                            }

                            if (operation.HasUnitOfMeasure)
                            {
                                saveOp.PickedUnitOfMeasure = operation.PickedUnitOfMeasure;
                            }
                            
                            // The lot and serial internal IDs are found by name among the resolved
                            // bin's InventoryNumbers for this item. The saved operation then
                            // carries both the name and the ID.
                            if (!string.IsNullOrWhiteSpace(operation.LotNumber))
                            {
                                InventoryNumber lotNumber = bin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operation.LotNumber));

                                saveOp.LotNumber = operation.LotNumber;
                                saveOp.LotNumberInternalId = lotNumber.InternalID;
                            }
                            if(!string.IsNullOrWhiteSpace(operation.SerialNumber))
                            {
                                InventoryNumber serialNumber = bin.BinData[itemModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x => x.Name.Equals(operation.SerialNumber));

                                saveOp.SerialNumber = operation.SerialNumber;
                                saveOp.SerialNumberInternalId = serialNumber.InternalID;
                            }

                            SaveSessionOperationInfo op = new SaveSessionOperationInfo() { SavedPickOperation = saveOp };

                            operations.Add(op);
                        }
                    }
                    else
                    {
                        loggingService.LogEvent(GetType().Name, $"{nameof(SavePick)}(...) - Location object not found for picked item {itemModel.InventoryItem.Name} for order {order.OrderNumber}, details for pick operations on item not able to be submitted.", BrisaRex.LoggingEnums.LogLevel.Error);
                    }

                    // Assigned even when empty, so every item entry has an operation list.
                    item.SaveSessionOperationInfos = operations;
                    items.Add(item);
                }
                pickableObject.SaveSessionInventoryItemInfos = items;
                // The request holds a reference to requestOrders, which keeps growing, so after
                // the loop it contains every order.
                request.SaveSessionObjectInfos = requestOrders;
            }

            List<SaveSessionReasonListInfo> requestReasons = new List<SaveSessionReasonListInfo>();

            // Each skip reason becomes one reason entry; when there are none, an empty list is
            // still sent.
            if (skipReasonList != null && skipReasonList.Count > 0)
            {
                foreach (var reason in skipReasonList)
                {
                    requestReasons.Add(new SaveSessionReasonListInfo()
                    {
                        ItemName = reason.itemName,
                        BinName = reason.binName,
                        Reason = reason.skipReason
                    });
                }
            }

            request.SaveSessionReasonListInfos = requestReasons;

            //Trims unneccesary trailing | from saveName
            saveName = saveName.Substring(0, saveName.Length - 1);
            request.SaveName = saveName;

            ResponseMessage response;

            //check for network connectivity, if no network available call DisplayConnectionStatus to prompt user to work offline or abort operation
            if (CanSendNetworkRequest())
            {
                // The status dialog opens before the await and is closed by publishing
                // CloseStatusDialogEvent, whether the call returned or threw.
                ShowDialog("StatusDialog");

                Task<ResponseMessage> task = dataCommunicationService.SaveActiveSessionAsync(request);

                try
                {
                    // Any exception is caught here and logged with both its own message and the
                    // task's exception message, and the response is treated as missing.
                    response = await task;
                }
                catch (Exception ex)
                {
                    loggingService.LogEvent(GetType().Name + "." + nameof(SavePick), "Exception occured during task execution of sending save active session request. " +
                        "caught exception: " + ex.Message + " task exception: " + task.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                    response = null;
                }

                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
            
                // There are three outcomes. A response without Error shows a success prompt, where
                // "No" navigates to root and "Yes" stays on the page, and the SavedSession event
                // is logged either way. A response with Error goes to ShowErrorDialog. A null
                // response with no exception shows a plain alert.
                if (response != null) //save succeed
                {
                    if (!response.Error)
                    {
                        if (!await ShowAlertDialog("Save Success", "Pick was successfully saved, do you want to continue picking?", "Yes", "No"))
                        {
                            await NavigateToRoot();
                        }
                        ApplicationCommon.LogAppCenterEvent("SavedSession", new Dictionary<string, string>()
                            {
                                { "Workflow", "Picking" }
                            });
                    }
                    else
                    {
                        await ShowErrorDialog("Save Error", "An error occured while saving the pick.", response);
                    }
                }
                else if (!taskError) //if error occurred sendActiveSessionRequest task already displayed an appropriate error so dont need to show an error here
                {
                    await ShowAlertDialog("Save Error", "No response received from server for the save submit.", "OK");
                }
            }
            else
            {
                // When offline, SavePick is stored in lastServerOperation if the connection is
                // closed, and then the connection status prompt is shown.
                if (dataCommunicationService.ConnectionClosed)
                {
                    lastServerOperation = ServerOperation.SavePick;
                }
                DisplayConnectionStatus();
            }
        }

        //Submits Cancel of Pick session to release locked orders on server
        private async void CancelPick()
        {
            // Kept as a string because it is sent as an analytics property.
            string wavePick = "false";
            List<int> cancelledOrderIDs = new List<int>();

            string operation;
            List<string> orderNumbers;

            // Declining the prompt leaves the session untouched.
            if (await ShowAlertDialog("Discard Pick", "Do you want to discard your current picking session and return to the main menu?", "Yes", "No"))
            {
                //Currently we will still require the orders to be unlocked when canceling a pick even if the configuration option for locking orders is turned off, 
                //because only locked orders are loaded for picking, once orders can be loaded for review or loaded regardless of lock status this should be updated
                if (configurationService.CompanyConfiguration.PickingConfiguration.LockOrders || assignedJobInternalID > 0)
                {
                    // When no request can be sent, both server calls are skipped with no prompt,
                    // and the method still navigates to root and logs the result.
                    if (CanSendNetworkRequest())
                    {
                        ShowDialog("StatusDialog");

                        Task<ResponseMessage> task;

                        // Unlocking runs only when LockOrders is on, while the assigned job update
                        // runs whenever there is a job. Both can run in turn under the same status
                        // dialog.
                        if (configurationService.CompanyConfiguration.PickingConfiguration.LockOrders)
                        {
                            eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = "Unlocking loaded orders" });

                            //sends cancel pick request for ever order picked in the current session to unlock them on the server
                            foreach (var order in orderPickingModels)
                            {
                                cancelledOrderIDs.Add(order.InternalID);
                            }

                            // One CancelRequest carries the IDs of all loaded orders.
                            task = dataCommunicationService.CancelRequest(cancelledOrderIDs);

                            try
                            {
                                // Only exceptions are handled: they are logged and the cancel goes
                                // on. The returned response is not inspected.
                                await task;
                            }
                            catch (Exception ex)
                            {
                                loggingService.LogEvent(GetType().Name + "." + nameof(CancelPick), "Exception occured during task execution of sending cancel request. " +
                                    "caught exception: " + ex.Message + " task exception: " + task.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                            }
                        }
                        if (assignedJobInternalID > 0)
                        {
                            List<AssignedTaskStatus> statusUpdates = new List<AssignedTaskStatus>();
                            foreach (var assignedTask in assignedTasks)
                            {
                                // Every assigned task is sent back as not loaded, with InProgress
                                // set to null.
                                statusUpdates.Add(new AssignedTaskStatus() { TaskID = assignedTask.InternalID, InProgress = null, IsLoaded = false });
                            }

                            eventAggregator.GetEvent<DeviceStatusMessageEvent>().Publish(new DeviceStatusMessage() { Message = "Updating assigned job and task statuses" });
                            task = dataCommunicationService.UpdateAssignedJobStatus(assignedJobInternalID, false, null, statusUpdates);
                            try
                            {
                                await task;
                            }
                            catch (Exception ex)
                            {
                                loggingService.LogEvent(GetType().Name + "." + nameof(CancelPick), "Exception occured during task execution of sending update assigned job status request. " +
                                    "caught exception: " + ex.Message + " task exception: " + task.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                            }
                        }
                        // Closes the status dialog opened above, after both server calls have been
                        // attempted.
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();
                    }
                }

                orderNumbers = new List<string>();

                // Labels the session "Tote" or "Non-Tote" for the results event.
                if (toteBasedPicking)
                {
                    operation = "Tote";
                }
                else 
                {
                    operation = "Non-Tote";
                } 

                // The duplicate check means OrderCount counts distinct order numbers, and a single
                // order with wave iterations marks the whole session as a wave pick.
                foreach (var order in orderPickingModels)
                {
                    if (!orderNumbers.Contains(order.OrderNumber))
                    {
                        orderNumbers.Add(order.OrderNumber);
                    }

                    if (order.WaveIterations != null && order.WaveIterations.Any())
                    {
                        wavePick = "true";
                    }
                }

                // Navigation happens before logging. Duration is the time since SessionStartTime,
                // formatted as hours, minutes and seconds, e.g. "00:12:05".
                await NavigateToRoot();
                ApplicationCommon.LogAppCenterEvent("PickSessionResults", new Dictionary<string, string>()
                    {
                        { "Completed", "false" }, 
                        {"Duration", DateTime.Now.Subtract(ApplicationCommon.SessionStartTime).ToString("hh':'mm':'ss") },
                        {"OrderCount", orderNumbers.Count.ToString() },
                        { "Operation", operation },
                        { "Wave", wavePick }
                    });
            }
        }

        /*
         * arg1 controlOrder - control identifier
         * arg2 gotFocusEvent - if control lost or gained focus
        */
        private void ControlFocused((int controlOrder, bool gotFocusEvent) eventData)
        {
            // A lost-focus event sets controlWithFocus to -1, meaning no control holds focus,
            // whichever control sent it.
            if (eventData.gotFocusEvent)
            {
                controlWithFocus = eventData.controlOrder;
            }
            else
            {
                controlWithFocus = -1;
            }
        }

        /// <summary>
        /// Works in two passes. The first sums QuantityAvailable for each kit and component across
        /// the bins that hold the item in the component's location. The second finds, for each kit,
        /// the component with the smallest total and divides it by that component's per-kit
        /// requirement. Results are added to maximumKitPickQuantities, which is not cleared here.
        /// </summary>
        private void CalculateMaximumAvailableKits()
        {
            Dictionary<int, Dictionary<int, double>> kitLowestComponents = new Dictionary<int, Dictionary<int, double>>();

            //Calculate maximum number of kits that can be picked for each kit;
            foreach (var orderModel in orderPickingModels)
            {
                foreach (var kit in orderModel.KitPickingModels)
                {
                    // Entries are keyed by kit ID and then by item ID, so the same kit or
                    // component found in several orders reuses one entry, which starts at zero.
                    if (!kitLowestComponents.ContainsKey(kit.KitInternalID))
                    {
                        kitLowestComponents.Add(kit.KitInternalID, new Dictionary<int, double>());
                    }

                    foreach (var component in kit.ItemPickingModels)
                    {
                        if (!kitLowestComponents[kit.KitInternalID].ContainsKey(component.InventoryItem.InternalID))
                        {
                            kitLowestComponents[kit.KitInternalID].Add(component.InventoryItem.InternalID, 0);
                        }

                        // Only the location whose InternalID equals the component's LocationID
                        // contributes bins, and GetBinsForItem limits them to bins for this item.
                        foreach (var orderLocation in itemLocations)
                        {
                            if (orderLocation.InternalID == component.LocationID)
                            {
                                foreach (var bin in orderLocation.GetBinsForItem(component.InventoryItem.InternalID))
                                {
                                    kitLowestComponents[kit.KitInternalID][component.InventoryItem.InternalID] += bin.BinData[component.InventoryItem.InternalID].QuantityAvailable;
                                }
                            }
                        }
                    }
                }
            }

            foreach (var kitPairs in kitLowestComponents)
            {
                // The firstComponent flag seeds the minimum with the first total, so zero totals
                // are handled correctly. Ties keep the earlier component; for example, totals
                // A:10, B:4, C:4 select B.
                int itemWithLowestQuantity = 0;
                double lowestQuantity = 0;
                bool firstComponent = true;

                foreach (var componentPair in kitPairs.Value)
                {
                    if (firstComponent)
                    {
                        lowestQuantity = componentPair.Value;
                        itemWithLowestQuantity = componentPair.Key;
                        firstComponent = false;
                    }
                    else if (componentPair.Value < lowestQuantity)
                    {
                        lowestQuantity = componentPair.Value;
                        itemWithLowestQuantity = componentPair.Key;
                    }
                }

                // The division uses the kit definition from the first order that contains the kit;
                // for example, 10 available with 3 required per kit gives Math.Floor(3.33),
                // which is 3 kits.
                foreach (var orderModel in orderPickingModels)
                {
                    // Finds the kit in the orders, in their order, to read its definition.
                    KitPickingModel kitItem = orderModel.KitPickingModels.FirstOrDefault(x => x.KitInternalID == kitPairs.Key);

                    if (kitItem != null)
                    {
                        ItemPickingModel componentItem = kitItem.ItemPickingModels.FirstOrDefault(x => x.InventoryItem.InternalID == itemWithLowestQuantity);

                        if (componentItem != null && !maximumKitPickQuantities.ContainsKey(componentItem.InventoryItem.InternalID))
                        {
                            maximumKitPickQuantities.Add(kitItem.KitInternalID, Math.Floor(lowestQuantity / kitItem.RequiredComponentQuantities[componentItem]));
                        }

                        // The search stops at the first order that holds the kit, even when the
                        // lowest component is not found in that order's kit.
                        break;
                    }
                }
            }
        }
    }
}
