// Part of the warehouse server stand-in: the transaction routes (lookup of orders and of the receipts,
// fulfillments and other transactions the submits left, and their details).
using System.Collections.Generic;
using System.Linq;
using BrisaRex;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using static BrisaRex.DataObjects.OrderInformation;
using static BrisaRex.DataObjects.ResultingTransactionInformation;

namespace WarehouseServer
{
    public static partial class ServerApp
    {
        private static void MapTransactions(WebApplication app, Store store)
        {
            string transaction = OMWHTTPRoutes.TransactionWebRoute;

            // The filter is one of the app's: All, Sales Order, Purchase Order, Fulfillment, Receipt.
            app.MapPut(Route(transaction, OMWHTTPRoutes.TransactionLookupWebRoute), (HttpRequest request) => WithBody<TransactionLookupRequestMessage>(store, request, (session, message) =>
            {
                var response = new TransactionLookupResponseMessage();
                response.Orders.AddRange(store.Company.SalesOrders.Where(o => Matches(message.TypeFilter, "SalesOrder", message.SearchText, o.OrderNumber))
                    .Select(o => new OrderInformation { InternalId = o.InternalId, OrderNumber = o.OrderNumber, OrderType = OrderInformationType.SalesOrder, Source = o.Company, Location = o.Location, LineItemCount = o.Items.Count,
                        Status = o.Items.All(i => i.QuantityRemaining <= 0) ? "Billed" : "Pending Fulfillment" }));
                response.Orders.AddRange(store.Company.PurchaseOrders.Where(o => Matches(message.TypeFilter, "PurchaseOrder", message.SearchText, o.OrderNumber))
                    .Select(o => new OrderInformation { InternalId = o.InternalId, OrderNumber = o.OrderNumber, OrderType = OrderInformationType.PurchaseOrder, Source = o.Vendor, Location = o.Location, LineItemCount = o.OrderItems.Count,
                        Status = o.OrderItems.All(i => store.Progress(o.InternalId, i.LineNumber) >= i.QuantityOrdered) ? "Fully Received" : "Pending Receipt" }));
                // Of the transactions the submits left, the app looks up receipts and fulfillments (its filter's types).
                response.ResultingTransactions.AddRange(store.Company.Transactions.Select(t => t.Information)
                    .Where(t => t.ResultingTransactionType != ResultingTransactionInformationType.None && (string.IsNullOrEmpty(message.TypeFilter) || message.TypeFilter == "All" || message.TypeFilter == t.ResultingTransactionType.ToString()) && (Matches(null, null, message.SearchText, t.ResultingTransactionNumber) || Matches(null, null, message.SearchText, t.RelatedTransactionNumber ?? ""))));
                return Json(response);
            }));

            // A recorded transaction's items, or an order's lines with what was submitted against each.
            app.MapPut(Route(transaction, OMWHTTPRoutes.TransactionDetailsWebRoute), (HttpRequest request) => WithBody<LoadTransactionDetailsRequestMessage>(store, request, (session, message) =>
            {
                var record = store.Company.Transactions.FirstOrDefault(t => t.Information.InternalId == message.TransactionId);
                if (record != null)
                    return Json(new LoadTransactionDetailsResponseMessage { TransactionItems = record.Items });
                var items = message.OrderType == OrderInformationType.PurchaseOrder
                    ? store.Company.PurchaseOrders.FirstOrDefault(o => o.InternalId == message.TransactionId)?.OrderItems.Select(i => new TransactionItem
                        { LocationName = store.FindLocation(i.LocationInternalID)?.LocationName, InventoryItem = store.Item(i.InventoryItem.InternalID), Quantity = i.QuantityOrdered, SubmittedQuantity = store.Progress(message.TransactionId, i.LineNumber), UnitOfMeasure = i.UnitOfMeasure })
                    : store.Company.SalesOrders.FirstOrDefault(o => o.InternalId == message.TransactionId)?.Items.Select(i => new TransactionItem
                        { LocationName = store.FindLocation(i.LocationInternalId)?.LocationName, InventoryItem = store.Item(i.InventoryItem.InternalID), Quantity = i.QuantityToPick, SubmittedQuantity = i.QuantityToPick - i.QuantityRemaining, UnitOfMeasure = i.UnitOfMeasure });
                if (items == null)
                    return Bad("Transaction " + message.TransactionId + " does not exist.");
                return Json(new LoadTransactionDetailsResponseMessage { TransactionItems = items.ToList() });
            }));
        }
    }
}
