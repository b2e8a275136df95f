using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using MisaVio.Common;
using MisaVio.DataObjects;
using MisaVio.Events;
using MisaVio.Models;
using BrisaRex;
using BrisaRex.DataObjects;
using BrisaRex.ResponseMessageObjects;
using Prism.Events;
using Prism.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;
using static MisaVio.Common.ApplicationCommon;
using static MisaVio.Common.PickingWorkflowCommon;

namespace MisaVio.ViewModels
{
    public partial class OrderItemPickingPageViewModel : ViewModelBase, IInitialize
    {
        /// <summary>
        /// Creates or updates the picked item of the given order or kit from the item's pick operations
        /// </summary>
        private void CreateOrUpdatePickedItem(PickedOrder pickedOrder, PickedKit pickedKit,
            ItemPickingModel itemPickingModel)
        {
            // This stays null if neither a working location nor a location group is set. A new
            // picked item is then created below.
            PickedInventoryItem pickedInventoryItem = null;

            if (pickedOrder != null)
            {
                // With a single working location, an existing entry is matched by item name and
                // line number alone.
                if (WorkingLocation != null)
                {
                    pickedInventoryItem = pickedOrder.PickedItems.FirstOrDefault(x =>
                        x.ItemName.Equals(itemPickingModel.InventoryItem.Name) &&
                        x.LineNumber == itemPickingModel.LineNumber);
                }
                else if (WorkingLocationGroup != null)
                {
                    pickedInventoryItem = pickedOrder.PickedItems.FirstOrDefault(x =>
                        x.ItemName.Equals(itemPickingModel.InventoryItem.Name) &&
                        x.LocationID == itemPickingModel.LocationID &&
                        x.LineNumber == itemPickingModel.LineNumber);
                }
            }
            else if (pickedKit != null)
            {
                if (WorkingLocation != null)
                {
                    pickedInventoryItem = pickedKit.PickedItems.FirstOrDefault(x =>
                        x.ItemName.Equals(itemPickingModel.InventoryItem.Name) &&
                        x.LineNumber == itemPickingModel.LineNumber);
                }
                else if (WorkingLocationGroup != null)
                {
                    pickedInventoryItem = pickedKit.PickedItems.FirstOrDefault(x =>
                        x.ItemName.Equals(itemPickingModel.InventoryItem.Name) &&
                        x.LocationID == itemPickingModel.LocationID &&
                        x.LineNumber == itemPickingModel.LineNumber);
                }
            }
            else
            {
                // With neither an order nor a kit, there is nothing to add to.
                return;
            }

            if (pickedInventoryItem == null)
            {
                pickedInventoryItem = new PickedInventoryItem
                {
                    InternalID = itemPickingModel.InventoryItem.InternalID,
                    ItemName = itemPickingModel.InventoryItem.Name,
                    ItemPickData = new List<InventoryItemPickData>(),
                    LineNumber = itemPickingModel.LineNumber,
                    LocationID = itemPickingModel.LocationID,
                    ItemType = itemPickingModel.InventoryItem.ItemType,
                    LineUnitOfMeasure = itemPickingModel.LineItemUnitOfMeasure
                };
            }

            // Completion is based only on whether any quantity remains for this model.
            pickedInventoryItem.IsComplete = (itemPickingModel.Remaining == 0);

            // Every pick operation adds a new pick data record. An entry that already exists gains
            // more records instead of being replaced.
            foreach (var pickOperation in itemPickingModel.PickingOperations)
            {
                // The location is found from the model's LocationID, so it is the same on every
                // pass of this loop.
                var location = itemLocations.FirstOrDefault(x => x.InternalID == itemPickingModel.LocationID);

                if (location != null)
                {
                    var inventoryItemPickData = new InventoryItemPickData()
                    {
                        PickedUnitOfMeasure = pickOperation.PickedUnitOfMeasure,
                        PickedStatus = pickOperation.Status
                    };

                    Bin bin;

                    if (itemPickingModel.InventoryItem.IsBinnedItem)
                    {
                        // A pick without a license plate is matched to its bin by bin name.
                        if (string.IsNullOrWhiteSpace(pickOperation.LicensePlate))
                        {
                            if (pickOperation.Status != null)
                            {
                                // When the pick carries an inventory status, the bin must match
                                // that status as well.
                                bin = location.Bins.FirstOrDefault(x =>
                                    x.BinName.Equals(pickOperation.Bin) &&
                                    x.InventoryStatus.InternalID == pickOperation.Status.InternalID);
                            }
                            else
                            {
                                bin = location.Bins.FirstOrDefault(x => x.BinName.Equals(pickOperation.Bin));
                            }
                        }
                        else
                        {
                            // A license plate pick uses the plate's current bin. If the plate has
                            // no current bin, its virtual bin is used.
                            var licensePlate =
                                availableLicensePlates.FirstOrDefault(x =>
                                    x.LicensePlateNumber.Equals(pickOperation.LicensePlate));

                            if (licensePlate.CurrentBin != null)
                            {
                                if (pickOperation.Status != null)
                                {
                                    bin = location.Bins.FirstOrDefault(x =>
                                        x.InternalID == licensePlate.CurrentBin.InternalID &&
                                        x.InventoryStatus.InternalID == pickOperation.Status.InternalID);
                                }
                                else
                                {
                                    bin = location.Bins.FirstOrDefault(x =>
                                        x.InternalID == licensePlate.CurrentBin.InternalID);
                                }
                            }
                            else
                            {
                                if (pickOperation.Status != null)
                                {
                                    bin = location.Bins.FirstOrDefault(x =>
                                        x.InternalID == licensePlate.VirtualBin.InternalID &&
                                        x.InventoryStatus.InternalID == pickOperation.Status.InternalID);
                                }
                                else
                                {
                                    bin = location.Bins.FirstOrDefault(x =>
                                        x.InternalID == licensePlate.VirtualBin.InternalID);
                                }
                            }
                        }

                        // Bin details are recorded only for binned items.
                        inventoryItemPickData.BinInternalID = bin.InternalID;
                        inventoryItemPickData.BinName = bin.BinName;
                    }
                    else
                    {
                        // Non-binned items draw from the location's bin reserved for non-binned
                        // items. That bin is used only for the lot or serial lookup below.
                        if (pickOperation.Status != null)
                        {
                            bin = location.Bins.FirstOrDefault(x =>
                                x.IsBinForNonBinnedItems && x.InventoryStatus.InternalID == pickOperation.Status.InternalID);
                        }
                        else
                        {
                            bin = location.Bins.FirstOrDefault(x => x.IsBinForNonBinnedItems);
                        }
                    }

                    // Lot number is checked before serial number. When both are present, only the
                    // lot is recorded.
                    if (!string.IsNullOrWhiteSpace(pickOperation.LotNumber))
                    {
                        // The inventory number is looked up in the chosen bin's data for this
                        // item, matched by name.
                        var inventoryNumber =
                            bin.BinData[itemPickingModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x =>
                                x.Name.Equals(pickOperation.LotNumber));

                        inventoryItemPickData.PickedInventoryNumberInternalId = inventoryNumber.InternalID;
                        inventoryItemPickData.PickedInventoryNumber = pickOperation.LotNumber;
                        inventoryItemPickData.QuantityPicked = pickOperation.Quantity;
                    }
                    else if (!string.IsNullOrWhiteSpace(pickOperation.SerialNumber))
                    {
                        var inventoryNumber =
                            bin.BinData[itemPickingModel.InventoryItem.InternalID].InventoryNumbers.FirstOrDefault(x =>
                                x.Name.Equals(pickOperation.SerialNumber));

                        inventoryItemPickData.PickedInventoryNumberInternalId = inventoryNumber.InternalID;
                        inventoryItemPickData.PickedInventoryNumber = pickOperation.SerialNumber;
                        inventoryItemPickData.QuantityPicked = pickOperation.Quantity;
                    }
                    else
                    {
                        inventoryItemPickData.QuantityPicked = pickOperation.Quantity;
                    }

                    pickedInventoryItem.ItemPickData.Add(inventoryItemPickData);
                }
                else
                {
                    // When no location matches, this operation's details are logged and left out.
                    // The item itself is still added below.
                    loggingService.LogEvent("OrderItemPickingPageViewModel",
                        $"CreateOrUpdatePickedItem(...) - Location object not found for picked item {itemPickingModel.InventoryItem.Name} for order {itemPickingModel.PickableOrderNumber}, details for pick operations on item not able to be submitted.",
                        BrisaRex.LoggingEnums.LogLevel.Error);
                }
            }

            // The Contains test keeps an existing entry from being added twice.
            if (pickedOrder != null)
            {
                if (!pickedOrder.PickedItems.Contains(pickedInventoryItem))
                {
                    pickedOrder.PickedItems.Add(pickedInventoryItem);
                }
            }
            else if (pickedKit != null)
            {
                if (!pickedKit.PickedItems.Contains(pickedInventoryItem))
                {
                    pickedKit.PickedItems.Add(pickedInventoryItem);
                }
            }
        }

