/*
 * Reverses the order given by ItemGroupByComparer for unfinished lines that both have a
 * LocationToPickFrom. Nulls stay first, lines with Remaining zero stay last, and lines without a
 * location stay after located ones, none of them reversed.
 */
using MisaVio.Models;
using System.Collections.Generic;

namespace MisaVio.Comparers
{
    class ReverseItemGroupByComparer : IComparer<ItemPickingListViewModel>
    {
        public int Compare(ItemPickingListViewModel x, ItemPickingListViewModel y)
        {
            if (x == null)
            {
                if (y == null) return 0;
                else return -1; // x is null and y is not
            }
            else
            {
                if (y == null)
                    return 1; // y is null and x is not.
                // These checks run before the negation, so finished lines stay at the end instead
                // of moving to the front.
                if (x.Remaining == 0)
                {
                    return y.Remaining == 0 ? 0 : 1; 
                }
                if (y.Remaining == 0)
                {
                    return -1; 
                }
                if (string.IsNullOrWhiteSpace(x.LocationToPickFrom))
                    return string.IsNullOrWhiteSpace(y.LocationToPickFrom) ? 0 : 1;
                if (string.IsNullOrWhiteSpace(y.LocationToPickFrom))
                    return -1;
                var comparer = new ItemGroupByComparer();
                return comparer.Compare(x, y) * (-1);
            }
        }
    }
}
