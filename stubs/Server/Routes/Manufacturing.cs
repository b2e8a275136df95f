// Part of the warehouse server stand-in: the manufacturing routes and ManufacturingHub methods (work order
// search and load, component issue that takes stock from bins, completion that puts the assembly into bins).
using System.Collections.Generic;
using System.Linq;
using BrisaRex;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace WarehouseServer
{
    public static partial class ServerApp
    {
        private static void MapManufacturing(WebApplication app, Store store)
        {
            string manufacturing = OMWHTTPRoutes.ManufacturingWebRoute;

            app.MapGet(Route(manufacturing, OMWHTTPRoutes.ManufacturingOrderWebRoute), (HttpRequest request) => WithRequest<OrderLoadRequestData>(store, request, (session, data) =>
            {
                var order = store.Company.WorkOrders.FirstOrDefault(o => o.InternalId == data.InternalID || o.OrderNumber == data.OrderNumber);
                if (order == null)
                    return Bad("Work order " + data.OrderNumber + " does not exist.");
                // Component lines show what is left to issue.
                var copy = Clone(order);
                copy.AssemblyItems.ForEach(i => i.Quantity -= store.Progress(order.InternalId, i.LineNumber));
                var itemIDs = order.AssemblyItems.Select(i => i.InventoryItem.InternalID).Append(order.Assembly.InternalID).ToList();
                return Json(new ManufactureOrderResponseMessage
                {
                    Order = copy,
                    // The issue page picks from these bins; LoadInventoryData only asks for the inventory numbers query, not for the bins.
                    InventoryData = store.InventoryView(r => itemIDs.Contains(r.ItemID) && r.LocationID == order.LocationInternalId),
                });
            }));

            // Issue: the components leave their bins; more than a line still needs is refused.
            app.MapPost(Route(manufacturing, OMWHTTPRoutes.ManufacturingIssueSubmitWebRoute), (HttpRequest request) => WithBody<WorkOrderIssueSubmitMessage>(store, request, (session, message) =>
            {
                var issue = message.WorkOrderIssue;
                var order = store.Company.WorkOrders.FirstOrDefault(o => o.InternalId == issue.InternalID) ?? throw new StoreException("Work order " + issue.OrderNumber + " does not exist.");
                var response = new OrderSubmitResponseMessage();
                store.Change(() =>
                {
                    var record = store.Record(ResultingTransactionInformation.ResultingTransactionInformationType.None, "WOI", "Work Order Issue", order.LocationInternalId, order.OrderNumber, order.InternalId);
                    foreach (var item in issue.PickedItems ?? new List<ManufacturedInventoryItem>())
                    {
                        var line = order.AssemblyItems.FirstOrDefault(l => l.LineNumber == item.LineNumber && l.InventoryItem.InternalID == item.InternalID)
                            ?? throw new StoreException("Item " + item.ItemName + " is not a component on line " + item.LineNumber + " of " + order.OrderNumber + ".");
                        double quantity = item.ItemPickData.Sum(p => p.QuantityPicked);
                        double left = line.Quantity - store.Progress(order.InternalId, line.LineNumber);
                        if (quantity > left)
                            throw new StoreException("Issued " + quantity + " of " + item.ItemName + " to " + order.OrderNumber + ", it needs only " + left + " more.");
                        foreach (var pick in item.ItemPickData)
                        {
                            store.Take(order.LocationInternalId, pick.BinInternalID, item.InternalID, pick.QuantityPicked, pick.PickedStatus?.InternalID ?? 0, pick.PickedInventoryNumber);
                            store.RecordItem(record, order.LocationInternalId, pick.BinInternalID, item.InternalID, pick.QuantityPicked, pick.PickedStatus?.InternalID ?? 0, pick.PickedInventoryNumber);
                        }
                        store.AddProgress(order.InternalId, line.LineNumber, quantity);
                    }
                    order.Status = "In Process";
                    response.ResultingRecordData[order.OrderNumber] = new List<ResultingRecordData> { new ResultingRecordData { InternalID = record.Information.InternalId, ReferenceNumber = record.Information.ResultingTransactionNumber } };
                });
                return Json(response);
            }));

            // Completion: the built assemblies go into their bins; more than is left to build is refused.
            app.MapPost(Route(manufacturing, OMWHTTPRoutes.ManufacturingCompletionSubmitWebRoute), (HttpRequest request) => WithBody<WorkOrderCompletionSubmitMessage>(store, request, (session, message) =>
            {
                var completion = message.WorkOrderCompletion;
                var order = store.Company.WorkOrders.FirstOrDefault(o => o.InternalId == completion.InternalID) ?? throw new StoreException("Work order " + completion.OrderNumber + " does not exist.");
                if (order.QuantityBuilt + completion.CompletedQuantity > order.QuantityToBuild)
                    throw new StoreException("Completing " + completion.CompletedQuantity + " of " + order.OrderNumber + ", only " + (order.QuantityToBuild - order.QuantityBuilt) + " are left to build.");
                var response = new OrderSubmitResponseMessage();
                store.Change(() =>
                {
                    int locationID = completion.LocationID != 0 ? completion.LocationID : order.LocationInternalId;
                    var record = store.Record(ResultingTransactionInformation.ResultingTransactionInformationType.None, "WOC", "Work Order Completion", locationID, order.OrderNumber, order.InternalId);
                    var placed = completion.InventoryData?.Count > 0 ? completion.InventoryData
                        : new List<WorkOrderCompletionInventoryData> { new WorkOrderCompletionInventoryData { Quantity = completion.CompletedQuantity } };
                    foreach (var data in placed)
                    {
                        store.Put(locationID, data.Bin?.InternalID ?? 0, order.Assembly.InternalID, data.Quantity, data.InventoryStatus?.InternalID ?? 0, data.InventoryNumber?.Name);
                        store.RecordItem(record, locationID, data.Bin?.InternalID ?? 0, order.Assembly.InternalID, data.Quantity, data.InventoryStatus?.InternalID ?? 0, data.InventoryNumber?.Name);
                    }
                    order.QuantityBuilt += completion.CompletedQuantity;
                    order.Status = order.QuantityBuilt >= order.QuantityToBuild ? "Built" : "In Process";
                    response.ResultingRecordData[order.OrderNumber] = new List<ResultingRecordData> { new ResultingRecordData { InternalID = record.Information.InternalId, ReferenceNumber = record.Information.ResultingTransactionNumber } };
                });
                return Json(response);
            }));
        }
    }

    public partial class ManufacturingHub
    {
        /// <summary>
        /// The work orders not yet built in the user's locations.
        /// </summary>
        public OrderInformationResponseMessage GetOrderInformation(OrderInformationRequestMessage message) => Answer(message, session => new OrderInformationResponseMessage
        {
            OrderInformation = Store.Company.WorkOrders.Where(o => o.Status != "Built" && ServerApp.InUserLocations(session, o.LocationInternalId) && ServerApp.Matches(null, null, message.OrderNumber, o.OrderNumber))
                .Select(o => new OrderInformation
                {
                    InternalId = o.InternalId, OrderNumber = o.OrderNumber, OrderType = OrderInformation.OrderInformationType.WorkOrder, Location = o.Location, Status = o.Status,
                    AssemblyName = o.Assembly.AssemblyName, Quantity = o.QuantityToBuild, Built = o.QuantityBuilt, IsWIP = o.OperationsList?.Count > 0, LineItemCount = o.AssemblyItems.Count,
                }).ToList(),
        });
    }
}
