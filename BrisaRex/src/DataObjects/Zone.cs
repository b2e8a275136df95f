/*
 * Groups bins under a zone id and name, and finds the bins in the zone that hold data for a given
 * item.
 */
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class Zone
    {
        public Zone()
        {
            this.Bins = new List<Bin>();
        }

        public int InternalID { get; set; }

        public string ZoneName { get; set; }

        public List<Bin> Bins { get; set; }

        /// <summary>
        /// Walks Bins in order and keeps each bin whose BinData has itemID as a key, returning a
        /// new list in the same order. No match gives an empty list, and changing the result does
        /// not change Bins.
        /// </summary>
        public IEnumerable<Bin> GetBinsForItem(int itemID)
        {
            var binList = new List<Bin>();

            foreach (var bin in this.Bins)
            {
                if (bin.BinData.ContainsKey(itemID))
                {
                    binList.Add(bin);
                }
            }

            return binList;
        }
    }
}
