// Part of the warehouse server stand-in: the receiving routes and ReceivingHub methods (purchase order
// search and load with what is left to receive, receipt submit that puts stock into bins).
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
        private static void MapReceiving(WebApplication app, Store store)
        {
            string receiving = OMWHTTPRoutes.ReceivingWebRoute;

            app.MapGet(Route(receiving, OMWHTTPRoutes.ReceivingOrderWebRoute), (HttpRequest request) => WithRequest<OrderLoadRequestData>(store, request, (session, data) =>
            {
                var order = store.Company.PurchaseOrders.FirstOrDefault(o => o.InternalId == data.InternalID || o.OrderNumber == data.OrderNumber);
                if (order == null)
                    return Bad("Order " + data.OrderNumber + " does not exist.");
                var itemIDs = order.OrderItems.Select(i => i.InventoryItem.InternalID).ToList();
                return Json(new ReceivableOrderResponseMessage
                {
                    Order = LeftToReceive(store, order),
                    InventoryData = data.LoadInventoryData ? store.InventoryView(r => itemIDs.Contains(r.ItemID) && r.LocationID == order.LocationInternalId) : null,
                });
            }));

            // Each receipt puts its quantity into its bin (or the location's staging bin) and counts against the order line;
            // more than is left to receive is refused unless the company allows over receiving.
            app.MapPost(Route(receiving, OMWHTTPRoutes.ReceivingSubmitReceiptResultsWebRoute), (HttpRequest request) => WithBody<ReceiveSubmitMessage>(store, request, (session, message) =>
            {
                var response = new OrderSubmitResponseMessage();
                store.Change(() =>
                {
                    foreach (var received in message.ReceivedOrders)
                    {
                        var order = store.Company.PurchaseOrders.FirstOrDefault(o => o.InternalId == received.InternalId)
                            ?? throw new StoreException("Order " + received.OrderNumber + " does not exist.");
                        var record = store.Record(ResultingTransactionInformation.ResultingTransactionInformationType.Receipt, "IR", order.Vendor, order.LocationInternalId, order.OrderNumber, order.InternalId);
                        foreach (var item in received.ReceivedItems ?? new List<ReceivedInventoryItem>())
                        {
                            var line = order.OrderItems.FirstOrDefault(l => l.LineNumber == item.LineNumber && l.InventoryItem.InternalID == item.InternalID)
                                ?? throw new StoreException("Item " + item.ItemName + " is not on line " + item.LineNumber + " of order " + order.OrderNumber + ".");
                            double quantity = item.ItemReceiptData.Sum(Received);
                            double left = line.QuantityOrdered - store.Progress(order.InternalId, line.LineNumber);
                            if (quantity > left && !store.Company.Settings.ReceivingConfiguration.AllowOverReceiving)
                                throw new StoreException("Received " + quantity + " of " + item.ItemName + " on order " + order.OrderNumber + ", only " + left + " remain to receive.");
                            foreach (var receipt in item.ItemReceiptData)
                            {
                                int locationID = receipt.Location?.InternalID > 0 ? receipt.Location.InternalID : order.LocationInternalId;
                                int binID = receipt.BinInternalID;
                                if (binID == 0 && (message.ToStaging || store.FindLocation(locationID)?.UsesBins == true))
                                    binID = store.FindLocation(locationID)?.Bins?.FirstOrDefault(b => b.BinType == Bin.BinTypes.Staging)?.InternalID
                                        ?? throw new StoreException("Location " + store.FindLocation(locationID)?.LocationName + " has no staging bin.");
                                if (binID != 0 && store.FindBin(binID) == null)
                                    throw new StoreException("Bin " + receipt.BinName + " does not exist.");
                                store.Put(locationID, binID, item.InternalID, Received(receipt), receipt.ReceivedInventoryStatus?.InternalID ?? 0, receipt.ReceivedInventoryNumber);
                                store.RecordItem(record, locationID, binID, item.InternalID, Received(receipt), receipt.ReceivedInventoryStatus?.InternalID ?? 0, receipt.ReceivedInventoryNumber);
                            }
                            store.AddProgress(order.InternalId, line.LineNumber, quantity);
                        }
                        response.ResultingRecordData[order.OrderNumber] = new List<ResultingRecordData> { new ResultingRecordData { InternalID = record.Information.InternalId, ReferenceNumber = record.Information.ResultingTransactionNumber } };
                    }
                });
                return Json(response);
            }));
        }

        /// <summary>
        /// The quantity of a receipt: a lot or serial receipt carries it in InventoryNumberQuantityReceived.
        /// </summary>
        private static double Received(InventoryItemReceiptData receipt) => receipt.InventoryNumberQuantityReceived != 0 ? receipt.InventoryNumberQuantityReceived : receipt.QuantityReceived;

        /// <summary>
        /// A copy of the order whose lines show what is left to receive and carry the item's data as the server's items
        /// have it (the app matches a scan on the item's name or UPC), without the lines received in full.
        /// </summary>
        private static ReceivableOrder LeftToReceive(Store store, ReceivableOrder order)
        {
            var copy = Clone(order);
            copy.OrderItems.ForEach(i => i.QuantityOrdered -= store.Progress(order.InternalId, i.LineNumber));
            copy.OrderItems.ForEach(i => i.InventoryItem = store.Item(i.InventoryItem.InternalID));
            copy.OrderItems.RemoveAll(i => i.QuantityOrdered <= 0);
            return copy;
        }
    }

    public partial class ReceivingHub
    {
        /// <summary>
        /// The purchase orders with something left to receive in the user's locations.
        /// </summary>
        public OrderInformationResponseMessage GetOrderInformation(OrderInformationRequestMessage message) => Answer(message, session => new OrderInformationResponseMessage
        {
            OrderInformation = Store.Company.PurchaseOrders.Where(o => ServerApp.InUserLocations(session, o.LocationInternalId) && ServerApp.Matches(message.TypeFilter, o.OrderType.ToString(), message.OrderNumber, o.OrderNumber))
                .Select(o => (order: o, left: o.OrderItems.Sum(i => System.Math.Max(0, i.QuantityOrdered - Store.Progress(o.InternalId, i.LineNumber)))))
                .Where(o => o.left > 0)
                .Select(o => new OrderInformation
                {
                    InternalId = o.order.InternalId, OrderNumber = o.order.OrderNumber, Source = o.order.Vendor, Location = o.order.Location, Status = "Pending Receipt",
                    OrderType = System.Enum.TryParse<OrderInformation.OrderInformationType>(o.order.OrderType.ToString(), out var type) ? type : OrderInformation.OrderInformationType.PurchaseOrder, LineItemCount = o.order.OrderItems.Count(i => i.QuantityOrdered > Store.Progress(o.order.InternalId, i.LineNumber)), ItemCount = (int)o.left,
                }).ToList(),
        });
    }
}
