/*
 * Loads receivable orders from the server, builds label print data for received items, and keeps
 * an item's list of receive operations and its received/remaining totals in step.
 * LoadOrdersToReceive sends one request per order in turn and merges the inventory locations
 * returned with each response. CreateOrUpdateReceiveOperation either adds quantity to a matching
 * receive operation on an ItemReceivingModel or appends a new one. RemoveReceivingOperation undoes
 * an operation: it takes its quantity back out of the pre-assigned inventory number tally, the
 * Received and Remaining totals and the received inventory number map.
 * GenerateItemWorkflowDrivenPrintData reads an operation's fields to fill one label's data.
 */
using Newtonsoft.Json;
using MisaVio.DataObjects;
using MisaVio.Models;
using MisaVio.Services;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using BrisaRex.Services;
using MelnoVan.DataObjects;
using Prism.Events;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MisaVio.Common
{
    /// <summary>
    /// Stateless helpers apart from the static queue below; every method works only on the objects
    /// passed in.
    /// </summary>
    public static class ReceivingWorkflowCommon
    {
        /// <summary>
        /// One static queue shared by every caller in the process; items stay in it until some
        /// caller dequeues them.
        /// </summary>
        public static Queue<ValidateInventoryNumberRequestMessage> QueuedInventoryNumberValidations = new Queue<ValidateInventoryNumberRequestMessage>();

        /// <summary>
        /// Used as part of the matching key in CreateOrUpdateReceiveOperation, so two receives that
        /// differ only in restock type stay separate operations.
        /// </summary>
        public enum RestockType
        {
            None,
            Restock,
            NoRestock
        }

        /// <summary>
        /// Returns the orders that loaded without error in Item1, and in Item2 the merged locations
        /// from every response, with transfer bins removed. An order whose request throws, returns
        /// null or returns Error is left out of Item1 and adds no locations. Requests are awaited
        /// one after another, so alerts appear in order-number order. Empty requestData gives two
        /// empty lists; in that case the First() call is never reached.
        /// </summary>
        public static async Task<(List<ReceivableOrder>, List<Location>)> LoadOrdersToReceive(IEnumerable<OrderLoadRequestData> requestData,
            IConfigurationService configurationService,
            IDataCommunicationService dataCommunicationService, 
            IPageDialogService pageDialogService,
            IEventAggregator eventAggregator,
            ILoggingService loggingService)
        {
            // Set once a request throws, so the later "no response" alert is not shown for a
            // request that has already been logged.
            var taskError = false;
            var returnData = (new List<ReceivableOrder>(), new List<Location>());

            // Each request is awaited before the next is sent, so at most one order request is
            // outstanding at a time.
            foreach(var data in requestData)
            {
                var orderLoadTask = dataCommunicationService.GetReceivableOrderAsync(data);

                ReceivableOrderResponseMessage response;
                // The await sits in its own try so a failed request is logged and skipped while
                // the loop goes on to the remaining orders.
                try
                {
                    response = await orderLoadTask;
                }
                catch (Exception e)
                {
                    loggingService.LogEvent("ReceivingWorkflowCommon.LoadOrdersToReceive", "Exception occured during task execution of sending load receivable order request. caught exception: "
                        + e.Message + " task exception: " + orderLoadTask.Exception?.Message, BrisaRex.LoggingEnums.LogLevel.Error);
                    taskError = true;
                    response = null;
                }

                // A null response with no exception leads to the "no response" alert below; a
                // response with Error set shows the server's message instead.
                if(response != null)
                {
                    if(!response.Error)
                    {                        
                        returnData.Item1.Add(response.Order);

                        // The first request's LoadInventoryData flag decides for every response in
                        // this call whether its inventory data is merged.
                        if(requestData.First().LoadInventoryData)
                        {
                            foreach(var location in response.InventoryData)
                            {
                                // Locations are matched by InternalID across orders. A location
                                // seen for the first time is added as the response gave it, bins
                                // and all. Later responses for the same location only add to its
                                // bins.
                                var existingLocationData = returnData.Item2.FirstOrDefault(x => x.InternalID == location.InternalID);
                                if (existingLocationData != null)
                                {
                                    foreach(var bin in location.Bins)
                                    {
                                        // With inventory status enabled, the same bin holding
                                        // stock of two statuses is treated as two entries. For
                                        // example, bin 12 with status 1 and bin 12 with status 2
                                        // both stay in the list; without the setting they would
                                        // merge.
                                        var existingBinData = configurationService.CompanyConfiguration.SalesSystemConfiguration.InventoryStatusEnabled
                                                ? existingLocationData.Bins.FirstOrDefault(x => x.InternalID == bin.InternalID
                                                            && x.InventoryStatus.InternalID == bin.InventoryStatus.InternalID)
                                                : existingLocationData.Bins.FirstOrDefault(x => x.InternalID == bin.InternalID);
                                        
                                        if (existingBinData != null)
                                        {
                                            // Merging keeps the first value seen for each key. If
                                            // order A and order B both report bin 12 with key X,
                                            // A's value for X stays and only keys that A lacked
                                            // are copied from B.
                                            foreach (var binData in bin.BinData.Keys)
                                            {
                                                if (!existingBinData.BinData.ContainsKey(binData))
                                                {
                                                    existingBinData.BinData.Add(binData, bin.BinData[binData]);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The bin object from the later response is added
                                            // itself, not a copy.
                                            existingLocationData.Bins.Add(bin);
                                        }
                                    }
                                }
                                else
                                {
                                    // The location object from the response becomes the merged
                                    // entry that later responses add their bins to.
                                    returnData.Item2.Add(location);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Shows the order number and the server's error text, then continues with
                        // the next order.
                        await pageDialogService.DisplayAlertAsync("Request Error", "Error occured while processing request for order " +
                            $"{data.OrderNumber}.{Environment.NewLine}{Environment.NewLine}Error Message: {response.ErrorMessage}", "OK");
                    }
                }
                else if (!taskError)
                {
                    // Shown only when no exception was caught for this request or any earlier one
                    // in this call.
                    await pageDialogService.DisplayAlertAsync("Request Error", "No response received from server when getting order data for order " +
                        $"{data.OrderNumber}.", "OK");
                }
            }

            // Removing transfer to bins as these cannot be received into.
            foreach(var location in returnData.Item2)
            {
                // Runs after every response has been merged, so transfer bins added by any order
                // are removed, whether at location level or inside a zone.
                location.Bins.RemoveAll(b => b.BinType == Bin.BinTypes.TransferBin);
                // Zones hold their own bin lists, so they are filtered separately from the
                // location's Bins.
                foreach(var zone in location.Zones)
                {
                    zone.Bins.RemoveAll(b => b.BinType == Bin.BinTypes.TransferBin);
                }
            }

            // Item1 is in request order; Item2 is in order of first appearance of each location.
            return returnData;
        }

        /// <summary>
        /// Builds the data for one label: one item entry, at most one lot/serial entry, and
        /// transaction data when an order model is given. Quantity is passed in separately from
        /// receiveOperation.Quantity, so the caller decides how much one label covers.
        /// printingOption and labelTemplate are copied onto the result unchanged.
        /// </summary>
        public static WorkflowDrivenPrintData GenerateItemWorkflowDrivenPrintData(
            InventoryItem inventoryItem,
            ReceiveOperationModel receiveOperation,
            double quantity,
            WorkflowPrintingOption printingOption,
            LabelTemplate labelTemplate,
            OrderReceivingModel orderReceivingModel)
        {
            #region Inventory Printing Data

            // The item entry takes its unit of measure from receiveOperation.UnitOfMeasure, while
            // the inventory number entry below uses UnitOfMeasureName.
            InventoryItemPrintData itemPrintData = new InventoryItemPrintData
            {
                BinName = receiveOperation.Bin,
                Description = inventoryItem.Description,
                LicensePlate = receiveOperation.LicensePlateNumber,
                Name = inventoryItem.Name,
                OrderNumber = receiveOperation.OrderNumber,
                UnitOfMeasure = receiveOperation.UnitOfMeasure,
                InventoryStatus = receiveOperation.InventoryStatusText,
                UPC = inventoryItem.UPC,
                Quantity = quantity,
                CustomFields = inventoryItem.CustomFields
            };
            
            InventoryNumberPrintData inventoryNumberData = null;

            // Only lot or serial items get an inventory number entry; other items get an empty
            // list below.
            if(inventoryItem.IsLotItem || inventoryItem.IsSerialItem)
            {
                // ReceiptDate is the device's current local date formatted with the current
                // culture's short date pattern at the moment the label data is built.
                inventoryNumberData = new InventoryNumberPrintData
                {
                    BinName = receiveOperation.Bin,
                    ExpirationDate = receiveOperation.ExpirationDate,
                    ReceiptDate = DateTime.Now.ToShortDateString(),
                    UnitOfMeasure = receiveOperation.UnitOfMeasureName,
                    InventoryStatus = receiveOperation.InventoryStatusText,
                    ItemName = inventoryItem.Name
                };

                if (inventoryItem.IsLotItem)
                {
                    inventoryNumberData.Number = receiveOperation.LotNumber;
                }

                // Checked after the lot branch, so an item flagged as both lot and serial ends up
                // with the serial number as Number.
                if (inventoryItem.IsSerialItem)
                {
                    inventoryNumberData.Number = receiveOperation.SerialNumber;
                }

                inventoryNumberData.Quantity = quantity;
            }

            // The item list always holds exactly one entry.
            WorkflowDrivenPrintData workflowDrivenPrintData = new WorkflowDrivenPrintData()
            {
                InventoryItemData = new List<InventoryItemPrintData> { itemPrintData }
            };
            
            // The inventory number list is set on both branches, so callers never see it left
            // unset by this method; it holds one entry or none.
            if (inventoryNumberData != null)
            {
                workflowDrivenPrintData.InventoryNumberData = new List<InventoryNumberPrintData> { inventoryNumberData };

                // Keyed by item name; the value records whether the label has an inventory number
                // entry.
                workflowDrivenPrintData.IsInventoryNumberControlled.Add(inventoryItem.Name, true);
            }
            else
            {
                workflowDrivenPrintData.InventoryNumberData = new List<InventoryNumberPrintData>();

                workflowDrivenPrintData.IsInventoryNumberControlled.Add(inventoryItem.Name, false);
            }

            // With no order model, TransactionData is not set here at all.
            if (orderReceivingModel != null)
            {
                TransactionPrintData transactionData = new TransactionPrintData
                {
                    TransactionNumber = orderReceivingModel.OrderNumber,
                    Company = orderReceivingModel.OrderSource,
                    CustomFields = orderReceivingModel.OrderCustomFields,
                };

                // Order types other than these three leave TransactionType unset.
                switch (orderReceivingModel.OrderType)
                {
                    case ReceivableOrder.ReceivableOrderType.PurchaseOrder:
                        transactionData.TransactionType = "Purchase Order";
                        break;
                    case ReceivableOrder.ReceivableOrderType.TransferOrder:
                        transactionData.TransactionType = "Transfer Order";
                        break;
                    case ReceivableOrder.ReceivableOrderType.ReturnAuthorization:
                        transactionData.TransactionType = "Return Authorization";
                        break;
                }

                workflowDrivenPrintData.TransactionData = transactionData;
            }

            // Set last, after all data entries are built.
            workflowDrivenPrintData.PrintOption = printingOption;
            workflowDrivenPrintData.Template = labelTemplate;

            #endregion

            return workflowDrivenPrintData;
        }

        /// <summary>
        /// Looks for an existing operation on the item that matches the new receive and adds
        /// quantity to it, otherwise creates and appends a new operation; either way the returned
        /// object is in itemReceivingModel.ReceiveOperations. Every match compares location name
        /// and restock type. Lot items also compare the lot number. A non-null unitOfMeasure adds
        /// the unit name. Binned items compare either the UseOzReceivingBin flag or the bin name,
        /// together with the license plate number. A non-null inventoryStatus adds the status.
        /// Serial items that are not lot items never match, so each such call creates a new
        /// operation.
        /// </summary>
        public static ReceiveOperationModel CreateOrUpdateReceiveOperation(
            bool useOzReceivingBin,
            ItemReceivingModel itemReceivingModel, 
            InventoryStatus inventoryStatus, 
            UnitOfMeasure unitOfMeasure, 
            Location location,
            string bin, 
            int binId,
            string lotNumber,
            string expirationDate,
            string serialNumber, 
            double quantity,
            RestockType restockType,
            string licensePlateNumber,
            string licensePlateMemo,
            bool licensePlateIsPickable)
        {
            // Stays null when the list is empty or the item is serial-only, which sends control to
            // the create branch.
            ReceiveOperationModel receiveOperation = null;

            // With no operations yet there is nothing to match, so the whole search is skipped.
            if (itemReceivingModel.ReceiveOperations.Count > 0)
            {
                // This half compares unit name; the half after the else below has the same
                // branches with the unit comparison dropped, so a null unit matches operations of
                // any unit.
                if (unitOfMeasure != null)
                {
                    // Lot is tested before serial, so a lot item that is also serial is matched by
                    // lot number here.
                    if (itemReceivingModel.InventoryItem.IsLotItem)
                    {
                        // Only binned items compare license plate numbers; non-binned operations
                        // never carry a plate, as the create branch below shows.
                        if (itemReceivingModel.InventoryItem.IsBinnedItem)
                        {
                            // With UseOzReceivingBin the bin name is not compared, only the flag.
                            // New operations of this kind also keep no bin, so any operation with
                            // the flag set at the same location matches.
                            if (useOzReceivingBin)
                            {
                                // A null status leaves status out of the match. For example, an
                                // existing operation with status Good would still match a call
                                // with no status.
                                if(inventoryStatus != null)
                                {
                                    receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                        && x.UseOzReceivingBin && x.LotNumber.Equals(lotNumber) && x.UnitOfMeasureName.Equals(unitOfMeasure.UnitName)
                                            && x.RestockType.Equals(restockType) && x.InventoryStatus.Equals(inventoryStatus) && x.LicensePlateNumber == licensePlateNumber);
                                }
                                else
                                {
                                    receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                        && x.UseOzReceivingBin && x.LotNumber.Equals(lotNumber) && x.UnitOfMeasureName.Equals(unitOfMeasure.UnitName)
                                            && x.RestockType.Equals(restockType) && x.LicensePlateNumber == licensePlateNumber);
                                }
                            }
                            else
                            {
                                if(inventoryStatus != null)
                                {
                                    receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                        && x.Bin.Equals(bin) && x.LotNumber.Equals(lotNumber) && x.UnitOfMeasureName.Equals(unitOfMeasure.UnitName)
                                            && x.RestockType.Equals(restockType) && x.InventoryStatus.Equals(inventoryStatus) && x.LicensePlateNumber == licensePlateNumber);
                                }
                                else
                                {
                                    receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                        && x.Bin.Equals(bin) && x.LotNumber.Equals(lotNumber) && x.UnitOfMeasureName.Equals(unitOfMeasure.UnitName)
                                            && x.RestockType.Equals(restockType) && x.LicensePlateNumber == licensePlateNumber);
                                }
                            }
                        }
                        else
                        {
                            // Non-binned lot items match on location, lot, unit, restock type and,
                            // if given, status.
                            if (inventoryStatus != null)
                            {
                                receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                    && x.LotNumber.Equals(lotNumber) && x.UnitOfMeasureName.Equals(unitOfMeasure.UnitName)
                                        && x.RestockType.Equals(restockType) && x.InventoryStatus.Equals(inventoryStatus));
                            }
                            else
                            {
                                receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                    && x.LotNumber.Equals(lotNumber) && x.UnitOfMeasureName.Equals(unitOfMeasure.UnitName) && x.RestockType.Equals(restockType));
                            }
                        }
                    }
                    else if (!itemReceivingModel.InventoryItem.IsSerialItem)
                    {
                        // Same binned and non-binned split as the lot branch, without the lot
                        // number comparison.
                        if(itemReceivingModel.InventoryItem.IsBinnedItem)
                        {
                            if (useOzReceivingBin)
                            {
                                if (inventoryStatus != null)
                                {
                                    receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                        && x.UseOzReceivingBin && x.UnitOfMeasureName.Equals(unitOfMeasure.UnitName)
                                            && x.RestockType.Equals(restockType) && x.InventoryStatus.Equals(inventoryStatus) && x.LicensePlateNumber == licensePlateNumber);
                                }
                                else
                                {
                                    receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                        && x.UseOzReceivingBin && x.UnitOfMeasureName.Equals(unitOfMeasure.UnitName)
                                            && x.RestockType.Equals(restockType) && x.LicensePlateNumber == licensePlateNumber);
                                }
                            }
                            else
                            {
                                if (inventoryStatus != null)
                                {
                                    receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                        && x.Bin.Equals(bin) && x.UnitOfMeasureName.Equals(unitOfMeasure.UnitName)
                                            && x.RestockType.Equals(restockType) && x.InventoryStatus.Equals(inventoryStatus) && x.LicensePlateNumber == licensePlateNumber);
                                }
                                else
                                {
                                    receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                        && x.Bin.Equals(bin) && x.UnitOfMeasureName.Equals(unitOfMeasure.UnitName)
                                            && x.RestockType.Equals(restockType) && x.LicensePlateNumber == licensePlateNumber);
                                }
                            }
                        }
                        else
                        {
                            if (inventoryStatus != null)
                            {
                                receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                    && x.UnitOfMeasureName.Equals(unitOfMeasure.UnitName)
                                        && x.RestockType.Equals(restockType) && x.InventoryStatus.Equals(inventoryStatus));
                            }
                            else
                            {
                                receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                    && x.UnitOfMeasureName.Equals(unitOfMeasure.UnitName) && x.RestockType.Equals(restockType));
                            }
                        }
                    }
                }
                else
                {
                    // Unit-agnostic variants of the searches above, used when unitOfMeasure is
                    // null.
                    if (itemReceivingModel.InventoryItem.IsLotItem)
                    {
                        if (itemReceivingModel.InventoryItem.IsBinnedItem)
                        {
                            if (useOzReceivingBin)
                            {
                                if (inventoryStatus != null)
                                {
                                    receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                        && x.UseOzReceivingBin && x.LotNumber.Equals(lotNumber)
                                            && x.RestockType.Equals(restockType) && x.InventoryStatus.Equals(inventoryStatus) && x.LicensePlateNumber == licensePlateNumber);
                                }
                                else
                                {
                                    receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                        && x.UseOzReceivingBin && x.LotNumber.Equals(lotNumber)
                                            && x.RestockType.Equals(restockType) && x.LicensePlateNumber == licensePlateNumber);
                                }
                            }
                            else
                            {
                                if (inventoryStatus != null)
                                {
                                    receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                        && x.Bin.Equals(bin) && x.LotNumber.Equals(lotNumber)
                                            && x.RestockType.Equals(restockType) && x.InventoryStatus.Equals(inventoryStatus) && x.LicensePlateNumber == licensePlateNumber);
                                }
                                else
                                {
                                    receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                        && x.Bin.Equals(bin) && x.LotNumber.Equals(lotNumber)
                                            && x.RestockType.Equals(restockType) && x.LicensePlateNumber == licensePlateNumber);
                                }
                            }
                        }
                        else
                        {
                            if (inventoryStatus != null)
                            {
                                receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                    && x.LotNumber.Equals(lotNumber)
                                        && x.RestockType.Equals(restockType) && x.InventoryStatus.Equals(inventoryStatus));
                            }
                            else
                            {
                                receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                    && x.LotNumber.Equals(lotNumber) && x.RestockType.Equals(restockType));
                            }
                        }
                    }
                    else if(!itemReceivingModel.InventoryItem.IsSerialItem)
                    {
                        if(itemReceivingModel.InventoryItem.IsBinnedItem)
                        {
                            if (useOzReceivingBin)
                            {
                                if (inventoryStatus != null)
                                {
                                    receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                        && x.UseOzReceivingBin
                                            && x.RestockType.Equals(restockType) && x.InventoryStatus.Equals(inventoryStatus) && x.LicensePlateNumber == licensePlateNumber);
                                }
                                else
                                {
                                    receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                        && x.UseOzReceivingBin
                                            && x.RestockType.Equals(restockType) && x.LicensePlateNumber == licensePlateNumber);
                                }
                            }
                            else
                            {
                                if (inventoryStatus != null)
                                {
                                    receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                        && x.Bin.Equals(bin)
                                            && x.RestockType.Equals(restockType) && x.InventoryStatus.Equals(inventoryStatus) && x.LicensePlateNumber == licensePlateNumber);
                                }
                                else
                                {
                                    receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                        && x.Bin.Equals(bin)
                                            && x.RestockType.Equals(restockType) && x.LicensePlateNumber == licensePlateNumber);
                                }
                            }
                        }
                        else
                        {
                            if (inventoryStatus != null)
                            {
                                receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName)
                                    && x.RestockType.Equals(restockType) && x.InventoryStatus.Equals(inventoryStatus));
                            }
                            else
                            {
                                receiveOperation = itemReceivingModel.ReceiveOperations.FirstOrDefault(x => x.LocationName.Equals(location.LocationName) && x.RestockType.Equals(restockType));
                            }
                        }
                    }
                }
            }

            // Merging keeps the existing operation's lot, expiration, serial, bin and plate
            // fields; only quantity changes. For example, an operation with quantity 3 called
            // again with quantity 2 and the same key becomes 5, and that same object is returned.
            if (receiveOperation != null)
            {
                // Quantity is in the operation's own unit, so a merged call is expected to pass
                // quantity in that unit.
                receiveOperation.Quantity += quantity;
            }
            else
            {
                // New operations start from the caller's values. Bin and plate fields are filled
                // only in the cases below.
                receiveOperation = new ReceiveOperationModel();
                receiveOperation.ReceiveLocation = location;
                receiveOperation.UseOzReceivingBin = useOzReceivingBin;

                // Bin name and ID are stored only for binned items received into a named bin; with
                // UseOzReceivingBin they stay unset.
                if (itemReceivingModel.InventoryItem.IsBinnedItem && !useOzReceivingBin)
                {
                    receiveOperation.Bin = bin;
                    receiveOperation.BinId = binId;
                }

                receiveOperation.OrderNumber = itemReceivingModel.OrderNumber;
                receiveOperation.LotNumber = lotNumber;
                receiveOperation.ExpirationDate = expirationDate;
                receiveOperation.SerialNumber = serialNumber;
                receiveOperation.UnitOfMeasure = unitOfMeasure;
                receiveOperation.Quantity = quantity;
                receiveOperation.InventoryStatus = inventoryStatus;
                receiveOperation.LineNumber = itemReceivingModel.LineNumber;
                receiveOperation.IsBinned = itemReceivingModel.InventoryItem.IsBinnedItem;
                receiveOperation.RestockType = restockType;

                // A plate is attached only to binned items with a non-blank plate number;
                // otherwise the plate number, memo and pickable flag keep their defaults.
                if(string.IsNullOrWhiteSpace(licensePlateNumber) || !itemReceivingModel.InventoryItem.IsBinnedItem)
                {
                    receiveOperation.ReceiveToLicensePlate = false;
                }
                else
                {
                    receiveOperation.ReceiveToLicensePlate = true;
                    receiveOperation.LicensePlateNumber = licensePlateNumber;
                    receiveOperation.LicensePlateMemo = licensePlateMemo;
                    receiveOperation.LicensePlateIsPickable = licensePlateIsPickable;
                }

                // Appended at the end, so later searches can find this operation and merge into
                // it.
                itemReceivingModel.ReceiveOperations.Add(receiveOperation);
            }

            // Returns either the merged existing operation or the newly added one.
            return receiveOperation;
        }

        /// <summary>
        /// Reverses one receive operation: removes it from the item, lowers the matching
        /// pre-assigned inventory number tally, winds back Received and Remaining, and updates the
        /// received inventory number map. The operation object's own fields stay as they were, so
        /// they can still be read after removal. inventoryNumber is used only when a lot item's lot
        /// number is not already a key in ReceivedInventoryNumbers.
        /// </summary>
        public static void RemoveReceivingOperation(
            string inventoryNumber,
            ItemReceivingModel item, 
            ReceiveOperationModel operation, 
            IConfigurationService configurationService, 
            ILoggingService loggingService)
        {
            PreAssignedInventoryNumber preAssignedData = null;

            // Removed first. The lookups below read only the operation object itself, so removal
            // does not affect them.
            item.ReceiveOperations.Remove(operation);

            // Lot is checked before serial and both before inventory status, so only one
            // pre-assigned key is adjusted at most. The status lookup applies only to operations
            // that are neither lot nor serial.
            if (operation.IsLotItem)
            {
                preAssignedData = item.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.Name.Equals(operation.LotNumber));
            }
            else if (operation.IsSerialItem)
            {
                preAssignedData = item.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.Name.Equals(operation.SerialNumber));
            }
            else if(operation.HasInventoryStatus)
            {
                // Matched by status name text rather than by object.
                preAssignedData = item.PreAssignedInventoryNumbers.Keys.FirstOrDefault(x => x.InventoryStatus.Name.Equals(operation.InventoryStatusText));
            }

            // The tally never goes below zero. For example, a tally of 2 minus an operation of 5
            // is set to 0.
            if (preAssignedData != null)
            {
                item.PreAssignedInventoryNumbers[preAssignedData] -= operation.Quantity;

                if (item.PreAssignedInventoryNumbers[preAssignedData] < 0)
                {
                    item.PreAssignedInventoryNumbers[preAssignedData] = 0;
                }
            }

            // Serial items count one unit per operation regardless of Quantity; the branches under
            // this check use the operation's quantity.
            if(!item.InventoryItem.IsSerialItem)
            {
                // Unit conversion is attempted only when the item lists alternative units.
                if (item.InventoryItem.AvailableUnitOfMeasures != null && item.InventoryItem.AvailableUnitOfMeasures.Count > 0)
                {
                    // When the rates differ, the operation's quantity is converted into the line
                    // item's unit before adjusting totals. Each side is rounded to the configured
                    // precision first, so repeated edits do not pile up small rounding
                    // differences.
                    if (item.LineItemUnitOfMeasure.ConversionRate != operation.UnitOfMeasure.ConversionRate)
                    {
                        // Received goes down by the converted quantity; both the old total and the
                        // converted amount are rounded to the configured unit of measure
                        // precision.
                        item.Received = Math.Round(item.Received, configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision) -
                            Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity, item.LineItemUnitOfMeasure, operation.UnitOfMeasure),
                                configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision);

                        // Without over-receiving, Remaining is restored by the same converted
                        // amount; with it, Remaining is recomputed from the order quantity so
                        // overage past the ordered amount is not added back.
                        if (!configurationService.CompanyConfiguration.ReceivingConfiguration.AllowOverReceiving)
                        {
                            item.Remaining = Math.Round(item.Remaining, configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision) +
                                Math.Round(ApplicationCommon.CalculateUOMQty(operation.Quantity, item.LineItemUnitOfMeasure, operation.UnitOfMeasure),
                                    configurationService.CompanyConfiguration.ReceivingConfiguration.UnitOfMeasurePrecision);
                        }
                        else
                        {
                            // For example, ordered 12 and Received now 12 after removal gives
                            // Remaining 0.
                            item.Remaining = item.QuantityOrdered - item.Received;
                        }
                    }
                    else
                    {
                        // Same rate means no conversion: for example Received 10, Remaining 5 and
                        // an operation of 3 give Received 7 and Remaining 8 when over-receiving is
                        // off.
                        item.Received -= operation.Quantity;

                        if (!configurationService.CompanyConfiguration.ReceivingConfiguration.AllowOverReceiving)
                        {
                            item.Remaining += operation.Quantity;
                        }
                        else
                        {
                            item.Remaining = item.QuantityOrdered - item.Received;
                        }
                    }
                }
                else
                {
                    // Items without alternative units use the operation's quantity directly, as in
                    // the same-rate case above.
                    item.Received -= operation.Quantity;

                    if (!configurationService.CompanyConfiguration.ReceivingConfiguration.AllowOverReceiving)
                    {
                        item.Remaining += operation.Quantity;
                    }
                    else
                    {
                        item.Remaining = item.QuantityOrdered - item.Received;
                    }
                }
            }
            else
            {
                // One serial operation is one unit, so exactly 1 is taken back.
                item.Received -= 1;

                if (!configurationService.CompanyConfiguration.ReceivingConfiguration.AllowOverReceiving)
                {
                    item.Remaining += 1;
                }
                else
                {
                    item.Remaining = item.QuantityOrdered - item.Received;
                }
            }

            // Applies to every path above; for example, QuantityOrdered 10 with Received 12
            // recomputes to -2 and is set to 0.
            if (item.Remaining < 0)
            {
                item.Remaining = 0;
            }

            // For lot items the received number entry is kept, not removed. An existing entry gets
            // the operation's expiration when one is set. A missing one is added under
            // inventoryNumber.
            if (item.InventoryItem.IsLotItem)
            {
                // Looked up by the operation's lot number, but the add below uses the
                // inventoryNumber argument as its key.
                if(item.ReceivedInventoryNumbers.ContainsKey(operation.LotNumber))
                {
                    if (!string.IsNullOrWhiteSpace(operation.ExpirationDate))
                    {
                        // DateTime.Parse uses the current culture and throws on text it cannot
                        // read.
                        item.ReceivedInventoryNumbers[operation.LotNumber] = DateTime.Parse(operation.ExpirationDate);
                    }
                }
                else
                {
                    // A blank expiration adds the entry with default(DateTime) as its value.
                    if (!string.IsNullOrWhiteSpace(operation.ExpirationDate))
                    {
                        item.ReceivedInventoryNumbers.Add(inventoryNumber, DateTime.Parse(operation.ExpirationDate));
                    }
                    else
                    {
                        item.ReceivedInventoryNumbers.Add(inventoryNumber, default);
                    }
                }
            }

            // Serial numbers are removed from the received map only if present, so a missing key
            // is a no-op.
            if (item.InventoryItem.IsSerialItem && item.ReceivedInventoryNumbers.ContainsKey(operation.SerialNumber))
            {
                item.ReceivedInventoryNumbers.Remove(operation.SerialNumber);
            }

            // Logging is optional; a null service skips it without affecting the quantity updates
            // above.
            if (loggingService != null)
            {
                loggingService.LogDebugEvent(nameof(ReceivingWorkflowCommon),
                    "Quantities for item " + item.InventoryItem.Name + " from order " + item.OrderNumber + " after editing a receive operation. " +
                    "Received: " + item.Received + " Remaining: " + item.Remaining, ApplicationCommon.MajorDebugLogEvent);
            }
        }
    }
}
