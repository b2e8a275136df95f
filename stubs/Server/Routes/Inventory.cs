// Part of the warehouse server stand-in: the inventory routes and InventoryHub methods (item, bin and
// image lookups, moves, inventory status changes, bin types, preferred bins), answered from the Store.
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
        private static void MapInventory(WebApplication app, Store store)
        {
            string inventory = OMWHTTPRoutes.InventoryWebRoute;

            // Items whose name or UPC is the search text, else those whose name or description holds it.
            app.MapGet(Route(inventory, OMWHTTPRoutes.InventoryItemSearchWebRoute), (HttpRequest request, string id) => WithSession(store, request, session =>
            {
                var found = store.Company.Items.Where(i => string.Equals(i.Name, id, StringComparison.OrdinalIgnoreCase) || i.UPC == id).ToList();
                if (found.Count == 0)
                    found = store.Company.Items.Where(i => i.Name.Contains(id, StringComparison.OrdinalIgnoreCase) || (i.Description ?? "").Contains(id, StringComparison.OrdinalIgnoreCase)).ToList();
                return Json(new ItemSearchResponseMessage { InventoryItems = found });
            }));

            app.MapGet(Route(inventory, OMWHTTPRoutes.InventoryItemInventoryDataWebRoute), (HttpRequest request) => WithRequest<ItemInventoryRequestData>(store, request, (session, data) =>
            {
                var excluded = data.BinTypesToExclude ?? Enumerable.Empty<string>();
                return Json(new ItemInventoryDataResponseMessage
                {
                    InventoryData = store.InventoryView(r => r.ItemID == data.InternalID && (data.LicensePlateInternalID == null || r.BinID == data.LicensePlateInternalID)
                        && !excluded.Contains((store.FindBin(r.BinID)?.BinType ?? Bin.BinTypes.None).ToString())),
                });
            }));

            app.MapGet(Route(inventory, OMWHTTPRoutes.InventoryItemEncodedImageDataWithIDWebRoute), (HttpRequest request, int id) => WithSession(store, request, session => Image(store, id)));
            app.MapGet(Route(inventory, OMWHTTPRoutes.InventoryEncodedImageDataWithIDWebRoute), (HttpRequest request, int id) => WithSession(store, request, session => Image(store, id)));

            // A move (or put-away): each line leaves its from-bin and enters its to-bin; the whole submit or nothing.
            app.MapPost(Route(inventory, OMWHTTPRoutes.InventoryItemTransferWebRoute), (HttpRequest request) => WithBody<MoveSubmitMessage>(store, request, (session, message) =>
            {
                TransactionRecord record = null;
                store.Change(() =>
                {
                    foreach (var item in message.ItemDetails ?? new List<MoveSubmitItemDetails>())
                        foreach (var detail in item.InventoryDetails ?? new List<MoveSubmitInventoryDetails>())
                        {
                            int fromLocation = detail.FromLocation?.InternalId ?? 0, toLocation = detail.ToLocation?.InternalId ?? fromLocation, toBin = detail.ToBin?.InternalId ?? 0;
                            if (toBin != 0 && store.FindBin(toBin) == null)
                                throw new StoreException("Bin " + detail.ToBin?.Name + " does not exist.");
                            store.Take(fromLocation, store.ReceivingBin(fromLocation, detail.FromBin?.InternalId ?? 0), item.InventoryItem.InternalID, detail.QuantityMoved, detail.FromInventoryStatus?.InternalId ?? 0, detail.InventoryNumber?.Name);
                            int status = detail.ToInventoryStatus?.InternalId ?? detail.FromInventoryStatus?.InternalId ?? 0;
                            store.Put(toLocation, toBin, item.InventoryItem.InternalID, detail.QuantityMoved, status, detail.InventoryNumber?.Name);
                            record ??= store.Record(ResultingTransactionInformation.ResultingTransactionInformationType.None, "TRF", "Bin Transfer", fromLocation, null, 0);
                            store.RecordItem(record, toLocation, toBin, item.InventoryItem.InternalID, detail.QuantityMoved, status, detail.InventoryNumber?.Name);
                        }
                });
                if (record == null)
                    return Bad("Nothing to move.");
                return Json(new MoveSubmitResponseMessage { TransferID = record.Information.InternalId, ResultRetrievalID = Guid.NewGuid() });
            }));

            // Inventory status change: the quantities leave the previous status and take the revised one.
            app.MapPost(Route(inventory, OMWHTTPRoutes.InventoryStatusWebRoute), (HttpRequest request) => WithBody<InventoryStatusChangeSubmitMessage>(store, request, (session, message) =>
            {
                var header = message.Header;
                if (store.Status(header.RevisedStatusID) == null)
                    throw new StoreException("Inventory status " + header.RevisedStatusID + " does not exist.");
                store.Change(() =>
                {
                    var record = store.Record(ResultingTransactionInformation.ResultingTransactionInformationType.None, "ISC", "Inventory Status Change", header.LocationID, null, 0);
                    foreach (var item in header.InventoryList)
                    {
                        var assignments = item.InventoryAssignments?.Count > 0 ? item.InventoryAssignments
                            : new List<InventoryStatusChangeInventoryAssignment> { new InventoryStatusChangeInventoryAssignment { Quantity = item.TotalQuantity } };
                        foreach (var assignment in assignments)
                        {
                            string number = store.Company.Stock.FirstOrDefault(r => assignment.InventoryNumberInternalId != 0 && r.InventoryNumberID == assignment.InventoryNumberInternalId)?.InventoryNumber;
                            store.Take(header.LocationID, assignment.BinInternalId, item.InternalID, assignment.Quantity, header.PreviousStatusID, number);
                            store.Put(header.LocationID, assignment.BinInternalId, item.InternalID, assignment.Quantity, header.RevisedStatusID, number);
                            store.RecordItem(record, header.LocationID, assignment.BinInternalId, item.InternalID, assignment.Quantity, header.RevisedStatusID, number);
                        }
                    }
                });
                return Json(new ResponseMessage());
            }));

            app.MapPost(Route(inventory, OMWHTTPRoutes.InventoryBinValidateWebRoute), (HttpRequest request) => WithBody<ValidateBinRequestMessage>(store, request, (session, message) =>
            {
                var bin = store.FindBin(message.BinName);
                if (bin == null)
                    return Json(new ValidateBinResponseMessage { IsValid = false, LocationList = new List<Location>() });
                var location = store.LocationOfBin(bin.InternalID);
                return Json(new ValidateBinResponseMessage
                {
                    IsValid = true,
                    LocationList = new[] { new Location { InternalID = location.InternalID, LocationName = location.LocationName, UsesBins = true, Bins = new List<Bin> { bin } } },
                });
            }));

            // Bin contents: one row per item (the app keys the bin's data by item), with the license plates in the bin.
            app.MapGet(Route(inventory, OMWHTTPRoutes.InventoryLoadBinContentsWebRoute), (HttpRequest request) => WithRequest<LookupLoadBinRequestData>(store, request, (session, data) =>
            {
                int binID = store.ReceivingBin(data.LocationInternalID, data.BinInternalID);
                var rows = store.Company.Stock.Where(r => r.LocationID == data.LocationInternalID && r.BinID == binID).GroupBy(r => r.ItemID).Select(g =>
                {
                    var item = store.Item(g.Key);
                    return new BinLookupItem
                    {
                        InternalID = item.InternalID, Name = item.Name, Description = item.Description, UPC = item.UPC, IsLotItem = item.IsLotItem, IsSerialItem = item.IsSerialItem,
                        StockUnitOfMeasure = item.StockUnitOfMeasure, AvailableUnitOfMeasures = item.AvailableUnitOfMeasures, AlternateLookups = item.AlternateLookups, DisplayImageID = item.StoreDisplayImageID,
                        ItemCount = g.Sum(r => r.Quantity), QuantityOnHand = g.Sum(r => r.Quantity), QuantityAvailable = g.Where(r => store.Status(r.StatusID)?.MakeInventoryAvailable != false).Sum(r => r.Quantity),
                        InventoryStatus = g.Select(r => r.StatusID).Distinct().Count() == 1 ? store.Status(g.First().StatusID) : null,
                        InventoryNumbers = data.IncludeLotSerialData ? g.Where(r => r.InventoryNumber != null).Select(r => new InventoryNumber { InternalID = r.InventoryNumberID, Name = r.InventoryNumber, QuantityOnHand = r.Quantity, QuantityAvailable = r.Quantity }).ToList() : null,
                    };
                }).ToList();
                return Json(new BinLookupResponseMessage
                {
                    BinLookupItems = rows, LocationID = data.LocationInternalID, BinInternalID = binID,
                    BinLookupLicensePlates = store.Company.LicensePlates.Where(p => p.CurrentBin?.InternalID == data.BinInternalID).ToList(),
                });
            }));

            app.MapPut(Route(inventory, OMWHTTPRoutes.InventoryUpdateBinTypeWebRoute), (HttpRequest request) => WithBody<UpdateBinTypeRequestMessage>(store, request, (session, message) =>
            {
                var bin = store.FindLocation(message.LocationId)?.Bins?.FirstOrDefault(b => b.InternalID == message.BinId);
                if (bin == null)
                    return Bad("Bin " + message.BinId + " does not exist in location " + message.LocationId + ".");
                if (!Enum.TryParse<Bin.BinTypes>(message.BinType, true, out var type))
                    return Bad("Bin type '" + message.BinType + "' is not known.");
                bin.BinType = type;
                return Json(new ResponseMessage());
            }));

            app.MapGet(Route(inventory, OMWHTTPRoutes.InventoryLoadAlternateLookupDataWebRoute), (HttpRequest request) => WithRequest<LoadAlternateLookupDataRequestMessage>(store, request, (session, data) =>
                Json(new LoadAlternateLookupDataResponseMessage
                {
                    AlternateLookups = (data.ItemIds ?? Enumerable.Empty<int>()).Select(store.Item).Where(i => i?.AlternateLookups != null).SelectMany(i => i.AlternateLookups).ToList(),
                })));

            app.MapGet(Route(inventory, OMWHTTPRoutes.InventoryItemLicensePlateDataWebRoute), (HttpRequest request) => WithRequest<ItemLicensePlateRequestData>(store, request, (session, data) =>
                Json(new ItemLicensePlateDataResponseMessage
                {
                    LicensePlateData = store.Company.LicensePlates.Where(p => (p.IsPickable || !data.ExcludeUnpickableLicensePlates)
                        && p.LicensePlateItems.Any(i => data.ItemInternalIDs.Contains(i.Item.InternalID))).ToList(),
                })));
        }

        private static IResult Image(Store store, int id) => store.Company.Images.TryGetValue(id, out var image)
            ? Json(new ImageContentResponseMessage { ImageContent = image })
            : Bad("No image is stored for " + id + ".");
    }

    public partial class InventoryHub
    {
        /// <summary>
        /// The item by internal ID, or by the name or UPC the app scanned.
        /// </summary>
        public InventoryItemResponseMessage GetInventoryItem(GetInventoryItemRequestMessage message) => Answer(message, session =>
        {
            var item = (message.Item.InternalID != 0 ? Store.Item(message.Item.InternalID) : null) ?? Store.FindItem(message.Item.Name ?? message.Item.UPC);
            return new InventoryItemResponseMessage { InventoryItems = item == null ? new List<InventoryItem>() : new List<InventoryItem> { item } };
        });

        /// <summary>
        /// Whether the lot or serial number exists for the item (in the bin, for a binned item; bin 0: any bin), with its quantities per bin.
        /// </summary>
        public ValidateInventoryNumberResponseMessage ValidateInventoryNumber(ValidateInventoryNumberRequestMessage message) => Answer(message, session =>
        {
            var records = Store.Company.Stock.Where(r => r.ItemID == message.ItemInternalID && r.InventoryNumber == message.InventoryNumber && (!message.IsBinnedItem || message.BinInternalID == 0 || r.BinID == message.BinInternalID)).ToList();
            return new ValidateInventoryNumberResponseMessage
            {
                IsValid = records.Count > 0, InventoryNumber = message.InventoryNumber, InventoryNumberInternalId = records.FirstOrDefault()?.InventoryNumberID ?? 0,
                TotalQuantityOnHand = records.Sum(r => r.Quantity), TotalQuantityAvailable = records.Sum(r => r.Quantity),
                Bins = records.Select(r => new InventoryNumberValidationBinData
                {
                    BinInternalId = r.BinID, BinName = Store.FindBin(r.BinID)?.BinName, StatusId = r.StatusID, Status = Store.Status(r.StatusID)?.Name, QuantityOnHand = r.Quantity, QuantityAvailable = r.Quantity,
                }).ToList(),
            };
        });

        /// <summary>
        /// Makes the bin the item's one preferred bin in the location.
        /// </summary>
        public ResponseMessage SubmitSetPreferredBin(SetPreferredBinRequestMessage message) => Answer(message, session =>
        {
            if (Store.Item(message.ItemInternalID) == null || Store.FindLocation(message.LocationInternalID)?.Bins?.Any(b => b.InternalID == message.BinInternalID) != true)
                throw new StoreException("Item " + message.ItemName + " or bin " + message.BinName + " does not exist in this location.");
            Store.Company.PreferredBins.RemoveAll(p => p.ItemID == message.ItemInternalID && p.LocationID == message.LocationInternalID);
            Store.Company.PreferredBins.Add(new PreferredBin { ItemID = message.ItemInternalID, LocationID = message.LocationInternalID, BinID = message.BinInternalID });
            return new ResponseMessage();
        });
    }
}