        /// <summary>
        /// Submits the pick
        /// </summary>
        [SuppressMessage("ReSharper", "AsyncVoidMethod")]
        private async void SubmitPick()
        {
            // Check for AllowPartialPicking flag to be true, and check 
            // if any Picking Model has remaining qty to be picked.
            // If partial Picking is not Allowed(AllowPartialPicking = false), block the pick submit.
            bool promptForPrinter = false;
            bool isPartialPickOnPreAssigned = false;
            string preAssignedOrderIds = "";
            string preAssignedInventoryNumberNames = "";
            string kitError = "";
            bool partialPickingPrompt = false;
            bool partialPickingSubmit = true;
            List<PickedOrder> pickedOrderList = new List<PickedOrder>();

            // When partial picking is off, any item with quantity remaining blocks the submit. It
            // is checked before the pre-assigned and kit checks.
            if (!configurationService.CompanyConfiguration.PickingConfiguration.AllowPartialPicking)
            {
                foreach (var orderPickingModel in orderPickingModels)
                {
                    if (orderPickingModel.GetAllItemsToPick().Any(x => x.Remaining > 0))
                    {
                        await ShowAlertDialog("Cannot Submit", "Partial picking isn’t allowed. All items must be picked to completion to submit pick.", "OK");
                        return;
                    }
                }
            }
            else
            {
                if (configurationService.CompanyConfiguration.PickingConfiguration
                    .DisplayPartialPickingPrompt)
                {
                    foreach (var orderPickingModel in orderPickingModels)
                    {
                        // Only items that can still be picked trigger the confirmation prompt.
                        if (orderPickingModel.GetAllItemsToPick().Any(x => x.CanPick && x.Remaining > 0))
                        {
                            partialPickingPrompt = true;
                            break;
                        }
                    }
                }
            }

            if (!configurationService.CompanyConfiguration.PickingConfiguration.AllowPreAssignedPartialPicking)
            {
                foreach (var orderPickingModel in orderPickingModels)
                {
                    foreach (var itemPickingModel in orderPickingModel.GetAllItemsToPick())
                    {
                        // Finding pre-assigned numbers on any single item switches on the
                        // completeness check below for every order.
                        if (itemPickingModel.PreAssignedInventoryNumbers != null &&
                            itemPickingModel.PreAssignedInventoryNumbers.Count > 0)
                        {
                            isPartialPickOnPreAssigned = true;
                            // This break only leaves the inner loop. The outer loop keeps
                            // scanning, which only sets the same flag again.
                            break;
                        }
                    }
                }

                if (isPartialPickOnPreAssigned)
                {
                    foreach (var orderPickingModel in orderPickingModels)
                    {
                        foreach (var itemPickingModel in orderPickingModel.GetAllItemsToPick())
                        {
                            if (itemPickingModel.Remaining > 0)
                            {
                                if (itemPickingModel.PreAssignedInventoryNumbers != null && itemPickingModel
                                        .PreAssignedInventoryNumbers.Count() > 0)

                                {
                                    foreach (var preAssignedInventoryNumber in itemPickingModel
                                        .PreAssignedInventoryNumbers
                                        .Keys)
                                    {
                                        // The value stored per pre-assigned number is the amount
                                        // picked against it. Picking less than its Quantity lists
                                        // the number as incomplete.
                                        if (itemPickingModel.PreAssignedInventoryNumbers[
                                            preAssignedInventoryNumber] <
                                            preAssignedInventoryNumber.Quantity)
                                        {
                                            preAssignedInventoryNumberNames +=
                                                preAssignedInventoryNumber.Name + ", ";
                                        }
                                    }
                                }
                                else if (!preAssignedOrderIds.Contains(
                                             orderPickingModel.OrderNumber))
                                {
                                    preAssignedOrderIds += $"{orderPickingModel.OrderNumber}, ";
                                }
                            }
                        }

                        // This check runs after each order, using text gathered so far. The first
                        // order that shows a shortfall stops the submit.
                        if (!string.IsNullOrWhiteSpace(preAssignedOrderIds) &&
                            !string.IsNullOrWhiteSpace(preAssignedInventoryNumberNames))
                        {
                            // This drops the trailing ", " that every appended entry leaves.
                            preAssignedOrderIds = preAssignedOrderIds.Substring(0, preAssignedOrderIds.Length - 2);

                            preAssignedInventoryNumberNames =
                                preAssignedInventoryNumberNames.Substring(0,
                                    preAssignedInventoryNumberNames.Length - 2);

                            await ShowAlertDialog("Cannot Submit",
                                $"Partial picking of orders with pre-assigned inventory numbers isn’t allowed. All items must be picked to completion for order(s) {preAssignedOrderIds} and the pre-assigned inventory number(s) { preAssignedInventoryNumberNames} must be picked to completion to submit pick.",
                                "OK");

                            return;
                        }
                        else if (!string.IsNullOrWhiteSpace(preAssignedOrderIds))
                        {
                            preAssignedOrderIds = preAssignedOrderIds.Substring(0, preAssignedOrderIds.Length - 2);

                            await ShowAlertDialog("Cannot Submit",
                                $"Partial picking of orders with pre-assigned inventory numbers isn’t allowed. All items must be picked to completion for order(s) {preAssignedOrderIds} to submit pick.",
                                "OK");

                            return;
                        }
                        else if (!string.IsNullOrWhiteSpace(preAssignedInventoryNumberNames))
                        {
                            preAssignedInventoryNumberNames =
                                preAssignedInventoryNumberNames.Substring(0,
                                    preAssignedInventoryNumberNames.Length - 2);

                            await ShowAlertDialog("Cannot Submit",
                                $"Partial picking of orders with pre-assigned inventory numbers isn’t allowed. The pre-assigned inventory number(s) {preAssignedInventoryNumberNames} must be picked to completion to submit pick.",
                                "OK");

                            return;
                        }
                    }
                }
            }

            if (partialPickingPrompt)
            {
                var itemsNotCompletedPrompt = "";
                var message =
                    "These items have quantity remaining to be picked. Do you want to continue and submit the item fulfillment?";

                foreach (var orderPickingModel in orderPickingModels)
                {
                    foreach (var itemPickingModel in orderPickingModel.ItemPickingModels)
                    {
                        // Items are listed by name, once each. The Contains test matches
                        // substrings, so a name contained in an earlier name is not repeated.
                        if (itemPickingModel.Picked < itemPickingModel.QuantityToPick &&
                            !itemsNotCompletedPrompt.Contains(itemPickingModel.InventoryItem.Name))
                        {
                            itemsNotCompletedPrompt += itemPickingModel.InventoryItem.Name + " " +
                                                       Environment.NewLine;
                        }
                    }
                }

                // If nothing is listed, no prompt is shown and partialPickingSubmit stays true.
                if (!itemsNotCompletedPrompt.Equals(""))
                {
                    message += Environment.NewLine + Environment.NewLine + itemsNotCompletedPrompt;

                    // Answering "No" leaves partialPickingSubmit false. The kit checks still run,
                    // but nothing is sent.
                    partialPickingSubmit =
                        await ShowAlertDialog("Continue With Submit", message, "Yes", "No");
                }
            }

            foreach (var orderPickingModel in orderPickingModels)
            {
                foreach (var kitPickingModel in orderPickingModel.KitPickingModels)
                {
                    // A kit with no complete units picked may not carry any picked components. Any
                    // component picked above zero would submit a partial kit, so the submit is
                    // blocked.
                    if (kitPickingModel.Picked == 0)
                    {
                        var add = false;

                        foreach (var componentPickingModel in kitPickingModel.ItemPickingModels)
                        {
                            if (componentPickingModel.Picked > 0)
                            {
                                add = true;
                                // Each component with a pick overwrites this text, so the message
                                // names the last such component found.
                                kitError =
                                    $"Total quantity picked for item {componentPickingModel.InventoryItem.Name} will result in a partial kit submit. Reduce the amount picked for {componentPickingModel.InventoryItem.Name} to 0 or pick the remaining quantity for the following items.";
                            }
                        }

                        if (add)
                        {
                            kitError += Environment.NewLine + Environment.NewLine;

                            foreach (var componentPickingModel in kitPickingModel.ItemPickingModels)
                            {
                                // This duplicate check matches text anywhere in the message. A
                                // component whose name appears inside the header or inside another
                                // name is left out of the list.
                                if (!kitError.Contains(componentPickingModel.InventoryItem.Name))
                                {
                                    kitError += componentPickingModel.InventoryItem.Name + ", ";
                                }

                            }

                            // This drops the trailing ", " left by the loop above.
                            kitError = kitError.Substring(0, kitError.Length - 2);

                            await ShowAlertDialog("Cannot Submit", kitError, "OK");

                            return;
                        }

                        // A kit with nothing picked at all is allowed through. The per-component
                        // ratio check below is skipped for it.
                        continue;
                    }

                    foreach (var componentPickingModel in kitPickingModel.ItemPickingModels)
                    {
                        // This compares whole kits' worth of a component against the kits picked.
                        // For example, with 3 of a component per kit and 2 kits picked, up to 6
                        // may be picked; picking more stops the submit, and the message gives
                        // Picked times the per-kit quantity as the ceiling.
                        if (componentPickingModel.Picked /
                            kitPickingModel.RequiredComponentQuantities[componentPickingModel] > kitPickingModel.Picked)
                        {
                            await ShowAlertDialog("Cannot Submit",
                                $"Total quantity picked for item {componentPickingModel.InventoryItem.Name} will result in a partial kit submit. Reduce the amount picked for {componentPickingModel.InventoryItem.Name} to {kitPickingModel.Picked * kitPickingModel.RequiredComponentQuantities[componentPickingModel]}.",
                                "OK");

                            return;
                        }
                    }
                }
            }

            if (partialPickingSubmit)
            {
                // Serial numbers still awaiting server validation must be validated before
                // submitting. Without a connection, the submit cannot continue.
                if (QueuedInventoryNumberValidations.Count > 0)
                {
                    var (connected, inventoryNumbersValid) = await CheckQueuedSerialNumberValidation(true);
                    if (!connected)
                    {
                        if (await ShowAlertDialog("Cannot Submit",
                            "Unable to process serial numbers that needed validation, pick submit cannot be performed. Do you want to view the connection status page to verify the connection with the server?",
                            "Yes", "No"))
                        {
                            await NavigateToNewPage("ConnectionStatusPage");
                        }

                        return;
                    }
                    else
                    {
                        // When a queued number fails validation, the picking list is rebuilt in
                        // its current grouping or scan mode so the rejected entries show. The
                        // submit then stops.
                        if (!inventoryNumbersValid)
                        {
                            if (!ArrivalScanMode)
                            {
                                LogCurrentPickingModelInfo();

                                switch (itemGrouping)
                                {
                                    case PickingItemGrouping.Items:
                                        GroupByItems();
                                        break;
                                    case PickingItemGrouping.Kits:
                                        GroupByKits();
                                        break;
                                    case PickingItemGrouping.Orders:
                                        GroupByOrders();
                                        break;
                                }
                            }
                            else
                            {
                                LogCurrentPickingModelInfo();

                                if (!string.IsNullOrWhiteSpace(binToPickFrom))
                                {
                                    if (!string.IsNullOrWhiteSpace(currentBin))
                                    {
                                        PopulateBinItems(currentBin);
                                    }
                                }
                                else
                                {
                                    PopulateNonBinnedItems();
                                }

                            }

                            return;
                        }
                    }
                }

                // A printer prompt is needed when workflow printing for "Picking" or packing slip
                // printing is on and the current user has no printer selected.
                if (configurationService.AppSettings.WorkflowDrivenPrinting.TryGetValue("Picking",
                        out var workflowPrintingSettings))
                {
                    if (workflowPrintingSettings.WorkflowPrintingEnabled)
                    {
                        if (!configurationService.AppSettings.UserSelectedPrinters.ContainsKey(CurrentUser))
                            promptForPrinter = true;
                    }
                }

                if (configurationService.CompanyConfiguration.PickingConfiguration.EnablePackingSlipPrinting)
                {
                    if (!configurationService.AppSettings.UserSelectedPrinters.ContainsKey(CurrentUser))
                        promptForPrinter = true;
                }

                //check for enable-packing-slip-printing in application configuration or any printer related prompts in workflow configuration
                if (promptForPrinter && printerSetupPrompt)
                {
                    //Prompt the user to setup printers
                    if (await ShowAlertDialog("Setup Printer",
                        "Automated printing as a result of a successfuly pick submit is enabled and no printer is setup. Do you want to setup a printer?",
                        "Yes", "No"))
                    {
                        // The prompt flag is cleared before navigating, so this question is shown
                        // at most once until the flag is set again. submitRequest records that a
                        // submit was under way.
                        printerSetupPrompt = false;
                        submitRequest = true;
                        await NavigateToNewPage("PrinterSetupPage");
                        return;
                    }
                }

                foreach (var orderPickingModel in orderPickingModels)
                {
                    // Orders where nothing was picked are left out of the submission entirely.
                    if (!orderPickingModel.GetAllItemsToPick().All(x => x.Picked == 0))
                    {
                        var pickedOrder = new PickedOrder();
                        // A positive assigned job ID marks the order as part of an assigned job
                        // workflow.
                        if (assignedJobInternalID > 0)
                            pickedOrder.AssignedJobWorkflow = true;

                        pickedOrder.PickedItems = new List<PickedInventoryItem>();
                        pickedOrder.InternalId = orderPickingModel.InternalID;
                        pickedOrder.OrderNumber = orderPickingModel.OrderNumber;
                        pickedOrder.OrderType = orderPickingModel.OrderType;
                        pickedOrder.AssignedTote = orderPickingModel.ToteNumber;
                        pickedOrder.LocationID = orderPickingModel.LocationID;
                        pickedOrder.LocationName = orderPickingModel.LocationName;
                        pickedOrder.SalesSystemExtraData = orderPickingModel.SalesSystemExtraData;
                        // An order starts as complete and is marked incomplete if any loose item
                        // still has quantity remaining. Kit components are not counted here.
                        pickedOrder.IsComplete = true;
                        if (orderPickingModel.WaveIterations != null)
                        {
                            pickedOrder.WaveIterations. AddRange(orderPickingModel.WaveIterations);
                        }

                        foreach (var itemPickingModel in orderPickingModel.ItemPickingModels)
                        {
                            if (itemPickingModel.Remaining > 0)
                            {
                                pickedOrder.IsComplete = false;
                            }
                        }

                        // Skip reasons are attached only when any were recorded during the
                        // session.
                        if (skipReasonList.Count > 0)
                        {
                            pickedOrder.SkipReasonList =
                                GetSkipReasons(orderPickingModel.InternalID, orderPickingModel.GetAllItemsToPick());
                        }

                        foreach (var itemPickingModel in orderPickingModel.ItemPickingModels)
                        {
                            // Loose items with nothing picked produce no picked item.
                            if (itemPickingModel.Picked > 0)
                            {
                                CreateOrUpdatePickedItem(pickedOrder, null, itemPickingModel);
                            }
                        }

                        foreach (var kitPickingModel in orderPickingModel.KitPickingModels)
                        {
                            if (kitPickingModel.Picked > 0)
                            {
                                // A kit already added to this order is reused. Its Quantity is set
                                // only when it is first created.
                                var pickedKit =
                                    pickedOrder.PickedKits.FirstOrDefault(x => x.InternalID == kitPickingModel.KitInternalID);

                                if (pickedKit == null)
                                {
                                    pickedKit = new PickedKit
                                    {
                                        InternalID = kitPickingModel.KitInternalID,
                                        KitName = kitPickingModel.KitName,
                                        LineNumber = kitPickingModel.LineNumber,
                                        LocationID = kitPickingModel.LocationID,
                                        Quantity = kitPickingModel.Picked
                                    };

                                    pickedOrder.PickedKits.Add(pickedKit);
                                }

                                // Every component is passed on, including those with zero picked.
                                // Each one is still recorded against the kit.
                                foreach (var componentPickingModel in kitPickingModel.ItemPickingModels)
                                {
                                    CreateOrUpdatePickedItem(null, pickedKit, componentPickingModel);
                                }
                            }
                        }

                        if (pickedOrder != null)
                        {
                            // An order is sent only if it ended up with at least one picked item
                            // or kit.
                            if (pickedOrder.PickedItems.Count > 0 || pickedOrder.PickedKits.Count > 0)
                            {
                                pickedOrderList.Add(pickedOrder);
                            }
                        }
                    }
                }

                // If every order was skipped, an error is shown instead of sending an empty
                // request.
                if (pickedOrderList.Count > 0)
                {
                    if (CanSendNetworkRequest())
                    {
                        bool taskError = false;
                        ShowDialog("StatusDialog");

                        // The full payload is serialized only when debug logging is on, to avoid
                        // the cost otherwise.
                        if (loggingService.DebugLevel >= ApplicationCommon.MinorDebugLogEvent)
                        {
                            loggingService.LogDebugEvent("OrderItemPickingPageViewModel",
                                $"Pick submit data: {Newtonsoft.Json.JsonConvert.SerializeObject(pickedOrderList)}", ApplicationCommon.MinorDebugLogEvent);
                        }

                        var task = dataCommunicationService.SubmitPickingSessionResultsAsync(pickedOrderList,
                            savedSessionBinId);

                        OrderSubmitResponseMessage orderSubmitResponseMessage;

                        // Awaiting inside try lets a failed request be logged instead of escaping
                        // this async void method.
                        try
                        {
                            orderSubmitResponseMessage = await task;
                        }
                        catch (Exception ex)
                        {
                            loggingService.LogEvent("OrderItemPickingPageViewModel.SubmitPick",
                                $"Exception occured during task execution of sending submit pick request. caught exception: {ex.Message} task exception: {task.Exception?.Message}",
                                BrisaRex.LoggingEnums.LogLevel.Error);

                            // This flag keeps the "no response" alert from also showing after a
                            // logged exception.
                            taskError = true;
                            orderSubmitResponseMessage = null;
                        }

                        // The status dialog is closed on every path, before any result or error is
                        // shown.
                        eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                        if (orderSubmitResponseMessage != null)
                        {
                            FulfillmentSubmitResult(orderSubmitResponseMessage);
                        }
                        //Only show this error when we haven't already reported task error
                        else if (!taskError)
                        {
                            await ShowAlertDialog("Submit Error",
                                "No response received from server for the fulfillment submit.",
                                "OK");
                        }
                        else
                        {
                            await ShowAlertDialog("Submit Error",
                                "An error occurred while sending the fulfillment submit. The pick was not submitted.",
                                "OK");
                        }
                    }
                    else
                    {
                        // The pending operation is recorded only when the connection was closed,
                        // before showing connection status.
                        if (dataCommunicationService.ConnectionClosed)
                        {
                            lastServerOperation = ServerOperation.SubmitPick;
                        }

                        DisplayConnectionStatus();
                    }
                }
                else
                {
                    await ShowAlertDialog("Submit Error", "No items/kits found for the fulfillment submit.",
                        "OK");
                }
            }
        }

