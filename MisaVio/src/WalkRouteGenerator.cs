using System;
using System.Collections.Generic;
using System.Linq;
using MisaVio.Common;
using MisaVio.Services;
using BrisaRex.ConfigurationObjects;
using BrisaRex.DataObjects;

namespace MisaVio
{
    /// <summary>
    /// Keeps the walk route of a picking or put-away session: one WalkRouteLocation per item,
    /// location and bin (or binless license plate), in the order WalkRouteLocation sorts them. Each
    /// item at each location has one next stop: its first open place on the route, counted from
    /// the current bin onward and wrapping round to the start. Skipped and completed places are
    /// passed over.
    /// </summary>
    public class WalkRouteGenerator
    {
        #region Fields

        private readonly CompanySettings companyConfiguration;
        private readonly ILoggingService loggingService;

        private List<WalkRouteLocation> walkRoute = new List<WalkRouteLocation>();
        private readonly HashSet<WalkRouteLocation> completedLocations = new HashSet<WalkRouteLocation>();
        private readonly Dictionary<string, List<PreAssignedInventoryNumber>> preAssignedInventoryNumbers = new Dictionary<string, List<PreAssignedInventoryNumber>>();
        private readonly Dictionary<string, HashSet<string>> completedInventoryNumbers = new Dictionary<string, HashSet<string>>();
        private IEnumerable<LicensePlate> availableLicensePlates = new List<LicensePlate>();
        private ApplicationCommon.WalkRouteDirection walkRouteDirection = ApplicationCommon.WalkRouteDirection.ForwardWalkRoute;

        /// <summary>
        /// Set by the last generated route: a stocking route prefers preferred bins, a gather route
        /// prefers places with stock left to pick.
        /// </summary>
        private bool stockingRoute;

        #endregion
        #region Constructor

