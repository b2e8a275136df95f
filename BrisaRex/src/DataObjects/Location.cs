using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    /// <summary>
    ///     Object indicating location information
    /// </summary>
    public class Location
    {
        #region Constructor

        /// <summary>
        /// Names start empty and both lists empty so ToString and the item searches work on a new
        /// location; Zones and Bins are separate lists.
        /// </summary>
        public Location()
        {
            LocationName = "";
            LongName = "";
            Zones = new List<Zone>();
            Bins = new List<Bin>();
        }

        #endregion
        #region Public Properties

        /// <summary>
        ///     Internal ID of the Location (Internal Database ID)
        /// </summary>
        public int InternalID { get; set; }

        /// <summary>
        ///     Name of the Location
        /// </summary>
        public string LocationName { get; set; }

        /// <summary>
        ///     Long Name of the Location
        /// </summary>
        public string LongName { get; set; }

        /// <summary>
        ///     Boolean indicating if the location uses Bins or not
        /// </summary>
        public bool UsesBins { get; set; }

        /// <summary>
        ///     Object that represents the subsidiary internal id for this location
        /// </summary>
        public int SubsidiaryID { get; set; }

        /// <summary>
        ///     List of Zones contained within this location
        /// </summary>
        public List<Zone> Zones { get; set; }

        /// <summary>
        ///     List of Bins contained within this location
        /// </summary>
        public List<Bin> Bins { get; set; }

        #endregion
        #region Override Properties

        public override string ToString()
        {
            // The short name is shown, not LongName, when a location is displayed as text.
            return LocationName;
        }

        #endregion

        /// <summary>
        /// Function to return bins contained within this location that contain some amount of a particular item
        /// </summary>
        /// <param name="itemID"></param>
        /// <returns></returns>
        public IEnumerable<Bin> GetBinsForItem(int itemID)
        {
            // Scans only this location's Bins list, so bins reachable only through zones are not
            // returned; a null BinData in any bin throws.
            var tempList = new List<Bin>();

            foreach (var bin in Bins)
            {
                if (bin.BinData.ContainsKey(itemID))
                    tempList.Add(bin);
            }

            return tempList;
        }

        /// <summary>
        /// Function to return zones contained within the location that contain bins that contain items
        /// </summary>
        /// <param name="itemID"></param>
        /// <returns></returns>
        public IEnumerable<Zone> GetZonesForItem(int itemID)
        {
            var tempList = new List<Zone>();

            foreach (var zone in Zones)
                foreach (var bin in zone.Bins)
                    if (bin.BinData.ContainsKey(itemID) && !tempList.Contains(zone))
                    {
                        tempList.Add(zone);
                        break;
                    }

            return tempList;
        }
    }
}