        /// <summary>
        /// Skip reasons are matched to the order's items by item name. An item can carry several
        /// reasons.
        /// </summary>
        private List<SkippedReason> GetSkipReasons(int internalID, IEnumerable<ItemPickingModel> orderItems)
        {
            var skippedReasons = new List<SkippedReason>();

            foreach (var itemPickingModel in orderItems)
            {
                var skippedReasonsForItem = skipReasonList.FindAll(x => x.itemName.Equals(itemPickingModel.InventoryItem.Name));

                foreach (var skippedReason in skippedReasonsForItem)
                {
                    var sr = new SkippedReason()
                    {
                        ItemInternalID = itemPickingModel.InventoryItem.InternalID,
                        OrderInternalID = internalID,
                        Reason = skippedReason.skipReason
                    };

                    // A bin ID is resolved only when the skip recorded a bin name.
                    if (!string.IsNullOrWhiteSpace(skippedReason.binName))
                    {
                        sr.BinInternalID = GetBinInternalID(skippedReason.binName);
                    }

                    skippedReasons.Add(sr);
                }
            }

            return skippedReasons;
        }

        /// <summary>
        /// This returns the first bin with this name across all item locations. It returns 0 when
        /// no bin has the name.
        /// </summary>
        private int GetBinInternalID(string binName)
        {
            int binInternalID = 0;

            foreach (var location in itemLocations)
            {
                var bin = location.Bins.FirstOrDefault(x => x.BinName.Equals(binName));

                if (bin != null)
                {
                    binInternalID = bin.InternalID;
                    break;
                }
            }

            return binInternalID;
        }

