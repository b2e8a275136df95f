// Part of the warehouse server stand-in: the license plate routes and LicensePlateHub methods (build, load,
// search, move, split, combine, edit, break). A plate tags stock that stays in the bins' stock: moving a
// plate moves its items' stock with it.
using System;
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
        private static void MapLicensePlates(WebApplication app, Store store)
        {
            string licensePlate = OMWHTTPRoutes.LicensePlateWebRoute;

            // Build (or add to) a plate; with ExecuteInventoryTransfer its items' stock first moves into the plate's bin.
            app.MapPost(Route(licensePlate, OMWHTTPRoutes.LicensePlateSubmitLicensePlateDataWebRoute), (HttpRequest request) => WithBody<LicensePlateDataSubmitMessage>(store, request, (session, message) =>
            {
                var bin = message.DestinationBinInternalID != 0 ? store.FindBin(message.DestinationBinInternalID) : store.FindBin(message.DestinationBin ?? "");
                store.Change(() =>
                {
                    var plate = store.Company.LicensePlates.FirstOrDefault(p => p.LicensePlateNumber == message.LicensePlateNumber);
                    if (plate == null)
                        store.Company.LicensePlates.Add(plate = new LicensePlate { InternalID = store.NewID(), LicensePlateNumber = message.LicensePlateNumber, LicensePlateItems = new List<LicensePlateItemData>() });
                    plate.CurrentLocation = store.FindLocation(message.LocationInternalID);
                    plate.CurrentBin = bin;
                    plate.VirtualBin = message.UseDestinationBinAsVirtualBin ? bin : plate.VirtualBin;
                    plate.IsPickable = message.IsPickable;
                    plate.Memo = message.Memo;
                    var items = plate.LicensePlateItems.ToList();
                    foreach (var item in message.LicensePlateItems ?? Enumerable.Empty<LicensePlateItemData>())
                    {
                        if (message.ExecuteInventoryTransfer && bin != null && item.BinInternalID != bin.InternalID)
                            store.Move(message.LocationInternalID, item.BinInternalID, message.LocationInternalID, bin.InternalID, item.Item.InternalID, item.Quantity, item.InventoryStatus?.InternalID ?? 0, item.LotNumber ?? item.SerialNumber);
                        item.InternalID = store.NewID();
                        item.Bin = bin?.BinName ?? item.Bin;
                        item.BinInternalID = bin?.InternalID ?? item.BinInternalID;
                        items.Add(item);
                    }
                    plate.LicensePlateItems = items;
                });
                return Json(new ResponseMessage());
            }));

            // Split: the original keeps the quantities given for it, the rest goes onto the destination plate (new or existing).
            app.MapPost(Route(licensePlate, OMWHTTPRoutes.LicensePlateSubmitLicensePlateSplitWebRoute), (HttpRequest request) => WithBody<LicensePlateSplitSubmitMessage>(store, request, (session, message) =>
            {
                var original = Plate(store, message.OriginalLicensePlateInternalID, message.OriginalLicensePlateNumber);
                store.Change(() =>
                {
                    // The app sends the kept lines without their line IDs: a line is matched by item, inventory number and status, and a line not sent is gone.
                    var kept = (message.OriginalLicensePlateItems ?? Enumerable.Empty<LicensePlateItemData>()).ToList();
                    var items = original.LicensePlateItems.ToList();
                    foreach (var item in items)
                    {
                        var line = kept.FirstOrDefault(k => k.Item?.InternalID == item.Item?.InternalID && k.InventoryNumberInternalID == item.InventoryNumberInternalID && k.InventoryStatus?.InternalID == item.InventoryStatus?.InternalID);
                        kept.Remove(line);
                        item.Quantity = line?.Quantity ?? 0;
                    }
                    original.LicensePlateItems = items.Where(i => i.Quantity > 0).ToList();
                    var destination = store.Company.LicensePlates.FirstOrDefault(p => p.LicensePlateNumber == message.DestinationLicensePlateNumber);
                    if (destination == null)
                        store.Company.LicensePlates.Add(destination = new LicensePlate
                        {
                            InternalID = store.NewID(), LicensePlateNumber = message.DestinationLicensePlateNumber, IsPickable = message.DestinationLicensePlateIsPickable, LicensePlateItems = new List<LicensePlateItemData>(),
                            CurrentLocation = message.DestinationLocation ?? original.CurrentLocation, CurrentBin = message.DestinationLicensePlateBin ?? original.CurrentBin,
                        });
                    AddToPlate(store, destination, original, message.DestinationLicensePlateItems ?? Enumerable.Empty<LicensePlateItemData>());
                });
                return Json(new ResponseMessage());
            }));

            // Combine: the source plate's items go onto the destination plate and the source plate is gone.
            app.MapPost(Route(licensePlate, OMWHTTPRoutes.LicensePlateSubmitLicensePlateCombineWebRoute), (HttpRequest request) => WithBody<LicensePlateCombineSubmitMessage>(store, request, (session, message) =>
            {
                var destination = Plate(store, message.DestinationLicensePlateInternalID, message.DestinationLicensePlateNumber);
                var source = Plate(store, message.SourceLicensePlateInternalID, message.SourceLicensePlateNumber);
                if (source == destination)
                    return Bad("A license plate cannot be combined with itself.");
                store.Change(() => AddToPlate(store, destination, source, source.LicensePlateItems.ToList()));
                store.Company.LicensePlates.Remove(source);
                return Json(new ResponseMessage());
            }));

            // After a pick from plates: the plates' items take their new quantities; emptied plates are gone.
            app.MapPut(Route(licensePlate, OMWHTTPRoutes.LicensePlateUpdateItemsWebRoute), (HttpRequest request) => WithBody<UpdateLicensePlateItemsRequestMessage>(store, request, (session, message) =>
            {
                store.Company.LicensePlates.RemoveAll(p => message.LicensePlatesToDelete.Contains(p.InternalID));
                foreach (var plate in store.Company.LicensePlates)
                {
                    var items = plate.LicensePlateItems.ToList();
                    items.ForEach(i => i.Quantity = message.NewItemQuantites.TryGetValue(i.InternalID, out var quantity) ? quantity : i.Quantity);
                    plate.LicensePlateItems = items.Where(i => i.Quantity > 0).ToList();
                }
                return Json(new ResponseMessage());
            }));
        }

        public static LicensePlate Plate(Store store, int internalID, string number) =>
            store.Company.LicensePlates.FirstOrDefault(p => (internalID != 0 && p.InternalID == internalID) || (!string.IsNullOrEmpty(number) && p.LicensePlateNumber == number))
            ?? throw new StoreException("License plate " + (number ?? internalID.ToString()) + " does not exist.");

        /// <summary>
        /// Puts items from one plate onto another as new plate items; their stock follows when the plates are in different bins.
        /// </summary>
        private static void AddToPlate(Store store, LicensePlate destination, LicensePlate source, IEnumerable<LicensePlateItemData> moved)
        {
            var items = destination.LicensePlateItems.ToList();
            foreach (var item in moved)
            {
                if (source.CurrentBin?.InternalID != destination.CurrentBin?.InternalID || source.CurrentLocation?.InternalID != destination.CurrentLocation?.InternalID)
                    store.Move(source.CurrentLocation?.InternalID ?? 0, source.CurrentBin?.InternalID ?? 0, destination.CurrentLocation?.InternalID ?? 0, destination.CurrentBin?.InternalID ?? 0,
                        item.Item.InternalID, item.Quantity, item.InventoryStatus?.InternalID ?? 0, item.LotNumber ?? item.SerialNumber);
                var copy = Clone(item);
                copy.InternalID = store.NewID();
                copy.Bin = destination.CurrentBin?.BinName;
                copy.BinInternalID = destination.CurrentBin?.InternalID ?? 0;
                items.Add(copy);
            }
            destination.LicensePlateItems = items;
        }

        /// <summary>
        /// Moves a plate with its items' stock to another bin.
        /// </summary>
        public static void MovePlate(Store store, LicensePlate plate, int locationID, int binID)
        {
            var bin = store.FindBin(binID);
            if (binID != 0 && bin == null)
                throw new StoreException("Bin " + binID + " does not exist.");
            foreach (var item in plate.LicensePlateItems)
            {
                store.Move(plate.CurrentLocation?.InternalID ?? locationID, plate.CurrentBin?.InternalID ?? 0, locationID, binID, item.Item.InternalID, item.Quantity, item.InventoryStatus?.InternalID ?? 0, item.LotNumber ?? item.SerialNumber);
                item.Bin = bin?.BinName;
                item.BinInternalID = binID;
            }
            plate.CurrentLocation = store.FindLocation(locationID);
            plate.CurrentBin = bin;
        }
    }

    public partial class LicensePlateHub
    {
        public LicensePlateLoadResponseMessage LicensePlateLoad(LicensePlateLoadRequestMessage message) => Answer(message, session =>
        {
            var plate = Store.Company.LicensePlates.FirstOrDefault(p => (message.InternalID != 0 && p.InternalID == message.InternalID) || p.LicensePlateNumber == message.LicensePlateNumber);
            if (plate != null && !message.ReturnItemData)
            {
                plate = ServerApp.Clone(plate);
                plate.LicensePlateItems = new List<LicensePlateItemData>();
            }
            return new LicensePlateLoadResponseMessage { LicensePlateExists = plate != null, LicensePlateData = plate };
        });

        /// <summary>
        /// Plates whose number holds the text, in the location (0: any).
        /// </summary>
        public LicensePlateSearchResponseMessage LicensePlateSearch(LicensePlateSearchRequestMessage message) => Answer(message, session =>
        {
            var found = Store.Company.LicensePlates.Where(p => (message.LocationID == 0 || p.CurrentLocation?.InternalID == message.LocationID) && ServerApp.Matches(null, null, message.LicensePlateNumber, p.LicensePlateNumber)).ToList();
            return new LicensePlateSearchResponseMessage
            {
                SearchResults = found.Select(p => new LicensePlateSearchResult
                {
                    LicensePlateNumber = p.LicensePlateNumber, InternalID = p.InternalID, CurrentLocationInternalID = p.CurrentLocation?.InternalID ?? 0, CurrentBin = p.CurrentBin?.BinName,
                    IsPickable = p.IsPickable, ItemQuantity = p.LicensePlateItems.Sum(i => i.Quantity),
                }).ToList(),
                SingleResultData = found.Count == 1 ? found[0] : null,
            };
        });

        public LicensePlateValidateResponseMessage LicensePlateValidate(LicensePlateValidateRequestMessage message) => Answer(message, session =>
        {
            var plate = Store.Company.LicensePlates.FirstOrDefault(p => string.Equals(p.LicensePlateNumber, message.LicensePlateNumber, StringComparison.OrdinalIgnoreCase));
            return new LicensePlateValidateResponseMessage { LicensePlateExists = plate != null, InternalID = plate?.InternalID ?? 0 };
        });

        public ResponseMessage SubmitLicensePlateMove(LicensePlateMoveSubmitMessage message) => Answer(message, session =>
        {
            var plate = ServerApp.Plate(Store, message.LicensePlateInternalID, null);
            Store.Change(() => ServerApp.MovePlate(Store, plate, message.LocationInternalID, message.BinInternalID));
            return new ResponseMessage();
        });

        public ResponseMessage SubmitLicensePlateIsPickable(LicensePlateIsPickableSubmitMessage message) => Answer(message, session =>
        {
            ServerApp.Plate(Store, message.LicensePlateInternalID, message.LicensePlateNumber).IsPickable = message.IsPickable;
            return new ResponseMessage();
        });

        public ResponseMessage SubmitLicensePlateUpdateData(LicensePlateUpdateDataSubmitMessage message) => Answer(message, session =>
        {
            ServerApp.Plate(Store, message.LicensePlateInternalID, message.LicensePlateNumber).Memo = message.Memo;
            return new ResponseMessage();
        });

        /// <summary>
        /// Breaking a plate leaves its stock in its bin, untagged.
        /// </summary>
        public ResponseMessage SubmitLicensePlateBreak(LicensePlateBreakSubmitMessage message) => Answer(message, session =>
        {
            Store.Company.LicensePlates.Remove(ServerApp.Plate(Store, message.LicensePlateInternalID, message.LicensePlateNumber));
            return new ResponseMessage();
        });

        public ResponseMessage SubmitLicensePlateBreakToBin(LicensePlateBreakToBinSubmitMessage message) => Answer(message, session =>
        {
            var plate = ServerApp.Plate(Store, message.LicensePlateInternalID, message.LicensePlateNumber);
            Store.Change(() => ServerApp.MovePlate(Store, plate, message.DestinationLocationInternalID, message.DestinationBinInternalID));
            Store.Company.LicensePlates.Remove(plate);
            return new ResponseMessage();
        });

        /// <summary>
        /// A serial number is valid for a plate while no plate holds it yet.
        /// </summary>
        public ValidateLicensePlateSerialNumberResponseMessage ValidateLicensePlateSerialNumber(ValidateLicensePlateSerialNumberRequestMessage message) => Answer(message, session =>
            new ValidateLicensePlateSerialNumberResponseMessage { ValidSerialNumber = !Store.Company.LicensePlates.SelectMany(p => p.LicensePlateItems).Any(i => i.SerialNumber == message.SerialNumber) });
    }
}
