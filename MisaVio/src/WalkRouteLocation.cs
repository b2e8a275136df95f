using System;
using System.Collections.Generic;
using BrisaRex.DataObjects;

namespace MisaVio
{
    /// <summary>
    /// Orders stocked locations first, ordered by sort key (falling back to location name);
    /// locations with no stock compare equal to each other, so their relative order is not kept by
    /// an unstable sort.
    /// </summary>
    public class WalkRouteLocation : IComparable<WalkRouteLocation>
    {
        public InventoryItem InventoryItem { get; private set; }

        public int LocationID { get; private set; }

        public string ZoneName { get; private set; }

        public string LocationName { get; private set; }

        public string SortKey { get; private set; }

        public List<BinData> BinDataList { get; private set; }

        public bool LocationSkipped { get; set; }

        /// <summary>
        /// An empty or whitespace lpLocationName falls back to the bin's name, so bin must not be
        /// null in that case.
        /// </summary>
        public WalkRouteLocation(InventoryItem inventoryItem, int locationID, string zone, Bin bin, string lpLocationName, BinData binData, bool useBinSortKey, bool useBinNameForEmptySortKey)
        {
            InventoryItem = inventoryItem;
            LocationID = locationID;

            ZoneName = zone;
            if (string.IsNullOrWhiteSpace(lpLocationName))
            {
                LocationName = bin.BinName;
            }
            else
            {
                LocationName = lpLocationName;
            }

            // When useBinSortKey is false, SortKey stays null and comparisons use LocationName.
            if (useBinSortKey)
            {
                if (useBinNameForEmptySortKey)
                {
                    //If sort key is null, blank, or whitespace, use the location name in all reference sorting calculations.
                    if (!string.IsNullOrWhiteSpace(bin.SortKey))
                    {
                        SortKey = bin.SortKey;
                    }
                    else
                    {
                        SortKey = LocationName;
                    }
                }
                else
                {
                    // May be null or blank here; CompareTo then compares against the other
                    // location's name instead.
                    SortKey = bin.SortKey;
                }
            }

            // Starts with exactly the one source passed in; later sources add to the same list.
            BinDataList = new List<BinData>();
            BinDataList.Add(binData);
        }

        /// <summary>
        /// A location with no BinData entries totals zero and so sorts among the empty locations.
        /// </summary>
        public double GetTotalBinQuantity()
        {
            //Get the total qty in all bin sources for this item/location
            double TotalQuantityAvailable = 0;
            foreach (BinData individualBinData in BinDataList)
            {
                TotalQuantityAvailable += individualBinData.QuantityAvailable;
            }

            return TotalQuantityAvailable;
        }

        public int CompareTo(WalkRouteLocation other)
        {
            // Any location sorts after null.
            if (other == null)
            {
                return 1;
            }

            //If there is inventory here, and there is inventory at the other location, sort by the label of the location
            if (GetTotalBinQuantity() > 0 && other.GetTotalBinQuantity() > 0)
            {
                if (!string.IsNullOrWhiteSpace(SortKey) && !string.IsNullOrWhiteSpace(other.SortKey))
                {
                    return SortKey.CompareTo(other.SortKey);
                }
                else if (string.IsNullOrWhiteSpace(SortKey) && !string.IsNullOrWhiteSpace(other.SortKey))
                {
                    // Mixes one side's name with the other's sort key, so a blank key still places
                    // the location among keyed ones.
                    return this.LocationName.CompareTo(other.SortKey);
                }
                else if (!string.IsNullOrWhiteSpace(SortKey) && string.IsNullOrWhiteSpace(other.SortKey))
                {
                    return this.SortKey.CompareTo(other.LocationName);
                }
                // Both keys blank: fall back to comparing location names.
                return this.LocationName.CompareTo(other.LocationName);
            }
            //If there is inventory here but not at the other location, put this one first
            else if (GetTotalBinQuantity() > 0 && other.GetTotalBinQuantity() == 0)
            {
                return -1;
            }
            //If there is inventory at the other location, but not here, put the other one first
            else if (other.GetTotalBinQuantity() > 0 && GetTotalBinQuantity() == 0)
            {
                return 1;
            }
            //Neither location has any quantity, leave them as they are
            else
            {
                return 0;
            }
        }
    }
}
