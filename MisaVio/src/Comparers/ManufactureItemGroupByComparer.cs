/*
 * Orders picking lines so that those with Remaining of zero sort after all unfinished ones. Within
 * each of those two groups, lines are ordered by SortKey, and Bin takes its place when a line has
 * no SortKey. Null lines come first. Both groups use the same key rules, and
 * ReverseManufactureItemGroupByComparer calls Compare here and negates the result.
 */
using System.Collections.Generic;
using MisaVio.Models;

namespace MisaVio.Comparers
{
    class ManufactureItemGroupByComparer : IComparer<ManufactureItemPickingListViewModel>
    {
        public int Compare(ManufactureItemPickingListViewModel x, ManufactureItemPickingListViewModel y)
        {
            // A null line sorts before any real line, and two nulls are equal.
            if (x == null)
            {
                if (y == null) return 0;
                else return -1; // x is null and y is not
            }
            else
            {
                if (y == null)
                    return 1; // y is null and x is not.
                // Finished lines go after unfinished ones: x with Remaining 0 against y with
                // Remaining 5 returns 1, and the next check gives the mirror result of -1.
                if (x.Remaining == 0 && y.Remaining != 0)
                {
                    return 1;
                }
                if (y.Remaining == 0 && x.Remaining != 0)
                {
                    return -1;
                }
                if (x.Remaining == 0 && y.Remaining == 0)
                {
                    // When both lines have a SortKey, the keys are compared as strings, so "A10"
                    // sorts before "B2".
                    if (!string.IsNullOrWhiteSpace(x.SortKey) && !string.IsNullOrWhiteSpace(y.SortKey))
                        return x.SortKey.CompareTo(y.SortKey);
                    else if (!string.IsNullOrWhiteSpace(x.SortKey) && string.IsNullOrWhiteSpace(y.SortKey))
                    {
                        // When only x has a SortKey, it is compared with y's Bin, so x.SortKey "C"
                        // against y.Bin "A" returns a positive value; if y has no Bin either, x
                        // comes first.
                        if (!string.IsNullOrWhiteSpace(y.Bin))
                            return x.SortKey.CompareTo(y.Bin);
                        else
                            return -1;
                    }
                    else if (string.IsNullOrWhiteSpace(x.SortKey) && !string.IsNullOrWhiteSpace(y.SortKey))
                    {
                        // When only y has a SortKey, x's Bin is compared with that key; if x has
                        // no Bin, x goes after y.
                        if (!string.IsNullOrWhiteSpace(x.Bin))
                            return y.SortKey.CompareTo(x.Bin);
                        else
                            return 1;
                    }
                    else
                    {
                        // A line with neither SortKey nor Bin goes to the end of its group; if
                        // both lack a Bin, they are equal.
                        if (string.IsNullOrWhiteSpace(x.Bin))
                            return string.IsNullOrWhiteSpace(y.Bin) ? 0 : 1;
                        else if (string.IsNullOrWhiteSpace(y.Bin))
                            return -1;
                        else
                            return x.Bin.CompareTo(y.Bin); // CompareTo() method
                    }
                }
                else
                {
                    // Both lines are unfinished here, and the same key rules as in the finished
                    // group apply.
                    if (!string.IsNullOrWhiteSpace(x.SortKey) && !string.IsNullOrWhiteSpace(y.SortKey))
                        return x.SortKey.CompareTo(y.SortKey);
                    else if (!string.IsNullOrWhiteSpace(x.SortKey) && string.IsNullOrWhiteSpace(y.SortKey))
                    {
                        if (!string.IsNullOrWhiteSpace(y.Bin))
                            return x.SortKey.CompareTo(y.Bin);
                        else
                            return -1;
                    }
                    else if (string.IsNullOrWhiteSpace(x.SortKey) && !string.IsNullOrWhiteSpace(y.SortKey))
                    {
                        if (!string.IsNullOrWhiteSpace(x.Bin))
                            return y.SortKey.CompareTo(x.Bin);
                        else
                            return 1;
                    }
                    else
                    {
                        // With no SortKey on either line, a line without a Bin goes to the end,
                        // two such lines are equal, and otherwise the Bins are compared.
                        if (string.IsNullOrWhiteSpace(x.Bin))
                            return string.IsNullOrWhiteSpace(y.Bin) ? 0 : 1;
                        else if (string.IsNullOrWhiteSpace(y.Bin))
                            return -1;
                        else
                            return x.Bin.CompareTo(y.Bin); // CompareTo() method
                    }
                }
            }
        }
    }
}