        /// <summary>
        /// Bin sort keys are used when the sales system names a custom bin sort key column;
        /// otherwise places are ordered by bin name.
        /// </summary>
        public WalkRouteGenerator(CompanySettings companyConfiguration, ILoggingService loggingService)
        {
            this.companyConfiguration = companyConfiguration;
            this.loggingService = loggingService;
            CurrentBin = "";
            CurrentLicensePlate = "";
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Bin the worker is at; the route continues from here. Blank starts at the first stop.
        /// </summary>
        public string CurrentBin { get; set; }

        /// <summary>
        /// Location of the current bin; 0 matches the current bin in any location.
        /// </summary>
        public int CurrentLocation { get; set; }

        /// <summary>
        /// Binless license plate the worker is at; when set it is the current place instead of
        /// CurrentBin.
        /// </summary>
        public string CurrentLicensePlate { get; set; }

        #endregion
        #region Public Methods

        /// <summary>
        /// License plates picked from. Those without a bin become stops of their own, named by
        /// plate number, for the items added after this call.
        /// </summary>
        public void SetAvailableLicensePlates(IEnumerable<LicensePlate> licensePlates)
        {
            availableLicensePlates = licensePlates ?? new List<LicensePlate>();
        }

        /// <summary>
        /// Adds a stop for each bin (zones name the zone of each bin and may be null), one for each
        /// binless license plate of the location holding the item, and records the item's
        /// pre-assigned inventory numbers. Adding the same bin again only adds a new stock source.
        /// </summary>
        public void AddItem(InventoryItem inventoryItem, int locationID, IEnumerable<Zone> zones, IEnumerable<Bin> bins, IEnumerable<PreAssignedInventoryNumber> preAssignedNumbers)
        {
            foreach (var bin in bins)
            {
                var zone = zones?.FirstOrDefault(x => x.Bins.Any(y => y.InternalID == bin.InternalID));
                AddItemBin(inventoryItem, locationID, zone?.ZoneName ?? "", bin);
            }

            foreach (var licensePlate in availableLicensePlates.Where(x => x.CurrentBin == null && x.CurrentLocation?.InternalID == locationID && x.LicensePlateItems != null))
            {
                if (FindLocation(inventoryItem.Name, locationID, licensePlate.LicensePlateNumber) != null)
                {
                    continue;
                }

                var binData = new BinData();

                foreach (var licensePlateItem in licensePlate.LicensePlateItems.Where(x => (x.Item?.InternalID ?? x.InternalID) == inventoryItem.InternalID))
                {
                    binData.QuantityAvailable += licensePlateItem.Quantity;

                    var inventoryNumberName = string.IsNullOrWhiteSpace(licensePlateItem.SerialNumber) ? licensePlateItem.LotNumber : licensePlateItem.SerialNumber;

                    if (!string.IsNullOrWhiteSpace(inventoryNumberName))
                    {
                        binData.InventoryNumbers.Add(new InventoryNumber { InternalID = licensePlateItem.InventoryNumberInternalID, Name = inventoryNumberName, QuantityAvailable = licensePlateItem.Quantity });
                    }
                }

                if (binData.QuantityAvailable > 0)
                {
                    walkRoute.Add(new WalkRouteLocation(inventoryItem, locationID, "", licensePlate.VirtualBin ?? new Bin(), licensePlate.LicensePlateNumber, binData, UseBinSortKey, UseBinNameForEmptySortKey));
                }
            }

            if (!preAssignedInventoryNumbers.TryGetValue(inventoryItem.Name, out var itemPreAssignedNumbers))
            {
                itemPreAssignedNumbers = new List<PreAssignedInventoryNumber>();
                preAssignedInventoryNumbers.Add(inventoryItem.Name, itemPreAssignedNumbers);
            }

            foreach (var preAssignedNumber in preAssignedNumbers)
            {
                if (!itemPreAssignedNumbers.Any(x => x.Name == preAssignedNumber.Name))
                {
                    itemPreAssignedNumbers.Add(preAssignedNumber);
                }
            }
        }

        /// <summary>
        /// Adds one bin as a stop for the item, with the item's stock in that bin (none when the bin
        /// holds no data for the item). A bin already on the route for the item only gains the
        /// bin's stock as a further source.
        /// </summary>
        public void AddItemBin(InventoryItem inventoryItem, int locationID, string zone, Bin bin)
        {
            bin.BinData.TryGetValue(inventoryItem.InternalID, out BinData binData);
            binData = binData ?? new BinData();

            var location = FindLocation(inventoryItem.Name, locationID, bin.BinName);

            if (location == null)
            {
                walkRoute.Add(new WalkRouteLocation(inventoryItem, locationID, zone, bin, "", binData, UseBinSortKey, UseBinNameForEmptySortKey));
            }
            else if (!location.BinDataList.Contains(binData))
            {
                location.BinDataList.Add(binData);
            }
        }

        /// <summary>
        /// Orders the route. Forward follows WalkRouteLocation's order; reverse turns round the
        /// stops with stock and keeps empty stops last, as forward does. The order is stable, so
        /// stops that compare equal keep the order they were added in.
        /// </summary>
        public void SortWalkRoute(ApplicationCommon.WalkRouteDirection direction)
        {
            walkRouteDirection = direction;
            OrderWalkRoute();

            loggingService.LogDebugEvent(nameof(WalkRouteGenerator), $"Walk route sorted {direction}: {string.Join(", ", walkRoute.Select(x => $"{x.InventoryItem.Name}@{x.LocationName}"))}", ApplicationCommon.MajorDebugLogEvent);
        }

        /// <summary>
        /// Re-sorts the route in its direction (stock may have changed) and returns each item's next
        /// stop for picking, in walk order from the current bin.
        /// </summary>
        public IEnumerable<WalkRouteLocation> GenerateItemGatherWalkRoute()
        {
            return GenerateWalkRoute(false);
        }

        /// <summary>
        /// Re-sorts the route in its direction and returns each item's next stop for putting stock
        /// away, in walk order from the current bin; an item's preferred bin comes before its other
        /// bins.
        /// </summary>
        public IEnumerable<WalkRouteLocation> GenerateItemStockingWalkRoute()
        {
            return GenerateWalkRoute(true);
        }

        /// <summary>
        /// Bin name (or plate number) of the item's next stop. "All Bins Skipped" when every stop
        /// left for it was skipped, and empty when the item has no stop.
        /// </summary>
        public string GetLocationForItem(string itemName, int locationID)
        {
            var location = GetNextLocation(itemName, locationID, GetRouteFromCurrentPosition());

            if (location != null)
            {
                return location.LocationName;
            }

            if (walkRoute.Any(x => x.InventoryItem.Name == itemName && x.LocationID == locationID && x.LocationSkipped))
            {
                return PageCommon.AllBinSkippedText;
            }

            return "";
        }

        /// <summary>
        /// Zone of the item's next stop, or empty.
        /// </summary>
        public string GetZoneForItem(string itemName, int locationID)
        {
            return GetNextLocation(itemName, locationID, GetRouteFromCurrentPosition())?.ZoneName ?? "";
        }

        /// <summary>
        /// Sort key of the named bin (or plate) of the location, or empty when the bin is not on the
        /// route or has no key.
        /// </summary>
        public string GetSortKeyForBin(int locationID, string binName)
        {
            return walkRoute.FirstOrDefault(x => x.LocationID == locationID && x.LocationName == binName)?.SortKey ?? "";
        }

        /// <summary>
        /// Lot or serial number to pick next at the item's next stop: the open numbers there with
        /// stock, limited to the item's pre-assigned numbers when it has any, ordered by the item's
        /// selection method (or the picking setting when the item uses the global one). A
        /// pre-assigned number still open is suggested when the stop holds none of them. Empty when
        /// nothing is left.
        /// </summary>
        public string GetInventoryNumberForItem(string itemName, int locationID)
        {
            var location = GetNextLocation(itemName, locationID, GetRouteFromCurrentPosition());

            if (location != null)
            {
                IEnumerable<InventoryNumber> inventoryNumbers = GetOpenInventoryNumbers(location);

                var selectionMethod = location.InventoryItem.InventoryNumberSelectionMethod;

                if (selectionMethod == InventoryItem.InventoryNumberSelectionMethods.UseGlobalSetting)
                {
                    selectionMethod = companyConfiguration.PickingConfiguration.InventoryNumberSelectionMethod;
                }

                // Numbers without a date (DateTime.MinValue) come last.
                if (selectionMethod == InventoryItem.InventoryNumberSelectionMethods.ExpirationDate)
                {
                    inventoryNumbers = inventoryNumbers.OrderBy(x => x.ExpirationDate == DateTime.MinValue ? DateTime.MaxValue : x.ExpirationDate);
                }
                else if (selectionMethod == InventoryItem.InventoryNumberSelectionMethods.ReceiptDate)
                {
                    inventoryNumbers = inventoryNumbers.OrderBy(x => x.ReceiptDate == DateTime.MinValue ? DateTime.MaxValue : x.ReceiptDate);
                }

                var inventoryNumber = inventoryNumbers.FirstOrDefault();

                if (inventoryNumber != null)
                {
                    return inventoryNumber.Name;
                }
            }

            return GetPreAssignedInventoryNumbers(itemName).FirstOrDefault(x => !IsInventoryNumberComplete(itemName, x.Name))?.Name ?? "";
        }

        /// <summary>
        /// A complete number is no longer suggested, and a stop whose numbers are all complete is
        /// passed over on the next gather route; false opens it again.
        /// </summary>
        public void SetInventoryNumberComplete(string itemName, string inventoryNumber, bool complete)
        {
            if (!completedInventoryNumbers.TryGetValue(itemName, out var itemInventoryNumbers))
            {
                itemInventoryNumbers = new HashSet<string>();
                completedInventoryNumbers.Add(itemName, itemInventoryNumbers);
            }

            if (complete)
            {
                itemInventoryNumbers.Add(inventoryNumber);
            }
            else
            {
                itemInventoryNumbers.Remove(inventoryNumber);
            }
        }

        /// <summary>
        /// Called when the worker is done at the current bin. A complete item leaves the route; an
        /// item not complete only has its stop at the current bin closed, so it goes on to its next
        /// bin.
        /// </summary>
        public void SetItemPickingComplete(string itemName, bool complete)
        {
            foreach (var location in walkRoute.Where(x => x.InventoryItem.Name == itemName && (complete || IsAtCurrentPosition(x))))
            {
                completedLocations.Add(location);
            }
        }

        /// <summary>
        /// Marks a stop skipped: [0] item name, [1] bin name, [2] location id as text (blank for any
        /// location). The item then goes on to its next stop.
        /// </summary>
        public void SkipWalkRouteLocation(string[] walkRouteLocation)
        {
            foreach (var location in walkRoute.Where(x => x.InventoryItem.Name == walkRouteLocation[0] && x.LocationName == walkRouteLocation[1] &&
                (string.IsNullOrWhiteSpace(walkRouteLocation[2]) || x.LocationID.ToString() == walkRouteLocation[2])))
            {
                location.LocationSkipped = true;
            }

            loggingService.LogDebugEvent(nameof(WalkRouteGenerator), $"Skipped walk route location of item {walkRouteLocation[0]} at {walkRouteLocation[1]}", ApplicationCommon.MinorDebugLogEvent);
        }

        /// <summary>
        /// Next bin (or plate) to walk to and its zone: the first open stop with stock left to pick,
        /// from the current bin onward. Both are empty when no such stop is left.
        /// </summary>
        public (string, string) GetCurrentBinToPick()
        {
            var location = GetRouteFromCurrentPosition().FirstOrDefault(x => IsOpen(x) && HasStockToPick(x));

            if (location == null)
            {
                return ("", "");
            }

            return (location.LocationName, location.ZoneName ?? "");
        }

        /// <summary>
        /// Names of the items with an open stop at the current bin, in walk order.
        /// </summary>
        public IEnumerable<string> GenerateItemsToPickForCurrentBin()
        {
            return walkRoute.Where(x => IsOpen(x) && IsAtCurrentPosition(x)).Select(x => x.InventoryItem.Name).Distinct().ToList();
        }

        #endregion
        #region Private Methods

        private bool UseBinSortKey => !string.IsNullOrWhiteSpace(companyConfiguration.SalesSystemConfiguration.CustomBinSortKeyColumn);

        private bool UseBinNameForEmptySortKey => companyConfiguration.SalesSystemConfiguration.UseBinNameForEmptySortKey;

        private WalkRouteLocation FindLocation(string itemName, int locationID, string locationName)
        {
            return walkRoute.FirstOrDefault(x => x.InventoryItem.Name == itemName && x.LocationID == locationID && x.LocationName == locationName);
        }

        private void OrderWalkRoute()
        {
            if (walkRouteDirection == ApplicationCommon.WalkRouteDirection.ForwardWalkRoute)
            {
                walkRoute = walkRoute.OrderBy(x => x).ToList();
            }
            else
            {
                walkRoute = walkRoute.OrderBy(x => x, Comparer<WalkRouteLocation>.Create((x, y) =>
                    x.GetTotalBinQuantity() > 0 && y.GetTotalBinQuantity() > 0 ? y.CompareTo(x) : x.CompareTo(y))).ToList();
            }
        }

        private List<WalkRouteLocation> GenerateWalkRoute(bool stocking)
        {
            stockingRoute = stocking;
            OrderWalkRoute();

            var route = GetRouteFromCurrentPosition();
            var nextLocations = new HashSet<WalkRouteLocation>();

            foreach (var location in route)
            {
                var nextLocation = GetNextLocation(location.InventoryItem.Name, location.LocationID, route);

                if (nextLocation != null)
                {
                    nextLocations.Add(nextLocation);
                }
            }

            return route.Where(x => nextLocations.Contains(x)).ToList();
        }

        private bool IsAtCurrentPosition(WalkRouteLocation location)
        {
            var currentName = string.IsNullOrWhiteSpace(CurrentLicensePlate) ? CurrentBin : CurrentLicensePlate;

            return !string.IsNullOrWhiteSpace(currentName) && location.LocationName == currentName && (CurrentLocation == 0 || location.LocationID == CurrentLocation);
        }

        /// <summary>
        /// The route turned round to start at the current bin, so the walk goes on from there.
        /// </summary>
        private List<WalkRouteLocation> GetRouteFromCurrentPosition()
        {
            var start = walkRoute.FindIndex(IsAtCurrentPosition);

            if (start <= 0)
            {
                return walkRoute.ToList();
            }

            return walkRoute.Skip(start).Concat(walkRoute.Take(start)).ToList();
        }

        private bool IsOpen(WalkRouteLocation location)
        {
            return !location.LocationSkipped && !completedLocations.Contains(location);
        }

        private WalkRouteLocation GetNextLocation(string itemName, int locationID, List<WalkRouteLocation> route)
        {
            var locations = route.Where(x => x.InventoryItem.Name == itemName && x.LocationID == locationID && IsOpen(x)).ToList();

            if (stockingRoute)
            {
                return locations.FirstOrDefault(x => x.BinDataList.Any(y => y.IsPreferred)) ?? locations.FirstOrDefault();
            }

            return locations.FirstOrDefault(HasStockToPick) ?? locations.FirstOrDefault();
        }

        /// <summary>
        /// A stop has stock to pick when its quantity is above zero and, where its stock is held as
        /// lot or serial numbers, one of them is still open.
        /// </summary>
        private bool HasStockToPick(WalkRouteLocation location)
        {
            if (location.GetTotalBinQuantity() <= 0)
            {
                return false;
            }

            return !location.BinDataList.Any(x => x.InventoryNumbers.Count > 0) || GetOpenInventoryNumbers(location).Any();
        }

        private List<InventoryNumber> GetOpenInventoryNumbers(WalkRouteLocation location)
        {
            var itemName = location.InventoryItem.Name;
            var itemPreAssignedNumbers = GetPreAssignedInventoryNumbers(itemName);

            return location.BinDataList.SelectMany(x => x.InventoryNumbers)
                .Where(x => x.QuantityAvailable > 0 && !IsInventoryNumberComplete(itemName, x.Name) &&
                    (itemPreAssignedNumbers.Count == 0 || itemPreAssignedNumbers.Any(y => y.Name == x.Name)))
                .ToList();
        }

        private List<PreAssignedInventoryNumber> GetPreAssignedInventoryNumbers(string itemName)
        {
            return preAssignedInventoryNumbers.TryGetValue(itemName, out var itemPreAssignedNumbers) ? itemPreAssignedNumbers : new List<PreAssignedInventoryNumber>();
        }

        private bool IsInventoryNumberComplete(string itemName, string inventoryNumber)
        {
            return completedInventoryNumbers.TryGetValue(itemName, out var itemInventoryNumbers) && itemInventoryNumbers.Contains(inventoryNumber);
        }

        #endregion
    }
}