        // The lesser copy of FulfillmentSubmitResult is left out of the build: the built one is in
        // OrderItemPickingPageViewModel.FulfillmentSubmitResult.cs (this one calls members that stand nowhere in the app).
#if FULFILLMENT_SUBMIT_RESULT_LESSER_COPY
        /// <summary>
        /// This handles the server's response to a submit. It shows the outcome, offers printing,
        /// and refreshes assignments afterwards.
        /// </summary>
        private async void FulfillmentSubmitResult(OrderSubmitResponseMessage responseMessage)
        {
            try
            {
                // The status dialog is closed again here, since this method may be reached apart
                // from the submit path.
                eventAggregator.GetEvent<CloseStatusDialogEvent>().Publish();

                switch (responseMessage.ResponseCode)
                {
                    // Order was successfully fulfilled
                    case OrderSubmitResponseMessage.SubmitErrorCode.Success:
                        // When partial picks create child orders, no print prompt is offered and
                        // the user is pointed to partial fulfillments.
                        if (!configurationService.CompanyConfiguration.PickingConfiguration
                                .FulfillmentPartialPickingCreatesChildOrder)
                        {
                            // DateTime.MinValue means the server returned no fulfillment time. No
                            // print data came back in that case.
                            if (responseMessage.LatestFulfillmentSubmitDateTime != DateTime.MinValue)
                            {
                                // Without an assigned job, this default is replaced by the
                                // three-button choice below.
                                AlertDialogResult alertDialogResult =
                                    AlertDialogResult.PrintSameLocation;

                                // For an assigned job, the job's fulfillment type decides whether
                                // an invoice print is offered. Only same location printing or none
                                // is possible here.
                                if (assignedJobInternalID > 0)
                                {
                                    // This assumes the job's fulfillment type is present in the
                                    // local list.
                                    if (internalDbService.FulfillmentTypes
                                            .FirstOrDefault(x =>
                                                x.InternalID == AssignedJob.FulfillmentTypeInternalId)
                                            .PrintInvoice)
                                    {
                                        alertDialogResult =
                                            await ShowAlertDialog("Orders Fulfilled",
                                                "Fulfillment Submit was successful. Do you want to print the invoice slips for the orders in this fulfillment session?",
                                                "Yes", "No")
                                                ? AlertDialogResult.PrintSameLocation
                                                : AlertDialogResult.NoPrint;
                                    }
                                    else
                                    {
                                        await ShowAlertDialog("Orders Submitted",
                                            "Fulfillment Submit was successfully and will be picked up soon to be fulfilled.");
                                        alertDialogResult = AlertDialogResult.NoPrint;
                                    }
                                }
                                else
                                {
                                    alertDialogResult =
                                        await ShowAlertDialogWithMultipleButtons("Orders Fulfilled",
                                            "Fulfillment Submit was successful. Do you want to print the invoice slips for the orders in this fulfillment session?",
                                            "Yes (Same Location)", "Yes (Different Location)", "No");
                                }

                                switch (alertDialogResult)
                                {
                                    //Print invoice slips in a different location
                                    case AlertDialogResult.PrintDifferentLocation:
                                        // Printing at a different location goes through choosing
                                        // another printer first.
                                        await ChangeSystemPrinter("InvoicePrinterController");
                                        break;

                                    //Print invoice slips in the same location
                                    case AlertDialogResult.PrintSameLocation:
                                        PrintInvoiceSlips();
                                        break;

                                    //Don't print invoice slips
                                    default:
                                        // Assignments are reloaded through the non-blocking JSON
                                        // path only when boosted performance mode is off and
                                        // non-blocking retrieval is enabled.
                                        if (!configurationService.AppSettings.PerformanceSettings
                                            .Get<bool>("EnableBoostedPerformanceMode") &&
                                            NonBlockingDataRetrievalEnabled)
                                        {
                                            GetLocateAssignmentsJSON(true);
                                        }
                                        else
                                        {
                                            GetLocateAssignments(true);
                                        }

                                        //check pick navigation states for UI updates
                                        if (PickNavigationStates.TryGetValue(currentPickNavigationState,
                                            out var pickNavState))
                                        {
                                            //reset barcode entry field focus only in this state
                                            if (pickNavState.Item4)
                                            {
                                                RequestFocusForBarcodeEntryDelayedEvent.Publish();
                                            }
                                        }
                                        else
                                        {
                                            if (!configurationService.CompanyConfiguration.PickingConfiguration
                                                .PrintingConfiguration.FulfillmentSubmitFontSize
                                                .EqualsIgnoreCase("Large"))
                                            {
                                                RequestFocusForBarcodeEntryDelayedEvent.Publish();
                                            }
                                        }

                                        break;
                                }
                            }
                            else
                            {
                                // The submit succeeded, but without print data the invoice slips
                                // cannot be printed. Assignments are still refreshed.
                                await ShowAlertDialog("Orders Fulfilled (No Data)",
                                    "Fulfillment Submit was successful but no print messages were received. Invoice slip(s) not printed");

                                if (!configurationService.AppSettings.PerformanceSettings
                                        .Get<bool>("EnableBoostedPerformanceMode") && NonBlockingDataRetrievalEnabled)
                                {
                                    GetLocateAssignmentsJSON(true);
                                }
                                else
                                {
                                    GetLocateAssignments(true);
                                }

                                //check pick navigation states for UI updates
                                if (PickNavigationStates.TryGetValue(currentPickNavigationState, out var pickNavState))
                                {
                                    //reset barcode entry field focus only in this state
                                    if (pickNavState.Item4)
                                    {
                                        RequestFocusForBarcodeEntryDelayedEvent.Publish();
                                    }
                                }
                                else
                                {
                                    if (!configurationService.CompanyConfiguration.PickingConfiguration
                                        .PrintingConfiguration.FulfillmentSubmitFontSize
                                        .EqualsIgnoreCase("Large"))
                                    {
                                        RequestFocusForBarcodeEntryDelayedEvent.Publish();
                                    }
                                }
                            }
                        }
                        else
                        {
                            await ShowAlertDialog("Orders Fulfilled",
                                "Fulfillment Submit was successful. One or more items partially picked. Check My Partial Order Fulfillments area for childOrders eligible for picking.");

                            if (!configurationService.AppSettings.PerformanceSettings
                                    .Get<bool>("EnableBoostedPerformanceMode") && NonBlockingDataRetrievalEnabled)
                            {
                                GetLocateAssignmentsJSON(true);
                            }
                            else
                            {
                                GetLocateAssignments(true);
                            }

                            //check pick navigation states for UI updates
                            if (PickNavigationStates.TryGetValue(currentPickNavigationState, out var pickNavState))
                            {
                                //reset barcode entry field focus only in this state
                                if (pickNavState.Item4)
                                {
                                    RequestFocusForBarcodeEntryDelayedEvent.Publish();
                                }
                            }
                            else
                            {
                                if (!configurationService.CompanyConfiguration.PickingConfiguration
                                    .PrintingConfiguration.FulfillmentSubmitFontSize
                                    .EqualsIgnoreCase("Large"))
                                {
                                    RequestFocusForBarcodeEntryDelayedEvent.Publish();
                                }
                            }
                        }

                        break;
                    
                    case OrderSubmitResponseMessage.SubmitErrorCode.SubmitWithNoData:
                        await ShowAlertDialog("Submit Failure", responseMessage.ResponseMessage);
                        break;

                    case OrderSubmitResponseMessage.SubmitErrorCode.OrderNotInApprovedStatus:
                        // An order no longer approved invalidates the list, so assignments are
                        // reloaded after the message.
                        await ShowAlertDialog("Submit Failure", responseMessage.ResponseMessage);

                        if (!configurationService.AppSettings.PerformanceSettings
                                .Get<bool>("EnableBoostedPerformanceMode") && NonBlockingDataRetrievalEnabled)
                        {
                            GetLocateAssignmentsJSON(true);
                        }
                        else
                        {
                            GetLocateAssignments(true);
                        }

                        //check pick navigation states for UI updates
                        if (PickNavigationStates.TryGetValue(currentPickNavigationState, out var notApprovedNavState))
                        {
                            //reset barcode entry field focus only in this state
                            if (notApprovedNavState.Item4)
                            {
                                RequestFocusForBarcodeEntryDelayedEvent.Publish();
                            }
                        }
                        else
                        {
                            if (!configurationService.CompanyConfiguration.PickingConfiguration.PrintingConfiguration
                                .FulfillmentSubmitFontSize.EqualsIgnoreCase("Large"))
                            {
                                RequestFocusForBarcodeEntryDelayedEvent.Publish();
                            }
                        }

                        break;

                    // Order/item is no longer located at the selected location group or schedule has changed
                    case OrderSubmitResponseMessage.SubmitErrorCode.LocationMismatch:
                    case OrderSubmitResponseMessage.SubmitErrorCode.ScheduleChanged:
                    case OrderSubmitResponseMessage.SubmitErrorCode.ShipMethodChanged:
                        // Location, schedule or ship method changes also reload assignments so the
                        // list reflects the server.
                        await ShowAlertDialog("Submit Failure", responseMessage.ResponseMessage);

                        if (!configurationService.AppSettings.PerformanceSettings
                                .Get<bool>("EnableBoostedPerformanceMode") && NonBlockingDataRetrievalEnabled)
                        {
                            GetLocateAssignmentsJSON(true);
                        }
                        else
                        {
                            GetLocateAssignments(true);
                        }

                        //check pick navigation states for UI updates
                        if (PickNavigationStates.TryGetValue(currentPickNavigationState, out var mismatchNavState))
                        {
                            //reset barcode entry field focus only in this state
                            if (mismatchNavState.Item4)
                            {
                                RequestFocusForBarcodeEntryDelayedEvent.Publish();
                            }
                        }
                        else
                        {
                            if (!configurationService.CompanyConfiguration.PickingConfiguration.PrintingConfiguration
                                .FulfillmentSubmitFontSize.EqualsIgnoreCase("Large"))
                            {
                                RequestFocusForBarcodeEntryDelayedEvent.Publish();
                            }
                        }

                        break;

                    // Locking and general errors only show the server's message. The current list
                    // is kept as it is.
                    case OrderSubmitResponseMessage.SubmitErrorCode.SingleOrderLocking:
                    case OrderSubmitResponseMessage.SubmitErrorCode.Error:
                        await ShowAlertDialog("Submit Error", responseMessage.ResponseMessage);
                        break;

                    // Some unknown error occurred
                    default:
                        await ShowAlertDialog("Unknown Submit Error",
                            "Unknown error occurred when submitting fulfillment",
                            "OK");
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception is logged because this async void method has no caller to receive
                // it.
                loggingService.LogEvent("OrderItemPickingPageViewModel.FulfillmentSubmitResult()",
                    $"An exception was caught while processing the fulfillment submit response message. Exception: {e.Message}",
                    BrisaRex.LoggingEnums.LogLevel.Error);
            }
        }
#endif
    }
}
