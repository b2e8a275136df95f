using MisaVio.Models;
using System.Collections.Generic;

namespace MisaVio.Comparers
{
    /// <summary>
    /// Put-away rows for the reverse walk route: finished rows stay last in the row's own order and
    /// rows without a bin follow the unfinished ones; the rest are in reverse of the row's own
    /// CompareTo.
    /// </summary>
    public class ReverseBinPutAwayComparer : IComparer<ItemPutAwayListViewModel>
    {
        public int Compare(ItemPutAwayListViewModel x, ItemPutAwayListViewModel y)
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
                // Finished rows are not turned round.
                if (x.RemainingQty == 0 || y.RemainingQty == 0)
                {
                    return x.CompareTo(y);
                }
                if (string.IsNullOrWhiteSpace(x.BinName))
                    return string.IsNullOrWhiteSpace(y.BinName) ? 0 : 1;
                if (string.IsNullOrWhiteSpace(y.BinName))
                    return -1;
                return x.CompareTo(y) * (-1);
            }
        }
    }
}
