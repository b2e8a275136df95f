/*
 * Orders picking-list items for display: nulls first, then unfinished items ahead of finished ones
 * (Remaining zero), then by SortKey, falling back to LocationToPickFrom when an item has no
 * SortKey. Items lacking both a SortKey and a location go last.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using MisaVio.Models;

namespace MisaVio.Comparers
{
    class ItemGroupByComparer : IComparer<ItemPickingListViewModel> //Not sorted by EngineeringRevision
    {
        public int Compare(ItemPickingListViewModel x, ItemPickingListViewModel y)
        {
            if (x == null)
            {
                if (y == null)
                    return 0;
                else
                    return -1;
            }

            if (y == null)
                return 1;

            // Finished items move to the end: x with Remaining 0 against y with Remaining 5
            // returns 1, so x sorts after y.
            if (x.Remaining == 0 && y.Remaining != 0) //Fertig
                return 1;

            if (y.Remaining == 0 && x.Remaining != 0) //Fertig
                return -1;

                if (!string.IsNullOrWhiteSpace(x.SortKey) && !string.IsNullOrWhiteSpace(y.SortKey))
                    return x.SortKey.CompareTo(y.SortKey);

                // When only one side has a SortKey, that key is compared with the other side's
                // location; if that location is blank too, the item with the key comes first.
                if (!string.IsNullOrWhiteSpace(x.SortKey) && string.IsNullOrWhiteSpace(y.SortKey))
                {
                    if (!string.IsNullOrWhiteSpace(y.LocationToPickFrom))
                        return x.SortKey.CompareTo(y.LocationToPickFrom);
                    else
                        return -1;
                }

                if (string.IsNullOrWhiteSpace(x.SortKey) && !string.IsNullOrWhiteSpace(y.SortKey))
                {
                    if (!string.IsNullOrWhiteSpace(x.LocationToPickFrom))
                        return y.SortKey.CompareTo(x.LocationToPickFrom);
                    else
                        return 1;
                }

                if (string.IsNullOrWhiteSpace(x.LocationToPickFrom))
                    return string.IsNullOrWhiteSpace(y.LocationToPickFrom) ? 0 : 1;

                if (string.IsNullOrWhiteSpace(y.LocationToPickFrom))
                    return -1;

                return x.LocationToPickFrom.CompareTo(y.LocationToPickFrom);
        }
    }

    
}
