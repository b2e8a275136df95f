// Part of the warehouse server stand-in: the count route and CountHub methods (count search and load,
// count submit that sets the bins' stock to the counted quantities).
using System.Collections.Generic;
using System.Linq;
using BrisaRex;
using BrisaRex.DataObjects;
using BrisaRex.RequestMessageObjects;
using BrisaRex.ResponseMessageObjects;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;

namespace WarehouseServer
{
    public static partial class ServerApp
    {
        private static void MapCount(WebApplication app, Store store)
        {
            // Each counted item's stock in its bin becomes the counted quantity (per lot or serial number where they are counted).
            app.MapPost(Route(OMWHTTPRoutes.CountWebRoute, OMWHTTPRoutes.CountSubmitWebRoute), (HttpRequest request) => WithBody<InventoryCountSubmitMessage>(store, request, (session, message) =>
            {
                var count = store.Company.Counts.FirstOrDefault(c => c.InternalId == message.InternalID) ?? throw new StoreException("Count " + message.TransactionNumber + " does not exist.");
                store.Change(() =>
                {
                    var record = store.Record(ResultingTransactionInformation.ResultingTransactionInformationType.None, "CNT", "Inventory Count", count.LocationId, count.TransactionNumber, count.InternalId);
                    foreach (var bin in message.CountedBins ?? new List<InventoryCountBinCounted>())
                        foreach (var item in bin.CountedItems ?? new List<InventoryCountItemCounted>())
                        {
                            var numbers = item.CountedInventoryNumbers ?? new List<InventoryCountInventoryNumbersCounted>();
                            store.Company.Stock.RemoveAll(r => r.LocationID == count.LocationId && r.BinID == bin.InternalID && r.ItemID == item.InternalID);
                            if (numbers.Count == 0)
                                store.Put(count.LocationId, bin.InternalID, item.InternalID, item.QuantityCounted);
                            foreach (var number in numbers)
                                store.Put(count.LocationId, bin.InternalID, item.InternalID, number.QuantityCounted, number.InventoryStatusInternalID, number.InventoryNumber);
                            store.Company.Stock.RemoveAll(r => r.Quantity <= 0);
                            store.RecordItem(record, count.LocationId, bin.InternalID, item.InternalID, item.QuantityCounted, 0, null);
                        }
                    count.Status = message.IsComplete ? "Completed" : "Started";
                });
                return Json(new InventoryCountSubmitResponseMessage());
            }));
        }
    }

    public partial class CountHub
    {
        /// <summary>
        /// The counts not yet completed whose number holds the search text, in the location (0: any).
        /// </summary>
        public CountInformationResponseMessage GetCountInformation(GetCountInformationRequestMessage message) => Answer(message, session => new CountInformationResponseMessage
        {
            CountInformation = Store.Company.Counts.Where(c => c.Status != "Completed" && (message.LocationID == 0 || c.LocationId == message.LocationID) && ServerApp.Matches(null, null, message.CountNumber, c.TransactionNumber))
                .Select(c => new CountInformation { InternalId = c.InternalId, TransactionNumber = c.TransactionNumber, Status = c.Status, LocationId = c.LocationId, CustomFields = c.CustomFields }).ToList(),
        });

        /// <summary>
        /// The counts with their bins and the full item data of each count line.
        /// </summary>
        public InventoryCountResponseMessage GetInventoryCounts(GetInventoryCountsRequestMessage message) => Answer(message, session => new InventoryCountResponseMessage
        {
            InventoryCounts = message.CountsToLoad.Select(c => Store.Company.Counts.FirstOrDefault(s => s.InternalId == c.InternalId) ?? throw new StoreException("Count " + c.TransactionNumber + " does not exist."))
                .Select(c =>
                {
                    var copy = ServerApp.Clone(c);
                    copy.Bins.ForEach(b => b.Items = b.Items.Select(i =>
                    {
                        // A count line is the item's own data with its line number; HasImage where the item has an image.
                        var line = JsonConvert.DeserializeObject<InventoryCountItem>(JsonConvert.SerializeObject(Store.Item(i.InternalID)));
                        line.CountLine = i.CountLine;
                        line.HasImage = line.StoreDisplayImageID > 0;
                        line.InventoryStatusList = Store.Company.InventoryStatuses;
                        return line;
                    }).ToList());
                    return copy;
                }).ToList(),
        });
    }
}
