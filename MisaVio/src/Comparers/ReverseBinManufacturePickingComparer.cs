using MisaVio.Models;
using System.Collections.Generic;

namespace MisaVio.Comparers
{
    /// <summary>
    /// Finished lines stay last and lines without a Bin follow them; the rest are in reverse of the
    /// model's own CompareTo.
    /// </summary>
    public class ReverseBinManufacturePickingComparer : IComparer<ManufactureItemPickingListViewModel>
    {
        public int Compare(ManufactureItemPickingListViewModel x, ManufactureItemPickingListViewModel y)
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
                // If both lines are finished, they compare as equal.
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
                // Multiplying by -1 flips the order; a CompareTo that returned int.MinValue would
                // stay negative.
                return x.CompareTo(y) * (-1);
            }
        }
    }
}
