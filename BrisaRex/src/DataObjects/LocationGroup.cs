using System.Collections.Generic;
using System.Linq;

namespace BrisaRex.DataObjects
{
    /// <summary>
    ///     Object that represents a location group populated with issued from the server to the mobile devices.
    /// </summary>
    public class LocationGroup
    {
        #region Constructor

        /// <summary>
        /// Locations starts empty, so the id helpers return empty lists for a new group.
        /// </summary>
        public LocationGroup()
        {
            Locations = new List<Location>();
        }

        #endregion
        #region Public Properties

        /// <summary>
        ///     Value indicating the internal location group ID
        /// </summary>
        public int InternalID { get; set; }

        /// <summary>
        ///     Value indicating the name of the location group
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     List of locations in the location group
        /// </summary>
        public List<Location> Locations { get; set; }

        #endregion

        /// <summary>
        /// Function to return a list of location internal ids contained in the group
        /// </summary>
        /// <returns></returns>
        public IEnumerable<int> GetLocationInternalIDs()
        {
            var tempList = new List<int>();

            // One id per location in list order; a location listed twice yields its id twice.
            foreach (var location in Locations) tempList.Add(location.InternalID);

            return tempList;
        }

        /// <summary>
        /// Function to return a list of zone internal ids contained in all locations within the group
        /// </summary>
        /// <returns></returns>
        public IEnumerable<int> GetZoneInternalIDs()
        {
            var tempList = new List<int>();

            // Locations whose Zones is null are skipped instead of throwing, and zone ids repeated
            // across locations are not removed.
            foreach (var location in Locations)
                if (location.Zones != null)
                    foreach (var zone in location.Zones)
                        tempList.Add(zone.InternalID);

            return tempList;
        }

        /// <summary>
        /// Function to detect if the location group contains a location of a given internal ID
        /// </summary>
        /// <param name="internalID"></param>
        /// <returns></returns>
        public bool ContainsLocation(int internalID)
        {
            // Returns true as soon as any location has a matching id; an empty group always
            // returns false.
            if (Locations.FirstOrDefault(x => x.InternalID == internalID) == null) return false;
            return true;
        }
    }
}
