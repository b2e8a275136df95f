/*
 * Gives the reverse of ManufactureItemGroupByComparer for unfinished lines that both have a Bin.
 * Nulls stay first, finished lines last, and lines without a Bin after those with one.
 */
using MisaVio.Models;
using System.Collections.Generic;

namespace MisaVio.Comparers
{
    internal class ReverseManufactureItemGroupByComparer : IComparer<ManufactureItemPickingListViewModel>
    {
        public int Compare(ManufactureItemPickingListViewModel x, ManufactureItemPickingListViewModel y)
        {
            if(x == null)
            {
                if (y == null) return 0;
                else return -1; 
            }
            else
            {
                if (y == null)
                    return 1; 
                if (x.Remaining == 0)
                {
                    return y.Remaining == 0 ? 0 : 1;
                }
                if (y.Remaining == 0)
                {
                    return -1;
                }
                if (string.IsNullOrWhiteSpace(x.Bin))
                    return string.IsNullOrWhiteSpace(y.Bin) ? 0 : 1;
                if (string.IsNullOrWhiteSpace(y.Bin))
                    return -1;
                // Both lines reaching here are unfinished and have a Bin, so the inner compare
                // takes its unfinished branch; SortKey "B" against "A" gives a positive value,
                // which is negated so x comes first.
                var comparer = new ManufactureItemGroupByComparer();
                return comparer.Compare(x, y) * (-1);
            }
        }
    }
}
