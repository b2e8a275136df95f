// Part of the warehouse server stand-in: the picking routes and PickingHub methods (order search, order
// load with the stock of its items, pick submit that takes stock from the bins and closes order lines).
using System;
using System.Collections.Generic;
using System.Linq;
using BrisaRex;
using BrisaRex.DataObjects;
using BrisaRex.MessageObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace WarehouseServer
{
    public static partial class ServerApp
    {
        private static void MapPicking(WebApplication app, Store store)
        {
            string picking = OMWHTTPRoutes.PickingWebRoute;

            // Waves are not licensed: there are no wave definitions.
            app.MapGet(Route(picking, OMWHTTPRoutes.PickingWaveDefinitionWebRoute), (HttpRequest request) =>
                WithSession(store, request, session => Json(new WaveDefinitionFilterResponseMessage { WaveDefinitions = new List<WaveDefinitionFilterData>() })));

            // Picking always needs the stock of the order's items (LoadInventoryData only asks for receiving's extra lookups).
            app.MapGet(Route(picking, OMWHTTPRoutes.PickingOrderWebRoute), (HttpRequest request) => WithRequest<List<OrderLoadRequestData>>(store, request, (session, data) =>
            {
                var orders = data.Select(d => store.Company.SalesOrders.FirstOrDefault(o => o.InternalId == d.InternalID || o.OrderNumber == d.OrderNumber)).Where(o => o != null).Select(OpenLines).ToList();
                if (orders.Count == 0)
                    return Bad("None of the requested orders exist.");
                var itemIDs = orders.SelectMany(o => o.Items).Select(i => i.InventoryItem.InternalID).ToList();
                var locationIDs = orders.Select(o => o.LocationInternalId).ToList();
                return Json(new PickableOrderResponseMessage
                {
                    Orders = orders,
                    InventoryData = store.InventoryView(r => itemIDs.Contains(r.ItemID) && locationIDs.Contains(r.LocationID)),
                });
            }));

            // Each pick takes its quantity from the bin (a resumed session's picks first from its saved-session bin)
            // and lowers the order line's remaining quantity; a fulfillment is recorded per order.
            app.MapPost(Route(picking, OMWHTTPRoutes.PickingSubmitResultsWebRoute), (HttpRequest request) => WithBody<PickSubmitMessage>(store, request, (session, message) =>
            {
                var response = new OrderSubmitResponseMessage();
                store.Change(() =>
                {
                    foreach (var picked in message.PickedOrders)
                    {
                        var order = store.Company.SalesOrders.FirstOrDefault(o => o.InternalId == picked.InternalId)
                            ?? throw new StoreException("Order " + picked.OrderNumber + " does not exist.");
                        var record = store.Record(ResultingTransactionInformation.ResultingTransactionInformationType.Fulfillment, "IF", order.Company, order.LocationInternalId, order.OrderNumber, order.InternalId);
                        foreach (var item in picked.PickedItems ?? new List<PickedInventoryItem>())
                        {
                            var line = order.Items.FirstOrDefault(l => l.LineNumber == item.LineNumber && l.InventoryItem.InternalID == item.InternalID)
                                ?? throw new StoreException("Item " + item.ItemName + " is not on line " + item.LineNumber + " of order " + order.OrderNumber + ".");
                            double quantity = item.ItemPickData.Sum(p => p.QuantityPicked);
                            if (quantity > line.QuantityRemaining)
                                throw new StoreException("Picked " + quantity + " of " + item.ItemName + " on order " + order.OrderNumber + ", only " + line.QuantityRemaining + " remain to pick.");
                            foreach (var pick in item.ItemPickData)
                            {
                                double fromSaved = message.SavedSessionBinId > 0 ? Math.Min(pick.QuantityPicked, store.OnHand(order.LocationInternalId, message.SavedSessionBinId, item.InternalID)) : 0;
                                if (fromSaved > 0)
                                    store.Take(order.LocationInternalId, message.SavedSessionBinId, item.InternalID, fromSaved, 0, pick.PickedInventoryNumber);
                                if (pick.QuantityPicked > fromSaved)
                                    store.Take(order.LocationInternalId, pick.BinInternalID, item.InternalID, pick.QuantityPicked - fromSaved, pick.PickedStatus?.InternalID ?? 0, pick.PickedInventoryNumber);
                                store.RecordItem(record, order.LocationInternalId, pick.BinInternalID, item.InternalID, pick.QuantityPicked, pick.PickedStatus?.InternalID ?? 0, pick.PickedInventoryNumber);
                            }
                            line.QuantityRemaining -= quantity;
                            line.QuantityCommitted = line.QuantityRemaining;
                        }
                        response.ResultingRecordData[order.OrderNumber] = new List<ResultingRecordData> { new ResultingRecordData { InternalID = record.Information.InternalId, ReferenceNumber = record.Information.ResultingTransactionNumber } };
                    }
                });
                return Json(response);
            }));
        }

        /// <summary>
        /// A copy of the order with only its lines that still have something to pick.
        /// </summary>
        private static PickableOrder OpenLines(PickableOrder order)
        {
            var copy = Clone(order);
            copy.Items = copy.Items.Where(i => i.QuantityRemaining > 0).ToList();
            copy.Items.ForEach(i => i.QuantityToPick = i.QuantityRemaining);
            return copy;
        }
    }

    public partial class PickingHub
    {
        /// <summary>
        /// The sales and transfer orders with lines left to pick in the user's locations.
        /// </summary>
        public OrderInformationResponseMessage GetOrderInformation(OrderInformationRequestMessage message) => Answer(message, session => new OrderInformationResponseMessage
        {
            OrderInformation = Store.Company.SalesOrders.Where(o => o.Items.Any(i => i.QuantityRemaining > 0) && ServerApp.InUserLocations(session, o.LocationInternalId)
                    && ServerApp.Matches(message.TypeFilter, o.OrderType.ToString(), message.OrderNumber, o.OrderNumber))
                .Select(o => new OrderInformation
                {
                    InternalId = o.InternalId, OrderNumber = o.OrderNumber, Source = o.Company, Location = o.Location, Status = "Pending Fulfillment",
                    OrderType = o.OrderType == PickableOrder.PickableOrderType.TransferOrder ? OrderInformation.OrderInformationType.TransferOrder : OrderInformation.OrderInformationType.SalesOrder,
                    LineItemCount = o.Items.Count(i => i.QuantityRemaining > 0), ItemCount = (int)o.Items.Sum(i => i.QuantityRemaining),
                }).ToList(),
        });

        /// <summary>
        /// The stand-in answers each request before the next, so there is never a running request left to cancel.
        /// </summary>
        public ResponseMessage CancelRequest(CancelMessage message) => Answer(message, session => new ResponseMessage());
    }
}
